/*
 * Keeps the project database's version information, the VER and DEV_VER strings, in the table
 * TX_ProjectVER, which is meant to hold one row. Add and Update both take their values from
 * Parameters. Update and Delete have no where clause and so act on every row. GetModel reads one
 * row with "limit 1".
 */
using System.Data;
using System.Data.SQLite;
using System.Text;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
    /// <summary>
    /// 数据访问类:TX_ProjectVER（项目数据库的版本，一行）
    /// </summary>
    public class TX_ProjectVER : ITX_ProjectVER
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELMETRO.Model.TX_ProjectVER model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectVER(");
            strSql.Append("VER,DEV_VER)");
            strSql.Append(" values (");
            strSql.Append("@VER,@DEV_VER)");

            // Add does not remove rows that are already there. Keeping to one row is up to the
            // caller, for example by calling Delete before Add.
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
        /// 更新版本行
        /// </summary>
        public bool Update(BELMETRO.Model.TX_ProjectVER model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectVER set ");
            strSql.Append("VER=@VER,");
            // With no where clause every row is rewritten. On an empty table no row changes, so
            // the result is false and no row is created.
            strSql.Append("DEV_VER=@DEV_VER");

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
        /// Add 和 Update 的参数
        /// </summary>
        private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_ProjectVER model)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@VER", DbType.String),
					new SQLiteParameter("@DEV_VER", DbType.String)};
            parameters[0].Value = model.VER;
            parameters[1].Value = model.DEV_VER;
            // A fresh array is built on each call, so Add and Update never share parameter
            // objects.
            return parameters;
        }

        /// <summary>
        /// 删除版本行
        /// </summary>
        public bool Delete()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectVER ");
            // The result is false when the table was already empty.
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
        /// 版本行；没有时为null
        /// </summary>
        public BELMETRO.Model.TX_ProjectVER GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            // "limit 1" has no order by, so if several rows exist, which one comes back is not
            // fixed.
            strSql.Append("select VER,DEV_VER from TX_ProjectVER limit 1");
            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString());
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
            strSql.Append("select VER,DEV_VER ");
            strSql.Append(" FROM TX_ProjectVER ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLiteForProject.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectVER DataRowToModel(DataRow row)
        {
            BELMETRO.Model.TX_ProjectVER model = new BELMETRO.Model.TX_ProjectVER();
            if (row != null)
            {
                // A NULL column becomes "" because DBNull.ToString() is "".
                if (row["VER"] != null)
                {
                    model.VER = row["VER"].ToString();
                }
                if (row["DEV_VER"] != null)
                {
                    model.DEV_VER = row["DEV_VER"].ToString();
                }
            }
            return model;
        }
    }
}
