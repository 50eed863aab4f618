/*
 * Exercises BLL.TX_TemplateFile against template databases built by Db.Templates from
 * Db.Template(guid, parent, name, order, optional content) rows, with "#&0" as the parent of
 * top-level templates. The tests cover update and lookups by name, parent and guid, all-or-nothing
 * batch adds, deletes from quoted id lists and by parent, and the model cache.
 */
using System.Collections.Generic;
using System.Linq;
using BELMETRO.Model;
using Xunit;

namespace BELMETRO.Tests
{
    public class TemplateFileTests
    {
        private readonly BLL.TX_TemplateFile bll = new BLL.TX_TemplateFile();

        [Fact]
        public void Templates_AddUpdateListDelete()
        {
            Db.Templates(Db.Template("r", "#&0", "册", 1), Db.Template("b", "r", "表B", 2, "x\ty"), Db.Template("a", "r", "表A", 1));

            TX_TemplateFile b = bll.GetModel("b");
            // Content is kept as bytes; the tab in "x\ty" comes back intact.
            Assert.Equal("x\ty", System.Text.Encoding.UTF8.GetString(b.Content));
            b.Name = "表B2";
            b.Extensions = ".docx";
            Assert.True(bll.Update(b));
            Assert.Equal(".docx", bll.GetModel("b").Extensions);
            Assert.True(bll.ExistsByName("表B2"));
            // ExistsByName matches the Name column, not the guid.
            Assert.False(bll.ExistsByName("b"));
            // Children of r come back by order: a (1) before b (2).
            Assert.Equal(new[] { "a", "b" }, bll.GetAllList("r").Select(t => t.Guid));
            Assert.Equal("r", bll.GetParentModel("a").Guid);
            // A top-level template has no parent model, so null.
            Assert.Null(bll.GetParentModel("r"));
            // Finds a template by the ParentId and Name of a probe model.
            Assert.Equal("a", bll.GetModel(new TX_TemplateFile { ParentId = "r", Name = "表A" }).Guid);
            Assert.Equal(2, bll.GetRecordCount("ParentId='r'"));
            Assert.Equal(3, bll.GetModelList("").Count);

            Assert.True(bll.Delete("a"));
            Assert.False(bll.Exists("a"));
            // Deleting a row that no longer exists returns false.
            Assert.False(bll.Delete("a"));
        }

        [Fact]
        public void AddList_AddsAllInOneTransaction()
        {
            Db.Templates(Db.Template("x", "#&0", "x", 1));
            bll.AddList(new List<TX_TemplateFile> { Db.Template("n1", "#&0", "n1", 2), Db.Template("n2", "#&0", "n2", 3) });
            Assert.Equal(3, bll.GetModelList("").Count);

            // A clash on the last key rolls back the whole batch.
            Assert.ThrowsAny<System.Exception>(() => bll.AddList(new List<TX_TemplateFile> { Db.Template("n3", "#&0", "n3", 4), Db.Template("x", "#&0", "dup", 5) }));
            Assert.False(bll.Exists("n3"));
        }

        [Fact]
        public void DeleteList_ParsesQuotedIds_AndDeleteListByParent_TakesTheNodeAndItsChildren()
        {
            Db.Templates(Db.Template("p", "#&0", "p", 1), Db.Template("c", "p", "c", 1), Db.Template("g", "c", "g", 1),
                         Db.Template("u", "#&0", "u", 2), Db.Template("v", "#&0", "v", 3));
            // Empty entries between commas are skipped, and both quote styles are accepted.
            Assert.True(bll.DeleteList("'u', \"v\",,"));
            Assert.False(bll.Exists("u") || bll.Exists("v"));

            // Removes p and its child c, but not the grandchild g, which is all that remains.
            Assert.True(bll.DeleteListByParent("p"));
            Assert.Equal(new[] { "g" }, bll.GetModelList("").Select(t => t.Guid));
        }

        [Fact]
        public void GetModelByCache_KeepsTheModelForModelCacheMinutes()
        {
            Db.Templates(Db.Template("cached", "#&0", "old", 1));
            Assert.Equal("old", bll.GetModelByCache("cached").Name);
            bll.Delete("cached");
            // The name cached by the first call is still returned after the row is deleted.
            Assert.Equal("old", bll.GetModelByCache("cached").Name);
            // A guid that never existed gives null rather than an exception.
            Assert.Null(bll.GetModelByCache("never-there"));
        }
    }
}
