/*
 * Prints from the main window and checks the output by capturing the preview's page image.
 * PrintPreview registers a modal handler, clicks the menu item, and pumps messages until the
 * handler has captured a page. The database gives t1 two sheets (a 2 by 2 grid, then e) and gives
 * t2 a child, t3. The tests check which pixels are red at cell centres in portrait and in
 * landscape, and count the print previews that batch printing opens.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataReportBrowse;
using Xunit;

namespace BELMETRO.Tests
{
    /// <summary>打印预览, 打印页面设置 and 批量打印.</summary>
    public class PrintTests
    {
        // The stand-in draws cells 80 x 22 from the page's margins (100 = one inch by default).
        private static readonly Point FirstCell = new Point(100 + 40, 100 + 11);

        private static string Database()
        {
            // t2 is inserted before t1, yet the batch list shows 第一, 第二, 第三. t3 sits under t2.
            return Db.Templates(
                Db.Template("t2", "#&0", "第二", 2, "b"),
                Db.Template("t1", "#&0", "第一", 1, "a\tb\nc\td\fe"),
                Db.Template("t3", "t2", "第三", 1, "c"));
        }

        private static Bitmap PrintPreview(MainForm form)
        {
            Bitmap page = null;
            // The handler must be registered first, because Click does not return while the modal
            // preview is open.
            Ui.OnModal(f => f is PrintPreviewDialog, f => page = Ui.PreviewPage(f));
            Ui.Click(form, "MenuItem_Print");
            Ui.PumpUntil(() => page != null);
            return page;
        }

        private static bool IsRed(Color c)
        {
            // Red means a strong red channel with weak green and blue, which leaves room for
            // rendered shades.
            return c.R > 200 && c.G < 80 && c.B < 80;
        }

        [Fact]
        public void PrintPreview_ColoursTheCellsAndPreviewsTheCurrentSheet()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, Database());
                Bitmap page = PrintPreview(form);
                Assert.NotNull(page);
                // The default page is portrait, so it is taller than it is wide.
                Assert.True(page.Height > page.Width);
                // FirstCell is (140, 111): a margin of 100 plus half of an 80 by 22 cell. Adding
                // (80, 22) reaches the cell at column 2, row 2, which holds d. Adding 160 across
                // reaches an empty third column.
                Assert.True(IsRed(page.GetPixel(FirstCell.X, FirstCell.Y)));
                Assert.True(IsRed(page.GetPixel(FirstCell.X + 80, FirstCell.Y + 22)));
                Assert.False(IsRed(page.GetPixel(FirstCell.X + 160, FirstCell.Y)));
            }
        }

        [Fact]
        public void PageSetup_LandscapeTurnsTheNextPrint()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, Database());
                Ui.OnModal(f => Ui.Controls(f).OfType<RadioButton>().Any(r => r.Text == "L&andscape"), f =>
                {
                    Ui.Controls(f).OfType<RadioButton>().First(r => r.Text == "L&andscape").Checked = true;
                    ((Button)f.AcceptButton).PerformClick();
                });
                Ui.Click(form, "MenuItem_PageSetup");

                Bitmap page = PrintPreview(form);
                Assert.False(IsRed(page.GetPixel(FirstCell.X, FirstCell.Y)));
                // In landscape the first cell's centre is found at (page.Width − 111, 140), so the
                // portrait position is no longer red.
                Assert.True(IsRed(page.GetPixel(page.Width - FirstCell.Y, FirstCell.X)));
            }
        }

        [Fact]
        public void BatchPrint_PrintsEverySheetOfTheCheckedTemplates_AndNothingWhenNoneIsChecked()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                Ui.Open(form, Database());
                string[] listed = null;
                // printedWithNone starts at −1, so if the handler never ran the assertion of 0
                // fails.
                int printed = 0, printedWithNone = -1;
                Ui.OnModal(f => f is PrintSetFrm, f =>
                {
                    CheckedListBox list = Ui.Get<CheckedListBox>(f, "lstTemplates");
                    Button print = Ui.Get<Button>(f, "btnPrint");
                    listed = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    // The count is taken right after printing with nothing checked, so any preview
                    // opened by that click would show up.
                    print.PerformClick();
                    printedWithNone = printed;
                    list.SetItemChecked(0, true);
                    // Items 0 and 2 are 第一 (two sheets) and 第三 (one sheet), which makes 2 + 1 = 3
                    // previews.
                    list.SetItemChecked(2, true);
                    using (Ui.OnModal(p => p is PrintPreviewDialog, p => printed++, true))
                        print.PerformClick();
                });
                Ui.Click(form, "MenuItem_BatchPrint");

                Assert.Equal(new[] { "第一", "第二", "第三" }, listed);
                Assert.Equal(0, printedWithNone);
                Assert.Equal(3, printed);
            }
        }
    }
}
