/*
 * Exercises the data-access layer that copies template-side basic info and cell positions into a
 * project database. The first test fills the template database's TX_BasicInfo and renumbers it. It
 * then builds the copy through Attach, the two Create…Sql calls and Detach, and checks the result
 * only after ExecuteSqlTran. The second test seeds TX_TemplateFileDetail with raw SQL. It checks
 * detail rows copied by template, by project within one database, and from another project file.
 * It also checks the join with project basic info and deletion by project.
 */
using System;
using System.Linq;
using BELMETRO.DBUtility;
using BELMETRO.IDAL;
using BELMETRO.Model;
using Xunit;

namespace BELMETRO.Tests
{
    /// <summary>Template basic info and cell positions, through DataAccess.</summary>
    public class CopyIntoProjectTests
    {
        /// <summary>
        /// Content repeats the name, and both dates are set to now.
        /// </summary>
        private static BELMETRO.Model.TX_BasicInfo Basic(string guid, string parentId, string name, int type, string dna)
        {
            return new BELMETRO.Model.TX_BasicInfo { Guid = guid, ParentId = parentId, Name = name, BasicInfoType = type, Dna = dna, Content = name, CreateDate = DateTime.Now, ModifyDate = DateTime.Now };
        }

        [Fact]
        public void TemplateBasicInfo_IsCopiedIntoTheAttachedProject()
        {
            string project = Db.Project();
            // Db.Project and then Db.Templates each point their own helper at a new file, so both
            // databases stay selected together.
            string template = Db.Templates();
            ITX_BasicInfo basic = DALFactory.DataAccess.CreateTX_BasicInfo();
            basic.ClearSql();
            Assert.True(basic.Add(Basic("root", "0", "基本信息", 1, "")));
            basic.AddList(new[] { Basic("n", "root", "工程名称", 1, "p0101"), Basic("a", "root", "工程地址", 1, "p0105") }.ToList());
            Assert.Equal(2, basic.GetRecordCount("ParentId='root'"));
            Assert.Equal("p0101", basic.GetModel("n").Dna);
            // 分包单位 appears twice under different divisions, so UpdateAllOrder has to give each one
            // a distinct Dna.
            basic.AddList(new[] { Basic("d1", "0", "建筑智能", 1, ""), Basic("d2", "0", "给排水构筑物工程", 1, ""), Basic("c1", "d1", "分包单位", 1, ""), Basic("c2", "d2", "分包单位", 1, "") }.ToList());
            basic.UpdateAllOrder();
            // After renumbering, the 分包单位 under 建筑智能 becomes p2904 and the one under 给排水构筑物工程
            // becomes p2804.
            Assert.Equal("p2904 p2804", basic.GetModel("c1").Dna + " " + basic.GetModel("c2").Dna);

            // The copied rows are asserted only after ExecuteSqlTran runs, and ClearSql then
            // empties the batch for later calls.
            basic.Attach(project);
            basic.CreateMainBasicInfoSql("root", new TX_ProjectDetail { ProjectGuidId = "p1" });
            basic.CreateBasicInfoSql("root", new TX_ProjectDetail { ProjectGuidId = "p1" });
            basic.Detach("mydb");
            basic.ExecuteSqlTran();
            basic.ClearSql();

            BLL.TX_ProjectBasicInfo copied = new BLL.TX_ProjectBasicInfo();
            // The root and its two children arrive for project p1. The ids are sorted before
            // comparing, so the order in which they come back does not matter.
            Assert.Equal(new[] { "a", "n", "root" }, copied.GetModelList("ProjectFileId='p1'").Select(i => i.Guid).OrderBy(g => g));
            // BasicInfoId keeps the template-side guid.
            Assert.Equal("n", copied.GetModel("n").BasicInfoId);
        }

        [Fact]
        public void CellPositions_AreCopiedFromTheTemplateAndFromProjects()
        {
            string template = Db.Templates();
            DALFactory.DataAccess.CreateTX_BasicInfo().Add(Basic("b1", "0", "工程名称", 4, "p0101"));
            // t1 gets two positions, one of them pointing at a basic info id "none" that does not
            // exist; t2 gets one.
            Db.Scalar(template, "insert into TX_TemplateFileDetail(TemplateId,BasicInfoId,Position) values ('t1','b1','A1'),('t1','none','C3'),('t2','b1','Z9')");
            string other = Db.Project();
            ITX_ProjectFileDetail detail = DALFactory.DataAccess.CreateTX_ProjectFileDetail();
            detail.Add(new TX_ProjectFileDetail { ProjectFileGuid = "elsewhere", Position = "D4", Dna = "x" });
            // A second Db.Project makes a new, empty database the current project, so the
            // "elsewhere" row can only be reached through the path in other.
            Db.Project();

            detail.CreateFileDetailByTemplate("t1", "f1", template);
            // C3 is copied even though its basic info is missing, and t2's Z9 is not copied.
            Assert.Equal(new[] { "A1", "C3" }, detail.GetList("ProjectFileGuid='f1'").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["Position"].ToString()).OrderBy(p => p));
            // Looking up the lower-case "a1" still finds A1, which carries BasicInfoType 4 from
            // b1.
            Assert.Equal(4, detail.GetModel(new TX_ProjectFileDetail { ProjectFileGuid = "f1", Position = "a1" }).BasicInfoType);

            detail.CreateFileDetailByProject("f1", "f2");
            // Without a path the copy stays inside the current database (f1 to f2, two rows); with
            // a path it reads from that file.
            detail.CreateFileDetailByProject("elsewhere", "f3", other);
            Assert.Equal(2, detail.GetRecordCount("ProjectFileGuid='f2'"));
            Assert.Equal("D4", detail.GetList("ProjectFileGuid='f3'").Tables[0].Rows[0]["Position"]);

            new BLL.TX_ProjectBasicInfo().Add(new TX_ProjectBasicInfo { Guid = "b1", Name = "工程名称", Content = "一号楼", BasicInfoType = 4, ProjectFileId = "p1", Dna = "p0101" });
            // Rows[0] is A1, joined with p1's basic info b1, so its Content comes from the project
            // value 一号楼.
            TX_CellPosition position = detail.DataRowToPosition(detail.GetCellPositionList("f1", "p1").Tables[0].Rows[0]);
            Assert.Equal("A1", position.Position);
            Assert.Equal("一号楼", position.Content);

            // f1 must belong to project p1 before DeleteListByProject("p1") removes its detail
            // rows.
            new BLL.TX_ProjectFile().Add(Db.ProjectFile("f1", "#&0", "F1", 1));
            detail.DeleteListByProject("p1");
            Assert.Equal(0, detail.GetRecordCount("ProjectFileGuid='f1'"));
        }
    }
}
