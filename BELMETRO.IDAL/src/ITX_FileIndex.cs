/*
 * Declares access to TX_FileIndex rows keyed by an int Id. Add returns the new Id, and DeleteList
 * takes comma-separated ids. AddList and AddProjectList take a database file path and return how
 * many rows they indexed from it.
 */
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_FileIndex
    /// </summary>
    public interface ITX_FileIndex
    {
        int GetMaxId();
        bool Exists(int Id);
        int Add(BELMETRO.Model.TX_FileIndex model);
        int AddList(string dbfilePath, string templateRootId, int isTemplate);
        int AddProjectList(string dbfilePath, string templateRootId, int isTemplate);
        void ClearupData();
        bool Update(BELMETRO.Model.TX_FileIndex model);
        bool Delete(int Id);
        bool DeleteAllList(string strWhere);
        bool DeleteList(string Idlist);
        BELMETRO.Model.TX_FileIndex GetModel(int Id);
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_FileIndex DataRowToModel(DataRow row);
        BELMETRO.Model.TX_FileIndex GetModelByName(string name);
    }
}
