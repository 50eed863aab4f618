/*
 * Declares int-keyed access to TX_MainInfo rows in the same shape as ITX_FileIndex. Add returns an
 * int, DeleteList takes the ids as one string, and ClearupData takes no arguments.
 */
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_MainInfo
    /// </summary>
    public interface ITX_MainInfo
    {
        int GetMaxId();
        bool Exists(int Id);
        int Add(BELMETRO.Model.TX_MainInfo model);
        bool Update(BELMETRO.Model.TX_MainInfo model);
        bool Delete(int Id);
        bool DeleteList(string Idlist);
        BELMETRO.Model.TX_MainInfo GetModel(int Id);
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_MainInfo DataRowToModel(DataRow row);
        void ClearupData();
    }
}
