/*
 * Maintains TX_FileIndex, a table in the database behind DbHelperSQLiteForProject that lists files
 * by id, name, guid and type, together with the database path each came from. Single rows are
 * added, changed, read and deleted with named parameters, and Add and Update share one parameter
 * builder. AddList and AddProjectList fill the index in bulk: each attaches another SQLite file
 * and copies every row of its template or project file table in one command. Reads return DataSets
 * whose rows DataRowToModel converts field by field, skipping NULLs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
    /// <summary>
    /// 数据访问类:TX_FileIndex（模板库和项目库文件的索引）
    /// </summary>
    public class TX_FileIndex : ITX_FileIndex
    {
        /// <summary>
        /// 获取最大的编号（下一个可用的编号）
        /// </summary>
        public int GetMaxId()
        {
            // GetMaxID returns max(Id)+1, or 1 on an empty table. With ids 1, 2 and 5 present this
            // gives 6, whatever the gaps.
            return DbHelperSQLiteForProject.GetMaxID("Id", "TX_FileIndex");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TX_FileIndex");
            // count(1) counts the matching rows, and the helper's Exists treats any nonzero count
            // as true.
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(BELMETRO.Model.TX_FileIndex model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_FileIndex(");
            strSql.Append("IsTemplate,FileType,FileName,FileGuid,TemplateRootId,DBPath,CreateDate,ModifyDate,Comment)");
            strSql.Append(" values (");
            strSql.Append("@IsTemplate,@FileType,@FileName,@FileGuid,@TemplateRootId,@DBPath,@CreateDate,@ModifyDate,@Comment)");
            // The insert and LAST_INSERT_ROWID run in one command on one connection, so the
            // returned value is the rowid this insert created. The column list leaves out Id, so
            // the database supplies it.
            strSql.Append(";select LAST_INSERT_ROWID()");

            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), Parameters(model));
            if (obj == null)
            {
                // A null scalar is reported as 0.
                return 0;
            }
            else
            {
                // LAST_INSERT_ROWID arrives as a 64-bit integer, and Convert.ToInt32 throws
                // OverflowException above int.MaxValue.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 把模板库 dbfilePath 中的每个模板加入索引，返回加入的行数
        /// </summary>
        public int AddList(string dbfilePath, string templateRootId, int isTemplate)
        {
            // Takes the file type from FileTypeId in the template table. AddProjectList differs
            // only in reading FileType from TX_ProjectFile.
            return AddFrom(dbfilePath, templateRootId, isTemplate, "select @IsTemplate,FileTypeId,Name,Guid,@TemplateRootId,@DBPath,CreateDate,ModifyDate,Comment from mydb.TX_TemplateFile");
        }

        /// <summary>
        /// 把项目库 dbfilePath 中的每个文件加入索引，返回加入的行数
        /// </summary>
        public int AddProjectList(string dbfilePath, string templateRootId, int isTemplate)
        {
            return AddFrom(dbfilePath, templateRootId, isTemplate, "select @IsTemplate,FileType,Name,Guid,@TemplateRootId,@DBPath,CreateDate,ModifyDate,Comment from mydb.TX_ProjectFile");
        }

        /// <summary>
        /// For a source table of 3 rows, this inserts 3 index rows that share the given IsTemplate,
        /// TemplateRootId and DBPath. Type, name, guid, dates and comment are copied from each
        /// source row, and the method returns 3.
        /// </summary>
        private static int AddFrom(string dbfilePath, string templateRootId, int isTemplate, string select)
        {
            StringBuilder strSql = new StringBuilder();
            // The attachment lives only on this call's connection; changes() counts the inserted rows.
            strSql.Append(" ATTACH DATABASE @DBPath AS mydb;");
            strSql.Append("insert into TX_FileIndex(");
            strSql.Append("IsTemplate,FileType,FileName,FileGuid,TemplateRootId,DBPath,CreateDate,ModifyDate,Comment) ");
            // The caller's select must list nine values in the order of the column list above, and
            // it may use the three parameters bound here.
            strSql.Append(select);
            strSql.Append(";select changes()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@DBPath", DbType.String),
					new SQLiteParameter("@TemplateRootId", DbType.String),
					new SQLiteParameter("@IsTemplate", DbType.Int32,8)};
            parameters[0].Value = dbfilePath;
            parameters[1].Value = templateRootId;
            parameters[2].Value = isTemplate;

            // If the attached file lacks the source table, the insert fails and GetSingle throws
            // SQLiteException.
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
        /// 释放未使用的空间（VACUUM）
        /// </summary>
        public void ClearupData()
        {
            // VACUUM cannot run inside a transaction; here it runs on ExecuteSql's fresh
            // connection, where no transaction is open.
            DbHelperSQLiteForProject.ExecuteSql("VACUUM");
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BELMETRO.Model.TX_FileIndex model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_FileIndex set ");
            strSql.Append("IsTemplate=@IsTemplate,");
            strSql.Append("FileType=@FileType,");
            strSql.Append("FileName=@FileName,");
            strSql.Append("FileGuid=@FileGuid,");
            strSql.Append("TemplateRootId=@TemplateRootId,");
            strSql.Append("DBPath=@DBPath,");
            strSql.Append("CreateDate=@CreateDate,");
            strSql.Append("ModifyDate=@ModifyDate,");
            strSql.Append("Comment=@Comment");
            // All nine data columns are overwritten from the model, so fields left at their
            // defaults replace the stored values. No matching Id gives false.
            strSql.Append(" where Id=@Id");

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), Parameters(model));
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
        /// Add 和 Update 的参数（Add 不用 @Id）
        /// </summary>
        private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_FileIndex model)
        {
            // Values are set by array index below, so a new parameter has to be added in step in
            // both places. @Id sits last, at index 9.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@IsTemplate", DbType.Int32,8),
					new SQLiteParameter("@FileType", DbType.Int32,8),
					new SQLiteParameter("@FileName", DbType.String),
					new SQLiteParameter("@FileGuid", DbType.String),
					new SQLiteParameter("@TemplateRootId", DbType.String),
					new SQLiteParameter("@DBPath", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@Id", DbType.Int32,8)};
            parameters[0].Value = model.IsTemplate;
            parameters[1].Value = model.FileType;
            parameters[2].Value = model.FileName;
            parameters[3].Value = model.FileGuid;
            parameters[4].Value = model.TemplateRootId;
            parameters[5].Value = model.DBPath;
            parameters[6].Value = model.CreateDate;
            parameters[7].Value = model.ModifyDate;
            parameters[8].Value = model.Comment;
            parameters[9].Value = model.Id;
            return parameters;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_FileIndex ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)
			};
            parameters[0].Value = Id;

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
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
        /// 批量删除数据，如 "3,7"；不是整数的项被忽略
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            // Each id that parses becomes its own parameter, so "3, x,7" produces "@Id0,@Id1"
            // bound to 3 and 7.
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            StringBuilder idNames = new StringBuilder();
            // A null list is treated as empty. Each piece is trimmed before parsing, so spaces
            // around commas are accepted.
            foreach (string idText in (Idlist ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(idText.Trim(), out id))
                    continue;
                // Naming by the current count keeps the names unique and numbered from 0 without a
                // separate counter.
                string name = "@Id" + idParameters.Count;
                if (idNames.Length > 0)
                    idNames.Append(",");
                idNames.Append(name);
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
                parameter.Value = id;
                idParameters.Add(parameter);
            }
            // With nothing parsable, such as "" or "a,b", the method returns false without
            // touching the database.
            if (idParameters.Count == 0)
                return false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_FileIndex ");
            strSql.Append(" where Id in (" + idNames.ToString() + ")  ");
            // Duplicates such as "3,3" bind twice but delete the row only once. The result is true
            // when at least one row was deleted.
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), idParameters.ToArray());
            if (rows > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 按条件删除；strWhere 为空时删除全部
        /// </summary>
        public bool DeleteAllList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_FileIndex ");
            // strWhere goes into the SQL as text, so "IsTemplate=1" deletes only those entries and
            // "" deletes every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Returns false when no row matched, including on an empty table.
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString());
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
        public BELMETRO.Model.TX_FileIndex GetModel(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,IsTemplate,FileType,FileName,FileGuid,TemplateRootId,DBPath,CreateDate,ModifyDate,Comment from TX_FileIndex ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            // Returns null when no row has this Id.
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
        /// 按文件名查找；没有时为null
        /// </summary>
        public BELMETRO.Model.TX_FileIndex GetModelByName(string name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,IsTemplate,FileType,FileName,FileGuid,TemplateRootId,DBPath,CreateDate,ModifyDate,Comment from TX_FileIndex ");
            strSql.Append(" where FileName=@FileName");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FileName", DbType.String)			};
            parameters[0].Value = name;

            // There is no ORDER BY, so when several rows share a name, the one returned is
            // whichever SQLite yields first.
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
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,IsTemplate,FileType,FileName,FileGuid,TemplateRootId,DBPath,CreateDate,ModifyDate,Comment ");
            strSql.Append(" FROM TX_FileIndex ");
            // The same where-text rule as DeleteAllList applies: "" or spaces list every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLiteForProject.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_FileIndex DataRowToModel(DataRow row)
        {
            BELMETRO.Model.TX_FileIndex model = new BELMETRO.Model.TX_FileIndex();
            // A null row gives a model with all default values.
            if (row != null)
            {
                // Number columns are read through their text. NULL becomes "" and is skipped,
                // leaving the default, while non-numeric text makes int.Parse throw
                // FormatException.
                if (row["Id"] != null && row["Id"].ToString() != "")
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["IsTemplate"] != null && row["IsTemplate"].ToString() != "")
                {
                    model.IsTemplate = int.Parse(row["IsTemplate"].ToString());
                }
                if (row["FileType"] != null && row["FileType"].ToString() != "")
                {
                    model.FileType = int.Parse(row["FileType"].ToString());
                }
                // Text columns are only tested for null, which DBNull never is, so a NULL FileName
                // ends up as "".
                if (row["FileName"] != null)
                {
                    model.FileName = row["FileName"].ToString();
                }
                if (row["FileGuid"] != null)
                {
                    model.FileGuid = row["FileGuid"].ToString();
                }
                if (row["TemplateRootId"] != null)
                {
                    model.TemplateRootId = row["TemplateRootId"].ToString();
                }
                if (row["DBPath"] != null)
                {
                    model.DBPath = row["DBPath"].ToString();
                }
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    // DateTime.Parse reads the value's text using the current culture.
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["ModifyDate"] != null && row["ModifyDate"].ToString() != "")
                {
                    model.ModifyDate = DateTime.Parse(row["ModifyDate"].ToString());
                }
                if (row["Comment"] != null)
                {
                    model.Comment = row["Comment"].ToString();
                }
            }
            return model;
        }
    }
}
