/*
 * Main window that shows report templates from a SQLite database as a tree and displays the
 * selected template in the AxCell control. Opening a .db file points DbHelperSQLiteForTemplate at
 * it, loads the template list through FileBll, and builds the tree recursively by ParentId from
 * the root id "#&0". Node icons are chosen from the file extension and from FileTypeId bit flags.
 * A click resets the cell control and loads the node's Content; a double-click writes Content to a
 * temporary file when the stored path is missing and opens it with the associated program. dbPath
 * and searchIndex are shared between the handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.Drawing;
using BELMETRO.UI;
using BELMETRO.Model;
using BELMETRO.Common;
using BELMETRO.DBUtility;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DataReportBrowse
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The business object used here to load the tree, run searches and save a rewritten
        /// FilePath.
        /// </summary>
        public BELMETRO.BLL.TX_TemplateFile FileBll;
        string dbPath;
        /// <summary>
        /// Position in the current search's match list. It advances after each hit so repeated
        /// clicks step through the matches, and it is not reset when the search text changes.
        /// </summary>
        int searchIndex = 0;
        public MainForm()
        {
            InitializeComponent();

            FileBll = new BELMETRO.BLL.TX_TemplateFile();
            // The cell control is logged in and localized, with locale id 2052 (Simplified
            // Chinese), before any content is loaded into it.
            cell.Login("2cell", "203cell5", "t13a42b21c0");
            cell.LocalizeControl(2052);
        }
        #region 菜单事件
        private void MenuItem_OpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Sqlite数据库文件|*.db";
                dialog.FilterIndex = 0;
                dialog.FileName = "";
                dialog.DefaultExt = "db";
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                DialogResult diaR = dialog.ShowDialog();
                if (diaR == DialogResult.OK)
                {
                    dbPath = dialog.FileName;

                    // Order matters: the tree is rebuilt, menu states and the title are updated,
                    // and then the first root node is selected and a click is simulated so its
                    // content is shown. tree.Nodes[0] throws if the database has no root-level
                    // template; the catch below shows that message as a warning.
                    ReLoadManage();
                    InitialControls();
                    Version v = new Version(Application.ProductVersion);
                    string minorVersion = v.MinorRevision.ToString();
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(dbPath);
                    this.Text = "数据报表浏览器  " +fileName+ "【" + minorVersion + "】";
                    tree.SelectedNode = tree.Nodes[0];
                    TreeNodeMouseClickEventArgs eventArgs = new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 0, 0, 0);
                    tree_NodeMouseClick(this, eventArgs);
                    tree.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 重新加载报表目录树
        /// </summary>
        private void ReLoadManage()
        {
            // Returns without doing anything until a database path has been chosen.
            if (string.IsNullOrEmpty(dbPath)) return;
            SetTemplateConnectionString(dbPath);
            // The connection string is switched first, so the query that follows reads from the
            // chosen file.
            List<TX_TemplateFile> modelList = FileBll.GetModelList("");
            tree.Nodes.Clear();
            // "#&0" is the ParentId value that marks root-level templates.
            LoadManages(modelList, null, "#&0");
        }
        /// <summary>
        /// 设置报表模板数据库的连接
        /// </summary>
        /// <param name="connectionString"></param>
        public static void SetTemplateConnectionString(string connectionString)
        {
            DbHelperSQLiteForTemplate.SetConnectionString("Data Source=" + connectionString);
        }
        /// <summary>
        /// Depth-first: each child is added to the tree before its own children are loaded by the
        /// recursive call, which uses the child's Guid as the parent id. The whole list is scanned
        /// once per node.
        /// </summary>
        private void LoadManages(List<TX_TemplateFile> modelList, TreeNode parentNode, string templateId)
        {
            List<TX_TemplateFile> chidNodeList = modelList.FindAll(x => x.ParentId == templateId);
            // Siblings are sorted with CreateOrderComparer before they are added, so they appear
            // in that order.
            chidNodeList.Sort(new TX_TemplateFile.CreateOrderComparer());
            for (int i = 0; i < chidNodeList.Count; i++)
            {
                TreeNode node = new TreeNode();
                node.Tag = chidNodeList[i];
                node.Text = chidNodeList[i].Name;
                // The Guid becomes the node's Name, so btnSearch_Click can find nodes with
                // tree.Nodes.Find.
                node.Name = chidNodeList[i].Guid;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;

                Icon icon, sIcon;
                string description;
                if (!string.IsNullOrEmpty(chidNodeList[i].Extensions))
                {
                    ImageHelper.GetExtsIconAndDescription(chidNodeList[i].Extensions, out icon, out sIcon, out description);
                    // Each extension's small icon is added to the shared image list only once,
                    // under the extension as key.
                    if (!imageList.Images.ContainsKey(chidNodeList[i].Extensions))
                        if (sIcon != null) imageList.Images.Add(chidNodeList[i].Extensions, sIcon);
                    node.ImageKey = chidNodeList[i].Extensions;
                    node.SelectedImageKey = chidNodeList[i].Extensions;
                }
                // This runs after the extension key is set. In WinForms, assigning ImageIndex
                // clears ImageKey, so a matching FileTypeId replaces the extension icon.
                SetSpecialNodeIcon(chidNodeList[i], node);

                // Children of the root id go into tree.Nodes, and all others into their parent's
                // collection.
                AddNodeToTreeNodeCollection(parentNode != null ? parentNode.Nodes : tree.Nodes, node);

                LoadManages(modelList, node, chidNodeList[i].Guid);
            }
        }
        private delegate void TreeNodeAdder(TreeNodeCollection c, TreeNode node);
        private static void AddToNodeCollection(TreeNodeCollection c, TreeNode node)
        {
            c.Add(node);
        }
        static TreeNodeAdder _addToNodeCollection;
        private void AddNodeToTreeNodeCollection(TreeNodeCollection c, TreeNode node)
        {
            // When called from a thread other than the tree's, the add is marshalled to the UI
            // thread through Invoke. The delegate is created once and cached in a static field.
            if (tree.InvokeRequired)
            {
                if (_addToNodeCollection == null)
                    _addToNodeCollection = new TreeNodeAdder(AddToNodeCollection);
                tree.Invoke(_addToNodeCollection, new object[] { c, node });
            }
            else
                c.Add(node);
        }
        /// <summary>
        /// 设置节点不同模式下的图片
        /// </summary>
        /// <param name="template"></param>
        /// <param name="treeNode"></param>
        private static void SetSpecialNodeIcon(TX_TemplateFile template, TreeNode treeNode)
        {
            // FileTypeId is tested as bit flags. 2+16 (18) selects image 0 and 2048+16 (2064)
            // selects image 4. The independent second test needs 1, 32, 128 and 2048 all set (for
            // example 2209) and then overrides with image 3.
            if ((template.FileTypeId & 2) != 0 && (template.FileTypeId & 16) != 0) // 普通EXCEL
            {
                treeNode.ImageIndex = 0;
                treeNode.SelectedImageIndex = 0;
            }               
            else if ((template.FileTypeId & 2048) != 0 && (template.FileTypeId & 16) != 0) // WORD文档
            {
                treeNode.ImageIndex = 4;
                treeNode.SelectedImageIndex = 4;
            }
            if (((template.FileTypeId & 128) != 0 && (template.FileTypeId & 1) != 0 && (template.FileTypeId & 2048) != 0 && (template.FileTypeId & 32) != 0))
            {
                treeNode.ImageIndex = 3;
                treeNode.SelectedImageIndex = 3;
            }
        }
        /// <summary>
        /// 页面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_PageSetup_Click(object sender, EventArgs e)
        {
            if(cell!=null)
                cell.PrintPageSetup();
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            if (cell != null)
            {
                // Before printing, every sheet's cells from column 1 and row 1 up to, but not
                // including, the GetCols/GetRows counts get input mode 0 and background colour
                // 255.
                for (int sNum = 0; sNum < cell.GetTotalSheets(); sNum++)
                {
                    for (int col = 1; col < cell.GetCols(sNum); col++)
                    {
                        for (int row = 1; row < cell.GetRows(sNum); row++)
                        {
                            cell.SetCellInput(col, row, sNum, 0);
                            cell.SetCellBackColor(col, row, sNum, 255);
                        }
                    }
                }

                // The print is started on a new thread, but PrintAxcell1Sheet marshals back
                // through Invoke, so PrintSheet runs on the UI thread after this handler returns.
                Thread thread = new Thread(PrintAxcell1Sheet);
                thread.Start();
            }
        }

        public void PrintAxcell1Sheet()
        {

            if (cell.InvokeRequired)
            {
                cell.Invoke(new BatchPrintForm.Action(cell_PrintEvent));
            }
            else
            {
                cell_PrintEvent();
            }

        }
        private void cell_PrintEvent()
        {
            // Only the current sheet is printed.
            cell.PrintSheet(1, cell.GetCurSheet());
        }
        /// <summary>
        /// 批量打印菜单项单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_BatchPrint_Click(object sender, EventArgs e)
        {
            if (dbPath == "") return;

            // Batch printing runs in a modal dialog that receives the database path.
            PrintSetFrm frm = new PrintSetFrm(dbPath);
            frm.ShowDialog();
        }



        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 展开按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ExpandAll_Click(object sender, EventArgs e)
        {
            // Needs a selected node; InitialControls enables this item only when one exists. The
            // whole subtree is expanded.
            tree.SelectedNode.ExpandAll();
        }
        /// <summary>
        /// 收起按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_CollapseAll_Click(object sender, EventArgs e)
        {
            tree.SelectedNode.Collapse();
        }
        private void MenuItem_About_Click(object sender, EventArgs e)
        {
            AboutFrm dlg = new AboutFrm();
            dlg.ShowDialog();
        }
        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (cell != null)
            {
                TX_TemplateFile template = e.Node.Tag as TX_TemplateFile;
                // The content is reset before the null check, so clicking a node without a
                // template clears the view.
                cell.ResetContent();
                if (template == null) return;
                cell.ReadFromBuffer(template.Content);
                InitialControls();
            }
        }
        public void InitialControls()
        {
            // All five tree-dependent menu items are enabled exactly when a node is selected.
            MenuItem_ExpandAll.Enabled = tree.SelectedNode != null;
            MenuItem_CollapseAll.Enabled = tree.SelectedNode != null;
            MenuItem_BatchPrint.Enabled = tree.SelectedNode != null;
            MenuItem_Print.Enabled = tree.SelectedNode != null;
            MenuItem_PageSetup.Enabled = tree.SelectedNode != null;

        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Process process = new Process();
            if (File.Exists(FileHelper.startupPath + "") && File.Exists(FileHelper.startupPath + ""))
            {
                process.StartInfo.FileName = "";
                process.StartInfo.Arguments = "" + FileHelper.startupPath + "";
                process.Start();
                process.StartInfo.Arguments = "" + FileHelper.startupPath + "";
                process.Start();
            }

            ShowVersionInTitle();
            InitialControls();
        }
        private void ShowVersionInTitle()
        {
            // Appends the version suffix to the current title, so each call adds another suffix.
            // Opening a database later replaces the whole title.
            Version v = new Version(Application.ProductVersion);
            string minorVersion = v.MinorRevision.ToString();
            this.Text = this.Text + "【" + minorVersion + "】";
        }
        /// <summary>
        /// Scans the templates folder under the startup path for .db files and loads the first one
        /// that TemplateDbIsCorrect accepts, using the same steps as opening a file; the loop stops
        /// after that file.
        /// </summary>
        private void DbCorrectionValidate()
        {
            DirectoryInfo tdi = new DirectoryInfo(FileHelper.startupPath + @"templates\");
            foreach (System.IO.FileInfo NextFile in tdi.GetFiles("*.db"))
            {
                if (DbHelperSQLiteForTemplate.TemplateDbIsCorrect(NextFile.FullName))
                {

                    SetTemplateConnectionString(NextFile.FullName);
                    dbPath = NextFile.FullName;
                    ReLoadManage();
                    InitialControls();
                    string fileName = Path.GetFileNameWithoutExtension(dbPath);
                    this.Text = "数据报表浏览器 " + fileName;
                    tree.SelectedNode = tree.Nodes[0];
                    TreeNodeMouseClickEventArgs eventArgs = new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 0, 0, 0);
                    tree_NodeMouseClick(this, eventArgs);
                    tree.Focus();
                    break;
                }
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSearch.Text.Trim())) return;

            // The search text is put into a LIKE filter with single quotes doubled, so a quote
            // stays inside the literal. % and _ still act as wildcards.
            List<TX_TemplateFile> chidNodeList = FileBll.GetModelList("Name like '%" + txtSearch.Text.Trim().Replace("'", "''") + "%'");
            // Wraps around: with 3 matches, repeated clicks select matches 0, 1, 2 and then 0
            // again.
            if (searchIndex >= chidNodeList.Count)
                searchIndex = 0;

            if (chidNodeList.Count > 0)
            {
                // Searches every level of the tree for the node whose Name equals the match's
                // Guid.
                TreeNode[] nodes = tree.Nodes.Find(chidNodeList[searchIndex].Guid, true);
                // A match missing from the tree leaves searchIndex unchanged, so the next click
                // retries it.
                if(nodes.Length == 0) return;
                tree.SelectedNode = nodes[0];
                TreeNodeMouseClickEventArgs eventArgs = new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 0, 0, 0);
                tree_NodeMouseClick(this, eventArgs);
                tree.Focus();

                searchIndex++;
            }
        }

        private void MenuItem_TBHelp_Click(object sender, EventArgs e)
        {
            TBMessage.StartTargetFile(FileHelper.startupPath + @"Help\目录生成工具帮助说明.docx");
        }

        private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
             try
            {
                // Reads SelectedNode rather than e.Node; the click that starts the double-click
                // has already selected it.
                TX_TemplateFile template = tree.SelectedNode.Tag as TX_TemplateFile;
                if (template == null) return;
                if (String.IsNullOrEmpty(template.Extensions)) return;

                // When the stored file is missing, Content is written to
                // startup\临时文件\ParentId\Guid\filename, and the new path is saved to the database
                // before the file is created.
                if (!File.Exists(template.FilePath))
                {
                    if (!Directory.Exists(FileHelper.startupPath + @"临时文件\"))
                        Directory.CreateDirectory(FileHelper.startupPath + @"临时文件\");

                    string tempRoot = FileHelper.startupPath + @"临时文件\";
                    string tempPath = tempRoot + template.ParentId + @"\" + template.Guid + @"\";
                    string tempFile = tempPath + Path.GetFileName(template.FilePath);
                    // Both the folder and the file must resolve strictly inside their parent
                    // folders, so a ParentId, Guid or file name containing ".." or a rooted path
                    // is rejected. The exception is reported by the catch below.
                    if (!IsUnderFolder(tempPath, tempRoot) || !IsUnderFolder(tempFile, tempPath))
                        throw new InvalidOperationException("文件路径不在临时文件目录内：" + tempFile);
                    template.FilePath = tempFile;
                    FileBll.Update(template);

                    if (!Directory.Exists(tempPath))
                        Directory.CreateDirectory(tempPath);

                    FileHelper.CreateFile(template.Content, template.FilePath);
                }

                if (template.FilePath == "") return;
                // The waiting form is hidden both after StartTargetFile returns and in the catch,
                // so it does not stay open after a failure.
                WaitingForm.Show(this, "文件加载中，请稍后...");
                TBMessage.StartTargetFile(template.FilePath);
                WaitingForm.Hide(this);
            }
            catch (Exception ex)
            {
                WaitingForm.Hide(this);
                TBMessage.Waring(string.Format("打开文件出错！可能是文件没有查看该类型文件的应用程序。详细原因：{0}", ex.Message));
            }
          
        }
        /// <summary>
        /// Both paths are resolved with GetFullPath, and a trailing separator is added to the
        /// folder so that "C:\tmp2" does not match "C:\tmp\". The comparison ignores case and
        /// requires the path to be strictly longer than the folder, so the folder itself does not
        /// count. For example, "C:\tmp\x\..\..\b" resolves to C:\b and returns false.
        /// </summary>
        private static bool IsUnderFolder(string path, string folder)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 通过关联程序打印文件
        /// </summary>
        /// <param name="wordfile"></param>
        public void Print(string wordfile)
        {
            // Uses the shell "print" verb, so the program associated with the file does the
            // printing. A hidden window is requested, and the process is not waited for.
            ProcessStartInfo startInfo = new ProcessStartInfo();

            startInfo.CreateNoWindow = true;

            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            startInfo.UseShellExecute = true;

            startInfo.FileName = wordfile;

            startInfo.Verb = "print";

            Process word = new Process();

            word.StartInfo = startInfo;

            word.Start();

        }
       #endregion
    }
}
