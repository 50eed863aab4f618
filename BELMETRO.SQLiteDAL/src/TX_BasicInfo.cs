/*
 * Reads and writes the TX_BasicInfo tree table of a SQLite template database through
 * DbHelperSQLiteForTemplate. Each row is keyed by Guid and points at its parent through ParentId.
 * Single-row methods build a parameterized statement, run it at once, and map result rows back
 * into models through DataRowToModel or DataRowToPBModel. Project copying works differently:
 * Attach, CreateMainBasicInfoSql, CreateBasicInfoSql and Detach only add entries to the shared
 * queuedSql dictionary. ExecuteSqlTran then hands that dictionary to the helper in one
 * transactional call, and ClearSql empties it for the next batch. The remaining methods are upkeep
 * sent as multi-statement text: adding columns, copying rows or tables from an attached template
 * file, retyping rows, and setting fixed display orders and dna codes by node name.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using BELMETRO.IDAL;
using BELMETRO.DBUtility;//Please add references
using System.Collections.Generic;
using System.Collections;
using BELMETRO.Model;
using BELMETRO.Common;
namespace BELMETRO.SQLiteDAL
{
	/// <summary>
	/// 数据访问类:TX_BasicInfo（SQLite）
	/// </summary>
	public class TX_BasicInfo:ITX_BasicInfo
	{      
        /// <summary>
        /// Queued statements for the project copy, keyed by StringBuilder instance, so two queued
        /// statements with the same SQL text never collide. The queue persists across calls until
        /// ClearSql empties it.
        /// </summary>
        private readonly Dictionary<StringBuilder, SQLiteParameter[]> queuedSql = new Dictionary<StringBuilder, SQLiteParameter[]>();//insert into project

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Guid)
		{
			// Existence is checked by Guid alone.
			StringBuilder strSql=new StringBuilder();
			// count(1) counts the matching rows. The bool comes from
			// DbHelperSQLiteForTemplate.Exists, which receives this count query, so several rows
			// sharing one Guid still yield a single yes or no.
			strSql.Append("select count(1) from TX_BasicInfo");
			strSql.Append(" where Guid=@Guid ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
			// The id is bound as a parameter rather than joined into the text, so an id that
			// contains a quote is still compared as plain text against the Guid column.
			parameters[0].Value = Guid;

			return DbHelperSQLiteForTemplate.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_BasicInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// The column list, the placeholder list and the parameter array must stay in step.
			// Adding a column means changing all three here, and also Update, AddList, GetModel,
			// GetList and both row mappers, which name the same twelve columns.
			strSql.Append("insert into TX_BasicInfo(");
			strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,FileData,OrderId,Dna)");
			strSql.Append(" values (");
			strSql.Append("@Guid,@Name,@BasicInfoType,@ParentId,@IsRoot,@Content,@CreateDate,@ModifyDate,@IsDeleted,@FileData,@OrderId,@Dna)");
			// Placeholders are matched to parameters by name when the statement runs, but the
			// Value assignments below go by array index. The order of this array is therefore what
			// ties parameters[9] to FileData. FileData's size is set to int.MaxValue, the largest
			// size an int allows.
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
                    new SQLiteParameter("@FileData",DbType.Binary,int.MaxValue),
                    new SQLiteParameter("@OrderId", DbType.Int32,8),
                    new SQLiteParameter("@Dna", DbType.String)};
			// Indexes follow the array above: 0 is Guid, 4 is IsRoot, 9 is FileData and 11 is Dna.
			// Inserting a new parameter in the middle shifts every later index.
			parameters[0].Value = model.Guid;
			parameters[1].Value = model.Name;
			parameters[2].Value = model.BasicInfoType;
			parameters[3].Value = model.ParentId;
			parameters[4].Value = model.IsRoot;
			parameters[5].Value = model.Content;
			parameters[6].Value = model.CreateDate;
			parameters[7].Value = model.ModifyDate;
			parameters[8].Value = model.IsDeleted;
            parameters[9].Value = model.FileData;
            parameters[10].Value = model.OrderId;
            parameters[11].Value = model.Dna;
            // Returns true only when a row was actually written.
            int rows = DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
            // The helper's return value is read as the affected row count. A single-row insert
            // that succeeds reports 1, which gives true.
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
		public bool Update(BELMETRO.Model.TX_BasicInfo model)
		{
			// Every column except Guid is overwritten from the model. Fields the caller left at
			// their defaults are written as those defaults, so callers normally load the row with
			// GetModel, change it and pass it back.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TX_BasicInfo set ");
			strSql.Append("Name=@Name,");
			strSql.Append("BasicInfoType=@BasicInfoType,");
			strSql.Append("ParentId=@ParentId,");
			strSql.Append("IsRoot=@IsRoot,");
			strSql.Append("Content=@Content,");
			strSql.Append("CreateDate=@CreateDate,");
			strSql.Append("ModifyDate=@ModifyDate,");
            strSql.Append("IsDeleted=@IsDeleted," );
            strSql.Append("FileData=@FileData,");
            strSql.Append("OrderId=@OrderId," );
            strSql.Append("Dna=@Dna");
			// Guid is only the match key and is never changed by this statement, so renaming a
			// node's key takes a Delete followed by an Add.
			strSql.Append(" where Guid=@Guid ");
			// Unlike Add, Guid comes last here. parameters[11] is the key, and indexes 0 to 10 are
			// one lower than the same fields in Add; for example, FileData is index 8 here and 9
			// there.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@IsRoot", DbType.Boolean,1),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
                    new SQLiteParameter("@FileData",DbType.Binary,int.MaxValue),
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
            parameters[8].Value = model.FileData;
            parameters[9].Value = model.OrderId;
            parameters[10].Value = model.Dna;
            parameters[11].Value = model.Guid;

            // Returns false when no row has model.Guid, since nothing is inserted in that case.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Guid)
		{
			
			// Only the row with this exact Guid is removed. Its children keep a ParentId that no
			// longer points at a row. DeleteListByParent removes a node together with its direct
			// children.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TX_BasicInfo ");
			strSql.Append(" where Guid=@Guid ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
			parameters[0].Value = Guid;

			// true means at least one row was removed. An unknown Guid gives false rather than an
			// exception.
			int rows=DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(),parameters);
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
		public bool DeleteList(string Guidlist )
		{
			// Builds a parameterized IN list from a comma-separated string, so no id text is ever
			// joined into the SQL itself.
			StringBuilder strSql=new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			StringBuilder names = new StringBuilder();
			// Ids may be quoted and padded. For example, "'a', \"b\",,c" yields three parameters:
			// @Guid0='a', @Guid1='b' and @Guid2='c'. Empty items are skipped.
			foreach (string item in Guidlist.Split(','))
			{
				// Trimming runs three times: outer spaces, then quote marks, then spaces that were
				// inside the quotes. For example, " 'x ' " becomes "'x '", then "x ", then "x".
				string id = item.Trim().Trim('\'', '"').Trim();
				// An item made only of spaces or quote marks, such as ' ' or "", trims to nothing
				// and is skipped here in the same way as an empty item between two commas.
				if (id.Length == 0)
				{
					continue;
				}
				// The name is numbered from the running parameter count, so each name is unique
				// within the statement.
				string name = "@Guid" + parameters.Count;
				// A comma goes before every name except the first, so three ids give the text
				// "@Guid0,@Guid1,@Guid2".
				if (names.Length > 0)
				{
					names.Append(",");
				}
				names.Append(name);
				// Each value is bound as DbType.String, so the ids are compared as text against
				// Guid, just as in Exists and Delete.
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.String);
				parameter.Value = id;
				parameters.Add(parameter);
			}
			strSql.Append("delete from TX_BasicInfo ");
			// When no usable id remains, names is empty and the clause becomes "in ()". SQLite
			// accepts this and it matches no row, so the method returns false.
			strSql.Append(" where Guid in (" + names.ToString() + ")  ");
			// A repeated id gets its own parameter each time, but a row can be deleted only once.
			// The affected count can therefore be lower than the number of ids and still be above
			// zero.
			int rows=DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
		public BELMETRO.Model.TX_BasicInfo GetModel(string Guid)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The twelve columns are named explicitly. DataRowToModel reads them by name, so their
			// order here does not matter to it, but each of them must be present or the row
			// indexer throws.
			strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,FileData,OrderId,Dna from TX_BasicInfo ");
			strSql.Append(" where Guid=@Guid ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Guid", DbType.String)			};
			parameters[0].Value = Guid;

			BELMETRO.Model.TX_BasicInfo model=new BELMETRO.Model.TX_BasicInfo();
			// Query returns a DataSet whose first table holds the result. If several rows share
			// the Guid, only the first one is mapped and the rest are ignored.
			DataSet ds=DbHelperSQLiteForTemplate.Query(strSql.ToString(),parameters);
			// Returns null when no row matches, not an empty model.
			if(ds.Tables[0].Rows.Count>0)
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
		public BELMETRO.Model.TX_BasicInfo DataRowToModel(DataRow row)
		{
			// A null row gives a model with default values.
			BELMETRO.Model.TX_BasicInfo model=new BELMETRO.Model.TX_BasicInfo();
			// Each column is read by name. A row that lacks any of these twelve columns throws
			// from the DataRow indexer, so whatever query produced the row must select all of
			// them.
			if (row != null)
			{
				// A DBNull cell passes the null check, and for text columns ToString turns it into
				// an empty string.
				if(row["Guid"]!=null)
				{
					model.Guid=row["Guid"].ToString();
				}
				if(row["Name"]!=null)
				{
					model.Name=row["Name"].ToString();
				}
				// DBNull and empty cells are skipped, leaving the model default. A non-numeric
				// text value throws in int.Parse.
				if(row["BasicInfoType"]!=null && row["BasicInfoType"].ToString()!="")
				{
					model.BasicInfoType=int.Parse(row["BasicInfoType"].ToString());
				}
				if(row["ParentId"]!=null)
				{
					model.ParentId=row["ParentId"].ToString();
				}
				if(row["IsRoot"]!=null && row["IsRoot"].ToString()!="")
				{
					// "1" and "true" in any letter case read as true; any other non-empty value
					// reads as false.
					if((row["IsRoot"].ToString()=="1") || (row["IsRoot"].ToString().ToLower()=="true"))
					{
						model.IsRoot=true;
					}
					else
					{
						model.IsRoot=false;
					}
				}
				if(row["Content"]!=null)
				{
					model.Content=row["Content"].ToString();
				}
				// Dates are read back through text. The cell is printed with ToString under the
				// current culture and parsed again by DateTime.Parse, so printing and parsing use
				// the same culture settings.
				if(row["CreateDate"]!=null && row["CreateDate"].ToString()!="")
				{
					model.CreateDate=DateTime.Parse(row["CreateDate"].ToString());
				}
				if(row["ModifyDate"]!=null && row["ModifyDate"].ToString()!="")
				{
					model.ModifyDate=DateTime.Parse(row["ModifyDate"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"].ToString()!="")
				{
					// IsDeleted follows the same rule as IsRoot. A Boolean cell prints as "True",
					// which lowers to "true" and reads as true; an integer cell holding 0 prints
					// "0" and reads as false.
					if((row["IsDeleted"].ToString()=="1") || (row["IsDeleted"].ToString().ToLower()=="true"))
					{
						model.IsDeleted=true;
					}
					else
					{
						model.IsDeleted=false;
					}
				}
                // A byte array never prints as an empty string, so any non-null blob is taken;
                // DBNull is skipped.
                if (row["FileData"] != null && row["FileData"].ToString() != "")
                {
                    // The cast needs the cell to hold a byte array. A text value stored in
                    // FileData would pass the empty-string check above and then throw here.
                    model.FileData = (byte[])row["FileData"];
                }
                if (row["OrderId"] != null && row["OrderId"].ToString() != "")
                {
                    // As with BasicInfoType, int.Parse throws for non-numeric text, and also for a
                    // stored integer outside the Int32 range, because the value is printed and
                    // parsed back as a 32-bit int.
                    model.OrderId = int.Parse(row["OrderId"].ToString());
                }
                if (row["Dna"] != null)
                {
                    model.Dna = row["Dna"].ToString();
                }
			}
			// A model is returned even for a null row, so from the result alone callers cannot
			// tell a missing row from one whose columns were all empty.
			return model;
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_ProjectBasicInfo DataRowToPBModel(DataRow row)
        {
            // Same mapping as DataRowToModel, but into the project model.
            BELMETRO.Model.TX_ProjectBasicInfo model = new BELMETRO.Model.TX_ProjectBasicInfo();
            // Only the twelve TX_BasicInfo columns are read. The project table's BasicInfoId and
            // ProjectFileId columns, which CreateBasicInfoSql fills, are not mapped here.
            if (row != null)
            {
                if (row["Guid"] != null)
                {
                    model.Guid = row["Guid"].ToString();
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                // This mapper is a separate copy of DataRowToModel. A change to how one of them
                // reads a column has to be made in the other as well, or the two models will
                // disagree for the same row.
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
                    // The same boolean rule applies here: "1" or any letter case of "true" gives
                    // true, and any other non-empty text gives false.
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
                    // Dates are parsed under the current culture, exactly as in DataRowToModel.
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
                if (row["FileData"] != null && row["FileData"].ToString() != "")
                {
                    // The same byte-array cast applies, so a non-blob value in FileData throws
                    // here as well.
                    model.FileData = (byte[])row["FileData"];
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            // The column list matches GetModel's, so each row of the returned DataSet can be
            // passed straight to DataRowToModel.
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted ,FileData,OrderId,Dna");
			strSql.Append(" FROM TX_BasicInfo ");
			// strWhere is appended as raw SQL text. An empty or blank filter returns every row,
			// and a null filter throws.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// No parameters are passed, so any values in the filter must be written into strWhere
			// as literals by the caller.
			return DbHelperSQLiteForTemplate.Query(strSql.ToString());
		}

        /// <summary>
		/// 获得记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM TX_BasicInfo ");
			// The filter is applied the same way as in GetList, so for the same strWhere the count
			// equals the number of rows GetList returns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQLiteForTemplate.GetSingle(strSql.ToString());
			// A null result counts as 0.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// SQLite returns count(1) as a 64-bit integer. Convert.ToInt32 narrows it and
				// would throw above Int32.MaxValue.
				return Convert.ToInt32(obj);
			}
		}

        /// <summary>
        /// 根據ParentId获得数据列表
        /// </summary>
        public DataSet GetListByParentId(string parentId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,FileData,OrderId,Dna from TX_BasicInfo");
            // Only direct children are returned.
            strSql.Append(" where parentid = @parentid ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@parentid", DbType.String)			};
            parameters[0].Value = parentId;
            // Returns the raw DataSet. Each of its rows carries the full column list, so it can be
            // mapped with DataRowToModel.
            return DbHelperSQLiteForTemplate.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 批量刪除
        /// </summary>
        public void DeleteListByParent(string parentId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TX_BasicInfo ");
            // Removes the node and its direct children only; rows further down the tree keep their
            // ParentId.
            strSql.Append(" where ParentId = @parentId or guid = @parentId  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@parentId", DbType.String)			};
            parameters[0].Value = parentId;
            // The affected row count is discarded, so the caller gets no signal when nothing
            // matched parentId.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Queues, without running, a copy of every direct child of basicInfo into the attached
        /// project table mydb.TX_ProjectBasicInfo. The copied Guid is also written to BasicInfoId,
        /// ProjectFileId gets the project's id, and both dates are reset to the current time.
        /// </summary>
        public void CreateBasicInfoSql(string basicInfo, BELMETRO.Model.TX_ProjectDetail project)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into mydb.TX_ProjectBasicInfo(");
            strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna)");
            // The select list pairs with the insert column list by position, not by name. Both
            // lists must keep the same fourteen entries in the same order; moving one entry shifts
            // every later value into the wrong column.
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,@CreateDate,@ModifyDate,IsDeleted,Guid,@projectId,FileData,OrderId,Dna from TX_BasicInfo");
            // Only rows whose ParentId equals basicInfo are copied, not grandchildren, so copying
            // a deeper level takes one call per parent. The trailing semicolon ends this statement
            // within the queued batch.
            strSql.Append(" where ParentId = @ParentId;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@projectId", DbType.String),
					new SQLiteParameter("@ParentId", DbType.String)
                                          };
            // Round-tripping through the sortable "s" format drops fractions of a second, e.g.
            // 10:15:30.789 becomes 10:15:30.
            parameters[0].Value = Convert.ToDateTime((DateTime.Now).ToString("s"));
            // This value is read separately from the one above. If the clock passes a second
            // boundary between the two reads, ModifyDate ends up one second later than CreateDate.
            parameters[1].Value = Convert.ToDateTime((DateTime.Now).ToString("s"));
            // ProjectGuidId is read here, so a null project throws NullReferenceException before
            // anything is queued.
            parameters[2].Value = project.ProjectGuidId;
            parameters[3].Value = basicInfo;
            // Nothing runs here; ExecuteSqlTran sends the whole queue in one transaction.
            queuedSql.Add(strSql, parameters);
        }
        /// <summary>
        /// Same copy as CreateBasicInfoSql, but it matches the node whose guid is basicInfo rather
        /// than its children, so the parent row itself is copied.
        /// </summary>
        public void CreateMainBasicInfoSql(string basicInfo, BELMETRO.Model.TX_ProjectDetail project)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into mydb.TX_ProjectBasicInfo(");
            strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna)");
            // This uses the same positional pairing as CreateBasicInfoSql, so both column lists
            // must also change together here.
            strSql.Append("select Guid,Name,BasicInfoType,ParentId,IsRoot,Content,@CreateDate,@ModifyDate,IsDeleted,Guid,@projectId ,FileData,OrderId,Dna from TX_BasicInfo");
            // Called with the same basicInfo as CreateBasicInfoSql, it copies the node itself
            // while that method copies its direct children. Together they put the node and its
            // first level below it into the project table.
            strSql.Append(" where guid = @BasicInfoId;");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@projectId", DbType.String),
					new SQLiteParameter("@BasicInfoId", DbType.String)
                                          };
            // The timestamps are taken when the statement is queued, not when ExecuteSqlTran runs,
            // so a batch queued well before it runs carries the earlier time.
            parameters[0].Value = Convert.ToDateTime((DateTime.Now).ToString("s"));
            parameters[1].Value = Convert.ToDateTime((DateTime.Now).ToString("s"));
            parameters[2].Value = project.ProjectGuidId;
            parameters[3].Value = basicInfo;
            // Each call uses a new StringBuilder as its key, so calling twice with the same
            // arguments queues two identical inserts rather than replacing the first.
            queuedSql.Add(strSql, parameters);
        }
        /// <summary>
        /// 清除所有sql集合
        /// </summary>
        public void ClearSql()
        {
            // Call this between batches; otherwise statements already run are sent again on the
            // next ExecuteSqlTran.
            queuedSql.Clear();
        }

        /// <summary>
        /// 执行所有sql
        /// </summary>
        public void ExecuteSqlTran()
        {
            // An empty queue never reaches the helper.
            if (queuedSql.Count > 0)
            {
                // The helper receives the dictionary itself. The queue is not emptied here, so the
                // same entries are still queued after the call returns.
                DbHelperSQLiteForTemplate.ExecuteSqlTran(queuedSql);
            }
        }
        /// <summary>
        /// 附带文件
        /// </summary>
        public bool Attach(string filePath)
        {
            StringBuilder strSql = new StringBuilder();
            // Only queued, so the mydb alias exists only while the queued batch runs. This method
            // always returns true, whatever the path is.
            strSql.Append(" ATTACH DATABASE @filePath AS mydb");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@filePath", DbType.String) 
                                          };
            // The path is bound as a parameter, so a path containing spaces or quote marks needs
            // no escaping in the SQL text.
            parameters[0].Value = filePath;
            queuedSql.Add(strSql, parameters);
            return true;

        }
        /// <summary>
        /// 分离文件
        /// </summary>
        public bool Detach(string dbName)
        {
            StringBuilder strSql = new StringBuilder();
            // Queued like Attach: the attachment lives only on the connection that runs the
            // queued batch, which detaches it after the batch's transaction.
            strSql.Append(" DETACH DATABASE @dbName");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@dbName",DbType.String)
                                          };
            // To undo Attach, the alias passed here must be "mydb", the name Attach gives the
            // file.
            parameters[0].Value = dbName;
            queuedSql.Add(strSql, parameters);
            return true;


        }

        /// <summary>
        /// 批量插入
        /// </summary>
        public void AddList(List<BELMETRO.Model.TX_BasicInfo> models)
        {
            // All rows are inserted through one transactional call. Each key is a new
            // StringBuilder, so identical SQL text for many models does not clash in the
            // Hashtable.
            Hashtable ht = new Hashtable();
            // Each pass builds a new StringBuilder and a new parameter array, so no key or
            // parameter object is shared between two queued inserts.
            StringBuilder strSql;
            SQLiteParameter[] parameters;
            // An empty list leaves the Hashtable empty, and it is still passed to the helper.
            // ExecuteSqlTran, by contrast, skips an empty queue.
            foreach (BELMETRO.Model.TX_BasicInfo model in models) 
            {
                strSql = new StringBuilder();
                strSql.Append("insert into TX_BasicInfo(");
                strSql.Append("Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,FileData,OrderId,Dna)");
                strSql.Append(" values (");
                strSql.Append("@Guid,@Name,@BasicInfoType,@ParentId,@IsRoot,@Content,@CreateDate,@ModifyDate,@IsDeleted,@FileData,@OrderId,@Dna)");
                parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Guid", DbType.String),
					new SQLiteParameter("@Name", DbType.String),
					new SQLiteParameter("@BasicInfoType", DbType.Int32,8),
					new SQLiteParameter("@ParentId", DbType.String),
					new SQLiteParameter("@IsRoot", DbType.Boolean,1),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@ModifyDate", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Boolean,1),
                    new SQLiteParameter("@FileData",DbType.Binary,int.MaxValue),
                    new SQLiteParameter("@OrderId", DbType.Int32,8),
                    new SQLiteParameter("@Dna", DbType.String)};
                // Values are bound in the same index order as in Add, so the two column lists must
                // stay identical.
                parameters[0].Value = model.Guid;
                parameters[1].Value = model.Name;
                parameters[2].Value = model.BasicInfoType;
                parameters[3].Value = model.ParentId;
                parameters[4].Value = model.IsRoot;
                parameters[5].Value = model.Content;
                parameters[6].Value = model.CreateDate;
                parameters[7].Value = model.ModifyDate;
                parameters[8].Value = model.IsDeleted;
                parameters[9].Value = model.FileData;
                parameters[10].Value = model.OrderId;
                parameters[11].Value = model.Dna;

                ht.Add(strSql, parameters);
                
            }

            // Runs at once and does not touch queuedSql, so it neither sends nor clears any
            // pending project batch.
            DbHelperSQLiteForTemplate.ExecuteSqlTran(ht);
        
        }
        /// <summary>
        /// 为TX_BasicInfo添加字段
        /// </summary>
        public void UpdateColumn()
        {
            StringBuilder strSql = new StringBuilder();
            // Meant for older databases that lack these columns. SQLite's ADD fails for a column
            // that already exists.
            strSql.Append("ALTER TABLE 'tx_basicinfo' ADD 'FileData' BLOB;");
            strSql.Append("ALTER TABLE 'tx_basicinfo' ADD 'OrderID' INTEGER;");
            strSql.Append("ALTER TABLE 'tx_basicinfo' ADD 'Dna' nvarchar(500);");
            // All three ALTER statements are sent as one command text in a single ExecuteSql call.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 批量更新entity部分值
        /// </summary>
        public void UpdateBasicType()
        {

            StringBuilder strSql = new StringBuilder();
            // The order matters. Type 418 is moved to -1 first, and then every other row becomes
            // 1. In the reverse order, the 418 rows would already be 1 and would never become -1.
            strSql.Append("update tx_basicinfo set basicinfotype = -1 where basicinfotype=418;");
            strSql.Append("update tx_basicinfo set basicinfotype = 1 where basicinfotype<>-1;");
            // A row with a NULL basicinfotype matches neither statement, because NULL compared
            // with 418 or with -1 is never true. Such a row keeps NULL.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="templateDB"></param>
        public void NewBasicInfo(string templateDB)
        {
            StringBuilder strSql = new StringBuilder();
            // The ATTACH is sent in the same command text as the statement that reads mydb.
            strSql.Append("ATTACH DATABASE @tempaletDB AS mydb;");
            // select * copies by column position, so both tables need the same columns in the same
            // order. Only types 3, 2 and 20 are copied.
            strSql.Append(" insert into tx_basicinfo select * from mydb.tx_basicinfo where basicinfotype IN (3,2,20)");
            // The placeholder in the text above is spelled @tempaletDB, and this parameter uses
            // the same name; the two must match exactly for the path to be bound.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tempaletDB", DbType.String)
                                          };
            parameters[0].Value = templateDB;
            // The attachment made in this call is not detached in this method.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新Root外键

        /// </summary>
        /// <param name="guid"></param>
        public void UpdateRootGuid(string guid)
        {
            StringBuilder strSql = new StringBuilder();
            // Every row whose parent is the fixed id is moved under the given guid; the parent row
            // itself is not changed.
            strSql.Append("update  tx_basicinfo set parentid =@guid where parentid='0337ff2e2745472a9958149e7febad23'");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@guid", DbType.String)
                                          };
            // Only the new parent is bound. The old parent id is a literal in the text, so callers
            // cannot choose which parent's children are moved.
            parameters[0].Value = guid;
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 是否存在该表TX_VER
        /// </summary>
        public bool ExistsTableVER(string tableName)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks up a table by name in the SQLite catalog of the template database.
            strSql.Append("SELECT count(*) FROM sqlite_master ");
            // name is compared with SQLite's default binary collation, so the match is
            // case-sensitive: "TX_VER" does not find a table stored as "tx_ver". Only the main
            // database's catalog is searched, not that of any attached database.
            strSql.Append(" WHERE type='table' AND name=@tableName; ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tableName", DbType.String)
                                          };
            // The table name is bound as a parameter, so any string can be passed without quoting.
            parameters[0].Value = tableName;

            return DbHelperSQLiteForTemplate.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 创建TX_VER表

        /// </summary>
        /// <param name="templateDB">模板库</param>
        public void CreateTableVER(string templateDB)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("ATTACH DATABASE @tempaletDB AS mydb;");
            // The new table takes its columns and rows from mydb.TX_VER. SQLite's create-as-select
            // does not carry over keys or constraints.
            strSql.Append(" create table TX_VER as select * from mydb.TX_VER  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tempaletDB", DbType.String)
                                          };
            parameters[0].Value = templateDB;
            // create table fails when TX_VER already exists, which ExistsTableVER("TX_VER") can
            // check beforehand.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 创建TX_BasicInfoExtern表

        /// </summary>
        /// <param name="templateDB"></param>
        public void CreateTableBasicInfoExtern(string templateDB)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("ATTACH DATABASE @tempaletDB AS mydb;");
            // Same as CreateTableVER, but for TX_BasicInfoExtern.
            strSql.Append(" create table TX_BasicInfoExtern as select * from mydb.TX_BasicInfoExtern  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@tempaletDB", DbType.String)
                                          };
            parameters[0].Value = templateDB;
            // The same precondition holds: TX_BasicInfoExtern must not yet exist in this database,
            // and the attached file must contain it.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString(), parameters);

        }

        /// <summary>
        /// 跟新单位名称 显示顺序
        /// </summary>
        public void UpdateAllOrder()
        {
            // Rows are matched by display name, so every row with that name is updated. Children
            // are found by their parent's name, not by guid. All statements run in the order they
            // are appended, so when two statements match the same row, the later one wins.
            StringBuilder strSql = new StringBuilder();
            // These first nine statements set only orderid and leave dna untouched. They give the
            // top-level groups the positions 0 to 8, and they match the name at any depth.
            strSql.Append("update TX_BasicInfo set orderid= 0 where name='基本信息' ;");
            strSql.Append("update TX_BasicInfo set orderid= 1 where name='建设单位';");
            strSql.Append("update TX_BasicInfo set orderid= 2 where name='监理单位';");
            strSql.Append("update TX_BasicInfo set orderid= 3 where name='施工单位【总承包单位】';");
            strSql.Append("update TX_BasicInfo set orderid= 4 where name='设计单位';");
            strSql.Append("update TX_BasicInfo set orderid= 5 where name='勘察单位';");
            strSql.Append("update TX_BasicInfo set orderid= 6 where name='公路表格配置';");
            strSql.Append("update TX_BasicInfo set orderid= 7 where name='水利专业';");
            strSql.Append("update TX_BasicInfo set orderid= 8 where name='分部（子分部）工程信息';");

            // From here most statements also set dna and limit the match to rows whose parent
            // carries the named group. The same name under a different parent is left alone, so
            // 单位名称, which appears under several unit groups, is reached only through its own
            // group's statement.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0101' where name='单位工程名称' and parentid  in (select guid from TX_BasicInfo where name='基本信息');");
            // 工程名称 under 基本信息 gets 0 here and the same order and dna again in the later 基本信息
            // block, so that second pass changes nothing for it.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0101' where name='工程名称' and parentid  in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0101' where name='工程项目名称' and parentid  in (select guid from TX_BasicInfo where name='基本信息');");
            // 单位工程名称 and 单位（子单位）工程名称 are different names, so each gets its own order: 0 and 1
            // respectively in this block.
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p0102'  where name='单位（子单位）工程名称' and  parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            // 结构类型 is given 3 here, but the second 基本信息 block moves it to 6. Because that block
            // runs later, it ends at 6. Its dna stays p0104, since both statements write that
            // value.
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0104' where name='结构类型' and parentid   in (select guid  from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 4 ,dna='p0105' where name='工程地址' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            // Orders in this block leave gaps (9, 11, 13, then 17), and no statement here fills
            // them.
            strSql.Append("update TX_BasicInfo set orderid= 9,dna='p0110'  where name='施工许可证号' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 11,dna='p0112'  where name='工程造价' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 13,dna='p0114'  where name='建筑面积' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            
            strSql.Append("update TX_BasicInfo set orderid= 17,dna='p0122'  where name='层数' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 18,dna='p0123'  where name='人防等级' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 19,dna='p0124'  where name='抗震等级' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 20,dna='p0125'  where name='市政专业' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 21,dna='p0126'  where name='建设用途' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            // 制表人 gets 22 here and 41 in the second 基本信息 block. That block runs later and decides
            // its final order.
            strSql.Append("update TX_BasicInfo set orderid= 22,dna='p0127'  where name='制表人' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            // 专业工长（施工员） appears only in this block and keeps 23. The name 专业工长, without the
            // bracketed text, is a separate row and gets 29 later.
            strSql.Append("update TX_BasicInfo set orderid= 23,dna='p0128'  where name='专业工长（施工员）' and   parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 24,dna='p0129'  where name='工期' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 25,dna='p0130'  where name='计划竣工日期' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 26,dna='p0131'  where name='计划开工日期' and parentid   in (select guid from TX_BasicInfo where name='基本信息');");

            // In the 建设单位 group the orders run 0, 2, 3, 6, 5. 邮编 (5) therefore sorts before 联系电话
            // (6) even though it is appended after it, and order 1 is not used.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0201' where name='单位名称' and parentid   in (select guid from TX_BasicInfo where name='建设单位');");
            strSql.Append("update TX_BasicInfo set orderid= 2,dna='p0203'  where name='项目负责人' and parentid   in (select guid from TX_BasicInfo where name='建设单位');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0205' where name='单位地址' and parentid   in (select guid from TX_BasicInfo where name='建设单位');");
            strSql.Append("update TX_BasicInfo set orderid= 6 ,dna='p0207' where name='联系电话' and parentid   in (select guid from TX_BasicInfo where name='建设单位');");
            strSql.Append("update TX_BasicInfo set orderid= 5,dna='p0206'  where name='邮编' and parentid   in (select guid from TX_BasicInfo where name='建设单位');");
            
            // The 监理单位 children take the unbroken run 0 to 6 in the order they are written.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0301' where name='单位名称' and parentid   in (select guid from TX_BasicInfo where name='监理单位');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p0302'  where name='法人（法人代表）' and parentid   in (select guid from TX_BasicInfo where name='监理单位');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p0303' where name='单位地址' and parentid   in (select guid from TX_BasicInfo where name='监理单位');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0304' where name='邮编' and parentid   in (select guid from TX_BasicInfo where name='监理单位');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p0305'  where name='联系电话' and parentid   in (select guid from TX_BasicInfo where name='监理单位');");
            strSql.Append("update TX_BasicInfo set orderid= 5,dna='p0306'  where name='监理工程师' and parentid   in (select guid from TX_BasicInfo where name='监理单位');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p0307'  where name='总监理工程师' and parentid  in (select guid from TX_BasicInfo where name='监理单位');");
            
            // The 施工单位【总承包单位】 children take 0 to 10 in written order. Its 单位名称 is a different row
            // from the 单位名称 rows of the other unit groups because the parent filter differs.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0401' where name='单位名称' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p0402'  where name='法人（法人代表）' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p0403' where name='技术部门负责人' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0404' where name='项目经理' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p0405'  where name='项目技术负责人' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 5,dna='p0406'  where name='质检员' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p0407'  where name='质量部门负责人' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 7,dna='p0408'  where name='专业工长（施工员）' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 8,dna='p0409'  where name='单位地址' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 9,dna='p0410'  where name='邮编' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");
            strSql.Append("update TX_BasicInfo set orderid= 10,dna='p0411'  where name='联系电话' and parentid   in (select guid from TX_BasicInfo where name='施工单位【总承包单位】');");

            // 设计单位 repeats the 建设单位 layout: orders 0, 2, 3, 6, 5, with 1 unused.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0501' where name='单位名称' and parentid   in (select guid from TX_BasicInfo where name='设计单位');");
            strSql.Append("update TX_BasicInfo set orderid= 2,dna='p0502'  where name='项目负责人' and parentid   in (select guid from TX_BasicInfo where name='设计单位');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0503' where name='单位地址' and parentid   in (select guid from TX_BasicInfo where name='设计单位');");
            strSql.Append("update TX_BasicInfo set orderid= 6 ,dna='p0504' where name='联系电话' and parentid   in (select guid from TX_BasicInfo where name='设计单位');");
            strSql.Append("update TX_BasicInfo set orderid= 5,dna='p0505'  where name='邮编' and parentid   in (select guid from TX_BasicInfo where name='设计单位');");
            
            // 勘察单位 uses the same 0, 2, 3, 6, 5 layout as 设计单位.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0601' where name='单位名称' and parentid   in (select guid from TX_BasicInfo where name='勘察单位');");
            strSql.Append("update TX_BasicInfo set orderid= 2,dna='p0602'  where name='项目负责人' and parentid   in (select guid from TX_BasicInfo where name='勘察单位');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0603' where name='单位地址' and parentid   in (select guid from TX_BasicInfo where name='勘察单位');");
            strSql.Append("update TX_BasicInfo set orderid= 6 ,dna='p0604' where name='联系电话' and parentid   in (select guid from TX_BasicInfo where name='勘察单位');");
            strSql.Append("update TX_BasicInfo set orderid= 5,dna='p0605'  where name='邮编' and parentid   in (select guid from TX_BasicInfo where name='勘察单位');");
            
            // 公路表格配置's children take 0 to 6 in written order. Its 工程名称 is separate from the 工程名称
            // under 基本信息 because the parent filter differs.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0701' where name='工程名称' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p0702'  where name='承包单位' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p0703' where name='合同号' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0704' where name='桩号及部位' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p0705'  where name='编号' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p0706' where name='公路建设项目' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p0707'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='公路表格配置');");
            
            // From here each subsection's children share one set of seven names with orders 0 to
            // 6; only the parent name and the dna values change. The subsection node itself gets
            // its order in the 分部（子分部）工程信息 block further down.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0801' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p0802'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p0803' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0804' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p0805'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p0806' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p0808'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='市政工程');");
            
            // 地基与基础 repeats the seven-child pattern. Its children are found through the parent's
            // name, so the whole group is skipped if that node is named differently.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0901' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p0902'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p0903' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p0904' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p0905'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p0906' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p0908'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='地基与基础');");
            
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1001' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1002'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1003' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1004' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1005'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1006' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1008'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='砌体结构/砌体基础');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1101' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1102'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1103' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1104' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1105'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1106' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1108'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='混凝土结构/混凝土基础');");
            
            // 钢结构 follows the same seven-child pattern, ordered 0 to 6.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1201' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1202'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1203' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1204' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1205'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1206' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1208'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='钢结构');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1301' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1302'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1303' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1304' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1305'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1306' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1308'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='主体结构');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1401' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1402'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1403' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1404' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1405'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1406' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1408'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='建筑装饰装修');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1501' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1502'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1503' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1504' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1505'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1506' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1508'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='建筑屋面');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1601' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1602'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1603' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1604' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1605'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1606' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1608'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='通风与空调');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1701' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1702'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1703' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1704' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1705'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1706' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1708'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='建筑给水、排水及采暖');");

            // 建筑智能's children are updated here and again in a later block with different dna
            // values. The later block runs afterwards, so its values remain; for example,
            // 施工执行标准名称及编号 under 建筑智能 ends with dna p2901, not p1701.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1701' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1702'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1703' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1704' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1705'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1706' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1708'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1801' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1802'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1803' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1804' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1805'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1806' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1808'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='建筑电气');");
            
            // 电梯 follows the seven-child pattern, with its 项目法人 at order 6.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p1901' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='电梯');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p1902'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='电梯');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p1903' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='电梯');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p1904' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='电梯');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p1905'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='电梯');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p1906' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='电梯');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p1919'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='电梯');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2001' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2002'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2003' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2004' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2005'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2006' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2020'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='自动喷水灭火系统');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2101' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2102'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2103' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2104' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2105'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2106' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2121'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='节能工程');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2201' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2202'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2203' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2204' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2205'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2206' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2222'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='高级装饰');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2301' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2302'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2303' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2304' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2305'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2306' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2323'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='人防工程');");
            
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2401' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2402'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2403' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2404' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2405'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2406' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2424'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='消防系统');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2501' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2502'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2503' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2504' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2505'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2506' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2525'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='燃气系统');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2601' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2602'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2603' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2604' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2605'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2606' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2626'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='古建园林');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2701' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2702'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2703' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2704' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2705'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2706' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2727'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='给排水管道工程');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2801' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2802'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2803' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2804' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2805'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2806' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2828'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='给排水构筑物工程');");

            // This is the second pass over 建筑智能's children. Because it comes later in the text,
            // these orders and dna values are the ones left after the run.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p2901' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p2902'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p2903' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p2904' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p2905'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p2906' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p2929'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='建筑智能');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p3001' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p3002'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p3003' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p3004' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p3005'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p3006' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p3030'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='有支护土方');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p3101' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p3102'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p3103' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p3104' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p3105'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p3106' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p3131'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='地基处理');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p3201' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='桩基');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p3202'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='桩基');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p3203' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='桩基');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p3204' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='桩基');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p3205'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='桩基');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p3206' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='桩基');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p3232'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='桩基');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p3301' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p3302'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p3303' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p3304' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p3305'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p3306' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p3333'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='地下防水');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p3401' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p3402'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p3403' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p3404' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p3405'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p3406' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p3434'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='无支护土方');");

            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p3501' where name='施工执行标准名称及编号' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p3502'  where name='分包技术负责人' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p3503' where name='分包单位负责人' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p3504' where name='分包单位' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p3505'  where name='施工班组长' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p3506' where name='分包项目经理' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p3535'  where name='项目法人' and parentid   in (select guid from TX_BasicInfo where name='地基及基础处理');");

            // The subsection nodes themselves are ordered 0 to 21 under 分部（子分部）工程信息. That node
            // gets 8 from the top-level statements at the start of this method.
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p4801' where name='市政工程' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 1,dna='p4802'  where name='地基与基础' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 2 ,dna='p4803' where name='砌体结构/砌体基础' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 3 ,dna='p4804' where name='混凝土结构/混凝土基础' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 4,dna='p4805'  where name='钢结构' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p4806' where name='主体结构' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 6,dna='p4848'  where name='建筑装饰装修' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 7,dna='p4811' where name='建筑屋面' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 8,dna='p4812'  where name='通风与空调' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 9 ,dna='p4813' where name='建筑给水、排水及采暖' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            // The 建筑智能 node itself gets order 10 here; the two earlier 建筑智能 blocks touched only
            // its children.
            strSql.Append("update TX_BasicInfo set orderid= 10 ,dna='p4814' where name='建筑智能' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 11,dna='p4815'  where name='建筑电气' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 12 ,dna='p4816' where name='电梯' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 13,dna='p4818'  where name='自动喷水灭火系统' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 14,dna='p4821' where name='节能工程' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 15,dna='p4822'  where name='高级装饰' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 16 ,dna='p4823' where name='人防工程' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 17 ,dna='p4824' where name='消防系统' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 18,dna='p4825'  where name='燃气系统' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 19,dna='p4826' where name='古建园林' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 20,dna='p4827'  where name='给排水管道工程' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            strSql.Append("update TX_BasicInfo set orderid= 21,dna='p4828'  where name='给排水构筑物工程' and parentid   in (select guid from TX_BasicInfo where name='分部（子分部）工程信息');");
            /*以下是Dna*/
            strSql.Append("update TX_BasicInfo set orderid= 0,dna='p0101' where name='工程名称' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // Only orderid is set; dna keeps its current value.
            strSql.Append("update TX_BasicInfo set orderid= 1 where name='工程地点' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // 工程地址 got 4 in the first 基本信息 block; this later statement moves it to 2 and keeps the
            // same dna.
            strSql.Append("update TX_BasicInfo set orderid= 2,dna='p0105' where name='工程地址' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 3 where name='工程类别' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // 工程造价 moves from 11 to 4 and keeps dna p0112.
            strSql.Append("update TX_BasicInfo set orderid= 4 ,dna='p0112' where name='工程造价' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 5 ,dna='p0122'  where name='结构层次' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 6 ,dna='p0104' where name='结构类型' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 7  where name='单位地址' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // 单位工程名称 was set to 0 with dna p0101 earlier; this statement changes both, to 8 and
            // p0102.
            strSql.Append("update TX_BasicInfo set orderid= 8 ,dna='p0102' where name='单位工程名称' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 9  ,dna='p0201' where name='建设单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // 建筑面积 moves from 13 to 10, with an unchanged dna.
            strSql.Append("update TX_BasicInfo set orderid= 10  ,dna='p0114' where name='建筑面积' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // There is no parent filter here, so every row named 验收部位 is updated, wherever it sits
            // in the tree.
            strSql.Append("update TX_BasicInfo set orderid= 11 ,dna='p0116' where name='验收部位';");
            // 施工班组长 under 基本信息 gets 11. That is the same order just given to 验收部位, so the two tie
            // if 验收部位 also sits under 基本信息.
            strSql.Append("update TX_BasicInfo set orderid= 11 where name='施工班组长' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 12 ,dna='p0401' where name='施工单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // 施工工长 receives the same dna as 专业工长 a few statements below, so the two names share
            // one code.
            strSql.Append("update TX_BasicInfo set orderid= 13  ,dna='p0408' where name='施工工长' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 14 where name='委托单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 15  where name='承包单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 16  where name='分包单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 17  where name='分包技术负责人' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 18 where name='分包项目经理' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 19  where name='分部工程名称' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 20 where name='总承包单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // 监理单位 here is a child of 基本信息, a different row from the top-level 监理单位, which was
            // given 2 at the start of this method.
            strSql.Append("update TX_BasicInfo set orderid= 21 ,dna='p0301'  where name='监理单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 22 ,dna='p0306' where name='监理工程师' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 23  where name='项目法人' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 24  where name='项目技术负责人' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 25  where name='项目经理' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 26  ,dna='p0601' where name='勘察单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 27  ,dna='p0501' where name='设计单位' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // The last statements in this block set only orderid, so those rows keep whatever dna
            // they already had.
            strSql.Append("update TX_BasicInfo set orderid= 28  ,dna='p0103'  where name='执行标准' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 29  ,dna='p0408' where name='专业工长' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 30  where name='资料员签章' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 31  where name='资质等级' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 32  where name='安全员' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 33  where name='版权信息' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 34  where name='编号' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 35  where name='编制人' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 36  where name='审核编号' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 37  where name='生产厂' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 38  where name='经销商' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 39  where name='合同号' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            strSql.Append("update TX_BasicInfo set orderid= 40  where name='技术负责人' and parentid in (select guid from TX_BasicInfo where name='基本信息');");
            // As the last statement that touches 制表人 under 基本信息, this fixes its order at 41.
            strSql.Append("update TX_BasicInfo set orderid= 41  where name='制表人' and parentid in (select guid from TX_BasicInfo where name='基本信息');");

            // Every statement goes out as one command text in one ExecuteSql call and runs in
            // written order. A name that matches no row updates nothing, so a tree missing some of
            // these nodes is not an error.
            DbHelperSQLiteForTemplate.ExecuteSql(strSql.ToString());

        }
        

	}
}
