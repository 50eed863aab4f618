/*
 * Forwards create, read, update and delete calls for file-index records keyed by an int Id to a
 * data-access object supplied by the factory, and returns the dal's results unchanged. List reads
 * come back either as the raw DataSet or as models mapped from its first table. The mapping skips
 * rows the dal maps to null. The class holds no state of its own besides the dal, and unlike
 * several sibling classes it has no cached lookup.
 */
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_FileIndex
	/// </summary>
    public class TX_FileIndex
	{
        /// <summary>
        /// One data-access instance per business object, created at construction and shared by
        /// every method here.
        /// </summary>
        private readonly BELMETRO.IDAL.ITX_FileIndex dal = BELMETRO.DALFactory.DataAccess.CreateTX_FileIndex();
        public TX_FileIndex()
        { }
        #region  BasicMethod

        /// <summary>
        /// 获取最大的编号
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Id)
        {
            return dal.Exists(Id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BELMETRO.Model.TX_FileIndex model)
        {
            return dal.Add(model);
        }

        /// <summary>
		/// 添加所有数据
		/// </summary>
		public int AddList(string dbfilePath,string templateRootId,int isTemplate)
        {
            // AddList and AddProjectList pass the same three arguments unchanged to two different
            // dal methods. The int each returns comes straight from the dal.
            return dal.AddList(dbfilePath,templateRootId,isTemplate);
        }


        /// <summary>
		/// 添加所有数据
		/// </summary>
		public int AddProjectList(string dbfilePath,string templateRootId, int isTemplate)
        {
            return dal.AddProjectList(dbfilePath,templateRootId,isTemplate);
        }

        /// <summary>
        /// Returns nothing, so callers get no count or status, and any exception from the dal
        /// reaches the caller.
        /// </summary>
        public void ClearupData()
        {
             dal.ClearupData();
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BELMETRO.Model.TX_FileIndex model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Id)
        {

            return dal.Delete(Id);
        }

        /// <summary>
        /// Takes a filter string, while DeleteList below takes an id-list string; both pass their
        /// argument on untouched.
        /// </summary>
        public bool DeleteAllList(string strWhere)
        {
            return dal.DeleteAllList(strWhere);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            return dal.DeleteList(Idlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELMETRO.Model.TX_FileIndex GetModel(int Id)
        {

            return dal.GetModel(Id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<BELMETRO.Model.TX_FileIndex> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads only the first table of the DataSet, which must exist or the indexer throws.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获取实体类
        /// </summary>
        public System.Collections.Generic.List<BELMETRO.Model.TX_FileIndex> DataTableToList(DataTable dt)
        {
            System.Collections.Generic.List<BELMETRO.Model.TX_FileIndex> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_FileIndex>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                BELMETRO.Model.TX_FileIndex model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // A row that the dal maps to null is left out rather than added as a null
                    // entry. An empty table yields an empty list.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        #region 扩展方法

        /// <summary>
        /// The only lookup here keyed by name rather than by Id. Whatever the dal returns is handed
        /// back as is.
        /// </summary>
        public BELMETRO.Model.TX_FileIndex GetModelByName(string name)
        {
            return dal.GetModelByName(name);
        }

        #endregion

        #endregion  BasicMethod
    }
}
