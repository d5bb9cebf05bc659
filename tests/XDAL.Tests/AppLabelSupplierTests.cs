/*
 * Round-trips a label supplier. It is inserted, read back and found by SUID through the
 * single-argument indexer. It is then edited, flagged as deleted, saved, and reloaded in a new
 * collection.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLabelSupplierTests
    {
        [Fact]
        public void InsertReadUpdateAndFindLabelSupplier()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var suppliers = new AppLabelSupplierBase<AppLabelSupplierItemBase>();
            var supplier = suppliers.GetItemAt(suppliers.AddNew());
            supplier.LabelSUID = "L1";
            supplier.ControllerName = "Controller";
            Assert.Equal(1, suppliers.SaveAll());

            var read = new AppLabelSupplierBase<AppLabelSupplierItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[supplier.SUID];
            Assert.Equal("Controller", found.ControllerName);
            found.AliasLabelName = "Alias";
            // ISDELETED is saved like any other field; the reload below still finds the row, so
            // ReadItemBySUID returns items that are marked deleted.
            found.ISDELETED = true;
            Assert.True(found.Save());
            // The indexer hands back the stored object itself, so edits made through found change
            // the collection's item.
            Assert.Same(found, read[supplier.SUID]);

            var again = new AppLabelSupplierBase<AppLabelSupplierItemBase>();
            var item = again.ReadItemBySUID(supplier.SUID);
            Assert.Equal("Alias", item.AliasLabelName);
            Assert.Equal("L1", item.LabelSUID);
            Assert.True(item.ISDELETED);
        }
    }
}
