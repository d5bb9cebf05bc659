/*
 * Round-trips two label property rows: both are saved, read into a new collection and told apart
 * by SUID, then one gets a validation code that a third collection must see after reading it by
 * SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLabelpropertyTests
    {
        [Fact]
        public void InsertReadUpdateFindAndReadBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var properties = new AppLabelpropertyBase<AppLabelpropertyItemBase>();
            var first = properties.GetItemAt(properties.AddNew());
            first.LabelSUID = "L1";
            // Only the first item gets a regulatory impact; the second is saved with just its
            // label SUID.
            first.RegulatoryImpactID = 3;
            var second = properties.GetItemAt(properties.AddNew());
            second.LabelSUID = "L2";
            Assert.Equal(2, properties.SaveAll());

            var read = new AppLabelpropertyBase<AppLabelpropertyItemBase>();
            Assert.Equal(2, read.Read());
            var found = read[first.SUID];
            Assert.Equal("L1", found.LabelSUID);
            Assert.Equal(3, found.RegulatoryImpactID);
            Assert.Equal("L2", read[second.SUID].LabelSUID);
            found.ValidationCode = "V";
            // Save on an item that came from Read must update its existing row, not add a third
            // one.
            Assert.True(found.Save());

            var again = new AppLabelpropertyBase<AppLabelpropertyItemBase>();
            Assert.Equal("V", again.ReadItemBySUID(first.SUID).ValidationCode);
        }
    }
}
