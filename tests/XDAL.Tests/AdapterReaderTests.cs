/*
 * Exercises the generic data adapter, the reader that writes a cache file, the cache reader that
 * replays it, the cache serializer and ProviderException against APP_LOV_FLAG. Every test that
 * touches the table first calls AppLovFlagTests.RegisterDatabaseWithSchema and relies on the table
 * starting without rows, as the same SUIDs are inserted again in each. The cache checks compare
 * values, types and nulls with what the live reader returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Database.XDAL.CretaDataAdapter;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using Xunit;

namespace XDAL.Tests
{
    /// <summary>
    /// Mapped to APP_LOV_FLAG by the Table attribute with SUID as key; property names are the
    /// column names.
    /// </summary>
    [Table("APP_LOV_FLAG")]
    public class FlagRecord
    {
        [Key]
        public string SUID { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public long FLAGS { get; set; }
        public bool ISDELETED { get; set; }
    }

    public class AdapterReaderTests
    {
        /// <summary>
        /// A new list per call, so adding to it in one test leaves the others alone; S2 has no
        /// DESCRIPTION.
        /// </summary>
        private static List<FlagRecord> Records() => new List<FlagRecord>
        {
            new FlagRecord { SUID = "S1", NAME = "One", DESCRIPTION = "first", FLAGS = 1 },
            new FlagRecord { SUID = "S2", NAME = "Two", FLAGS = 2, ISDELETED = true },
        };

        [Fact]
        public async Task AdapterInsertsUpdatesAndReads()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var adapter = new CretaDataAdapter<FlagRecord>();
            Assert.True(adapter.InsertRecords(Records()));

            var read = adapter.ExecuteReader("SELECT * FROM APP_LOV_FLAG ORDER BY SUID");
            Assert.Equal(new[] { "One", "Two" }, read.Select(r => r.NAME));
            Assert.Equal(2L, read[1].FLAGS);
            Assert.True(read[1].ISDELETED);
            // The DESCRIPTION column is NULL for S2, as the cache test shows, yet the adapter is
            // expected to return an empty string.
            Assert.Equal("", read[1].DESCRIPTION);

            read[0].NAME = "Uno";
            read[0].DESCRIPTION = "not written";
            // Only the listed column, named in lower case, is written, so the changed DESCRIPTION
            // must stay "first" in the table.
            Assert.True(adapter.UpdateRecords(new List<FlagRecord> { read[0] }, new List<string> { "name" }));
            read[1].FLAGS = 7;
            Assert.True(adapter.UpdateRecords(new List<FlagRecord> { read[1] }));

            var again = await adapter.ExecuteReaderAsync("SELECT * FROM APP_LOV_FLAG ORDER BY SUID");
            Assert.Equal("Uno", again[0].NAME);
            Assert.Equal("first", again[0].DESCRIPTION);
            Assert.Equal(7L, again[1].FLAGS);
        }

        [Fact]
        public void FailedInsertRollsBackEveryRecord()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var adapter = new CretaDataAdapter<FlagRecord>();
            var records = Records();
            records.Add(new FlagRecord { SUID = "S1", NAME = "duplicate key" });
            // The third record repeats SUID S1, so the insert fails and the first two must not
            // remain either.
            Assert.False(adapter.InsertRecords(records));
            Assert.Empty(adapter.ExecuteReader("SELECT * FROM APP_LOV_FLAG"));
            // A failing statement gives an empty list instead of throwing.
            Assert.Empty(adapter.ExecuteReader("SELECT * FROM NO_SUCH_TABLE"));
        }

        [Fact]
        public void ReaderWritesACacheThatReplaysTheRows()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            new CretaDataAdapter<FlagRecord>().InsertRecords(Records());
            // A unique temp file, so runs never read each other's cache.
            var cacheFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cache");
            const string statement = "SELECT NAME, FLAGS, DESCRIPTION FROM APP_LOV_FLAG ORDER BY SUID";

            using (var connection = XConnection.GetConnection())
            using (var reader = new CretaDbReader(connection, statement, "test", cacheFile))
            {
                Assert.True(reader.HasRows);
                Assert.True(reader.Read());
                Assert.Equal("One", reader.GetString(reader.GetOrdinal("NAME")));
                Assert.True(reader.Read());
                Assert.True(reader.IsDBNull(2));
                Assert.False(reader.Read());
            }

            using (var cache = new CretaDbCacheReader(statement, "test", cacheFile))
            {
                Assert.True(cache.Connected);
                Assert.True(cache.Read());
                // FLAGS comes back as a long, so the cache keeps each column's type.
                Assert.Equal(new object[] { "One", 1L, "first" }, cache.GetValues());
                Assert.True(cache.Read());
                Assert.Equal(2L, cache["FLAGS"]);
                Assert.True(cache.IsDBNull(2));
                // The cache's GetOrdinal matches case-sensitively: "flags" gives -1, while the
                // indexer finds "FLAGS".
                Assert.Equal(-1, cache.GetOrdinal("flags"));
                Assert.False(cache.Read());
            }

            // A file that is not a cache makes Read return false, not throw.
            File.WriteAllText(cacheFile, "not a cache");
            using (var broken = new CretaDbCacheReader(statement, "test", cacheFile))
                Assert.False(broken.Read());
            // Without a cache file the reader is not Connected.
            Assert.False(new CretaDbCacheReader(statement, "test").Connected);
        }

        [Fact]
        public void CacheSerializerKeepsEveryKind()
        {
            // The serializer is found by its full name and called by reflection.
            var serializer = typeof(ICretaDbReader).Assembly.GetType("SELRIREN.CRETA.Database.XDAL.DAL.Base.DbCacheSerializer");
            var row = new object[] { null, DBNull.Value, "text", true, 'c', (byte)1, (sbyte)-1, (short)-2, (ushort)3,
                -4, 5u, -6L, 7UL, 1.5f, 2.5, 3.5m, new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc),
                new DateTimeOffset(2020, 1, 2, 3, 4, 5, TimeSpan.FromHours(2)), TimeSpan.FromMinutes(3),
                Guid.NewGuid(), new byte[] { 1, 2 }, new[] { "a", "b" }, new object[] { 1, "x" } };
            using (var stream = new MemoryStream())
            {
                serializer.GetMethod("Write").Invoke(null, new object[] { new BinaryWriter(stream), row });
                stream.Position = 0;
                var back = (object[])serializer.GetMethod("Read").Invoke(null, new object[] { new BinaryReader(stream) });
                Assert.Equal(row, back);
                // Equal values are not enough: each runtime type must survive too, so a short
                // stays a short and null stays apart from DBNull.
                Assert.Equal(row.Select(v => v?.GetType()), back.Select(v => v?.GetType()));
            }
        }

        [Fact]
        public void ProviderExceptionDescribesWithoutThePassword()
        {
            // A non-provider exception gets Number -1, and Description blanks the password value
            // while keeping the rest of the connection string.
            var invalid = new ProviderException(new InvalidOperationException("Data Source=x;Password=secret;"));
            Assert.Equal(-1, invalid.Number);
            Assert.DoesNotContain("secret", invalid.Description);
            Assert.Contains("Data Source=x;Password=;", invalid.Description);

            AppLovFlagTests.RegisterDatabaseWithSchema();
            Exception failure = null;
            using (var connection = XConnection.GetConnection())
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "SELECT * FROM NO_SUCH_TABLE";
                try { command.ExecuteReader(); } catch (Exception ex) { failure = ex; }
            }
            // A real provider error keeps the failing table's name in Description.
            var dbError = new ProviderException(failure);
            Assert.Contains("NO_SUCH_TABLE", dbError.Description);
            Assert.Contains("Description: ", dbError.ToString());
            Assert.Equal(0, new ProviderException(null).Number);
        }
    }
}
