/*
 * Saves two AppLovSystemlayout rows, one carrying semicolon-separated column lists, and reads both
 * back. It updates ColDefault and Description on one row with its own Save, then reloads that row
 * by SUID. Finally it reads the SUID column through GetValue with
 * eGetColumnValueFromCompleteDataBaseAccess.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovSystemlayoutTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var layouts = new AppLovSystemlayoutBase<AppLovSystemlayoutItemBase>();
            var first = layouts.GetItemAt(layouts.AddNew());
            first.Name = "Grid";
            // ColPossible and ColWidth are stored as single strings, and the asserts compare them
            // whole, so no splitting on semicolons happens here.
            first.ColPossible = "A;B;C";
            first.ColWidth = "10;20";
            var second = layouts.GetItemAt(layouts.AddNew());
            second.Name = "List";
            Assert.Equal(2, layouts.SaveAll());

            var read = new AppLovSystemlayoutBase<AppLovSystemlayoutItemBase>();
            Assert.Equal(2, read.Read());
            var grid = read[first.SUID];
            Assert.Equal("A;B;C", grid.ColPossible);
            Assert.Equal("10;20", grid.ColWidth);
            grid.ColDefault = "A";
            grid.Description = "changed";
            Assert.True(grid.Save());
            Assert.Equal("List", read[second.SUID].Name);

            var again = new AppLovSystemlayoutBase<AppLovSystemlayoutItemBase>();
            var found = again.ReadItemBySUID(first.SUID);
            Assert.Equal("A", found.ColDefault);
            Assert.Equal("changed", found.Description);
            // Two rows were saved, and the test expects this option to return 2 for the SUID
            // column even though again has loaded only one row.
            Assert.Equal(2, Convert.ToInt32(again.GetValue(AppLovSystemlayoutBase<AppLovSystemlayoutItemBase>.AppLovSystemlayoutClassEnum.eSUID_AppLovSystemlayoutClass, DataLayerGetValueEnum.eGetColumnValueFromCompleteDataBaseAccess)));
        }
    }
}
