/*
 * Declares access to TX_TemplateFile rows keyed by a string Guid. Rows can also be looked up by
 * name, by template id and by parent. A second GetModel takes a TX_TemplateFile model instead of a
 * key, and GetParentModel returns a file's parent. AddList inserts a list of models.
 */
using System.Collections.Generic;
using System.Data;

namespace BELMETRO.IDAL
{
    /// <summary>
    /// 接口层TX_TemplateFile
    /// </summary>
    public interface ITX_TemplateFile
    {
        bool Exists(string Guid);
        bool ExistsByName(string name);
        bool Add(BELMETRO.Model.TX_TemplateFile model);
        bool Update(BELMETRO.Model.TX_TemplateFile model);
        bool Delete(string Guid);
        bool DeleteList(string Guidlist);
        BELMETRO.Model.TX_TemplateFile GetModel(string Guid);
        BELMETRO.Model.TX_TemplateFile GetModel(BELMETRO.Model.TX_TemplateFile file);
        DataSet GetList(string strWhere);
        BELMETRO.Model.TX_TemplateFile DataRowToModel(DataRow row);
        DataSet GetListByTemplateId(string templateId);
        bool DeleteListByParent(string parent);
        int GetRecordCount(string strWhere);
        BELMETRO.Model.TX_TemplateFile GetParentModel(string templateFileId);
        void AddList(List<BELMETRO.Model.TX_TemplateFile> models);
    }
}
