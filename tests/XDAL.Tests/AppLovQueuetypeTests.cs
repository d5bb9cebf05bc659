/*
 * Round-trips one AppLovQueuetype row with Name and Description, then updates Description through
 * the item's own Save and confirms the stored text via a fresh collection's ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovQueuetypeTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var types = new AppLovQueuetypeBase<AppLovQueuetypeItemBase>();
            var item = types.GetItemAt(types.AddNew());
            item.Name = "Print";
            item.Description = "printer queue";
            Assert.Equal(1, types.SaveAll());

            var read = new AppLovQueuetypeBase<AppLovQueuetypeItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Print", found.Name);
            Assert.Equal("printer queue", found.Description);
            found.Description = "changed";
            // The test expects Save to return true for this update, and the reload below checks
            // that the text reached storage.
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovQueuetypeBase<AppLovQueuetypeItemBase>().ReadItemBySUID(item.SUID).Description);
        }
    }
}
