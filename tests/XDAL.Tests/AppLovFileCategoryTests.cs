/*
 * Round-trips two file categories, checking that the extension and the numeric back colour survive
 * a fresh read. It then saves a semicolon list of node type SUIDs on one and reloads it.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovFileCategoryTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var categories = new AppLovFileCategoryBase<AppLovFileCategoryItemBase>();
            var first = categories.GetItemAt(categories.AddNew());
            first.Name = "Drawings";
            first.FILEEXTENSION = "dwg";
            first.FORMATBACKCOLOR = 255;
            var second = categories.GetItemAt(categories.AddNew());
            // The second item sets only its name and serves to show SUID lookups pick the right
            // row.
            second.Name = "Reports";
            Assert.Equal(2, categories.SaveAll());

            var read = new AppLovFileCategoryBase<AppLovFileCategoryItemBase>();
            Assert.Equal(2, read.Read());
            var drawings = read[first.SUID];
            Assert.Equal("dwg", drawings.FILEEXTENSION);
            Assert.Equal(255, drawings.FORMATBACKCOLOR);
            Assert.Equal("Reports", read[second.SUID].Name);
            // The semicolon list is stored and returned as one string; nothing here splits it.
            drawings.NODETYPESUIDS = "A;B";
            Assert.True(drawings.Save());

            var again = new AppLovFileCategoryBase<AppLovFileCategoryItemBase>();
            Assert.Equal("A;B", again.ReadItemBySUID(first.SUID).NODETYPESUIDS);
        }
    }
}
