/*
 * Saves one AppCalbomlabel item, finds it through the SUID indexer of a second collection, saves a
 * comment on it and checks the values again in a third read.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppCalbomlabelTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var labels = new AppCalbomlabelBase<AppCalbomlabelItemBase>();
            var item = labels.GetItemAt(labels.AddNew());
            item.LabelSUID = "L1";
            item.CalBomSectorSUID = "S1";
            item.RegulatoryImpactID = 2;
            // The item from AddNew is saved here without setting its DataRowState first.
            Assert.Equal(1, labels.SaveAll());

            var read = new AppCalbomlabelBase<AppCalbomlabelItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("S1", found.CalBomSectorSUID);
            found.Comments = "checked";
            Assert.True(found.Save());

            var again = new AppCalbomlabelBase<AppCalbomlabelItemBase>();
            // ReadItemBySUID on a new collection shows the comment and the first values reached
            // the table.
            var saved = again.ReadItemBySUID(item.SUID);
            Assert.Equal("checked", saved.Comments);
            Assert.Equal("L1", saved.LabelSUID);
            Assert.Equal(2, saved.RegulatoryImpactID);
        }
    }
}
