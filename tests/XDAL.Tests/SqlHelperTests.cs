/*
 * Tests the SQL helpers apart from the collections. These are the DALHelper.Filter builder, the
 * ISDDatabase literal, statement and WHERE builders, the trace switch, the DbConnectionManager
 * offline connection string and provider name helpers, the object-array row readers, and the
 * property copiers. Only the filter and copier tests use the database, and only the trace test
 * writes a file.
 */
using System;
using System.IO;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
#pragma warning disable CS0618 // the literal builders are marked obsolete but still offered
    public class SqlHelperTests
    {
        [Fact]
        public void FilterSelectsTheRowsOfARead()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            foreach (var name in new[] { "Red", "Blue", "it's" })
                flags.GetItemAt(flags.AddNew()).Name = name;
            flags.SaveAll();

            // Values go into an in list with inner quotes doubled, so it's becomes 'it''s', and
            // AddNotDeleted adds the IsDeleted condition. Read then accepts the resulting text and
            // matches 2 of the 3 saved names.
            var filter = new DALHelper.Filter().Add("NAME", new[] { "Red", "it's" }).AddNotDeleted();
            Assert.Equal("where NAME in ('Red', 'it''s')  and IsDeleted = 0 ", filter.GetString());
            var read = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal(2, read.Read(filter.GetString()));
            // A null value becomes IS NULL instead of an equality, a number is written without
            // quotes, and an empty filter gives an empty string.
            Assert.Equal("where  DATATAG  IS NULL and FLAGS = 2 ", new DALHelper.Filter().Add("DATATAG", null).Add("FLAGS", 2).GetString());
            Assert.Equal("", new DALHelper.Filter().GetString());
        }

        [Fact]
        public void LiteralsFollowTheConnectionMode()
        {
            var date = new DateTime(2020, 1, 2, 3, 4, 5);
            // The same value gives a different literal per connection mode.
            // ISDDAODatabaseConnection uses a hash-delimited date with time. SQLite gives a DATE
            // call with the day only, even though the flag is true. SqlClient gives a Convert
            // call.
            Assert.Equal("#01/02/2020 03:04:05#", ISDDatabase.ISDSQLDate(date, ISDConnectionModeEnum.ISDDAODatabaseConnection, true));
            Assert.Equal("DATE('2020-01-02')", ISDDatabase.ISDSQLDate(date, ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection, true));
            Assert.Equal("Convert(date, '20200102', 112)", ISDDatabase.ISDSQLDate(date, ISDConnectionModeEnum.System_Data_SqlClient_SqlConnection, false));
            // DBNull becomes Null and the text now becomes the keyword Now.
            Assert.Equal("Null", ISDDatabase.ISDSQLDate(DBNull.Value, ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection, false));
            Assert.Equal("Now", ISDDatabase.ISDSQLDate("now", ISDConnectionModeEnum.ISDDAODatabaseConnection, false));
            // Strings are quoted with inner quotes doubled and null becomes Null. true is written
            // as -1, while an empty string with the last flag true and a null number with the flag
            // true both give 0.
            Assert.Equal("'it''s'", ISDDatabase.ISDSQLString("it's", ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection));
            Assert.Equal("Null", ISDDatabase.ISDSQLString(null, ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection));
            Assert.Equal("-1", ISDDatabase.ISDSQLBool(true, ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection, false));
            Assert.Equal("0", ISDDatabase.ISDSQLBool("", ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection, true));
            Assert.Equal("1.5", ISDDatabase.ISDSQLNum(1.5, ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection));
            Assert.Equal("0", ISDDatabase.ISDSQLNum(null, ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection, true));
        }

        [Fact]
        public void StatementsLoseCommentsAndGetTheirWhere()
        {
            var nl = Environment.NewLine;
            // Text after -- is removed, a whole comment line is dropped and the trailing semicolon
            // goes. The -- inside 'x--y' stays because it is inside a quoted string.
            Assert.Equal("SELECT A" + nl + "FROM T WHERE B='x--y'" + nl + "ORDER BY A",
                ISDDatabase.ISDSQLStatement("SELECT A -- note" + nl + "FROM T WHERE B='x--y'" + nl + "-- whole line" + nl + "ORDER BY A;"));
            Assert.Equal("SELECT 1", ISDDatabase.ISDSQLStatement("SELECT 1;/ "));

            // A leading AND on the added condition is dropped and the given operator joins it
            // instead. With the last flag true, the old condition is replaced. ORDER BY and GROUP
            // BY tails stay after the WHERE.
            Assert.Equal("select * from t where a=1 OR (c=2) order by b",
                ISDDatabase.ISDMakeWhereStatement("select * from t where a=1 order by b", "AND c=2", "OR", false));
            Assert.Equal("select * from t WHERE (c=2) group by b",
                ISDDatabase.ISDMakeWhereStatement("select * from t where a=1 group by b", "c=2", "AND", true));
            Assert.Equal("select * from t WHERE (c=2)", ISDDatabase.ISDMakeWhereStatement("select * from t", "c=2", "AND"));
            // Here the old WHERE, which holds its own and, is put in parentheses before OR joins
            // the new part, unlike the first case above.
            Assert.Equal("select * from t WHERE (name='ann' and b=1) OR (c=2)",
                ISDDatabase.ISDMakeWhereStatement("select * from t where name='ann' and b=1", "c=2", "OR"));
            Assert.Equal("select a from t WHERE (c=2) group by a order by a",
                ISDDatabase.ISDMakeWhereStatement("select a from t group by a order by a", "c=2", "AND"));
            Assert.Equal("", ISDDatabase.ISDMakeWhereStatement("", "c=2", "AND"));
        }

        [Fact]
        public void TraceRunsOnlyWithATraceFileName()
        {
            Assert.False(ISDDatabase.DALSQLTrace("APP_LOV_FLAG", DateTimeOffset.Now, "SELECT * FROM APP_LOV_FLAG", 1));
            // The static file name turns tracing on for every later caller, so the finally block
            // clears it again; without a name, DALSQLTrace returned false above.
            ISDDatabase.msSQLTraceFileName = Path.Combine(Path.GetTempPath(), "xdal-trace.txt");
            try
            {
                var cacheFile = Path.GetTempFileName();
                Assert.True(ISDDatabase.DALSQLTrace("APP_LOV_FLAG", DateTimeOffset.Now, "SELECT *\n FROM APP_LOV_FLAG", 1, cacheFile));
                Assert.True(ISDDatabase.DALSQLTrace("ADO.Execute", DateTimeOffset.Now, "DELETE FROM X", 0));
            }
            finally
            {
                ISDDatabase.msSQLTraceFileName = string.Empty;
            }
        }

        [Fact]
        public void OfflineConnectionStringsAndProviderNames()
        {
            // A .mdb string drops User Id, renames Password and gains provider settings. A .sqlite
            // string keeps Password and gains Version=3, while an unknown key like Foo is dropped.
            // A server string passes through unchanged, and null gives null.
            Assert.Equal("Data Source=t.mdb;Jet OLEDB:Database Password=pw;Provider=Microsoft.Jet.OLEDB.4.0;OLE DB Services = -1",
                DbConnectionManager.GetValidOfflineDbConnectionString("Data Source=t.mdb;User Id=a;Password=pw"));
            Assert.StartsWith("Data Source=t.sqlite;Password=pw;Version=3;",
                DbConnectionManager.GetValidOfflineDbConnectionString("Data Source=t.sqlite;Password=pw"));
            Assert.Equal("Data Source=t.sqlite", DbConnectionManager.GetValidOfflineDbConnectionString("Data Source=t.sqlite;Foo=1"));
            Assert.Equal("Server=x;Password=pw", DbConnectionManager.GetValidOfflineDbConnectionString("Server=x;Password=pw"));
            Assert.Null(DbConnectionManager.GetValidOfflineDbConnectionString(null));

            // Provider names map to invariant client names. The match is case sensitive, since
            // lowercase sqlite gives null, and an empty name also gives null.
            Assert.Equal("System.Data.SQLite", DbConnectionManager.GetInvariantProviderName("SQLite"));
            Assert.Equal("Oracle.ManagedDataAccess.Client", DbConnectionManager.GetInvariantProviderName("OraOLEDB.Oracle"));
            Assert.Equal("System.Data.SqlClient", DbConnectionManager.GetInvariantProviderName("SQLNCLI10"));
            Assert.Equal("System.Data.OleDb", DbConnectionManager.GetInvariantProviderName("Microsoft.Jet.OLEDB.4.0"));
            Assert.Null(DbConnectionManager.GetInvariantProviderName("sqlite"));
            Assert.Null(DbConnectionManager.GetInvariantProviderName(""));
        }

        private enum Level { None, One, Two, Three }

        [Fact]
        public void RowValuesConvertWithTheirDefaults()
        {
            var row = new object[] { DBNull.Value, 5L, "E3", 2.5, "x" };
            // DBNull reads as 0, or as null for the nullable reader. GetNoNullBool01 gives 1 for a
            // non-zero long, and also 1 for DBNull when the default passed is true.
            Assert.Equal(0, row.Getint(0));
            Assert.Null(row.GetNullableInt(0));
            Assert.Equal(1L, row.GetNoNullBool01(1));
            Assert.Equal(1L, row.GetNoNullBool01(0, true));
            // The text E3 maps to Three and the double 2.5 maps to Two.
            Assert.Equal(Level.Three, row.GetEnumValue<Level>(2));
            Assert.Equal(Level.Two, row.GetEnumValue<Level>(3));
            // GetBlob gives an empty array for DBNull. GetStrings joins the cells with a bar, and
            // the DBNull cell becomes an empty first part, which is why the result starts with a
            // bar.
            Assert.Empty(row.GetBlob(0));
            Assert.Equal("|5|E3|2.5|x", row.GetStrings());
            Assert.Equal(2.5, row.Getdouble(3));
            Assert.False(row.Getbool(0));
            Assert.Equal(7, "x".ToIntorDefault(7));
        }

        [Fact]
        public void CopiersCopyEveryWritableValue()
        {
            // PropertyCopier copies each writable property of a plain record. DALItemCopier does
            // the same between two items of one collection, and it copies the SUID too, so to ends
            // up with the SUID of from.
            var source = new FlagRecord { SUID = "S1", NAME = "One", FLAGS = 3, ISDELETED = true };
            var copy = new FlagRecord();
            PropertyCopier<FlagRecord>.CopyProperties(source, copy);
            Assert.Equal(("S1", "One", 3L, true), (copy.SUID, copy.NAME, copy.FLAGS, copy.ISDELETED));

            AppLovFlagTests.RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            var from = flags.GetItemAt(flags.AddNew());
            from.Name = "Red";
            from.FLAGSInt = 4;
            var to = flags.GetItemAt(flags.AddNew());
            DALItemCopier<AppLovFlagItemBase>.CopyDalItemProperties(from, to);
            Assert.Equal(("Red", 4, from.SUID), (to.Name, to.FLAGSInt, to.SUID));
        }
    }
}
