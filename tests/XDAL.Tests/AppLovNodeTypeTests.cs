/*
 * Round-trips one AppLovNodeType row with two permission numbers and a SortOrder. It then changes
 * SortOrder from 7 to 9, saves the item alone and reloads it by SUID to confirm the update.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovNodeTypeTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var types = new AppLovNodeTypeBase<AppLovNodeTypeItemBase>();
            var item = types.GetItemAt(types.AddNew());
            item.Name = "Folder";
            // The distinct values 3, 5 and 7 stop a swapped column from passing the asserts below.
            item.PERMISSION = 3;
            item.PERMISSIONCHILD = 5;
            item.SortOrder = 7;
            Assert.Equal(1, types.SaveAll());

            var read = new AppLovNodeTypeBase<AppLovNodeTypeItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Folder", found.Name);
            Assert.Equal(3, found.PERMISSION);
            Assert.Equal(5, found.PERMISSIONCHILD);
            Assert.Equal(7, found.SortOrder);
            found.SortOrder = 9;
            Assert.True(found.Save());

            Assert.Equal(9, new AppLovNodeTypeBase<AppLovNodeTypeItemBase>().ReadItemBySUID(item.SUID).SortOrder);
        }
    }
}
