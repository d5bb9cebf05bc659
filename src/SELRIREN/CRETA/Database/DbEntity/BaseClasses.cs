/*
 * The base of the entities that hold a row's values, the base of those whose table has the
 * key and audit columns most tables share, and the copier that moves a row's values from one
 * entity onto another.
 */
using System.Data;
using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.BaseClasses
{
    public abstract class EntityBase : IEntityBase
    {
        public DataRowState DataRowState { get; set; } = DataRowState.Detached;

        public bool HasChanged { get; set; }

        public void AcceptChanges()
        {
            DataRowState = DataRowState.Unchanged;
            HasChanged = false;
        }

        /// <summary>
        /// Called by the column setters: an unchanged row becomes Modified.
        /// </summary>
        protected void SetModified()
        {
            if (DataRowState == DataRowState.Unchanged)
                DataRowState = DataRowState.Modified;
            HasChanged = true;
        }
    }

    /// <summary>
    /// The SUID key and the columns that say who created and last changed the row, and when.
    /// </summary>
    public abstract class AuditEntityBase : EntityBase
    {
        private string _suid = string.Empty;
        private string _createcode = string.Empty;
        private double _createdate;
        private string _usercode = string.Empty;
        private double _userdate;

        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string CREATECODE { get => _createcode; set { _createcode = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
        public string USERCODE { get => _usercode; set { _usercode = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
    }

    public static class EntityCopier<T> where T : EntityBase
    {
        /// <summary>
        /// Copies every public property that can be read and written.
        /// </summary>
        public static void CopyEntityProperties(T source, T destination)
        {
            foreach (var property in source.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                property.SetValue(destination, property.GetValue(source));
        }
    }
}
