/*
 * Declares access to TX_ProjectDetail rows keyed by a string ProjectGuidId. GetModelByProject
 * offers a second lookup by project id, and UpdateProjectCount returns an int.
 */
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectDetail
    /// </summary>
    public interface ITX_ProjectDetail
    {
        bool Exists(string ProjectGuidId);
        bool Add(BELMETRO.Model.TX_ProjectDetail model);
        bool Update(BELMETRO.Model.TX_ProjectDetail model);
        bool Delete(string ProjectGuidId);
        bool DeleteList(string ProjectGuidIdlist);
        BELMETRO.Model.TX_ProjectDetail GetModel(string ProjectGuidId);
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_ProjectDetail DataRowToModel(DataRow row);
        BELMETRO.Model.TX_ProjectDetail GetModelByProject(string projectId);
        int UpdateProjectCount();
    }
}
