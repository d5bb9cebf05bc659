/*
 * Round-trips one employee status. It is saved, read back and found by SUID twice to show the same
 * object is returned. It is then given a new description and reloaded in a new collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovEmpStatusTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var statuses = new AppLovEmpStatusBase<AppLovEmpStatusItemBase>();
            var item = statuses.GetItemAt(statuses.AddNew());
            item.Name = "Active";
            item.FLAGSInt = 2;
            Assert.Equal(1, statuses.SaveAll());

            var read = new AppLovEmpStatusBase<AppLovEmpStatusItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Active", found.Name);
            Assert.Equal(2, found.FLAGSInt);
            // The second lookup returns the very item found before, not a second copy.
            Assert.Same(found, read[item.SUID]);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            // The new collection is used inline; only the reloaded description is checked.
            Assert.Equal("changed", new AppLovEmpStatusBase<AppLovEmpStatusItemBase>().ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
