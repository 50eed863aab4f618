/*
 * Lists the report templates stored in a database file and prints every sheet of the ones the user
 * ticks. The constructor points the template connection at dbPath and fills the list in tree
 * order. The print button loads each ticked template into the hidden cell control and prints its
 * sheets one by one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELMETRO.Model;

namespace DataReportBrowse
{
    /// <summary>
    /// 批量打印：勾选数据库中的报表模板，逐个打印它们的所有工作表
    /// </summary>
    public partial class PrintSetFrm : Form
    {
        private readonly BELMETRO.BLL.TX_TemplateFile fileBll = new BELMETRO.BLL.TX_TemplateFile();

        public PrintSetFrm(string dbPath)
        {
            InitializeComponent();
            // This must run before GetModelList, so the templates are read from dbPath.
            MainForm.SetTemplateConnectionString(dbPath);
            // Filling starts from the templates whose ParentId is "#&0".
            AddTemplates(fileBll.GetModelList(""), "#&0");
        }

        /// <summary>
        /// 按目录树的顺序加入模板：先父节点，再按OrderId排列的子节点
        /// </summary>
        private void AddTemplates(List<TX_TemplateFile> modelList, string templateId)
        {
            // The walk is depth first, with each parent before its children. If A has children B
            // and C, and B has child D, the list reads A, B, D, C.
            List<TX_TemplateFile> chidNodeList = modelList.FindAll(x => x.ParentId == templateId);
            chidNodeList.Sort(new TX_TemplateFile.CreateOrderComparer());
            foreach (TX_TemplateFile template in chidNodeList)
            {
                lstTemplates.Items.Add(template);
                AddTemplates(modelList, template.Guid);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Templates print in list order, and each ReadFromBuffer replaces whatever the control
            // held before.
            foreach (TX_TemplateFile template in lstTemplates.CheckedItems)
            {
                cell.ReadFromBuffer(template.Content);
                // Sheets are numbered from 0. The second argument of PrintSheet picks the sheet.
                for (int sNum = 0; sNum < cell.GetTotalSheets(); sNum++)
                    cell.PrintSheet(1, sNum);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
