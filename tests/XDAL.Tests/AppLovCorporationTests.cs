/*
 * Round-trips one corporation. It is saved, read back and found twice by SUID through the
 * two-argument indexer with dlaOnlyCheckIfExists. It is then edited, saved and reloaded by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovCorporationTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var corporations = new AppLovCorporationBase<AppLovCorporationItemBase>();
            var item = corporations.GetItemAt(corporations.AddNew());
            item.Name = "Acme";
            item.FLAGSInt = 2;
            Assert.Equal(1, corporations.SaveAll());

            var read = new AppLovCorporationBase<AppLovCorporationItemBase>();
            Assert.Equal(1, read.Read());
            // The indexer's default dlaDefault does not search; dlaOnlyCheckIfExists looks up the SUID index.
            var found = read[item.SUID, DataLayerAccessEnum.dlaOnlyCheckIfExists];
            Assert.Equal("Acme", found.Name);
            // Repeating the lookup must return the same object, so the indexer yields the
            // collection's own item rather than a fresh one.
            Assert.Same(found, read[item.SUID, DataLayerAccessEnum.dlaOnlyCheckIfExists]);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            var again = new AppLovCorporationBase<AppLovCorporationItemBase>();
            // ReadItemBySUID on a new collection reads from the table, so the description matches
            // only if Save wrote it.
            Assert.Equal("changed", again.ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
