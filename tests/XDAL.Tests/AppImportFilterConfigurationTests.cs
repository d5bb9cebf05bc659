/*
 * Saves two AppImportFilterConfiguration items after marking them Added. It then checks that a
 * byte column and a nullable byte column round-trip, with the nullable one staying null when
 * unset. Finally it saves AttachmentSUID on the first item and rereads it.
 */
using System.Data;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppImportFilterConfigurationTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var filters = new AppImportFilterConfigurationBase<AppImportFilterConfigurationItemBase>();
            var first = filters.GetItemAt(filters.AddNew());
            first.FilterOption = 3;
            first.ScoreIDLimit = 7;
            first.FilterForUserSUID = "U1";
            var second = filters.GetItemAt(filters.AddNew());
            second.FilterForUserSUID = "U2";
            // InitNew leaves a new item Detached; the caller marks it Added.
            first.DataRowState = second.DataRowState = DataRowState.Added;
            Assert.Equal(2, filters.SaveAll());

            var read = new AppImportFilterConfigurationBase<AppImportFilterConfigurationItemBase>();
            Assert.Equal(2, read.Read());
            var u1 = read.GetItem(first.SUID);
            // FilterOption reads back as a byte, so the expected 3 is cast to byte for
            // Assert.Equal to match types.
            Assert.Equal((byte)3, u1.FilterOption);
            // ScoreIDLimit is a nullable byte, so the expected value is cast to byte? as well.
            Assert.Equal((byte?)7, u1.ScoreIDLimit);
            Assert.Equal("U1", u1.FilterForUserSUID);
            var u2 = read.GetItem(second.SUID);
            Assert.Equal("U2", u2.FilterForUserSUID);
            // The second item never set ScoreIDLimit, so it reads back as null.
            Assert.Null(u2.ScoreIDLimit);
            u1.AttachmentSUID = "A1";
            Assert.True(u1.Save());

            var again = new AppImportFilterConfigurationBase<AppImportFilterConfigurationItemBase>();
            Assert.Equal("A1", again.ReadItemBySUID(first.SUID).AttachmentSUID);
        }
    }
}
