/*
 * Sizes the rows an Oracle reader fetches at once.
 */
using System;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public static class DatabaseUtils
    {
        /// <summary>
        /// The bytes fetched per round trip.
        /// </summary>
        private const long FetchBytes = 1024 * 1024;

        /// <summary>
        /// A fetch size of about one megabyte worth of rows, at least one row.
        /// </summary>
        public static long CalculateFetchSize(long rowSize)
        {
            var row = Math.Max(rowSize, 1);
            return Math.Max(FetchBytes / row, 1) * row;
        }
    }
}
