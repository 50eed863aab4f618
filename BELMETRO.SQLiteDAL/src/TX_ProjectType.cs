/*
 * Reads and writes rows of the SQLite table TX_ProjectType, whose columns are Id, Name and
 * IsRecycled. Each method builds its SQL in a StringBuilder, binds values through SQLiteParameter
 * objects and hands both to DbHelperSQLiteForProject, so the class holds no state between calls.
 * GetModel runs a query and passes the first row to DataRowToModel. GetList returns the raw
 * DataSet and leaves mapping to the caller. Add returns the new row's id, while Update, Delete and
 * DeleteList report whether at least one row changed.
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
    /// 数据访问类:TX_ProjectType（项目类型）
    /// </summary>
    public class TX_ProjectType : ITX_ProjectType
    {
        /// <summary>
        /// 获取最大的编号（下一个可用的编号）
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQLiteForProject.GetMaxID("Id", "TX_ProjectType");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            // The query yields a row count, and DbHelperSQLiteForProject.Exists turns that count
            // into the answer.
            strSql.Append("select count(1) from TX_ProjectType");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(BELMETRO.Model.TX_ProjectType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectType(");
            strSql.Append("Name,IsRecycled)");
            strSql.Append(" values (");
            strSql.Append("@Name,@IsRecycled)");
            // The rowid query runs in the same command as the insert, so GetSingle gives back the
            // rowid SQLite assigned to this insert rather than some later one.
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsRecycled", DbType.Boolean,1)};
            parameters[0].Value = model.Name;
            parameters[1].Value = model.IsRecycled;

            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), parameters);
            // A null result gives 0, so callers read 0 as "no id obtained".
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
        /// 更新一条数据
        /// </summary>
        public bool Update(BELMETRO.Model.TX_ProjectType model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectType set ");
            strSql.Append("Name=@Name,");
            strSql.Append("IsRecycled=@IsRecycled");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@IsRecycled", DbType.Boolean,1),
					new SQLiteParameter("@Id", DbType.Int32,8)};
            parameters[0].Value = model.Name;
            parameters[1].Value = model.IsRecycled;
            // The parameters are matched by name, so their order in the array need not follow
            // their order in the SQL.
            parameters[2].Value = model.Id;

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
            // A result of false means no row has model.Id, and nothing was inserted in its place.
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
        public bool Delete(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectType ");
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
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            StringBuilder idNames = new StringBuilder();
            // A null list counts as empty, and each piece is trimmed before parsing. For "3, x,7"
            // the result is @Id0=3 and @Id1=7, and "x" is skipped.
            foreach (string idText in (Idlist ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(idText.Trim(), out id))
                    continue;
                // The name comes from the number of parameters kept so far, so names stay unique
                // and without gaps even when pieces are skipped.
                string name = "@Id" + idParameters.Count;
                if (idNames.Length > 0)
                    idNames.Append(",");
                idNames.Append(name);
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
                parameter.Value = id;
                idParameters.Add(parameter);
            }
            // With no valid id the method returns false without running a query, which also avoids
            // building "in ()".
            if (idParameters.Count == 0)
                return false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectType ");
            // Only the generated parameter names go into the SQL text, and the values travel as
            // parameters. For the example above the SQL reads "where Id in (@Id0,@Id1)".
            strSql.Append(" where Id in (" + idNames.ToString() + ")  ");
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), idParameters.ToArray());
            if (rows > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectType GetModel(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,Name,IsRecycled from TX_ProjectType ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            // When no row matches, the result is null rather than an empty model.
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
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectType DataRowToModel(DataRow row)
        {
            BELMETRO.Model.TX_ProjectType model = new BELMETRO.Model.TX_ProjectType();
            // A null row gives a model that keeps the default value of every field.
            if (row != null)
            {
                // DBNull.ToString() is "", so a NULL Id leaves model.Id at its default.
                if (row["Id"] != null && row["Id"].ToString() != "")
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                // DBNull is not null, so a NULL Name becomes "" rather than null.
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["IsRecycled"] != null && row["IsRecycled"].ToString() != "")
                {
                    // "1", or "true" in any letter case (a Boolean gives "True"), sets true. Any
                    // other non-empty text sets false.
                    if ((row["IsRecycled"].ToString() == "1") || (row["IsRecycled"].ToString().ToLower() == "true"))
                    {
                        model.IsRecycled = true;
                    }
                    else
                    {
                        model.IsRecycled = false;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,Name,IsRecycled ");
            strSql.Append(" FROM TX_ProjectType ");
            // strWhere must not be null. An empty or whitespace-only value returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The condition text goes to SQLite exactly as given, with no parameters.
            return DbHelperSQLiteForProject.Query(strSql.ToString());
        }
    }
}
