/*
 * Saves one AppEmpTaskMaster row, reads it back by SUID, and updates NodeTypeSUID. It shows that a
 * lowercased SUID still finds the same instance, then confirms the update with ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmpTaskMasterTests
    {
        [Fact]
        public void InsertReadUpdateFindAndReadBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var masters = new AppEmpTaskMasterBase<AppEmpTaskMasterItemBase>();
            var item = masters.GetItemAt(masters.AddNew());
            item.EmpSUID = "E1";
            item.MASTERSUID = "M1";
            Assert.Equal(1, masters.SaveAll());

            var read = new AppEmpTaskMasterBase<AppEmpTaskMasterItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("M1", found.MASTERSUID);
            // The audit columns are optional: InitRead leaves them unread.
            Assert.Equal(0d, found.CREATEDATE);
            found.NodeTypeSUID = "N1";
            Assert.True(found.Save());
            // Assert.Same requires the very instance that was just saved, so the SUID lookup
            // ignores case and Save keeps the item in its collection.
            Assert.Same(found, read[item.SUID.ToLowerInvariant()]);

            Assert.Equal("N1", new AppEmpTaskMasterBase<AppEmpTaskMasterItemBase>().ReadItemBySUID(item.SUID).NodeTypeSUID);
        }
    }
}
