/*
 * Round-trips one label flag with its flag value, ForeColor and BackColor. It then saves a changed
 * ForeColor and reloads it in a new collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLabelFlagTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var flags = new AppLovLabelFlagBase<AppLovLabelFlagItemBase>();
            var item = flags.GetItemAt(flags.AddNew());
            item.Name = "Urgent";
            item.FLAGSInt = 4;
            item.ForeColor = 255;
            item.BackColor = 65280;
            // SaveAll reports one row written for the single new item.
            Assert.Equal(1, flags.SaveAll());

            var read = new AppLovLabelFlagBase<AppLovLabelFlagItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Urgent", found.Name);
            Assert.Equal(4L, found.FLAGSInt);
            Assert.Equal(255, found.ForeColor);
            Assert.Equal(65280, found.BackColor);
            // Changing only ForeColor and saving must update the existing row; the reload checks
            // for the new value 1.
            found.ForeColor = 1;
            Assert.True(found.Save());

            Assert.Equal(1, new AppLovLabelFlagBase<AppLovLabelFlagItemBase>().ReadItemBySUID(item.SUID).ForeColor);
        }
    }
}
