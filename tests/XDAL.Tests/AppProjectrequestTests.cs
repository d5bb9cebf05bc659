/*
 * Checks the round trip of project requests through the data layer. Two new items are saved with
 * SaveAll, and a fresh collection reads them back. One item is then changed and saved on its own
 * with Save, and a third collection reloads that row by SUID to show the change reached the
 * database. Each stage uses a new collection, so the values asserted come from the stored rows and
 * not from items still held in memory.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppProjectrequestTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var requests = new AppProjectrequestBase<AppProjectrequestItemBase>();
            var first = requests.GetItemAt(requests.AddNew());
            first.Name = "Access P1";
            first.ProjectSUID = "P1";
            first.RequesterSUID = "E1";
            first.RequestStatusID = 2;
            var second = requests.GetItemAt(requests.AddNew());
            second.Name = "Access P2";
            second.Description = "second";
            Assert.Equal(2, requests.SaveAll());

            var read = new AppProjectrequestBase<AppProjectrequestItemBase>();
            Assert.Equal(2, read.Read());
            var request = read[first.SUID];
            Assert.Equal("P1", request.ProjectSUID);
            Assert.Equal(2, request.RequestStatusID);
            Assert.Equal("second", read[second.SUID].Description);
            request.GrantedBySUID = "E9";
            request.AcceptedDate = 45000.25;
            Assert.True(request.Save());

            var again = new AppProjectrequestBase<AppProjectrequestItemBase>();
            var reread = again.ReadItemBySUID(first.SUID);
            Assert.Equal("E9", reread.GrantedBySUID);
            Assert.Equal(45000.25, reread.AcceptedDate);
        }
    }
}
