/*
 * Pins the rules in ConverToFileType that turn a file-type bit mask into a display name and image
 * indexes. It also checks the model comparers, cloning and id-based equality. Most masks are
 * chosen so that several rules could match, so the expected value shows which rule is checked
 * first.
 */
using System;
using System.Collections.Generic;
using BELMETRO.Model;
using Xunit;

namespace BELMETRO.Tests
{
    public class ModelRulesTests
    {
        /// <summary>
        /// 0x890 holds 0x800, 0x80 and 0x10. 0x90 holds only 0x80 and 0x10, and gives 用户模版文件
        /// instead. 0x11 gives 用户文件. 0x4 matches no rule and falls to 未知文件.
        /// </summary>
        [Theory]
        [InlineData(0x8010, "检验批表格模板")]       // the first bit wins over later combinations
        [InlineData(0x80010, "监理报审表")]          // 0x80000 needs 0x10 as well
        [InlineData(0x80000, "未知文件")]
        [InlineData(0x4000000, "监理报审文件")]
        [InlineData(0x890, "模版文件")]              // 0x80 with 0x800 before 0x10 with 0x80
        [InlineData(0x11, "用户文件")]
        [InlineData(0x90, "用户模版文件")]
        [InlineData(0x4, "未知文件")]
        public void GetFileType_TakesTheFirstMatchingRule(int type, string expected)
        {
            Assert.Equal(expected, ConverToFileType.GetFileType(type));
        }

        /// <summary>
        /// 0x891 gives 3, 0x880 gives 2, 0x100 gives 0, 0x2 gives 1, and 0x4 matches nothing and
        /// gives -1.
        /// </summary>
        [Theory]
        [InlineData(0x891, 3)]
        [InlineData(0x880, 2)]
        [InlineData(0x100, 0)]
        [InlineData(0x2, 1)]
        [InlineData(0x4, -1)]
        public void GetImageIndex_TakesTheFirstMatchingRule(int type, int expected)
        {
            Assert.Equal(expected, ConverToFileType.GetImageIndex(type));
        }

        [Fact]
        public void GetTemplateImageIndex_DefaultsToTwo()
        {
            // 0x2 gives 1, but 0x882 also holds 0x2 and still gives 2, so another rule wins first.
            // Zero falls to the default of 2.
            Assert.Equal(1, ConverToFileType.GetTemplateImageIndex(0x2));
            Assert.Equal(2, ConverToFileType.GetTemplateImageIndex(0x882));
            Assert.Equal(2, ConverToFileType.GetTemplateImageIndex(0));
        }

        [Fact]
        public void Comparers_SortAscending()
        {
            // Both sorts put the smaller OrderId first.
            var templates = new List<TX_TemplateFile> { new TX_TemplateFile { OrderId = 3 }, new TX_TemplateFile { OrderId = 1 } };
            templates.Sort(new TX_TemplateFile.CreateOrderComparer());
            Assert.Equal(1, templates[0].OrderId);

            var files = new List<TX_ProjectFile> { new TX_ProjectFile { OrderId = 5 }, new TX_ProjectFile { OrderId = 2 } };
            files.Sort(new TX_ProjectFile.CreateOrderComparer());
            Assert.Equal(2, files[0].OrderId);

            // A project with no CreateDate holds default(DateTime), the earliest value, so it
            // sorts ahead of 2020.
            var projects = new List<TX_ProjectDetail> { new TX_ProjectDetail { CreateDate = new DateTime(2020, 1, 2) }, new TX_ProjectDetail() };
            projects.Sort(new TX_ProjectDetail.CreateDateComparer());
            Assert.Equal(default(DateTime), projects[0].CreateDate);
        }

        [Fact]
        public void ProjectFileClone_IsIndependent()
        {
            var file = new TX_ProjectFile { Guid = "a", Name = "n" };
            // Renaming the clone leaves the original's Name unchanged, while the Guid is carried
            // over.
            var copy = (TX_ProjectFile)file.Clone();
            copy.Name = "m";
            Assert.Equal("a", copy.Guid);
            Assert.Equal("n", file.Name);
        }

        [Fact]
        public void ModelEquals_ComparesTheIdOnly_AndEqualModelsHashAlike()
        {
            // Only ProjectGuidId is compared: a different ProjectName still counts as equal, while
            // null and a plain string do not.
            var a = new TX_ProjectDetail { ProjectGuidId = "p", ProjectName = "x" };
            Assert.True(a.Equals(new TX_ProjectDetail { ProjectGuidId = "p", ProjectName = "y" }));
            Assert.False(a.Equals(new TX_ProjectDetail { ProjectGuidId = "q" }));
            Assert.False(a.Equals(null));
            Assert.False(a.Equals("p"));
            // Equal entries hash alike, so a set keeps one of them.
            Assert.Single(new HashSet<TX_ProjectDetail> { a, new TX_ProjectDetail { ProjectGuidId = "p" } });
            // TX_ProjectBasicInfo and TX_ProjectFileContent follow the same rule, keyed on Guid.
            Assert.Single(new HashSet<TX_ProjectBasicInfo> { new TX_ProjectBasicInfo { Guid = "g", Name = "x" }, new TX_ProjectBasicInfo { Guid = "g" } });
            Assert.Single(new HashSet<TX_ProjectFileContent> { new TX_ProjectFileContent { Guid = "g" }, new TX_ProjectFileContent { Guid = "g" } });
        }
    }
}
