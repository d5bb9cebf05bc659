/*
 * Saves two queue jobs and reads them back into a new collection. Each job is looked up by SUID in
 * the KeyCaseInSensistive access mode. The status text of one job is then updated, and
 * ReadItemBySUID on a third collection confirms the update was stored.
 */
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppQueueTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var queue = new AppQueueBase<AppQueueItemBase>();
            var first = queue.GetItemAt(queue.AddNew());
            first.Name = "Job1";
            first.Description = "first";
            first.SyncFlags = 3;
            first.VesComNr = "V1";
            var second = queue.GetItemAt(queue.AddNew());
            second.Name = "Job2";
            Assert.Equal(2, queue.SaveAll());

            var read = new AppQueueBase<AppQueueItemBase>();
            Assert.Equal(2, read.Read());
            // first.SUID is read from the item after SaveAll, so this lookup only succeeds if that
            // key matches the one the new collection loaded from the table.
            var job = read[first.SUID, DataLayerAccessEnum.KeyCaseInSensistive];
            Assert.Equal("Job1", job.Name);
            Assert.Equal("first", job.Description);
            Assert.Equal(3, job.SyncFlags);
            Assert.Equal("V1", job.VesComNr);
            Assert.Equal("Job2", read[second.SUID, DataLayerAccessEnum.KeyCaseInSensistive].Name);
            job.QueueStatusInfo = "done";
            Assert.True(job.Save());

            var again = new AppQueueBase<AppQueueItemBase>();
            Assert.Equal("done", again.ReadItemBySUID(first.SUID).QueueStatusInfo);
        }
    }
}
