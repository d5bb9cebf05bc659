/*
 * Round-trips one AppLovQueuestatus row with Name and Description through SaveAll and Read, then
 * changes Description, saves the item alone and reloads it by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovQueuestatusTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var statuses = new AppLovQueuestatusBase<AppLovQueuestatusItemBase>();
            var item = statuses.GetItemAt(statuses.AddNew());
            item.Name = "Waiting";
            item.Description = "in the queue";
            Assert.Equal(1, statuses.SaveAll());

            var read = new AppLovQueuestatusBase<AppLovQueuestatusItemBase>();
            Assert.Equal(1, read.Read());
            // Each read row is matched to its staged counterpart by SUID, so the staged object
            // must already hold the value that the database stored.
            var found = read[item.SUID];
            Assert.Equal("Waiting", found.Name);
            Assert.Equal("in the queue", found.Description);
            found.Description = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovQueuestatusBase<AppLovQueuestatusItemBase>().ReadItemBySUID(item.SUID).Description);
        }
    }
}
