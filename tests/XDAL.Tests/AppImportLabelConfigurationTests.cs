/*
 * Round-trips two AppImportLabelConfiguration rows without setting their DataRowState. It checks a
 * nullable byte, a second nullable left unset, two booleans and a comment, then saves
 * DefaultComment on the first row and rereads it by SUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppImportLabelConfigurationTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var configurations = new AppImportLabelConfigurationBase<AppImportLabelConfigurationItemBase>();
            var first = configurations.GetItemAt(configurations.AddNew());
            // UserStatusID is a nullable byte, which is why the read value is compared with a
            // byte? 7.
            first.UserStatusID = 7;
            first.AddLabelCommentFromRevision = true;
            first.DocOk = true;
            var second = configurations.GetItemAt(configurations.AddNew());
            second.LabelComment = "second";
            // No DataRowState is set on these new items, and SaveAll must still write both.
            Assert.Equal(2, configurations.SaveAll());

            var read = new AppImportLabelConfigurationBase<AppImportLabelConfigurationItemBase>();
            Assert.Equal(2, read.Read());
            var configuration = read.GetItem(first.SUID);
            Assert.Equal((byte?)7, configuration.UserStatusID);
            // ScoreID was never set, so it reads back as null.
            Assert.Null(configuration.ScoreID);
            Assert.True(configuration.AddLabelCommentFromRevision);
            Assert.True(configuration.DocOk);
            Assert.Equal("second", read.GetItem(second.SUID).LabelComment);
            configuration.DefaultComment = "changed";
            // Save writes DefaultComment, which the new collection below rereads by SUID.
            Assert.True(configuration.Save());

            var again = new AppImportLabelConfigurationBase<AppImportLabelConfigurationItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DefaultComment);
        }
    }
}
