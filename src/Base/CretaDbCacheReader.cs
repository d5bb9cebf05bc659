/*
 * Replays a query result from a cache file written by the database reader, through the same reader
 * interface. The constructor opens the file, checks the start marker string and loads the
 * column-name array. Each Read then decodes one object[] row into currentRecord, which the
 * accessors index into. With no file name, a missing file or a wrong header, Connected is false
 * and the stream is closed, so Read returns false. Dispose writes a trace entry with the read
 * count and closes the stream.
 */
using System;
using System.IO;
using System.Reflection;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Database.XDAL.Handler;
using SELRIREN.CRETA.IO.BasicIO;
using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public class CretaDbCacheReader : ICretaDbReader
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string ContextName { get; private set; }
        public bool Connected { get; private set; }
        public string Statement { get; private set; }

        /// <summary>
        /// This is true for any open, non-empty file, including one that holds only the header and
        /// the end marker, so it does not prove that a data row exists.
        /// </summary>
        public bool HasRows
        {
            get
            {
                if (reader == null)
                    return false;
                return cachFileStream.Length > 0;
            }
        }

        private BinaryReader reader = null;
        private string CacheFileName;
        private string[] ColumnNames;
        private Stream cachFileStream = null;
        /// <summary>
        /// Counts every call to Read, including the final one that returns false. Dispose reports
        /// it.
        /// </summary>
        private int countReads = 0;
        private DateTimeOffset startTime;
        /// <summary>
        /// Set by each Read; it is null after the end marker has been read.
        /// </summary>
        private object[] currentRecord;

        /// <summary>
        /// An empty cacheFileName makes OpenFromCache fail at once, so the reader starts
        /// disconnected.
        /// </summary>
        public CretaDbCacheReader(string statement, string contextName, string cacheFileName = "")
        {
            startTime = DateTimeOffset.Now;
            Statement = statement;
            CacheFileName = cacheFileName;
            ContextName = contextName;
            var success = OpenFromCache();
            if (success)
            {
                Connected = true;
            }
            else
            {
                Close();
                Connected = false;
            }
        }

        /// <summary>
        /// Returns true only when the first value decodes to the start marker, which leaves the
        /// stream positioned at the first row. On a mismatch it returns false without deleting the
        /// file, and the constructor then closes the stream.
        /// </summary>
        private bool OpenFromCache()
        {
            if (string.IsNullOrEmpty(CacheFileName))
            {
                return false;
            }

            if (!File.Exists(CacheFileName))
                return false;

            try
            {
                cachFileStream = CretaIOInterface.CFileStream(CacheFileName, FileMode.Open, FileAccess.Read,
                    FileShare.Read);
                reader = new BinaryReader(cachFileStream);
                var startSting = DbCacheSerializer.Read(reader).ToString();
                if (startSting != "CRETA DB CACHE FILE START")
                    return false;
                // If the second value is not a string array, ColumnNames stays null and GetOrdinal
                // then returns 0.
                ColumnNames = DbCacheSerializer.Read(reader) as string[];
                return true;
            }
            catch (Exception e)
            {
                // On any error while opening or decoding the header, it logs, closes the stream
                // and deletes the cache file, so the damaged file is not replayed again. It
                // rethrows only when the handler flag asks for it.
                Log.Warn($"File name: {CacheFileName}", e);
                if (cachFileStream != null)
                {
                    cachFileStream.Dispose();
                    cachFileStream = null;
                }

                if (File.Exists(CacheFileName))
                    File.Delete(CacheFileName);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }

                return false;
            }
        }

        public void Dispose()
        {
            // The trace is written before Close, so it still receives the open stream.
            ISDDatabase.DALSQLTrace($"{ContextName}.CacheRead", startTime, Statement, countReads, cachFileStream);
            Close();
        }

        private void Close()
        {
            if (cachFileStream != null)
                cachFileStream.Dispose();
            cachFileStream = null;
            reader = null;
            Connected = false;
        }


        #region

        /// <summary>
        /// The end of the stream is detected from the position before decoding. The trailing
        /// end-marker string decodes to a non-array, so the as-cast yields null and Read returns
        /// false, which treats the marker as the end of the data. A decoding error is logged and
        /// traced, then rethrown or reported as false depending on the handler flag.
        /// </summary>
        public bool Read()
        {
            countReads++;
            try
            {
                if (cachFileStream == null)
                    return false;
                if (cachFileStream.Position >= cachFileStream.Length)
                    return false;
                currentRecord = DbCacheSerializer.Read(reader) as object[];
                return currentRecord != null;
            }
            catch (Exception e)
            {
                Log.Warn(e);
                ISDDatabase.DALSQLTrace($"{ContextName}.CacheRead Error:", startTime, e.Message, countReads,
                    cachFileStream);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return false;
            }
        }

        public object[] GetValues()
        {
            return currentRecord;
        }

        /// <summary>
        /// Returns an empty string before the first row and after the end. A DBNull value also
        /// gives an empty string through ToString.
        /// </summary>
        public string GetString(int ordinal)
        {
            if (currentRecord == null)
                return string.Empty;
            return currentRecord[ordinal].ToString();
        }

        /// <summary>
        /// Uses an exact, case-sensitive match against the column names from the header. With no
        /// names loaded, it returns 0.
        /// </summary>
        public int GetOrdinal(string columnName)
        {
            if (ColumnNames == null)
                return 0;
            return ColumnNames.FindIndexExtended(0, m => m == columnName);
        }

        /// <summary>
        /// Values come back as decoded, with the types Write saw, or as strings for types it
        /// flattened.
        /// </summary>
        public object GetValue(int ordinal)
        {
            if (reader == null)
                return null;

            return currentRecord[ordinal];
        }

        public bool IsDBNull(int ordinal)
        {
            if (reader == null)
                return false;
            // This is a reference comparison with DBNull.Value, so a value stored as Null counts
            // as not DBNull.
            return currentRecord[ordinal] == DBNull.Value;
        }

        public object this[int index]
        {
            get
            {
                if (reader == null)
                    return null;
                return currentRecord[index];
            }
        }

        public object this[string name]
        {
            get
            {
                if (reader == null)
                    return null;
                return currentRecord[GetOrdinal(name)];
            }
        }

        #endregion
    }


}
