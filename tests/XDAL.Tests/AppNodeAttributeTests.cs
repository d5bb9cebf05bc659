/*
 * Round-trips one AppNodeAttribute row and finds it after Read through the indexer with
 * DataLayerAccessEnum.eAccessLast. It renames the row with its own Save and checks through
 * ReadItemBySUID that the new Name and the untouched NodeSUID were both stored.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppNodeAttributeTests
    {
        [Fact]
        public void InsertReadUpdateAndFindAttribute()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attributes = new AppNodeAttributeBase<AppNodeAttributeItemBase>();
            var attribute = attributes.GetItemAt(attributes.AddNew());
            attribute.AttributeSUID = "A1";
            attribute.NodeSUID = "N1";
            attribute.Name = "Voltage";
            Assert.Equal(1, attributes.SaveAll());

            var read = new AppNodeAttributeBase<AppNodeAttributeItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[attribute.SUID, DataLayerAccessEnum.eAccessLast];
            Assert.Equal("A1", found.AttributeSUID);
            found.Name = "Current";
            Assert.True(found.Save());

            var again = new AppNodeAttributeBase<AppNodeAttributeItemBase>();
            var item = again.ReadItemBySUID(attribute.SUID);
            Assert.Equal("Current", item.Name);
            // NodeSUID was not changed, so reading N1 back shows that the update left the other
            // columns as they were.
            Assert.Equal("N1", item.NodeSUID);
        }
    }
}
