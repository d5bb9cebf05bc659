/*
 * Tests two ways of finding items other than by SUID. The first test searches by name in the
 * eArrayAccessSK mode. The second works on the employee table through ItemName and
 * GetItemIndexByIdentifier.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class LookupTests
    {
        [Fact]
        public void SecondaryKeyModeFindsByName()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var systems = new AppLovSystemBase<AppLovSystemItemBase>();
            systems.GetItemAt(systems.AddNew()).Name = "Egret";
            var heron = systems.GetItemAt(systems.AddNew());
            heron.Name = "Heron";
            Assert.Equal(2, systems.SaveAll());

            var sys = new AppLovSystemBase<AppLovSystemItemBase>();
            Assert.Equal(2, sys.Read());
            // The key given is a name, not a SUID, and in this mode the indexer still returns the
            // Heron item.
            Assert.Equal(heron.SUID, sys["Heron", DataLayerAccessEnum.eArrayAccessSK].SUID);
        }

        [Fact]
        public void ItemNameOnTableWithOwnExistsArray()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var employees = new AppEmployeeBase<AppEmployeeItemBase>();
            foreach (var name in new[] { "Ann", "Bob", "Cid", "Dee" })
                employees.GetItemAt(employees.AddNew()).Name = name;
            Assert.Equal(4, employees.SaveAll());

            var read = new AppEmployeeBase<AppEmployeeItemBase>();
            Assert.Equal(4, read.Read());
            // Position 3 is taken from a freshly read collection, and ItemName must give the same
            // name whether asked by that position or by the item's SUID;
            // GetItemIndexByIdentifier(4) is expected to return 4.
            var third = read.GetItemAt(3);
            Assert.Equal(third.Name, read.ItemName(3));
            Assert.Equal(third.Name, read.ItemName(third.SUID));
            Assert.Equal(4, read.GetItemIndexByIdentifier(4));
        }
    }
}
