/*
 * Forwards operations on project-detail records, keyed by a string ProjectGuidId, to a data-access
 * object made by the factory. GetModelByCache caches each loaded model by its key for the
 * configured number of minutes. The list methods map the first table of a query result into
 * models, skipping null mappings. It also forwards a lookup by project id and a bulk count update.
 */
using System;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_ProjectDetail
	/// </summary>
	public class TX_ProjectDetail
	{
        private readonly BELMETRO.IDAL.ITX_ProjectDetail dal = BELMETRO.DALFactory.DataAccess.CreateTX_ProjectDetail();
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ProjectGuidId)
		{
			// Returns the dal's answer for the given key, with no caching.
			return dal.Exists(ProjectGuidId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_ProjectDetail model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_ProjectDetail model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ProjectGuidId)
		{
			
			return dal.Delete(ProjectGuidId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ProjectGuidIdlist )
		{
			return dal.DeleteList(ProjectGuidIdlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectDetail GetModel(string ProjectGuidId)
		{
			
			return dal.GetModel(ProjectGuidId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_ProjectDetail GetModelByCache(string ProjectGuidId)
		{
			
			// The key ends with the id, so "p1" gives "TX_ProjectDetailModel-p1", one entry per
			// record.
			string CacheKey = "TX_ProjectDetailModel-" + ProjectGuidId;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// If this throws, the empty catch leaves objModel null and null is returned. A
					// null result is never cached, so a later call queries again.
					objModel = dal.GetModel(ProjectGuidId);
					if (objModel != null)
					{
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (BELMETRO.Model.TX_ProjectDetail)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectDetail> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectDetail> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_ProjectDetail> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_ProjectDetail>();
			int rowsCount = dt.Rows.Count;
			// Zero rows skip the loop and give an empty list.
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_ProjectDetail model;
				for (int n = 0; n < rowsCount; n++)
				{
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
        /// Looks up by project id rather than by ProjectGuidId, and bypasses the cache.
        /// </summary>
        public BELMETRO.Model.TX_ProjectDetail GetModelByProject(string projectId)
        {
            return dal.GetModelByProject(projectId);
        }

        /// <summary>
        /// The int returned is the dal's result, passed through untouched.
        /// </summary>
        public int UpdateProjectCount()
        {
            return dal.UpdateProjectCount();
        }

        #endregion  BasicMethod
    }
}
