/*
 * Attaches a table name, with an optional hierarchy order that defaults to int.MaxValue, to a
 * class and reads it back through reflection, including inherited attributes. The generic lookup
 * returns the name as written, while the Type lookup upper-cases it. Both return null when the
 * attribute is absent.
 */
using System;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableName : Attribute
    {
        public string Name { get; }
        public int HierarchyOrder { get; }

        public TableName(string name, int hierarchyOrder = int.MaxValue)

        {
            Name = name;
            HierarchyOrder = hierarchyOrder;
        }

        public static string GetTableName<tt>()
        {
            var attribute = typeof(tt).GetCustomAttributes(typeof(TableName), true).FirstOrDefault() as TableName;
            return attribute?.Name;
        }

        public static string GetTableName(Type type)
        {
            var attribute = type.GetCustomAttributes(typeof(TableName), true).FirstOrDefault() as TableName;
            return attribute?.Name.ToUpper();
        }
    }
}
