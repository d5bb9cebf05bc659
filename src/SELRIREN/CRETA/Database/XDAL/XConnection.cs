/*
 * The library's connection start. A caller registers its database with AddConnection, which hands
 * the connection string and provider on to DbConnectionManager; the data source registered last is
 * the one used where a caller asks for a null source. GetConnection returns an unopened connection
 * that the caller owns, and GetConnectionData finds the registered entry behind such a connection.
 */
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

using SELRIREN.CRETA.Database.XDAL.connection;

// The parent namespace of the data layer's own, so that every caller sees it without a using.
namespace SELRIREN.CRETA.Database.XDAL
{
    public class XConnection
    {
        /// <summary>
        /// The connection registered last, or null before any registration.
        /// </summary>
        public static XConnection Connection { get; private set; }

        public string DataSource { get; private set; }

        /// <summary>
        /// True when the registered connection string carries a password.
        /// </summary>
        public bool IsCrypted { get; private set; }

        /// <summary>
        /// Registers a data base; an unknown provider makes DbConnectionData throw.
        /// </summary>
        public static DbConnectionData AddConnection(string connectionString, string provider)
        {
            var connectionData = DbConnectionManager.AddConnection(connectionString, provider);
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionData.ConnectionString };
            Connection = new XConnection
            {
                DataSource = connectionData.DataSource,
                IsCrypted = builder.TryGetValue("Password", out var password) && !string.IsNullOrEmpty(password as string)
            };
            return connectionData;
        }

        /// <summary>
        /// Creates an unopened connection to the given data source, or to the one registered last
        /// when it is null. A data source that was never registered gives null.
        /// </summary>
        public static DbConnection GetConnection(string dataSource = null)
        {
            return DbConnectionManager.CreateConnection(dataSource ?? Connection?.DataSource);
        }

        /// <summary>
        /// The registered entry whose connection string the given connection was made from.
        /// </summary>
        public static DbConnectionData GetConnectionData(DbConnection connection)
        {
            return DbConnectionManager.ConnectionStrings.Values
                .FirstOrDefault(data => data.ConnectionString == connection.ConnectionString);
        }

        /// <summary>
        /// Removes the value of every password setting from a text, e.g. a connection string
        /// quoted in an error message.
        /// </summary>
        public static string RemovePasswordSub(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return Regex.Replace(text, @"(Password\s*=)[^;]*", "$1", RegexOptions.IgnoreCase);
        }
    }
}
