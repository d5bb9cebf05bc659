/*
 * Round-trips two commonality types with FLAGS 6 and 2. It checks that GetValue's default on the
 * FLAGS column reports the larger saved value.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovCommonalityTypeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var types = new AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase>();
            var first = types.GetItemAt(types.AddNew());
            first.Name = "Shared";
            first.FLAGSInt = 6;
            var second = types.GetItemAt(types.AddNew());
            second.Name = "Unique";
            second.FLAGSInt = 2;
            // Both rows must be in the table for the aggregate at the end to see them.
            Assert.Equal(2, types.SaveAll());

            var read = new AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase>();
            Assert.Equal(2, read.Read());
            var shared = read[first.SUID];
            Assert.Equal(6, shared.FLAGSInt);
            shared.DESCRIPTION = "changed";
            // Editing the description leaves FLAGS unchanged, so the values 6 and 2 stay in place
            // for the aggregate.
            Assert.True(shared.Save());
            Assert.Equal("Unique", read[second.SUID].Name);

            var again = new AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase>();
            // With FLAGS 6 and 2 stored, the maximum expected below is 6.
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            // The default option (eNextKeyValue) asks for the column's maximum.
            Assert.Equal(6, Convert.ToInt32(again.GetValue(AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase>.AppLovCommonalityTypeClassEnum.eFLAGS_AppLovCommonalityTypeClass)));
        }
    }
}
