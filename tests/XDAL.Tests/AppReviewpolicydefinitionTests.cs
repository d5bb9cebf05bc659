/*
 * Saves two review policy definitions, reads them back and finds the first by SUID in the
 * eDataAccess_FindByPk mode. The test then sets the Reviewers text on that item, saves it alone
 * and reloads it in a new collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppReviewpolicydefinitionTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var policies = new AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase>();
            var first = policies.GetItemAt(policies.AddNew());
            first.Name = "Four eyes";
            first.Description = "two reviewers";
            first.LabelFlags = 3;
            var second = policies.GetItemAt(policies.AddNew());
            second.Name = "Single";
            Assert.Equal(2, policies.SaveAll());

            var read = new AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase>();
            Assert.Equal(2, read.Read());
            var found = read[first.SUID, DataLayerAccessEnum.eDataAccess_FindByPk];
            Assert.Equal("Four eyes", found.Name);
            Assert.Equal("two reviewers", found.Description);
            found.Reviewers = "R1;R2";
            Assert.True(found.Save());

            var again = new AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase>();
            var item = again.ReadItemBySUID(first.SUID);
            Assert.Equal("R1;R2", item.Reviewers);
            // LabelFlags was set before the first save and not touched by the update, so this
            // shows that Save on one item keeps the columns it did not change.
            Assert.Equal(3, item.LabelFlags);
            Assert.False(string.IsNullOrEmpty(item.USERSERVER));
        }
    }
}
