/*
 * Round-trips one AppLovLblStatSys row through SaveAll, Read, a single-item Save and a reload by
 * SUID, and checks that Name, DESCRIPTION_AXIS and NEXTSUID survive storage.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLblStatSysTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var statuses = new AppLovLblStatSysBase<AppLovLblStatSysItemBase>();
            var item = statuses.GetItemAt(statuses.AddNew());
            item.Name = "Open";
            item.DESCRIPTION_AXIS = "x";
            item.NEXTSUID = "N1";
            Assert.Equal(1, statuses.SaveAll());

            var read = new AppLovLblStatSysBase<AppLovLblStatSysItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            // Name is checked through the collection's ItemName lookup by SUID rather than on the
            // item, so that lookup is covered too.
            Assert.Equal("Open", read.ItemName(item.SUID));
            Assert.Equal("x", found.DESCRIPTION_AXIS);
            Assert.Equal("N1", found.NEXTSUID);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovLblStatSysBase<AppLovLblStatSysItemBase>().ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
