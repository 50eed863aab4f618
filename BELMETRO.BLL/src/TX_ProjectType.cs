/*
 * Forwards operations on project-type records, keyed by an int Id, to a data-access object from
 * the factory and returns its results unchanged. GetModelByCache adds a per-Id memory cache with a
 * configured lifetime. The list methods turn the first table of a query result into models,
 * skipping null mappings.
 */
using System;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_ProjectType
	/// </summary>
	public class TX_ProjectType
	{
        private readonly BELMETRO.IDAL.ITX_ProjectType dal = BELMETRO.DALFactory.DataAccess.CreateTX_ProjectType();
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
			// Checks the database directly; this ignores anything in the model cache.
			return dal.Exists(Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BELMETRO.Model.TX_ProjectType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_ProjectType model)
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Idlist )
		{
			return dal.DeleteList(Idlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectType GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_ProjectType GetModelByCache(int Id)
		{
			
			// Per-Id key, for example Id 3 gives "TX_ProjectTypeModel-3".
			string CacheKey = "TX_ProjectTypeModel-" + Id;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// A cache miss goes to the database. A null result is not stored, so a missing
					// Id queries again on every call.
					objModel = dal.GetModel(Id);
					if (objModel != null)
					{
						// The setting gives minutes for an absolute expiry. Sliding expiry is
						// TimeSpan.Zero, so reads do not extend the lifetime.
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (BELMETRO.Model.TX_ProjectType)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectType> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_ProjectType> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_ProjectType>();
			int rowsCount = dt.Rows.Count;
			// An empty table returns an empty list rather than null.
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_ProjectType model;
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
