/*
 * Manages project-file records, keyed by Guid within a project id, through a data-access object
 * from the factory; most members forward to it. DeleteListByParent is the one with its own logic.
 * It uses LoadAllFile to walk the file tree below a parent depth first, deleting each child's file
 * and folder on disk and gathering every descendant Guid into the shared comList builder.
 * Afterwards it issues one dal deletion for the collected list. List reads map the first table of
 * a DataSet into models and skip rows mapped to null. Transactional adds and Guid rewrites are
 * passed to the dal unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace BELMETRO.BLL
{
    /// <summary>
    /// TX_ProjectFile
    /// </summary>
    public class TX_ProjectFile
    {
        /// <summary>
        /// Created with the instance; every method here, including the recursive walk, queries
        /// through this one object.
        /// </summary>
        private readonly BELMETRO.IDAL.ITX_ProjectFile dal = BELMETRO.DALFactory.DataAccess.CreateTX_ProjectFile();
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Guid, string projectId)
        {
            return dal.Exists(Guid, projectId);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELMETRO.Model.TX_ProjectFile model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Passes the flag to the shared dal. If the dal keeps it as state, it affects later calls
        /// from this instance.
        /// </summary>
        public void SetProjectDal(bool isProject)
        {
            dal.SetProjectDal(isProject);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BELMETRO.Model.TX_ProjectFile model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Guid, string projectId)
        {

            return dal.Delete(Guid, projectId);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Guidlist)
        {
            return dal.DeleteList(Guidlist);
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
        public List<BELMETRO.Model.TX_ProjectFile> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获取实体类
        /// </summary>
        public List<BELMETRO.Model.TX_ProjectFile> DataTableToList(DataTable dt)
        {
            List<BELMETRO.Model.TX_ProjectFile> modelList = new List<BELMETRO.Model.TX_ProjectFile>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                BELMETRO.Model.TX_ProjectFile model;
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

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }

        public void ClearupData()
        {
            dal.ClearupData();
        }

        public bool ExistsByName(string name)
        {
            return dal.ExistsByName(name);
        }

        /// <summary>
        /// Returns the direct children of projectFileId, read through GetListByParentId rather than
        /// a filter string.
        /// </summary>
        public List<BELMETRO.Model.TX_ProjectFile> GetAllList(string projectFileId, string projectId)
        {
            DataSet ds = dal.GetListByParentId(projectFileId, projectId);
            return DataTableToList(ds.Tables[0]);
        }

        public BELMETRO.Model.TX_ProjectFile GetModel(string templateId, string projectId)
        {
            return dal.GetModel(templateId, projectId);
        }

        public bool DeleteListByParent(string parentId, string projectId)
        {
            // Empties the builder first, so leftovers from an earlier call, or from a direct
            // LoadAllFile call, do not end up in this deletion.
            comList.Remove(0, comList.Length);
            LoadAllFile(parentId, projectId);
            if (comList.Length > 0)
            {
            // Drops the trailing comma the walk leaves behind. With children A and B, where A has
            // child C, the builder holds 'A','C','B', and the comma after 'B' is removed here.
            string guidList =  comList.ToString().Substring(0, comList.ToString().Length - 1);

                // Only descendants are in the list; the row for parentId itself is not passed to
                // this deletion.
                return dal.DeleteList(guidList, projectId);
            }
            // Reached when the parent has no children. Nothing was deleted on disk or in the
            // database in that case.
            return false;
        }

        /// <summary>
        /// Shared by DeleteListByParent and LoadAllFile across calls on this instance, so two
        /// deletions running at once on the same object would mix their Guids.
        /// </summary>
        private readonly StringBuilder comList = new StringBuilder();

        /// <summary>
        /// Appends to comList without clearing it, and recurses into each child before moving on to
        /// the next sibling, so the Guid order is depth first.
        /// </summary>
        public void LoadAllFile(string parentId, string projectId)
        {
            DataSet ds = dal.GetListByParentId(parentId, projectId);
            List<BELMETRO.Model.TX_ProjectFile> fileList = DataTableToList(ds.Tables[0]);
            foreach (BELMETRO.Model.TX_ProjectFile file in fileList)
            {
                // Disk files are removed before any database row is deleted. Directory.Delete is
                // called without recursion, so the folder must be empty once the file is gone, or
                // it throws and the walk stops.
                if (System.IO.File.Exists(file.FilePath))
                {
                    System.IO.File.Delete(file.FilePath);
                    System.IO.Directory.Delete(Path.GetDirectoryName(file.FilePath));
                }
                // Each Guid is wrapped in single quotes and followed by a comma, whether or not a
                // file existed on disk.
                comList.Append("'"+file.Guid+"',");
                LoadAllFile(file.Guid, projectId);
            }
        }

        public bool DeleteListByProject(string projectId)
        {
            return dal.DeleteListByProject(projectId);
        }
        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddList(List<BELMETRO.Model.TX_ProjectFile> models)
        {
            dal.AddList(models);
        }

        public BELMETRO.Model.TX_ProjectFile GetModelByGuidAndProject(string guid, string projectId)
        {
            return dal.GetModelByGuidAndProject(guid, projectId);
        }

        public int GetMaxCountByTemplate(string templateId, string projectId)
        {
            return dal.GetMaxCountByTemplate(templateId, projectId);
        }

        public int GetMaxCountByProjectFile(string projectFile, string projectId)
        {
            return  dal.GetMaxCountByProjectFile(projectFile,projectId);
        }

        public BELMETRO.Model.TX_ProjectFile GetParentModel(string projectFileId, string projectId)
        {
            return dal.GetParentModel(projectFileId, projectId);
        }

        public int GetMaxOrderByProjectFile(string projectFile, string projectId)
        {
            return dal.GetMaxOrderByProjectFile(projectFile,projectId);
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void AddList(DataTable models)
        {
            dal.AddList(models);
        }

        public BELMETRO.Model.TX_ProjectFile GetModelByLinkId(string linkId, string projectId)
        {
            return dal.GetModelByLinkId(linkId,projectId);
        }

        /// <summary>
        /// The file, its content and fileGuid are all passed to the dal in one call; any
        /// transaction is handled there.
        /// </summary>
        public void AddWithTran(BELMETRO.Model.TX_ProjectFile file, BELMETRO.Model.TX_ProjectFileContent content,string fileGuid)
        {
            dal.AddWithTran(file, content,fileGuid);
        }

        public void AddListWithTran(List<BELMETRO.Model.TX_ProjectFile> files, List<BELMETRO.Model.TX_ProjectFileContent> contents)
        {
            dal.AddListWithTran(files,contents);
        }

        public void UpdateProject(string guid, string oldGuid)
        {
            dal.UpdateProject(guid,oldGuid);
        }

        public void UpdateGuid(string newGuid, string oldGuid)
        {
            dal.UpdateGuid(newGuid,oldGuid);
        }

        public void ClearupPool()
        {
            dal.ClearupPool();
        }

        #endregion  BasicMethod
    }
}
