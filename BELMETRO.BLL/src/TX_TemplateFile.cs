/*
 * Forwards operations on template-file records, keyed by a string Guid, to a data-access object
 * made by the factory. GetModelByCache caches loaded models per Guid for the configured minutes.
 * The list methods, including the by-template overload of GetAllList, map the first table of a
 * DataSet into models and skip rows mapped to null. Unlike the project-file class, deleting by
 * parent is passed straight to the dal, with no disk work done here.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BELMETRO.BLL
{
	/// <summary>
	/// TX_TemplateFile
	/// </summary>
	public class TX_TemplateFile
    {
        private readonly BELMETRO.IDAL.ITX_TemplateFile dal = BELMETRO.DALFactory.DataAccess.CreateTX_TemplateFile();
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
		public bool Add(BELMETRO.Model.TX_TemplateFile model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELMETRO.Model.TX_TemplateFile model)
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
		public BELMETRO.Model.TX_TemplateFile GetModel(string Guid)
		{
			
			return dal.GetModel(Guid);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELMETRO.Model.TX_TemplateFile GetModelByCache(string Guid)
		{
			
			// One entry per Guid; "t9" gives "TX_TemplateFileModel-t9".
			string CacheKey = "TX_TemplateFileModel-" + Guid;
			object objModel = BELMETRO.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// Any exception from this load or the caching below is swallowed. A null
					// result is never cached.
					objModel = dal.GetModel(Guid);
					if (objModel != null)
					{
						int ModelCache = BELMETRO.Common.ConfigHelper.GetConfigInt("ModelCache");
						BELMETRO.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (BELMETRO.Model.TX_TemplateFile)objModel;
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
		public System.Collections.Generic.List<BELMETRO.Model.TX_TemplateFile> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获取实体类
		/// </summary>
		public System.Collections.Generic.List<BELMETRO.Model.TX_TemplateFile> DataTableToList(DataTable dt)
		{
			System.Collections.Generic.List<BELMETRO.Model.TX_TemplateFile> modelList = new System.Collections.Generic.List<BELMETRO.Model.TX_TemplateFile>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				BELMETRO.Model.TX_TemplateFile model;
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

        public bool ExistsByName(string name)
        {
            return dal.ExistsByName(name);
        }

        /// <summary>
        /// Rows come from GetListByTemplateId and are mapped the same way as in GetModelList.
        /// </summary>
        public List<BELMETRO.Model.TX_TemplateFile> GetAllList(string templateId)
        {
            DataSet ds = dal.GetListByTemplateId(templateId);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Passes the whole model to the dal's matching overload, separate from the Guid-keyed
        /// GetModel above.
        /// </summary>
        public BELMETRO.Model.TX_TemplateFile GetModel(BELMETRO.Model.TX_TemplateFile file)
        {
            return dal.GetModel(file);
        }

        /// <summary>
        /// Passes the parent id to the dal in a single call; no files or folders are touched here.
        /// </summary>
        public bool DeleteListByParent(string parent)
        {
            return dal.DeleteListByParent(parent);
        }

        public int GetRecordCount(string strWhere)
        {
           return dal.GetRecordCount(strWhere);
        }

        public BELMETRO.Model.TX_TemplateFile GetParentModel(string templateFileId)
        {
            return dal.GetParentModel(templateFileId);
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddList(List<BELMETRO.Model.TX_TemplateFile> models)
        {
            dal.AddList(models);
        }

        #endregion  BasicMethod
    }
}
