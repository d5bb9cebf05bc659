/*
 * Saves two AppNodeExpressionRow rows, one with an ExcelRow number and a ValueZ9 text, and reads
 * both back. It changes Comment2 on the first row with its own Save and confirms the change by
 * reloading the row by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppNodeExpressionRowTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var rows = new AppNodeExpressionRowBase<AppNodeExpressionRowItemBase>();
            var first = rows.GetItemAt(rows.AddNew());
            first.Name = "Row1";
            first.ExcelRow = 12;
            first.ValueZ9 = "z9";
            var second = rows.GetItemAt(rows.AddNew());
            second.Name = "Row2";
            Assert.Equal(2, rows.SaveAll());

            var read = new AppNodeExpressionRowBase<AppNodeExpressionRowItemBase>();
            Assert.Equal(2, read.Read());
            var row1 = read[first.SUID];
            Assert.Equal(12, row1.ExcelRow);
            Assert.Equal("z9", row1.ValueZ9);
            // Comment2 was not set on insert, so the reload checks that an update can fill a
            // column that was left unset at first.
            row1.Comment2 = "changed";
            Assert.True(row1.Save());
            Assert.Equal("Row2", read[second.SUID].Name);

            var again = new AppNodeExpressionRowBase<AppNodeExpressionRowItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).Comment2);
        }
    }
}
