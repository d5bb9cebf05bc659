/*
 * Round-trips one AppLovLock row that holds an OBJECTSUID, a LockByModeEnum flag value and a
 * double EXPIREDATE, then updates DESCRIPTION and reloads the row by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLockTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var locks = new AppLovLockBase<AppLovLockItemBase>();
            var item = locks.GetItemAt(locks.AddNew());
            item.Name = "Edit";
            item.OBJECTSUID = "OBJ1";
            item.FLAGS = (LockByModeEnum)2;
            item.EXPIREDATE = 45000.5;
            Assert.Equal(1, locks.SaveAll());

            var read = new AppLovLockBase<AppLovLockItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            // The test expects SKValue to return the OBJECTSUID value that was set before saving.
            Assert.Equal("OBJ1", found.SKValue);
            Assert.Equal((LockByModeEnum)2, found.FLAGS);
            // 45000.5 is compared exactly, so the double must come back from storage without
            // rounding.
            Assert.Equal(45000.5, found.EXPIREDATE);
            Assert.Equal("Edit", read.ItemName(item.SUID));
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovLockBase<AppLovLockItemBase>().ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
