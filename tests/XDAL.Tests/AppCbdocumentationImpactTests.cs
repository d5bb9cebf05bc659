/*
 * Saves two AppCbdocumentationImpact items, only the first with a documentation SUID and flags,
 * reads both into a second collection, saves a change to one and reads it back from a third.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppCbdocumentationImpactTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var impacts = new AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>();
            var first = impacts.GetItemAt(impacts.AddNew());
            first.CBDocumentationSUID = "DOC1";
            first.ImpactValue = "high";
            first.Flags = 3;
            var second = impacts.GetItemAt(impacts.AddNew());
            second.ImpactValue = "low";
            Assert.Equal(2, impacts.SaveAll());

            var read = new AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>();
            Assert.Equal(2, read.Read());
            var high = read[first.SUID];
            Assert.Equal("DOC1", high.CBDocumentationSUID);
            Assert.Equal(3, high.Flags);
            high.ImpactDocumentation = "changed";
            Assert.True(high.Save());
            // The second item in the same collection keeps its value after the first is saved.
            Assert.Equal("low", read[second.SUID].ImpactValue);

            var again = new AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>();
            // Only ImpactDocumentation was changed; the fresh read shows that change was written.
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).ImpactDocumentation);
        }
    }
}
