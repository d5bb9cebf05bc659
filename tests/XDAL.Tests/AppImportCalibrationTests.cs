/*
 * Round-trips two AppImportCalibration rows without changing their DataRowState. It finds both
 * with GetItem by SUID alone, then saves ImportAs on the first and rereads it with ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppImportCalibrationTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var calibrations = new AppImportCalibrationBase<AppImportCalibrationItemBase>();
            var first = calibrations.GetItemAt(calibrations.AddNew());
            first.Name = "Run 1";
            first.SessionSUID = "S1";
            // ImportStatus is an integer column set only on the first run.
            first.ImportStatus = 3;
            var second = calibrations.GetItemAt(calibrations.AddNew());
            second.Name = "Run 2";
            second.ExecutedBy = "tester";
            Assert.Equal(2, calibrations.SaveAll());

            var read = new AppImportCalibrationBase<AppImportCalibrationItemBase>();
            Assert.Equal(2, read.Read());
            // GetItem is called with the SUID alone, without the access mode the other import
            // items pass.
            var run = read.GetItem(first.SUID);
            Assert.Equal("S1", run.SessionSUID);
            Assert.Equal(3, run.ImportStatus);
            // ExecutedBy was set only on the second run, so this checks that row's own columns
            // came back.
            Assert.Equal("tester", read.GetItem(second.SUID).ExecutedBy);
            run.ImportAs = "XML";
            Assert.True(run.Save());

            var again = new AppImportCalibrationBase<AppImportCalibrationItemBase>();
            Assert.Equal("XML", again.ReadItemBySUID(first.SUID).ImportAs);
        }
    }
}
