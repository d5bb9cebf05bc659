/*
 * Round-trips one AppLovLabelstatusconfig row. The test stages it with AddNew and GetItemAt,
 * persists it with SaveAll, reads all rows into a second collection, changes Description, saves
 * that item alone and reloads it by SUID to confirm the change was stored.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLabelstatusconfigTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var configs = new AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase>();
            var item = configs.GetItemAt(configs.AddNew());
            item.Name = "Released";
            item.Description = "first";
            item.ProjectSUID = "P1";
            Assert.Equal(1, configs.SaveAll());

            var read = new AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Released", found.Name);
            Assert.Equal("first", found.Description);
            Assert.Equal("P1", found.ProjectSUID);
            // The test never sets CREATESERVER or USERSERVER, so a non-empty value after the read
            // shows that the data layer fills them during save or read.
            Assert.NotEqual("", found.CREATESERVER);
            Assert.NotEqual("", found.USERSERVER);
            found.Description = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase>().ReadItemBySUID(item.SUID).Description);
        }
    }
}
