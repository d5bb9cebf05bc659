/*
 * Round-trips one AppNodeRel row and finds it after Read through the indexer with
 * DataLayerAccessEnum.eDataIO_LastPKAccess. It changes RELATIONTAG from child to parent with its
 * own Save and checks the stored value via ReadItemBySUID.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppNodeRelTests
    {
        [Fact]
        public void InsertReadUpdateAndFindRelation()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var rels = new AppNodeRelBase<AppNodeRelItemBase>();
            var rel = rels.GetItemAt(rels.AddNew());
            rel.NodeSUID = "N1";
            rel.RELATIONTAG = "child";
            Assert.Equal(1, rels.SaveAll());

            var read = new AppNodeRelBase<AppNodeRelItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[rel.SUID, DataLayerAccessEnum.eDataIO_LastPKAccess];
            Assert.Equal("N1", found.NodeSUID);
            found.RELATIONTAG = "parent";
            Assert.True(found.Save());
            // The same lookup after Save must return the identical object, so saving keeps the
            // item held by read.
            Assert.Same(found, read[rel.SUID, DataLayerAccessEnum.eDataIO_LastPKAccess]);

            var again = new AppNodeRelBase<AppNodeRelItemBase>();
            Assert.Equal("parent", again.ReadItemBySUID(rel.SUID).RELATIONTAG);
        }
    }
}
