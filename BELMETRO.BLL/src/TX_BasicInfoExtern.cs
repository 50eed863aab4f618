/*
 * Gives callers one object per table for the external basic-info record, with every database
 * operation forwarded to a data-access object built by the factory. Add, Update, Delete and
 * GetModel take no key, so each works on whatever single record the data layer chooses.
 * GetModelByCache puts a memory cache in front of GetModel. GetModelList and GetProjectBasicList
 * run the same dal.GetList query. They then map the first returned table into two different model
 * types, using two different row mappers.
 */
using System;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_BasicInfoExtern
	/// </summary>
	public class TX_BasicInfoExtern
	{
        /// <summary>
        /// The data-access object is created once, when this instance is created, and every method
        /// below goes through it; no call passes it in or replaces it.
        /// </summary>
        private readonly BELMETRO.IDAL.ITX_BasicInfoExtern dal = BELMETRO.DALFactory.DataAccess.CreateTX_BasicInfoExtern();
		public TX_BasicInfoExtern()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_BasicInfoExtern model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_BasicInfoExtern model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete()
		{
			return dal.Delete();
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_BasicInfoExtern GetModel()
		{
			return dal.GetModel();
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_BasicInfoExtern GetModelByCache()
		{
			// The key has no id appended, so all callers share one cache entry for the single
			// keyless model that GetModel returns.
			string CacheKey = "TX_BasicInfoExternModel-" ;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any exception from the load or the config read is swallowed. If GetModel throws,
				// null is returned. If only the config read or SetCache throws, the loaded model
				// is still returned but is not cached.
				try
				{
					objModel = dal.GetModel();
					if (objModel != null)
					{
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (BELMETRO.Model.TX_BasicInfoExtern)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_BasicInfoExtern> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is read, so the DataSet from dal.GetList must hold at least one table
			// or the indexer throws.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_BasicInfoExtern> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_BasicInfoExtern> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_BasicInfoExtern>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_BasicInfoExtern model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows are mapped in table order. Any row the mapper turns into null is
					// dropped, so the list can be shorter than the row count. Zero rows give an
					// empty list, not null.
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

        /// <summary>
        /// Uses the same query as GetModelList, but each row goes through DataRowToPBModel,
        /// producing TX_ProjectBasicInfoExtern items instead.
        /// </summary>
        public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfoExtern> GetProjectBasicList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToPBList(ds.Tables[0]);
        }


        public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfoExtern> DataTableToPBList(DataTable dt)
        {
            System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfoExtern> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfoExtern>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                BELMETRO.Model.TX_ProjectBasicInfoExtern model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToPBModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
		#endregion  BasicMethod
	}
}
