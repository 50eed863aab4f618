using System.Data;
using System.Data.SQLite;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_FileIndex（模板库和项目库文件的索引）
	/// </summary>
	public class TX_FileIndex : IdTable, ITX_FileIndex
	{
		private const string Columns = "IsTemplate,FileType,FileName,FileGuid,TemplateRootId,DBPath,CreateDate,ModifyDate,Comment";

		public TX_FileIndex() : base("TX_FileIndex", Columns) { }

		/// <summary>
		/// 增加一条数据，返回新的编号
		/// </summary>
		public int Add(BELMETRO.Model.TX_FileIndex model)
		{
			return Insert(Parameters(model));
		}

		/// <summary>
		/// 把模板库 dbfilePath 中的每个模板加入索引，返回加入的行数
		/// </summary>
		public int AddList(string dbfilePath, string templateRootId, int isTemplate)
		{
			return AddFrom(dbfilePath, templateRootId, isTemplate, "select @IsTemplate,FileTypeId,Name,Guid,@TemplateRootId,@DBPath,CreateDate,ModifyDate,Comment from mydb.TX_TemplateFile");
		}

		/// <summary>
		/// 把项目库 dbfilePath 中的每个文件加入索引，返回加入的行数
		/// </summary>
		public int AddProjectList(string dbfilePath, string templateRootId, int isTemplate)
		{
			return AddFrom(dbfilePath, templateRootId, isTemplate, "select @IsTemplate,FileType,Name,Guid,@TemplateRootId,@DBPath,CreateDate,ModifyDate,Comment from mydb.TX_ProjectFile");
		}

		private static int AddFrom(string dbfilePath, string templateRootId, int isTemplate, string select)
		{
			// The attachment lives only on this call's connection; the count is of the inserted rows.
			object obj = DbHelperSQLiteForProject.GetSingle("ATTACH DATABASE @DBPath AS mydb;insert into TX_FileIndex(" + Columns + ") " + select + ";select changes()",
				Rows.Param("@DBPath", DbType.String, dbfilePath), Rows.Param("@TemplateRootId", DbType.String, templateRootId), Rows.Param("@IsTemplate", DbType.Int32, isTemplate));
			return obj == null ? 0 : System.Convert.ToInt32(obj);
		}

		/// <summary>
		/// 释放未使用的空间（VACUUM）
		/// </summary>
		public void ClearupData()
		{
			DbHelperSQLiteForProject.ExecuteSql("VACUUM");
		}

		public bool Update(BELMETRO.Model.TX_FileIndex model)
		{
			return Update(Parameters(model));
		}

		private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_FileIndex model)
		{
			return new[] {
				Rows.Param("@Id", DbType.Int32, model.Id),
				Rows.Param("@IsTemplate", DbType.Int32, model.IsTemplate),
				Rows.Param("@FileType", DbType.Int32, model.FileType),
				Rows.Param("@FileName", DbType.String, model.FileName),
				Rows.Param("@FileGuid", DbType.String, model.FileGuid),
				Rows.Param("@TemplateRootId", DbType.String, model.TemplateRootId),
				Rows.Param("@DBPath", DbType.String, model.DBPath),
				Rows.Param("@CreateDate", DbType.DateTime, model.CreateDate),
				Rows.Param("@ModifyDate", DbType.DateTime, model.ModifyDate),
				Rows.Param("@Comment", DbType.String, model.Comment) };
		}

		/// <summary>
		/// 按条件删除；strWhere 为空时删除全部
		/// </summary>
		public bool DeleteAllList(string strWhere)
		{
			return DbHelperSQLiteForProject.ExecuteSql(Rows.Where("delete from TX_FileIndex", strWhere)) > 0;
		}

		public BELMETRO.Model.TX_FileIndex GetModel(int Id)
		{
			return Rows.First(Select("Id=@Id", Rows.Param("@Id", DbType.Int32, Id)), DataRowToModel);
		}

		/// <summary>
		/// 按文件名查找；没有时为null
		/// </summary>
		public BELMETRO.Model.TX_FileIndex GetModelByName(string name)
		{
			return Rows.First(Select("FileName=@FileName", Rows.Param("@FileName", DbType.String, name)), DataRowToModel);
		}

		public BELMETRO.Model.TX_FileIndex DataRowToModel(DataRow row)
		{
			return new BELMETRO.Model.TX_FileIndex
			{
				Id = Rows.Int(row, "Id"),
				IsTemplate = Rows.Int(row, "IsTemplate"),
				FileType = Rows.Int(row, "FileType"),
				FileName = row["FileName"].ToString(),
				FileGuid = row["FileGuid"].ToString(),
				TemplateRootId = row["TemplateRootId"].ToString(),
				DBPath = row["DBPath"].ToString(),
				CreateDate = Rows.Date(row, "CreateDate"),
				ModifyDate = Rows.Date(row, "ModifyDate"),
				Comment = row["Comment"].ToString()
			};
		}
	}
}
