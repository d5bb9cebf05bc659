/*
 * Round-trips two AppFile rows, checking a string, a size, a boolean and a project SUID on the
 * first. Both rows are looked up by SUID through eAccessUseIndexOnlyOnceByPk, and a DESCRIPTION
 * change is confirmed with ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppFileTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var files = new AppFileBase<AppFileItemBase>();
            var first = files.GetItemAt(files.AddNew());
            first.Name = "a.txt";
            first.FileSize = 10;
            first.ISZIPPED = true;
            first.PROJECTSUID = "P1";
            var second = files.GetItemAt(files.AddNew());
            second.Name = "b.txt";
            Assert.Equal(2, files.SaveAll());

            var read = new AppFileBase<AppFileItemBase>();
            Assert.Equal(2, read.Read());
            // eAccessUseIndexOnlyOnceByPk is a primary-key lookup by SUID.
            var a = read[first.SUID, DataLayerAccessEnum.eAccessUseIndexOnlyOnceByPk];
            Assert.Equal("a.txt", a.Name);
            Assert.Equal(10, a.FileSize);
            Assert.True(a.ISZIPPED);
            Assert.Equal("P1", a.PROJECTSUID);
            // The same access mode is used a second time on the same collection, and it must still
            // find the other row.
            Assert.Equal("b.txt", read[second.SUID, DataLayerAccessEnum.eAccessUseIndexOnlyOnceByPk].Name);
            a.DESCRIPTION = "changed";
            Assert.True(a.Save());

            var again = new AppFileBase<AppFileItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
        }
    }
}
