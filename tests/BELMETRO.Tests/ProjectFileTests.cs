/*
 * Exercises BLL.TX_ProjectFile against a fresh project database from Db.Project, whose returned
 * path lets Db.Scalar check tables directly. The tests cover adding single files, lists and
 * transactional batches with their content rows, lookups by parent, link and project, and deleting
 * subtrees together with content, detail rows and stored files. They also cover switching reads to
 * the reuse database and re-keying files. Each tree is built from Db.ProjectFile(guid, parent,
 * name, order) rows, with "#&0" as the parent of top-level nodes, and the rows are looked up under
 * project "p1".
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELMETRO.DBUtility;
using BELMETRO.Model;
using Xunit;

namespace BELMETRO.Tests
{
    /// <summary>Project files through BLL.TX_ProjectFile.</summary>
    public class ProjectFileTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own bll; the reuse test
        /// still sets SetProjectDal back to true before it ends.
        /// </summary>
        private readonly BLL.TX_ProjectFile bll = new BLL.TX_ProjectFile();

        [Fact]
        public void ProjectFiles_AddListUpdateAndFind()
        {
            string db = Db.Project();
            // "none" is the source whose detail rows would be copied, so root gets none; "r"
            // becomes root's content row.
            bll.AddWithTran(Db.ProjectFile("root", "#&0", "工程", 1), Db.Content("root", "r"), "none");
            bll.Add(Db.ProjectFile("b", "root", "B", 2));
            bll.AddList(new List<TX_ProjectFile> { Db.ProjectFile("a", "root", "A", 1), Db.ProjectFile("c", "a", "C", 1) });

            // Only direct children of root come back, ordered by their order value: a (1) before b
            // (2), while c sits under a and is left out.
            Assert.Equal(new[] { "a", "b" }, bll.GetAllList("root", "p1").Select(f => f.Guid));
            Assert.Equal("root", bll.GetParentModel("a", "p1").Guid);
            Assert.Equal("b", bll.GetModel("t-b", "p1").Guid);
            Assert.Equal("C", bll.GetModelByGuidAndProject("c", "p1").Name);
            // Both are 2 here for different reasons: root has two children (a, b), and the highest
            // order among them is b's 2.
            Assert.Equal(2, bll.GetMaxCountByProjectFile("root", "p1"));
            Assert.Equal(2, bll.GetMaxOrderByProjectFile("root", "p1"));
            // Counts root, b, a and c, the four rows of project p1.
            Assert.Equal(4, bll.GetRecordCount("ProjectId='p1'"));
            Assert.True(bll.ExistsByName("工程"));
            // Content is stored as a byte blob, so it is decoded as UTF-8 to compare with "r".
            Assert.Equal("r", System.Text.Encoding.UTF8.GetString((byte[])Db.Scalar(db, "select Content from TX_ProjectFileContent where Guid='root'")));

            TX_ProjectFile b = bll.GetModelByGuidAndProject("b", "p1");
            b.Name = "B2";
            b.LinkGuid = "link";
            Assert.True(bll.Update(b));
            // The updated LinkGuid is what makes b findable by link.
            Assert.Equal("B2", bll.GetModelByLinkId("link", "p1").Name);

            Assert.True(bll.Delete("b", "p1"));
            Assert.False(bll.Exists("b", "p1"));
        }

        [Fact]
        public void DeleteListByParent_DeletesEveryDescendantWithItsStoredFile()
        {
            string db = Db.Project();
            string folder = Ui.TempFolder();
            string stored = Path.Combine(folder, "stored.docx");
            File.WriteAllText(stored, "x");
            TX_ProjectFile grandChild = Db.ProjectFile("g", "c", "G", 1);
            grandChild.FilePath = stored;
            // Builds p → c → g plus an unrelated top-level "other"; only c and g get content rows,
            // and g points at a real file on disk.
            bll.AddListWithTran(new List<TX_ProjectFile> { Db.ProjectFile("p", "#&0", "P", 1), Db.ProjectFile("c", "p", "C", 1), grandChild, Db.ProjectFile("other", "#&0", "O", 2) },
                                new List<TX_ProjectFileContent> { Db.Content("c", "c"), Db.Content("g", "g") });
            // A detail row on the grandchild, to check that deletion reaches detail rows two
            // levels down.
            DALFactory.DataAccess.CreateTX_ProjectFileDetail().Add(new TX_ProjectFileDetail { ProjectFileGuid = "g", Position = "A1" });

            // Removes every descendant of p but keeps p itself, as the next line shows.
            Assert.True(bll.DeleteListByParent("p", "p1"));
            Assert.Equal(new[] { "other", "p" }, bll.GetModelList("").Select(f => f.Guid).OrderBy(g => g));
            // Both content rows, for c and g, are gone.
            Assert.Equal(0L, Db.Scalar(db, "select count(*) from TX_ProjectFileContent"));
            Assert.Equal(0L, Db.Scalar(db, "select count(*) from TX_ProjectFileDetail"));
            // The whole folder holding g's stored file is removed, not just the file.
            Assert.False(Directory.Exists(folder));
            // A node with no descendants deletes nothing and returns false.
            Assert.False(bll.DeleteListByParent("other", "p1"));
        }

        [Fact]
        public void SetProjectDal_ReadsTheReuseDatabase_WritesStillGoToTheProject()
        {
            string reuse = Db.Project();
            // This row lands in the first database, the one later used as the reuse database.
            bll.Add(Db.ProjectFile("reused", "#&0", "复用", 1));
            Db.Project();
            // Points the reuse connection at the first file, while the project connection stays on
            // the second.
            DbHelperSQLiteForResueProject.SetConnectionString("Data Source=" + reuse);
            bll.Add(Db.ProjectFile("mine", "#&0", "本项目", 1));

            // With false, the BLL reads through the reuse database, so only "reused" is listed.
            bll.SetProjectDal(false);
            Assert.Equal(new[] { "reused" }, bll.GetModelList("").Select(f => f.Guid));
            Assert.True(bll.Exists("reused", "p1"));
            Assert.Equal("复用", bll.GetModelByGuidAndProject("reused", "p1").Name);
            bll.SetProjectDal(true);
            // Back on the project database, only the row added after the second Db.Project() is
            // visible.
            Assert.Equal(new[] { "mine" }, bll.GetModelList("").Select(f => f.Guid));
        }

        [Fact]
        public void AddWithTran_AddsAllOrNothing()
        {
            string db = Db.Project();
            DALFactory.DataAccess.CreateTX_ProjectFileDetail().Add(new TX_ProjectFileDetail { ProjectFileGuid = "source", Position = "B2" });
            // The new file receives copies of the source's detail rows, so copy gets the "B2"
            // position.
            bll.AddWithTran(Db.ProjectFile("copy", "#&0", "副本", 1), Db.Content("copy", "c"), "source");
            Assert.Equal("B2", Db.Scalar(db, "select Position from TX_ProjectFileDetail where ProjectFileGuid='copy'"));

            // The content's Guid is taken already: the file and the copied details roll back too.
            Assert.ThrowsAny<System.Exception>(() => bll.AddWithTran(Db.ProjectFile("second", "#&0", "二", 2), Db.Content("copy", "again"), "source"));
            Assert.False(bll.Exists("second", "p1"));
            // Only copy's detail row remains besides the source's own; the copies made for
            // "second" were rolled back.
            Assert.Equal(1L, Db.Scalar(db, "select count(*) from TX_ProjectFileDetail where ProjectFileGuid<>'source'"));
        }

        [Fact]
        public void DeleteList_TakesQuotedAndPlainGuids_AndRekeysMoveFiles()
        {
            string db = Db.Project();
            bll.AddListWithTran(new List<TX_ProjectFile> { Db.ProjectFile("a", "#&0", "A", 1), Db.ProjectFile("b", "#&0", "B", 2), Db.ProjectFile("it's", "#&0", "C", 3), Db.ProjectFile("d", "#&0", "D", 4) },
                                new List<TX_ProjectFileContent> { Db.Content("a", "a"), Db.Content("d", "d") });
            // The list may mix single and double quotes, and a doubled apostrophe stands for one
            // inside a guid, as in 'it''s'.
            Assert.True(bll.DeleteList("'a', \"b\", 'it''s'"));
            Assert.Equal(new[] { "d" }, bll.GetModelList("").Select(f => f.Guid));
            // a's content row is deleted with it; d's remains.
            Assert.Equal(1L, Db.Scalar(db, "select count(*) from TX_ProjectFileContent"));

            bll.Add(Db.ProjectFile("child", "d", "子", 1));
            // Moves d and its child to project p2, so both rows count under p2.
            bll.UpdateProject("p2", "d");
            Assert.Equal(2, bll.GetRecordCount("ProjectId='p2'"));
            Assert.Equal("p2", bll.GetModelByGuidAndProject("child", "p2").ParentId);
            new BLL.TX_ProjectBasicInfo().AddList(new List<TX_ProjectBasicInfo> { new TX_ProjectBasicInfo { Guid = "i1", ProjectFileId = "d" }, new TX_ProjectBasicInfo { Guid = "i2", ProjectFileId = "other" } });
            // Renames d to d2 and rewrites the basic-info rows that referred to d; the row
            // pointing at "other" is left alone.
            bll.UpdateGuid("d2", "d");
            Assert.True(bll.Exists("d2", "p2"));
            Assert.Equal(new[] { "d2", "other" }, new BLL.TX_ProjectBasicInfo().GetModelList("").Select(i => i.ProjectFileId).OrderBy(p => p));
        }
    }
}
