/*
 * Declares int-keyed access to TX_ProjectFileDetail rows, plus operations that create detail rows
 * for a project file from a template or from another project file and return an int. Rows can also
 * map to TX_CellPosition through DataRowToPosition, and DataRowToModelRemote offers a second
 * DataRow mapping. AddList accepts either a model list or a DataTable.
 */
using System.Collections.Generic;
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectFileDetail
    /// </summary>
    public interface ITX_ProjectFileDetail
    {
        int GetMaxId();
        bool Exists(int Id);
        int Add(BELMETRO.Model.TX_ProjectFileDetail model);
        bool Update(BELMETRO.Model.TX_ProjectFileDetail model);
        bool Delete(int Id);
        bool DeleteList(string Idlist);
        BELMETRO.Model.TX_ProjectFileDetail GetModel(int Id);
        BELMETRO.Model.TX_ProjectFileDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        int GetRecordCount(string strWhere);
        int CreateFileDetailByProject(string projectFileId, string targegProjectFileId);
        int CreateFileDetailByTemplate(string templateId, string projectFileId, string dbFilePath);
        /// <summary>
        /// This overload differs from the two-string one by taking a database file path as a third
        /// string, in the same shape as CreateFileDetailByTemplate.
        /// </summary>
        int CreateFileDetailByProject(string templateId, string projectFileId, string dbFilePath);
        BELMETRO.Model.TX_ProjectFileDetail GetModel(BELMETRO.Model.TX_ProjectFileDetail fileDetail);
        void DeleteByProject(string projectFileId, string position);
        DataSet GetCellPositionList(string projectFileId, string projectId);
        BELMETRO.Model.TX_CellPosition DataRowToPosition(DataRow row);
        void DeleteListByProject(string projectId);
        void AddList(List<BELMETRO.Model.TX_ProjectFileDetail> models);
        void AddList(DataTable models);
        BELMETRO.Model.TX_ProjectFileDetail DataRowToModelRemote(DataRow row);
    }
}
