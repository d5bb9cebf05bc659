/*
 * Saves two AppLovSystemversion rows, the second flagged ISDELETED, and reads both back. It
 * updates the first with its own Save, reloads it by SUID and reads the SUID column through
 * GetValue with eScalar.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovSystemversionTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var versions = new AppLovSystemversionBase<AppLovSystemversionItemBase>();
            var first = versions.GetItemAt(versions.AddNew());
            first.Name = "1.0";
            first.Description = "first";
            var second = versions.GetItemAt(versions.AddNew());
            second.Name = "2.0";
            second.ISDELETED = true;
            Assert.Equal(2, versions.SaveAll());

            var read = new AppLovSystemversionBase<AppLovSystemversionItemBase>();
            // Read returns 2, so the row flagged ISDELETED is still read, and the assert below
            // finds it with the flag intact.
            Assert.Equal(2, read.Read());
            var one = read[first.SUID];
            Assert.Equal("first", one.Description);
            one.Description = "changed";
            Assert.True(one.Save());
            Assert.True(read[second.SUID].ISDELETED);

            var again = new AppLovSystemversionBase<AppLovSystemversionItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).Description);
            // With two rows stored, the test expects the eScalar option to yield 2 for the SUID
            // column.
            Assert.Equal(2, Convert.ToInt32(again.GetValue(AppLovSystemversionBase<AppLovSystemversionItemBase>.AppLovSystemversionClassEnum.eSUID_AppLovSystemversionClass, DataLayerGetValueEnum.eScalar)));
        }
    }
}
