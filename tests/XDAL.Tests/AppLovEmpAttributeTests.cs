/*
 * Round-trips two employee attribute rows holding different kinds of value: a long and a double on
 * one, a string on the other. It then saves a string on the first and reloads it.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovEmpAttributeTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var attributes = new AppLovEmpAttributeBase<AppLovEmpAttributeItemBase>();
            var first = attributes.GetItemAt(attributes.AddNew());
            first.Name = "Shoe size";
            first.ATTRIBUTETYPESUID = "T1";
            first.LONGVALUE = 42;
            // Both numeric fields are set on the first item only, so the read-back checks use
            // first's SUID.
            first.DATEVALUE = 45000.5;
            var second = attributes.GetItemAt(attributes.AddNew());
            second.Name = "Nickname";
            second.StringValue = "Bob";
            Assert.Equal(2, attributes.SaveAll());

            var read = new AppLovEmpAttributeBase<AppLovEmpAttributeItemBase>();
            Assert.Equal(2, read.Read());
            var shoe = read[first.SUID];
            Assert.Equal(42, shoe.LONGVALUE);
            // The double is compared exactly, so it must come back from storage unchanged.
            Assert.Equal(45000.5, shoe.DATEVALUE);
            Assert.Equal("T1", shoe.ATTRIBUTETYPESUID);
            Assert.Equal("Bob", read[second.SUID].StringValue);
            // The first item had no string before; setting one and saving must update its existing
            // row.
            shoe.StringValue = "changed";
            Assert.True(shoe.Save());

            var again = new AppLovEmpAttributeBase<AppLovEmpAttributeItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).StringValue);
        }
    }
}
