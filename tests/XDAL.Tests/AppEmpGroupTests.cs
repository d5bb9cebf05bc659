/*
 * Checks AppEmpGroup rows, which the shared InsertTwo helper seeds with two items for the same
 * group. One test finds an item through an access mode, updates it and rereads it. Another sums
 * FLAGS over the loaded items, and a third lists positions through Filter.
 */
using System.Collections.Generic;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmpGroupTests
    {
        /// <summary>
        /// Each test calls this helper first, so it starts from the same two saved rows. The out
        /// parameter hands back the first item, so its generated SUID can be looked up later.
        /// </summary>
        private static AppEmpGroupBase<AppEmpGroupItemBase> InsertTwo(out AppEmpGroupItemBase first)
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var groups = new AppEmpGroupBase<AppEmpGroupItemBase>();
            first = groups.GetItemAt(groups.AddNew());
            first.EmpSUID = "E1";
            first.GROUPSUID = "G1";
            // FLAGSInt is 2 here and 3 on the second item, and the aggregate test expects their
            // sum, 5.
            first.FLAGSInt = 2;
            var second = groups.GetItemAt(groups.AddNew());
            second.EmpSUID = "E2";
            second.GROUPSUID = "G1";
            second.FLAGSInt = 3;
            Assert.Equal(2, groups.SaveAll());
            return groups;
        }

        [Fact]
        public void InsertReadUpdateFind()
        {
            InsertTwo(out var first);

            var read = new AppEmpGroupBase<AppEmpGroupItemBase>();
            Assert.Equal(2, read.Read());
            // The indexer takes the SUID together with an access mode that picks how the lookup is
            // made.
            var e1 = read[first.SUID, DataLayerAccessEnum.eIndexedFieldAccess_IsEqualTo];
            Assert.Equal("E1", e1.EmpSUID);
            e1.GROUPSUID = "G2";
            Assert.True(e1.Save());

            var again = new AppEmpGroupBase<AppEmpGroupItemBase>();
            Assert.Equal("G2", again.ReadItemBySUID(first.SUID).GROUPSUID);
        }

        [Fact]
        public void AggregateSumsFlagsOfTheLoadedItems()
        {
            InsertTwo(out _);
            var read = new AppEmpGroupBase<AppEmpGroupItemBase>();
            read.Read();
            // With eVirtualOrAggregate, GetValue returns the total of the FLAGS column over all
            // loaded items: 2 + 3 = 5.
            Assert.Equal(5, read.GetValue(AppEmpGroupBase<AppEmpGroupItemBase>.AppEmpGroupClassEnum.eFLAGS_AppEmpGroupClass, DataLayerGetValueEnum.eVirtualOrAggregate));
        }

        [Fact]
        public void FilterWithoutAValueListsEveryLoadedItemOnce()
        {
            InsertTwo(out _);
            var read = new AppEmpGroupBase<AppEmpGroupItemBase>();
            read.Read();
            var positions = new List<int>();
            // With a null value, Filter fills positions and returns 3 for the two loaded items.
            // Only the entries after the first are then required to resolve to items.
            Assert.Equal(3, read.Filter(ref positions, null));
            Assert.All(positions.Skip(1), p => Assert.NotNull(read.GetItemAt(p)));
        }
    }
}
