/*
 * Round-trips one AppLovLocation row that has only a Name set, then updates DESCRIPTION and
 * confirms it by reloading the row by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLocationTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var locations = new AppLovLocationBase<AppLovLocationItemBase>();
            var item = locations.GetItemAt(locations.AddNew());
            item.Name = "Hall 1";
            Assert.Equal(1, locations.SaveAll());

            var read = new AppLovLocationBase<AppLovLocationItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Hall 1", found.Name);
            // The test never sets Index, yet it expects the only row read to carry Index 1, so the
            // read assigns it.
            Assert.Equal(1, found.Index);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovLocationBase<AppLovLocationItemBase>().ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
