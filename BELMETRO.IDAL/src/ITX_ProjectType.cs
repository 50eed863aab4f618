/*
 * Declares int-keyed access to TX_ProjectType rows. Add returns an int, DeleteList takes the ids
 * as one string, and GetList takes where-clause text.
 */
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectType
    /// </summary>
    public interface ITX_ProjectType
    {
        int GetMaxId();
        bool Exists(int Id);
        int Add(BELMETRO.Model.TX_ProjectType model);
        bool Update(BELMETRO.Model.TX_ProjectType model);
        bool Delete(int Id);
        bool DeleteList(string Idlist);
        BELMETRO.Model.TX_ProjectType GetModel(int Id);
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_ProjectType DataRowToModel(DataRow row);
    }
}
