/*
 * Builds temporary SQLite databases from the sql schema scripts found beside the test binaries and
 * points the program's static helpers at them. Templates and Project each call
 * SetConnectionString, so every call replaces the database that later BLL and DAL calls use. Tests
 * that need two project databases keep the earlier path and pass it explicitly. The other helpers
 * build model objects with current dates and UTF-8 content, or run one raw SQL text against a path
 * with their own connection.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Text;
using BELMETRO.DBUtility;
using BELMETRO.Model;

namespace BELMETRO.Tests
{
    /// <summary>Databases made from the shipped schemas, as a user makes them.</summary>
    internal static class Db
    {
        public static string Create(string schema)
        {
            // Each call gets a new file in the system temp folder, named with a GUID; nothing here
            // deletes it.
            string path = Path.Combine(Path.GetTempPath(), "drb-" + Guid.NewGuid().ToString("N") + ".db");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", schema)), connection))
            {
                connection.Open();
                // The whole script runs as one command, so a schema file can hold many statements.
                command.ExecuteNonQuery();
            }
            return path;
        }

        /// <summary>A template database holding the given templates, selected for the template helper.</summary>
        public static string Templates(params TX_TemplateFile[] templates)
        {
            string path = Create("TemplateDatabase.sql");
            // The helper is pointed at the new file before the inserts, so Add writes into this
            // database.
            DbHelperSQLiteForTemplate.SetConnectionString("Data Source=" + path);
            foreach (TX_TemplateFile template in templates)
                new BLL.TX_TemplateFile().Add(template);
            return path;
        }

        /// <summary>A project database made from the shipped schema, selected for the project helper.</summary>
        public static string Project()
        {
            string path = Create("ProjectDatabase.sql");
            DbHelperSQLiteForProject.SetConnectionString("Data Source=" + path);
            return path;
        }

        public static TX_ProjectFile ProjectFile(string guid, string parentId, string name, int orderId, string projectId = "p1")
        {
            // TemplateFileId is derived from the guid, so f1 gives t-f1.
            return new TX_ProjectFile { Guid = guid, ParentId = parentId, Name = name, OrderId = orderId, ProjectId = projectId, TemplateFileId = "t-" + guid, CreateDate = DateTime.Now, ModifyDate = DateTime.Now };
        }

        public static TX_ProjectFileContent Content(string guid, string text, string projectId = "p1")
        {
            return new TX_ProjectFileContent { Guid = guid, Content = Encoding.UTF8.GetBytes(text), ProjectId = projectId };
        }

        /// <summary>
        /// This runs on its own connection, separate from both helpers. It may hold several
        /// statements, and it returns the first column of the first row, or null when nothing is
        /// selected.
        /// </summary>
        public static object Scalar(string path, string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public static TX_TemplateFile Template(string guid, string parentId, string name, int orderId, string content = "")
        {
            // Content is UTF-8 encoded, and the default gives a zero-length byte array.
            return new TX_TemplateFile { Guid = guid, ParentId = parentId, Name = name, OrderId = orderId, Content = Encoding.UTF8.GetBytes(content), CreateDate = DateTime.Now, ModifyDate = DateTime.Now };
        }
    }
}
