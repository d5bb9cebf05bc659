/*
 * Runs the insert, read, update and reload cycle on the non-generic AppTrbflavor collection,
 * finding the first item by SUID in the eUseAbsoluteSUID mode. It also finds the second item by
 * name through IndexFindSortedName, whose result is a position passed to GetItemAt.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Comfort;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppTrbflavorTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var flavors = new AppTrbflavor();
            var first = flavors.GetItemAt(flavors.AddNew());
            first.Name = "Vanilla";
            first.EmpSUID = "E1";
            var second = flavors.GetItemAt(flavors.AddNew());
            second.Name = "Mint";
            Assert.Equal(2, flavors.SaveAll());

            var read = new AppTrbflavor();
            Assert.Equal(2, read.Read());
            var found = read[first.SUID, DataLayerAccessEnum.eUseAbsoluteSUID];
            Assert.Equal("Vanilla", found.Name);
            found.Description = "plain";
            Assert.True(found.Save());
            // This name lookup runs after Save on a different item, so the name search must still
            // work after an update.
            Assert.Equal("Mint", read.GetItemAt(read.IndexFindSortedName("Mint")).Name);

            var again = new AppTrbflavor();
            var item = again.ReadItemBySUID(first.SUID);
            Assert.Equal("plain", item.Description);
            Assert.Equal("E1", item.EmpSUID);
            Assert.False(string.IsNullOrEmpty(item.USERSERVER));
        }
    }
}
