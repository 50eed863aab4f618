/*
 * Shows the product name and the version taken from Application.ProductVersion.
 */
using System;
using System.Windows.Forms;

namespace DataReportBrowse
{
    /// <summary>
    /// 关于数据报表浏览器
    /// </summary>
    public partial class AboutFrm : Form
    {
        public AboutFrm()
        {
            InitializeComponent();
            lblProduct.Text = "数据报表浏览器";
            lblVersion.Text = "版本 " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
