/*
 * Round-trips a label node: insert, read all, look up by SUID with eFindIndexSUID, edit and save,
 * then reload by SUID in a new collection to see both the edited field and an untouched one.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLabelNodeTests
    {
        [Fact]
        public void InsertReadUpdateAndFindLabelNode()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var labels = new AppLabelNodeBase<AppLabelNodeItemBase>();
            var label = labels.GetItemAt(labels.AddNew());
            label.Name = "Label";
            label.P13E50 = 7;
            Assert.Equal(1, labels.SaveAll());

            var read = new AppLabelNodeBase<AppLabelNodeItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[label.SUID, DataLayerAccessEnum.eFindIndexSUID];
            // The cast makes both sides byte, so Assert.Equal compares values of one type.
            Assert.Equal((byte)7, found.P13E50);
            found.Description = "changed";
            Assert.True(found.Save());
            // The lookup after Save returns the very object already held, so saving keeps the item
            // in the loaded collection instead of swapping it.
            Assert.Same(found, read[label.SUID, DataLayerAccessEnum.eFindIndexSUID]);

            var again = new AppLabelNodeBase<AppLabelNodeItemBase>();
            var item = again.ReadItemBySUID(label.SUID);
            Assert.Equal("changed", item.Description);
            Assert.Equal("Label", item.Name);
        }
    }
}
