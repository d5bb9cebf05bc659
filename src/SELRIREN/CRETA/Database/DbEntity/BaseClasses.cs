/*
 * The base of the entities that hold a row's values, and the copier that moves a row's
 * values from one entity onto another.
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
