using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using BELMETRO.DBUtility;
using BELMETRO.Model;
using Xunit;

namespace BELMETRO.Tests
{
    /// <summary>Project basic info through BLL.TX_ProjectBasicInfo.</summary>
    public class ProjectBasicInfoTests
    {
        private readonly BLL.TX_ProjectBasicInfo bll = new BLL.TX_ProjectBasicInfo();

        private static TX_ProjectBasicInfo Info(string guid, string parentId, string name, int type, int order, string dna = "", string project = "p1")
        {
            // Content is the name followed by 内容.
            return new TX_ProjectBasicInfo { Guid = guid, ParentId = parentId, Name = name, BasicInfoType = type, OrderId = order, Dna = dna, ProjectFileId = project, Content = name + "内容", CreateDate = DateTime.Now, ModifyDate = DateTime.Now };
        }

        [Fact]
        public void BasicInfo_AddUpdateFindAndDelete()
        {
            string path = Db.Project();
            Assert.True(bll.Add(Info("root", "0", "基本信息", 1, 0)));
            bll.AddList(new List<TX_ProjectBasicInfo> { Info("n", "root", "工程名称", 1, 3, "p0101"), Info("a", "root", "工程地址", 1, 5, "p0105"), Info("x", "root", "别的项目", 1, 9, "", "p2") });

            // The lookup needs both the Dna and the type, so the same Dna with type 2 returns
            // null.
            Assert.Equal("n", bll.GetModelByDNA("p0101", 1).Guid);
            Assert.Null(bll.GetModelByDNA("p0101", 2));
            // The maximum is 9, which comes from x in project p2, so GetMaxOrder does not filter
            // by project.
            Assert.Equal(9, bll.GetMaxOrder("root", 1));
            // GetAllList keeps only p1's children of root, so x is left out.
            Assert.Equal(new[] { "a", "n" }, bll.GetAllList(new TX_ProjectBasicInfo { Guid = "root" }, "p1").Select(i => i.Guid).OrderBy(g => g));

            TX_ProjectBasicInfo n = bll.GetModel("n");
            n.Content = "新内容";
            Assert.True(bll.Update(n));
            Assert.Equal("新内容", bll.GetModel("n").Content);

            // DeleteList takes an id list already quoted as SQL text, such as "'a'".
            Assert.True(bll.DeleteList("'a'"));
            Assert.True(bll.DeleteListByProject("p2"));
            // After a and x are gone, root and n remain. The list ends up empty, so
            // DeleteListByParent("root") removes the parent row as well as n.
            Assert.True(bll.DeleteListByParent("root"));
            Assert.Empty(bll.GetModelList(""));

            // Structure s0's rows in the project database's TX_BasicInfo become the project's basic info.
            Db.Scalar(path, "insert into TX_BasicInfo(Guid,Name,BasicInfoType,ParentId,Dna,BasicInfoId) values " +
                            "('b1','工程名称',1,'0','p0101','s0'),('b2','工程地址',1,'0','p0102','s0'),('b3','其他',1,'0','x','s1')");
            // Only the two s0 rows are turned into project basic info, and the count 2 is
            // returned. Each row keeps its guid as BasicInfoId and takes p9 from the project
            // file's ProjectId.
            Assert.Equal(2, bll.CreateBasicInfoStruct(Db.ProjectFile("f1", "#&0", "工程", 1, "p9"), "s0"));
            Assert.Equal(new[] { "b1 b1 p9 p0101", "b2 b2 p9 p0102" }, bll.GetModelList("").Select(i => i.Guid + " " + i.BasicInfoId + " " + i.ProjectFileId + " " + i.Dna).OrderBy(t => t));
        }

        [Fact]
        public void AddList_TakesRowsFromAnotherSource_WithFileDataAsHexText()
        {
            Db.Project();
            System.Data.DataTable remote = new System.Data.DataTable();
            foreach (string column in "Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId,FileData,OrderId,Dna".Split(','))
                remote.Columns.Add(column);
            // Every value is text. FileData "0aFF 10" mixes case and contains a space, yet it
            // becomes bytes 0x0a, 0xff and 0x10; "true" and "4" become the bool and the int.
            remote.Rows.Add("r1", "印章", "2", "0", "true", "", "2020-01-02", "2020-01-02", "0", "b1", "p1", "0aFF 10", "4", "p0408");
            bll.AddList(remote);
            TX_ProjectBasicInfo added = bll.GetModel("r1");
            Assert.Equal(new byte[] { 0x0a, 0xff, 0x10 }, added.FileData);
            Assert.True(added.IsRoot);
            Assert.Equal(4, added.OrderId);
        }

        [Fact]
        public void SchemaUpgrades_AddColumnsAndCopyTablesFromAnotherProject()
        {
            string source = Db.Project();
            // s3 hangs under a fixed long parent id, and s5 sits under "0" with type 5.
            bll.AddList(new List<TX_ProjectBasicInfo> { Info("s3", "0337ff2e2745472a9958149e7febad23", "建设单位", 3, 7), Info("s5", "0", "其他", 5, 1) });
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + source))
            using (SQLiteCommand cmd = new SQLiteCommand("insert into TX_ProjectVER(VER) values ('2.0')", c)) { c.Open(); cmd.ExecuteNonQuery(); }

            // An older project database: no FileData, OrderID or Dna, no version or extern table.
            string old = Db.Create("ProjectDatabase.sql");
            // The old layout's tables have no FileData, OrderId or Dna columns.
            Db.Scalar(old, "drop table TX_ProjectVER; drop table TX_ProjectBasicInfoExtern; drop table TX_ProjectBasicInfo; drop table TX_ProjectFileDetail;" +
                           "create table TX_ProjectBasicInfo(Guid,Name,BasicInfoType,ParentId,IsRoot,Content,CreateDate,ModifyDate,IsDeleted,BasicInfoId,ProjectFileId);" +
                           "create table TX_ProjectFileDetail(Id integer primary key, ProjectFileGuid, BasicInfoGuid, Position, BasicInfoType)");
            DbHelperSQLiteForProject.SetConnectionString("Data Source=" + old);

            Assert.False(bll.ExistsTableVER("TX_ProjectVER"));
            // Columns are added first, and then the version and extern tables are copied from the
            // source file.
            bll.UpdateColumn();
            bll.CreateTableVER(source);
            bll.CreateTableBasicInfoExtern(source);
            bll.NewBasicInfo(source);
            Assert.True(bll.ExistsTableVER("TX_ProjectVER"));
            Assert.Equal("2.0", Db.Scalar(old, "select VER from TX_ProjectVER"));
            // NewBasicInfo brings over s3 but not s5.
            Assert.Equal(new[] { "s3" }, bll.GetModelList("").Select(i => i.Guid));

            // Each division's 分包单位 gets its own code.
            bll.AddList(new List<TX_ProjectBasicInfo> { Info("d1", "0", "建筑给水、排水及采暖", 1, 0), Info("d2", "0", "建筑智能", 1, 0), Info("d3", "0", "给排水构筑物工程", 1, 0),
                                                        Info("c1", "d1", "分包单位", 1, 0), Info("c2", "d2", "分包单位", 1, 0), Info("c3", "d3", "分包单位", 1, 0) });
            // s3's parent becomes newroot, its OrderId goes from 7 to 1, and its type goes from 3
            // to 1.
            bll.UpdateRootGuid("newroot");
            bll.UpdateAllOrder();
            bll.UpdateBasicType();
            TX_ProjectBasicInfo moved = bll.GetModel("s3");
            Assert.Equal("newroot", moved.ParentId);
            Assert.Equal(1, moved.OrderId);
            Assert.Equal(1, moved.BasicInfoType);
            // The 分包单位 rows get p1704 under 建筑给水、排水及采暖, p2904 under 建筑智能, and p2804 under
            // 给排水构筑物工程.
            Assert.Equal(new[] { "p1704", "p2904", "p2804" }, new[] { "c1", "c2", "c3" }.Select(g => bll.GetModel(g).Dna));
        }
    }
}
