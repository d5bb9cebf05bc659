/*
 * Tests AppNodeItemBase in two ways. The first test is a database round trip of Name, FORMATICON
 * and SortOrder with an update to DESCRIPTION. The second test, without registering a database,
 * checks how the FORMATICON getter answers for a calibration block, depending on the icon that is
 * set and on NODESTATISTIC.
 */
using SELRIREN.CRETA.Database.DbEntity.Enums;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppNodeTests
    {
        [Fact]
        public void InsertReadUpdateAndFindNode()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var nodes = new AppNodeBase<AppNodeItemBase>();
            var node = nodes.GetItemAt(nodes.AddNew());
            node.Name = "Pump";
            node.FORMATICON = IconRevisionEnum.SyCBFlash;
            node.SortOrder = 3;
            Assert.Equal(1, nodes.SaveAll());

            var read = new AppNodeBase<AppNodeItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[node.SUID];
            Assert.Equal("Pump", read.ItemName(node.SUID));
            Assert.Equal("Pump", found.Name);
            Assert.Equal(IconRevisionEnum.SyCBFlash, found.FORMATICON);
            found.DESCRIPTION = "changed";
            Assert.True(found.Save());

            var again = new AppNodeBase<AppNodeItemBase>();
            var item = again.ReadItemBySUID(node.SUID);
            Assert.Equal("changed", item.DESCRIPTION);
            Assert.Equal(3, item.SortOrder);
        }

        [Fact]
        public void ACalibrationBlockShowsTheLockIconUnlessAnUnknownXStatusIsSet()
        {
            // An icon that is set explicitly is expected to be returned as is, whatever
            // NODESTATISTIC holds.
            var node = new AppNodeItemBase { NodeTypeID = AppNodeTypeIDEnum.CalibrationBlock, FORMATICON = IconRevisionEnum.SyCBFlash };
            // NODESTATISTIC here is a [SYSTEMSTATUS] section marker and a key=value entry, joined
            // by the <~br~> token.
            node.NODESTATISTIC = "[SYSTEMSTATUS]<~br~>RELEASED=1";
            Assert.Equal(IconRevisionEnum.SyCBFlash, node.FORMATICON);

            // With FORMATICON cleared to 0 and a RELEASED entry, the test expects SyCBLock;
            // replacing that entry with XUNKNOWN makes the getter return 0.
            node.FORMATICON = 0;
            Assert.Equal(IconRevisionEnum.SyCBLock, node.FORMATICON);
            node.NODESTATISTIC = "[SYSTEMSTATUS]<~br~>XUNKNOWN=1";
            Assert.Equal((IconRevisionEnum)0, node.FORMATICON);
        }
    }
}
