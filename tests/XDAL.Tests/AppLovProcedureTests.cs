/*
 * Round-trips one AppLovProcedure row. Name and AttributeListSUID are saved and read back.
 * AttributeListSUID is then changed from A1 to A2, saved on the item alone and confirmed through a
 * new collection's ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovProcedureTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var procedures = new AppLovProcedureBase<AppLovProcedureItemBase>();
            var item = procedures.GetItemAt(procedures.AddNew());
            item.Name = "Calibrate";
            item.AttributeListSUID = "A1";
            Assert.Equal(1, procedures.SaveAll());

            var read = new AppLovProcedureBase<AppLovProcedureItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Calibrate", found.Name);
            Assert.Equal("A1", found.AttributeListSUID);
            found.AttributeListSUID = "A2";
            // The change must be written by Save on the item itself, not by SaveAll on the
            // collection.
            Assert.True(found.Save());

            Assert.Equal("A2", new AppLovProcedureBase<AppLovProcedureItemBase>().ReadItemBySUID(item.SUID).AttributeListSUID);
        }
    }
}
