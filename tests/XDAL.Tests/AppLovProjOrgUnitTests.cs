/*
 * Round-trips one AppLovProjOrgUnit row that links three SUID values and has no Name. It then
 * changes ORGUNITSUID from O1 to O2 and checks the stored value through ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovProjOrgUnitTests
    {
        [Fact]
        public void InsertReadUpdateAndFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var units = new AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase>();
            var item = units.GetItemAt(units.AddNew());
            item.PROJECTSUID = "P1";
            item.ORGUNITSUID = "O1";
            item.ORGUNITTYPESUID = "T1";
            // SaveAll is expected to count this row even though no Name was set.
            Assert.Equal(1, units.SaveAll());

            var read = new AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("P1", found.PROJECTSUID);
            Assert.Equal("O1", found.ORGUNITSUID);
            Assert.Equal("T1", found.ORGUNITTYPESUID);
            found.ORGUNITSUID = "O2";
            Assert.True(found.Save());

            Assert.Equal("O2", new AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase>().ReadItemBySUID(item.SUID).ORGUNITSUID);
        }
    }
}
