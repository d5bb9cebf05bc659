/*
 * Round-trips AppCbdocumentation rows through three separate collections. The first inserts two
 * items, the second reads them back, finds one by SUID and saves an edit, and the third fetches
 * that row alone with ReadItemBySUID. This shows that the edit and the fields set at insert both
 * persisted.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppCbdocumentationTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var docs = new AppCbdocumentationBase<AppCbdocumentationItemBase>();
            // AddNew returns a position, and GetItemAt turns it into the item that is filled in
            // before saving.
            var first = docs.GetItemAt(docs.AddNew());
            first.Name = "Manual";
            first.TextLong_6 = "long";
            first.ValDouble_5 = 2.5;
            first.ProjectSUID = "P1";
            var second = docs.GetItemAt(docs.AddNew());
            second.Name = "Sheet";
            // SaveAll returns the number of rows written, so both new items must be saved here.
            Assert.Equal(2, docs.SaveAll());

            var read = new AppCbdocumentationBase<AppCbdocumentationItemBase>();
            Assert.Equal(2, read.Read());
            var manual = read[first.SUID];
            Assert.Equal("long", manual.TextLong_6);
            Assert.Equal(2.5, manual.ValDouble_5);
            manual.Description = "changed";
            Assert.True(manual.Save());
            Assert.Equal("Sheet", read[second.SUID].Name);

            var again = new AppCbdocumentationBase<AppCbdocumentationItemBase>();
            var found = again.ReadItemBySUID(first.SUID);
            Assert.Equal("changed", found.Description);
            Assert.Equal("P1", found.ProjectSUID);
        }
    }
}
