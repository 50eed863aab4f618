/*
 * Declares access to TX_ProjectBasicInfo rows keyed by a string Guid. It largely parallels
 * ITX_BasicInfo, but list queries and deletes can also take a project id. AddList has two
 * overloads, one for a list of models and one for a DataTable. The table and column operations
 * near the end mirror those of ITX_BasicInfo but take a project database path where that interface
 * takes a template one.
 */
using System.Collections.Generic;
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectBasicInfo
    /// </summary>
    public interface ITX_ProjectBasicInfo
    {
        bool Exists(string Guid);
        bool Add(BELMETRO.Model.TX_ProjectBasicInfo model);
        bool Update(BELMETRO.Model.TX_ProjectBasicInfo model);
        bool Delete(string Guid);
        bool DeleteList(string Guidlist);
        BELMETRO.Model.TX_ProjectBasicInfo GetModel(string Guid);
        BELMETRO.Model.TX_ProjectBasicInfo DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(string parentId, string projectId);
        int CreateBasicInfoStruct(BELMETRO.Model.TX_ProjectFile project, string BasicInfoId);
        bool DeleteListByParent(string parentId);
        bool DeleteListByProject(string projectId);
        void AddList(List<BELMETRO.Model.TX_ProjectBasicInfo> models);
        void AddList(DataTable models);
        void SetProjectDal(bool isProjectDal);
        /// <summary>
        /// Lookup needs both the DNA text and an int basic type id, and GetMaxOrder likewise pairs
        /// a parent id with a basic type.
        /// </summary>
        BELMETRO.Model.TX_ProjectBasicInfo GetModelByDNA(string dna, int basicTypeId);
        int GetMaxOrder(string parentid, int basicType);
        void UpdateColumn();
        bool ExistsTableVER(string table);
        void UpdateBasicType();
        void NewBasicInfo(string projectDB);
        void UpdateRootGuid(string guid);
        void CreateTableVER(string projectDB);
        void UpdateAllOrder();
        void CreateTableBasicInfoExtern(string projectDB);
    }
}
