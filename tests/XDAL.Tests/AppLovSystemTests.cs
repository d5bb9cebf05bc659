/*
 * Exercises AppLovSystemBase in two ways. The first test saves a fully typed row and a bare row,
 * reads both back, updates one with Save, reloads it by SUID and reads VALUELONG through GetValue
 * with eOrginalValue. The second test saves nothing; it adds two items with hand-set SUIDs and
 * checks that the eArrayAccessSK lookup still returns the same Zulu object after SortBubble
 * reorders the list.
 */
using System;
using SELRIREN.CRETA.Database.DbEnums.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovSystemTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var systems = new AppLovSystemBase<AppLovSystemItemBase>();
            var first = systems.GetItemAt(systems.AddNew());
            first.Name = "Alpha";
            first.VALUEBOOLEAN = true;
            first.VALUEDOUBLE = 2.5;
            first.VALUELONG = 7;
            first.VALUESTRING = "text";
            var second = systems.GetItemAt(systems.AddNew());
            second.Name = "Beta";
            Assert.Equal(2, systems.SaveAll());

            var read = new AppLovSystemBase<AppLovSystemItemBase>();
            Assert.Equal(2, read.Read());
            var alpha = read[first.SUID];
            Assert.True(alpha.VALUEBOOLEAN);
            Assert.Equal(2.5, alpha.VALUEDOUBLE);
            Assert.Equal(7, alpha.VALUELONG);
            Assert.Equal("text", alpha.VALUESTRING);
            alpha.DESCRIPTION = "changed";
            Assert.True(alpha.Save());
            // Beta has only a Name, so reading it confirms that a sparsely filled row round-trips
            // alongside the full one.
            Assert.Equal("Beta", read[second.SUID].Name);

            var again = new AppLovSystemBase<AppLovSystemItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            // again has loaded only the Alpha row, whose VALUELONG is 7, and the test expects
            // eOrginalValue to return that 7.
            Assert.Equal(7, Convert.ToInt32(again.GetValue(AppLovSystemClassEnum.eVALUELONG_AppLovSystemClass, DataLayerGetValueEnum.eOrginalValue)));
        }

        [Fact]
        public void NameLookupFollowsTheItemsThatSortBubbleMoves()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var systems = new AppLovSystemBase<AppLovSystemItemBase>();
            // On an empty collection the test expects IndexFindSortedName to return 0 rather than
            // fail.
            Assert.Equal(0, systems.IndexFindSortedName("Zulu"));
            var zulu = systems.GetItemAt(systems.AddNew());
            zulu.Name = "Zulu";
            zulu.SUID = "1";
            var alpha = systems.GetItemAt(systems.AddNew());
            alpha.Name = "Alpha";
            alpha.SUID = "2";

            // Sorting by name puts Alpha before Zulu, and sorting by SUID then puts Zulu ("1")
            // first again, so the lookup is checked after a move in each direction.
            systems.SortBubble(AppLovSystemClassEnum.eNAME_AppLovSystemClass);
            Assert.Same(zulu, systems.GetItem("Zulu", DataLayerAccessEnum.eArrayAccessSK));
            systems.SortBubble(AppLovSystemClassEnum.eSUID_AppLovSystemClass);
            Assert.Same(zulu, systems.GetItem("Zulu", DataLayerAccessEnum.eArrayAccessSK));
        }
    }
}
