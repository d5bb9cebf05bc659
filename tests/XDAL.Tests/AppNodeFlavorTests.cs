/*
 * Round-trips one AppNodeFlavor row, sets ValuePart2 on the read item, saves it alone and checks
 * the stored value and the NodeSUID through ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppNodeFlavorTests
    {
        [Fact]
        public void InsertReadUpdateAndFindFlavor()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var flavors = new AppNodeFlavorBase<AppNodeFlavorItemBase>();
            var flavor = flavors.GetItemAt(flavors.AddNew());
            flavor.NodeSUID = "N1";
            flavor.ValuePart1 = "one";
            Assert.Equal(1, flavors.SaveAll());

            var read = new AppNodeFlavorBase<AppNodeFlavorItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[flavor.SUID];
            Assert.Equal("one", found.ValuePart1);
            found.ValuePart2 = "two";
            Assert.True(found.Save());
            // The indexer is expected to return the same object after Save, so saving does not
            // replace the item held by read.
            Assert.Same(found, read[flavor.SUID]);

            var again = new AppNodeFlavorBase<AppNodeFlavorItemBase>();
            var item = again.ReadItemBySUID(flavor.SUID);
            Assert.Equal("two", item.ValuePart2);
            Assert.Equal("N1", item.NodeSUID);
        }
    }
}
