/*
 * Round-trips one AppLovPermission row whose flags are stored through the integer FLAGSInt
 * property, then sets DESCRIPTION, saves the item alone and reloads it by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovPermissionTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var permissions = new AppLovPermissionBase<AppLovPermissionItemBase>();
            var item = permissions.GetItemAt(permissions.AddNew());
            item.Name = "Read";
            item.FLAGSInt = 4;
            Assert.Equal(1, permissions.SaveAll());

            var read = new AppLovPermissionBase<AppLovPermissionItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Read", found.Name);
            // Reading FLAGSInt back as 4 shows that the integer form survives the save and read.
            Assert.Equal(4, found.FLAGSInt);
            found.DESCRIPTION = "may read";
            Assert.True(found.Save());

            Assert.Equal("may read", new AppLovPermissionBase<AppLovPermissionItemBase>().ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
