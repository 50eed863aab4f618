/*
 * Drives the main browsing window against newly built template databases. Each test builds a
 * database with Db, opens it through Ui, and then inspects the tree, the cell control, the title
 * and the menu items. Some tests call the tree's event handlers by name instead of simulating the
 * mouse. TwoLevels is the shared data: two roots under "#&0", three children under r1 stored out
 * of OrderId order, and one template whose parent does not exist; extra templates can be appended.
 * The double-click tests cover writing an attachment beneath 临时文件 and refusing an id that climbs
 * out of that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BELMETRO.Common;
using BELMETRO.Model;
using DataReportBrowse;
using Xunit;

namespace BELMETRO.Tests
{
    /// <summary>A template database opened and browsed in the program.</summary>
    public class BrowseTests
    {
        /// <summary>
        /// The rows are inserted with r2 before r1 and b before a, so the expected tree order (第一册
        /// before 第二册, 混凝土检验批 before 钢筋检验批) shows that sorting is by OrderId and not by insertion.
        /// The r1 content uses tabs between cells, a newline between rows and a form feed between
        /// sheets. The open test reads this back as two sheets, with 混凝土 at column 1, row 2.
        /// </summary>
        private static string TwoLevels(params TX_TemplateFile[] more)
        {
            TX_TemplateFile word = Db.Template("w", "r1", "Word 表", 3, "w");
            // Combines flags 2048 and 16; the open test expects this third child's ImageIndex to
            // be 4.
            word.FileTypeId = 2048 | 16;
            return Db.Templates(new[] {
                Db.Template("r2", "#&0", "第二册", 2, "二"),
                Db.Template("r1", "#&0", "第一册", 1, "项目\t数量\n混凝土\t12\f第二页"),
                Db.Template("b", "r1", "钢筋检验批", 2, "b"),
                Db.Template("a", "r1", "混凝土检验批", 1, "a"),
                word,
                Db.Template("lost", "nowhere", "孤立表", 1, "lost") }.Concat(more).ToArray());
        }

        private static TreeView Tree(MainForm form)
        {
            return Ui.Get<TreeView>(form, "tree");
        }

        private static AxCELL50Lib.AxCell Cell(MainForm form)
        {
            return Ui.Get<AxCELL50Lib.AxCell>(form, "cell");
        }

        [Fact]
        public void Open_ShowsTheTreeFromTheRootInOrder_AndTheFirstTemplate()
        {
            // The path is kept because the title check needs its file name without the extension.
            string db = TwoLevels();
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, db);
                TreeView tree = Tree(form);
                Assert.Equal(new[] { "第一册", "第二册" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "混凝土检验批", "钢筋检验批", "Word 表" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The template whose ParentId "nowhere" matches no row gets no node at all; it is
                // not placed at the top level instead.
                Assert.Empty(tree.Nodes.Find("lost", true));
                Assert.Equal(4, tree.Nodes[0].Nodes[2].ImageIndex);
                // After opening, the first root is selected and its content is loaded into the
                // cell control. That is why row 2 of sheet 0 already holds 混凝土.
                Assert.Same(tree.Nodes[0], tree.SelectedNode);
                Assert.Equal("混凝土", Cell(form).GetCellString(1, 2, 0));
                Assert.Equal(2, Cell(form).GetTotalSheets());
                // After a file is opened, the title is the product name, two spaces, the database
                // file name, and the product version's minor revision in 【】. ProgramTests checks
                // the title before any file is opened, which has no file name.
                string revision = new Version(Application.ProductVersion).MinorRevision.ToString();
                Assert.Equal("数据报表浏览器  " + Path.GetFileNameWithoutExtension(db) + "【" + revision + "】", form.Text);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "MenuItem_Print").Enabled);
            }
        }

        [Fact]
        public void NodeClick_ShowsThatTemplate()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, TwoLevels());
                TreeNode node = Tree(form).Nodes[1];
                // Calls the handler by name with a left single click on the second root. The cell
                // then shows its single-sheet content "二".
                Ui.Raise(form, "tree_NodeMouseClick", form, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                Assert.Equal("二", Cell(form).GetCellString(1, 1, 0));
                Assert.Equal(1, Cell(form).GetTotalSheets());
            }
        }

        [Fact]
        public void Search_StepsThroughTheMatchesAndWraps_AndEmptyTextDoesNothing()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, TwoLevels());
                TreeView tree = Tree(form);
                TextBox text = Ui.Get<TextBox>(form, "txtSearch");
                Button search = Ui.Get<Button>(form, "btnSearch");

                // Whitespace-only text leaves the selection on r1, the node that opening selected.
                text.Text = "  ";
                search.PerformClick();
                Assert.Equal("r1", tree.SelectedNode.Name);

                text.Text = "检验批";
                // Select is lazy, so each click happens only when Assert.Equal enumerates the
                // sequence. The first click lands on b even though a comes first in the tree, the
                // second lands on a, and the third wraps back to b.
                var picked = Enumerable.Range(0, 3).Select(n => { search.PerformClick(); return tree.SelectedNode.Name; });
                Assert.Equal(new[] { "b", "a", "b" }, picked);

                // A match that is not in the tree selects nothing.
                text.Text = "孤立";
                // 孤立 matches only the parentless template, which has no node, so the selection
                // stays where the previous search left it.
                search.PerformClick();
                Assert.Equal("b", tree.SelectedNode.Name);
            }
        }

        [Fact]
        public void ExpandAndCollapse_ActOnTheSelectedNode()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                // The grandchild g under a gives a its own child node, so ExpandAll has to reach
                // the second level.
                Ui.Open(form, TwoLevels(Db.Template("g", "a", "子表", 1)));
                TreeNode root = Tree(form).Nodes[0];
                Ui.Click(form, "MenuItem_ExpandAll");
                Assert.True(root.IsExpanded && root.Nodes[0].IsExpanded);
                Ui.Click(form, "MenuItem_CollapseAll");
                Assert.False(root.IsExpanded);
            }
        }

        [Fact]
        public void DoubleClick_WritesTheAttachmentUnderTheTempFolder_SavesItsPath_AndOpensIt()
        {
            // The stored FilePath points into a folder that does not exist. The handler must
            // therefore write the bytes itself and replace the path.
            TX_TemplateFile attachment = Db.Template("att", "r2", "说明", 1);
            attachment.Extensions = ".docx";
            attachment.Content = Encoding.UTF8.GetBytes("attached bytes");
            attachment.FilePath = @"C:\no\such\folder\说明.docx";
            string db = TwoLevels(attachment);
            string folder = Ui.TempFolder();
            // PATH is captured before FakeOpener runs and is restored in the finally block, even
            // if an assertion fails.
            string path = Environment.GetEnvironmentVariable("PATH");
            string record = Ui.FakeOpener(folder);
            // The expected location is the startup path, then 临时文件, then the parent guid r2, then
            // the template guid att, then 说明.docx.
            string written = Path.Combine(FileHelper.startupPath, "临时文件", "r2", "att", "说明.docx");
            try
            {
                using (MainForm form = Ui.ShowMainForm())
                {
                    Ui.Open(form, db);
                    TreeNode node = Tree(form).Nodes.Find("att", true)[0];
                    Tree(form).SelectedNode = node;
                    Ui.Raise(form, "tree_NodeMouseDoubleClick", form, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));

                    Assert.Equal("attached bytes", File.ReadAllText(written));
                    // GetFullPath normalises the stored path, so a saved path in another
                    // equivalent form still compares equal.
                    Assert.Equal(written, Path.GetFullPath(new BLL.TX_TemplateFile().GetModel("att").FilePath));
                    // WaitForFile returns the path that the opener recorded, which proves the
                    // written copy was the file that got opened.
                    Assert.Equal(written, Ui.WaitForFile(record));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
                // Removes the r2 folder that the double click created beneath 临时文件.
                Directory.Delete(Path.Combine(FileHelper.startupPath, "临时文件", "r2"), true);
            }
        }

        [Fact]
        public void DoubleClick_RefusesAPathThatLeavesTheTempFolder()
        {
            TX_TemplateFile attachment = Db.Template(@"..\..\escape", "r1", "出逃", 9);
            attachment.Extensions = ".txt";
            attachment.Content = Encoding.UTF8.GetBytes("x");
            attachment.FilePath = "/no/such/出逃.txt";
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, TwoLevels(attachment));
                TreeNode node = Tree(form).Nodes.Find(attachment.Guid, true)[0];
                Tree(form).SelectedNode = node;
                string warned = null;
                // The handler is registered before the double click so that the modal warning is
                // answered and does not block the test.
                Ui.OnModal(f => f.Text == "警告", f => warned = f.Text);
                Ui.Raise(form, "tree_NodeMouseDoubleClick", form, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));

                Assert.Equal("警告", warned);
                Assert.False(File.Exists(Path.Combine(FileHelper.startupPath, "escape", "出逃.txt")));
                // After the refusal, the stored FilePath is unchanged.
                Assert.Equal("/no/such/出逃.txt", new BLL.TX_TemplateFile().GetModel(attachment.Guid).FilePath);
            }
        }
    }
}
