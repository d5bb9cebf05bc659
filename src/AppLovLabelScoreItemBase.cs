/*
 * Maps rows of the APP_LOV_LABELSCORE table to an item whose properties all read and write one
 * IAppLovLabelScoreItem entity. InitRead fills the entity from a value array ordered like
 * ReadColumnNames and leaves the row Unchanged. InitNew stamps the id, the creator and the
 * timestamps, and marks the row Added. Saving switches on the row state and passes the item to a
 * lazily built AppLovLabelScoreBase helper, which runs an insert with InsertColumnNames or an
 * update with UpdateColumnNames. A save succeeds only when exactly one row is affected; deleted
 * rows are only logged.
 */
#region Using

using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

#endregion

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The item holds no column data of its own: each mapped property forwards to Entity, so two
    /// items built on the same entity share their values.
    /// </summary>
    [Serializable]
    [TableName("APP_LOV_LABELSCORE", int.MaxValue)]
    public class AppLovLabelScoreItemBase : DALItemBase, IAppLovLabelScoreItem
    {
        /// <summary>
        /// These return the static arrays below, so every instance hands out the same array
        /// objects, and changing one array changes it for all items.
        /// </summary>
        public override string[] TableColumns => ColumnNames;
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName
        {
            get { return cmsTableName; }
        }

        public override string TableOwner
        {
            get { return cmsTableOwner; }
        }

        public override string ClassName
        {
            get { return cmsClassName; }
        }

        /// <summary>
        /// This helper is created on the first access to DummyParent and then reused for every
        /// later save of this item.
        /// </summary>
        private AppLovLabelScoreBase<AppLovLabelScoreItemBase> _dummyParent;

        protected AppLovLabelScoreBase<AppLovLabelScoreItemBase> DummyParent
        {
            get { return _dummyParent ?? (_dummyParent = new AppLovLabelScoreBase<AppLovLabelScoreItemBase>()); }
        }

        /// <summary>
        /// The default entity lets a parameterless item be filled by InitRead or InitNew; the other
        /// constructor swaps in an existing entity instead.
        /// </summary>
        public IAppLovLabelScoreItem Entity { get; set; } = new AppLovLabelScoreEntity();

        #region Constructors

        public AppLovLabelScoreItemBase() { }

        public AppLovLabelScoreItemBase(IAppLovLabelScoreItem entity)
        {
            Entity = entity;
        }
        #endregion // Constructors

        /// <summary>
        /// The finalizer calls Dispose(false), the usual path for cleanup that was not done by an
        /// explicit Dispose call.
        /// </summary>
        ~AppLovLabelScoreItemBase()
        {
            Dispose(false);
        }

        #region IDALItem Members
        public override string SUID
        {
            get { return Entity.SUID; }
            // A null value is stored as an empty string, and the other string setters below do the
            // same; the int, bool and double setters pass their value through unchanged.
            set { Entity.SUID = value ?? string.Empty; }
        }

        public override string SKValue
        {
            // The getter always returns null and the setter always throws, so SetSKValue throws on
            // every call while GetSKValue returns null.
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        public override string GetSKValue()
        {
            return SKValue;
        }
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }
        #endregion // IDALItem Members

        #region Properties
        public string DATATAG
        {
            get { return Entity.DATATAG; }
            set { Entity.DATATAG = value ?? string.Empty; }
        }
        public string DESCRIPTION
        {
            get { return Entity.DESCRIPTION; }
            set { Entity.DESCRIPTION = value ?? string.Empty; }
        }
        public int DISPLAYFLAGS
        {
            get { return Entity.DISPLAYFLAGS; }
            set { Entity.DISPLAYFLAGS = value; }
        }
        /// <summary>
        /// FLAGSInt is the property filled from the FLAGS column, read at index 3 in InitRead.
        /// </summary>
        public int FLAGSInt
        {
            get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }
        public int FORMATFLAGS
        {
            get { return Entity.FORMATFLAGS; }
            set { Entity.FORMATFLAGS = value; }
        }
        public bool ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }
        public string Name
        {
            get { return Entity.Name; }
            set { Entity.Name = value ?? string.Empty; }
        }
        public int NEXTSCOREID
        {
            get { return Entity.NEXTSCOREID; }
            set { Entity.NEXTSCOREID = value; }
        }
        public int SCOREID
        {
            get { return Entity.SCOREID; }
            set { Entity.SCOREID = value; }
        }
        public override string USERCODE
        {
            get { return Entity.USERCODE; }
            set { Entity.USERCODE = value ?? string.Empty; }
        }
        public override double USERDATE
        {
            get { return Entity.USERDATE; }
            set { Entity.USERDATE = value; }
        }
        public override string CREATECODE
        {
            get { return Entity.CREATECODE; }
            set { Entity.CREATECODE = value ?? string.Empty; }
        }
        public override double CREATEDATE
        {
            get { return Entity.CREATEDATE; }
            set { Entity.CREATEDATE = value; }
        }
        #endregion // Properties

        #region IEntityBase Interface
        /// <summary>
        /// The row state and change flag live on the entity, so they follow it when Entity is
        /// replaced.
        /// </summary>
        public override System.Data.DataRowState DataRowState
        {
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        public override bool HasChanged
        {
            get => Entity.HasChanged;
            set => Entity.HasChanged = value;
        }

        public override void AcceptChanges()
            => Entity.AcceptChanges();

        #endregion

        #region Internal Methods
        // Suppress "this." warnings
#pragma warning disable IDE0003

        protected override void SetModifiedValues()
        {
            // This stamps the current user and time into USERCODE and USERDATE, the last-change
            // columns that UpdateColumnNames writes.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Only Added and Modified reach the database. Deleted logs a warning, and
                // Unchanged, Detached or any other state falls through to return false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = DummyParent.ExecuteInsertCommand(this);
                        // The insert counts as a success only when exactly one row is affected; 0
                        // rows, or more than one, returns false.
                        return rc == 1;
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failing insert or update never throws out of this method: the exception is
                // logged and the method returns false.
                Log.Warn(ex);
            }
            return false;
        }
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // This mirrors SaveItemWithoutParent step for step, awaiting the async insert and
                // update calls; it has the same one-row success rule and also catches and logs
                // exceptions.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }

        // Unsuppress "this." warnings
#pragma warning restore IDE0003

        public override void InitNew()
        {
            // The flag bits are updated with arithmetic only: the 0x70 bits are kept, every other
            // bit is cleared, and 8 is set. For example, 0x7F becomes 0x78 and 0x05 becomes 0x08.
            mbBooleanData = (mbBooleanData & 0x70) | 8;

            SUID = MDataAccesLayer.DAL_GetSUID();
            // The date is read once and copied into USERDATE, so the creation time and the
            // last-change time of a new row are the same value.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            // USERCODE gets a fixed one-character value here, unlike CREATECODE, which gets the
            // current user code.
            USERCODE = "=";

            // Initial row state
            DataRowState = DataRowState.Added;
        }

        // Initializes all fields and properties in Read-Only-Mode
        internal override void InitRead(object[] values)
        {
            // dbNull is mapped to default .NET values
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
                DATATAG = values.Getstring(0);
            // OptionalColumnNames is empty, so every one of these checks passes and all 14
            // positions are read. The indexes 0 to 13 must follow the order of ReadColumnNames,
            // which leaves out CREATESERVER and USERSERVER.
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe(values.Getstring(1));
            if (!OptionalColumnNames.Any(p => p.Equals("DISPLAYFLAGS", StringComparison.OrdinalIgnoreCase)))
                DISPLAYFLAGS = values.Getint(2);
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(3);
            if (!OptionalColumnNames.Any(p => p.Equals("FORMATFLAGS", StringComparison.OrdinalIgnoreCase)))
                FORMATFLAGS = values.Getint(4);
            // ISDELETED is read without the optional-column check. The value at index 5, with
            // false as the default, becomes true whenever the returned number is not 0.
            ISDELETED = values.GetNoNullBool01(5, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
                Entity.SetName_Unsafe(values.Getstring(6));
            if (!OptionalColumnNames.Any(p => p.Equals("NEXTSCOREID", StringComparison.OrdinalIgnoreCase)))
                NEXTSCOREID = values.Getint(7);
            if (!OptionalColumnNames.Any(p => p.Equals("SCOREID", StringComparison.OrdinalIgnoreCase)))
                SCOREID = values.Getint(8);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(11);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(12);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(13);

            // Make sure mustbe flags are set to true
            mbBooleanData = (mbBooleanData & 0x70) | 10;

            // Propagate current row state
            AcceptChanges();

            // The state is set to Unchanged explicitly after AcceptChanges, so saving a freshly
            // read item matches neither Added nor Modified and returns false until its row state
            // changes.
            DataRowState = DataRowState.Unchanged;
        }
        #endregion // Internal Methods

        #region Internal Data
        // static field initialization
        // ReSharper disable InconsistentNaming

        // The names of the mapped table columns (in db order)
        internal static string[] ColumnNames =
        {
#pragma warning disable CA1861

            "DATATAG",
            "DESCRIPTION",
            "DISPLAYFLAGS",
            "FLAGS",
            "FORMATFLAGS",
            "ISDELETED",
            "NAME",
            "NEXTSCOREID",
            "SCOREID",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
#pragma warning restore CA1861
        };

        /// <summary>
        /// Inserts write all 16 columns, the creation columns included.
        /// </summary>
        internal static string[] InsertColumnNames =
        {
#pragma warning disable CA1861

            "DATATAG",
            "DESCRIPTION",
            "DISPLAYFLAGS",
            "FLAGS",
            "FORMATFLAGS",
            "ISDELETED",
            "NAME",
            "NEXTSCOREID",
            "SCOREID",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
#pragma warning restore CA1861
        };

        /// <summary>
        /// Updates leave out CREATECODE, CREATEDATE and CREATESERVER, so the creation stamp set by
        /// InitNew is kept after the first insert.
        /// </summary>
        internal static string[] UpdateColumnNames =
        {
#pragma warning disable CA1861

            "DATATAG",
            "DESCRIPTION",
            "DISPLAYFLAGS",
            "FLAGS",
            "FORMATFLAGS",
            "ISDELETED",
            "NAME",
            "NEXTSCOREID",
            "SCOREID",
            "SUID",
            "USERCODE",
            "USERDATE",
            "USERSERVER"
#pragma warning restore CA1861
        };

        /// <summary>
        /// The position of each name here is the index that InitRead uses for that column;
        /// reordering this list without changing InitRead would put values into the wrong
        /// properties.
        /// </summary>
        internal static string[] ReadColumnNames =
        {
#pragma warning disable CA1861

            "DATATAG",
            "DESCRIPTION",
            "DISPLAYFLAGS",
            "FLAGS",
            "FORMATFLAGS",
            "ISDELETED",
            "NAME",
            "NEXTSCOREID",
            "SCOREID",
            "SUID",
            "CREATECODE",
            "CREATEDATE",
            "USERCODE",
            "USERDATE"
#pragma warning restore CA1861
        };

        /// <summary>
        /// A column named here would be skipped by InitRead and keep its current value; the list is
        /// empty, so no column is skipped.
        /// </summary>
        internal static string[] OptionalColumnNames =
        {
#pragma warning disable CA1861

#pragma warning restore CA1861
        };


        // ReSharper restore InconsistentNaming

        // Tablename
        internal static string cmsTableName = "APP_LOV_LABELSCORE";
        /// <summary>
        /// TableOwner returns this value and TableName returns cmsTableName; both are static, so
        /// all instances share them.
        /// </summary>
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovLabelScoreItemC";

        #endregion // Internal Data

    }
}
