/*
 * Inserts one AppConnectas row, reads it into a new collection, updates Flags through the item's
 * own Save, and then checks with ReadItemBySUID that both the update and an untouched field
 * persisted.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppConnectasTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var links = new AppConnectasBase<AppConnectasItemBase>();
            var item = links.GetItemAt(links.AddNew());
            item.LogInUserSUID = "U1";
            item.ConnectAsUserSUID = "U2";
            // ExpirationDate is a double, so the fractional 46000.5 checks that the fraction
            // survives the round trip.
            item.ExpirationDate = 46000.5;
            Assert.Equal(1, links.SaveAll());

            var read = new AppConnectasBase<AppConnectasItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("U2", found.ConnectAsUserSUID);
            Assert.Equal(46000.5, found.ExpirationDate);
            found.Flags = 4;
            Assert.True(found.Save());

            var again = new AppConnectasBase<AppConnectasItemBase>();
            var saved = again.ReadItemBySUID(item.SUID);
            Assert.Equal(4, saved.Flags);
            Assert.Equal("U1", saved.LogInUserSUID);
        }
    }
}
