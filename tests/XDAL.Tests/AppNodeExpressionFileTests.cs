/*
 * Saves two AppNodeExpressionFile rows, one with a NodeSUID, an execution count and a double
 * LastExecuted, and reads both back. It updates Description on the first row with its own Save and
 * reloads it by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppNodeExpressionFileTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var files = new AppNodeExpressionFileBase<AppNodeExpressionFileItemBase>();
            var first = files.GetItemAt(files.AddNew());
            first.Name = "Rules";
            first.NodeSUID = "N1";
            first.NumberExecutedTotal = 4;
            first.LastExecuted = 45000.5;
            var second = files.GetItemAt(files.AddNew());
            second.Name = "Other";
            Assert.Equal(2, files.SaveAll());

            var read = new AppNodeExpressionFileBase<AppNodeExpressionFileItemBase>();
            Assert.Equal(2, read.Read());
            var rules = read[first.SUID];
            Assert.Equal("N1", rules.NodeSUID);
            Assert.Equal(4, rules.NumberExecutedTotal);
            // 45000.5 is compared exactly, so the double must survive storage without rounding.
            Assert.Equal(45000.5, rules.LastExecuted);
            rules.Description = "changed";
            Assert.True(rules.Save());
            // The second row, looked up after the first was saved again, is still found with its
            // own Name.
            Assert.Equal("Other", read[second.SUID].Name);

            var again = new AppNodeExpressionFileBase<AppNodeExpressionFileItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).Description);
        }
    }
}
