using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppEmpFeatureTests
    {
        [Fact]
        public void InsertReadUpdateByIdAndNoReadBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var links = new AppEmpFeatureBase<AppEmpFeatureItemBase>();
            var item = links.GetItemAt(links.AddNew());
            item.EmpID = 7;
            item.FeatureID = 3;
            Assert.Equal(1, links.SaveAll());

            // The table part of the item (AppEmpFeatureItemBase.TableMapping.cs) lists the columns: the
            // insert leaves ID to the database, the read takes all twelve.
            var read = new AppEmpFeatureBase<AppEmpFeatureItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[1];
            Assert.Equal(1, found.ID);
            Assert.Equal(7, found.EmpID);
            Assert.Equal(item.USERDATE, found.USERDATE);
            Assert.False(string.IsNullOrEmpty(found.CREATESERVER));
            found.Flags = 5;
            Assert.True(found.Save());

            var again = new AppEmpFeatureBase<AppEmpFeatureItemBase>();
            Assert.Equal(1, again.Read("WHERE ID = 1"));
            Assert.Equal(5, again.GetItemAt(1).Flags);
            // The rows have no SUID column, so there is nothing to read by SUID.
            Assert.Null(again.ReadItemBySUID(item.SUID));
        }
    }
}
