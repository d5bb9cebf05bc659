/*
 * Saves one AppCalbomsector item, changes its SyncFlags through Save after finding it by SUID in a
 * second collection, and reads it back fresh to check both the change and the untouched
 * ProjectSUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppCalbomsectorTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var sectors = new AppCalbomsectorBase<AppCalbomsectorItemBase>();
            var item = sectors.GetItemAt(sectors.AddNew());
            item.ProjectSUID = "P1";
            item.SoftwareVersionNr = "1.0";
            Assert.Equal(1, sectors.SaveAll());

            var read = new AppCalbomsectorBase<AppCalbomsectorItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("1.0", found.SoftwareVersionNr);
            found.SyncFlags = 5;
            Assert.True(found.Save());

            var again = new AppCalbomsectorBase<AppCalbomsectorItemBase>();
            // A new collection, so the values must come from the table, not from the items above.
            var saved = again.ReadItemBySUID(item.SUID);
            Assert.Equal(5, saved.SyncFlags);
            Assert.Equal("P1", saved.ProjectSUID);
        }
    }
}
