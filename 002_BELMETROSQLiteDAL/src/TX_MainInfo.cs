using System.Data;
using System.Data.SQLite;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_MainInfo（程序设置）
	/// </summary>
	public class TX_MainInfo : IdTable, ITX_MainInfo
	{
		private const string Columns = "AppText,AppSkin,AppTextContent,AutoBackupTime,IsTest,IsAutoSaveFile,IsAutoBackup,IsShowWelcome,AppType,IsShowCommunication,IsNeedPassword,IsAutoFill,IsJianli,IsCollect,AppVersion";

		public TX_MainInfo() : base("TX_MainInfo", Columns) { }

		/// <summary>
		/// 增加一条数据，返回新的编号
		/// </summary>
		public int Add(BELMETRO.Model.TX_MainInfo model)
		{
			return Insert(Parameters(model));
		}

		public bool Update(BELMETRO.Model.TX_MainInfo model)
		{
			return Update(Parameters(model));
		}

		private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_MainInfo model)
		{
			return new[] {
				Rows.Param("@Id", DbType.Int32, model.Id),
				Rows.Param("@AppText", DbType.String, model.AppText),
				Rows.Param("@AppSkin", DbType.String, model.AppSkin),
				Rows.Param("@AppTextContent", DbType.String, model.AppTextContent),
				Rows.Param("@AutoBackupTime", DbType.Int32, model.AutoBackupTime),
				Rows.Param("@IsTest", DbType.Boolean, model.IsTest),
				Rows.Param("@IsAutoSaveFile", DbType.Boolean, model.IsAutoSaveFile),
				Rows.Param("@IsAutoBackup", DbType.Boolean, model.IsAutoBackup),
				Rows.Param("@IsShowWelcome", DbType.Boolean, model.IsShowWelcome),
				Rows.Param("@AppType", DbType.Int32, model.AppType),
				Rows.Param("@IsShowCommunication", DbType.Boolean, model.IsShowCommunication),
				Rows.Param("@IsNeedPassword", DbType.Boolean, model.IsNeedPassword),
				Rows.Param("@IsAutoFill", DbType.Boolean, model.IsAutoFill),
				Rows.Param("@IsJianli", DbType.Boolean, model.IsJianli),
				Rows.Param("@IsCollect", DbType.Boolean, model.IsCollect),
				Rows.Param("@AppVersion", DbType.String, model.AppVersion) };
		}

		public BELMETRO.Model.TX_MainInfo GetModel(int Id)
		{
			return Rows.First(Select("Id=@Id", Rows.Param("@Id", DbType.Int32, Id)), DataRowToModel);
		}

		public BELMETRO.Model.TX_MainInfo DataRowToModel(DataRow row)
		{
			return new BELMETRO.Model.TX_MainInfo
			{
				Id = Rows.Int(row, "Id"),
				AppText = row["AppText"].ToString(),
				AppSkin = row["AppSkin"].ToString(),
				AppTextContent = row["AppTextContent"].ToString(),
				AutoBackupTime = Rows.Int(row, "AutoBackupTime"),
				IsTest = Rows.Flag(row, "IsTest"),
				IsAutoSaveFile = Rows.Flag(row, "IsAutoSaveFile"),
				IsAutoBackup = Rows.Flag(row, "IsAutoBackup"),
				IsShowWelcome = Rows.Flag(row, "IsShowWelcome"),
				AppType = Rows.Int(row, "AppType"),
				IsShowCommunication = Rows.Flag(row, "IsShowCommunication"),
				IsNeedPassword = Rows.Flag(row, "IsNeedPassword"),
				IsAutoFill = Rows.Flag(row, "IsAutoFill"),
				IsJianli = Rows.Flag(row, "IsJianli"),
				IsCollect = Rows.Flag(row, "IsCollect"),
				AppVersion = row["AppVersion"].ToString()
			};
		}

		/// <summary>
		/// 释放未使用的空间（VACUUM）
		/// </summary>
		public void ClearupData()
		{
			DbHelperSQLiteForProject.ExecuteSql("VACUUM");
		}
	}
}
