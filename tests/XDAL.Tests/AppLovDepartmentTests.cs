/*
 * Round-trips one department: saved, read back, found twice by SUID through eBeginsWith, given a
 * new description, saved and reloaded by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovDepartmentTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var departments = new AppLovDepartmentBase<AppLovDepartmentItemBase>();
            var item = departments.GetItemAt(departments.AddNew());
            item.Name = "Acme";
            item.FLAGSInt = 2;
            Assert.Equal(1, departments.SaveAll());

            var read = new AppLovDepartmentBase<AppLovDepartmentItemBase>();
            Assert.Equal(1, read.Read());
            // The indexer's default eNegative does not search; eBeginsWith looks up the SUID index.
            var found = read[item.SUID, DataLayerAccessEnum.eBeginsWith];
            Assert.Equal("Acme", found.Name);
            // The repeated lookup must give back the identical object held by the collection.
            Assert.Same(found, read[item.SUID, DataLayerAccessEnum.eBeginsWith]);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            var again = new AppLovDepartmentBase<AppLovDepartmentItemBase>();
            // Reading through a new collection checks the table, so only a successful Save makes
            // this pass.
            Assert.Equal("changed", again.ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
