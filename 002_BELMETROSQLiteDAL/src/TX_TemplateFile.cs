using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_TemplateFile（报表模板数据库）
	/// </summary>
	public class TX_TemplateFile : ITX_TemplateFile
	{
		private const string Columns = "Guid,ParentId,Name,FileTypeId,FilePath,Content,Comment,OrderId,CreateDate,ModifyDate,IsDeleted,IsLeaf,Extensions,FileSize,AreaId,ModuleId,BasicInfoId";

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Guid)
		{
			return Exists("Guid", Guid);
		}

		/// <summary>
		/// 是否存在该名称的模板
		/// </summary>
		public bool ExistsByName(string name)
		{
			return Exists("Name", name);
		}

		private static bool Exists(string column, string value)
		{
			SQLiteParameter[] parameters = { new SQLiteParameter("@value", DbType.String) { Value = value } };
			return DbHelperSQLiteForTemplate.Exists("select count(1) from TX_TemplateFile where " + column + "=@value", parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_TemplateFile model)
		{
			return DbHelperSQLiteForTemplate.ExecuteSql(InsertSql, Parameters(model)) > 0;
		}

		/// <summary>
		/// 更新一条数据，按Guid
		/// </summary>
		public bool Update(BELMETRO.Model.TX_TemplateFile model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update TX_TemplateFile set ");
			strSql.Append("ParentId=@ParentId,Name=@Name,FileTypeId=@FileTypeId,FilePath=@FilePath,Content=@Content,Comment=@Comment,OrderId=@OrderId,");
			strSql.Append("CreateDate=@CreateDate,ModifyDate=@ModifyDate,IsDeleted=@IsDeleted,IsLeaf=@IsLeaf,Extensions=@Extensions,FileSize=@FileSize,");
			strSql.Append("AreaId=@AreaId,ModuleId=@ModuleId,BasicInfoId=@BasicInfoId");
			strSql.Append(" where Guid=@Guid ");
			return DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), Parameters(model)) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Guid)
		{
			SQLiteParameter[] parameters = { new SQLiteParameter("@Guid", DbType.String) { Value = Guid } };
			return DbHelperSQLiteForTemplate.ExecuteSql("delete from TX_TemplateFile where Guid=@Guid ", parameters) > 0;
		}

		/// <summary>
		/// 批量删除数据。Guidlist 如 "'a','b'"：引号和空项被忽略
		/// </summary>
		public bool DeleteList(string Guidlist)
		{
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			string names = Rows.InList(Guidlist, false, parameters);
			return DbHelperSQLiteForTemplate.ExecuteSql("delete from TX_TemplateFile where Guid in (" + names + ")", parameters.ToArray()) > 0;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_TemplateFile GetModel(string Guid)
		{
			SQLiteParameter[] parameters = { new SQLiteParameter("@Guid", DbType.String) { Value = Guid } };
			return Rows.First(DbHelperSQLiteForTemplate.Query("select " + Columns + " from TX_TemplateFile where Guid=@Guid", parameters), DataRowToModel);
		}

		/// <summary>
		/// 得到同一父节点下同名的模板
		/// </summary>
		public BELMETRO.Model.TX_TemplateFile GetModel(BELMETRO.Model.TX_TemplateFile file)
		{
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ParentId", DbType.String) { Value = file.ParentId },
					new SQLiteParameter("@Name", DbType.String) { Value = file.Name } };
			return Rows.First(DbHelperSQLiteForTemplate.Query("select " + Columns + " from TX_TemplateFile where ParentId=@ParentId and Name=@Name", parameters), DataRowToModel);
		}

		/// <summary>
		/// 得到父对象
		/// </summary>
		public BELMETRO.Model.TX_TemplateFile GetParentModel(string templateFileId)
		{
			SQLiteParameter[] parameters = { new SQLiteParameter("@templateFileId", DbType.String) { Value = templateFileId } };
			return Rows.First(DbHelperSQLiteForTemplate.Query("select a." + Columns.Replace(",", ",a.") + " from TX_TemplateFile a join TX_TemplateFile b on a.Guid = b.ParentId and b.Guid=@templateFileId", parameters), DataRowToModel);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_TemplateFile DataRowToModel(DataRow row)
		{
			BELMETRO.Model.TX_TemplateFile model = new BELMETRO.Model.TX_TemplateFile();
			if (row != null)
			{
				model.Guid = row["Guid"].ToString();
				model.ParentId = row["ParentId"].ToString();
				model.Name = row["Name"].ToString();
				model.FilePath = row["FilePath"].ToString();
				model.Comment = row["Comment"].ToString();
				model.Extensions = row["Extensions"].ToString();
				model.BasicInfoId = row["BasicInfoId"].ToString();
				if (row["Content"] != DBNull.Value) model.Content = (byte[])row["Content"];
				model.FileTypeId = Rows.Int(row, "FileTypeId");
				model.OrderId = Rows.Int(row, "OrderId");
				model.FileSize = Rows.Int(row, "FileSize");
				model.AreaId = Rows.Int(row, "AreaId");
				model.ModuleId = Rows.Int(row, "ModuleId");
				model.CreateDate = Rows.Date(row, "CreateDate");
				model.ModifyDate = Rows.Date(row, "ModifyDate");
				model.IsDeleted = Rows.Flag(row, "IsDeleted");
				model.IsLeaf = Rows.Flag(row, "IsLeaf");
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表；strWhere 为空时返回所有行
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return DbHelperSQLiteForTemplate.Query(Rows.Where("select " + Columns + " FROM TX_TemplateFile ", strWhere));
		}

		/// <summary>
		/// 获得某个模板的子节点，按OrderId排序
		/// </summary>
		public DataSet GetListByTemplateId(string templateId)
		{
			SQLiteParameter[] parameters = { new SQLiteParameter("@templateId", DbType.String) { Value = templateId } };
			return DbHelperSQLiteForTemplate.Query("select " + Columns + " from TX_TemplateFile where ParentId=@templateId order by OrderId", parameters);
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			object obj = DbHelperSQLiteForTemplate.GetSingle(Rows.Where("select count(1) FROM TX_TemplateFile ", strWhere));
			return obj == null ? 0 : Convert.ToInt32(obj);
		}

		/// <summary>
		/// 删除节点和它的直接子节点
		/// </summary>
		public bool DeleteListByParent(string parent)
		{
			SQLiteParameter[] parameters = { new SQLiteParameter("@parentId", DbType.String) { Value = parent } };
			return DbHelperSQLiteForTemplate.ExecuteSql("delete from TX_TemplateFile where ParentId = @parentId or Guid = @parentId", parameters) > 0;
		}

		/// <summary>
		/// 批量插入，在一个事务中
		/// </summary>
		public void AddList(List<BELMETRO.Model.TX_TemplateFile> models)
		{
			// Each key is a new StringBuilder, so the same SQL text for many models does not clash.
			Hashtable ht = new Hashtable();
			foreach (BELMETRO.Model.TX_TemplateFile model in models)
			{
				ht.Add(new StringBuilder(InsertSql), Parameters(model));
			}
			DbHelperSQLiteForTemplate.ExecuteSqlTran(ht);
		}

		private const string InsertSql = "insert into TX_TemplateFile(" + Columns + ") values (@" + "Guid,@ParentId,@Name,@FileTypeId,@FilePath,@Content,@Comment,@OrderId,@CreateDate,@ModifyDate,@IsDeleted,@IsLeaf,@Extensions,@FileSize,@AreaId,@ModuleId,@BasicInfoId)";

		private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_TemplateFile model)
		{
			return new SQLiteParameter[] {
				new SQLiteParameter("@Guid", DbType.String) { Value = model.Guid },
				new SQLiteParameter("@ParentId", DbType.String) { Value = model.ParentId },
				new SQLiteParameter("@Name", DbType.String) { Value = model.Name },
				new SQLiteParameter("@FileTypeId", DbType.Int32) { Value = model.FileTypeId },
				new SQLiteParameter("@FilePath", DbType.String) { Value = model.FilePath },
				new SQLiteParameter("@Content", DbType.Binary) { Value = model.Content },
				new SQLiteParameter("@Comment", DbType.String) { Value = model.Comment },
				new SQLiteParameter("@OrderId", DbType.Int32) { Value = model.OrderId },
				new SQLiteParameter("@CreateDate", DbType.DateTime) { Value = model.CreateDate },
				new SQLiteParameter("@ModifyDate", DbType.DateTime) { Value = model.ModifyDate },
				new SQLiteParameter("@IsDeleted", DbType.Boolean) { Value = model.IsDeleted },
				new SQLiteParameter("@IsLeaf", DbType.Boolean) { Value = model.IsLeaf },
				new SQLiteParameter("@Extensions", DbType.String) { Value = model.Extensions },
				new SQLiteParameter("@FileSize", DbType.Int32) { Value = model.FileSize },
				new SQLiteParameter("@AreaId", DbType.Int32) { Value = model.AreaId },
				new SQLiteParameter("@ModuleId", DbType.Int32) { Value = model.ModuleId },
				new SQLiteParameter("@BasicInfoId", DbType.String) { Value = model.BasicInfoId } };
		}
	}
}
