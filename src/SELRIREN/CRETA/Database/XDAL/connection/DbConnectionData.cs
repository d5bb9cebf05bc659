/*
 * Holds one registered database connection. The constructor maps the provider name through
 * DbConnectionManager, sets at most one provider flag and rewrites Access connection strings. It
 * then reads the data source out of the final string with that provider's own connection string
 * builder. CreateConnection later builds an unopened provider-specific connection from the same
 * string.
 */
using System;
using System.Data.Common;

using Oracle.ManagedDataAccess.Client;

namespace SELRIREN.CRETA.Database.XDAL.connection
{
    public class DbConnectionData
    {
        public string ConnectionString { get; set; }

        public string DataSource { get; set; }

        public string Provider { get; set; }

        /// <summary>
        /// Empty for every provider except Oracle, where the constructor sets it to SCHEMA_ORACLE.
        /// </summary>
        public string Schema { get; } = string.Empty;
        
        public bool IsOracle { get; }

        public bool IsSql { get; }

        public bool IsSQLite { get; }

        public bool IsMDB { get; }


        /// <summary>
        /// Both arguments must be non-null. An unknown provider leaves Provider null, no flag set,
        /// Schema empty and DataSource null, because neither switch has a default branch.
        /// </summary>
        public DbConnectionData( string connectionString, string provider )
        {
            if (provider == null) throw new ArgumentNullException(nameof(provider));

            ConnectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));

            // Aliases collapse here, so a provider given as Microsoft.Jet.OLEDB.4.0 is stored as
            // System.Data.OleDb and matches PROVIDER_MDB below.
            Provider = DbConnectionManager.GetInvariantProviderName( provider );

            switch ( Provider )
            {
                case DbConnectionManager.PROVIDER_ORACLE:
                    IsOracle = true;
                    Schema = DbConnectionManager.SCHEMA_ORACLE;
                    break;

                case DbConnectionManager.PROVIDER_MSSQL:
                    IsSql = true;
                    break;

                case DbConnectionManager.PROVIDER_JET:
                case DbConnectionManager.PROVIDER_MDB:
                    IsMDB = true;
                    // Rewrites the raw input into the Jet form before DataSource is parsed, so the
                    // parsed value comes from the rewritten string.
                    ConnectionString = DbConnectionManager.GetValidOfflineDbConnectionString( connectionString );
                    break;

                case DbConnectionManager.PROVIDER_SQLITE:
                    IsSQLite = true;
                    break;
            }

            // Must run after the switch above, since it reads the final Provider and
            // ConnectionString.
            setConnectionDataFromConnectionString();
        }


        /// <summary>
        /// Each branch parses ConnectionString with that provider's connection string builder. A
        /// string the builder cannot parse makes it throw, which aborts the constructor.
        /// </summary>
        private void setConnectionDataFromConnectionString()
        {
            switch ( Provider )
            {
                case DbConnectionManager.PROVIDER_ORACLE:
                    // extract and save the server name from the connection string
                    var oraConnStrBldr = new OracleConnectionStringBuilder( ConnectionString );
                    DataSource = oraConnStrBldr.DataSource;
                    break;

                case DbConnectionManager.PROVIDER_MSSQL:
                    var sqlConnStrBldr = new System.Data.SqlClient.SqlConnectionStringBuilder( ConnectionString );
                    DataSource = sqlConnStrBldr.DataSource;
                    break;

                case DbConnectionManager.PROVIDER_JET:
                case DbConnectionManager.PROVIDER_MDB:
                    var olDbConnStrBldr = new System.Data.OleDb.OleDbConnectionStringBuilder( ConnectionString );
                    DataSource = olDbConnStrBldr.DataSource;
                    break;

                case DbConnectionManager.PROVIDER_SQLITE:
                    var sqLiteConnStrBldr = new System.Data.SQLite.SQLiteConnectionStringBuilder( ConnectionString );
                    DataSource = sqLiteConnStrBldr.DataSource;
                    break;
            }
        }

        /// <summary>
        /// Creates a data type specific connection object.
        /// </summary>
        /// <returns>A dbms specific connection object</returns>
        public DbConnection CreateConnection()
        {
            // Returns null for a Provider that matches no case. The returned connection is not
            // opened, and the caller owns and disposes it.
            switch ( Provider )
            {
                case DbConnectionManager.PROVIDER_ORACLE:
                    return new OracleConnection( ConnectionString );

                case DbConnectionManager.PROVIDER_MSSQL:
                    return new System.Data.SqlClient.SqlConnection( ConnectionString );

                case DbConnectionManager.PROVIDER_MDB:
                    return new System.Data.OleDb.OleDbConnection( ConnectionString );

                case DbConnectionManager.PROVIDER_SQLITE:
                    return new System.Data.SQLite.SQLiteConnection( ConnectionString );

                default:
                    return null;
            }
        }
    }
}
