using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_ProjectDetail（项目列表）
	/// </summary>
	public class TX_ProjectDetail : ITX_ProjectDetail
	{
		private const string Columns = "ProjectGuidId,ProjectName,CreateDate,ModifyDate,IsEncrypt,Comment,Password,FileCount,IsDeleted,AppType,AreaId,ModuleId,FilePath,DKey";

		public bool Exists(string ProjectGuidId)
		{
			return DbHelperSQLiteForProject.Exists("select count(1) from TX_ProjectDetail where ProjectGuidId=@ProjectGuidId", Rows.Param("@ProjectGuidId", DbType.String, ProjectGuidId));
		}

		public bool Add(BELMETRO.Model.TX_ProjectDetail model)
		{
			return DbHelperSQLiteForProject.ExecuteSql(Rows.Insert("TX_ProjectDetail", Columns), Parameters(model)) > 0;
		}

		public bool Update(BELMETRO.Model.TX_ProjectDetail model)
		{
			return DbHelperSQLiteForProject.ExecuteSql(Rows.Update("TX_ProjectDetail", Columns, "ProjectGuidId"), Parameters(model)) > 0;
		}

		private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_ProjectDetail model)
		{
			return new[] {
				Rows.Param("@ProjectGuidId", DbType.String, model.ProjectGuidId),
				Rows.Param("@ProjectName", DbType.String, model.ProjectName),
				Rows.Param("@CreateDate", DbType.DateTime, model.CreateDate),
				Rows.Param("@ModifyDate", DbType.DateTime, model.ModifyDate),
				Rows.Param("@IsEncrypt", DbType.Boolean, model.IsEncrypt),
				Rows.Param("@Comment", DbType.String, model.Comment),
				Rows.Param("@Password", DbType.String, model.Password),
				Rows.Param("@FileCount", DbType.Int32, model.FileCount),
				Rows.Param("@IsDeleted", DbType.Boolean, model.IsDeleted),
				Rows.Param("@AppType", DbType.Int32, model.AppType),
				Rows.Param("@AreaId", DbType.Int32, model.AreaId),
				Rows.Param("@ModuleId", DbType.Int32, model.ModuleId),
				Rows.Param("@FilePath", DbType.String, model.FilePath),
				Rows.Param("@DKey", DbType.String, model.DKey) };
		}

		public bool Delete(string ProjectGuidId)
		{
			return DbHelperSQLiteForProject.ExecuteSql("delete from TX_ProjectDetail where ProjectGuidId=@ProjectGuidId", Rows.Param("@ProjectGuidId", DbType.String, ProjectGuidId)) > 0;
		}

		/// <summary>
		/// 批量删除数据，如 "'a','b'"：引号和空项被忽略
		/// </summary>
		public bool DeleteList(string ProjectGuidIdlist)
		{
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			string names = Rows.InList(ProjectGuidIdlist, false, parameters);
			return DbHelperSQLiteForProject.ExecuteSql("delete from TX_ProjectDetail where ProjectGuidId in (" + names + ")", parameters.ToArray()) > 0;
		}

		public BELMETRO.Model.TX_ProjectDetail GetModel(string ProjectGuidId)
		{
			return GetModelByProject(ProjectGuidId);
		}

		/// <summary>
		/// 按项目编号（ProjectGuidId）查找；没有时为null
		/// </summary>
		public BELMETRO.Model.TX_ProjectDetail GetModelByProject(string projectId)
		{
			return Rows.First(DbHelperSQLiteForProject.Query("select " + Columns + " from TX_ProjectDetail where ProjectGuidId=@ProjectGuidId", Rows.Param("@ProjectGuidId", DbType.String, projectId)), DataRowToModel);
		}

		public DataSet GetList(string strWhere)
		{
			return DbHelperSQLiteForProject.Query(Rows.Where("select " + Columns + " from TX_ProjectDetail", strWhere));
		}

		/// <summary>
		/// 把每个项目的FileCount更新为它在TX_ProjectFile中的文件数，返回更新的项目数
		/// </summary>
		public int UpdateProjectCount()
		{
			return DbHelperSQLiteForProject.ExecuteSql("update TX_ProjectDetail set FileCount = (select count(1) from TX_ProjectFile where TX_ProjectFile.ProjectId = TX_ProjectDetail.ProjectGuidId)");
		}

		public BELMETRO.Model.TX_ProjectDetail DataRowToModel(DataRow row)
		{
			return new BELMETRO.Model.TX_ProjectDetail
			{
				ProjectGuidId = row["ProjectGuidId"].ToString(),
				ProjectName = row["ProjectName"].ToString(),
				CreateDate = Rows.Date(row, "CreateDate"),
				ModifyDate = Rows.Date(row, "ModifyDate"),
				IsEncrypt = Rows.Flag(row, "IsEncrypt"),
				Comment = row["Comment"].ToString(),
				Password = row["Password"].ToString(),
				FileCount = Rows.Int(row, "FileCount"),
				IsDeleted = Rows.Flag(row, "IsDeleted"),
				AppType = Rows.Int(row, "AppType"),
				AreaId = Rows.Int(row, "AreaId"),
				ModuleId = Rows.Int(row, "ModuleId"),
				FilePath = row["FilePath"].ToString(),
				DKey = row["DKey"].ToString()
			};
		}
	}
}
