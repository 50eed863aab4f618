/*
 * Declares access to TX_ProjectFile rows. Most lookups, deletes and counts take a projectId
 * alongside a file, template or link id. Bulk inserts come as two AddList overloads, one for a
 * model list and one for a DataTable, and as AddWithTran and AddListWithTran, which also take
 * TX_ProjectFileContent models. UpdateProject and UpdateGuid each take a new guid and an old guid.
 * ClearupPool and ClearupData take no arguments.
 */
using System.Collections.Generic;
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectFile
    /// </summary>
    public interface ITX_ProjectFile
    {
        bool Exists(string Guid, string projectId);
        bool Add(BELMETRO.Model.TX_ProjectFile model);
        void SetProjectDal(bool isProjectDal);
        bool Update(BELMETRO.Model.TX_ProjectFile model);
        bool Delete(string guid, string projectId);
        bool DeleteList(string Guidlist);
        /// <summary>
        /// This overload narrows DeleteList to one project, while the overload above it takes only
        /// the guid list.
        /// </summary>
        bool DeleteList(string Guidlist, string projectId);
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_ProjectFile DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        void ClearupData();
        bool ExistsByName(string name);
        DataSet GetListByParentId(string projectFileId, string projectId);
        BELMETRO.Model.TX_ProjectFile GetModel(string templateFileId, string projectId);
        bool DeleteListByProject(string projectId);
        void AddList(List<BELMETRO.Model.TX_ProjectFile> models);
        void AddList(DataTable models);
        BELMETRO.Model.TX_ProjectFile GetModelByGuidAndProject(string guid, string projectId);
        /// <summary>
        /// These count and order queries take a template or parent project file id plus the project
        /// id, and return an int.
        /// </summary>
        int GetMaxCountByTemplate(string templateId, string projectId);
        int GetMaxCountByProjectFile(string projectFile, string projectId);
        BELMETRO.Model.TX_ProjectFile GetParentModel(string projectFileId, string projectId);
        int GetMaxOrderByProjectFile(string projectFile, string projectId);
        BELMETRO.Model.TX_ProjectFile GetModelByLinkId(string linkId, string projectId);
        void AddWithTran(BELMETRO.Model.TX_ProjectFile file, BELMETRO.Model.TX_ProjectFileContent content, string fileGuid);
        void AddListWithTran(List<BELMETRO.Model.TX_ProjectFile> files, List<BELMETRO.Model.TX_ProjectFileContent> contents);
        void UpdateProject(string guid, string oldGuid);
        void UpdateGuid(string newGuid, string oldGuid);
        void ClearupPool();
    }
}
