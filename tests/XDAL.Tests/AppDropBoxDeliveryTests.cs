/*
 * Inserts one AppDropBoxDelivery row with a name, description, DropBoxSUID and ImportPriority. It
 * then reads the row back, raises ImportPriority from 3 to 7, and uses ReadItemBySUID to check the
 * new priority and the untouched DropBoxSUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppDropBoxDeliveryTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var deliveries = new AppDropBoxDeliveryBase<AppDropBoxDeliveryItemBase>();
            var item = deliveries.GetItemAt(deliveries.AddNew());
            item.Name = "box";
            item.Description = "first";
            item.DropBoxSUID = "D1";
            item.ImportPriority = 3;
            Assert.Equal(1, deliveries.SaveAll());

            var read = new AppDropBoxDeliveryBase<AppDropBoxDeliveryItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("first", found.Description);
            // The priority is checked before it is changed, so the later 7 proves the update and
            // not the insert.
            Assert.Equal(3, found.ImportPriority);
            found.ImportPriority = 7;
            Assert.True(found.Save());

            var again = new AppDropBoxDeliveryBase<AppDropBoxDeliveryItemBase>();
            var saved = again.ReadItemBySUID(item.SUID);
            Assert.Equal(7, saved.ImportPriority);
            Assert.Equal("D1", saved.DropBoxSUID);
        }
    }
}
