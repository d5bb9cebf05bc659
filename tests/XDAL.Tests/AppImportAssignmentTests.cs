/*
 * Saves two AppImportAssignment items, marking them Added by hand before SaveAll. It reads them
 * back with GetItem and eFindLastIndex, checks a nullable column that was left unset, and confirms
 * an ExecutionMessage update through ReadItemBySUID.
 */
using System.Data;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppImportAssignmentTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var assignments = new AppImportAssignmentBase<AppImportAssignmentItemBase>();
            var first = assignments.GetItemAt(assignments.AddNew());
            first.AssignedToSUID = "E1";
            first.ValuesValidated = 5;
            first.Abandoned = true;
            var second = assignments.GetItemAt(assignments.AddNew());
            second.AssignedToSUID = "E2";
            // InitNew leaves a new assignment Detached; the caller marks it Added.
            first.DataRowState = second.DataRowState = DataRowState.Added;
            Assert.Equal(2, assignments.SaveAll());

            var read = new AppImportAssignmentBase<AppImportAssignmentItemBase>();
            Assert.Equal(2, read.Read());
            // GetItem with eFindLastIndex finds each item by its SUID.
            var e1 = read.GetItem(first.SUID, DataLayerAccessEnum.eFindLastIndex);
            Assert.Equal("E1", e1.AssignedToSUID);
            Assert.Equal(5, e1.ValuesValidated);
            Assert.True(e1.Abandoned);
            var e2 = read.GetItem(second.SUID, DataLayerAccessEnum.eFindLastIndex);
            Assert.Equal("E2", e2.AssignedToSUID);
            // ValuesValidated was set only on the first assignment, so on the second it reads back
            // as null rather than zero.
            Assert.Null(e2.ValuesValidated);
            e1.ExecutionMessage = "done";
            // Save on the read item writes the change that the fresh collection below must see.
            Assert.True(e1.Save());

            var again = new AppImportAssignmentBase<AppImportAssignmentItemBase>();
            Assert.Equal("done", again.ReadItemBySUID(first.SUID).ExecutionMessage);
        }
    }
}
