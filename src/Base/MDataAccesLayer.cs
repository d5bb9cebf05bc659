/*
 * The data layer's shared helpers: the statements built from a table's column lists, the
 * command parameters, the queries on the connection that XConnection gives for a null
 * source, the audit values written with each row, and the search in the sorted key indexes.
 * Statements name their parameters with ':' (SQLite, Oracle) or '@' (SQL Server).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public static class MDataAccesLayer
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(MDataAccesLayer));

        /// <summary>
        /// The most keys one IN list takes (Oracle's limit).
        /// </summary>
        private const int MaxKeysInStatement = 1000;

        /// <summary>
        /// Per table name: true when the table's optional columns are left out of its statements.
        /// </summary>
        public static Dictionary<string, bool> IgnoreOptionalColumns = new Dictionary<string, bool>();

        private static DbConnectionData ConnectionDataOf(string dataSource)
        {
            using (var connection = XConnection.GetConnection(dataSource))
                return XConnection.GetConnectionData(connection);
        }

        private static string ParameterMarker(string dataSource)
        {
            return ConnectionDataOf(dataSource).IsSql ? "@" : ":";
        }

        public static string CreateInsertStatement(string tableName, string[] columns)
        {
            var marker = ParameterMarker(null);
            return "INSERT INTO " + tableName + " (" + string.Join(", ", columns) + ") VALUES ("
                + string.Join(", ", columns.Select(c => marker + "P_" + c)) + ")";
        }

        /// <summary>
        /// Sets every column but SUID and finds the row by its SUID.
        /// </summary>
        public static string CreateUpdateStatement(string tableName, string[] columns, string dataSource)
        {
            return CreateUpdateStatement(tableName, columns, new[] { "SUID" }, dataSource);
        }

        /// <summary>
        /// Sets every column but the key columns and finds the row by its keys.
        /// </summary>
        public static string CreateUpdateStatement(string tableName, string[] columns, string[] keyColumns, string dataSource = null)
        {
            var marker = ParameterMarker(dataSource);
            var keys = keyColumns.Select(k => k.ToUpper()).ToArray();
            return "UPDATE " + tableName + " SET "
                + string.Join(", ", columns.Where(c => !keys.Contains(c.ToUpper())).Select(c => c + "=" + marker + "P_" + c))
                + " WHERE " + string.Join(" AND ", keyColumns.Select(k => k + "=" + marker + "P_" + k));
        }

        /// <summary>
        /// A recordLimit above 0 limits the rows: TOP on SQL Server, ROWNUM on Oracle, LIMIT
        /// elsewhere.
        /// </summary>
        public static string CreateReadStatement(string tableName, string[] columns, string additionalClause, int recordLimit = 0, string dataSource = null)
        {
            var statement = "SELECT " + string.Join(", ", columns) + " FROM " + tableName + " " + additionalClause;
            if (recordLimit <= 0)
                return statement;
            var connectionData = ConnectionDataOf(dataSource);
            if (connectionData.IsSql)
                return "SELECT TOP " + recordLimit + statement.Substring(6);
            if (connectionData.IsOracle)
                return "SELECT * FROM (" + statement + ") WHERE ROWNUM <= " + recordLimit;
            return statement + " LIMIT " + recordLimit;
        }

        public static void AddParameterToStatement(DbCommand command, string name, DbType type)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = type;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Sets the value of a declared parameter; a name the command does not declare is
        /// ignored, and null is written as DBNull.
        /// </summary>
        public static void SetParameterValue(DbCommand command, string name, object value)
        {
            if (command.Parameters.Contains(name))
                command.Parameters[name].Value = value ?? DBNull.Value;
        }

        public static string SQLToProvider(string sql, DbConnection connection = null)
        {
            return sql;
        }

        /// <summary>
        /// Logs the statement from the keyword on, with its time and row count; false when the
        /// statement does not hold the keyword.
        /// </summary>
        public static bool LogSqlWhere(string method, string keyword, string sql, long elapsedMilliseconds, int count)
        {
            var position = sql?.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) ?? -1;
            if (position < 0)
                return false;
            Log.Debug($"{method}: {sql.Substring(position)} ({elapsedMilliseconds} ms, {count} rows)");
            return true;
        }

        public static IEnumerable<List<string>> GetKeyChunksForSQLInStatements(List<string> keys)
        {
            for (var i = 0; i < keys.Count; i += MaxKeysInStatement)
                yield return keys.GetRange(i, Math.Min(MaxKeysInStatement, keys.Count - i));
        }

        public static DbDataReader OpenDataReader(DbConnection connection, string sql)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = SQLToProvider(sql, connection);
                return command.ExecuteReader();
            }
        }

        public static DataTable GetDataTable(string sql)
        {
            using (var connection = XConnection.GetConnection(null))
            using (var reader = OpenDataReader(connection, sql))
            {
                var table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        public static Task<DataTable> GetDataTableAsync(string sql)
        {
            return Task.Run(() => GetDataTable(sql));
        }

        public static object ExecuteScalar(string sql)
        {
            using (var connection = XConnection.GetConnection(null))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = SQLToProvider(sql, connection);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Like ExecuteScalar(sql), but a failing statement (e.g. a missing table) or a null
        /// result gives defaultValue.
        /// </summary>
        public static object ExecuteScalar(string sql, object defaultValue)
        {
            try
            {
                return ExecuteScalar(sql) ?? defaultValue;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                return defaultValue;
            }
        }

        /// <summary>
        /// The name a statement uses for a table; the registered databases take it without an
        /// owner prefix.
        /// </summary>
        public static string DALTableName(string tableName)
        {
            return tableName;
        }

        public static async Task<T> ExecuteScalarAsync<T>(string sql)
        {
            using (var connection = XConnection.GetConnection(null))
            {
                await connection.OpenAsync();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = SQLToProvider(sql, connection);
                    var value = await command.ExecuteScalarAsync();
                    return value == null || value == DBNull.Value ? default(T) : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                }
            }
        }

        public static string GetSQLStringForValue(object value)
        {
            return ISDDatabase.ISDSQLString(value);
        }

        public static string DAL_GetSUID()
        {
            return Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        public static string DAL_GetUserCode()
        {
            return Environment.UserName;
        }

        public static string DAL_GetUserServer(string dataSource = "")
        {
            return Environment.MachineName;
        }

        public static double DAL_GetUserDateAsDouble()
        {
            return DateTime.UtcNow.ToDouble(true);
        }

        /// <summary>
        /// Searches a list sorted by key and returns the position stored with the key, or 0.
        /// True and UseDefault match the key exactly, False ignores case.
        /// </summary>
        public static int IndexedFindSortedString(List<ItemTypeString> list, string key, TriState option)
        {
            var comparison = option == TriState.False ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
            int low = 0, high = list.Count - 1;
            while (low <= high)
            {
                var middle = (low + high) / 2;
                var compared = string.Compare(list[middle].Key, key, comparison);
                if (compared == 0)
                    return list[middle].Index;
                if (compared < 0)
                    low = middle + 1;
                else
                    high = middle - 1;
            }
            return 0;
        }

        /// <summary>
        /// The position stored with key in a list sorted by key, or 0 when the key is not there;
        /// numbers have no case, so option plays no part.
        /// </summary>
        public static int IndexedFindSortedLong(ref ItemTypeLong[] array, long key, TriState option)
        {
            int low = 0, high = (array?.Length ?? 0) - 1;
            while (low <= high)
            {
                var middle = (low + high) / 2;
                if (array[middle].Key == key)
                    return array[middle].Index;
                if (array[middle].Key < key)
                    low = middle + 1;
                else
                    high = middle - 1;
            }
            return 0;
        }
    }
}
