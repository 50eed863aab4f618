/*
 * Gives access to the project version record through a data-access object from the factory. Add
 * and Update take a model. Delete and GetModel take no key, so the dal decides which record they
 * act on. GetModelByCache caches that single model under one fixed key. List methods map the first
 * table of a query into models.
 */
using System;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_ProjectVER
	/// </summary>
    public class TX_ProjectVER
	{
        private readonly BELMETRO.IDAL.ITX_ProjectVER dal = BELMETRO.DALFactory.DataAccess.CreateTX_ProjectVER();
		public TX_ProjectVER()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_ProjectVER model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_ProjectVER model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete()
		{
			// No key is passed, so what gets deleted is decided entirely by the dal.
			return dal.Delete();
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectVER GetModel()
		{
			return dal.GetModel();
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_ProjectVER GetModelByCache()
		{
			// No id is appended, so there is exactly one cache entry for the version model.
			string CacheKey = "TX_ProjectVERModel-" ;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// Exceptions here are caught and discarded, so a failed load returns null
					// instead of throwing.
					objModel = dal.GetModel();
					if (objModel != null)
					{
						// Minutes from the "ModelCache" setting. With 15, the cached version is
						// served for 15 minutes after loading, even if the database changes during
						// that time.
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (BELMETRO.Model.TX_ProjectVER)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectVER> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectVER> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_ProjectVER> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_ProjectVER>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_ProjectVER model;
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

		#endregion  BasicMethod
	}
}
