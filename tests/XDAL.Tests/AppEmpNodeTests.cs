/*
 * Covers two AppEmpNode lookups on the same two seeded rows: a case-sensitive primary-key lookup
 * by SUID, followed by an update, and a case-sensitive secondary-key lookup by NodeSUID. The rows
 * are inserted out of NodeSUID order, N2 before N1.
 */
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmpNodeTests
    {
        /// <summary>
        /// Returns the first item, not the collection, because the tests need only its SUID and
        /// read through new collections.
        /// </summary>
        private static AppEmpNodeItemBase InsertTwo()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var nodes = new AppEmpNodeBase<AppEmpNodeItemBase>();
            var first = nodes.GetItemAt(nodes.AddNew());
            first.EmpSUID = "E1";
            // Inserting N2 before N1 means the secondary-key lookups cannot succeed just by taking
            // rows in insertion order.
            first.NodeSUID = "N2";
            first.PERMISSION = (PermissionEnum)3;
            var second = nodes.GetItemAt(nodes.AddNew());
            second.EmpSUID = "E1";
            second.NodeSUID = "N1";
            Assert.Equal(2, nodes.SaveAll());
            return first;
        }

        [Fact]
        public void InsertReadUpdateFind()
        {
            var first = InsertTwo();

            var read = new AppEmpNodeBase<AppEmpNodeItemBase>();
            Assert.Equal(2, read.Read());
            // ACCESS_BY_INDEXEDFIELD_PK_CASE_SENSITIVE matches the SUID exactly as it was
            // generated.
            var n2 = read[first.SUID, DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_PK_CASE_SENSITIVE];
            Assert.Equal((PermissionEnum)3, n2.PERMISSION);
            n2.PERMISSIONCHILD = (PermissionEnum)1;
            Assert.True(n2.Save());

            var again = new AppEmpNodeBase<AppEmpNodeItemBase>();
            Assert.Equal((PermissionEnum)1, again.ReadItemBySUID(first.SUID).PERMISSIONCHILD);
        }

        [Fact]
        public void SecondaryKeyFindsByNode()
        {
            InsertTwo();
            var read = new AppEmpNodeBase<AppEmpNodeItemBase>();
            read.Read();
            // The secondary key here is NodeSUID: each node value must return its own row, even
            // though both rows share EmpSUID E1.
            Assert.Equal("N1", read["N1", DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_CASE_SENSITIVE].NodeSUID);
            Assert.Equal("N2", read["N2", DataLayerAccessEnum.ACCESS_BY_INDEXEDFIELD_SK_CASE_SENSITIVE].NodeSUID);
        }
    }
}
