/*
 * Stores and reads report template records in the SQLite table TX_TemplateFile through the
 * DbHelperSQLiteForTemplate helper, as the ITX_TemplateFile data access class. Records form a
 * tree: a row's ParentId holds the Guid of its parent row, which GetParentModel,
 * GetListByTemplateId and DeleteListByParent follow one level at a time. Each write and each key
 * lookup passes its values as SQLite parameters, while GetList and GetRecordCount append
 * caller-supplied condition text as it is. Reads turn rows into model objects through
 * DataRowToModel, and writes share InsertSql and Parameters so the column list and parameter names
 * stay in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;

namespace BELMETRO.SQLiteDAL
{
    /// <summary>
    /// 数据访问类:TX_TemplateFile（报表模板数据库）
    /// </summary>
    public class TX_TemplateFile : ITX_TemplateFile
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Guid)
        {
            // Counts rows whose Guid matches; turning that count into true or false is left to
            // DbHelperSQLiteForTemplate.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TX_TemplateFile");
            strSql.Append(" where Guid=@Guid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
            parameters[0].Value = Guid;

            return DbHelperSQLiteForTemplate.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 是否存在该名称的模板
        /// </summary>
        public bool ExistsByName(string name)
        {
            // The name must match exactly and is checked across the whole table, whatever the
            // parent; GetModel(file) is the lookup that also requires the same ParentId.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TX_TemplateFile");
            strSql.Append(" where Name=@Name");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String)			};
            parameters[0].Value = name;

            return DbHelperSQLiteForTemplate.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELMETRO.Model.TX_TemplateFile model)
        {
            // Uses the same InsertSql and Parameters as AddList, so a single insert and a batch
            // write the same columns; true means at least one row was written.
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(InsertSql().ToString(), Parameters(model));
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
        public bool Update(BELMETRO.Model.TX_TemplateFile model)
        {
            // Every column except Guid is overwritten from the model, so a field left unset on the
            // model is written as its default value; Guid only selects the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_TemplateFile set ");
            strSql.Append("ParentId=@ParentId,");
            strSql.Append("Name=@Name,");
            strSql.Append("FileTypeId=@FileTypeId,");
            strSql.Append("FilePath=@FilePath,");
            strSql.Append("Content=@Content,");
            strSql.Append("Comment=@Comment,");
            strSql.Append("OrderId=@OrderId,");
            strSql.Append("CreateDate=@CreateDate,");
            strSql.Append("ModifyDate=@ModifyDate,");
            strSql.Append("IsDeleted=@IsDeleted,");
            strSql.Append("IsLeaf=@IsLeaf,");
            strSql.Append("Extensions=@Extensions,");
            strSql.Append("FileSize=@FileSize,");
            strSql.Append("AreaId=@AreaId,");
            strSql.Append("ModuleId=@ModuleId,");
            strSql.Append("BasicInfoId=@BasicInfoId");
            strSql.Append(" where Guid=@Guid ");

            // Parameters also supplies @Guid, which this statement uses only in its where clause;
            // false means no row had that Guid.
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), Parameters(model));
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
        public bool Delete(string Guid)
        {
            // Removes only the row with this Guid; rows that name it as ParentId stay, and
            // DeleteListByParent is the call that also removes direct children.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_TemplateFile ");
            strSql.Append(" where Guid=@Guid ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
            parameters[0].Value = Guid;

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
        /// 批量删除数据，如 "'a','b'"：引号和空项被忽略
        /// </summary>
        public bool DeleteList(string Guidlist)
        {
            // Each id becomes its own parameter, so only generated names reach the SQL text; for
            // example "'a', \"b\",,c" gives @Guid0, @Guid1, @Guid2 with values a, b and c, and a
            // null list is split as an empty string.
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder names = new StringBuilder();
            foreach (string item in (Guidlist ?? "").Split(','))
            {
                // Trims spaces, then quotes, then spaces again, so " 'a' " becomes "a" and "''"
                // becomes empty and is skipped.
                string id = item.Trim().Trim('\'', '"').Trim();
                if (id.Length == 0)
                {
                    continue;
                }
                // The suffix comes from the count of kept ids, so skipped empty items leave no
                // gaps in the numbering.
                string name = "@Guid" + parameters.Count;
                if (names.Length > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.String);
                parameter.Value = id;
                parameters.Add(parameter);
            }
            strSql.Append("delete from TX_TemplateFile ");
            // The in list holds parameter names only; the ids themselves travel as parameter
            // values.
            strSql.Append(" where Guid in (" + names.ToString() + ")  ");
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        public BELMETRO.Model.TX_TemplateFile GetModel(string Guid)
        {
            // Returns null when no row has this Guid; otherwise the first row is mapped through
            // DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,ParentId,Name,FileTypeId,FilePath,Content,Comment,OrderId,CreateDate,ModifyDate,IsDeleted,IsLeaf,Extensions,FileSize,AreaId,ModuleId,BasicInfoId from TX_TemplateFile ");
            strSql.Append(" where Guid=@Guid");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
            parameters[0].Value = Guid;

            DataSet ds = DbHelperSQLiteForTemplate.Query(strSql.ToString(), parameters);
            // Query returns a DataSet, and its first table holds the result rows of the select.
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
        /// 得到同一父节点下同名的模板
        /// </summary>
        public BELMETRO.Model.TX_TemplateFile GetModel(BELMETRO.Model.TX_TemplateFile file)
        {
            // Only ParentId and Name are read from the passed model; with no order by, which row
            // comes first among several matches is not fixed by this query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,ParentId,Name,FileTypeId,FilePath,Content,Comment,OrderId,CreateDate,ModifyDate,IsDeleted,IsLeaf,Extensions,FileSize,AreaId,ModuleId,BasicInfoId from TX_TemplateFile ");
            strSql.Append(" where ParentId=@ParentId and Name=@Name");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String)};
            parameters[0].Value = file.ParentId;
            parameters[1].Value = file.Name;

            DataSet ds = DbHelperSQLiteForTemplate.Query(strSql.ToString(), parameters);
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
        /// 得到父对象
        /// </summary>
        public BELMETRO.Model.TX_TemplateFile GetParentModel(string templateFileId)
        {
            // Self-join: b is the child row picked by its Guid and a is the row whose Guid equals
            // b's ParentId, so null comes back when the child is missing or its ParentId matches
            // no row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select a.Guid,a.ParentId,a.Name,a.FileTypeId,a.FilePath,a.Content,a.Comment,a.OrderId,a.CreateDate,a.ModifyDate,a.IsDeleted,a.IsLeaf,a.Extensions,a.FileSize,a.AreaId,a.ModuleId,a.BasicInfoId from TX_TemplateFile a");
            strSql.Append(" join TX_TemplateFile b on a.Guid = b.ParentId and b.Guid=@templateFileId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@templateFileId", DbType.String)			};
            parameters[0].Value = templateFileId;

            DataSet ds = DbHelperSQLiteForTemplate.Query(strSql.ToString(), parameters);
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
        public BELMETRO.Model.TX_TemplateFile DataRowToModel(DataRow row)
        {
            // A null row yields a model with every property at its default; otherwise each column
            // is copied only when the cell passes its check.
            BELMETRO.Model.TX_TemplateFile model = new BELMETRO.Model.TX_TemplateFile();
            if (row != null)
            {
                // A database NULL arrives as DBNull, which is not null, and its ToString is "", so
                // string columns stored as NULL become empty strings.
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
                // The empty-string check skips NULL cells and leaves the model default; int.Parse
                // throws on text that is not a whole number, such as "3.5".
                if (row["FileTypeId"] != null && row["FileTypeId"].ToString() != "")
                {
                    model.FileTypeId = int.Parse(row["FileTypeId"].ToString());
                }
                if (row["FilePath"] != null)
                {
                    model.FilePath = row["FilePath"].ToString();
                }
                // NULL is skipped, but any byte array passes the check because its ToString is the
                // type name; the cast then requires the cell to hold a byte array.
                if (row["Content"] != null && row["Content"].ToString() != "")
                {
                    model.Content = (byte[])row["Content"];
                }
                if (row["Comment"] != null)
                {
                    model.Comment = row["Comment"].ToString();
                }
                if (row["OrderId"] != null && row["OrderId"].ToString() != "")
                {
                    model.OrderId = int.Parse(row["OrderId"].ToString());
                }
                // DateTime.Parse reads the text with the current culture, so the stored format has
                // to be one that culture accepts.
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["ModifyDate"] != null && row["ModifyDate"].ToString() != "")
                {
                    model.ModifyDate = DateTime.Parse(row["ModifyDate"].ToString());
                }
                if (row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
                {
                    // "1" or "true" in any letter case gives true; any other non-empty text, such
                    // as "0" or "False", gives false.
                    if ((row["IsDeleted"].ToString() == "1") || (row["IsDeleted"].ToString().ToLower() == "true"))
                    {
                        model.IsDeleted = true;
                    }
                    else
                    {
                        model.IsDeleted = false;
                    }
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
                if (row["Extensions"] != null)
                {
                    model.Extensions = row["Extensions"].ToString();
                }
                if (row["FileSize"] != null && row["FileSize"].ToString() != "")
                {
                    model.FileSize = int.Parse(row["FileSize"].ToString());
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
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表；strWhere 为空时返回所有行
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere must not be null because Trim is called on it; whitespace-only text counts
            // as empty, and other text goes after " where " unchanged, so "IsDeleted=0" filters on
            // that column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,ParentId,Name,FileTypeId,FilePath,Content,Comment,OrderId,CreateDate,ModifyDate,IsDeleted,IsLeaf,Extensions,FileSize,AreaId,ModuleId,BasicInfoId ");
            strSql.Append(" FROM TX_TemplateFile ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // This call form takes no parameters, so any values must already be written into
            // strWhere.
            return DbHelperSQLiteForTemplate.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得某个模板的子节点，按OrderId排序
        /// </summary>
        public DataSet GetListByTemplateId(string templateId)
        {
            // Returns only direct children of the given Guid, sorted by OrderId ascending; in
            // SQLite, rows with a NULL OrderId sort first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,ParentId,Name,FileTypeId,FilePath,Content,Comment,OrderId,CreateDate,ModifyDate,IsDeleted,IsLeaf,Extensions,FileSize,AreaId,ModuleId,BasicInfoId from TX_TemplateFile ");
            strSql.Append(" where ParentId=@templateId order by OrderId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@templateId", DbType.String)			};
            parameters[0].Value = templateId;
            return DbHelperSQLiteForTemplate.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // strWhere follows the same rules as in GetList: not null, and blank means every row
            // is counted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TX_TemplateFile ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQLiteForTemplate.GetSingle(strSql.ToString());
            // A null result from GetSingle is reported as zero rows; otherwise the count is
            // converted to int.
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
        /// 删除节点和它的直接子节点
        /// </summary>
        public bool DeleteListByParent(string parent)
        {
            // One statement removes the node itself and every row whose ParentId is the node; rows
            // below those children are not matched, and true means at least one row was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_TemplateFile ");
            strSql.Append(" where ParentId = @parentId or Guid = @parentId ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@parentId", DbType.String)			};
            parameters[0].Value = parent;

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
        /// 批量插入，在一个事务中
        /// </summary>
        public void AddList(List<BELMETRO.Model.TX_TemplateFile> models)
        {
            // Each model becomes one entry of insert text and its parameters; an empty list gives
            // an empty table, and a Hashtable does not keep the list order when it is enumerated.
            Hashtable ht = new Hashtable();
            foreach (BELMETRO.Model.TX_TemplateFile model in models)
            {
                // Each key is a new StringBuilder, so the same SQL text for many models does not clash.
                ht.Add(InsertSql(), Parameters(model));
            }
            // All entries are handed to the helper together, so the whole batch is written in the
            // single transaction the summary names.
            DbHelperSQLiteForTemplate.ExecuteSqlTran(ht);
        }

        /// <summary>
        /// The column list and the values list must keep the same order and use the parameter names
        /// that Parameters creates.
        /// </summary>
        private static StringBuilder InsertSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_TemplateFile(");
            strSql.Append("Guid,ParentId,Name,FileTypeId,FilePath,Content,Comment,OrderId,CreateDate,ModifyDate,IsDeleted,IsLeaf,Extensions,FileSize,AreaId,ModuleId,BasicInfoId)");
            strSql.Append(" values (");
            strSql.Append("@Guid,@ParentId,@Name,@FileTypeId,@FilePath,@Content,@Comment,@OrderId,@CreateDate,@ModifyDate,@IsDeleted,@IsLeaf,@Extensions,@FileSize,@AreaId,@ModuleId,@BasicInfoId)");
            return strSql;
        }

        /// <summary>
        /// Add、AddList 和 Update 的参数
        /// </summary>
        private static SQLiteParameter[] Parameters(BELMETRO.Model.TX_TemplateFile model)
        {
            // One parameter per column, named to match both InsertSql and Update; the assignments
            // below go by array index, so a new column needs its entry here and its assignment at
            // the same index.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@FileTypeId", DbType.Int32,8),
					new SQLiteParameter("@FilePath", DbType.String),
					new SQLiteParameter("@Content", DbType.Binary,int.MaxValue),
					new SQLiteParameter("@Comment", DbType.String),
					new SQLiteParameter("@OrderId", DbType.Int32,8),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@IsLeaf", DbType.Boolean,1),
					new SQLiteParameter("@Extensions", DbType.String),
					new SQLiteParameter("@FileSize", DbType.Int32,8),
					new SQLiteParameter("@AreaId", DbType.Int32,8),
					new SQLiteParameter("@ModuleId", DbType.Int32,8),
					new SQLiteParameter("@BasicInfoId", DbType.String)};
            // Values are copied from the model as they are, with no defaulting or conversion at
            // this point.
            parameters[0].Value = model.Guid;
            parameters[1].Value = model.ParentId;
            parameters[2].Value = model.Name;
            parameters[3].Value = model.FileTypeId;
            parameters[4].Value = model.FilePath;
            parameters[5].Value = model.Content;
            parameters[6].Value = model.Comment;
            parameters[7].Value = model.OrderId;
            parameters[8].Value = model.CreateDate;
            parameters[9].Value = model.ModifyDate;
            parameters[10].Value = model.IsDeleted;
            parameters[11].Value = model.IsLeaf;
            parameters[12].Value = model.Extensions;
            parameters[13].Value = model.FileSize;
            parameters[14].Value = model.AreaId;
            parameters[15].Value = model.ModuleId;
            parameters[16].Value = model.BasicInfoId;
            return parameters;
        }
    }
}
