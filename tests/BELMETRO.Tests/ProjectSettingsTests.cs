/*
 * Checks the BLL classes for settings tables round-trip their rows in template or project
 * databases, each test starting from a fresh one made by Db.Templates or Db.Project. Besides add,
 * update, get and delete, it covers the ordering GetModel uses, mapping to another model type,
 * file indexing of whole template and project databases, project file counts and cached reads.
 * Several tests end with ClearupData on the BLL.
 */
using System;
using System.Linq;
using BELMETRO.Model;
using Xunit;

namespace BELMETRO.Tests
{
    /// <summary>The BLL classes over TX_BasicInfoExtern, TX_FileIndex, TX_MainInfo, TX_ProjectDetail, TX_ProjectType and TX_ProjectVER.</summary>
    public class ProjectSettingsTests
    {
        [Fact]
        public void BasicInfoExtern_ReadAsBothModels()
        {
            Db.Templates();
            BLL.TX_BasicInfoExtern bll = new BLL.TX_BasicInfoExtern();
            Assert.True(bll.Add(new TX_BasicInfoExtern { Guid = "e2", Name = "监理", Content = "乙", OrderID = 2 }));
            Assert.True(bll.Add(new TX_BasicInfoExtern { Guid = "e1", Name = "施工", Content = "甲", OrderID = 1 }));
            Assert.True(bll.Add(new TX_BasicInfoExtern { Guid = "e0", Name = "无序" }));

            // GetModel with no key returns the first row by OrderID; e0, added without one, comes
            // before e1 (1) and e2 (2).
            TX_BasicInfoExtern first = bll.GetModel();
            Assert.Equal("e0", first.Guid);
            first.OrderID = 9;
            Assert.True(bll.Update(first));
            // Once e0 gets OrderID 9, e1 with OrderID 1 is first.
            Assert.Equal("e1", bll.GetModel().Guid);

            // The same row is read back as a TX_ProjectBasicInfoExtern, keeping Content and
            // OrderID.
            TX_ProjectBasicInfoExtern asProject = bll.GetProjectBasicList("Guid='e2'").Single();
            Assert.Equal("乙", asProject.Content);
            Assert.Equal(2, asProject.OrderID);
            Assert.Equal(3, bll.GetModelList("").Count);
            // Delete takes no key; GetModel returning null afterwards shows no row is left.
            Assert.True(bll.Delete());
            Assert.Null(bll.GetModel());
        }

        [Fact]
        public void FileIndex_IndexesATemplateAndAProjectDatabase()
        {
            string templates = Db.Templates(Db.Template("t1", "#&0", "第一册", 1), Db.Template("t2", "t1", "检验批", 1));
            // project keeps the path of the database that holds f1, before another Db.Project()
            // starts a new one.
            string project = Db.Project();
            new BLL.TX_ProjectFile().Add(Db.ProjectFile("f1", "#&0", "工程文件", 1));
            Db.Project();
            BLL.TX_FileIndex bll = new BLL.TX_FileIndex();

            // Indexes both rows of the template database (t1, t2) under root id "troot" with
            // IsTemplate 1, returning the count added.
            Assert.Equal(2, bll.AddList(templates, "troot", 1));
            // The project database has one file, indexed with IsTemplate 0.
            Assert.Equal(1, bll.AddProjectList(project, "proot", 0));
            TX_FileIndex found = bll.GetModelByName("检验批");
            // Each index entry records the source file's guid, the root id and the database path
            // it came from.
            Assert.Equal(new object[] { 1, "t2", "troot", templates }, new object[] { found.IsTemplate, found.FileGuid, found.TemplateRootId, found.DBPath });
            Assert.Equal(0, bll.GetModelByName("工程文件").IsTemplate);

            found.Comment = "备注";
            Assert.True(bll.Update(found));
            Assert.Equal("备注", bll.GetModel(found.Id).Comment);
            // Deletes by a where clause, so only the project entry is left.
            Assert.True(bll.DeleteAllList("IsTemplate=1"));
            Assert.Equal(new[] { "工程文件" }, bll.GetModelList("").Select(i => i.FileName));
            int id = bll.Add(new TX_FileIndex { FileName = "手动" });
            // GetMaxId gives the next id, one above the last one added.
            Assert.Equal(id + 1, bll.GetMaxId());
            // The non-numeric "x" in the list does not stop the real id from being deleted.
            Assert.True(bll.DeleteList("x," + id));
            Assert.False(bll.Exists(id));
            bll.ClearupData();
        }

        [Fact]
        public void MainInfo_SettingsAreSavedAndReadBack()
        {
            Db.Project();
            BLL.TX_MainInfo bll = new BLL.TX_MainInfo();
            // Add returns the new row's id, used for every later lookup.
            int id = bll.Add(new TX_MainInfo { AppText = "资料", AutoBackupTime = 10, IsAutoBackup = true, AppVersion = "1.0" });
            TX_MainInfo saved = bll.GetModel(id);
            // IsTest, not set on add, reads back as false.
            Assert.Equal(new object[] { "资料", 10, true, false, "1.0" }, new object[] { saved.AppText, saved.AutoBackupTime, saved.IsAutoBackup, saved.IsTest, saved.AppVersion });
            saved.IsTest = true;
            Assert.True(bll.Update(saved));
            // The cached read sees the update, so the cache holds nothing stale for this id here.
            Assert.True(bll.GetModelByCache(id).IsTest);
            Assert.True(bll.Exists(id));
            Assert.True(bll.Delete(id));
            Assert.Empty(bll.GetModelList(""));
            bll.ClearupData();
        }

        [Fact]
        public void ProjectDetail_ListsProjectsAndCountsTheirFiles()
        {
            Db.Project();
            BLL.TX_ProjectDetail bll = new BLL.TX_ProjectDetail();
            Assert.True(bll.Add(new TX_ProjectDetail { ProjectGuidId = "p1", ProjectName = "一号楼", CreateDate = DateTime.Now }));
            // p2 starts with FileCount 7 to show the recount overwrites it.
            Assert.True(bll.Add(new TX_ProjectDetail { ProjectGuidId = "p2", ProjectName = "二号楼", FileCount = 7 }));
            BLL.TX_ProjectFile files = new BLL.TX_ProjectFile();
            files.Add(Db.ProjectFile("a", "#&0", "A", 1));
            files.Add(Db.ProjectFile("b", "a", "B", 1));

            // Recounts files for both projects and returns 2; a and b belong to p1, so p1 gets 2
            // and p2 drops to 0.
            Assert.Equal(2, bll.UpdateProjectCount());
            Assert.Equal(2, bll.GetModelByProject("p1").FileCount);
            Assert.Equal(0, bll.GetModel("p2").FileCount);
            Assert.Equal(new[] { "一号楼", "二号楼" }, bll.GetModelList("").Select(p => p.ProjectName));
            // Takes the keys as one quoted, comma-separated string.
            Assert.True(bll.DeleteList("'p1','p2'"));
            Assert.False(bll.Exists("p1"));
        }

        [Fact]
        public void ProjectType_AddUpdateDelete()
        {
            Db.Project();
            BLL.TX_ProjectType bll = new BLL.TX_ProjectType();
            int id = bll.Add(new TX_ProjectType { Name = "房建" });
            int other = bll.Add(new TX_ProjectType { Name = "市政" });
            TX_ProjectType type = bll.GetModel(id);
            type.IsRecycled = true;
            Assert.True(bll.Update(type));
            Assert.True(bll.GetModel(id).IsRecycled);
            Assert.True(bll.Delete(id));
            // DeleteList takes ids as a comma-separated string; a single id works too.
            Assert.True(bll.DeleteList(other.ToString()));
            Assert.Empty(bll.GetModelList(""));
        }

        [Fact]
        public void ProjectVER_TheVersionRowIsWrittenAndRead()
        {
            Db.Project();
            BLL.TX_ProjectVER bll = new BLL.TX_ProjectVER();
            // The table starts empty, so GetModel returns null.
            Assert.Null(bll.GetModel());
            Assert.True(bll.Add(new TX_ProjectVER { VER = "1.0", DEV_VER = "1.0.1" }));
            Assert.Equal("1.0.1", bll.GetModel().DEV_VER);
            // Update takes no key: it rewrites the single version row.
            Assert.True(bll.Update(new TX_ProjectVER { VER = "2.0", DEV_VER = "2.0.3" }));
            Assert.Equal(new[] { "2.0", "2.0.3" }, new[] { bll.GetModel().VER, bll.GetModelList("").Single().DEV_VER });
            Assert.Equal("2.0", bll.GetModelByCache().VER);
            Assert.True(bll.Delete());
            Assert.Empty(bll.GetModelList(""));
            // The cached model outlives the delete, so it still shows "2.0".
            Assert.Equal("2.0", bll.GetModelByCache().VER);
        }
    }
}
