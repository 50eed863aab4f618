/*
 * Stores and retrieves project rows in the SQLite table TX_ProjectDetail through the shared
 * DbHelperSQLiteForProject helper; rows are keyed by the text column ProjectGuidId. Add and Update
 * share one parameter builder for all fourteen columns, and Update rewrites every column except
 * the key of the row it matches. Reads go through GetModel or GetList, and DataRowToModel converts
 * a returned row into a BELMETRO.Model.TX_ProjectDetail, parsing dates, numbers and flags from
 * their text. UpdateProjectCount recomputes each project's FileCount from TX_ProjectFile, linking
 * the two tables through TX_ProjectFile.ProjectId.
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
    /// 数据访问类:TX_ProjectDetail（项目列表）
    /// </summary>
    public class TX_ProjectDetail : ITX_ProjectDetail
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ProjectGuidId)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) gives zero, or the number of rows with this key, and the helper's Exists
            // judges that count.
            strSql.Append("select count(1) from TX_ProjectDetail");
            strSql.Append(" where ProjectGuidId=@ProjectGuidId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectGuidId", DbType.String)			};
            parameters[0].Value = ProjectGuidId;

            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELMETRO.Model.TX_ProjectDetail model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectDetail(");
            // The key is one of the inserted columns, so model.ProjectGuidId must be set by the
            // caller before Add. The result only says whether a row was written; no new id is
            // returned.
            strSql.Append("ProjectGuidId,ProjectName,CreateDate,ModifyDate,IsEncrypt,Comment,Password,FileCount,IsDeleted,AppType,AreaId,ModuleId,FilePath,DKey)");
            strSql.Append(" values (");
            strSql.Append("@ProjectGuidId,@ProjectName,@CreateDate,@ModifyDate,@IsEncrypt,@Comment,@Password,@FileCount,@IsDeleted,@AppType,@AreaId,@ModuleId,@FilePath,@DKey)");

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
        /// 更新一条数据
        /// </summary>
        public bool Update(BELMETRO.Model.TX_ProjectDetail model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectDetail set ");
            // The key appears only in the where clause, so Update cannot change a project's
            // ProjectGuidId; all other columns, including Password and DKey, are overwritten from
            // the model.
            strSql.Append("ProjectName=@ProjectName,");
            strSql.Append("CreateDate=@CreateDate,");
            strSql.Append("ModifyDate=@ModifyDate,");
            strSql.Append("IsEncrypt=@IsEncrypt,");
            strSql.Append("Comment=@Comment,");
            strSql.Append("Password=@Password,");
            strSql.Append("FileCount=@FileCount,");
            strSql.Append("IsDeleted=@IsDeleted,");
            strSql.Append("AppType=@AppType,");
            strSql.Append("AreaId=@AreaId,");
            strSql.Append("ModuleId=@ModuleId,");
            strSql.Append("FilePath=@FilePath,");
            strSql.Append("DKey=@DKey");
            strSql.Append(" where ProjectGuidId=@ProjectGuidId");

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), Parameters(model));
            // False when no project has the model's ProjectGuidId; Update never inserts a missing
            // row.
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
        /// Add 和 Update 的参数
        /// </summary>
        private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_ProjectDetail model)
        {
            // Values are assigned by index in the same order as this array. SQLite binds them by
            // name, so Add and Update each find the placeholders they use, and the key serves as
            // an inserted value in one and the where value in the other.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectGuidId", DbType.String),
					new SQLiteParameter("@ProjectName", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsEncrypt", DbType.Boolean,1),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@Password", DbType.String),
					new SQLiteParameter("@FileCount", DbType.Int32,8),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@DKey", DbType.String)};
            parameters[0].Value = model.ProjectGuidId;
            parameters[1].Value = model.ProjectName;
            // Both dates are bound as DbType.DateTime, and DataRowToModel reads them back by
            // parsing their text form.
            parameters[2].Value = model.CreateDate;
            parameters[3].Value = model.ModifyDate;
            parameters[4].Value = model.IsEncrypt;
            parameters[5].Value = model.Comment;
            parameters[6].Value = model.Password;
            parameters[7].Value = model.FileCount;
            parameters[8].Value = model.IsDeleted;
            parameters[9].Value = model.AppType;
            parameters[10].Value = model.AreaId;
            parameters[11].Value = model.ModuleId;
            parameters[12].Value = model.FilePath;
            parameters[13].Value = model.DKey;
            return parameters;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ProjectGuidId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectDetail ");
            strSql.Append(" where ProjectGuidId=@ProjectGuidId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectGuidId", DbType.String)
			};
            parameters[0].Value = ProjectGuidId;

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
            // True only if a project with that key was removed.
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
        /// 批量删除数据，如 "'a','b'"：引号和空项被忽略
        /// </summary>
        public bool DeleteList(string ProjectGuidIdlist)
        {
            StringBuilder strSql = new StringBuilder();
            // Each item becomes a separate numbered parameter, so ids never enter the SQL text.
            // For "'a', \"b\" ,," the first two items yield a and b, bound to @ProjectGuidId0 and
            // @ProjectGuidId1, and the empty items are skipped.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder names = new StringBuilder();
            foreach (string item in (ProjectGuidIdlist ?? "").Split(','))
            {
                // Whitespace is trimmed before and after the quotes are stripped, so " ' a ' "
                // yields "a"; quote characters are removed only at the ends, not inside the id.
                string id = item.Trim().Trim('\'', '"').Trim();
                if (id.Length == 0)
                {
                    continue;
                }
                // Numbering by the current count keeps parameter names unique even after skipped
                // items.
                string name = "@ProjectGuidId" + parameters.Count;
                if (names.Length > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.String);
                parameter.Value = id;
                parameters.Add(parameter);
            }
            strSql.Append("delete from TX_ProjectDetail ");
            strSql.Append(" where ProjectGuidId in (" + names.ToString() + ")  ");
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        public BELMETRO.Model.TX_ProjectDetail GetModel(string ProjectGuidId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ProjectGuidId,ProjectName,CreateDate,ModifyDate,IsEncrypt,Comment,Password,FileCount,IsDeleted,AppType,AreaId,ModuleId,FilePath,DKey from TX_ProjectDetail ");
            strSql.Append(" where ProjectGuidId=@ProjectGuidId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectGuidId", DbType.String)			};
            parameters[0].Value = ProjectGuidId;

            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            // Only the first returned row is used, and no match gives null.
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
        /// 按项目编号（ProjectGuidId）查找；没有时为null
        /// </summary>
        public BELMETRO.Model.TX_ProjectDetail GetModelByProject(string projectId)
        {
            // Performs the same lookup as GetModel with the project id treated as ProjectGuidId.
            return GetModel(projectId);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ProjectGuidId,ProjectName,CreateDate,ModifyDate,IsEncrypt,Comment,Password,FileCount,IsDeleted,AppType,AreaId,ModuleId,FilePath,DKey ");
            strSql.Append(" FROM TX_ProjectDetail ");
            // strWhere must not be null because Trim is called on it; blank returns every project,
            // and any other text is placed after "where" unchanged.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLiteForProject.Query(strSql.ToString());
        }

        /// <summary>
        /// 把每个项目的FileCount更新为它在TX_ProjectFile中的文件数，返回更新的项目数
        /// </summary>
        public int UpdateProjectCount()
        {
            StringBuilder strSql = new StringBuilder();
            // With no where clause every project row is updated, and a project with no matching
            // TX_ProjectFile rows gets 0. A project with three files whose ProjectId equals its
            // ProjectGuidId gets FileCount 3, and the returned count comes from the helper's
            // ExecuteSql.
            strSql.Append("update TX_ProjectDetail set FileCount = ");
            strSql.Append("(select count(1) from TX_ProjectFile where TX_ProjectFile.ProjectId = TX_ProjectDetail.ProjectGuidId)");
            return DbHelperSQLiteForProject.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectDetail DataRowToModel(DataRow row)
        {
            BELMETRO.Model.TX_ProjectDetail model = new BELMETRO.Model.TX_ProjectDetail();
            // A null row yields a freshly constructed model with nothing copied onto it.
            if (row != null)
            {
                if (row["ProjectGuidId"] != null)
                {
                    // A NULL key or text value arrives as DBNull, whose text is empty, so it
                    // becomes an empty string on the model.
                    model.ProjectGuidId = row["ProjectGuidId"].ToString();
                }
                if (row["ProjectName"] != null)
                {
                    model.ProjectName = row["ProjectName"].ToString();
                }
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    // DateTime.Parse reads the stored text using the current culture and throws if
                    // the text is not a date; a NULL date leaves the field unset.
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["ModifyDate"] != null && row["ModifyDate"].ToString() != "")
                {
                    model.ModifyDate = DateTime.Parse(row["ModifyDate"].ToString());
                }
                if (row["IsEncrypt"] != null && row["IsEncrypt"].ToString() != "")
                {
                    // "1" and "true" in any casing map to true, and any other non-empty text maps
                    // to false; IsDeleted follows the same rule.
                    if ((row["IsEncrypt"].ToString() == "1") || (row["IsEncrypt"].ToString().ToLower() == "true"))
                    {
                        model.IsEncrypt = true;
                    }
                    else
                    {
                        model.IsEncrypt = false;
                    }
                }
                if (row["Comment"] != null)
                {
                    model.Comment = row["Comment"].ToString();
                }
                if (row["Password"] != null)
                {
                    // Password and DKey are copied as stored text with no conversion.
                    model.Password = row["Password"].ToString();
                }
                if (row["FileCount"] != null && row["FileCount"].ToString() != "")
                {
                    // int.Parse throws on text that is not a whole number; AppType, AreaId and
                    // ModuleId are read the same way.
                    model.FileCount = int.Parse(row["FileCount"].ToString());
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
                if (row["AppType"] != null && row["AppType"].ToString() != "")
                {
                    model.AppType = int.Parse(row["AppType"].ToString());
                }
                if (row["AreaId"] != null && row["AreaId"].ToString() != "")
                {
                    model.AreaId = int.Parse(row["AreaId"].ToString());
                }
                if (row["ModuleId"] != null && row["ModuleId"].ToString() != "")
                {
                    model.ModuleId = int.Parse(row["ModuleId"].ToString());
                }
                if (row["FilePath"] != null)
                {
                    model.FilePath = row["FilePath"].ToString();
                }
                if (row["DKey"] != null)
                {
                    model.DKey = row["DKey"].ToString();
                }
            }
            return model;
        }
    }
}
