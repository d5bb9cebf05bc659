/*
 * Exercises the non-generic AppReviewpolicyassignment collection through SaveAll, Read, a lookup
 * in Search mode, a single-item Save and a reload by SUID. The checks show that DateTime fields
 * and the Deactivated flag come back from storage unchanged.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL.Comfort;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppReviewpolicyassignmentTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var assignments = new AppReviewpolicyassignment();
            var first = assignments.GetItemAt(assignments.AddNew());
            first.PolicySUID = "P1";
            first.ActiveFrom = new DateTime(2026, 1, 1);
            first.ActiveTo = new DateTime(2026, 12, 31);
            var second = assignments.GetItemAt(assignments.AddNew());
            second.PolicySUID = "P2";
            Assert.Equal(2, assignments.SaveAll());

            var read = new AppReviewpolicyassignment();
            Assert.Equal(2, read.Read());
            var found = read[first.SUID, DataLayerAccessEnum.Search];
            Assert.Equal("P1", found.PolicySUID);
            Assert.Equal(new DateTime(2026, 12, 31), found.ActiveTo);
            // The change is saved from an item of the collection named read, and that collection
            // stays usable afterward: the lookup of the second item below still works.
            found.Deactivated = true;
            Assert.True(found.Save());
            Assert.Equal("P2", read[second.SUID, DataLayerAccessEnum.Search].PolicySUID);

            var again = new AppReviewpolicyassignment();
            var item = again.ReadItemBySUID(first.SUID);
            Assert.True(item.Deactivated);
            Assert.Equal(new DateTime(2026, 1, 1), item.ActiveFrom);
            // USERSERVER is filled even though the test never sets it.
            Assert.False(string.IsNullOrEmpty(item.USERSERVER));
        }
    }
}
