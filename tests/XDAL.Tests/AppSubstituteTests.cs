/*
 * Saves two substitute records and reads them back by SUID with the default indexer. It then
 * changes EndDate on one record and confirms the change in a new collection. BeginDate and EndDate
 * are set and compared as plain numbers.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppSubstituteTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var substitutes = new AppSubstituteBase<AppSubstituteItemBase>();
            var first = substitutes.GetItemAt(substitutes.AddNew());
            first.EmpSUID = "E1";
            first.SubstSUID = "E2";
            first.BeginDate = 45000;
            first.EndDate = 45010;
            var second = substitutes.GetItemAt(substitutes.AddNew());
            second.EmpSUID = "E3";
            second.Flags = 1;
            Assert.Equal(2, substitutes.SaveAll());

            var read = new AppSubstituteBase<AppSubstituteItemBase>();
            Assert.Equal(2, read.Read());
            var substitute = read[first.SUID];
            Assert.Equal("E2", substitute.SubstSUID);
            Assert.Equal(45010, substitute.EndDate);
            // Compares the CREATESERVER held by the item that was saved with the one read back
            // from the table, so the two must agree after SaveAll.
            Assert.Equal(first.CREATESERVER, substitute.CREATESERVER);
            Assert.Equal("E3", read[second.SUID].EmpSUID);
            substitute.EndDate = 45020;
            Assert.True(substitute.Save());

            var again = new AppSubstituteBase<AppSubstituteItemBase>();
            Assert.Equal(45020, again.ReadItemBySUID(first.SUID).EndDate);
        }
    }
}
