/*
 * Round-trips two attribute types with different FLAGS values and saves an edited description. It
 * then asks GetValue for the FLAGS column with eNewValue.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovAttributeTypeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var types = new AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>();
            var first = types.GetItemAt(types.AddNew());
            first.Name = "Text";
            first.FLAGSInt = 3;
            var second = types.GetItemAt(types.AddNew());
            second.Name = "Number";
            // The two FLAGS values, 3 and 2, are what GetValue works over at the end.
            second.FLAGSInt = 2;
            Assert.Equal(2, types.SaveAll());

            var read = new AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>();
            Assert.Equal(2, read.Read());
            var text = read[first.SUID];
            Assert.Equal(3, text.FLAGSInt);
            text.DESCRIPTION = "changed";
            // Save updates the first row only; the second item keeps its saved name, checked right
            // after.
            Assert.True(text.Save());
            Assert.Equal("Number", read[second.SUID].Name);

            var again = new AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            // With FLAGS 3 and 2 in the table, eNewValue on this column is expected to give 2;
            // Convert.ToInt32 lets the test ignore the boxed type of the result.
            Assert.Equal(2, Convert.ToInt32(again.GetValue(AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>.AppLovAttributeTypeClassEnum.eFLAGS_AppLovAttributeTypeClass, DataLayerGetValueEnum.eNewValue)));
        }
    }
}
