/*
 * Stores two tips, reads them back and finds each by SUID. It then changes the DESCRIPTION of one
 * tip and reloads it in a new collection. The indexer result is assigned to an AppTipItemBase
 * variable, so the indexer has to return that item type.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppTipTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var tips = new AppTipBase<AppTipItemBase>();
            var first = tips.GetItemAt(tips.AddNew());
            first.Name = "Save often";
            first.DIALOGNAMES = "Main;Editor";
            first.SortOrder = 2;
            var second = tips.GetItemAt(tips.AddNew());
            second.Name = "Use filters";
            second.FORMATICON = 5;
            Assert.Equal(2, tips.SaveAll());

            var read = new AppTipBase<AppTipItemBase>();
            Assert.Equal(2, read.Read());
            AppTipItemBase tip = read[first.SUID];
            Assert.Equal("Main;Editor", tip.DIALOGNAMES);
            Assert.Equal(2, tip.SortOrder);
            // FORMATICON was set only on the second tip, so that tip is looked up separately.
            Assert.Equal(5, read[second.SUID].FORMATICON);
            tip.DESCRIPTION = "changed";
            Assert.True(tip.Save());

            var again = new AppTipBase<AppTipItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
        }
    }
}
