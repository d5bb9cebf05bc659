/*
 * Checks that import metadata rows survive a round trip through a fresh SQLite database. Two items
 * are created and saved, then a second collection reads them back and finds each by SUID. One is
 * edited and saved, and a third collection reloads it by SUID to confirm the edit reached the
 * table.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppImportmetadataTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var metadata = new AppImportmetadataBase<AppImportmetadataItemBase>();
            var first = metadata.GetItemAt(metadata.AddNew());
            first.Name = "m1";
            first.Description = "first";
            first.FileSUID = "F1";
            first.UserStatusID = 2;
            var second = metadata.GetItemAt(metadata.AddNew());
            second.Name = "m2";
            // SaveAll returns the number of rows written, here both, even though the second item
            // has only its name set.
            Assert.Equal(2, metadata.SaveAll());

            var read = new AppImportmetadataBase<AppImportmetadataItemBase>();
            Assert.Equal(2, read.Read());
            // The value written as FileSUID is the one expected back through SKValue below.
            var m1 = read[first.SUID, DataLayerAccessEnum.eDALFindSortedLast];
            Assert.Equal("m1", m1.Name);
            Assert.Equal("first", m1.Description);
            Assert.Equal("F1", m1.SKValue);
            Assert.Equal(2, m1.UserStatusID);
            Assert.Equal("m2", read[second.SUID, DataLayerAccessEnum.eDALFindSortedLast].Name);
            m1.Comment1 = "checked";
            Assert.True(m1.Save());

            var again = new AppImportmetadataBase<AppImportmetadataItemBase>();
            Assert.Equal("checked", again.ReadItemBySUID(first.SUID).Comment1);
        }
    }
}
