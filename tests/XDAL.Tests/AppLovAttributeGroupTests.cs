/*
 * Round-trips two attribute groups and then checks an aggregate. An edited sort order is saved and
 * reloaded, and GetValue on the SUID column still reports both rows.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovAttributeGroupTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var groups = new AppLovAttributeGroupBase<AppLovAttributeGroupItemBase>();
            var first = groups.GetItemAt(groups.AddNew());
            first.Name = "General";
            first.NodeTypeSUID = "node-type-1";
            first.EDITLEVEL = 3;
            // The second item sets only its name, so the field checks after reading run on the
            // first item.
            first.SortOrder = 1;
            var second = groups.GetItemAt(groups.AddNew());
            second.Name = "Special";
            Assert.Equal(2, groups.SaveAll());

            var read = new AppLovAttributeGroupBase<AppLovAttributeGroupItemBase>();
            Assert.Equal(2, read.Read());
            var general = read[first.SUID];
            Assert.Equal("node-type-1", general.NodeTypeSUID);
            Assert.Equal(3, general.EDITLEVEL);
            general.SortOrder = 4;
            Assert.True(general.Save());
            // The second item is looked up after the first was saved, so Save leaves the rest of
            // the loaded collection usable.
            Assert.Equal("Special", read[second.SUID].Name);

            var again = new AppLovAttributeGroupBase<AppLovAttributeGroupItemBase>();
            // ReadItemBySUID leaves one item in this collection, yet the count below is 2, so
            // GetValue works on the table rather than on the loaded items.
            Assert.Equal(4, again.ReadItemBySUID(first.SUID).SortOrder);
            // The default option counts the column's values.
            Assert.Equal(2, Convert.ToInt32(again.GetValue(AppLovAttributeGroupBase<AppLovAttributeGroupItemBase>.AppLovAttributeGroupClassEnum.eSUID_AppLovAttributeGroupClass)));
        }
    }
}
