/*
 * Covers review tickets from insert to reload, finding the first ticket by SUID in the
 * eGetValueFromPk mode. ReviewDate carries hours and minutes, so the equality check shows the time
 * part is stored and not only the day.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppReviewticketTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var tickets = new AppReviewticketBase<AppReviewticketItemBase>();
            var first = tickets.GetItemAt(tickets.AddNew());
            first.PolicySUID = "P1";
            first.ReviewDate = new DateTime(2026, 3, 4, 5, 6, 0);
            first.Status = 1;
            var second = tickets.GetItemAt(tickets.AddNew());
            second.PolicySUID = "P2";
            Assert.Equal(2, tickets.SaveAll());

            var read = new AppReviewticketBase<AppReviewticketItemBase>();
            Assert.Equal(2, read.Read());
            var found = read[first.SUID, DataLayerAccessEnum.eGetValueFromPk];
            Assert.Equal("P1", found.PolicySUID);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 0), found.ReviewDate);
            // Two fields change before one Save; the reload below checks both, so a single Save
            // must write every changed column.
            found.Status = 2;
            found.TicketComment = "closed";
            Assert.True(found.Save());

            var again = new AppReviewticketBase<AppReviewticketItemBase>();
            var item = again.ReadItemBySUID(first.SUID);
            Assert.Equal(2, item.Status);
            Assert.Equal("closed", item.TicketComment);
            // USERSERVER is never assigned in the test.
            Assert.False(string.IsNullOrEmpty(item.USERSERVER));
        }
    }
}
