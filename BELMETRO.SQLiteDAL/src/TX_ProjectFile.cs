/*
 * Reads and writes rows of the SQLite table TX_ProjectFile, a tree of entries linked by ParentId
 * and scoped by ProjectId. Some statements also touch TX_ProjectFileContent, TX_ProjectFileDetail
 * and TX_ProjectBasicInfo. Each method builds its SQL in a StringBuilder, binds values through
 * SQLiteParameter arrays and hands the text to a static helper: writes go to
 * DbHelperSQLiteForProject, while several reads choose between that helper and
 * DbHelperSQLiteForResueProject by the per-instance _isProjectDal flag. Rows that come back become
 * model objects through DataRowToModel, and DataRowToModelFromRemote does the same mapping for
 * tables passed to AddList(DataTable). Batch writers collect one statement per row in a Hashtable
 * and pass it to ExecuteSqlTran as one transaction. The flag is read on every call, so
 * SetProjectDal affects only reads made after it.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using BELMETRO.IDAL;
using BELMETRO.DBUtility;
namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_ProjectFile
	/// </summary>
	public class TX_ProjectFile : ITX_ProjectFile
	{
        /// <summary>
        /// Chooses which database the read methods use. When true they go through
        /// DbHelperSQLiteForProject, otherwise through DbHelperSQLiteForResueProject. Add, Update,
        /// the Delete methods, AddList, the transaction methods and the rekey methods always call
        /// DbHelperSQLiteForProject, whatever this flag holds.
        /// </summary>
        protected bool _isProjectDal = true; 
        /// <summary>
        /// New instances read from the project database until SetProjectDal(false) is called on
        /// that instance, and calling SetProjectDal(true) restores this state.
        /// </summary>
        public  TX_ProjectFile()
		{
            _isProjectDal = true;
        }
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Guid,string projectId)
		{
			// Counts rows matching both Guid and ProjectId, so the same Guid stored under another
			// project is not counted here. The helper's Exists turns the count into the bool
			// result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TX_ProjectFile");
			strSql.Append(" where Guid=@Guid and ProjectId=@ProjectId ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
                    new SQLiteParameter("@ProjectId", DbType.String)
			};
			parameters[0].Value = Guid;
			parameters[1].Value = projectId;

			// Exists is one of the reads steered by the flag, so the same instance can answer
			// differently after SetProjectDal is called.
			if(_isProjectDal)
            {
                return DbHelperSQLiteForProject.Exists(strSql.ToString(),parameters);
            }
            else
            {
                return DbHelperSQLiteForResueProject.Exists(strSql.ToString(), parameters);
            }
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_ProjectFile model)
		{
			// Writes one row with all 23 columns in the order of the column list. Null model
			// fields are bound as they are. What a null becomes in the row is left to the provider
			// and the table's schema.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TX_ProjectFile(");
			strSql.Append("Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr)");
			strSql.Append(" values (");
			strSql.Append("@Guid,@ParentId,@Name,@IsDeleted,@FileType,@Comment,@OrderId,@CreateDate,@ModifyDate,@TemplateFileId,@IsLeaf,@ProjectId,@FilePath,@FileSize,@Extensions,@AreaId,@ModuleId,@BasicInfoId,@AppType,@InsideName,@AttachGuid,@LinkGuid,@XmlAttr)");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,4),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@TemplateFileId", DbType.String),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@ProjectId", DbType.String),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@InsideName", DbType.String),
					new SQLiteParameter("@AttachGuid", DbType.String),
					new SQLiteParameter("@LinkGuid", DbType.String),
					new SQLiteParameter("@XmlAttr", DbType.String)};
			// The value indexes must match the order of the parameter array above. Shifting one
			// entry would write a value into the wrong column without any error.
			parameters[0].Value = model.Guid;
			parameters[1].Value = model.ParentId;
			parameters[2].Value = model.Name;
			parameters[3].Value = model.IsDeleted;
			parameters[4].Value = model.FileType;
			parameters[5].Value = model.Comment;
			parameters[6].Value = model.OrderId;
			parameters[7].Value = model.CreateDate;
			parameters[8].Value = model.ModifyDate;
			parameters[9].Value = model.TemplateFileId;
			parameters[10].Value = model.IsLeaf;
			parameters[11].Value = model.ProjectId;
			parameters[12].Value = model.FilePath;
			parameters[13].Value = model.FileSize;
			parameters[14].Value = model.Extensions;
			parameters[15].Value = model.AreaId;
			parameters[16].Value = model.ModuleId;
			parameters[17].Value = model.BasicInfoId;
			parameters[18].Value = model.AppType;
			parameters[19].Value = model.InsideName;
			parameters[20].Value = model.AttachGuid;
			parameters[21].Value = model.LinkGuid;
			parameters[22].Value = model.XmlAttr;

			// The helper reports the affected row count. A single-row insert that succeeds gives 1
			// and so true, and 0 gives false.
			int rows= DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_ProjectFile model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TX_ProjectFile set ");
			// Guid and ProjectId appear in the SET list but are bound to the same values as the
			// WHERE match, so Update can never move a row to another Guid or project. UpdateGuid
			// and UpdateProject are the methods that change those keys.
			strSql.Append("Guid=@Guid,");
			strSql.Append("ParentId=@ParentId,");
			strSql.Append("Name=@Name,");
			strSql.Append("IsDeleted=@IsDeleted,");
			strSql.Append("FileType=@FileType,");
			strSql.Append("Comment=@Comment,");
			strSql.Append("OrderId=@OrderId,");
			strSql.Append("CreateDate=@CreateDate,");
			strSql.Append("ModifyDate=@ModifyDate,");
			strSql.Append("TemplateFileId=@TemplateFileId,");
			strSql.Append("IsLeaf=@IsLeaf,");
			strSql.Append("ProjectId=@ProjectId,");
			strSql.Append("FilePath=@FilePath,");
			strSql.Append("FileSize=@FileSize,");
			strSql.Append("Extensions=@Extensions,");
			strSql.Append("AreaId=@AreaId,");
			strSql.Append("ModuleId=@ModuleId,");
			strSql.Append("BasicInfoId=@BasicInfoId,");
			strSql.Append("AppType=@AppType,");
			strSql.Append("InsideName=@InsideName,");
			strSql.Append("AttachGuid=@AttachGuid,");
			strSql.Append("LinkGuid=@LinkGuid,");
			strSql.Append("XmlAttr=@XmlAttr");
			// The WHERE clause reuses @Guid and @ProjectId, so each value is bound once and serves
			// both the SET list and the match.
			strSql.Append(" where Guid=@Guid and ProjectId=@ProjectId  ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,4),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@TemplateFileId", DbType.String),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@ProjectId", DbType.String),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@InsideName", DbType.String),
					new SQLiteParameter("@AttachGuid", DbType.String),
					new SQLiteParameter("@LinkGuid", DbType.String),
					new SQLiteParameter("@XmlAttr", DbType.String)};
			parameters[0].Value = model.Guid;
			parameters[1].Value = model.ParentId;
			parameters[2].Value = model.Name;
			parameters[3].Value = model.IsDeleted;
			parameters[4].Value = model.FileType;
			parameters[5].Value = model.Comment;
			parameters[6].Value = model.OrderId;
			parameters[7].Value = model.CreateDate;
			parameters[8].Value = model.ModifyDate;
			parameters[9].Value = model.TemplateFileId;
			parameters[10].Value = model.IsLeaf;
			parameters[11].Value = model.ProjectId;
			parameters[12].Value = model.FilePath;
			parameters[13].Value = model.FileSize;
			parameters[14].Value = model.Extensions;
			parameters[15].Value = model.AreaId;
			parameters[16].Value = model.ModuleId;
			parameters[17].Value = model.BasicInfoId;
			parameters[18].Value = model.AppType;
			parameters[19].Value = model.InsideName;
			parameters[20].Value = model.AttachGuid;
			parameters[21].Value = model.LinkGuid;
			parameters[22].Value = model.XmlAttr;

			// When no row has this Guid and ProjectId, nothing is written, the count is 0 and the
			// method returns false instead of inserting.
			int rows=DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string guid,string projectId)
		{
			
			// Removes one TX_ProjectFile row by Guid and project. Its content, detail rows and
			// children are left in place by this statement, since only this one table is named.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TX_ProjectFile ");
			strSql.Append(" where Guid=@Guid  and projectId=@projectId ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
                    new SQLiteParameter("@projectId", DbType.String)
			};
			parameters[0].Value = guid;
            parameters[1].Value = projectId;

			// Returns true only when at least one row matched. A second call with the same Guid
			// and project finds nothing and returns false.
			int rows=DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Guidlist )
		{
			// The Guid text is split into one bound parameter per item, so the values never become
			// part of the SQL text. Example: "'a', 'b'" gives items a and b bound to @GuidItem0
			// and @GuidItem1, and the IN list becomes "@GuidItem0,@GuidItem1".
			var parameters = new List<SQLiteParameter>();
			string inList = BuildGuidInList(Guidlist, parameters);
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TX_ProjectFile ");
			// The same placeholder list is written into two statements, so both deletes see the
			// same Guids. Neither delete checks ProjectId, so matching Guids in every project are
			// removed from both tables.
			strSql.Append(" where Guid in ("+inList + "); ");
            strSql.Append("delete from TX_ProjectFileContent ");
            strSql.Append(" where Guid in (" + inList + ") ");
			// Both statements travel in one command text with one parameter array. The bool result
			// reflects whatever row count the helper reports for the combined command.
			int rows=DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters.ToArray());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectFile DataRowToModel(DataRow row)
		{
			// Maps one row to a model, column by column. A null row gives a model with only
			// default field values. The DataRow indexer throws ArgumentException when a named
			// column is missing, so the row must carry all 23 columns read below.
			BELMETRO.Model.TX_ProjectFile model=new BELMETRO.Model.TX_ProjectFile();
			if (row != null)
			{
				// A database NULL arrives as DBNull, which is not null, so this test passes and
				// DBNull.ToString() stores an empty string. Text fields therefore come out as ""
				// for NULL columns, never as null.
				if(row["Guid"]!=null)
				{
					model.Guid=row["Guid"].ToString();
				}
				if(row["ParentId"]!=null)
				{
					model.ParentId=row["ParentId"].ToString();
				}
				if(row["Name"]!=null)
				{
					model.Name=row["Name"].ToString();
				}
				// The extra empty-string test is what skips NULL values for typed fields, leaving
				// the model's default in place instead of attempting to parse "".
				if(row["IsDeleted"]!=null && row["IsDeleted"].ToString()!="")
				{
					// A flag is true only for "1" or a case-insensitive "true". Any other
					// non-empty text, such as "0" or "yes", gives false.
					if((row["IsDeleted"].ToString()=="1") ||(row["IsDeleted"].ToString().ToLower()=="true"))
					{
						model.IsDeleted=true;
					}
					else
					{
						model.IsDeleted=false;
					}
				}
				if(row["FileType"]!=null && row["FileType"].ToString()!="")
				{
					// int.Parse throws on text that is not a whole number or lies outside the
					// Int32 range. FileSize, AreaId, ModuleId and AppType are read the same way.
					model.FileType=int.Parse(row["FileType"].ToString());
				}
				if(row["Comment"]!=null)
				{
					model.Comment=row["Comment"].ToString();
				}
				if(row["OrderId"]!=null && row["OrderId"].ToString()!="")
				{
					model.OrderId=int.Parse(row["OrderId"].ToString());
				}
				if(row["CreateDate"]!=null && row["CreateDate"].ToString()!="")
				{
					// DateTime.Parse uses the current culture. Stored date text must therefore be
					// readable under the culture the program runs with.
					model.CreateDate=DateTime.Parse(row["CreateDate"].ToString());
				}
				if(row["ModifyDate"]!=null && row["ModifyDate"].ToString()!="")
				{
					model.ModifyDate=DateTime.Parse(row["ModifyDate"].ToString());
				}
				if(row["TemplateFileId"]!=null)
				{
					model.TemplateFileId=row["TemplateFileId"].ToString();
				}
				// Same rule as IsDeleted. Example: a stored integer 1 gives "1" and true, a stored
				// boolean shown as "True" lowers to "true" and gives true, and 0 gives false.
				if(row["IsLeaf"]!=null && row["IsLeaf"].ToString()!="")
				{
					if((row["IsLeaf"].ToString()=="1") ||(row["IsLeaf"].ToString().ToLower()=="true"))
					{
						model.IsLeaf=true;
					}
					else
					{
						model.IsLeaf=false;
					}
				}
				if(row["ProjectId"]!=null)
				{
					model.ProjectId=row["ProjectId"].ToString();
				}
				if(row["FilePath"]!=null)
				{
					model.FilePath=row["FilePath"].ToString();
				}
				if(row["FileSize"]!=null && row["FileSize"].ToString()!="")
				{
					model.FileSize=int.Parse(row["FileSize"].ToString());
				}
				if(row["Extensions"]!=null)
				{
					model.Extensions=row["Extensions"].ToString();
				}
				if(row["AreaId"]!=null && row["AreaId"].ToString()!="")
				{
					model.AreaId=int.Parse(row["AreaId"].ToString());
				}
				if(row["ModuleId"]!=null && row["ModuleId"].ToString()!="")
				{
					model.ModuleId=int.Parse(row["ModuleId"].ToString());
				}
				// BasicInfoId, InsideName, AttachGuid, LinkGuid and XmlAttr follow the same
				// copy-as-text rule as the string fields above.
				if (row["BasicInfoId"] != null)
				{
					model.BasicInfoId = row["BasicInfoId"].ToString();
				}
				if(row["AppType"]!=null && row["AppType"].ToString()!="")
				{
					model.AppType=int.Parse(row["AppType"].ToString());
				}
				if (row["InsideName"] != null)
				{
					model.InsideName = row["InsideName"].ToString();
				}
				if (row["AttachGuid"] != null)
				{
					model.AttachGuid = row["AttachGuid"].ToString();
				}
				if (row["LinkGuid"] != null)
				{
					model.LinkGuid = row["LinkGuid"].ToString();
				}
				if (row["XmlAttr"] != null)
				{
					model.XmlAttr = row["XmlAttr"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every row, in no stated order, as a DataSet whose first table has the 23
			// listed columns. strWhere must be a non-null SQL condition: Trim on null throws
			// NullReferenceException.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr ");
			strSql.Append(" FROM TX_ProjectFile ");
			// Only a non-blank filter adds WHERE. Passing "" is the way to select the whole table.
			if(strWhere.Trim()!="")
			{
				// The condition text is appended as it stands, with no parameters, so it must be
				// complete and valid SQL. For example "ProjectId='p1'" yields "... FROM
				// TX_ProjectFile  where ProjectId='p1'".
				strSql.Append(" where "+strWhere);
			}

			if (_isProjectDal)
            {
                return DbHelperSQLiteForProject.Query(strSql.ToString());
            }
            else
            {
                return DbHelperSQLiteForResueProject.Query(strSql.ToString());
            }
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Same filter handling as GetList. Example: strWhere of "   " trims to "", so no WHERE
			// is added and the whole table is counted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM TX_ProjectFile ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}

		    // Unlike most methods here, the helper is chosen inline with a conditional expression.
		    // The rule is the same as in the other flag-aware reads.
		    object obj = _isProjectDal ? DbHelperSQLiteForProject.GetSingle(strSql.ToString()) : DbHelperSQLiteForResueProject.GetSingle(strSql.ToString());
		    if (obj == null)
		    {
		        return 0;
		    }
		    else {
		        // count(1) always yields a row, so obj normally carries a number. The null branch
		        // covers a helper that returns nothing and maps it to 0.
		        return Convert.ToInt32(obj);
		    }
		}

		#endregion  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 根据名称查询，如果一个项目下名称相同判断有误
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool ExistsByName(string name)
		{
			// Matches the name across all projects and always uses the project database,
			// regardless of the flag. Two entries with the same name in different projects both
			// count.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from TX_ProjectFile");
			strSql.Append(" where name=@name");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@name", DbType.String)
			};
			parameters[0].Value = name;
			return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectFile GetModel(string Guid)
		{
			
			// Looks up by Guid alone, without a project, and always through
			// DbHelperSQLiteForProject. The select list also names a Content column, which
			// DataRowToModel does not read.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Guid,ParentId,Content,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr from TX_ProjectFile ");
			strSql.Append(" where Guid=@Guid ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
			parameters[0].Value = Guid;

			BELMETRO.Model.TX_ProjectFile model = new BELMETRO.Model.TX_ProjectFile();
			// When more than one row carries the Guid, for example the same entry in two projects,
			// only the first row the query returns is mapped.
			DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListByParentId(string projectFileId,string projectId)
		{
			// Lists the direct children of one entry within one project, sorted by orderId.
			// Grandchildren are not included, so walking the tree means calling this again per
			// child.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr from TX_ProjectFile ");
			strSql.Append(" where ParentId=@projectFileId and projectId = @projectId order by orderId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@projectFileId",DbType.String),
                    new SQLiteParameter("@projectId",DbType.String)};
			parameters[0].Value = projectFileId;
            parameters[1].Value = projectId;
			if(_isProjectDal)
            {

                return DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            }
            else
            {
                return DbHelperSQLiteForResueProject.Query(strSql.ToString(), parameters);
            }
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectFile GetModel(string templateFileId,string projectId)
		{
			
			// Finds the entry made from a given template within a project. Only the first match is
			// returned, and this lookup ignores the flag.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr from TX_ProjectFile");
			strSql.Append(" where templateFileId=@templateFileId and ProjectId=@ProjectId");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@templateFileId",DbType.String),
                    new SQLiteParameter("@ProjectId",DbType.String)};
            parameters[0].Value = templateFileId;
            parameters[1].Value = projectId;

			DataSet ds= DbHelperSQLiteForProject.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteListByParent(string parentId,string projectId )
		{
			// Removes only direct children of parentId in this project. Deeper descendants stay,
			// so clearing a subtree requires calling this per level or deleting by Guid list.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TX_ProjectFile ");
			strSql.Append(" where ParentId = @ParentId and ProjectId = @ProjectId " );
		    string newSql = strSql.ToString();
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ParentId", DbType.String),
                    new SQLiteParameter("@ProjectId", DbType.String)
            };
            parameters[0].Value = parentId;
            parameters[1].Value = projectId;
			int rows=DbHelperSQLiteForProject.ExecuteSql(newSql, parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteListByProject(string projectId )
		{

			// Clears every TX_ProjectFile row of one project. Content and detail rows of those
			// entries are not named in this statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TX_ProjectFile ");
			strSql.Append(" where projectId = @projectId  ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectId", DbType.String)
            };
            parameters[0].Value = projectId;

			int rows=DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

	    /// <summary>
	    /// 增加一组数据
	    /// </summary>
	    public void AddList(List<BELMETRO.Model.TX_ProjectFile> models)
	    {
	        // Builds one insert per model and hands them all to ExecuteSqlTran together. An empty
	        // list adds no statements before that call.
	        var hashtable = new Hashtable();

            // A null models list throws NullReferenceException here, before any statement is
            // built.
            foreach (var model in models)
            {
               
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectFile(");
                strSql.Append("Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@ParentId,@Name,@IsDeleted,@FileType,@Comment,@OrderId,@CreateDate,@ModifyDate,@TemplateFileId,@IsLeaf,@ProjectId,@FilePath,@FileSize,@Extensions,@AreaId,@ModuleId,@BasicInfoId,@AppType,@InsideName,@AttachGuid,@LinkGuid,@XmlAttr)");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,4),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@TemplateFileId", DbType.String),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@ProjectId", DbType.String),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@InsideName", DbType.String),
					new SQLiteParameter("@AttachGuid", DbType.String),
					new SQLiteParameter("@LinkGuid", DbType.String),
					new SQLiteParameter("@XmlAttr", DbType.String)};
                parameters[0].Value = model.Guid;
                parameters[1].Value = model.ParentId;
                parameters[2].Value = model.Name;
                parameters[3].Value = model.IsDeleted;
                parameters[4].Value = model.FileType;
                parameters[5].Value = model.Comment;
                parameters[6].Value = model.OrderId;
                parameters[7].Value = model.CreateDate;
                parameters[8].Value = model.ModifyDate;
                parameters[9].Value = model.TemplateFileId;
                parameters[10].Value = model.IsLeaf;
                parameters[11].Value = model.ProjectId;
                parameters[12].Value = model.FilePath;
                parameters[13].Value = model.FileSize;
                parameters[14].Value = model.Extensions;
                parameters[15].Value = model.AreaId;
                parameters[16].Value = model.ModuleId;
                parameters[17].Value = model.BasicInfoId;
                parameters[18].Value = model.AppType;
                parameters[19].Value = model.InsideName;
                parameters[20].Value = model.AttachGuid;
                parameters[21].Value = model.LinkGuid;
                parameters[22].Value = model.XmlAttr;

                // The key is the StringBuilder itself, not its string. Using strSql.ToString() as
                // the key would make the second row's identical text throw a duplicate-key error.
                hashtable.Add(strSql, parameters);
            }
	        // Unlike Add, there is no result: a failure surfaces however ExecuteSqlTran reports
	        // it, and success returns nothing.
	        DbHelperSQLiteForProject.ExecuteSqlTran(hashtable);


	    }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectFile GetModelByGuidAndProject(string guid, string projectId)
        {

            // The single-entry read used by callers that must follow the flag. It matches Guid and
            // ProjectId together and maps the first row found.
            var strSql = new StringBuilder();
            strSql.Append("select Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr from TX_ProjectFile ");
            strSql.Append(" where guid=@guid and ProjectId=@ProjectId");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@guid",DbType.String),
                    new SQLiteParameter("@ProjectId",DbType.String)};
            parameters[0].Value = guid;
            parameters[1].Value = projectId;

            DataSet ds = _isProjectDal
                             ? DbHelperSQLiteForProject.Query(strSql.ToString(), parameters)
                             : DbHelperSQLiteForResueProject.Query(strSql.ToString(), parameters);
         
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取选中模板文件的表单数量
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public int GetMaxCountByTemplate(string templateId, string projectId)
        {
            // Despite the parameter name, this counts rows whose parentId equals templateId within
            // the project, so the value passed must be the parent entry's Guid. It always reads
            // the project database.
            var strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TX_ProjectFile where parentId = @templateId  and projectId = @ProjectId");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@templateId",DbType.String),
                    new SQLiteParameter("@ProjectId",DbType.String)};
            parameters[0].Value = templateId; 
            parameters[1].Value = projectId;
            // Example: a parent with three children in this project gives count(1) = 3, which
            // Convert.ToInt32 returns as 3.
            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// Same query as GetMaxCountByTemplate. The parent is given as a project file Guid, and the
        /// result is a count of direct children.
        /// </summary>
        public int GetMaxCountByProjectFile(string projectFile, string projectId)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TX_ProjectFile where parentId = @projectFile  and projectId = @ProjectId");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectFile",DbType.String),
                    new SQLiteParameter("@ProjectId",DbType.String)};
            parameters[0].Value = projectFile;
            parameters[1].Value = projectId;
            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 得到父对象
        /// </summary>
        public BELMETRO.Model.TX_ProjectFile GetParentModel(string projectFileId, string projectId)
        {
           
            // Self-join: b is the child, found by Guid and project, and a is the row whose Guid
            // equals b.ParentId. The parent row a is matched on Guid alone, with no ProjectId
            // condition of its own.
            string strSql = "select a.Guid,a.ParentId,a.Name,a.IsDeleted,a.FileType,a.Comment,a.OrderId,a.CreateDate,a.ModifyDate,a.TemplateFileId,a.IsLeaf,a.ProjectId,a.FilePath,a.FileSize,a.Extensions,a.AreaId,a.ModuleId,a.BasicInfoId,a.AppType,a.InsideName,a.AttachGuid,a.LinkGuid,a.XmlAttr  from  "
                            + " TX_ProjectFile a  join TX_ProjectFile b on a.Guid = b.ParentId and b.Guid=@projectFileId and b.projectId = @projectId";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectFileId",DbType.String),
                    new SQLiteParameter("@projectId",DbType.String)};
            parameters[0].Value = projectFileId;
            parameters[1].Value = projectId;

            DataSet ds = _isProjectDal ? DbHelperSQLiteForProject.Query(strSql, parameters) : DbHelperSQLiteForResueProject.Query(strSql, parameters);

            // A top-level entry whose ParentId matches no Guid gives an empty result, so the
            // method returns null. Several parent rows sharing one Guid would leave only the first
            // mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Guidlist , string projectId)
        {
            // Same Guid handling as DeleteList(string), but the two TX_ProjectFile and
            // TX_ProjectFileContent deletes are restricted to one project, and a third statement
            // removes detail rows.
            var guidParameters = new List<SQLiteParameter>();
            string inList = BuildGuidInList(Guidlist, guidParameters);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectFile ");
            strSql.Append(" where Guid in (" + inList + ") " );
            strSql.Append(" and projectId =@projectId ;");
            strSql.Append("delete from TX_ProjectFileContent ");
            strSql.Append(" where Guid in (" + inList + ") ");
            strSql.Append(" and projectId =@projectId; ");
            strSql.Append("delete from TX_ProjectFileDetail ");
            // Detail rows are matched on projectfileguid alone, with no projectId condition, so
            // the detail delete reaches every project's rows with these Guids.
            strSql.Append(" where projectfileguid in (" + inList + ") ");
            strSql.Append("  ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectId", DbType.String)
            };
            parameters[0].Value = projectId;
            // @projectId is appended after the Guid parameters. Order does not matter for binding
            // by name, but every name must appear exactly once.
            guidParameters.AddRange(parameters);
            // All three statements go in one command text with one merged parameter array of Guid
            // items plus @projectId.
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), guidParameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取选中文件下的最大排序号
        /// </summary>
        /// <param name="projectFile"></param>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public int GetMaxOrderByProjectFile(string projectFile, string projectId)
        {
            // Takes the highest orderId among the direct children of one entry in the project,
            // leaving out rows whose filetype equals 2097152. Example: children with orderIds 1, 3
            // and 7 plus an excluded row at 9 give 7.
            var strSql = new StringBuilder();
            strSql.Append("select max(orderId) FROM TX_ProjectFile where parentId = @projectFile  and projectId = @ProjectId and filetype<>2097152");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectFile",DbType.String),
                    new SQLiteParameter("@ProjectId",DbType.String)};
            parameters[0].Value = projectFile;
            parameters[1].Value = projectId;
            // When no child qualifies, max() yields SQL NULL, and the result depends on what
            // GetSingle returns for that. Only a null obj maps to 0 here.
            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// Same transactional bulk insert as AddList(List), but each row is mapped through
        /// DataRowToModelFromRemote first. The table must therefore carry all 23 columns that the
        /// mapper reads.
        /// </summary>
        public void AddList(DataTable models)
        {
             // Rows are read by index from 0 to Rows.Count - 1. An empty table adds nothing before
             // ExecuteSqlTran runs.
             var hashtable = new Hashtable();

            for (int rowIndex = 0; rowIndex < models.Rows.Count; rowIndex++)
            {
                // A row that fails to parse throws here, before ExecuteSqlTran runs, so nothing
                // from this call is written.
                var model = DataRowToModelFromRemote(models.Rows[rowIndex]);
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectFile(");
                strSql.Append("Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@ParentId,@Name,@IsDeleted,@FileType,@Comment,@OrderId,@CreateDate,@ModifyDate,@TemplateFileId,@IsLeaf,@ProjectId,@FilePath,@FileSize,@Extensions,@AreaId,@ModuleId,@BasicInfoId,@AppType,@InsideName,@AttachGuid,@LinkGuid,@XmlAttr)");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,4),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@TemplateFileId", DbType.String),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@ProjectId", DbType.String),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@InsideName", DbType.String),
					new SQLiteParameter("@AttachGuid", DbType.String),
					new SQLiteParameter("@LinkGuid", DbType.String),
					new SQLiteParameter("@XmlAttr", DbType.String)};

                parameters[0].Value = model.Guid;
				parameters[1].Value = model.ParentId;
				parameters[2].Value = model.Name;
				parameters[3].Value = model.IsDeleted;
				parameters[4].Value = model.FileType;
				parameters[5].Value = model.Comment;
				parameters[6].Value = model.OrderId;
				parameters[7].Value = model.CreateDate;
				parameters[8].Value = model.ModifyDate;
				parameters[9].Value = model.TemplateFileId;
				parameters[10].Value = model.IsLeaf;
				parameters[11].Value = model.ProjectId;
				parameters[12].Value = model.FilePath;
				parameters[13].Value = model.FileSize;
				parameters[14].Value = model.Extensions;
				parameters[15].Value = model.AreaId;
				parameters[16].Value = model.ModuleId;
				parameters[17].Value = model.BasicInfoId;
				parameters[18].Value = model.AppType;
				parameters[19].Value = model.InsideName;
				parameters[20].Value = model.AttachGuid;
				parameters[21].Value = model.LinkGuid;
				parameters[22].Value = model.XmlAttr;


                hashtable.Add(strSql, parameters);
            }
            // The helper receives one statement per row. Each statement has its own parameter
            // array, so the reused names such as @Guid never clash between rows.
            DbHelperSQLiteForProject.ExecuteSqlTran(hashtable);
        }

        /// <summary>
        /// Reports which database the read methods currently target.
        /// </summary>
        public bool IsProjectDal()
        {
            // Used by callers to check which database the flag-aware reads will query next.
            return _isProjectDal;
        }

        /// <summary>
        /// Turns a comma-separated Guid text into SQL placeholders and adds one bound parameter per
        /// item to the caller's list, returning the comma-joined placeholder names.
        /// </summary>
        private static string BuildGuidInList(string guidList, List<SQLiteParameter> parameters)
        {
            var names = new List<string>();
            // A null list is treated as empty text. Splitting "" yields one empty item, so the
            // result is "@GuidItem0" bound to "", which only matches a stored empty Guid.
            foreach (var part in (guidList ?? string.Empty).Split(','))
            {
                string item = part.Trim();
                // Quotes are stripped only when the item is at least two characters long and the
                // first and last characters are the same quote mark. An item like 'a" or a lone '
                // is bound exactly as written.
                if (item.Length >= 2 && (item[0] == '\'' || item[0] == '"') && item[item.Length - 1] == item[0])
                {
                    string quote = item[0].ToString();
                    // Inner doubled quotes collapse to one. Example: "'o''k'" has length 6 and
                    // outer quote ', so the middle "o''k" becomes "o'k".
                    item = item.Substring(1, item.Length - 2).Replace(quote + quote, quote);
                }
                // Placeholder names are numbered by position in this call. Callers must not add
                // any other parameter whose name starts with @GuidItem.
                string name = "@GuidItem" + names.Count;
                var parameter = new SQLiteParameter(name, DbType.String);
                parameter.Value = item;
                parameters.Add(parameter);
                names.Add(name);
            }
            // Placeholders are joined in input order. Duplicate Guids get separate placeholders,
            // which is harmless inside IN.
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Changing this flag switches the source for Exists, GetList, GetRecordCount,
        /// GetListByParentId, GetModelByGuidAndProject, GetParentModel and GetModelByLinkId. The
        /// other members are not affected. The field is per instance, so each instance keeps its
        /// own choice.
        /// </summary>
        public void SetProjectDal(bool isProjectDal)
        {
            // Affects only this instance, since the field is not static.
            _isProjectDal = isProjectDal;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectFile DataRowToModelFromRemote(DataRow row)
        {
            // Field-for-field the same mapping as DataRowToModel, with the same DBNull, boolean
            // and parsing rules. It is the mapper AddList(DataTable) relies on.
            BELMETRO.Model.TX_ProjectFile model = new BELMETRO.Model.TX_ProjectFile();
            if (row != null)
            {
                if (row["Guid"] != null)
                {
                    model.Guid = row["Guid"].ToString();
                }
                if (row["ParentId"] != null)
                {
                    model.ParentId = row["ParentId"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
                {
                    if ((row["IsDeleted"].ToString() == "1") || (row["IsDeleted"].ToString().ToLower() == "true"))
                    {
                        model.IsDeleted = true;
                    }
                    else
                    {
                        model.IsDeleted = false;
                    }
                }
                if (row["FileType"] != null && row["FileType"].ToString() != "")
                {
                    model.FileType = int.Parse(row["FileType"].ToString());
                }
                if (row["Comment"] != null)
                {
                    model.Comment = row["Comment"].ToString();
                }
                if (row["OrderId"] != null && row["OrderId"].ToString() != "")
                {
                    model.OrderId = int.Parse(row["OrderId"].ToString());
                }
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["ModifyDate"] != null && row["ModifyDate"].ToString() != "")
                {
                    model.ModifyDate = DateTime.Parse(row["ModifyDate"].ToString());
                }
                if (row["TemplateFileId"] != null)
                {
                    model.TemplateFileId = row["TemplateFileId"].ToString();
                }
                if (row["IsLeaf"] != null && row["IsLeaf"].ToString() != "")
                {
                    if ((row["IsLeaf"].ToString() == "1") || (row["IsLeaf"].ToString().ToLower() == "true"))
                    {
                        model.IsLeaf = true;
                    }
                    else
                    {
                        model.IsLeaf = false;
                    }
                }
                if (row["ProjectId"] != null)
                {
                    model.ProjectId = row["ProjectId"].ToString();
                }
                if (row["FilePath"] != null)
                {
                    model.FilePath = row["FilePath"].ToString();
                }
                if (row["FileSize"] != null && row["FileSize"].ToString() != "")
                {
                    model.FileSize = int.Parse(row["FileSize"].ToString());
                }
                if (row["Extensions"] != null)
                {
                    model.Extensions = row["Extensions"].ToString();
                }
                if (row["AreaId"] != null && row["AreaId"].ToString() != "")
                {
                    model.AreaId = int.Parse(row["AreaId"].ToString());
                }
                if (row["ModuleId"] != null && row["ModuleId"].ToString() != "")
                {
                    model.ModuleId = int.Parse(row["ModuleId"].ToString());
                }
                if (row["BasicInfoId"] != null)
                {
                    model.BasicInfoId = row["BasicInfoId"].ToString();
                }
                if (row["AppType"] != null && row["AppType"].ToString() != "")
                {
                    model.AppType = int.Parse(row["AppType"].ToString());
                }
                if (row["InsideName"] != null)
                {
                    model.InsideName = row["InsideName"].ToString();
                }
                if (row["AttachGuid"] != null)
                {
                    model.AttachGuid = row["AttachGuid"].ToString();
                }
                if (row["LinkGuid"] != null)
                {
                    model.LinkGuid = row["LinkGuid"].ToString();
                }
                if (row["XmlAttr"] != null)
                {
                    model.XmlAttr = row["XmlAttr"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 释放未使用的内存
        /// </summary>
        public void ClearupData()
        {
            // VACUUM rebuilds the whole SQLite file to reclaim free pages. SQLite refuses it
            // inside an open transaction, and its result count is discarded.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("VACUUM");
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectFile GetModelByLinkId(string linkId, string projectId)
        {

            // Finds the entry in the project whose LinkGuid equals linkId. It follows the flag and
            // maps only the first matching row.
            var strSql = new StringBuilder();
            strSql.Append("select Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr from TX_ProjectFile ");
            strSql.Append(" where LinkGuid=@LinkGuid and ProjectId=@ProjectId");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@LinkGuid",DbType.String),
                    new SQLiteParameter("@ProjectId",DbType.String)};
            parameters[0].Value = linkId;
            parameters[1].Value = projectId;

            DataSet ds;
            if (_isProjectDal)
            {
                ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            }
            else
            {
                ds = DbHelperSQLiteForResueProject.Query(strSql.ToString(), parameters);
            }


            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Copies an entry in one transaction. First the detail rows of the source entry fileGuid
        /// are copied under the new file.Guid, then the new entry row is inserted, then its
        /// content. If any statement fails, the helper's transaction is meant to keep partial
        /// copies from remaining.
        /// </summary>
        public void AddWithTran(BELMETRO.Model.TX_ProjectFile file, BELMETRO.Model.TX_ProjectFileContent content, String fileGuid)
        {
            // Keys are StringBuilder instances, so the three statements never collide even though
            // the second and third both bind a parameter named @Guid.
            var hashtable = new Hashtable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectFileDetail(");
            strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,[index])");
            // INSERT ... SELECT duplicates every detail row of the source. A source with no detail
            // rows inserts nothing and does not fail. The column list must match in count and
            // order in both halves.
            strSql.Append("select @targegProjectFileId,BasicInfoGuid,Position,BasicInfoType,[index] from TX_ProjectFileDetail  ");
            strSql.Append(" where ProjectFileGuid=@ProjectFileGuid;");
            SQLiteParameter[] parameters = {
					 new SQLiteParameter("@ProjectFileGuid", DbType.String),
					 new SQLiteParameter("@targegProjectFileId", DbType.String)	};
            // @ProjectFileGuid selects the source rows and @targegProjectFileId is written into
            // the copies. Swapping the two values would copy the new entry's details, which do not
            // exist yet, back onto the source.
            parameters[0].Value = fileGuid;
            parameters[1].Value = file.Guid;

            hashtable.Add(strSql, parameters);

            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("insert into TX_ProjectFile(");
            strSql2.Append("Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr)");
            strSql2.Append(" values (");
            strSql2.Append("@Guid,@ParentId,@Name,@IsDeleted,@FileType,@Comment,@OrderId,@CreateDate,@ModifyDate,@TemplateFileId,@IsLeaf,@ProjectId,@FilePath,@FileSize,@Extensions,@AreaId,@ModuleId,@BasicInfoId,@AppType,@InsideName,@AttachGuid,@LinkGuid,@XmlAttr);");
            SQLiteParameter[] parameters2 = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,4),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@TemplateFileId", DbType.String),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@ProjectId", DbType.String),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@InsideName", DbType.String),
					new SQLiteParameter("@AttachGuid", DbType.String),
					new SQLiteParameter("@LinkGuid", DbType.String),
					new SQLiteParameter("@XmlAttr", DbType.String)};
            parameters2[0].Value = file.Guid;
            parameters2[1].Value = file.ParentId;
            parameters2[2].Value = file.Name;
            parameters2[3].Value = file.IsDeleted;
            parameters2[4].Value = file.FileType;
            parameters2[5].Value = file.Comment;
            parameters2[6].Value = file.OrderId;
            parameters2[7].Value = file.CreateDate;
            parameters2[8].Value = file.ModifyDate;
            parameters2[9].Value = file.TemplateFileId;
            parameters2[10].Value = file.IsLeaf;
            parameters2[11].Value = file.ProjectId;
            parameters2[12].Value = file.FilePath;
            parameters2[13].Value = file.FileSize;
            parameters2[14].Value = file.Extensions;
            parameters2[15].Value = file.AreaId;
            parameters2[16].Value = file.ModuleId;
            parameters2[17].Value = file.BasicInfoId;
            parameters2[18].Value = file.AppType;
            parameters2[19].Value = file.InsideName;
            parameters2[20].Value = file.AttachGuid;
            parameters2[21].Value = file.LinkGuid;
            parameters2[22].Value = file.XmlAttr;

            hashtable.Add(strSql2, parameters2);



            // The content row takes its Guid and ProjectId from content, not from file. The caller
            // must set content.Guid to file.Guid for the two rows to pair up.
            StringBuilder strSql3 = new StringBuilder();
            strSql3.Append("insert into TX_ProjectFileContent(");
            strSql3.Append("Guid,Content,ProjectId)");
            strSql3.Append(" values (");
            strSql3.Append("@Guid,@Content,@ProjectId);");
            SQLiteParameter[] parameters3 = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Content",DbType.Binary,int.MaxValue),
					new SQLiteParameter("@ProjectId", DbType.String)
					};
            parameters3[0].Value = content.Guid;
            parameters3[1].Value = content.Content;
            parameters3[2].Value = content.ProjectId;

            hashtable.Add(strSql3, parameters3);

          
            // The caller learns of a failure only through what ExecuteSqlTran does, since this
            // method returns nothing.
            DbHelperSQLiteForProject.ExecuteSqlTran(hashtable);
        }


        /// <summary>
        /// Inserts all entries first and then all content rows, in one ExecuteSqlTran call, so
        /// either the whole batch is written or the transaction is rolled back as the helper
        /// handles it. Empty lists add no statements.
        /// </summary>
        public void AddListWithTran(List<BELMETRO.Model.TX_ProjectFile> files, List<BELMETRO.Model.TX_ProjectFileContent> contents)
        {
            // Files and contents are independent lists. Pairing a content with its entry relies on
            // the caller giving them matching Guid values.
            var hashtable = new Hashtable();

            foreach (var model in files)
            {

                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectFile(");
                strSql.Append("Guid,ParentId,Name,IsDeleted,FileType,Comment,OrderId,CreateDate,ModifyDate,TemplateFileId,IsLeaf,ProjectId,FilePath,FileSize,Extensions,AreaId,ModuleId,BasicInfoId,AppType,InsideName,AttachGuid,LinkGuid,XmlAttr)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@ParentId,@Name,@IsDeleted,@FileType,@Comment,@OrderId,@CreateDate,@ModifyDate,@TemplateFileId,@IsLeaf,@ProjectId,@FilePath,@FileSize,@Extensions,@AreaId,@ModuleId,@BasicInfoId,@AppType,@InsideName,@AttachGuid,@LinkGuid,@XmlAttr);");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,4),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@TemplateFileId", DbType.String),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@ProjectId", DbType.String),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@InsideName", DbType.String),
					new SQLiteParameter("@AttachGuid", DbType.String),
					new SQLiteParameter("@LinkGuid", DbType.String),
					new SQLiteParameter("@XmlAttr", DbType.String)};
                parameters[0].Value = model.Guid;
                parameters[1].Value = model.ParentId;
                parameters[2].Value = model.Name;
                parameters[3].Value = model.IsDeleted;
                parameters[4].Value = model.FileType;
                parameters[5].Value = model.Comment;
                parameters[6].Value = model.OrderId;
                parameters[7].Value = model.CreateDate;
                parameters[8].Value = model.ModifyDate;
                parameters[9].Value = model.TemplateFileId;
                parameters[10].Value = model.IsLeaf;
                parameters[11].Value = model.ProjectId;
                parameters[12].Value = model.FilePath;
                parameters[13].Value = model.FileSize;
                parameters[14].Value = model.Extensions;
                parameters[15].Value = model.AreaId;
                parameters[16].Value = model.ModuleId;
                parameters[17].Value = model.BasicInfoId;
                parameters[18].Value = model.AppType;
                parameters[19].Value = model.InsideName;
                parameters[20].Value = model.AttachGuid;
                parameters[21].Value = model.LinkGuid;
                parameters[22].Value = model.XmlAttr;



                hashtable.Add(strSql, parameters);
            }


            // A null contents list throws here after the file statements are built but before
            // ExecuteSqlTran runs, so nothing is written.
            foreach (var model in contents)
            {


                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectFileContent(");
                strSql.Append("Guid,Content,ProjectId)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@Content,@ProjectId);");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Content",DbType.Binary,int.MaxValue),
					new SQLiteParameter("@ProjectId", DbType.String)
					};
                parameters[0].Value = model.Guid;
                parameters[1].Value = model.Content;
                parameters[2].Value = model.ProjectId;

                // Each content insert uses its own StringBuilder key, for the same reason as the
                // entry inserts above.
                hashtable.Add(strSql, parameters);

            }



            // One transaction covers every entry and content insert of this call.
            DbHelperSQLiteForProject.ExecuteSqlTran(hashtable);
        }


        /// <summary>
        /// Runs three statements in one call through the helper's Exists. The first sets ProjectId
        /// on every entry row, the second sets ProjectId on every content row, and the third
        /// re-points entries whose parent was oldGuid to guid. Any result the helper returns is
        /// ignored.
        /// </summary>
        public void UpdateProject(string guid, string oldGuid)
        {
            // Statements are separated by semicolons and sent as one command text, so they run in
            // the order written.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectFile set ProjectId = @guid;update TX_ProjectFileContent set ProjectId = @guid;update TX_ProjectFile set parentid = @guid where parentid=@OldGuid");
            // SQLite parameter names match without regard to case here, so @Guid and @oldGuid bind
            // to @guid and @OldGuid in the SQL text.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@oldGuid", DbType.String)
					};
            parameters[0].Value = guid;
            parameters[1].Value = oldGuid;

            // This rewrites ProjectId for every row in both tables, not just rows of one project,
            // so the database file is expected to hold a single project when this is called.
            DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// Renames an entry's Guid from oldGuid to newGuid, then writes newGuid into ProjectFileId
        /// of the TX_ProjectBasicInfo rows that held oldGuid. Both statements go through one helper
        /// call, and its result is ignored.
        /// </summary>
        public void UpdateGuid(string newGuid,string oldGuid)
        {
            // Only TX_ProjectFile and TX_ProjectBasicInfo are named here. The rename matches guid
            // = oldGuid in every project.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectFile set guid = @newGuid where guid=@oldGuid;update TX_ProjectBasicInfo set ProjectFileId =@newGuid where ProjectFileId=@oldGuid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@newGuid", DbType.String),
					new SQLiteParameter("@oldGuid", DbType.String)
					};
            parameters[0].Value = newGuid;
            parameters[1].Value = oldGuid;

            // Both updates run as one command text through the helper's Exists.
            DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 清理池
        /// </summary>
        public void ClearupPool()
        {
            // Only the project helper is asked to clear its pools. DbHelperSQLiteForResueProject
            // gets no call here.
            DbHelperSQLiteForProject.ClearAllPools();
        }
        
	}
}
