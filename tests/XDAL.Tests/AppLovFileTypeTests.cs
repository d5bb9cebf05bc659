/*
 * Round-trips two file types: saved, read back and told apart by SUID, then the first gets a new
 * description that a reload by SUID must show.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovFileTypeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var types = new AppLovFileTypeBase<AppLovFileTypeItemBase>();
            var first = types.GetItemAt(types.AddNew());
            first.Name = "PDF";
            first.FLAGSInt = 4;
            var second = types.GetItemAt(types.AddNew());
            second.Name = "Word";
            // Only the first item has FLAGS set; the second carries just a name.
            Assert.Equal(2, types.SaveAll());

            var read = new AppLovFileTypeBase<AppLovFileTypeItemBase>();
            Assert.Equal(2, read.Read());
            var pdf = read[first.SUID];
            Assert.Equal(4, pdf.FLAGSInt);
            Assert.Equal("Word", read[second.SUID].Name);
            pdf.DESCRIPTION = "changed";
            // Save must update the row read from the table rather than insert another.
            Assert.True(pdf.Save());

            var again = new AppLovFileTypeBase<AppLovFileTypeItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
        }
    }
}
