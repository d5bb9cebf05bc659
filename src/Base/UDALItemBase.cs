/*
 * UDALItemBase gives every abstract member of DALItemBase an inert default. Get-only
 * auto-properties such as ClassName, TableName, TableOwner and the column arrays are never
 * assigned here, so they stay null. Settable ones such as SKValue, SUID, HasChanged and
 * DataRowState only store what they are given. The change-tracking and initialisation methods do
 * nothing, and both save methods report false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Xml.Serialization;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public class UDALItemBase : DALItemBase
    {
        public override string ClassName
        {
            get;
        }

        public override string SKValue
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null even after SKValue has been set, because it does not read that property.
        /// </summary>
        public override string GetSKValue()
        {
            return null;
        }

        /// <summary>
        /// Discards the value. SKValue is left as it was.
        /// </summary>
        public override void SetSKValue(string value)
        {
        }

        public override DataRowState DataRowState
        {
            get;
            set;
        }

        public override void AcceptChanges()
        {
        }

        public override string SUID
        {
            get;
            set;
        }

        public override bool HasChanged
        {
            get;
            set;
        }

        protected override void SetModifiedValues()
        {
            
        }

        public override string TableName
        {
            get;
        }

        public override string[] TableColumns
        {
            get;
        }

        public override string[] InsertTableColumns
        {
            get;
        }

        public override string[] UpdateTableColumns
        {
            get;
        }

        public override string[] ReadTableColumns
        {
            get;
        }

        public override string TableOwner
        {
            get;
        }

        protected override bool SaveItemWithoutParent()
        {
            // Always reports that nothing was saved.
            return false;
            
        }

        protected override async System.Threading.Tasks.Task<bool> SaveItemWithoutParentAsync()
        {
            // Gives the same false result as the synchronous version, but through Task.Run, so the
            // result comes from a thread-pool task.
            return await System.Threading.Tasks.Task.Run(() => false);
        }

        /// <summary>
        /// Overridden
        /// </summary>
        public override void InitNew()
        {
        }

        internal override void InitRead(object[] values)
        {
        }
    }
}
