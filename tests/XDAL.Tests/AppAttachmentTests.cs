/*
 * Saves two new attachments, reads them back into a second collection, changes one through its own
 * Save, and reads that row by SUID into a third collection to see the change stored.
 */
using System.Data;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppAttachmentTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attachments = new AppAttachmentBase<AppAttachmentItemBase>();
            var first = attachments.GetItemAt(attachments.AddNew());
            first.Name = "a.pdf";
            first.FileSize = 20;
            first.IsZipped = true;
            var second = attachments.GetItemAt(attachments.AddNew());
            second.Name = "b.pdf";
            // InitNew leaves a new attachment Detached; the caller marks it Added.
            first.DataRowState = second.DataRowState = DataRowState.Added;
            // SaveAll returns how many items it wrote, here both new attachments.
            Assert.Equal(2, attachments.SaveAll());

            var read = new AppAttachmentBase<AppAttachmentItemBase>();
            Assert.Equal(2, read.Read());
            // GetItem finds each item by the SUID it carried when saved, so that SUID is the
            // stored key.
            var a = read.GetItem(first.SUID, DataLayerAccessEnum.eAccessAllDataObjectsFromEntity);
            Assert.Equal("a.pdf", a.Name);
            Assert.Equal(20, a.FileSize);
            Assert.True(a.IsZipped);
            Assert.Equal("b.pdf", read.GetItem(second.SUID, DataLayerAccessEnum.eAccessAllDataObjectsFromEntity).Name);
            a.FLAGSInt = 4;
            Assert.True(a.Save());

            var again = new AppAttachmentBase<AppAttachmentItemBase>();
            // A fresh collection, so FLAGSInt 4 can only come from the table.
            Assert.Equal(4, again.ReadItemBySUID(first.SUID).FLAGSInt);
        }
    }
}
