/*
 * Reads and writes rows of the TX_ProjectFileDetail SQLite table through the static
 * DbHelperSQLiteForProject helper. Each row links a project file guid to a basic-info guid at a
 * position, with a type, a dna string and an index. Single-row methods build parameterised SQL and
 * map result rows to models with DataRowToModel. Batch methods collect statement/parameter pairs
 * in a Hashtable for ExecuteSqlTran. The methods that take a database path attach a second SQLite
 * file as mydb and copy rows from it in one statement. No state is kept between calls, since every
 * method builds its own SQL and parameters.
 */
using System;
using System.Data;
using BELMETRO.DBUtility;
using BELMETRO.Model;
using BELMETRO.IDAL;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using BELMETRO.Common;
using System.Data.SqlClient;
using System.Data.SQLite;



namespace BELMETRO.SQLiteDAL
{
    /// <summary>
    /// 数据访问类:TX_ProjectFileDetail
    /// </summary>
    /// 
    public class TX_ProjectFileDetail : ITX_ProjectFileDetail
    {
        /// <summary>
        /// Delegates to the helper with the Id column and this table's name; what it returns for an
        /// empty table is decided by the helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQLiteForProject.GetMaxID("Id", "TX_ProjectFileDetail");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Id)
        {
            // Counts rows carrying the given Id, and the helper turns that count into the bool
            // returned here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TX_ProjectFileDetail");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BELMETRO.Model.TX_ProjectFileDetail model)
        {
            // The command is a two-statement batch: the insert, then last_insert_rowid(), so the
            // single value read back is the Id SQLite assigned to the new row. Index is bracketed
            // because INDEX is an SQL keyword. model.Id is never sent; the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectFileDetail(");
            strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,Dna,[Index])");
            strSql.Append(" values (");
            strSql.Append("@ProjectFileGuid,@BasicInfoGuid,@Position,@BasicInfoType,@Dna,@index)");
            //自动生成返回主键
            strSql.Append(";select LAST_INSERT_ROWID()");
            //以上sqlLite的固定格式，支持批量插入

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectFileGuid", DbType.String),
					new SQLiteParameter("@BasicInfoGuid", DbType.String),
					new SQLiteParameter("@Position", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
                    new SQLiteParameter("@DNA", DbType.String),
                    new SQLiteParameter("@index", DbType.Int32,8)};
            // Values are set by array position, so each index here must line up with the parameter
            // declared at the same place above.
            parameters[0].Value = model.ProjectFileGuid;
            parameters[1].Value = model.BasicInfoGuid;
            parameters[2].Value = model.Position;
            parameters[3].Value = model.BasicInfoType;
            parameters[4].Value = model.Dna;
            parameters[5].Value = model.Index;

            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString(), parameters);
            // A null scalar yields 0, so callers can read 0 as no Id returned.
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
        public bool Update(BELMETRO.Model.TX_ProjectFileDetail model)
        {
            // Overwrites every data column of the row whose Id equals model.Id. Fields left unset
            // on the model are written with their default values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectFileDetail set ");
            strSql.Append("ProjectFileGuid=@ProjectFileGuid,");
            strSql.Append("BasicInfoGuid=@BasicInfoGuid,");
            strSql.Append("Position=@Position,");
            strSql.Append("BasicInfoType=@BasicInfoType,");
            strSql.Append("DNA=@DNA,");
            strSql.Append("[index]=@index");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectFileGuid", DbType.String),
					new SQLiteParameter("@BasicInfoGuid", DbType.String),
					new SQLiteParameter("@Position", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
                    new SQLiteParameter("@DNA", DbType.String),
                    new SQLiteParameter("@index", DbType.Int32,8),
					new SQLiteParameter("@Id", DbType.Int32,8)};
            parameters[0].Value = model.ProjectFileGuid;
            parameters[1].Value = model.BasicInfoGuid;
            parameters[2].Value = model.Position;
            parameters[3].Value = model.BasicInfoType;
            parameters[4].Value = model.Dna;
            parameters[5].Value = model.Index;
            // @Id is the last array entry and is used only by the where clause, not the set list.
            parameters[6].Value = model.Id;

            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
            // True only when at least one row matched; an Id that is not in the table gives 0 rows
            // and false.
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
            strSql.Append("delete from TX_ProjectFileDetail ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)
			};
            parameters[0].Value = Id;

            // Returns true when the helper reports at least one deleted row, false when no row had
            // this Id.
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            // Builds one numbered parameter per id instead of splicing the text into the SQL. For
            // "3, x,7", each piece is trimmed and "x" fails int.TryParse and is skipped. The
            // result is @Id0=3 and @Id1=7, so the statement ends with "Id in (@Id0,@Id1)".
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            StringBuilder idNames = new StringBuilder();
            foreach (string idText in (Idlist ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(idText.Trim(), out id))
                    continue;
                // The suffix is the count of parameters already added, not the loop position, so
                // skipped pieces leave no gaps in the numbering.
                string name = "@Id" + idParameters.Count;
                if (idNames.Length > 0)
                    idNames.Append(",");
                idNames.Append(name);
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
                parameter.Value = id;
                idParameters.Add(parameter);
            }
            // A null, empty or wholly non-numeric list runs no query and returns false.
            if (idParameters.Count == 0)
                return false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectFileDetail ");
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
        public BELMETRO.Model.TX_ProjectFileDetail GetModel(int Id)
        {

            // Looks up one row by Id and maps it with DataRowToModel. Returns null when no row
            // matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index] from TX_ProjectFileDetail ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.Int32,4)			};
            parameters[0].Value = Id;

            BELMETRO.Model.TX_ProjectFileDetail model = new BELMETRO.Model.TX_ProjectFileDetail();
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
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectFileDetail DataRowToModel(DataRow row)
        {
            // Lookups such as "DNA" and "index" differ in case from the selected dna and [Index].
            // The DataRow indexer falls back to a case-insensitive column match, so both spellings
            // resolve. A table lacking one of these columns makes the indexer throw.
            BELMETRO.Model.TX_ProjectFileDetail model = new BELMETRO.Model.TX_ProjectFileDetail();
            // A null row gives back an empty model, not null.
            if (row != null)
            {
                // Database NULLs arrive as DBNull, whose ToString() is "". Numeric fields
                // therefore stay at their default when NULL, and string fields below become "".
                if (row["Id"] != null && row["Id"].ToString() != "")
                {
                    // int.Parse throws if the stored text is not an integer.
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["ProjectFileGuid"] != null)
                {
                    model.ProjectFileGuid = row["ProjectFileGuid"].ToString();
                }
                if (row["BasicInfoGuid"] != null)
                {
                    model.BasicInfoGuid = row["BasicInfoGuid"].ToString();
                }
                if (row["Position"] != null)
                {
                    model.Position = row["Position"].ToString();
                }
                if (row["DNA"] != null)
                {
                    model.Dna = row["DNA"].ToString();
                }
                if (row["BasicInfoType"] != null && row["BasicInfoType"].ToString() != "")
                {
                    model.BasicInfoType = int.Parse(row["BasicInfoType"].ToString());
                }
                if (row["index"] != null && row["index"].ToString() != "")
                {
                    model.Index = int.Parse(row["index"].ToString());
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
            strSql.Append("select Id,ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index] ");
            strSql.Append(" FROM TX_ProjectFileDetail ");
            // strWhere must not be null because Trim() is called on it. Blank or whitespace text
            // returns the whole table. Any other text is appended after "where" exactly as given.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLiteForProject.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TX_ProjectFileDetail ");
            // Same null and blank rules as GetList. The count comes back as a scalar, and a null
            // scalar gives 0.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQLiteForProject.GetSingle(strSql.ToString());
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
        /// 根据已有文档复制文档具体信息到新文档
        /// </summary>
        /// <param name="projectFileId">源文档的ID</param>
        /// <param name="targegProjectFileId">新文档的ID</param>
        /// <returns></returns>
        public int CreateFileDetailByProject(string projectFileId, string targegProjectFileId)
        {
            // Copies every detail row of the source file into new rows under the target guid in
            // one INSERT ... SELECT. New Ids are assigned while position, type, dna and index are
            // kept. The method returns 0 whatever was copied.
            Hashtable ht = new Hashtable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectFileDetail(");
            strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index])");
            strSql.Append("select @targegProjectFileId,BasicInfoGuid,Position,BasicInfoType,dna,[index] from TX_ProjectFileDetail  ");
            strSql.Append(" where ProjectFileGuid=@ProjectFileGuid");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ProjectFileGuid", DbType.String),
                    new SQLiteParameter("@targegProjectFileId", DbType.String)};
            parameters[0].Value = projectFileId;
            parameters[1].Value = targegProjectFileId;

            // The key is the StringBuilder object itself and the value its parameter array.
            // ExecuteSqlTran receives this one-entry batch.
            ht.Add(strSql, parameters);
            DbHelperSQLiteForProject.ExecuteSqlTran(ht);

            return 0;
        }
        public int CreateFileDetailByTemplate(string templateId, string projectFileId, string dbFilePath)
        {
            
            // Attaches the SQLite file at dbFilePath as mydb, then in the same command copies each
            // template detail row for templateId into this table under projectFileId. The attach
            // must come first because the select names mydb tables. The left join to
            // mydb.TX_BasicInfo on guid fills BasicInfoType and dna, which stay NULL when no basic
            // info matches. Index is set to 0 for every copied row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" ATTACH DATABASE @dbFilePath AS mydb;");
            strSql.Append("insert into TX_ProjectFileDetail(");
            strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index]) ");
            strSql.Append("select @projectFileId,a.BasicInfoId,a.Position,b.BasicInfoType ,b.dna,0 from mydb.TX_TemplateFileDetail a left join  mydb.TX_BasicInfo  b on a.BasicInfoId = b.guid  ");
            strSql.Append(" where a.templateId=@templateId");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectFileId", DbType.String),
                    new SQLiteParameter("@templateId", DbType.String),
                    new SQLiteParameter("@dbFilePath", DbType.String)
                                           };
            parameters[0].Value = projectFileId;
            parameters[1].Value = templateId;
            parameters[2].Value = dbFilePath;
            // This batch ends with the insert and has no select of its own. The value converted
            // here is whatever scalar the helper returns, and null gives 0.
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

        public int CreateFileDetailByProject(string templateId, string projectFileId, string dbFilePath)
        {

            // Same attach-and-copy as CreateFileDetailByTemplate, but the source is
            // mydb.TX_ProjectFileDetail rows whose ProjectFileGuid equals templateId, and their
            // index is kept. The trailing last_insert_rowid() makes the result a row Id, not a
            // count of copied rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" ATTACH DATABASE @dbFilePath AS mydb;");
            strSql.Append("insert into TX_ProjectFileDetail(");
            strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index]) ");
            strSql.Append("select @projectFileId,BasicInfoGuid,Position,BasicInfoType,dna,[index] from mydb.TX_ProjectFileDetail  ");
            strSql.Append(" where ProjectFileGuid=@templateId");
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@projectFileId", DbType.String),
                    new SQLiteParameter("@templateId", DbType.String),
                    new SQLiteParameter("@dbFilePath", DbType.String)
                                           };
            parameters[0].Value = projectFileId;
            parameters[1].Value = templateId;
            parameters[2].Value = dbFilePath;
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
        /// 根据坐标查找坐标信息
        /// </summary>
        /// <param name="fileDetail"></param>
        /// <returns></returns>
        public BELMETRO.Model.TX_ProjectFileDetail GetModel(BELMETRO.Model.TX_ProjectFileDetail fileDetail)
        {

            // Finds a detail row of one file by position, applying LOWER to both sides so "a1"
            // matches a stored "A1". When several rows match, only the first returned row is
            // mapped. Null is returned when none match.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index] from TX_ProjectFileDetail ");
            strSql.Append(" where ProjectFileGuid=@ProjectFileGuid");
            strSql.Append(" and LOWER(Position)=LOWER(@Position)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectFileGuid", DbType.String),
					new SQLiteParameter("@Position", DbType.String)};
            parameters[0].Value = fileDetail.ProjectFileGuid;
            parameters[1].Value = fileDetail.Position;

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
        /// 根据文档ID和坐标删除文档具体信息
        /// </summary>
        /// <param name="projectFileId"></param>
        /// <param name="position"></param>
        public void DeleteByProject(string projectFileId, string position)
        {
            // Deletes every row of the file at that position, comparing positions with the same
            // LOWER rule as GetModel(fileDetail). The affected row count is discarded, so the
            // caller gets no feedback.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete   from TX_ProjectFileDetail");
            strSql.Append(" where projectFileGuid=@projectFileGuid and LOWER(position)=LOWER(@position)");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@projectFileGuid", DbType.String),
					new SQLiteParameter("@position", DbType.String)};
            parameters[0].Value = projectFileId;
            parameters[1].Value = position;
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);

        }

        /// <summary>
        /// 获取文档的发送者回复者坐标列表
        /// </summary>
        /// <param name="projectFileId">文档ID</param>
        /// <param name="projectId">主任务ID</param>
        /// <returns></returns>
        public DataSet GetCellPositionList(string projectFileId, string projectId)
        {
            // Joins each detail row of the file to TX_ProjectBasicInfo by guid, or by equal dna
            // when dna is not empty, so one detail row can yield several result rows. The
            // b.ProjectFileId test sits in the where clause, so detail rows without a matching
            // basic info row have NULL there and are dropped. The selected column names are the
            // ones DataRowToPosition reads.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select a.Position ,b.Content,a.[index],b.BasicInfoType,b.DNA from TX_ProjectFileDetail a left join TX_ProjectBasicInfo b on (a.BasicInfoGuid= b.Guid  or (a.dna= b.dna and a.dna<>''))");
            strSql.Append(" where a.ProjectFileGuid=@ProjectFileGuid  ");
            strSql.Append(" and  b.ProjectFileId=@projectId  ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ProjectFileGuid", DbType.String),
                    new SQLiteParameter("@projectId", DbType.String)};
            parameters[0].Value = projectFileId;
            parameters[1].Value = projectId;
            return DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
        }
        /// <summary>
        /// Position数据集转化
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public BELMETRO.Model.TX_CellPosition DataRowToPosition(DataRow row)
        {
            // Maps a GetCellPositionList row to a cell position. An empty or NULL Position leaves
            // the model's default. Content and DNA become "" when NULL. Index and BasicTypeId are
            // parsed only when the text is non-empty.
            BELMETRO.Model.TX_CellPosition model = new BELMETRO.Model.TX_CellPosition();
            if (row != null)
            {
               
                if (row["Position"] != null && row["Position"].ToString() != "")
                {
                    model.Position = row["Position"].ToString();
                }
                if (row["Content"] != null)
                {
                    model.Content = row["Content"].ToString();
                }
                if (row["index"] != null && row["index"].ToString() != "")
                {
                    model.Index = int.Parse(row["index"].ToString());
                }
                if (row["BasicInfoType"] != null && row["BasicInfoType"].ToString() != "")
                {
                    model.BasicTypeId = int.Parse(row["BasicInfoType"].ToString());
                }
                if (row["DNA"] != null)
                {
                    model.DNA  = row["DNA"].ToString();
                }
            }
            return model;
        }
        public void DeleteListByProject(string projectId)
        {
            // Removes detail rows of every file whose TX_ProjectFile row has this ProjectId, in
            // one statement through a subquery.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectFileDetail where ProjectFileGuid in (");
            strSql.Append(" select guid from TX_ProjectFile where ProjectId=@projectId)");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@projectId", DbType.String)};
            parameters[0].Value = projectId;

            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
        }


        public void AddList(List<BELMETRO.Model.TX_ProjectFileDetail> models)
        {
            // Each model gets its own StringBuilder key. StringBuilder keys compare by reference,
            // so identical SQL text never collides in the Hashtable. All inserts go to
            // ExecuteSqlTran together. The appended last_insert_rowid() results are not read here,
            // and model Ids are ignored.
            Hashtable ht = new Hashtable();
            // A null list throws at this foreach; an empty list still calls ExecuteSqlTran with an
            // empty table.
            foreach (BELMETRO.Model.TX_ProjectFileDetail model in models)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectFileDetail(");
                strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index])");
                strSql.Append(" values (");
                strSql.Append("@ProjectFileGuid,@BasicInfoGuid,@Position,@BasicInfoType,@dna,@index)");
                //自动生成返回主键
                strSql.Append(";select LAST_INSERT_ROWID()");
                //以上sqlLite的固定格式，支持批量插入

                SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectFileGuid", DbType.String),
					new SQLiteParameter("@BasicInfoGuid", DbType.String),
					new SQLiteParameter("@Position", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
                    new SQLiteParameter("@dna", DbType.String),
                    new SQLiteParameter("@index", DbType.Int32,8)};
                parameters[0].Value = model.ProjectFileGuid;
                parameters[1].Value = model.BasicInfoGuid;
                parameters[2].Value = model.Position;
                parameters[3].Value = model.BasicInfoType;
                parameters[4].Value = model.Dna;
                parameters[5].Value = model.Index;
                ht.Add(strSql, parameters);

            }
           
            DbHelperSQLiteForProject.ExecuteSqlTran(ht);
        }
        public void AddList(DataTable models)
        {
            // Builds the same batch as the list overload, but converts each row with
            // DataRowToModelRemote first. The table must carry index_m and the other columns that
            // method reads.
            Hashtable ht = new Hashtable();
            for (int i = 0; i < models.Rows.Count; i++)
            {
                // The converted Id is not used; the insert lets the database assign a new one.
                BELMETRO.Model.TX_ProjectFileDetail model = DataRowToModelRemote(models.Rows[i]);
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectFileDetail(");
                strSql.Append("ProjectFileGuid,BasicInfoGuid,Position,BasicInfoType,dna,[Index])");
                strSql.Append(" values (");
                strSql.Append("@ProjectFileGuid,@BasicInfoGuid,@Position,@BasicInfoType,@dna,@index)");
                //自动生成返回主键
                strSql.Append(";select LAST_INSERT_ROWID()");
                //以上sqlLite的固定格式，支持批量插入

                SQLiteParameter[] parameters = {
					new SQLiteParameter("@ProjectFileGuid", DbType.String),
					new SQLiteParameter("@BasicInfoGuid", DbType.String),
					new SQLiteParameter("@Position", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
                    new SQLiteParameter("@dna", DbType.String),
                    new SQLiteParameter("@index", DbType.Int32,8)};
                parameters[0].Value = model.ProjectFileGuid;
                parameters[1].Value = model.BasicInfoGuid;
                parameters[2].Value = model.Position;
                parameters[3].Value = model.BasicInfoType;
                parameters[4].Value = model.Dna;
                parameters[5].Value = model.Index;
                ht.Add(strSql, parameters);

            }
            DbHelperSQLiteForProject.ExecuteSqlTran(ht);
        }
        //远程dt
        public BELMETRO.Model.TX_ProjectFileDetail DataRowToModelRemote(DataRow row)
        {
            // Matches DataRowToModel field for field, except that Index is read from an index_m
            // column. That is the column name tables passed to AddList(DataTable) must use.
            BELMETRO.Model.TX_ProjectFileDetail model = new BELMETRO.Model.TX_ProjectFileDetail();
            if (row != null)
            {
                if (row["Id"] != null && row["Id"].ToString() != "")
                {
                    model.Id = int.Parse(row["Id"].ToString());
                }
                if (row["ProjectFileGuid"] != null)
                {
                    model.ProjectFileGuid = row["ProjectFileGuid"].ToString();
                }
                if (row["BasicInfoGuid"] != null)
                {
                    model.BasicInfoGuid = row["BasicInfoGuid"].ToString();
                }
                if (row["Position"] != null)
                {
                    model.Position = row["Position"].ToString();
                }
                if (row["DNA"] != null)
                {
                    model.Dna = row["DNA"].ToString();
                }
                if (row["BasicInfoType"] != null && row["BasicInfoType"].ToString() != "")
                {
                    model.BasicInfoType = int.Parse(row["BasicInfoType"].ToString());
                }
                // As in DataRowToModel, a NULL index_m turns into "" and leaves Index at its
                // default. Non-numeric text makes int.Parse throw.
                if (row["index_m"] != null && row["index_m"].ToString() != "")
                {
                    model.Index = int.Parse(row["index_m"].ToString());
                }
            }
            return model;
        }
    }
}
