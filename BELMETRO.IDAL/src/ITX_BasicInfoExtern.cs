/*
 * Declares access to the TX_BasicInfoExtern table. Delete and GetModel take no key, and the SQLite
 * implementation applies them to the whole table and to its first row by OrderID.
 */
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_BasicInfoExtern
    /// </summary>
    public interface ITX_BasicInfoExtern
    {
        bool Add(BELMETRO.Model.TX_BasicInfoExtern model);
        bool Update(BELMETRO.Model.TX_BasicInfoExtern model);
        bool Delete();
        BELMETRO.Model.TX_BasicInfoExtern GetModel();
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_BasicInfoExtern DataRowToModel(DataRow row);
        BELMETRO.Model.TX_ProjectBasicInfoExtern DataRowToPBModel(DataRow row);
    }
}
