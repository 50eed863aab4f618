/*
 * Declares the data-access operations for TX_BasicInfo rows keyed by a string Guid. Besides
 * adding, updating, deleting and reading single rows, it covers list queries by where-text or
 * parent id. It converts a DataRow into either a TX_BasicInfo or a TX_ProjectBasicInfo. It also
 * attaches and detaches another database file, and runs several table and column operations that
 * take a template database path or nothing.
 */
using System.Collections.Generic;
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_BasicInfo
    /// </summary>
    public interface ITX_BasicInfo
    {
        bool Exists(string Guid);
        bool Add(BELMETRO.Model.TX_BasicInfo model);
        bool Update(BELMETRO.Model.TX_BasicInfo model);
        bool Delete(string Guid);
        bool DeleteList(string Guidlist);
        BELMETRO.Model.TX_BasicInfo GetModel(string Guid);
        BELMETRO.Model.TX_BasicInfo DataRowToModel(DataRow row);
        BELMETRO.Model.TX_ProjectBasicInfo DataRowToPBModel(DataRow row);
        DataSet GetList(string strWhere);
        int GetRecordCount(string strWhere);
        DataSet GetListByParentId(string parentId);
        void DeleteListByParent(string parentId);
        /// <summary>
        /// Both take a string and a TX_ProjectDetail and return nothing, so any result stays in the
        /// implementing instance or the database.
        /// </summary>
        void CreateBasicInfoSql(string basicInfo, BELMETRO.Model.TX_ProjectDetail project);
        void CreateMainBasicInfoSql(string basicInfo, BELMETRO.Model.TX_ProjectDetail project);
        void ClearSql();
        void ExecuteSqlTran();
        bool Attach(string filePath);
        bool Detach(string dbName);
        void AddList(List<BELMETRO.Model.TX_BasicInfo> models);
        void UpdateColumn();
        void UpdateBasicType();
        void NewBasicInfo(string templateDB);
        void UpdateRootGuid(string guid);
        bool ExistsTableVER(string tableName);
        void CreateTableVER(string templateDB);
        void CreateTableBasicInfoExtern(string templateDB);
        void UpdateAllOrder();
    }
}
