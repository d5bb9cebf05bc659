/*
 * Round-trips one AppLovProjectTrb row holding ProjectSUID, EmpSUID and NodeTypeSUID. It then
 * changes EmpSUID from O1 to O2, saves the item alone and confirms the change by reloading the row
 * by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovProjectTrbTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var units = new AppLovProjectTrbBase<AppLovProjectTrbItemBase>();
            var item = units.GetItemAt(units.AddNew());
            item.ProjectSUID = "P1";
            item.EmpSUID = "O1";
            item.NodeTypeSUID = "T1";
            Assert.Equal(1, units.SaveAll());

            var read = new AppLovProjectTrbBase<AppLovProjectTrbItemBase>();
            Assert.Equal(1, read.Read());
            // The test never sets the staged item's SUID, yet the indexer finds the read row with
            // it, so the data layer assigns the SUID by the time SaveAll returns.
            var found = read[item.SUID];
            Assert.Equal("P1", found.ProjectSUID);
            Assert.Equal("O1", found.EmpSUID);
            Assert.Equal("T1", found.NodeTypeSUID);
            found.EmpSUID = "O2";
            Assert.True(found.Save());

            Assert.Equal("O2", new AppLovProjectTrbBase<AppLovProjectTrbItemBase>().ReadItemBySUID(item.SUID).EmpSUID);
        }
    }
}
