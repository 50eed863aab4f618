/*
 * Reads and writes rows of the SQLite settings table TX_MainInfo through the shared
 * DbHelperSQLiteForProject helper, and maps those rows to and from BELMETRO.Model.TX_MainInfo
 * objects. Add and Update each build their own SQL text, but both take their values from the one
 * Parameters builder, so the column lists, the placeholders and that builder must stay in step.
 * GetModel and GetList return raw rows, and DataRowToModel turns a row into a model, filling only
 * the fields whose stored value is present. Ids for lookup and deletion are bound as parameters,
 * while the filter given to GetList is appended as SQL text.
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
    /// 数据访问类:TX_MainInfo（程序设置）
    /// </summary>
    public class TX_MainInfo : ITX_MainInfo
    {
        /// <summary>
        /// 获取最大的编号（下一个可用的编号）
        /// </summary>
        public int GetMaxId()
        {
            // Passes the column name "Id" and the table name "TX_MainInfo" to the shared helper;
            // the number returned comes from GetMaxID itself.
            return DbHelperSQLiteForProject.GetMaxID("Id", "TX_MainInfo");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) yields zero when no row has this Id and one per matching row otherwise, and
            // the helper's Exists judges that count.
            strSql.Append("select count(1) from TX_MainInfo");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据，返回新的编号
        /// </summary>
        public int Add(BELMETRO.Model.TX_MainInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_MainInfo(");
            // Id is left out of the column list, so the model's Id is never written by an insert;
            // each column named here needs a placeholder on the values line and a value from
            // Parameters.
            strSql.Append("AppText,AppSkin,AppTextContent,AutoBackupTime,IsTest,IsAutoSaveFile,IsAutoBackup,IsShowWelcome,AppType,IsShowCommunication,IsNeedPassword,IsAutoFill,IsJianli,IsCollect,AppVersion)");
            strSql.Append(" values (");
            strSql.Append("@AppText,@AppSkin,@AppTextContent,@AutoBackupTime,@IsTest,@IsAutoSaveFile,@IsAutoBackup,@IsShowWelcome,@AppType,@IsShowCommunication,@IsNeedPassword,@IsAutoFill,@IsJianli,@IsCollect,@AppVersion)");
            // The second statement makes the single GetSingle call both insert the row and read
            // back the rowid SQLite gave it, which becomes the returned key.
            strSql.Append(";select LAST_INSERT_ROWID()");

            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), Parameters(model));
            // A null scalar is reported as 0. Otherwise the rowid, a 64-bit integer in SQLite, is
            // narrowed by Convert.ToInt32, which throws OverflowException above Int32.MaxValue.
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
        public bool Update(BELMETRO.Model.TX_MainInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every settings column is overwritten from the model, so any field the caller left
            // unset is written as well; the row is picked by the model's Id.
            strSql.Append("update TX_MainInfo set ");
            strSql.Append("AppText=@AppText,");
            strSql.Append("AppSkin=@AppSkin,");
            strSql.Append("AppTextContent=@AppTextContent,");
            strSql.Append("AutoBackupTime=@AutoBackupTime,");
            strSql.Append("IsTest=@IsTest,");
            strSql.Append("IsAutoSaveFile=@IsAutoSaveFile,");
            strSql.Append("IsAutoBackup=@IsAutoBackup,");
            strSql.Append("IsShowWelcome=@IsShowWelcome,");
            strSql.Append("AppType=@AppType,");
            strSql.Append("IsShowCommunication=@IsShowCommunication,");
            strSql.Append("IsNeedPassword=@IsNeedPassword,");
            strSql.Append("IsAutoFill=@IsAutoFill,");
            strSql.Append("IsJianli=@IsJianli,");
            strSql.Append("IsCollect=@IsCollect,");
            strSql.Append("AppVersion=@AppVersion");
            strSql.Append(" where Id=@Id");

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), Parameters(model));
            // True when a row with the model's Id was updated; an Id with no row changes nothing
            // and gives false.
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
        private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_MainInfo model)
        {
            // The array is built in a fixed order and then filled by index, so adding a parameter
            // means shifting every later index. SQLite binds by name, so the order need not match
            // the SQL. The insert in Add has no @Id placeholder, and only Update's where clause
            // uses @Id.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@AppText", DbType.String),
					new SQLiteParameter("@AppSkin", DbType.String),
					new SQLiteParameter("@AppTextContent", DbType.String),
					new SQLiteParameter("@AutoBackupTime", DbType.Int32,8),
					new SQLiteParameter("@IsTest", DbType.Boolean,1),
					new SQLiteParameter("@IsAutoSaveFile", DbType.Boolean,1),
					new SQLiteParameter("@IsAutoBackup", DbType.Boolean,1),
					new SQLiteParameter("@IsShowWelcome", DbType.Boolean,1),
					new SQLiteParameter("@AppType", DbType.Int32,8),
					new SQLiteParameter("@IsShowCommunication", DbType.Boolean,1),
					new SQLiteParameter("@IsNeedPassword", DbType.Boolean,1),
					new SQLiteParameter("@IsAutoFill", DbType.Boolean,1),
					new SQLiteParameter("@IsJianli", DbType.Boolean,1),
					new SQLiteParameter("@IsCollect", DbType.Boolean,1),
					new SQLiteParameter("@AppVersion", DbType.String),
					new SQLiteParameter("@Id", DbType.Int32,8)};
            parameters[0].Value = model.AppText;
            parameters[1].Value = model.AppSkin;
            parameters[2].Value = model.AppTextContent;
            parameters[3].Value = model.AutoBackupTime;
            parameters[4].Value = model.IsTest;
            parameters[5].Value = model.IsAutoSaveFile;
            parameters[6].Value = model.IsAutoBackup;
            parameters[7].Value = model.IsShowWelcome;
            parameters[8].Value = model.AppType;
            parameters[9].Value = model.IsShowCommunication;
            parameters[10].Value = model.IsNeedPassword;
            parameters[11].Value = model.IsAutoFill;
            parameters[12].Value = model.IsJianli;
            parameters[13].Value = model.IsCollect;
            parameters[14].Value = model.AppVersion;
            parameters[15].Value = model.Id;
            return parameters;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_MainInfo ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)
			};
            parameters[0].Value = Id;

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
            // True only if a row with that Id existed and was removed.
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
            // Each accepted id gets its own numbered parameter, so the list reaches the SQL only
            // as placeholder names. For "3, x,7" the loop skips "x" and builds "@Id0,@Id1", bound
            // to 3 and 7.
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            StringBuilder idNames = new StringBuilder();
            // A null list is treated as empty; splitting it gives one empty item, which fails to
            // parse and is skipped.
            foreach (string idText in (Idlist ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(idText.Trim(), out id))
                    continue;
                // Naming by the current count keeps names unique and consecutive among accepted
                // ids, even when earlier items were skipped.
                string name = "@Id" + idParameters.Count;
                if (idNames.Length > 0)
                    idNames.Append(",");
                idNames.Append(name);
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
                parameter.Value = id;
                idParameters.Add(parameter);
            }
            // With no valid id there is nothing to delete, so false is returned without a query.
            if (idParameters.Count == 0)
                return false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_MainInfo ");
            strSql.Append(" where Id in (" + idNames.ToString() + ")  ");
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), idParameters.ToArray());
            // True when at least one listed id matched a row; ids with no row are simply not
            // deleted.
            if (rows > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_MainInfo GetModel(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,AppText,AppSkin,AppTextContent,AutoBackupTime,IsTest,IsAutoSaveFile,IsAutoBackup,IsShowWelcome,AppType,IsShowCommunication,IsNeedPassword,IsAutoFill,IsJianli,IsCollect,AppVersion from TX_MainInfo ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            // Only the first returned row is used, and no match gives null rather than an empty
            // model.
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
        public BELMETRO.Model.TX_MainInfo DataRowToModel(DataRow row)
        {
            BELMETRO.Model.TX_MainInfo model = new BELMETRO.Model.TX_MainInfo();
            // A null row yields a freshly constructed model with nothing copied onto it.
            if (row != null)
            {
                // The indexer needs every column read here to be present in the row, as the select
                // lists in GetModel and GetList provide. A database NULL arrives as DBNull, whose
                // text is empty, so numeric fields holding NULL are skipped instead of parsed.
                if (row["Id"] != null && row["Id"].ToString() != "")
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["AppText"] != null)
                {
                    // Text columns only pass the null check, so a NULL value becomes an empty
                    // string on the model.
                    model.AppText = row["AppText"].ToString();
                }
                if (row["AppSkin"] != null)
                {
                    model.AppSkin = row["AppSkin"].ToString();
                }
                if (row["AppTextContent"] != null)
                {
                    model.AppTextContent = row["AppTextContent"].ToString();
                }
                if (row["AutoBackupTime"] != null && row["AutoBackupTime"].ToString() != "")
                {
                    // int.Parse throws on text that is not a whole number, for example "1.5".
                    model.AutoBackupTime = int.Parse(row["AutoBackupTime"].ToString());
                }
                if (row["IsTest"] != null && row["IsTest"].ToString() != "")
                {
                    // "1" and "true" in any casing map to true, and any other non-empty text, such
                    // as "0" or "False", maps to false; every flag below repeats this rule.
                    if ((row["IsTest"].ToString() == "1") || (row["IsTest"].ToString().ToLower() == "true"))
                    {
                        model.IsTest = true;
                    }
                    else
                    {
                        model.IsTest = false;
                    }
                }
                if (row["IsAutoSaveFile"] != null && row["IsAutoSaveFile"].ToString() != "")
                {
                    if ((row["IsAutoSaveFile"].ToString() == "1") || (row["IsAutoSaveFile"].ToString().ToLower() == "true"))
                    {
                        model.IsAutoSaveFile = true;
                    }
                    else
                    {
                        model.IsAutoSaveFile = false;
                    }
                }
                if (row["IsAutoBackup"] != null && row["IsAutoBackup"].ToString() != "")
                {
                    if ((row["IsAutoBackup"].ToString() == "1") || (row["IsAutoBackup"].ToString().ToLower() == "true"))
                    {
                        model.IsAutoBackup = true;
                    }
                    else
                    {
                        model.IsAutoBackup = false;
                    }
                }
                if (row["IsShowWelcome"] != null && row["IsShowWelcome"].ToString() != "")
                {
                    if ((row["IsShowWelcome"].ToString() == "1") || (row["IsShowWelcome"].ToString().ToLower() == "true"))
                    {
                        model.IsShowWelcome = true;
                    }
                    else
                    {
                        model.IsShowWelcome = false;
                    }
                }
                if (row["AppType"] != null && row["AppType"].ToString() != "")
                {
                    model.AppType = int.Parse(row["AppType"].ToString());
                }
                if (row["IsShowCommunication"] != null && row["IsShowCommunication"].ToString() != "")
                {
                    if ((row["IsShowCommunication"].ToString() == "1") || (row["IsShowCommunication"].ToString().ToLower() == "true"))
                    {
                        model.IsShowCommunication = true;
                    }
                    else
                    {
                        model.IsShowCommunication = false;
                    }
                }
                if (row["IsNeedPassword"] != null && row["IsNeedPassword"].ToString() != "")
                {
                    if ((row["IsNeedPassword"].ToString() == "1") || (row["IsNeedPassword"].ToString().ToLower() == "true"))
                    {
                        model.IsNeedPassword = true;
                    }
                    else
                    {
                        model.IsNeedPassword = false;
                    }
                }
                if (row["IsAutoFill"] != null && row["IsAutoFill"].ToString() != "")
                {
                    if ((row["IsAutoFill"].ToString() == "1") || (row["IsAutoFill"].ToString().ToLower() == "true"))
                    {
                        model.IsAutoFill = true;
                    }
                    else
                    {
                        model.IsAutoFill = false;
                    }
                }
                if (row["IsJianli"] != null && row["IsJianli"].ToString() != "")
                {
                    if ((row["IsJianli"].ToString() == "1") || (row["IsJianli"].ToString().ToLower() == "true"))
                    {
                        model.IsJianli = true;
                    }
                    else
                    {
                        model.IsJianli = false;
                    }
                }
                if (row["IsCollect"] != null && row["IsCollect"].ToString() != "")
                {
                    if ((row["IsCollect"].ToString() == "1") || (row["IsCollect"].ToString().ToLower() == "true"))
                    {
                        model.IsCollect = true;
                    }
                    else
                    {
                        model.IsCollect = false;
                    }
                }
                if (row["AppVersion"] != null)
                {
                    model.AppVersion = row["AppVersion"].ToString();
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
            strSql.Append("select Id,AppText,AppSkin,AppTextContent,AutoBackupTime,IsTest,IsAutoSaveFile,IsAutoBackup,IsShowWelcome,AppType,IsShowCommunication,IsNeedPassword,IsAutoFill,IsJianli,IsCollect,AppVersion ");
            strSql.Append(" FROM TX_MainInfo ");
            // strWhere must not be null because Trim is called on it; a blank condition returns
            // every row, and any other text is placed after "where" unchanged.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLiteForProject.Query(strSql.ToString());
        }

        /// <summary>
        /// 释放未使用的空间（VACUUM）
        /// </summary>
        public void ClearupData()
        {
            // VACUUM rebuilds the whole database file, not just this table, to give free pages
            // back to the file system; SQLite refuses to run it inside an open transaction.
            DbHelperSQLiteForProject.ExecuteSql("VACUUM");
        }
    }
}
