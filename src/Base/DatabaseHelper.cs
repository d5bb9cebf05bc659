/*
 * Maps CLR property types to the DbType that a command parameter is declared with, so a parameter
 * can be typed from the property it carries.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    /// <summary>
    /// Only the listed types resolve, so a type such as float? or byte? is absent: the dictionary
    /// indexer throws KeyNotFoundException for it, and TryGetValue is needed to fall back. A plain
    /// bool maps to Int64, while bool? maps to Boolean.
    /// </summary>
    public static class DatabaseHelper
    {
        /// <summary>
        /// The parameter type of a property type; an enum property is looked up as System.Enum.
        /// </summary>
        public static readonly Dictionary<Type, DbType> dTypeToDbType = new Dictionary<Type, DbType>
        {
            { typeof(string), DbType.String },
            { typeof(bool), DbType.Int64 },
            { typeof(bool?), DbType.Boolean },
            { typeof(byte), DbType.Byte },
            { typeof(short), DbType.Int16 },
            { typeof(short?), DbType.Int16 },
            { typeof(int), DbType.Int32 },
            { typeof(int?), DbType.Int32 },
            { typeof(long), DbType.Int64 },
            { typeof(long?), DbType.Int64 },
            { typeof(Enum), DbType.Int32 },
            { typeof(float), DbType.Single },
            { typeof(double), DbType.Double },
            { typeof(double?), DbType.Double },
            { typeof(decimal), DbType.Decimal },
            { typeof(decimal?), DbType.Decimal },
            { typeof(DateTime), DbType.DateTime },
            { typeof(DateTime?), DbType.DateTime },
            { typeof(Guid), DbType.Guid },
            { typeof(byte[]), DbType.Binary },
        };
    }
}
