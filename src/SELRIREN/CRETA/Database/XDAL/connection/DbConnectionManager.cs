/*
 * Keeps a process-wide registry of DbConnectionData keyed by data source, along with the helpers
 * that feed it. AddConnection validates its inputs, maps the provider to its invariant name and
 * rewrites Access and SQLite connection strings into their offline form. It then stores the result
 * under its parsed DataSource, replacing any earlier entry with that key. CreateConnection and
 * GetConnectionData look entries up by that key. Provider mapping and offline string rewriting are
 * also called from DbConnectionData's constructor, so both paths follow the same rules.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using System.Data.Common;

namespace SELRIREN.CRETA.Database.XDAL.connection
{
    /// <summary>
    /// Global methods and building blocks for CRETA to build the related data base connection objects.
    /// Like:
    /// OracleConnection, SqlConnection, OleDbConnection..
    /// </summary>
    internal class DbConnectionManager
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Data base specific strings
        internal const string SCHEMA_ORACLE = "CRETA2";
        internal const string PROVIDER_ORACLE = "Oracle.ManagedDataAccess.Client";
        internal const string PROVIDER_MSSQL = "System.Data.SqlClient";
        internal const string PROVIDER_MDB = "System.Data.OleDb";
        internal const string PROVIDER_JET = "Microsoft.Jet.OLEDB.4.0";
        internal const string PROVIDER_SQLITE = "System.Data.SQLite";

        /// <summary>
        /// Static and shared by all callers. Keys are DataSource values compared ordinally and
        /// case-sensitively, so the same file written with different casing gives two entries.
        /// </summary>
        internal static Dictionary<string, DbConnectionData> ConnectionStrings = new Dictionary<string, DbConnectionData>();

        /// <summary>
        /// Returns the entry stored under the given key, or null when none is registered. The key
        /// must be a DataSource as stored by AddConnection, and a null key makes TryGetValue throw.
        /// </summary>
        internal DbConnectionData GetConnectionData(string connectionString)
        {
            ConnectionStrings.TryGetValue(connectionString, out var connectionData);
            return connectionData;
        }

        /// <summary>
        /// Create a new connection object according to the registered data source
        /// </summary>
        /// <param name="dataSourceName">fully qualified data source name</param>
        /// <returns>A dbms specific connection object</returns>
        internal static DbConnection CreateConnection(string dataSourceName)
        {
            if (dataSourceName == null)
                throw new ArgumentNullException(nameof(dataSourceName));

            // A data source that was never added yields null rather than an exception.
            if ( ConnectionStrings.TryGetValue( dataSourceName, out var connectionData ) )
            {
                return connectionData.CreateConnection();
            }

            return null;
        }

        internal static DbConnectionData AddConnection( string connectionString, string provider )
        {
            if ( string.IsNullOrEmpty( connectionString ) )
                throw new ArgumentException( @"Value cannot be null or empty.", nameof(connectionString) );

            if ( string.IsNullOrEmpty( provider ) )
                throw new ArgumentException( @"Value cannot be null or empty.", nameof(provider) );

            // From here on provider holds the invariant name, which the DbConnectionData
            // constructor maps again to the same value.
            provider = GetInvariantProviderName( provider );

            // SQLite strings are rewritten only here, while Access strings are rewritten again
            // inside the DbConnectionData constructor.
            if ( provider == PROVIDER_MDB || 
                 provider == PROVIDER_JET ||
                 provider == PROVIDER_SQLITE)
                connectionString = GetValidOfflineDbConnectionString( connectionString );

            DbConnectionData connectionData = new DbConnectionData( connectionString, provider );

            // The key comes from the parsed string, so adding a second connection to the same data
            // source replaces the first. The object just stored is returned.
            ConnectionStrings[ connectionData.DataSource ] = connectionData;

            return ConnectionStrings[ connectionData.DataSource ];
        }

        /// <summary>
        /// Maps a provider name to the invariant name of a supported data base provider.
        /// </summary>
        /// <param name="providerName">The provider name to map</param>
        /// <returns>A known data base provider name or null in case if the provider name is unknown</returns>
        internal static string GetInvariantProviderName( string providerName )
        {
            // Stays null for null or empty input: the ArgumentException thrown below is caught in
            // this method, logged as a warning and not rethrown.
            string invariantName = null;
            try
            {
                if ( string.IsNullOrEmpty( providerName ) )
                    throw new ArgumentException( @"Value cannot be null or empty.", nameof(providerName) );

                // Matching is exact and case-sensitive: "SQLite" and "SQLITE" map to
                // PROVIDER_SQLITE, while "sqlite" returns null. Unknown names return null without
                // a log entry.
                switch ( providerName )
                {
                    case "OraOLEDB.Oracle":
                    case PROVIDER_ORACLE:
                        invariantName = PROVIDER_ORACLE;
                        break;

                    case "SQLNCLI10":
                    case PROVIDER_MSSQL:
                        invariantName = PROVIDER_MSSQL;
                        break;

                    case PROVIDER_JET:
                    case PROVIDER_MDB:
                        invariantName = PROVIDER_MDB; 
                        break;

                    case "SQLite":
                    case "SQLITE":
                    case PROVIDER_SQLITE:
                        invariantName = PROVIDER_SQLITE;
                        break;

                    default:
                        return null;
                }
            }
            catch ( Exception ex )
            {
                Log.Warn( ex );
            }
            return invariantName;
        }

        internal static string GetValidOfflineDbConnectionString(string connectionString )
        {
            string result;
            try
            {
                // Splits on every semicolon. A null connectionString fails here and lands in the
                // catch below.
                List<string> items = connectionString.Split( new char[] { ';' } ).ToList();
                // Takes the first item that contains Data Source anywhere, case-insensitively.
                // Without such an item the input is returned unchanged.
                string dbPath = items.FirstOrDefault( item => item.IndexOf( "Data Source", StringComparison.OrdinalIgnoreCase ) >= 0 );
                if ( string.IsNullOrEmpty( dbPath ) )
                {
                    result = connectionString;
                }
                else
                {
                    string dbPw = items.FirstOrDefault( item => item.IndexOf( "Password", StringComparison.OrdinalIgnoreCase ) >= 0 );
                    // The extension test looks at the end of the Data Source item, with or without a
                    // closing quote.
                    bool isAccessFile = dbPath.EndsWith( ".mdb", StringComparison.InvariantCultureIgnoreCase ) ||
                                        dbPath.EndsWith( ".mdb\"", StringComparison.InvariantCultureIgnoreCase );
                    string jetProvider = ";Provider=" + PROVIDER_JET + ( addAccessConnectionPooling ? ";OLE DB Services = -1" : "" );
                    // With no item containing Password, the result is the Data Source item, plus
                    // the Jet provider for an Access file, and every other item of the input is dropped.
                    if ( string.IsNullOrEmpty( dbPw ) )
                    {
                        result = dbPath;
                        if ( isAccessFile )
                            result += jetProvider;
                    }
                    else
                    {
                        string password = string.Empty;
                        // The groups split at the first equals sign of the item, so
                        // "Password=pw" gives pw. An item with no equals sign leaves the password
                        // empty.
                        Regex regex = new Regex( "([^=]*)=(.*)" );
                        Match match = regex.Match( dbPw );
                        if ( match.Success && match.Groups.Count == 3 )
                        {
                            password = match.Groups[ 2 ].Value;
                        }

                        // For example, Data Source=t.mdb;User Id=a;Password=pw becomes Data
                        // Source=t.mdb;Jet OLEDB:Database Password=pw;Provider=Microsoft.Jet.OLEDB.4.0;OLE
                        // DB Services = -1 when pooling is on. Other items such as User Id are dropped.
                        if ( isAccessFile )
                        {
                            result = dbPath + ";Jet OLEDB:Database Password=" + password + jetProvider;
                        }
                        else if ( dbPath.EndsWith( ".sqlite", StringComparison.InvariantCultureIgnoreCase ) ||
                                  dbPath.EndsWith( ".sqlite\"", StringComparison.InvariantCultureIgnoreCase ) )
                        {
                            // Rebuilds the SQLite string from the data source and password plus
                            // fixed settings, dropping every other item of the input.
                            result = dbPath 
                                     + ";Password="         + password
                                     + ";Version=3"
                                     + ";DRIVER=SQLite3 ODBC Driver"
                                     + ";Cache Size=100000;Journal Mode=Off;Temp Store=Memory;Pooling=True;Binary GUID=False";
                        }
                        else
                        {
                            // A file with neither extension keeps the whole input, password
                            // included.
                            result = connectionString;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                // Failures are logged. When Handler.XDalHandlerException.ShallXDalThrowException
                // is set they propagate; otherwise the input is returned as is.
                Log.Warn( ex );
                if ( Handler.XDalHandlerException.ShallXDalThrowException )
                    throw;

                result = connectionString;
            }

            return result;
        }

        /// <summary>
        /// Null until first read, then caches the MDB.Pooling setting for the rest of the process.
        /// </summary>
        private static bool? _addAccessConnectionPooling = null;
        private static bool addAccessConnectionPooling
        {
            get
            {
                if ( !_addAccessConnectionPooling.HasValue )
                {
                    var poolFlag = ConfigurationManager.AppSettings["MDB.Pooling"];
                    // A missing or unparsable value counts as true. bool.TryParse accepts true or
                    // false in any casing.
                    if ( !bool.TryParse( poolFlag, out var b ) )
                    {
                        b = true;     // default from OleDbConnection
                    }

                    _addAccessConnectionPooling = b;
                }
                return _addAccessConnectionPooling.Value;
            }
        }
    } // DbConnectionManager
}
