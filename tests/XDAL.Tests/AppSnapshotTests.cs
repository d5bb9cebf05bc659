/*
 * Holds two round-trip tests for snapshot tables. The content test reads through the generic
 * collection and checks that the default indexer and the eExistsSorted mode return one object. It
 * then reloads through the non-generic Comfort class and asks GetValue with eLoadObj about the
 * SoftwareName column. The file test is the plain save, read, update and reload cycle.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.TELRELIX.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppSnapshotTests
    {
        [Fact]
        public void SnapshotcontentInsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var contents = new AppSnapshotcontentBase<AppSnapshotcontentItemBase>();
            var item = contents.GetItemAt(contents.AddNew());
            item.SoftwareName = "Tool";
            item.Flags = 3;
            Assert.Equal(1, contents.SaveAll());

            var read = new AppSnapshotcontentBase<AppSnapshotcontentItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            // Assert.Same rather than Equal: both lookups must hand back the very same item
            // instance held by the collection.
            Assert.Same(found, read[item.SUID, DataLayerAccessEnum.eExistsSorted]);
            Assert.Equal("Tool", found.SoftwareName);
            Assert.Equal(3, found.Flags);
            found.SoftwareVersion = "2.0";
            Assert.True(found.Save());

            // The non-generic class of Comfort/AppLabelBulkPreference.cs.
            var again = new SELRIREN.CRETA.Database.XDAL.DAL.Comfort.AppSnapshotcontent();
            // The row was saved through the generic class and is read here through the non-generic
            // one, so both work on the same table.
            Assert.Equal("2.0", again.ReadItemBySUID(item.SUID).SoftwareVersion);
            // eLoadObj counts the column.
            Assert.Equal(1L, again.GetValue(AppSnapshotcontentBase<AppSnapshotcontentItemBase>.AppSnapshotcontentClassEnum.eSoftwareName_AppSnapshotcontentClass, DataLayerGetValueEnum.eLoadObj));
        }

        [Fact]
        public void SnapshotfileInsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var files = new AppSnapshotfileBase<AppSnapshotfileItemBase>();
            var item = files.GetItemAt(files.AddNew());
            item.FileHash = "abc";
            item.SnapshotSUID = "S1";
            Assert.Equal(1, files.SaveAll());

            var read = new AppSnapshotfileBase<AppSnapshotfileItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("S1", found.SnapshotSUID);
            found.FileHash = "def";
            Assert.True(found.Save());

            var again = new AppSnapshotfileBase<AppSnapshotfileItemBase>();
            // Only FileHash changed between reads, and a fresh collection is used, so the value
            // must come from the stored row.
            Assert.Equal("def", again.ReadItemBySUID(item.SUID).FileHash);
        }
    }
}
