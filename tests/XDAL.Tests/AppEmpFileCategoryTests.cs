/*
 * Saves one AppEmpFileCategory row with a PermissionEnum value and reads it back by SUID. It sets
 * EmpSUID through Save and checks that value with ReadItemBySUID on a new collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmpFileCategoryTests
    {
        [Fact]
        public void InsertReadUpdateFindAndReadBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var categories = new AppEmpFileCategoryBase<AppEmpFileCategoryItemBase>();
            var item = categories.GetItemAt(categories.AddNew());
            item.CATEGORYSUID = "C1";
            // The enum is cast from a plain number, so only its unchanged round trip is checked.
            item.PERMISSION = (PermissionEnum)3;
            Assert.Equal(1, categories.SaveAll());

            var read = new AppEmpFileCategoryBase<AppEmpFileCategoryItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal((PermissionEnum)3, found.PERMISSION);
            found.EmpSUID = "E1";
            Assert.True(found.Save());

            // A new collection is built inline, so ReadItemBySUID reads from the database and not
            // from the edited item.
            Assert.Equal("E1", new AppEmpFileCategoryBase<AppEmpFileCategoryItemBase>().ReadItemBySUID(item.SUID).EmpSUID);
        }
    }
}
