/*
 * Round-trips one company. It finds the company twice by SUID with accessByPK to prove the same
 * object comes back, then saves a new description and checks a column count.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovCompanyTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var companies = new AppLovCompanyBase<AppLovCompanyItemBase>();
            var item = companies.GetItemAt(companies.AddNew());
            item.Name = "Acme";
            // FLAGS is set directly here, where most sibling tests use FLAGSInt.
            item.FLAGS = 2;
            Assert.Equal(1, companies.SaveAll());

            var read = new AppLovCompanyBase<AppLovCompanyItemBase>();
            Assert.Equal(1, read.Read());
            // The indexer's default accessDirect does not search; accessByPK looks up the SUID index.
            var found = read[item.SUID, DataLayerAccessEnum.accessByPK];
            Assert.Equal("Acme", found.Name);
            // Assert.Same shows the second lookup returns the stored object, not a new one.
            Assert.Same(found, read[item.SUID, DataLayerAccessEnum.accessByPK]);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            var again = new AppLovCompanyBase<AppLovCompanyItemBase>();
            // The count is compared with 1L without Convert, so GetValue must hand back a boxed
            // Int64 for this assertion to pass.
            Assert.Equal("changed", again.ReadItemBySUID(item.SUID).DESCRIPTION);
            // The default option counts the column.
            Assert.Equal(1L, again.GetValue(AppLovCompanyBase<AppLovCompanyItemBase>.AppLovCompanyClassEnum.eNAME_APPLovCompanyClass));
        }
    }
}
