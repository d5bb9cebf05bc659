/*
 * Round-trips one AppLovLblStatUser row. Name, NEXTSUID and the FORMATFLAGS number are saved with
 * SaveAll and read back. DESCRIPTION is then changed, saved on the item alone and confirmed by a
 * fresh ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLblStatUserTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var statuses = new AppLovLblStatUserBase<AppLovLblStatUserItemBase>();
            var item = statuses.GetItemAt(statuses.AddNew());
            item.Name = "Checked";
            item.NEXTSUID = "N2";
            item.FORMATFLAGS = 3;
            Assert.Equal(1, statuses.SaveAll());

            var read = new AppLovLblStatUserBase<AppLovLblStatUserItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Checked", found.Name);
            Assert.Equal("N2", found.NEXTSUID);
            Assert.Equal(3, found.FORMATFLAGS);
            // DESCRIPTION was not set on insert, so the reload shows that an existing row was
            // updated, not only inserted.
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppLovLblStatUserBase<AppLovLblStatUserItemBase>().ReadItemBySUID(item.SUID).DESCRIPTION);
        }
    }
}
