/*
 * The row reader the data layer reads through: a live query (CretaDbReader) or its replay from a
 * cache file (CretaDbCacheReader).
 */
using System;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public interface ICretaDbReader : IDisposable
    {
        bool Connected { get; }
        string ContextName { get; }
        bool HasRows { get; }
        bool Read();
        object[] GetValues();
        string GetString(int ordinal);
        int GetOrdinal(string columnName);
        object GetValue(int ordinal);
        bool IsDBNull(int ordinal);
        object this[int index] { get; }
        object this[string name] { get; }
    }
}
