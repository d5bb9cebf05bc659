/*
 * Maps a record type T to a database table by reflection. The table name comes from a non-empty
 * TableAttribute or else the type name, the columns are T's writable public properties, and the
 * key columns are the properties marked with KeyAttribute. Reads run SQL text and build one T per
 * row by matching result column names to property names without regard to case. Inserts and
 * updates get a statement from MDataAccesLayer, bind one P_<COLUMN> parameter per column, and run
 * it once per record inside one transaction. Failures are logged as warnings and rethrown only
 * when XDalHandlerException.ShallXDalThrowException is set. Otherwise the caller gets false, or
 * the rows read before the failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using log4net;

using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.XDAL.Handler;

namespace SELRIREN.CRETA.Database.XDAL.CretaDataAdapter
{
    public static class CretaAdapterExtensions
    {
        /// <summary>
        /// For an Oracle reader it sets FetchSize from DatabaseUtils.CalculateFetchSize using the
        /// reader's RowSize, so each round trip fetches a batch sized to that row width. Readers
        /// from other providers are returned unchanged. Returning the same reader lets the call
        /// chain straight onto ExecuteReader.
        /// </summary>
        public static DbDataReader SetFetchSizeIfOracle(this DbDataReader reader)
        {
            if (reader is Oracle.ManagedDataAccess.Client.OracleDataReader oracleDataReader)
            {
                oracleDataReader.FetchSize = DatabaseUtils.CalculateFetchSize(oracleDataReader.RowSize);
            }
            return reader;
        }
    }

    /// <summary>
    /// Consider the class as internal.
    /// Do not expose any instance outside the module!
    /// </summary>
    public class CretaDataAdapter<T>
    {
        /// <summary>
        /// Static, so the static mapping helpers below can log as well as the instance methods.
        /// </summary>
        protected static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string TableName
        {
            // Resolved by reflection on every read, not cached like the column maps.
            get { return getTableName(); }
        }

        public IList<string> Columns
        {
            // Each read builds a new list from a copy of the cached column map.
            get { return ColumnTypes.Select(p => p.Key).ToList(); }
        }

        public IList<string> KeyColumns
        {
            // Returns a copy, so callers cannot change the key list this adapter caches.
            get { return new List<string>(_keyColumnNames); }
        }

        public IDictionary<string, Type> ColumnTypes
        {
            // Returns a copy, so the caller's filtering in UpdateRecords cannot change the cached
            // map.
            get { return new Dictionary<string, Type>(_columnNameTypeRelation); }
        }

        /// <summary>
        /// With updateColumns null, every column is written and matched on the key columns.
        /// Otherwise only the key columns and the listed columns are kept, compared in upper case.
        /// For example, key Id with updateColumns ["name"] leaves the columns Id and Name.
        /// </summary>
        public bool UpdateRecords(List<T> records, List<string> updateColumns = null)
        {
            try
            {                
                var columnTypes = ColumnTypes;
                var primaryKeys = KeyColumns;
                if (updateColumns != null)
                {
                    updateColumns = updateColumns.Select(c => c.ToUpper()).ToList();
                    primaryKeys = primaryKeys.Select(p => p.ToUpper()).ToList();
                    // Key columns are always kept, because the UPDATE statement also needs them as
                    // parameters for its key match.
                    columnTypes = ColumnTypes.Where(item => primaryKeys.Contains(item.Key.ToUpper()) || updateColumns.Contains(item.Key.ToUpper()))
                                             .ToDictionary(k => k.Key, v => v.Value);
                    
                }

                using (var dbConnection = XConnection.GetConnection())
                {
                    var updateStatement = MDataAccesLayer.CreateUpdateStatement(TableName, columnTypes.Select(p => p.Key.ToUpper()).ToArray(),
                        primaryKeys.Select(p => p.ToUpper()).ToArray());

                    // saveRecords begins a transaction on the command's connection, so the
                    // connection has to be open by then.
                    dbConnection.Open();

                    using (var dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = updateStatement;
                        // The connection is disposed as soon as saveRecords returns or throws.
                        return saveRecords(dbCommand, records,columnTypes);
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes every mapped column, with names upper-cased for the statement builder. An empty
        /// statement is thrown as an error and then handled by the catch below like any other
        /// failure.
        /// </summary>
        public bool InsertRecords(List<T> records)
        {
            try
            {

                using (var dbConnection = XConnection.GetConnection())
                {
                    var insertStatement = MDataAccesLayer.CreateInsertStatement(TableName,
                        Columns.Select(c => c.ToUpper()).ToArray());

                    if (string.IsNullOrEmpty(insertStatement))
                        throw new ApplicationException("Invalid SQL statement.");

                    dbConnection.Open();

                    using (var dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = insertStatement;
                        return saveRecords(dbCommand, records, ColumnTypes);
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return false;
        }

        /// <summary>
        /// First pass: declare one parameter per column and find the property that supplies its
        /// value. Second pass: for each record, set every parameter value and run the command. The
        /// parameter type comes from DatabaseHelper.dTypeToDbType. An enum property is looked up
        /// under its BaseType, which is System.Enum.
        /// </summary>
        private bool saveRecords(DbCommand command, IEnumerable<T> records,
            IDictionary<string, Type> columnTypes = null)
        {
            try
            {

                if (columnTypes == null)
                    columnTypes = ColumnTypes;

                var columnParameters = new Dictionary<string, string>();
                var columnProperties = new Dictionary<string, PropertyInfo>();

                // The transaction starts before any parameter is declared. It is attached to the
                // command only after the first pass, just before records are executed.
                var transaction = command.Connection.BeginTransaction();

                try
                {
                    foreach (var columnname in columnTypes)
                    {
                        var parameter = string.Format("P_{0}", columnname.Key.ToUpper());

                        MDataAccesLayer.AddParameterToStatement(command, parameter,
                            DatabaseHelper.dTypeToDbType[(columnname.Value.IsEnum ? columnname.Value.BaseType : columnname.Value)]);

                        columnParameters.Add(columnname.Key, parameter);

                        PropertyInfo info = null;
                        // Starts at T and stops at the first property whose name equals the
                        // column. GetProperties already lists inherited public properties, so the
                        // match is normally found on T itself.
                        for (Type t = typeof(T); t != null && info == null; t = t.BaseType)
                        {
                            foreach (var aInfo in t.GetProperties())
                            {
                                if (getColumnName(aInfo) != columnname.Key)
                                {
                                    continue;
                                }

                                info = aInfo;
                                columnProperties.Add(columnname.Key, aInfo);

                                break;
                            }
                        }
                    }

                    command.Transaction = transaction;

                    foreach (var record in records)
                    {                        
                        foreach (var columnname in columnTypes)
                        {
                            var value = columnProperties[columnname.Key].GetValue(record, null);

                            // Only non-nullable bool is turned into 1 or 0 as a long. A bool?
                            // property has a different Type and its value goes through unchanged.
                            if (columnname.Value == typeof(bool))
                                value = ((bool) value) ? 1L : 0L;

                            // The same command text and parameter objects are reused for every
                            // record. Only the values change between executions.
                            MDataAccesLayer.SetParameterValue(command, columnParameters[columnname.Key], value);
                        }

                        command.ExecuteNonQuery();
                    }

                    // The commit happens once, after every record has run. If any record fails,
                    // the rollback also undoes the records before it. For example, if the second
                    // of three records fails, none of the three stay stored.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    Log.Warn(ex);
                    transaction?.Rollback();
                    if (XDalHandlerException.ShallXDalThrowException)
                    {
                        throw;
                    }
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return false;
        }    

        /// <summary>
        /// Runs the given SQL text as is on its own connection, which is opened and disposed within
        /// this call. Each row becomes a new T through createDataObject. If an error is swallowed,
        /// the list holds the rows mapped before the failure.
        /// </summary>
        public List<T> ExecuteReader(string sqlStatement)
        {
            var record = new List<T>();

            try
            {
                using (var dbConnection = XConnection.GetConnection())
                {
                    dbConnection.Open();
                    using (var dbCommand = dbConnection.CreateCommand())
                    {

                        dbCommand.CommandText = sqlStatement;
                        // The stopwatch is null when tracing is off. The log helpers use ?. so
                        // they still log, just with an empty time.
                        var sw = startMeasureIfRequired();
                        logSqlStatement(sqlStatement);
                        using (var dataReader = dbCommand.ExecuteReader().SetFetchSizeIfOracle())
                        {
                            // Logs the time until the reader is open, then restarts the stopwatch
                            // so that the fetch time covers only the row reads.
                            logSqlStatementQueryTime(sqlStatement, sw);

                            while (dataReader.Read())
                            {
                                record.Add(createDataObject(dataReader));
                            }

                            logSqlStatemenFetchTime(sqlStatement, sw, record.Count);
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return record;
        }

        /// <summary>
        /// Same flow as ExecuteReader, but the execute and each row read are awaited. Opening the
        /// connection and mapping each row still run synchronously.
        /// </summary>
        public async Task<List<T>> ExecuteReaderAsync(string sqlStatement)
        {
            var record = new List<T>();

            try
            {
                using (var connection = XConnection.GetConnection())
                {
                    connection.Open();
                    using (var dbCommand = connection.CreateCommand())
                    {
                        dbCommand.CommandText = sqlStatement;
                        var sw = startMeasureIfRequired();
                        logSqlStatement(sqlStatement);
                        using (var dataReader = (await dbCommand.ExecuteReaderAsync()).SetFetchSizeIfOracle())
                        {
                            logSqlStatementQueryTime(sqlStatement, sw);
                            while (await dataReader.ReadAsync())
                            {
                                record.Add(createDataObject(dataReader));
                            }
                            logSqlStatemenFetchTime(sqlStatement, sw, record.Count);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return record;
        }

        private void logSqlStatement(string sqlStatement)
            => Log.Debug("Active SQL Statement:'" + sqlStatement + "'");

        private void logSqlStatementQueryTime(string sqlStatement, Stopwatch sw)
        {
            Log.Debug($"SQL Statement query time:{sw?.ElapsedMilliseconds} ms' - {sqlStatement}'");
            sw?.Restart();
        }
        /// <summary>
        /// Stops the stopwatch, so it must be the last timing call for the statement.
        /// </summary>
        private void logSqlStatemenFetchTime(string sqlStatement, Stopwatch sw, int fetchedRecordsCount)
        {
            Log.Debug(
          $"SQL Statement fetch time:{sw?.ElapsedMilliseconds} ms' fetched rows:{fetchedRecordsCount} - {sqlStatement}'");
            sw?.Stop();
        }


        private Stopwatch startMeasureIfRequired()
        {
            var sw = XMain.TraceFileOperation ? new Stopwatch() : null;
            sw?.Start();
            return sw;
        }

        /// <summary>
        /// Builds T with its parameterless constructor and then fills every writable property whose
        /// name appears among the row's columns, ignoring case. Properties with no matching column
        /// keep the values the constructor gave them. The walk over base types sees inherited
        /// properties again, so a property may be set more than once with the same value.
        /// </summary>
        private static T createDataObject(IDataRecord dataReader)
        {
            var record = Activator.CreateInstance<T>();

            try
            {
                var recordFieldNames = new List<string>(dataReader.FieldCount);
                for (var i = 0; i < dataReader.FieldCount; i++)
                    recordFieldNames.Add(dataReader.GetName(i).ToLowerInvariant());

                     var type = typeof(T);

                for (; type != null; type = type.BaseType)
                {
                    foreach (var info in type.GetProperties())
                    {
                        if (!info.CanWrite)
                        {
                            continue;
                        }

                        var name = getColumnName(info);

                        if (string.IsNullOrEmpty(name))
                        {
                            continue;
                        }

                        if (!recordFieldNames.Contains(name.ToLowerInvariant()))
                        {
                            continue;
                        }

                        try
                        {
                            var value = dataReader[name];

                            // IsDeleted is read as a number and any non-zero value becomes true.
                            // For example, -1 and 1 give true and 0 gives false.
                            if (name.Equals("IsDeleted", StringComparison.InvariantCultureIgnoreCase))
                                info.SetValue(record, Convert.ToInt32(value) != 0, null);
                            else
                                 info.SetValue(record, convert(value, value.GetType(), info.PropertyType), null);

                        }
                        catch (Exception ex)
                        {
                            // A column that fails to convert or assign is logged at debug level
                            // and skipped. The remaining properties are still filled unless the
                            // rethrow flag is set.
                            Log.DebugFormat("Failed setting value for column {0}: {1}", name, ex.Message);
                            if (XDalHandlerException.ShallXDalThrowException)
                            {
                                throw;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return record;
        }

        /// <summary>
        /// Chooses a conversion by target type. Nullable targets are unwrapped first, so int? is
        /// handled as int. For a string target, DBNull becomes an empty string. For decimal, DBNull
        /// becomes null and other values go through Convert.ToDecimal. For DoubleDateTime, DBNull
        /// becomes null and decimal or double sources are wrapped. Any other DBNull becomes null,
        /// matching types pass through, and enum targets are converted as int through the target's
        /// TypeConverter.
        /// </summary>
        private static object convert(object value, Type from, Type to)
        {
            try
            {
                while (Nullable.GetUnderlyingType(to) != null)
                {
                    to = Nullable.GetUnderlyingType(to);
                }

                if (to == typeof(string))
                {
                    if (from == typeof(DBNull))
                        return string.Empty;
                }
                
                if (to == typeof(decimal) || to == typeof(decimal?))
                {
                    if (from == typeof(DBNull))
                        return null;
                    return Convert.ToDecimal(value);                    
                }
                // DoubleDateTime from any source other than DBNull, decimal or double falls
                // through to the general path below.
                if (to == typeof(SELRIREN.CRETA.Database.DbEntity.Entities.INullable.DoubleDateTime))
                {
                    if (from == typeof(DBNull))
                        return null;

                    if (from == typeof(decimal) || from == typeof(decimal?))
                        return new SELRIREN.CRETA.Database.DbEntity.Entities.INullable.DoubleDateTime(Convert.ToDecimal(value));

                    if (from == typeof(double) || from == typeof(double?))
                        return new SELRIREN.CRETA.Database.DbEntity.Entities.INullable.DoubleDateTime(Convert.ToDouble(value));
                }

                if (from == typeof(DBNull))
                    return null;

                if (from == to)
                    return value;

                if (to == typeof(bool))
                    return Convert.ToBoolean(value);

                if (to.BaseType == typeof(Enum))
                    to = typeof(int);
                
                var converter = TypeDescriptor.GetConverter(to);
                return converter.ConvertTo(value, to);

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                // If the rethrow flag is not set, the original value is returned unchanged. The
                // SetValue that follows may then fail and be handled per column in
                // createDataObject.
                return value;
            }
        }

        /// <summary>
        /// Maps each writable public property name to its declared type. When a name appears at
        /// several levels of the hierarchy, the first one found, starting from T, is kept.
        /// </summary>
        private static IDictionary<string, Type> getColumnNameTypeRelation()
        {

            var columnNameTypeRelations = new Dictionary<string, Type>();

            try
            {
                for (var type = typeof(T); type != null; type = type.BaseType)
                {

                    foreach (var info in type.GetProperties())
                    {
                        if (!info.CanWrite)
                        {
                            continue;
                        }

                        if (!columnNameTypeRelations.ContainsKey(getColumnName(info)))
                            columnNameTypeRelations.Add(getColumnName(info), info.PropertyType);

                    }
                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return columnNameTypeRelations;
        }

        /// <summary>
        /// Built once per adapter instance by the field initializer, before any constructor body
        /// runs.
        /// </summary>
        private readonly IDictionary<string, Type> _columnNameTypeRelation = getColumnNameTypeRelation();

        /// <summary>
        /// Filled the same way as the column map, once per instance.
        /// </summary>
        private readonly IList<string> _keyColumnNames = getKeyColumnNames();

        /// <summary>
        /// The column name is always the property name, with no attribute mapping. Both reading and
        /// saving rely on this match.
        /// </summary>
        private static string getColumnName(PropertyInfo propertyInfo)
        {
            return propertyInfo.Name;
        }

        /// <summary>
        /// A TableAttribute with a non-empty name wins, including one inherited from a base type
        /// because GetCustomAttributes is called with true. For example, [Table("MEAS")] gives
        /// MEAS, and with no attribute the type's simple name is used.
        /// </summary>
        private static string getTableName()
        {
            try
            {
                var tableName = typeof(T).Name;

                var attributes = typeof(T).GetCustomAttributes(true);

                foreach (var attribute in attributes)
                {
                    if (!(attribute is TableAttribute tableAttribute))
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(tableAttribute.Name))
                    {
                        continue;
                    }

                    tableName = tableAttribute.Name;

                    break;
                }

                return tableName;

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Properties are seen again at each level of the hierarchy, so the HashSet keeps each key
        /// name only once.
        /// </summary>
        private static IList<string> getKeyColumnNames()
        {
            var keyNames = new HashSet<string>();

            try
            {
                for (var type = typeof(T); type != null; type = type.BaseType)
                {
                    foreach (var info in type.GetProperties())
                    {
                        var attributes = info.GetCustomAttributes(typeof(KeyAttribute), true);
                        if (attributes.Any())
                            keyNames.Add(info.Name);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }
            return keyNames.ToList();
        }
    }
}
