/*
 * Saves two AppCbdocumentationPolicy items, checks their values in a second collection, changes
 * the first one's PolicyComment through its own Save, and reads it back from a third collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppCbdocumentationPolicyTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var policies = new AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>();
            var first = policies.GetItemAt(policies.AddNew());
            first.PolicySUID = "POL1";
            first.NumberOfLabels = 7;
            var second = policies.GetItemAt(policies.AddNew());
            second.PolicySUID = "POL2";
            Assert.Equal(2, policies.SaveAll());

            var read = new AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>();
            Assert.Equal(2, read.Read());
            var pol1 = read[first.SUID];
            // NumberOfLabels, set only on the first item, must come back as 7.
            Assert.Equal(7, pol1.NumberOfLabels);
            pol1.PolicyComment = "changed";
            Assert.True(pol1.Save());
            Assert.Equal("POL2", read[second.SUID].PolicySUID);

            var again = new AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>();
            // A fresh collection, so the comment must have reached the table through pol1.Save.
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).PolicyComment);
        }
    }
}
