/*
 * Reads and writes the TX_ProjectBasicInfo table of a SQLite project database, turning rows into
 * BELMETRO.Model.TX_ProjectBasicInfo objects and objects back into rows, and also runs one-off
 * schema and data changes on that table. Almost every method builds its SQL in a StringBuilder,
 * binds values with SQLiteParameter and sends the statement through the static
 * DbHelperSQLiteForProject helper. Only the two GetList overloads choose between that helper and
 * DbHelperSQLiteForResueProject, based on the _isProjectDal flag that SetProjectDal sets. Query
 * results pass through DataRowToModel, while AddList(DataTable) uses DataRowToModelRemote, which
 * reads FileData as text rather than as bytes. UpdateColumn, UpdateBasicType, UpdateAllOrder,
 * NewBasicInfo, CreateTableVER and CreateTableBasicInfoExtern each send several
 * semicolon-separated statements in one call, so those statements run in the order they are
 * appended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using BELMETRO.IDAL;
using BELMETRO.DBUtility;
namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_ProjectBasicInfo
	/// </summary>
	public class TX_ProjectBasicInfo:ITX_ProjectBasicInfo
	{
        //是否项目文件接口
        protected bool _isProjectDal = true;
       
        /// <summary>
        /// A new instance starts with _isProjectDal set to true, so both GetList overloads read
        /// through DbHelperSQLiteForProject until SetProjectDal(false) is called on this same
        /// instance.
        /// </summary>
        public TX_ProjectBasicInfo()
		{}
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Guid)
        {
            // Matches on Guid alone, with no ProjectFileId condition, so a Guid stored under any
            // project in the table counts as existing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TX_ProjectBasicInfo");
            strSql.Append(" where Guid=@Guid ");
            // The parameter is bound by its name, @Guid, and not by its position in the SQL text.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
            parameters[0].Value = Guid;

            // DbHelperSQLiteForProject.Exists turns the count into true or false. This method adds
            // no check of its own and always reads the project database, whatever _isProjectDal
            // holds.
            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELMETRO.Model.TX_ProjectBasicInfo model)
        {
            // All 14 columns are written straight from the model. Fields the caller never set,
            // such as a CreateDate left at default(DateTime), are stored as they are and are not
            // replaced by any database default.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectBasicInfo(");
            strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna)");
            strSql.Append(" values (");
            strSql.Append("@Guid,@Name,@BasicInfoType,@ParentId,@IsRoot,@Content,@CreateDate,@ModifyDate,@IsDeleted,@BasicInfoId,@ProjectFileId,@FileData,@OrderId,@Dna)");
            // The Value assignments below fill this array by index, so index 0 must stay @Guid and
            // index 13 must stay @Dna. Adding or reordering an entry here means changing every
            // index that follows.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@IsRoot", DbType.Boolean,1),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@ProjectFileId", DbType.String),
                    new SQLiteParameter("@FileData", DbType.Binary,int.MaxValue),
                    new SQLiteParameter("@OrderId", DbType.Int32,8),
                    new SQLiteParameter("@Dna", DbType.String)};
            parameters[0].Value = model.Guid;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.BasicInfoType;
            parameters[3].Value = model.ParentId;
            parameters[4].Value = model.IsRoot;
            parameters[5].Value = model.Content;
            parameters[6].Value = model.CreateDate;
            parameters[7].Value = model.ModifyDate;
            parameters[8].Value = model.IsDeleted;
            parameters[9].Value = model.BasicInfoId;
            parameters[10].Value = model.ProjectFileId;
            // FileData is bound as Binary. DataRowToModel later casts this column straight to
            // byte[], so the stored value has to be a blob for that read to succeed.
            parameters[11].Value = model.FileData;
            parameters[12].Value = model.OrderId;
            parameters[13].Value = model.Dna;

            // Returns true when at least one row was inserted. An exception thrown by ExecuteSql,
            // for example from a failed constraint, is not caught in this method and reaches the
            // caller.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(BELMETRO.Model.TX_ProjectBasicInfo model)
        {
            // Every column except Guid is overwritten from the model. Any field the caller left
            // unset replaces the stored value, so a partly filled model clears data rather than
            // keeping it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectBasicInfo set ");
            strSql.Append("Name=@Name,");
            strSql.Append("BasicInfoType=@BasicInfoType,");
            strSql.Append("ParentId=@ParentId,");
            strSql.Append("IsRoot=@IsRoot,");
            strSql.Append("Content=@Content,");
            strSql.Append("CreateDate=@CreateDate,");
            strSql.Append("ModifyDate=@ModifyDate,");
            strSql.Append("IsDeleted=@IsDeleted,");
            strSql.Append("BasicInfoId=@BasicInfoId,");
            strSql.Append("ProjectFileId=@ProjectFileId,");
            strSql.Append("FileData=@FileData,");
            strSql.Append("OrderId=@OrderId,");
            strSql.Append("Dna=@Dna");
            // @ProjectFileId appears both in SET and in WHERE. A row is therefore found only if it
            // already carries the model's ProjectFileId, so an update can never move a row to
            // another project. A model whose ProjectFileId differs from the stored one updates
            // nothing and returns false.
            strSql.Append(" where Guid=@Guid and  ProjectFileId=@ProjectFileId");
            // The order here differs from Add: @Guid comes last, so index 13 is Guid and index 0
            // is Name. Copying index assignments between Add and Update would bind the wrong
            // values.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@IsRoot", DbType.Boolean,1),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@ProjectFileId", DbType.String),
                    new SQLiteParameter("@FileData", DbType.Binary,int.MaxValue),
                    new SQLiteParameter("@OrderId", DbType.Int32,8),
                    new SQLiteParameter("@Dna", DbType.String),
					new SQLiteParameter("@Guid", DbType.String)};
            parameters[0].Value = model.Name;
            parameters[1].Value = model.BasicInfoType;
            parameters[2].Value = model.ParentId;
            parameters[3].Value = model.IsRoot;
            parameters[4].Value = model.Content;
            parameters[5].Value = model.CreateDate;
            parameters[6].Value = model.ModifyDate;
            parameters[7].Value = model.IsDeleted;
            parameters[8].Value = model.BasicInfoId;
            parameters[9].Value = model.ProjectFileId;
            parameters[10].Value = model.FileData;
            parameters[11].Value = model.OrderId;
            parameters[12].Value = model.Dna;
            parameters[13].Value = model.Guid;

            // True only when a row matched both Guid and ProjectFileId. No match gives false
            // rather than an error.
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Guid)
        {

            // Deletes by Guid alone. If the same Guid is stored under several ProjectFileId
            // values, every one of those rows is removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectBasicInfo ");
            strSql.Append(" where Guid=@Guid ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
            parameters[0].Value = Guid;

            // A Guid that is not in the table gives false, not an exception.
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
        public bool DeleteList(string Guidlist)
        {
            // Guidlist is placed into the SQL text as it stands, with no parameter. It must
            // already be a comma-separated list of quoted ids, for example 'a','b', which makes
            // the clause read Guid in ('a','b').
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectBasicInfo ");
            strSql.Append(" where Guid in (" + Guidlist + ")  ");
            // Uses the ExecuteSql overload without parameters, because the id list is part of the
            // statement text. Returns true when at least one listed id was found and deleted.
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
        public BELMETRO.Model.TX_ProjectBasicInfo GetModel(string Guid)
        {

            // Like Exists, this matches on Guid only. When several rows share a Guid, the first
            // row the query returns is used and the others are ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna from TX_ProjectBasicInfo ");
            strSql.Append(" where Guid=@Guid ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
            parameters[0].Value = Guid;

            BELMETRO.Model.TX_ProjectBasicInfo model = new BELMETRO.Model.TX_ProjectBasicInfo();
            // Always reads the project database, whatever _isProjectDal holds, and expects the
            // helper to return a DataSet with at least one table.
            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The single matching row is turned into a model by DataRowToModel, so all the
                // column rules of that method apply here as well.
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // Null, not an empty model, tells the caller that no row matched the Guid.
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectBasicInfo DataRowToModel(DataRow row)
        {
            // Starts from a fresh model, so any column skipped below keeps the model's default
            // value. A null row returns that empty model rather than null, so this method never
            // returns null.
            BELMETRO.Model.TX_ProjectBasicInfo model = new BELMETRO.Model.TX_ProjectBasicInfo();
            if (row != null)
            {
                // For a NULL column the DataRow indexer returns DBNull.Value, not null, so this
                // check passes and ToString then gives an empty string. A column name missing from
                // the table makes the indexer throw instead, so the row must contain all 14
                // columns named here.
                if (row["Guid"] != null)
                {
                    // A NULL Guid therefore becomes an empty string on the model, not null. The
                    // same applies to Name, ParentId, Content, BasicInfoId, ProjectFileId and Dna.
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                // The empty-string test is what skips NULL here, because DBNull.Value.ToString()
                // is empty. int.Parse still throws FormatException on text that is not a whole
                // number, such as 1.5.
                if (row["BasicInfoType"] != null && row["BasicInfoType"].ToString() != "")
                {
                    model.BasicInfoType = int.Parse(row["BasicInfoType"].ToString());
                }
                if (row["ParentId"] != null)
                {
                    model.ParentId = row["ParentId"].ToString();
                }
                if (row["IsRoot"] != null && row["IsRoot"].ToString() != "")
                {
                    // The text 1, or true in any letter case, gives true. Any other non-empty
                    // value, such as 0 or False, gives false. An empty or NULL value leaves the
                    // model's default of false.
                    if ((row["IsRoot"].ToString() == "1") || (row["IsRoot"].ToString().ToLower() == "true"))
                    {
                        model.IsRoot = true;
                    }
                    else
                    {
                        model.IsRoot = false;
                    }
                }
                if (row["Content"] != null)
                {
                    model.Content = row["Content"].ToString();
                }
                // DateTime.Parse reads the text with the current culture. A stored value in a
                // format that culture cannot read throws FormatException and stops the whole
                // conversion.
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["ModifyDate"] != null && row["ModifyDate"].ToString() != "")
                {
                    model.ModifyDate = DateTime.Parse(row["ModifyDate"].ToString());
                }
                // Same rule as IsRoot: 1 or true in any case gives true, other non-empty text
                // gives false, and NULL keeps false.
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
                if (row["BasicInfoId"] != null)
                {
                    model.BasicInfoId = row["BasicInfoId"].ToString();
                }
                if (row["ProjectFileId"] != null)
                {
                    model.ProjectFileId = row["ProjectFileId"].ToString();
                }
                // For a byte array, ToString returns the type name, which is never empty, so any
                // non-NULL blob passes this test. If the column holds text instead of a blob, the
                // cast below throws InvalidCastException.
                if (row["FileData"] != null && row["FileData"].ToString() != "")
                {
                    // The cast does not copy. The model receives the same array object the DataRow
                    // holds, so writing into model.FileData also changes the data in the table.
                    model.FileData = (Byte[])row["FileData"];
                }
                // Parsed like BasicInfoType. NULL leaves OrderId at the model's default.
                if (row["OrderId"] != null && row["OrderId"].ToString() != "")
                {
                    model.OrderId = int.Parse(row["OrderId"].ToString());
                }
                if (row["Dna"] != null)
                {
                    model.Dna = row["Dna"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The selected column names must match the names DataRowToModel reads. Their order in
            // the select does not matter, because rows are read by column name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna ");
            strSql.Append(" FROM TX_ProjectBasicInfo ");
            // An empty or blank strWhere returns every row of the table, which is what a call with
            // "" relies on. A null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                // strWhere is appended as raw SQL after the word where. It must be a condition on
                // its own, for example ProjectFileId='x', without the keyword.
                strSql.Append(" where " + strWhere);
            }
            DataSet ds;
            // Only the two GetList overloads read _isProjectDal. True reads through
            // DbHelperSQLiteForProject, and false reads through DbHelperSQLiteForResueProject.
            if (_isProjectDal)
                ds = DbHelperSQLiteForProject.Query(strSql.ToString());
            else
                ds = DbHelperSQLiteForResueProject.Query(strSql.ToString());
            return ds;
        }
        /// <summary>
        /// 根据父节点查询模型
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public DataSet GetList(string parentId,string projectId)
        {
            // Returns the direct children of one node within one project. Deeper descendants need
            // one call per level, each using a child's Guid as the next parentId.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna from TX_ProjectBasicInfo ");
            // Both ids are compared with SQL =, which under SQLite's default collation is
            // case-sensitive for text, so they must match the stored values exactly.
            strSql.Append("  where parentId = @parentId and ProjectFileId=@projectId  ");
            SQLiteParameter[] parameters = {
            new SQLiteParameter("@parentId", DbType.String),
                                           new SQLiteParameter("@projectId", DbType.String)};
            parameters[0].Value = parentId;
            parameters[1].Value = projectId;
            // The same flag switch as the where-clause overload applies here. Only the source
            // database changes, not the SQL.
            DataSet ds;
            if (_isProjectDal)
                ds = DbHelperSQLiteForProject.Query(strSql.ToString(),parameters);
            else
                ds = DbHelperSQLiteForResueProject.Query(strSql.ToString(), parameters);
            return ds;

        }
        #endregion  BasicMethod
        /// <summary>
        /// 创建工程文件时插入结构模型
        /// </summary>
        /// <param name="project"></param>
        /// <param name="BasicInfoId"></param>

        public int CreateBasicInfoStruct(BELMETRO.Model.TX_ProjectFile project, string BasicInfoId)
        {
            // Copies a whole structure from TX_BasicInfo into this project with one insert ...
            // select. Every TX_BasicInfo row whose BasicInfoId equals the argument becomes a
            // TX_ProjectBasicInfo row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TX_ProjectBasicInfo(");
            strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna)");
            // Each copied row keeps its source Guid, gets that same Guid as its BasicInfoId, takes
            // @projectId as ProjectFileId and receives fresh dates. ParentId is copied unchanged,
            // and since the Guids are kept too, parent links still point at the copied rows.
            // Example: source row Guid g1 with BasicInfoId b becomes project row Guid g1,
            // BasicInfoId g1, ProjectFileId p.
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,@CreateDate,@ModifyDate,IsDeleted,Guid,@projectId,FileData,OrderId,Dna from TX_BasicInfo");
            // The argument filters on TX_BasicInfo.BasicInfoId. The value later stored in the new
            // rows' BasicInfoId column is the source Guid, not this argument.
            strSql.Append(" where BasicInfoId = @BasicInfoId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
                                            	new SQLiteParameter("@projectId", DbType.String),
                                                    new SQLiteParameter("@BasicInfoId", DbType.String)};
            // Formatting with "s" and converting back drops the fraction of a second, so
            // 10:15:30.789 becomes 10:15:30. The two stamps come from separate reads of Now, so
            // they differ only when a second boundary falls between the reads.
            parameters[0].Value = Convert.ToDateTime(System.DateTime.Now.ToString("s"));
            parameters[1].Value = Convert.ToDateTime(System.DateTime.Now.ToString("s"));
            // project must not be null. Only its ProjectId is read.
            parameters[2].Value = project.ProjectId;
            parameters[3].Value = BasicInfoId;
            // Returns how many rows were copied, or 0 when no TX_BasicInfo row matched. A count of
            // zero or below from the helper is also reported as 0.
            int rows = DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return rows;
            }
            else
            {
                return 0;
            }
        }
        //删除基本信息树状ByParentGuid
        public bool DeleteListByParent(string parentId)
        {
            // Deletes one node and its direct children in a single statement. A grandchild's
            // ParentId holds a child's guid, not parentId, so grandchildren do not match and stay
            // in the table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectBasicInfo ");
            // There is no ProjectFileId condition, so rows matching the id are removed from every
            // project in the table.
            strSql.Append(" where parentId = @parentId or guid = @parentId ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@parentId", DbType.String)			};
            parameters[0].Value = parentId;
            // True when the node or any direct child was removed. An unknown id gives false.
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
        public bool DeleteListByProject(string projectId)
        {
            // Removes every basic-info row of one project, including the rows
            // CreateBasicInfoStruct copied in for it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_ProjectBasicInfo ");
            strSql.Append(" where projectFileId = @projectId  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@projectId", DbType.String)			};
            parameters[0].Value = projectId;
            // False when the project had no rows. That is not treated as an error.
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
        /// 生成大量数据
        /// </summary>
        /// <param name="models"></param>
        public void AddList(List<BELMETRO.Model.TX_ProjectBasicInfo> models)
        {
            // The keys are the StringBuilder objects themselves. StringBuilder does not override
            // Equals or GetHashCode, so each statement is a separate key even though every SQL
            // text is identical. A string key would raise a duplicate-key error on the second
            // model.
            Hashtable ht = new Hashtable();
            // An empty list leaves the Hashtable empty, and ExecuteSqlTran is still called with
            // it. A null list throws here before anything is written.
            foreach (var model in models)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectBasicInfo(");
                strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@Name,@BasicInfoType,@ParentId,@IsRoot,@Content,@CreateDate,@ModifyDate,@IsDeleted,@BasicInfoId,@ProjectFileId,@FileData,@OrderId,@Dna)");
                // Each model needs its own parameter array, because every Hashtable entry keeps
                // its array until ExecuteSqlTran runs after the loop. Sharing one array would
                // leave every entry holding the last model's values.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@IsRoot", DbType.Boolean,1),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@ProjectFileId", DbType.String),
                    new SQLiteParameter("@FileData", DbType.Binary,int.MaxValue),
                    new SQLiteParameter("@OrderId", DbType.Int32,8),
                    new SQLiteParameter("@Dna", DbType.String)};
                // Same index layout as Add: index 0 is Guid and index 13 is Dna.
                parameters[0].Value = model.Guid;
                parameters[1].Value = model.Name;
                parameters[2].Value = model.BasicInfoType;
                parameters[3].Value = model.ParentId;
                parameters[4].Value = model.IsRoot;
                parameters[5].Value = model.Content;
                parameters[6].Value = model.CreateDate;
                parameters[7].Value = model.ModifyDate;
                parameters[8].Value = model.IsDeleted;
                parameters[9].Value = model.BasicInfoId;
                parameters[10].Value = model.ProjectFileId;
                parameters[11].Value = model.FileData;
                parameters[12].Value = model.OrderId;
                parameters[13].Value = model.Dna;
                 // Hashtable enumeration does not follow insertion order, so callers cannot count
                 // on the rows being inserted in list order.
                 ht.Add(strSql, parameters);
            }
           
                // All inserts reach the project database in one ExecuteSqlTran call, after the
                // loop has finished. Whether a failing insert undoes the earlier ones is decided
                // inside that helper.
                DbHelperSQLiteForProject.ExecuteSqlTran(ht);

        }
        /// <summary>
        /// 设置项目文件接口
        /// </summary>
        /// <param name="isProjectDal"></param>
        public void SetProjectDal(bool isProjectDal)
        {
           // The flag stays set for the life of this instance and affects only the two GetList
           // overloads. Inserts, updates, deletes and every other read keep using
           // DbHelperSQLiteForProject.
           _isProjectDal=isProjectDal;
        }

        /// <summary>
        /// Builds the same insert batch as the list overload, but the rows come from a DataTable
        /// and are read with DataRowToModelRemote, so FileData is expected as text, not as a byte
        /// array.
        /// </summary>
        public void AddList(DataTable models)
        {
            Hashtable ht = new Hashtable();
            // The table must contain all 14 columns that DataRowToModelRemote reads. A missing
            // column throws from the indexer while the batch is still being built, so no insert
            // runs at all.
            for (int i = 0; i < models.Rows.Count; i++)
            {
                // Each row is first turned into a model, so the parsing rules for dates, integers
                // and flags apply before any SQL is built.
                BELMETRO.Model.TX_ProjectBasicInfo model = DataRowToModelRemote(models.Rows[i]);
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TX_ProjectBasicInfo(");
                strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@Name,@BasicInfoType,@ParentId,@IsRoot,@Content,@CreateDate,@ModifyDate,@IsDeleted,@BasicInfoId,@ProjectFileId,@FileData,@OrderId,@Dna)");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@IsRoot", DbType.Boolean,1),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
					new SQLiteParameter("@BasicInfoId", DbType.String),
					new SQLiteParameter("@ProjectFileId", DbType.String),
                    new SQLiteParameter("@FileData", DbType.Binary,int.MaxValue),
                    new SQLiteParameter("@OrderId", DbType.Int32,8),
                    new SQLiteParameter("@Dna", DbType.String)};
                // Indexes follow the same layout as Add and the list overload: Guid first and Dna
                // last.
                parameters[0].Value = model.Guid;
                parameters[1].Value = model.Name;
                parameters[2].Value = model.BasicInfoType;
                parameters[3].Value = model.ParentId;
                parameters[4].Value = model.IsRoot;
                parameters[5].Value = model.Content;
                parameters[6].Value = model.CreateDate;
                parameters[7].Value = model.ModifyDate;
                parameters[8].Value = model.IsDeleted;
                parameters[9].Value = model.BasicInfoId;
                parameters[10].Value = model.ProjectFileId;
                parameters[11].Value = model.FileData;
                parameters[12].Value = model.OrderId;
                parameters[13].Value = model.Dna;
                // As in the list overload, each StringBuilder is its own key, so identical SQL
                // texts never collide.
                ht.Add(strSql, parameters);
            }

            // Nothing is written until the whole table has been read. A parse error in any row
            // therefore stops the batch before the database is touched.
            DbHelperSQLiteForProject.ExecuteSqlTran(ht);
        }
        /// <summary>
        /// Mirrors DataRowToModel field by field. The one difference is FileData, which is read as
        /// text and passed to BELMETRO.Common.ObjFileStore.strToToHexByte instead of being cast to
        /// a byte array.
        /// </summary>
        public  BELMETRO.Model.TX_ProjectBasicInfo DataRowToModelRemote(DataRow row)
        {
            BELMETRO.Model.TX_ProjectBasicInfo model = new BELMETRO.Model.TX_ProjectBasicInfo();
            if (row != null)
            {
                // As in DataRowToModel, a NULL column arrives as DBNull.Value, passes this check
                // and becomes an empty string.
                if (row["Guid"] != null)
                {
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["BasicInfoType"] != null && row["BasicInfoType"].ToString() != "")
                {
                    // int.Parse throws on anything that is not a whole number, so a single bad
                    // value stops the whole AddList(DataTable) batch.
                    model.BasicInfoType = int.Parse(row["BasicInfoType"].ToString());
                }
                if (row["ParentId"] != null)
                {
                    model.ParentId = row["ParentId"].ToString();
                }
                if (row["IsRoot"] != null && row["IsRoot"].ToString() != "")
                {
                    // 1 or true in any letter case gives true. Other non-empty text gives false,
                    // and NULL keeps the default.
                    if ((row["IsRoot"].ToString() == "1") || (row["IsRoot"].ToString().ToLower() == "true"))
                    {
                        model.IsRoot = true;
                    }
                    else
                    {
                        model.IsRoot = false;
                    }
                }
                if (row["Content"] != null)
                {
                    model.Content = row["Content"].ToString();
                }
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    // DateTime.Parse reads text with the current culture, so dates coming from the
                    // source table must be in a format that culture can parse.
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["ModifyDate"] != null && row["ModifyDate"].ToString() != "")
                {
                    model.ModifyDate = DateTime.Parse(row["ModifyDate"].ToString());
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
                if (row["BasicInfoId"] != null)
                {
                    model.BasicInfoId = row["BasicInfoId"].ToString();
                }
                if (row["ProjectFileId"] != null)
                {
                    model.ProjectFileId = row["ProjectFileId"].ToString();
                }
                // For a text column, ToString gives the text itself, so an empty string or NULL
                // skips the conversion and FileData stays at its default.
                if (row["FileData"] != null && row["FileData"].ToString() != "")
                {
                    // The text is converted by ObjFileStore.strToToHexByte, and its result is what
                    // gets stored in the blob column by AddList.
                    model.FileData = BELMETRO.Common.ObjFileStore.strToToHexByte( row["FileData"].ToString());
                }
                if (row["OrderId"] != null && row["OrderId"].ToString() != "")
                {
                    model.OrderId = int.Parse(row["OrderId"].ToString());
                }
                if (row["Dna"] != null)
                {
                    model.Dna = row["Dna"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 根据DNA查询
        /// </summary>
        /// <param name="dna"></param>
        /// <returns></returns>
        public BELMETRO.Model.TX_ProjectBasicInfo GetModelByDNA(string dna,int basicTypeId)
        {

            // Finds a node by its Dna code and basic-info type, with no project or parent filter.
            // When the same Dna and type occur in several projects or places, the first row the
            // query returns is used.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna from TX_ProjectBasicInfo ");
            strSql.Append(" where Dna=@dna and  BasicInfoType=@basicTypeId ");
            // The parameters appear in a different order from the SQL text. That works because
            // they are bound by name, not by position.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@basicTypeId", DbType.Int32,8), new SQLiteParameter("@dna", DbType.String)			};
            parameters[0].Value = basicTypeId;
            parameters[1].Value = dna;
            // Always reads the project database, whatever _isProjectDal holds.
            DataSet ds = DbHelperSQLiteForProject.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // Null means no node with that Dna and type exists.
                return null;
            }
        }
        public int GetMaxOrder(string parentid,int basicType)
        {
            // Reads the highest orderId among nodes of one type under one parent. The result is
            // the current maximum, not the next free value.
            StringBuilder strSql = new StringBuilder();
            // Rows whose orderId is NULL are ignored by max. SQLite column names are
            // case-insensitive, so orderId here matches the OrderId column.
            strSql.Append("select max(orderId) FROM TX_ProjectBasicInfo where BasicInfoType=@BasicInfoType and parentid=@parentid");
            SQLiteParameter[] parameters = {
                      	new SQLiteParameter("@BasicInfoType", DbType.Int32, 8), new SQLiteParameter("@parentid", DbType.String)	};
            parameters[0].Value = basicType;
            parameters[1].Value = parentid;
             // Always reads the project database, whatever _isProjectDal holds.
             object obj=DbHelperSQLiteForProject.GetSingle(strSql.ToString(),parameters);
             // A null from GetSingle gives 0, which is also the result when the real maximum is 0,
             // so the two cases cannot be told apart here.
             if (obj == null)
             {
                 return 0;
             }
             else
             {
                 // Convert.ToInt32 accepts whatever numeric type the helper returns, such as
                 // Int64, and throws OverflowException if the value is beyond the Int32 range.
                 return Convert.ToInt32(obj);
             }
        }
        /// <summary>
        /// 更新数据库
        /// </summary>
        public void UpdateColumn()
        {
            // Adds FileData, OrderID and Dna to TX_ProjectBasicInfo and Dna and index to
            // TX_ProjectFileDetail, then sets both new order columns to 0.
            StringBuilder strSql = new StringBuilder();
            // ALTER TABLE ... ADD fails when the column already exists. On a table that already
            // has these columns, the call fails at the first such statement, and statements before
            // it have already run.
            strSql.Append("ALTER TABLE 'TX_ProjectBasicInfo' ADD 'FileData' BLOB;");
            strSql.Append("ALTER TABLE 'TX_ProjectBasicInfo' ADD 'OrderID' INTEGER;");
            strSql.Append("ALTER TABLE 'TX_ProjectBasicInfo' ADD 'Dna' nvarchar(500);");
            // Sets 0 so that older rows hold a value rather than NULL. Without it, max(orderId) in
            // GetMaxOrder would skip those rows.
            strSql.Append("update TX_ProjectBasicInfo set OrderID=0;");
            strSql.Append("ALTER TABLE 'TX_ProjectFileDetail' ADD 'Dna' nvarchar(500);");
            // index is a keyword in SQLite, so it is quoted when added and written as [index] in
            // the update that follows.
            strSql.Append("ALTER TABLE 'TX_ProjectFileDetail' ADD 'index' INTEGER;");
            strSql.Append("update TX_ProjectFileDetail set [index]=0;");
            // The whole script goes to the project database in one call. The order of the
            // statements matters, because each update needs its column to have been added first.
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 使用的模板是否存在VER数据表
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool ExistsTableVER(string table)
        {
            // Looks the name up in sqlite_master, which holds one row with type 'table' for each
            // table in the database. Any table name can be passed, not only a VER table.
            StringBuilder strSql = new StringBuilder();
         
            strSql.Append("SELECT count(*) FROM sqlite_master ");
            // The = comparison on name is case-sensitive, so the argument must match the stored
            // table name letter for letter.
            strSql.Append(" WHERE type='table' AND name=@tableName; ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tableName", DbType.String)			};
            parameters[0].Value = table;

            // Checks the project database only, whatever _isProjectDal holds.
            return DbHelperSQLiteForProject.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 修改基本信息模板品种
        /// </summary>
        public void UpdateBasicType()
        {
            // The two statements must run in this order. The first marks rows of type 418 as -1,
            // and the second turns every other type into 1. Example: rows with types 418, 3 and 20
            // end as -1, 1 and 1. In the reverse order, the 418 rows would already be 1 and none
            // would become -1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TX_ProjectBasicInfo set basicinfotype = -1 where basicinfotype=418;");
            // Rows whose basicinfotype is NULL are left unchanged, because NULL <> -1 is not true
            // in SQL.
            strSql.Append("update TX_ProjectBasicInfo set basicinfotype = 1 where basicinfotype<>-1;");
            // Both statements are sent in one ExecuteSql call, and there is no project filter, so
            // every row in the project database is affected.
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 从模型模板库中导入新模型
        /// </summary>
        /// <param name="projectDB"></param>
        public void NewBasicInfo(string projectDB)
        {
            // SQLite's ATTACH accepts an expression as the file name, so the path of the other
            // database is bound as the @tempaletDB parameter. That file is then reachable under
            // the alias mydb for the insert that follows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("ATTACH DATABASE @tempaletDB AS mydb;");
            // insert ... select * copies columns by position, so the TX_ProjectBasicInfo table in
            // the attached file must have the same columns in the same order as the one in the
            // project database. Only rows with basicinfotype 3, 2 or 20 are copied, and they keep
            // their Guid, ParentId and ProjectFileId values.
            strSql.Append(" insert into TX_ProjectBasicInfo select * from mydb.TX_ProjectBasicInfo where basicinfotype IN (3,2,20)");
            
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tempaletDB", DbType.String)			};
            // projectDB is the path of the database file to attach, not a project id.
            parameters[0].Value = projectDB;
             // Both statements go through one ExecuteSql call. The single parameter is found by
             // its name in the ATTACH statement.
             DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 修改根模型的GUID
        /// </summary>
        /// <param name="guid"></param>
        public void UpdateRootGuid(string guid)
        {
            // Moves every row whose parentid is the fixed id written in the statement under the
            // node given by guid. Only direct children of that id change, and rows in every
            // project are touched, because there is no ProjectFileId filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  TX_ProjectBasicInfo set parentid =@guid where parentid='0337ff2e2745472a9958149e7febad23'");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.String)			};
            // guid becomes the new parentid value. The fixed id being replaced is part of the SQL
            // text, not a parameter.
            parameters[0].Value = guid;
             DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 创建模版VER表
        /// </summary>
        /// <param name="projectDB"></param>
        public void CreateTableVER(string projectDB)
        {
            // Copies TX_ProjectVER from the database file named by projectDB into the project
            // database, attaching that file under the alias mydb first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("ATTACH DATABASE @tempaletDB AS mydb;");
            // create table ... as select copies column names and all rows but not constraints or
            // indexes, and it fails if TX_ProjectVER already exists in the project database.
            // ExistsTableVER("TX_ProjectVER") reports beforehand whether it does.
            strSql.Append(" create table TX_ProjectVER as select * from mydb.TX_ProjectVER  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tempaletDB", DbType.String)			};
            // projectDB is a file path that is bound into the ATTACH statement.
            parameters[0].Value = projectDB;
            // Sent once to the project database, whatever _isProjectDal holds.
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 批量修改数据排序
        /// </summary>
        public void UpdateAllOrder()
        {
            // Rewrites orderid, and in most statements dna, on rows picked by name. The whole
            // script is one string sent in a single ExecuteSql call, so statements run from top to
            // bottom, and a later statement overwrites what an earlier one set on the same rows.
            StringBuilder strSql = new StringBuilder();
            // The first nine statements match by name alone, with no parent condition. Every row
            // in the table with one of these names gets the order, wherever it sits and in
            // whichever project.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0 where name='基本信息' ;");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1 where name='建设单位';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 where name='监理单位';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 where name='施工单位【总承包单位】';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4 where name='设计单位';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 where name='勘察单位';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6 where name='公路表格配置';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 7 where name='水利专业';");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 8 where name='分部（子分部）工程信息';");

            // From here, each statement matches a child by its own name and by the name of its
            // parent. The subquery returns the guid of every row with that parent name, in all
            // projects, so one statement updates that child under each such parent. Example: a row
            // named 单位工程名称 under a parent named 基本信息 gets orderid 0 and dna p0101 here.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0101' where name='单位工程名称' and parentid  in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // 工程名称 and 工程项目名称 receive the same orderid 0 and dna p0101 as 单位工程名称 did, so rows with
            // these names under the same 基本信息 parent share one dna value at this point.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0101' where name='工程名称' and parentid  in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0101' where name='工程项目名称' and parentid  in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p0102'  where name='单位（子单位）工程名称' and  parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // Several of these 基本信息 children are set again by the last group of the script. For
            // 结构类型, this statement gives orderid 3, the later one gives 6 with the same dna p0104,
            // and 6 is what remains.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0104' where name='结构类型' and parentid   in (select guid  from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4 ,dna='p0105' where name='工程地址' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 9,dna='p0110'  where name='施工许可证号' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 11,dna='p0112'  where name='工程造价' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 13,dna='p0114'  where name='建筑面积' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 17,dna='p0122'  where name='层数' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 18,dna='p0123'  where name='人防等级' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 19,dna='p0124'  where name='抗震等级' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 20,dna='p0125'  where name='市政专业' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 21,dna='p0126'  where name='建设用途' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // 制表人 ends with orderid 41 from the last statement of the script. The dna p0127 set
            // here stays, because that later statement does not assign dna.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 22,dna='p0127'  where name='制表人' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 23,dna='p0128'  where name='专业工长（施工员）' and   parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 24,dna='p0129'  where name='工期' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 25,dna='p0130'  where name='计划竣工日期' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 26,dna='p0131'  where name='计划开工日期' and parentid   in (select guid from TX_ProjectBasicInfo where name='基本信息');");

            // Children of 建设单位 get orderid 0, 2, 3, 6 and 5, in the order the statements are
            // written, so 邮编 with 5 sorts before 联系电话 with 6 even though it is updated after it.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0201' where name='单位名称' and parentid   in (select guid from TX_ProjectBasicInfo where name='建设单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2,dna='p0203'  where name='项目负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建设单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0205' where name='单位地址' and parentid   in (select guid from TX_ProjectBasicInfo where name='建设单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6 ,dna='p0207' where name='联系电话' and parentid   in (select guid from TX_ProjectBasicInfo where name='建设单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5,dna='p0206'  where name='邮编' and parentid   in (select guid from TX_ProjectBasicInfo where name='建设单位');");

            // Children of 监理单位 get consecutive orderid 0 to 6 and dna p0301 to p0307.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0301' where name='单位名称' and parentid   in (select guid from TX_ProjectBasicInfo where name='监理单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p0302'  where name='法人（法人代表）' and parentid   in (select guid from TX_ProjectBasicInfo where name='监理单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p0303' where name='单位地址' and parentid   in (select guid from TX_ProjectBasicInfo where name='监理单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0304' where name='邮编' and parentid   in (select guid from TX_ProjectBasicInfo where name='监理单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p0305'  where name='联系电话' and parentid   in (select guid from TX_ProjectBasicInfo where name='监理单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5,dna='p0306'  where name='监理工程师' and parentid   in (select guid from TX_ProjectBasicInfo where name='监理单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p0307'  where name='总监理工程师' and parentid  in (select guid from TX_ProjectBasicInfo where name='监理单位');");

            // Children of 施工单位【总承包单位】 take orderid 0 to 10 and dna p0401 to p0411. The parent name
            // has to match that full text, brackets included.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0401' where name='单位名称' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p0402'  where name='法人（法人代表）' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p0403' where name='技术部门负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0404' where name='项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p0405'  where name='项目技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5,dna='p0406'  where name='质检员' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p0407'  where name='质量部门负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 7,dna='p0408'  where name='专业工长（施工员）' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 8,dna='p0409'  where name='单位地址' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 9,dna='p0410'  where name='邮编' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 10,dna='p0411'  where name='联系电话' and parentid   in (select guid from TX_ProjectBasicInfo where name='施工单位【总承包单位】');");

            // Children of 设计单位 follow the same orderid pattern as 建设单位, namely 0, 2, 3, 6 and 5,
            // with dna p0501 to p0505.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0501' where name='单位名称' and parentid   in (select guid from TX_ProjectBasicInfo where name='设计单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2,dna='p0502'  where name='项目负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='设计单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0503' where name='单位地址' and parentid   in (select guid from TX_ProjectBasicInfo where name='设计单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6 ,dna='p0504' where name='联系电话' and parentid   in (select guid from TX_ProjectBasicInfo where name='设计单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5,dna='p0505'  where name='邮编' and parentid   in (select guid from TX_ProjectBasicInfo where name='设计单位');");

            // Children of 勘察单位 use the same orderid pattern again, with dna p0601 to p0605.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0601' where name='单位名称' and parentid   in (select guid from TX_ProjectBasicInfo where name='勘察单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2,dna='p0602'  where name='项目负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='勘察单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0603' where name='单位地址' and parentid   in (select guid from TX_ProjectBasicInfo where name='勘察单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6 ,dna='p0604' where name='联系电话' and parentid   in (select guid from TX_ProjectBasicInfo where name='勘察单位');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5,dna='p0605'  where name='邮编' and parentid   in (select guid from TX_ProjectBasicInfo where name='勘察单位');");

            // Children of 公路表格配置 get orderid 0 to 6 and dna p0701 to p0707.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0701' where name='工程名称' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p0702'  where name='承包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p0703' where name='合同号' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0704' where name='桩号及部位' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p0705'  where name='编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p0706' where name='公路建设项目' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p0707'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='公路表格配置');");


            // From here on, each block gives the same seven child names, from 施工执行标准名称及编号 to 项目法人,
            // orderid 0 to 6 under one parent, with the dna values written in each statement. The
            // parent rows themselves get their order in the block that matches children of
            // 分部（子分部）工程信息.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0801' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p0802'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p0803' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0804' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p0805'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p0806' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p0808'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='市政工程');");

            // Same seven children, this time under 地基与基础. Because the subquery matches on parent
            // name, the block works whatever orderid or dna the parent has at this moment.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0901' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p0902'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p0903' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p0904' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p0905'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p0906' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p0908'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基与基础');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1001' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1002'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1003' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1004' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1005'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1006' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1008'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='砌体结构/砌体基础');");


            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1101' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1102'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1103' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1104' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1105'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1106' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1108'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='混凝土结构/混凝土基础');");


            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1201' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1202'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1203' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1204' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1205'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1206' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1208'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='钢结构');");


            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1301' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1302'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1303' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1304' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1305'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1306' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1308'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='主体结构');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1401' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1402'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1403' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1404' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1405'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1406' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1408'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑装饰装修');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1501' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1502'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1503' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1504' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1505'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1506' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1508'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑屋面');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1601' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1602'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1603' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1604' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1605'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1606' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1608'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='通风与空调');");





            // Children of 建筑给水、排水及采暖 get dna p1701 to p1708. No later statement changes them.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1701' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1702'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1703' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1704' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1705'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1706' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1708'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑给水、排水及采暖');");




            // This block matches children of 建筑智能 and writes the same dna values as the block
            // above. The second 建筑智能 block further down runs later and rewrites these rows, so its
            // values are the ones that remain.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1701' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1702'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1703' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1704' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1705'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1706' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1708'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");


            // Children of 建筑电气 get orderid 0 to 6 and their own dna values. No later block targets
            // this parent.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1801' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1802'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1803' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1804' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1805'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1806' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1808'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑电气');");



            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p1901' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p1902'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p1903' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p1904' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p1905'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p1906' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p1919'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='电梯');");


            // Each remaining block up to the subsection list follows the same layout: seven named
            // children under one parent, orderid 0 to 6, and dna values written out in each
            // statement.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2001' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2002'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2003' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2004' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2005'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2006' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2020'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='自动喷水灭火系统');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2101' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2102'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2103' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2104' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2105'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2106' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2121'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='节能工程');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2201' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2202'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2203' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2204' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2205'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2206' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2222'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='高级装饰');");


            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2301' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2302'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2303' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2304' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2305'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2306' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2323'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='人防工程');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2401' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2402'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2403' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2404' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2405'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2406' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2424'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='消防系统');");


            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2501' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2502'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2503' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2504' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2505'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2506' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2525'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='燃气系统');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2601' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2602'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2603' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2604' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2605'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2606' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2626'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='古建园林');");


            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2701' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2702'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2703' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2704' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2705'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2706' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2727'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水管道工程');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2801' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2802'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2803' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2804' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2805'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2806' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2828'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='给排水构筑物工程');");

            // Second block for children of 建筑智能. The orderid values are the same as before, and
            // the dna values here, p2901 onward, replace the ones written by the earlier 建筑智能
            // block.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p2901' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p2902'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p2903' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p2904' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p2905'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p2906' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p2929'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='建筑智能');");

            // Blocks for the remaining parents, from 有支护土方 to 地基及基础处理, follow the same seven-child
            // layout, and no later statement changes them.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p3001' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p3002'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p3003' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p3004' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p3005'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p3006' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p3030'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='有支护土方');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p3101' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p3102'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p3103' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p3104' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p3105'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p3106' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p3131'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基处理');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p3201' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p3202'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p3203' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p3204' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p3205'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p3206' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p3232'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='桩基');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p3301' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p3302'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p3303' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p3304' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p3305'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p3306' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p3333'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地下防水');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p3401' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p3402'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p3403' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p3404' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p3405'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p3406' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p3434'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='无支护土方');");

            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p3501' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p3502'  where name='分包技术负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p3503' where name='分包单位负责人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p3504' where name='分包单位' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p3505'  where name='施工班组长' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p3506' where name='分包项目经理' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p3535'  where name='项目法人' and parentid   in (select guid from TX_ProjectBasicInfo where name='地基及基础处理');");

            // Orders the subsection nodes themselves under 分部（子分部）工程信息, from 0 for 市政工程 to 21 for
            // 给排水构筑物工程, each with its own dna. Their children were matched above by parent name,
            // which these updates do not change, so the position of this block in the script does
            // not alter the result.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p4801' where name='市政工程' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1,dna='p4802'  where name='地基与基础' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2 ,dna='p4803' where name='砌体结构/砌体基础' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 ,dna='p4804' where name='混凝土结构/混凝土基础' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4,dna='p4805'  where name='钢结构' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p4806' where name='主体结构' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6,dna='p4848'  where name='建筑装饰装修' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 7,dna='p4811' where name='建筑屋面' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 8,dna='p4812'  where name='通风与空调' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 9 ,dna='p4813' where name='建筑给水、排水及采暖' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            // The 建筑智能 node itself gets orderid 10 and dna p4814 here. Its children keep the
            // values from the second 建筑智能 block.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 10 ,dna='p4814' where name='建筑智能' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 11,dna='p4815'  where name='建筑电气' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 12 ,dna='p4816' where name='电梯' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 13,dna='p4818'  where name='自动喷水灭火系统' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 14,dna='p4821' where name='节能工程' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 15,dna='p4822'  where name='高级装饰' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 16 ,dna='p4823' where name='人防工程' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 17 ,dna='p4824' where name='消防系统' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 18,dna='p4825'  where name='燃气系统' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 19,dna='p4826' where name='古建园林' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 20,dna='p4827'  where name='给排水管道工程' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 21,dna='p4828'  where name='给排水构筑物工程' and parentid   in (select guid from TX_ProjectBasicInfo where name='分部（子分部）工程信息');");



            // The closing group reorders the children of 基本信息 again and wins over the earlier 基本信息
            // block for every name that appears in both. Example: 单位工程名称 got orderid 0 and dna
            // p0101 above and now ends with orderid 8 and dna p0102. 工程地址 moves from 4 to 2 and
            // keeps p0105.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 0,dna='p0101' where name='工程名称' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // Statements without a dna assignment, like this one, change only orderid and leave
            // whatever dna the row already holds.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 1 where name='工程地点' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 2,dna='p0105' where name='工程地址' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 3 where name='工程类别' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 4 ,dna='p0112' where name='工程造价' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 5 ,dna='p0122'  where name='结构层次' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 6 ,dna='p0104' where name='结构类型' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 7  where name='单位地址' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 8 ,dna='p0102' where name='单位工程名称' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // A 建设单位 row under 基本信息 ends with orderid 9 and dna p0201. A 建设单位 row elsewhere keeps
            // orderid 1 from the first group, because that first statement has no parent filter
            // but this one does.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 9  ,dna='p0201' where name='建设单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 10  ,dna='p0114' where name='建筑面积' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // This statement has no parent condition, so every row named 验收部位 in the table gets
            // orderid 11 and dna p0116, wherever it sits.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 11 ,dna='p0116' where name='验收部位';");
            // 施工班组长 under 基本信息 also receives orderid 11, so under that parent it ends with the
            // same orderid as 验收部位.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 11 where name='施工班组长' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 12 ,dna='p0401' where name='施工单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // 施工工长 gets dna p0408 here. 专业工长, further down, is given the same dna p0408.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 13  ,dna='p0408' where name='施工工长' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 14 where name='委托单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 15  where name='承包单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 16  where name='分包单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 17  where name='分包技术负责人' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 18 where name='分包项目经理' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 19  where name='分部工程名称' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 20 where name='总承包单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 21 ,dna='p0301'  where name='监理单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 22 ,dna='p0306' where name='监理工程师' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 23  where name='项目法人' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 24  where name='项目技术负责人' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 25  where name='项目经理' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 26  ,dna='p0601' where name='勘察单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 27  ,dna='p0501' where name='设计单位' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 28  ,dna='p0103'  where name='执行标准' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 29  ,dna='p0408' where name='专业工长' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 30  where name='资料员签章' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 31  where name='资质等级' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 32  where name='安全员' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 33  where name='版权信息' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 34  where name='编号' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 35  where name='编制人' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 36  where name='审核编号' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 37  where name='生产厂' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 38  where name='经销商' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 39  where name='合同号' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            strSql.Append("update TX_ProjectBasicInfo set orderid= 40  where name='技术负责人' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");
            // The last statement: 制表人 under 基本信息 ends with orderid 41, replacing the 22 set
            // earlier.
            strSql.Append("update TX_ProjectBasicInfo set orderid= 41  where name='制表人' and parentid in (select guid from TX_ProjectBasicInfo where name='基本信息');");

            

            // The whole script is sent once to the project database. No statement has a
            // ProjectFileId condition, so every project stored in that database is updated.
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 创建基本信息附加数据表
        /// </summary>
        /// <param name="projectDB"></param>
        public void CreateTableBasicInfoExtern(string projectDB)
        {
            // Copies TX_ProjectBasicInfoExtern from the database file named by projectDB into the
            // project database, in the same way CreateTableVER copies TX_ProjectVER: the file is
            // attached as mydb, then a create table ... as select runs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("ATTACH DATABASE @tempaletDB AS mydb;");
            // The new table gets the column names and all rows but no constraints or indexes, and
            // the statement fails if TX_ProjectBasicInfoExtern already exists in the project
            // database.
            strSql.Append(" create table TX_ProjectBasicInfoExtern as select * from mydb.TX_ProjectBasicInfoExtern  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tempaletDB", DbType.String)			};
            // projectDB is the path of the file to attach, bound as the @tempaletDB parameter of
            // the ATTACH statement.
            parameters[0].Value = projectDB;
            // Both statements go to the project database in one call, whatever _isProjectDal
            // holds.
            DbHelperSQLiteForProject.ExecuteSql(strSql.ToString(), parameters);
        }
    }
}
