/*
 * Inserts one AppFeature without a FeatureID and reads it back by the integer key 1. It checks the
 * name and the feature type, then saves a description that ReadItemBySUID must return.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppFeatureTests
    {
        [Fact]
        public void InsertReadUpdateByFeatureIdAndReadBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var features = new AppFeatureBase<AppFeatureItemBase>();
            var item = features.GetItemAt(features.AddNew());
            item.Name = "Export";
            item.FeatureTypeID = 2;
            Assert.Equal(1, features.SaveAll());

            var read = new AppFeatureBase<AppFeatureItemBase>();
            Assert.Equal(1, read.Read());
            // FeatureID is never set, yet the read row has FeatureID 1 and is found by the integer
            // indexer.
            var found = read[1];
            Assert.Equal(1, found.FeatureID);
            Assert.Equal("Export", found.Name);
            // Feature, cast to int, must equal the FeatureTypeID of 2 set before saving.
            Assert.Equal(2, (int)found.Feature);
            found.Description = "changed";
            Assert.True(found.Save());

            var again = new AppFeatureBase<AppFeatureItemBase>().ReadItemBySUID(item.SUID);
            Assert.Equal("changed", again.Description);
        }
    }
}
