/*
 * Checks that failing inserts and updates report 0 instead of throwing, and that a reader built on
 * bad SQL returns no rows.
 */
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using Xunit;

namespace XDAL.Tests
{
    public class ErrorPathTests
    {
        [Fact]
        public async Task FailedInsertAndUpdateReturnZero()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            var red = flags.GetItemAt(flags.AddNew());
            red.Name = "Red";
            flags.SaveAll();
            // red is already stored, so inserting it again must fail. The rename lets the reread
            // below show that the failed inserts left the stored name as Red and added no row.
            red.Name = "Duplicate";

            Assert.Equal(0, flags.ExecuteInsertCommand(red));
            Assert.Equal(0, await flags.ExecuteInsertCommandAsync(red));
            var again = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal(1, again.Read());
            Assert.Equal("Red", again[red.SUID].Name);

            using (var connection = XConnection.GetConnection())
            {
                connection.Open();
                var drop = connection.CreateCommand();
                // Dropping the table makes the later updates fail, for both the sync and the async
                // path.
                drop.CommandText = "DROP TABLE APP_LOV_FLAG";
                drop.ExecuteNonQuery();
            }
            Assert.Equal(0, flags.ExecuteUpdateCommand(red));
            Assert.Equal(0, await flags.ExecuteUpdateCommandAsync(red));
        }

        [Fact]
        public void ReaderWithBadSqlDisposesQuietly()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            using (var connection = XConnection.GetConnection())
            using (var reader = new CretaDbReader(connection, "SELEC x", "test"))
                Assert.False(reader.Read());
        }
    }
}
