/*
 * Tests AppEmployeeAttribute rows that share the attribute A3 across two employees. One test finds
 * items by SUID through ClassPointerAccess, updates LONGVALUE and rereads it. The other uses the
 * composite string key, employee then attribute joined by a bar, which returns null for an unknown
 * employee.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmployeeAttributeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attributes = new AppEmployeeAttributeBase<AppEmployeeAttributeItemBase>();
            var first = attributes.GetItemAt(attributes.AddNew());
            first.EmpSUID = "E1";
            first.EMPATTRIBSUID = "A3";
            first.BOOLVALUE = true;
            var second = attributes.GetItemAt(attributes.AddNew());
            second.EmpSUID = "E2";
            second.EMPATTRIBSUID = "A3";
            Assert.Equal(2, attributes.SaveAll());

            var read = new AppEmployeeAttributeBase<AppEmployeeAttributeItemBase>();
            Assert.Equal(2, read.Read());
            // The second item is looked up first, which shows that the lookup does not depend on
            // position.
            Assert.Equal("E2", read[second.SUID, DataLayerAccessEnum.ClassPointerAccess].EmpSUID);
            var a3 = read[first.SUID, DataLayerAccessEnum.ClassPointerAccess];
            Assert.True(a3.BOOLVALUE);
            // LONGVALUE is written on the item whose BOOLVALUE was set at insert, so one row
            // carries both kinds of value.
            a3.LONGVALUE = 42;
            Assert.True(a3.Save());

            var again = new AppEmployeeAttributeBase<AppEmployeeAttributeItemBase>();
            Assert.Equal(42, again.ReadItemBySUID(first.SUID).LONGVALUE);
        }

        [Fact]
        public void CompositeKeyFindsEmployeeAndAttribute()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attributes = new AppEmployeeAttributeBase<AppEmployeeAttributeItemBase>();
            // Both rows have attribute A3, so the employee part of the key is what selects between
            // them.
            foreach (var employeeSuid in new[] { "E1", "E2" })
            {
                var item = attributes.GetItemAt(attributes.AddNew());
                item.EmpSUID = employeeSuid;
                item.EMPATTRIBSUID = "A3";
            }
            Assert.Equal(2, attributes.SaveAll());

            var read = new AppEmployeeAttributeBase<AppEmployeeAttributeItemBase>();
            read.Read();
            // FieldIndexPointerString takes EmpSUID, a bar, then EMPATTRIBSUID: E2|A3 must return
            // the E2 row.
            Assert.Equal("E2", read["E2|A3", DataLayerAccessEnum.FieldIndexPointerString].EmpSUID);
            // E3 was never inserted, so the lookup returns null.
            Assert.Null(read["E3|A3", DataLayerAccessEnum.FieldIndexPointerString]);
        }
    }
}
