/*
 * Round-trips one AppLovNodeIcon row and checks a string and two boolean columns. It then sets
 * ISPICTURE and confirms the new value by reloading the row by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovNodeIconTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var icons = new AppLovNodeIconBase<AppLovNodeIconItemBase>();
            var item = icons.GetItemAt(icons.AddNew());
            item.Name = "Folder";
            item.DESCRIPTION = "Folder icon";
            item.ISICON = true;
            Assert.Equal(1, icons.SaveAll());

            var read = new AppLovNodeIconBase<AppLovNodeIconItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Folder", found.Name);
            Assert.Equal("Folder icon", found.DESCRIPTION);
            Assert.True(found.ISICON);
            // ISPICTURE is never set before saving, so the test expects it to read back as false.
            Assert.False(found.ISPICTURE);
            found.ISPICTURE = true;
            Assert.True(found.Save());

            Assert.True(new AppLovNodeIconBase<AppLovNodeIconItemBase>().ReadItemBySUID(item.SUID).ISPICTURE);
        }
    }
}
