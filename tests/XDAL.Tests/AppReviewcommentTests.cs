/*
 * Runs insert, read, update and reload for review comments, finding the saved item by SUID in the
 * eSUIDAccess mode. The second comment has only its text set. The count of 2 therefore also shows
 * that a row with no ticket and no type still saves.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppReviewcommentTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var comments = new AppReviewcommentBase<AppReviewcommentItemBase>();
            var first = comments.GetItemAt(comments.AddNew());
            first.ReviewTicketSUID = "T1";
            first.ReviewComment = "looks fine";
            first.CommentType = 2;
            var second = comments.GetItemAt(comments.AddNew());
            second.ReviewComment = "needs work";
            Assert.Equal(2, comments.SaveAll());

            var read = new AppReviewcommentBase<AppReviewcommentItemBase>();
            Assert.Equal(2, read.Read());
            var found = read[first.SUID, DataLayerAccessEnum.eSUIDAccess];
            Assert.Equal("looks fine", found.ReviewComment);
            Assert.Equal(2, found.CommentType);
            found.ReviewComment = "done";
            Assert.True(found.Save());

            var again = new AppReviewcommentBase<AppReviewcommentItemBase>();
            var item = again.ReadItemBySUID(first.SUID);
            Assert.Equal("done", item.ReviewComment);
            Assert.Equal("T1", item.ReviewTicketSUID);
            // CREATESERVER and USERSERVER are never assigned in this test, so a non-empty value
            // here means the save path fills them by itself.
            Assert.False(string.IsNullOrEmpty(item.CREATESERVER));
            Assert.False(string.IsNullOrEmpty(item.USERSERVER));
        }
    }
}
