/*
 * Exercises AppEmpPermission rows for one employee with two permissions. The first test finds a
 * row through the primary-key access mode, updates PERMISSIONCHILD and rereads it by SUID. The
 * second test looks rows up by a composite key that joins EmpSUID and PERMISSIONSUID with a bar.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmpPermissionTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var permissions = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
            var first = permissions.GetItemAt(permissions.AddNew());
            first.EmpSUID = "E1";
            first.PERMISSIONSUID = "P7";
            // PERMISSION here is a plain number, unlike the enum used by the node and file
            // category items.
            first.PERMISSION = 3;
            var second = permissions.GetItemAt(permissions.AddNew());
            second.EmpSUID = "E1";
            second.PERMISSIONSUID = "P8";
            Assert.Equal(2, permissions.SaveAll());

            var read = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
            Assert.Equal(2, read.Read());
            // ePkStandardIx looks the item up by its SUID primary key.
            var p7 = read[first.SUID, DataLayerAccessEnum.ePkStandardIx];
            Assert.Equal(3, p7.PERMISSION);
            p7.PERMISSIONCHILD = 5;
            Assert.True(p7.Save());

            var again = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
            Assert.Equal(5, again.ReadItemBySUID(first.SUID).PERMISSIONCHILD);
        }

        [Fact]
        public void CompositeKeyFindsEmployeeAndPermission()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var permissions = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
            // Both items share EmpSUID E1, so only the PERMISSIONSUID part of the composite key
            // tells them apart.
            foreach (var permissionSuid in new[] { "P7", "P8" })
            {
                var item = permissions.GetItemAt(permissions.AddNew());
                item.EmpSUID = "E1";
                item.PERMISSIONSUID = permissionSuid;
            }
            Assert.Equal(2, permissions.SaveAll());

            var read = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
            read.Read();
            // The composite key is EmpSUID, a bar, then PERMISSIONSUID: E1|P8 picks the second
            // row.
            Assert.Equal("P8", read["E1|P8", DataLayerAccessEnum.IAppEmpPermissionClassString].PERMISSIONSUID);
            // A key whose permission part matches no loaded row yields null rather than an error.
            Assert.Null(read["E1|P9", DataLayerAccessEnum.IAppEmpPermissionClassString]);
        }
    }
}
