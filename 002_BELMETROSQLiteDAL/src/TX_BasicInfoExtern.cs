using System;
using System.Data;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_BasicInfoExtern（报表模板数据库）
	/// </summary>
	public class TX_BasicInfoExtern : ITX_BasicInfoExtern
	{
		private const string Select = "select Guid,Name,Content,OrderID from TX_BasicInfoExtern";

		public bool Add(BELMETRO.Model.TX_BasicInfoExtern model)
		{
			return DbHelperSQLiteForTemplate.ExecuteSql("insert into TX_BasicInfoExtern(Guid,Name,Content,OrderID) values (@Guid,@Name,@Content,@OrderID)", Parameters(model)) > 0;
		}

		/// <summary>
		/// 更新一条数据，按Guid
		/// </summary>
		public bool Update(BELMETRO.Model.TX_BasicInfoExtern model)
		{
			return DbHelperSQLiteForTemplate.ExecuteSql("update TX_BasicInfoExtern set Name=@Name,Content=@Content,OrderID=@OrderID where Guid=@Guid", Parameters(model)) > 0;
		}

		private static System.Data.SQLite.SQLiteParameter[] Parameters(BELMETRO.Model.TX_BasicInfoExtern model)
		{
			return new[] {
				Rows.Param("@Guid", DbType.String, model.Guid),
				Rows.Param("@Name", DbType.String, model.Name),
				Rows.Param("@Content", DbType.String, model.Content),
				Rows.Param("@OrderID", DbType.Int32, model.OrderID) };
		}

		/// <summary>
		/// 删除表中所有行
		/// </summary>
		public bool Delete()
		{
			return DbHelperSQLiteForTemplate.ExecuteSql("delete from TX_BasicInfoExtern") > 0;
		}

		/// <summary>
		/// 第一行（按OrderID）；没有时为null
		/// </summary>
		public BELMETRO.Model.TX_BasicInfoExtern GetModel()
		{
			return Rows.First(DbHelperSQLiteForTemplate.Query(Select + " order by OrderID limit 1"), DataRowToModel);
		}

		public DataSet GetList(string strWhere)
		{
			return DbHelperSQLiteForTemplate.Query(Rows.Where(Select, strWhere));
		}

		public BELMETRO.Model.TX_BasicInfoExtern DataRowToModel(DataRow row)
		{
			return new BELMETRO.Model.TX_BasicInfoExtern { Guid = row["Guid"].ToString(), Name = row["Name"].ToString(), Content = row["Content"].ToString(), OrderID = OrderID(row) };
		}

		/// <summary>
		/// 同一行，作为项目的附加基本信息
		/// </summary>
		public BELMETRO.Model.TX_ProjectBasicInfoExtern DataRowToPBModel(DataRow row)
		{
			return new BELMETRO.Model.TX_ProjectBasicInfoExtern { Guid = row["Guid"].ToString(), Name = row["Name"].ToString(), Content = row["Content"].ToString(), OrderID = OrderID(row) };
		}

		private static int? OrderID(DataRow row)
		{
			return row["OrderID"] == DBNull.Value ? (int?)null : Rows.Int(row, "OrderID");
		}
	}
}
