/*
 * Wraps the main-info table's data-access object, created by the factory, behind plain methods
 * that mostly forward their arguments and results. Records are keyed by an int Id. GetModelByCache
 * keeps one cached model per Id, and the list methods turn the first table of a query result into
 * models. No constructor is declared, so the default one creates the dal field.
 */
using System;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_MainInfo
	/// </summary>
	public class TX_MainInfo
	{
        /// <summary>
        /// Created at field initialisation, once per instance, and used by all members.
        /// </summary>
        private readonly BELMETRO.IDAL.ITX_MainInfo dal = BELMETRO.DALFactory.DataAccess.CreateTX_MainInfo();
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
		public int Add(BELMETRO.Model.TX_MainInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_MainInfo model)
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
		public BELMETRO.Model.TX_MainInfo GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_MainInfo GetModelByCache(int Id)
		{
			
			// The Id is appended to the prefix, so each record gets its own cache entry; Id 7
			// gives "TX_MainInfoModel-7".
			string CacheKey = "TX_MainInfoModel-" + Id;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(Id);
					if (objModel != null)
					{
						// The "ModelCache" setting is read as minutes for an absolute expiry, with
						// TimeSpan.Zero as the sliding value. If the setting is 20, a model loaded
						// at 10:00 stays cached until 10:20, however often it is read.
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// On a cache miss where the load threw or found nothing, this returns null.
			return (BELMETRO.Model.TX_MainInfo)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_MainInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_MainInfo> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_MainInfo> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_MainInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_MainInfo model;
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
        /// Returns nothing, and passes no arguments to the dal.
        /// </summary>
        public void ClearupData()
        {
             dal.ClearupData();
        }

        #endregion  BasicMethod
    }
}
