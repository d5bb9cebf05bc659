/*
 * Round-trips two attributes. Type, group, sort order and usage text written on the first must
 * come back from a fresh read. A new sort order is then saved, and a reload must see it alongside
 * a column count over both rows.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovAttributeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attributes = new AppLovAttributeBase<AppLovAttributeItemBase>();
            var first = attributes.GetItemAt(attributes.AddNew());
            first.Name = "Colour";
            first.ATTRIBUTETYPESUID = "type-1";
            first.GROUPSUID = "group-1";
            first.SortOrder = 2;
            first.USEDIN = "LABEL";
            // The second item sets only its name, so the read-back checks run on the first item.
            var second = attributes.GetItemAt(attributes.AddNew());
            second.Name = "Size";
            Assert.Equal(2, attributes.SaveAll());

            var read = new AppLovAttributeBase<AppLovAttributeItemBase>();
            Assert.Equal(2, read.Read());
            var colour = read[first.SUID];
            Assert.Equal("type-1", colour.ATTRIBUTETYPESUID);
            Assert.Equal("group-1", colour.GROUPSUID);
            Assert.Equal(2, colour.SortOrder);
            Assert.Equal("LABEL", colour.USEDIN);
            // Changing 2 to 5 and reading through a new collection proves the update reached the
            // table and did not stay in memory.
            colour.SortOrder = 5;
            Assert.True(colour.Save());
            Assert.Equal("Size", read[second.SUID].Name);

            var again = new AppLovAttributeBase<AppLovAttributeItemBase>();
            // The count of 2 includes the row never loaded into this collection.
            Assert.Equal(5, again.ReadItemBySUID(first.SUID).SortOrder);
            // The default option counts the column's values.
            Assert.Equal(2, Convert.ToInt32(again.GetValue(AppLovAttributeBase<AppLovAttributeItemBase>.AppLovAttributeClassEnum.eSUID_AppLovAttributeClass)));
        }
    }
}
