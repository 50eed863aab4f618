/*
 * Declares access to the TX_ProjectVER table. As in ITX_BasicInfoExtern, Delete and GetModel take
 * no key.
 */
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_ProjectVER
    /// </summary>
    public interface ITX_ProjectVER
    {
        bool Add(BELMETRO.Model.TX_ProjectVER model);
        bool Update(BELMETRO.Model.TX_ProjectVER model);
        bool Delete();
        BELMETRO.Model.TX_ProjectVER GetModel();
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_ProjectVER DataRowToModel(DataRow row);
    }
}
