/*
 * Saves two AppMail rows, reads them into a new collection and finds each one through the indexer
 * with DataLayerAccessEnum.PK_AccessAmBest. It then updates DESCRIPTION on one row, saves it alone
 * and reloads it by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppMailTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var mails = new AppMailBase<AppMailItemBase>();
            var first = mails.GetItemAt(mails.AddNew());
            first.Name = "Hello";
            first.SENDERSUID = "S1";
            first.BODYCRC = 7;
            var second = mails.GetItemAt(mails.AddNew());
            second.Name = "Bye";
            Assert.Equal(2, mails.SaveAll());

            var read = new AppMailBase<AppMailItemBase>();
            Assert.Equal(2, read.Read());
            var hello = read[first.SUID, DataLayerAccessEnum.PK_AccessAmBest];
            Assert.Equal("Hello", hello.Name);
            Assert.Equal("S1", hello.SENDERSUID);
            Assert.Equal(7, hello.BODYCRC);
            // Finding Bye with the same access option shows that the option picks the right row,
            // not merely the first one.
            Assert.Equal("Bye", read[second.SUID, DataLayerAccessEnum.PK_AccessAmBest].Name);
            hello.DESCRIPTION = "changed";
            Assert.True(hello.Save());

            var again = new AppMailBase<AppMailItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
        }
    }
}
