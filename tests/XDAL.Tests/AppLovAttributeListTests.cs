/*
 * Round-trips two attribute list values that share one AttributeSUID and checks that SUID lookups
 * still tell them apart. It then saves an edited description and counts the SUID column through
 * GetValue.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovAttributeListTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var values = new AppLovAttributeListBase<AppLovAttributeListItemBase>();
            var first = values.GetItemAt(values.AddNew());
            first.Name = "Red";
            first.AttributeSUID = "attribute-1";
            var second = values.GetItemAt(values.AddNew());
            second.Name = "Green";
            // Both values point at the same attribute, so the test finds them by their own SUIDs,
            // which stay distinct.
            second.AttributeSUID = "attribute-1";
            Assert.Equal(2, values.SaveAll());

            var read = new AppLovAttributeListBase<AppLovAttributeListItemBase>();
            Assert.Equal(2, read.Read());
            var red = read[first.SUID];
            Assert.Equal("attribute-1", red.AttributeSUID);
            red.DESCRIPTION = "changed";
            Assert.True(red.Save());
            Assert.Equal("Green", read[second.SUID].Name);

            // Only the first item is loaded into this collection below, but the count of 2 covers
            // both saved rows.
            var again = new AppLovAttributeListBase<AppLovAttributeListItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            // The default option counts the column's values.
            Assert.Equal(2, Convert.ToInt32(again.GetValue(AppLovAttributeListBase<AppLovAttributeListItemBase>.AppLovAttributeListClassEnum.eSUID_AppLovAttributeListClass)));
        }
    }
}
