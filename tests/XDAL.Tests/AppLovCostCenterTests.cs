/*
 * Round-trips one cost center. After the write it is read back and found twice by SUID through
 * NoMakeClassItemAccess. It is then edited, saved and reloaded by SUID in a new collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovCostCenterTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var costCenters = new AppLovCostCenterBase<AppLovCostCenterItemBase>();
            var item = costCenters.GetItemAt(costCenters.AddNew());
            item.Name = "Acme";
            item.FLAGSInt = 2;
            Assert.Equal(1, costCenters.SaveAll());

            var read = new AppLovCostCenterBase<AppLovCostCenterItemBase>();
            Assert.Equal(1, read.Read());
            // The indexer's default AccessCollectionUntested does not search; NoMakeClassItemAccess looks up the SUID index.
            var found = read[item.SUID, DataLayerAccessEnum.NoMakeClassItemAccess];
            Assert.Equal("Acme", found.Name);
            // Assert.Same confirms both lookups land on one stored object, so the edit below
            // changes the collection's item.
            Assert.Same(found, read[item.SUID, DataLayerAccessEnum.NoMakeClassItemAccess]);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            var again = new AppLovCostCenterBase<AppLovCostCenterItemBase>();
            // A fresh collection proves the new description was written to the table, not just
            // held in memory.
            Assert.Equal("changed", again.ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
