/*
 * Runs a SQL statement on a DbConnection and exposes the resulting DbDataReader row by row. When
 * CacheFileName is non-empty, it also copies each row into a cache file that CretaDbCacheReader
 * can replay. The constructor opens the connection if needed, converts the SQL, executes it, sizes
 * the Oracle fetch buffer and starts the cache. Read advances the reader and appends each row.
 * Dispose writes the end marker, closes the file, and releases the reader and command. If
 * construction fails and nothing is rethrown, reader stays null and every member returns its empty
 * default.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Database.XDAL.Handler;
using SELRIREN.CRETA.IO.BasicIO;
using log4net;
using Oracle.ManagedDataAccess.Client;
using RecordDataEnum = SELRIREN.CRETA.Utils.Enums.RecordDataEnum;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public class CretaDbReader : ICretaDbReader
    {
        #region private/internal members

        private DbCommand cmd;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region cacheing 
   
        /// <summary>
        /// This writer sits over cachFileStream. OpenWriteCache sets both together, and both stay
        /// null while caching is off.
        /// </summary>
        BinaryWriter formatter;
        string CacheFileName;
        private DateTimeOffset startTime;

        #endregion

        #endregion
        #region iCretaDbReader

        public bool Connected { get; private set; }
        public string ContextName { get; private set; }

        public bool HasRows
        {
            get
            {
                if (reader == null)
                    return false;
                return reader.HasRows;
            }
        }

        public DbConnection Connection { get; private set; }

        #region IDataReader

        private DbDataReader reader = null;
        Stream cachFileStream = null;
        /// <summary>
        /// These stopwatches accumulate provider read time and cache write time separately across
        /// Read calls.
        /// </summary>
        Stopwatch readerStopwatch = new Stopwatch();
        Stopwatch cacheStopWatch = new Stopwatch();
        /// <summary>
        /// Counts only the rows the provider actually returned.
        /// </summary>
        private int countReads = 0;

        public CretaDbReader(DbConnection connection, string Command, string contextName, string cacheFileName = "")
        {
            Connection = connection;
            CacheFileName = cacheFileName;
            try
            {
                startTime = DateTimeOffset.Now;
                // The connection is opened only when it is not already open. Dispose never closes
                // it, so it stays with the caller.
                if (connection.State != ConnectionState.Open) connection.Open();

                cmd = connection.CreateCommand();
                ContextName = contextName;
                // CommandText holds the provider-converted SQL, so the trace in Dispose logs
                // that form rather than the caller's text.
                cmd.CommandText = MDataAccesLayer.SQLToProvider(Command);
                reader = cmd.ExecuteReader();
                // RowSize is known only once the reader exists, so the fetch size is set right
                // after ExecuteReader and before the first Read.
                if (reader is OracleDataReader dataReader)
                    dataReader.FetchSize = DatabaseUtils.CalculateFetchSize(dataReader.RowSize);
                // The cache starts after execution so that the column names are available for
                // its header.
                OpenWriteCache();
                readerStopwatch.Reset();
                cacheStopWatch.Reset();
            }
            catch (Exception e)
            {
                Log.WarnFormat(e.Message+ " command='{0}', contextName='{1}'", Command, contextName);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    cachFileStream?.Dispose();
                    reader?.Dispose();
                    cmd?.Dispose();
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes any earlier file, then writes the start marker and the column names as a string
        /// array, which is exactly the header CretaDbCacheReader checks. FileShare.None keeps other
        /// handles off the file while rows are being written.
        /// </summary>
        private void OpenWriteCache()
        {
            if (string.IsNullOrEmpty(CacheFileName))
                return;
            // When SQL tracing is on, this switches the global record flags to record both SQL and
            // cache.
            if (ISDDatabase.ShouldSQLTrace)
                XMain.RecordDataEnum = RecordDataEnum.RecordSQL | RecordDataEnum.RecordCache;
            Log.Info($"{ContextName}.CreateFileCache: { CacheFileName}");
            // check if old cache exists, delete it
            if (File.Exists(CacheFileName))
                File.Delete(CacheFileName);
            // create stream and list of column names
            cachFileStream = CretaIOInterface.CFileStream(CacheFileName, FileMode.Create, FileAccess.Write, FileShare.None);
            formatter = new BinaryWriter(cachFileStream);
            DbCacheSerializer.Write(formatter, "CRETA DB CACHE FILE START");
            var columnNames = new string[reader.FieldCount];
            for (var i = 0; i < reader.FieldCount; i++)
            {
                columnNames[i] = reader.GetName(i);
            }
            DbCacheSerializer.Write(formatter, columnNames);
        }

        /// <summary>
        /// The end marker is a plain string, which the cache reader treats as the end of data. The
        /// order matters: marker, then Flush so buffered bytes reach the stream, then dispose the
        /// stream.
        /// </summary>
        public void Dispose()
        {
            readerStopwatch.Stop();
            cacheStopWatch.Stop();
            ISDDatabase.DALSQLTrace($"{ContextName}.QueryRead", startTime, cmd?.CommandText, countReads, cachFileStream);

            if (cachFileStream != null)
            {
                DbCacheSerializer.Write(formatter, "CRETA DB CACHE FILE END");
                formatter.Flush();
                cachFileStream.Dispose();
            }
            if (reader != null) reader.Dispose();
            if (cmd != null) cmd.Dispose();
        }

        /// <summary>
        /// Each row the provider returns is also written as one object[] record, timed separately.
        /// Rows the caller never reads are never cached, so the file holds every row only if the
        /// caller reads to the end.
        /// </summary>
        public bool Read()
        {
            if (reader == null)
                return false;
            readerStopwatch.Start();
            var result = reader.Read();
            if (result)
                countReads++;
            readerStopwatch.Stop();
            if (result && cachFileStream != null && formatter != null)
            {
                cacheStopWatch.Start();
                DbCacheSerializer.Write(formatter, GetValues());
                cacheStopWatch.Stop();
            }
            return result;
        }

        public object[] GetValues()
        {
            if (reader == null)
                return null;

            // This resolves to the DbReaderExtension overload, which allocates a new array on
            // every call, so rows never share an array.
            var values = reader.GetValues();
            return values;
        }

        public string GetString(int ordinal)
        {
            if (reader == null)
                return string.Empty;

            return reader.GetString(ordinal);
        }

        public int GetOrdinal(string columnName)
        {
            // With no reader it returns 0, which is the same value as the first column's ordinal.
            if (reader == null)
                return 0;
            return reader.GetOrdinal(columnName);
        }

        public object GetValue(int ordinal)
        {
            if (reader == null)
                return null;

            return reader.GetValue(ordinal);
        }

        public bool IsDBNull(int ordinal)
        {
            if (reader == null)
                return false;

            return reader.IsDBNull(ordinal);
        }

        public object this[int index]
        {
            get
            {
                if (reader == null)
                    return null;
                return reader[index];
            }
        }

        public object this[string name]
        {
            get
            {
                if (reader == null)
                    return null;
                return reader[name];
            }
        }
        #endregion

        #endregion
    }
}
