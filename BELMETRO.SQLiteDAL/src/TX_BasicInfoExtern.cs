/*
 * Reads and writes the TX_BasicInfoExtern table of the template database through
 * DbHelperSQLiteForTemplate, so that helper's connection string must be set first. Each method
 * builds its SQL text, binds named parameters and makes one helper call on a fresh connection.
 * Writes report true when at least one row changed. Reads come back as DataSets whose rows
 * DataRowToModel converts, and DataRowToPBModel reuses that conversion to fill the project-side
 * model.
 */
using System.Data;
using System.Data.SQLite;
using System.Text;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
    /// <summary>
    /// 数据访问类:TX_BasicInfoExtern（报表模板数据库）
    /// </summary>
    public class TX_BasicInfoExtern : ITX_BasicInfoExtern
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELMETRO.Model.TX_BasicInfoExtern model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_BasicInfoExtern(");
            strSql.Append("Guid,Name,Content,OrderID)");
            strSql.Append(" values (");
            strSql.Append("@Guid,@Name,@Content,@OrderID)");
            // Parameters bind by name, so the array order need not follow the column list. Each
            // Value below is set by array index.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@OrderID", DbType.Int32,8)};
            parameters[0].Value = model.Guid;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Content;
            parameters[3].Value = model.OrderID;

            // A constraint failure throws SQLiteException from ExecuteSql rather than making this
            // return false.
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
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
        /// 更新一条数据，按Guid
        /// </summary>
        public bool Update(BELMETRO.Model.TX_BasicInfoExtern model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_BasicInfoExtern set ");
            strSql.Append("Name=@Name,");
            strSql.Append("Content=@Content,");
            strSql.Append("OrderID=@OrderID");
            strSql.Append(" where Guid=@Guid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@OrderID", DbType.Int32,8),
					new SQLiteParameter("@Guid", DbType.String)};
            parameters[0].Value = model.Name;
            parameters[1].Value = model.Content;
            parameters[2].Value = model.OrderID;
            parameters[3].Value = model.Guid;

            // No row with the given Guid means 0 rows and false. If several rows match, all of
            // them are updated and the result is still true.
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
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
        /// 删除表中所有行
        /// </summary>
        public bool Delete()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_BasicInfoExtern ");
            // An already empty table gives 0 rows and therefore false, even though nothing failed.
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString());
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
        /// 第一行（按OrderID）；没有时为null
        /// </summary>
        public BELMETRO.Model.TX_BasicInfoExtern GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,Name,Content,OrderID from TX_BasicInfoExtern ");
            // SQLite sorts NULLs first in ascending order, so a row with no OrderID comes ahead of
            // numbered rows.
            strSql.Append(" order by OrderID limit 1");
            DataSet ds = DbHelperSQLiteForTemplate.Query(strSql.ToString());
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
            strSql.Append("select Guid,Name,Content,OrderID ");
            strSql.Append(" FROM TX_BasicInfoExtern ");
            // strWhere is appended as SQL text: "OrderID > 2" adds " where OrderID > 2", and "" or
            // spaces select every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLiteForTemplate.Query(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体；没有OrderID时为null
        /// </summary>
        public BELMETRO.Model.TX_BasicInfoExtern DataRowToModel(DataRow row)
        {
            BELMETRO.Model.TX_BasicInfoExtern model = new BELMETRO.Model.TX_BasicInfoExtern();
            // A null row returns an empty model instead of throwing.
            if (row != null)
            {
                // A database NULL arrives as DBNull, which passes the null test and becomes ""
                // through ToString. Text fields therefore get "" rather than null.
                if (row["Guid"] != null)
                {
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["Content"] != null)
                {
                    model.Content = row["Content"].ToString();
                }
                // The empty-text test skips a NULL OrderID and leaves the model's default value. A
                // column missing from the row's table makes the indexer throw.
                if (row["OrderID"] != null && row["OrderID"].ToString() != "")
                {
                    model.OrderID = int.Parse(row["OrderID"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 同一行，作为项目的附加基本信息
        /// </summary>
        public BELMETRO.Model.TX_ProjectBasicInfoExtern DataRowToPBModel(DataRow row)
        {
            // A null row gives an all-default project model, because DataRowToModel returns an
            // empty one.
            BELMETRO.Model.TX_BasicInfoExtern basicInfo = DataRowToModel(row);
            BELMETRO.Model.TX_ProjectBasicInfoExtern model = new BELMETRO.Model.TX_ProjectBasicInfoExtern();
            model.Guid = basicInfo.Guid;
            model.Name = basicInfo.Name;
            model.Content = basicInfo.Content;
            model.OrderID = basicInfo.OrderID;
            return model;
        }
    }
}
