/*
 * Gives access to project basic-info records keyed by a string Guid through one data-access object
 * created by the factory. Besides plain record operations, it forwards bulk inserts, deletions by
 * parent or project, and schema tasks such as creating or updating tables. Each call returns
 * whatever the dal reports. Reads are either returned as DataSets or mapped from the first table
 * into models, skipping rows mapped to null. GetModelByCache keeps one cache entry per Guid. All
 * members share the single dal field, so any mode set through SetProjectDal lives in that object.
 */
using System;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_ProjectBasicInfo
	/// </summary>
	public class TX_ProjectBasicInfo
	{
        private readonly BELMETRO.IDAL.ITX_ProjectBasicInfo dal = BELMETRO.DALFactory.DataAccess.CreateTX_ProjectBasicInfo();
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Guid)
		{
			return dal.Exists(Guid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELMETRO.Model.TX_ProjectBasicInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_ProjectBasicInfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Guid)
		{
			
			return dal.Delete(Guid);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Guidlist )
		{
			return dal.DeleteList(Guidlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELMETRO.Model.TX_ProjectBasicInfo GetModel(string Guid)
		{
			
			return dal.GetModel(Guid);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_ProjectBasicInfo GetModelByCache(string Guid)
		{
			
			// One entry per Guid; Guid "abc" gives the key "TX_ProjectBasicInfoModel-abc".
			string CacheKey = "TX_ProjectBasicInfoModel-" + Guid;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(Guid);
					if (objModel != null)
					{
						// The minutes come from the "ModelCache" setting. Failures in this block
						// are swallowed, so a failed load returns null instead of throwing.
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (BELMETRO.Model.TX_ProjectBasicInfo)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfo> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfo> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_ProjectBasicInfo model;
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
        /// Only basicInfo.Guid is used from the model, so a null basicInfo throws before any query
        /// runs. The rows come from the two-argument dal.GetList, not the filter-string one.
        /// </summary>
        public System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfo> GetAllList(BELMETRO.Model.TX_ProjectBasicInfo basicInfo, string projectId)
        {
            DataSet ds = dal.GetList(basicInfo.Guid, projectId);
            return DataTableToList(ds.Tables[0]);
        }

        public bool DeleteListByParent(string parentId)
        {
            return dal.DeleteListByParent(parentId);
        }

        /// <summary>
        /// Hands the project model and id to the dal and returns its int result unchanged.
        /// </summary>
        public int CreateBasicInfoStruct(BELMETRO.Model.TX_ProjectFile currentProject, string BasicInfoId)
        {
            return dal.CreateBasicInfoStruct(currentProject,BasicInfoId);
        }

        public bool DeleteListByProject(string projectId)
        {
            return dal.DeleteListByProject(projectId);
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddList(System.Collections.Generic.List<BELMETRO.Model.TX_ProjectBasicInfo> models)
        {
            dal.AddList(models);
        }

        
        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddList(System.Data.DataTable models)
        {
            dal.AddList(models);
        }



        /// <summary>
        /// The flag goes to this instance's dal. Every other member uses that same dal field, so
        /// any state it sets there carries over to later calls made through this object.
        /// </summary>
        public void SetProjectDal(bool isProject)
        {
            dal.SetProjectDal(isProject);
        }

        public BELMETRO.Model.TX_ProjectBasicInfo GetModelByDNA(string dna, int basicTypeId)
        {
            return dal.GetModelByDNA(dna,basicTypeId);
        }

        public int GetMaxOrder(string parentid,int basicType)
        {
            return dal.GetMaxOrder(parentid,basicType);
        }

        public void UpdateColumn()
        {
            dal.UpdateColumn();
        }

        /// <summary>
        /// Takes a table name and returns the dal's answer unchanged.
        /// </summary>
        public bool ExistsTableVER(string table)
        {
            return dal.ExistsTableVER(table);
        }

        public void UpdateBasicType()
        {
            dal.UpdateBasicType();
        }

        /// <summary>
        /// This and the following schema methods return nothing. Any failure reaches the caller
        /// only as an exception from the dal.
        /// </summary>
        public void NewBasicInfo(string projectDB)
        {

            dal.NewBasicInfo(projectDB);
        }

        public void UpdateRootGuid(string guid)
        {
            dal.UpdateRootGuid(guid);
        }

        public void CreateTableVER(string projectDB)
        {
            dal.CreateTableVER(projectDB);
        }

        public void UpdateAllOrder()
        {
            dal.UpdateAllOrder();
        }


        public void CreateTableBasicInfoExtern(string projectDB)
        {
            dal.CreateTableBasicInfoExtern(projectDB);
        }

        #endregion  BasicMethod
    }
}
