/*
 * Checks AppEmployee rows in two ways. One test inserts two employees, finds Ann by primary-key
 * access, saves an EMAIL and rereads it with ReadItemBySUID. The other looks items up by the
 * EmpIdx secondary key in a collection that was never saved or read.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmployeeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var employees = new AppEmployeeBase<AppEmployeeItemBase>();
            var first = employees.GetItemAt(employees.AddNew());
            first.Name = "Ann";
            first.PROJECTSUID = "P1";
            var second = employees.GetItemAt(employees.AddNew());
            second.Name = "Bob";
            Assert.Equal(2, employees.SaveAll());

            var read = new AppEmployeeBase<AppEmployeeItemBase>();
            Assert.Equal(2, read.Read());
            // eIndexed_by_PrimaryKeyIndexed looks the item up by the SUID generated at insert.
            var ann = read[first.SUID, DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexed];
            Assert.Equal("Ann", ann.Name);
            ann.EMAIL = "ann@example.invalid";
            Assert.True(ann.Save());

            var again = new AppEmployeeBase<AppEmployeeItemBase>();
            var found = again.ReadItemBySUID(first.SUID);
            Assert.Equal("ann@example.invalid", found.EMAIL);
            // PROJECTSUID was set only at insert, so seeing it here shows the update did not clear
            // the other columns.
            Assert.Equal("P1", found.PROJECTSUID);
        }

        [Fact]
        public void SecondaryKeyFindsByEmpIdx()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var employees = new AppEmployeeBase<AppEmployeeItemBase>();
            // The items are only added in memory, with no SaveAll or Read, so the secondary-key
            // index covers unsaved items too. EmpIdx 7 comes before 3, so lookup order does not
            // follow insertion order.
            employees.GetItemAt(employees.AddNew()).EmpIdx = 7;
            employees.GetItemAt(employees.AddNew()).EmpIdx = 3;
            Assert.Equal(3, employees[3, DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexed].EmpIdx);
            Assert.Equal(7, employees[7, DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexed].EmpIdx);
        }
    }
}
