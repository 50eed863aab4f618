/*
 * Checks the main window's state at startup and the menu commands that work without a database.
 * These are the title and the disabled items before any file is opened, the about dialog, handing
 * the help document to the system opener, and exit.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BELMETRO.Common;
using DataReportBrowse;
using Xunit;

namespace BELMETRO.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Start_TitleShowsRevisionAndTreeItemsAreDisabled()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                string revision = new Version(Application.ProductVersion).MinorRevision.ToString();
                // No file is open, so the title has no file name, unlike the title after opening
                // in BrowseTests.
                Assert.Equal("数据报表浏览器【" + revision + "】", form.Text);
                // Tree, print and page setup items stay disabled until a database is open, while
                // open itself is enabled.
                foreach (string item in new[] { "MenuItem_ExpandAll", "MenuItem_CollapseAll", "MenuItem_Print", "MenuItem_BatchPrint", "MenuItem_PageSetup" })
                    Assert.False(Ui.Get<ToolStripMenuItem>(form, item).Enabled, item);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "MenuItem_OpenFile").Enabled);
            }
        }

        [Fact]
        public void About_OpensTheAboutDialog()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                string shown = null;
                // The labels are read inside the handler while the modal about dialog is still
                // showing.
                Ui.OnModal(f => f is AboutFrm, f => shown = string.Join("|", Ui.Get<Label>(f, "lblProduct").Text, Ui.Get<Label>(f, "lblVersion").Text));
                Ui.Click(form, "MenuItem_About");
                Assert.Equal("数据报表浏览器|版本 " + Application.ProductVersion, shown);
            }
        }

        [Fact]
        public void Help_HandsTheShippedDocumentToTheSystemOpener()
        {
            string folder = Ui.TempFolder();
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH is saved before FakeOpener and restored in the finally block. WaitForFile later
            // returns the path that was handed to the opener.
            string record = Ui.FakeOpener(folder);
            try
            {
                using (MainForm form = Ui.ShowMainForm())
                {
                    Ui.Click(form, "MenuItem_TBHelp");
                    string opened = Ui.WaitForFile(record);
                    Assert.Equal(Path.Combine(FileHelper.startupPath, "Help", "目录生成工具帮助说明.docx"), opened);
                    // The document must also exist in the startup folder's Help directory.
                    Assert.True(File.Exists(opened));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Exit_ClosesTheProgram()
        {
            // The form is not wrapped in using, because Exit is expected to dispose it.
            MainForm form = Ui.ShowMainForm();
            Ui.Click(form, "MenuItem_Exit");
            Assert.True(form.IsDisposed);
        }
    }
}
