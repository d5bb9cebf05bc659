/*
 * Saves one AppCusMapping row, reads it back by SUID, and changes CUSTOMER_ID with Save. A third
 * collection then confirms that the new value and the unchanged CRETASUID both came back from the
 * database.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppCusMappingTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var mappings = new AppCusMappingBase<AppCusMappingItemBase>();
            var item = mappings.GetItemAt(mappings.AddNew());
            item.CRETASUID = "C1";
            item.CUSTOMER_ID = "K-1";
            // The integer TableIndex is set so its round trip can be checked next to the string
            // columns.
            item.TableIndex = 2;
            Assert.Equal(1, mappings.SaveAll());

            var read = new AppCusMappingBase<AppCusMappingItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("K-1", found.CUSTOMER_ID);
            Assert.Equal(2, found.TableIndex);
            found.CUSTOMER_ID = "K-2";
            Assert.True(found.Save());

            var again = new AppCusMappingBase<AppCusMappingItemBase>();
            var saved = again.ReadItemBySUID(item.SUID);
            Assert.Equal("K-2", saved.CUSTOMER_ID);
            Assert.Equal("C1", saved.CRETASUID);
        }
    }
}
