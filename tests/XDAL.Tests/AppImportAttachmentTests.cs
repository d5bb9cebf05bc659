/*
 * Saves two AppImportAttachment items after marking them Added, since a new item starts Detached.
 * It finds each by SUID through eLBoundIgnoreCase, sets AttachmentSUID on one, and rereads it with
 * ReadItemBySUID.
 */
using System.Data;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppImportAttachmentTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attachments = new AppImportAttachmentBase<AppImportAttachmentItemBase>();
            var first = attachments.GetItemAt(attachments.AddNew());
            first.AttachmentLink = "file://a";
            var second = attachments.GetItemAt(attachments.AddNew());
            second.AttachmentLink = "file://b";
            // InitNew leaves a new item Detached; the caller marks it Added.
            first.DataRowState = second.DataRowState = DataRowState.Added;
            Assert.Equal(2, attachments.SaveAll());

            var read = new AppImportAttachmentBase<AppImportAttachmentItemBase>();
            Assert.Equal(2, read.Read());
            // eLBoundIgnoreCase finds the item by its SUID. The link checks below confirm each
            // SUID maps to its own row.
            var a = read.GetItem(first.SUID, DataLayerAccessEnum.eLBoundIgnoreCase);
            Assert.Equal("file://a", a.AttachmentLink);
            Assert.Equal("file://b", read.GetItem(second.SUID, DataLayerAccessEnum.eLBoundIgnoreCase).AttachmentLink);
            // AttachmentSUID is unset at insert, so the value A1 can only come from this update.
            a.AttachmentSUID = "A1";
            Assert.True(a.Save());

            var again = new AppImportAttachmentBase<AppImportAttachmentItemBase>();
            Assert.Equal("A1", again.ReadItemBySUID(first.SUID).AttachmentSUID);
        }
    }
}
