/*
 * Tests that registering a connection string with a provider name yields a usable connection from
 * XConnection, and how unknown data sources and provider names are handled.
 */
using System;
using System.IO;
using SELRIREN.CRETA.Database.XDAL;
using Xunit;

namespace XDAL.Tests
{
    public class XConnectionTests
    {
        [Fact]
        public void RegisteredSQLiteFileOpensAndRunsAStatement()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
            // The returned data record is expected to become what the parameterless GetConnection
            // uses, since the test later checks it is the same object.
            var data = XConnection.AddConnection("Data Source=" + file, "SQLite");
            Assert.True(data.IsSQLite);
            Assert.Equal(file, data.DataSource);

            using (var connection = XConnection.GetConnection())
            {
                Assert.Same(data, XConnection.GetConnectionData(connection));
                connection.Open();
                var command = connection.CreateCommand();
                // CREATE and INSERT return no rows, so ExecuteScalar yields the SELECT's value;
                // SQLite integers come back as Int64, hence 42L.
                command.CommandText = "CREATE TABLE T (N INTEGER); INSERT INTO T VALUES (41); SELECT N + 1 FROM T";
                Assert.Equal(42L, command.ExecuteScalar());
            }
            // Opening the connection is expected to have created the database file on disk.
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void UnknownDataSourceGivesNoConnectionAndUnknownProviderThrows()
        {
            Assert.Null(XConnection.GetConnection("never registered"));
            // Provider names are case-sensitive: "SQLite" is accepted, while "sqlite" throws.
            Assert.Throws<ArgumentNullException>(() => XConnection.AddConnection("Data Source=x.db", "sqlite"));
        }
    }
}
