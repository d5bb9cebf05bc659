/*
 * Round-trips one AppDropBoxLog row and edits its Description. ReadItemBySUID on a fresh
 * collection must return the new text along with FILESUID, which was set only at insert.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppDropBoxLogTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var logs = new AppDropBoxLogBase<AppDropBoxLogItemBase>();
            var item = logs.GetItemAt(logs.AddNew());
            item.Name = "upload";
            item.Description = "first";
            item.FILESUID = "F1";
            Assert.Equal(1, logs.SaveAll());

            var read = new AppDropBoxLogBase<AppDropBoxLogItemBase>();
            Assert.Equal(1, read.Read());
            // Indexing the read collection by the SUID generated at insert finds the row loaded by
            // Read.
            var found = read[item.SUID];
            Assert.Equal("upload", found.Name);
            Assert.Equal("first", found.Description);
            found.Description = "changed";
            Assert.True(found.Save());

            var again = new AppDropBoxLogBase<AppDropBoxLogItemBase>();
            var saved = again.ReadItemBySUID(item.SUID);
            Assert.Equal("changed", saved.Description);
            Assert.Equal("F1", saved.FILESUID);
        }
    }
}
