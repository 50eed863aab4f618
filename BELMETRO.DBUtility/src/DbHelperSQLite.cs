/*
 * Provides static SQLite helpers for the data-access classes. Each call opens its own connection,
 * runs one command or a batch, and disposes everything before it returns. Query, GetSingle and
 * ExecuteSql all go through Open and CreateCommand. CreateCommand renames each parameter to the
 * spelling that the SQL text uses. ExecuteSqlTran splits a batch so that ATTACH and DETACH run
 * around one transaction on a single connection. The template helper adds a check of whether a
 * file holds the template tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace BELMETRO.DBUtility
{
    /// <summary>
    /// SQLite数据访问基础类。每个派生的帮助类（模板库、项目库、复用项目库）有它自己的连接字符串，
    /// 每次调用打开一个新连接。
    /// </summary>
    public abstract class DbHelperSQLite<THelper> where THelper : DbHelperSQLite<THelper>
    {
        /// <summary>
        /// A static field in a generic class exists once per type argument, which keeps each
        /// helper's database apart. It stays null until SetConnectionString runs.
        /// </summary>
        private static string connectionString;

        /// <summary>
        /// 设置连接字符串，如 "Data Source=c:\a.db"
        /// </summary>
        public static void SetConnectionString(string value)
        {
            connectionString = value;
        }

        /// <summary>
        /// max(Field)+1 is NULL on an empty table, which GetSingle turns into null and this method
        /// into 1. With a largest value of 7 the result is 8. FieldName and TableName are placed
        /// into the SQL text as given.
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            return obj == null ? 1 : int.Parse(obj.ToString());
        }

        /// <summary>
        /// Suited to count queries: a null result or 0 gives false, and any other integer gives
        /// true. A non-integer result makes int.Parse throw.
        /// </summary>
        public static bool Exists(string strSql, params SQLiteParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            return obj != null && int.Parse(obj.ToString()) != 0;
        }

        /// <summary>
        /// Returns the number of rows the statement changed.
        /// </summary>
        public static int ExecuteSql(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand cmd = CreateCommand(connection, SQLString, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行多条SQL语句（键为SQL文本，值为它的参数），实现数据库事务。ATTACH和DETACH不能在事务中
        /// 执行：ATTACH在事务之前、DETACH在事务之后，在同一连接上执行；其余语句按集合枚举的顺序
        /// 在一个事务中执行，任何一条失败则全部回滚。
        /// </summary>
        public static void ExecuteSqlTran(IDictionary SQLStringList)
        {
            // Statements are sorted by their leading keyword into three lists, and each list keeps
            // the dictionary's enumeration order.
            List<DictionaryEntry> attach = new List<DictionaryEntry>(), detach = new List<DictionaryEntry>(), inTransaction = new List<DictionaryEntry>();
            foreach (DictionaryEntry entry in SQLStringList)
            {
                // TrimStart lets a key such as "  attach ..." still be recognised, and the match
                // ignores case.
                string sql = entry.Key.ToString().TrimStart();
                if (sql.StartsWith("ATTACH", StringComparison.OrdinalIgnoreCase)) attach.Add(entry);
                else if (sql.StartsWith("DETACH", StringComparison.OrdinalIgnoreCase)) detach.Add(entry);
                else inTransaction.Add(entry);
            }
            // One connection serves all three phases, because an attached database is visible only
            // on the connection that attached it.
            using (SQLiteConnection connection = Open())
            {
                Execute(connection, null, attach);
                // If any statement throws, Commit is never reached and disposing the transaction
                // rolls the batch back. The DETACH statements are then skipped and the connection
                // closes.
                using (SQLiteTransaction trans = connection.BeginTransaction())
                {
                    Execute(connection, trans, inTransaction);
                    trans.Commit();
                }
                Execute(connection, null, detach);
            }
        }

        /// <summary>
        /// Each value must be a SQLiteParameter[] or null; any other type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private static void Execute(SQLiteConnection connection, SQLiteTransaction trans, List<DictionaryEntry> statements)
        {
            foreach (DictionaryEntry entry in statements)
                using (SQLiteCommand cmd = CreateCommand(connection, entry.Key.ToString(), (SQLiteParameter[])entry.Value))
                {
                    // A null transaction makes ATTACH and DETACH run outside any transaction.
                    cmd.Transaction = trans;
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列；没有结果或为DBNull时返回null
        /// </summary>
        public static object GetSingle(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand cmd = CreateCommand(connection, SQLString, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                // DBNull is mapped to null, so callers such as GetMaxID and Exists only need to
                // test for null.
                return obj == null || obj == DBNull.Value ? null : obj;
            }
        }

        public static DataSet Query(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand cmd = CreateCommand(connection, SQLString, cmdParms))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                // The result table is named "ds", and callers read it as Tables[0].
                da.Fill(ds, "ds");
                return ds;
            }
        }

        public static void ClearAllPools()
        {
            // Clears the pools of every SQLite connection string in the process, not just this
            // helper's.
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// The caller owns the open connection and must dispose it; the public methods here wrap it
        /// in using.
        /// </summary>
        private static SQLiteConnection Open()
        {
            SQLiteConnection connection = new SQLiteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string cmdText, SQLiteParameter[] cmdParms)
        {
            SQLiteCommand cmd = new SQLiteCommand(cmdText, connection);
            // With no parameter array the command text runs unchanged.
            if (cmdParms == null) return cmd;
            // Callers name parameters without regard to case (@DNA for @Dna in the text), as older
            // System.Data.SQLite matched them; this one matches case, so take the text's spelling.
            Dictionary<string, string> spelled = new Dictionary<string, string>();
            // Each lower-cased name maps to the spelling found in the text. If the text spells one
            // name two ways, the last spelling wins.
            foreach (Match name in Regex.Matches(cmdText, @"@\w+"))
                spelled[name.Value.ToLowerInvariant()] = name.Value;
            foreach (SQLiteParameter parameter in cmdParms)
            {
                string name;
                // A parameter named "@DNA" against text containing "@Dna" is renamed to "@Dna",
                // and names absent from the text keep their own spelling. The caller's parameter
                // objects are changed in place.
                if (spelled.TryGetValue(parameter.ParameterName.ToLowerInvariant(), out name))
                    parameter.ParameterName = name;
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }
    }

    /// <summary>
    /// 报表模板数据库
    /// </summary>
    public abstract class DbHelperSQLiteForTemplate : DbHelperSQLite<DbHelperSQLiteForTemplate>
    {
        private static readonly string[] TemplateTables = { "TX_TemplateFile", "TX_TemplateFileDetail", "TX_BasicInfo", "TX_BasicInfoExtern", "TX_VER" };

        /// <summary>
        /// 文件是否是报表模板数据库：一个SQLite数据库，含有模板库的所有表
        /// </summary>
        public static bool TemplateDbIsCorrect(string dbPath)
        {
            try
            {
                // FailIfMissing makes a missing file fail with SQLiteException instead of creating
                // an empty database. Read Only keeps the check from writing to the file.
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + dbPath + ";FailIfMissing=True;Read Only=True"))
                using (SQLiteCommand cmd = new SQLiteCommand("select count(*) from sqlite_master where type='table' and name in (@t0,@t1,@t2,@t3,@t4)", connection))
                {
                    for (int i = 0; i < TemplateTables.Length; i++)
                        cmd.Parameters.AddWithValue("@t" + i, TemplateTables[i]);
                    connection.Open();
                    // Table names are unique in sqlite_master, so a count of 5 means every listed
                    // table is present. Extra tables do not affect the result.
                    return Convert.ToInt32(cmd.ExecuteScalar()) == TemplateTables.Length;
                }
            }
            catch (SQLiteException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 项目数据库
    /// </summary>
    public abstract class DbHelperSQLiteForProject : DbHelperSQLite<DbHelperSQLiteForProject> { }

    /// <summary>
    /// 复用的（另一个）项目数据库
    /// </summary>
    public abstract class DbHelperSQLiteForResueProject : DbHelperSQLite<DbHelperSQLiteForResueProject> { }
}
