/*
 * Wraps one row of the review-policy assignment table around an entity object and moves that row
 * between the database and memory. Every column property reads and writes straight through to
 * Entity, and the static column arrays give the base class the column order for reads, inserts and
 * updates. InitRead fills the entity from a positional value array and marks the row Unchanged,
 * while InitNew stamps a new key and creation data and marks it Added. Saving picks insert or
 * update from DataRowState and runs the command through a parent collection object created on
 * first use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Container for one row of table APP_REVIEWPOLICYASSIGNMENT.<br/>
    /// Please don't change, because changes are overwritten after class build.
    /// </summary>
    [Serializable]
    [TableName("APP_REVIEWPOLICYASSIGNMENT", int.MaxValue)]
    public class AppReviewpolicyassignmentItemBase : DALItemBase, IDisposable, IAppReviewpolicyassignmentItem
    {
        #region Constants
        public new const long FILE_VERSION = 636458202512244463L;
        #endregion

        #region Insert, Update, Read

        /// <summary>
        /// Full column list in table order, returned by TableColumns; the read, insert and update
        /// lists below are checked against the same names.
        /// </summary>
        internal static string[] ColumnNames =
        {
            "SUID",
            "PolicySUID",
            "VariantSUID",
            "ProjectSUID",
            "ReviewerSUID",
            "RevisionSUID",
            "ActiveFrom",
            "ActiveTo",
            "Deactivated",
            "ISDELETED",
            "Flags",
            "DataTag",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER"
        };
        public override string[] TableColumns
        {
            get { return ColumnNames; }
        }

        /// <summary>
        /// Same 18 columns as ColumnNames, including the three creation columns, because an insert
        /// has to write the creation key, user, date and server that InitNew fills.
        /// </summary>
        internal static string[] InsertColumnNames =
        {
            "SUID",
            "PolicySUID",
            "VariantSUID",
            "ProjectSUID",
            "ReviewerSUID",
            "RevisionSUID",
            "ActiveFrom",
            "ActiveTo",
            "Deactivated",
            "ISDELETED",
            "Flags",
            "DataTag",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER"
        };
        public override string[] InsertTableColumns
        {
            get { return InsertColumnNames; }
        }

        /// <summary>
        /// Omits CREATECODE, CREATEDATE and CREATESERVER, so an update writes only these 15 columns
        /// and the creation audit data stays as first inserted.
        /// </summary>
        internal static string[] UpdateColumnNames =
        {
            "SUID",
            "PolicySUID",
            "VariantSUID",
            "ProjectSUID",
            "ReviewerSUID",
            "RevisionSUID",
            "ActiveFrom",
            "ActiveTo",
            "Deactivated",
            "ISDELETED",
            "Flags",
            "DataTag",
            "USERCODE",
            "USERDATE",
            "UserServer"
        };
        public override string[] UpdateTableColumns
        {
            get { return UpdateColumnNames; }
        }

        /// <summary>
        /// InitRead reads values by fixed index in exactly this order (SUID is 0, ActiveFrom 6,
        /// ISDELETED 9, USERDATE 13, CREATESERVER 17), so adding or reordering names here without
        /// changing those indexes would load values into the wrong properties.
        /// </summary>
        internal static string[] ReadColumnNames =
        {
            "SUID",
            "PolicySUID",
            "VariantSUID",
            "ProjectSUID",
            "ReviewerSUID",
            "RevisionSUID",
            "ActiveFrom",
            "ActiveTo",
            "Deactivated",
            "ISDELETED",
            "Flags",
            "DataTag",
            "USERCODE",
            "USERDATE",
            "UserServer",
            "CREATECODE",
            "CREATEDATE",
            "CREATESERVER"
        };
        public override string[] ReadTableColumns
        {
            get { return ReadColumnNames; }
        }

        /// <summary>
        /// Empty, so every Any check in InitRead finds no match and all 18 columns are loaded; a
        /// name listed here would make InitRead skip that column and keep the entity's current
        /// value, except ISDELETED, which is read without a check.
        /// </summary>
        internal static string[] OptionalColumnNames	=	new string[]	{
};
        #endregion Insert, Update, Read

        #region Table and class information
        internal static string cmsTableName = "APP_REVIEWPOLICYASSIGNMENT";
        public override string TableName
        {
            get { return cmsTableName; }
        }

        internal static string cmsTableOwner = "CRETA2";
        public override string TableOwner
        {
            get { return cmsTableOwner; }
        }

        internal static string cmsClassName = "AppReviewpolicyassignmentItemClass";
        public override string ClassName
        {
            get { return cmsClassName; }
        }
        #endregion Table and class information

        #region Constructors and Destructors
        /// <summary>
        /// Standard constructor for class AppReviewpolicyassignmentBase
        /// </summary>
        public AppReviewpolicyassignmentItemBase()
        {
        }

        /// <summary>
        /// Standard constructor for class AppReviewpolicyassignmentBase
        /// </summary>
        /// <param name="entity">AppReviewpolicyassignmentItemBase representing a DB row in APP_REVIEWPOLICYASSIGNMENT</param>
        public AppReviewpolicyassignmentItemBase(IAppReviewpolicyassignmentItem entity)
        {
            // Every property dereferences Entity, so a null argument makes the first later
            // property access throw NullReferenceException; the given entity replaces the default
            // one created by the property initializer.
            Entity	=	entity;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~AppReviewpolicyassignmentItemBase()
        {
            // Passes false so the dispose logic can tell finalization apart from an explicit
            // Dispose call.
            Dispose(false);
        }

        #endregion Constructors and Destructors

        #region Properties - ISuid
        public override string SUID
        {
            get { return ((ISuid)Entity).SUID; }
            // A null value is stored as an empty string; the other string setters below follow the
            // same rule, so values set through them are never null even when the source column
            // was.
            set { ((ISuid)Entity).SUID = value == null ? string.Empty : value; }
        }
        #endregion Properties - ISuid

        #region Properties and Methodes - IItemWithSkValue
        public override string SKValue
        {
            get
            {
                // This table has no secondary key value, so the getter and GetSKValue always
                // return null.
                return null;
            }
            set
            {
                // Because the setter throws, SetSKValue below also always throws
                // NotImplementedException.
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }
        }
        public override string GetSKValue()
        {
            return SKValue;
        }
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #endregion Properties and Methodes - IItemWithSkValue

        #region Properties - Column data

        public string PolicySUID
        {
            get { return Entity.PolicySUID; }
            set { Entity.PolicySUID = value == null ? string.Empty : value; }
        }

        public string VariantSUID
        {
            get { return Entity.VariantSUID; }
            set { Entity.VariantSUID = value == null ? string.Empty : value; }
        }

        public string ProjectSUID
        {
            get { return Entity.ProjectSUID; }
            set { Entity.ProjectSUID = value == null ? string.Empty : value; }
        }

        public virtual string ReviewerSUID
        {
            get { return Entity.ReviewerSUID; }
            set { Entity.ReviewerSUID = value == null ? string.Empty : value; }
        }

        public string RevisionSUID
        {
            get { return Entity.RevisionSUID; }
            set { Entity.RevisionSUID = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Kept as a DateTime here, although InitRead receives the column as a double and converts
        /// it.
        /// </summary>
        public virtual DateTime ActiveFrom
        {
            get { return Entity.ActiveFrom; }
            set { Entity.ActiveFrom = value; }
        }

        public virtual DateTime ActiveTo
        {
            get { return Entity.ActiveTo; }
            set { Entity.ActiveTo = value; }
        }

        public virtual bool Deactivated
        {
            get { return Entity.Deactivated; }
            set { Entity.Deactivated = value; }
        }

        public bool ISDELETED
        {
            get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }

        public int Flags
        {
            get { return Entity.Flags; }
            set { Entity.Flags = value; }
        }

        public string DataTag
        {
            get { return Entity.DataTag; }
            set { Entity.DataTag = value == null ? string.Empty : value; }
        }
        #endregion Properties - Column data

        #region Properties and Methodes - IUsercode
        public override string USERCODE
        {
            get { return ((IUsercode)Entity).USERCODE; }
            set { ((IUsercode)Entity).USERCODE = value == null ? string.Empty : value; }
        }

        #endregion Properties and Methodes - IUsercode

        #region Properties and Methodes - IUserdate
        /// <summary>
        /// Unlike ActiveFrom and ActiveTo, the audit dates stay doubles, filled from
        /// DAL_GetUserDateAsDouble or from the raw read value without conversion.
        /// </summary>
        public override double USERDATE
        {
            get { return ((IUserdate)Entity).USERDATE; }
            set { ((IUserdate)Entity).USERDATE = value; }
        }

        #endregion Properties and Methodes - IUserdate

        #region Properties and Methodes - IUserserver
        public override string USERSERVER
        {
            get { return ((IUserserver)Entity).USERSERVER; }
            set { ((IUserserver)Entity).USERSERVER = value == null ? string.Empty : value; }
        }

        #endregion Properties and Methodes - IUserserver

        #region Properties and Methodes - ICreatecode
        public override string CREATECODE
        {
            get { return ((ICreatecode)Entity).CREATECODE; }
            set { ((ICreatecode)Entity).CREATECODE = value == null ? string.Empty : value; }
        }

        #endregion Properties and Methodes - ICreatecode

        #region Properties and Methodes - ICreatedate
        public override double CREATEDATE
        {
            get { return ((ICreatedate)Entity).CREATEDATE; }
            set { ((ICreatedate)Entity).CREATEDATE = value; }
        }

        #endregion Properties and Methodes - ICreatedate

        #region Properties and Methodes - ICreateserver
        public override string CREATESERVER
        {
            get { return ((ICreateserver)Entity).CREATESERVER; }
            set { ((ICreateserver)Entity).CREATESERVER = value == null ? string.Empty : value; }
        }

        #endregion Properties and Methodes - ICreateserver

        #region Properties and Methodes - IEntityBase
        /// <summary>
        /// Row state is kept in the entity, so assigning a different Entity also changes whether
        /// the next save inserts, updates or does nothing.
        /// </summary>
        public override DataRowState DataRowState
        {
            get
            {
                return ((IEntityBase)Entity).DataRowState;
            }
            set
            {
                ((IEntityBase)Entity).DataRowState = value;
            }
        }
        public override bool HasChanged
        {
            get
            {
                return ((IEntityBase)Entity).HasChanged;
            }
            set
            {
                ((IEntityBase)Entity).HasChanged = value;
            }
        }
        public override void AcceptChanges()
        {
            ((IEntityBase)Entity).AcceptChanges();
        }
        #endregion Properties and Methodes - IEntityBase

        #region Properties - Entity

        /// <summary>
        /// Entity containing this row
        /// </summary>
        public IAppReviewpolicyassignmentItem Entity { get; set; } = new AppReviewpolicyassignmentEntity();

        /// <summary>
        /// gets a dummy parent to be able to call the parents functions
        /// for better understanding only
        /// creates one dummy per Item instance!
        /// </summary>
        protected AppReviewpolicyassignmentBase<AppReviewpolicyassignmentItemBase> DummyParent
        {
            // Built on first access and reused for the lifetime of this item; here it is used only
            // to run the insert and update commands with this item as the argument.
            get { return _dummyParent ?? (_dummyParent = new AppReviewpolicyassignmentBase<AppReviewpolicyassignmentItemBase>()); }
        }
        private AppReviewpolicyassignmentBase<AppReviewpolicyassignmentItemBase> _dummyParent;
        #endregion Properties - Entity

        #region Methods
        /// <summary>
        /// Refreshes only the last-change audit columns from the current user, server and time; the
        /// creation columns are left as they were.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE		= MDataAccesLayer.DAL_GetUserCode();
            USERSERVER		= MDataAccesLayer.DAL_GetUserServer("");
            USERDATE		= MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;

                // Added leads to an insert and Modified to an update; success means exactly one
                // affected row, so zero or several affected rows both report false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;

                    // Deletion is not supported here: a warning is logged and false is returned
                    // without any database command.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        return false;
                }
            }
            catch (Exception exception)
            {
                // Any exception from building or running the command is logged and swallowed, so
                // the caller sees only false.
                Log.Warn(exception);
            }

            // States without a case, such as Unchanged or Detached, fall through to here and
            // return false without running any command.
            return false;
        }
        /// <summary>
        /// Asynchronous twin of SaveItemWithoutParent with the same state cases and the same return
        /// rules; a change to one should be made to both.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        return false;
                }
            }
            catch (Exception exception)
            {
                Log.Warn(exception);
            }
            return false;
        }
        public override void InitNew()
        {
            // Keeps only the bits in 0x70 and then sets 0x08; for example 0x7F becomes 0x70 and
            // then 0x78. InitRead uses the same mask but sets 0x0A, so the two differ only in bit
            // 0x02.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;

            // A fresh key and the creation user, date and server come from the data access layer.
            SUID 		= MDataAccesLayer.DAL_GetSUID();
            CREATEDATE	= MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE	= MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER= MDataAccesLayer.DAL_GetUserServer("");

            // Copied after CREATEDATE is assigned, so a new row's change time equals its creation
            // time exactly.
            USERDATE	= CREATEDATE;
            // The literal "=" is stored for the change user and server on a new row, not the
            // values just fetched for the creation columns.
            USERCODE	= "=";
            USERSERVER	= "=";

            // Set last so that the next save of this item issues an insert.
            DataRowState = DataRowState.Added;
        }
        internal override void InitRead(object[] values)
        {
            // Each column is taken from its fixed position in values; with OptionalColumnNames
            // empty, every one of these checks passes and the column is assigned.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PolicySUID", StringComparison.OrdinalIgnoreCase)))
            {
                PolicySUID = values.Getstring(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("VariantSUID", StringComparison.OrdinalIgnoreCase)))
            {
                VariantSUID = values.Getstring(2);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProjectSUID = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ReviewerSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ReviewerSUID = values.Getstring(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("RevisionSUID", StringComparison.OrdinalIgnoreCase)))
            {
                RevisionSUID = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ActiveFrom", StringComparison.OrdinalIgnoreCase)))
            {
                // The column holds an OLE Automation date, whole days from the OA base date plus
                // the time of day as a fraction, so 1.5 gives noon on the day after the base date;
                // FromOADate throws ArgumentException for values outside its range.
                ActiveFrom = DateTime.FromOADate(values.Getdouble(6));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ActiveTo", StringComparison.OrdinalIgnoreCase)))
            {
                ActiveTo = DateTime.FromOADate(values.Getdouble(7));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Deactivated", StringComparison.OrdinalIgnoreCase)))
            {
                Deactivated = values.Getbool(8);
            }
            // Read without the optional-column check; GetNoNullBool01 is called with false as its
            // second argument, and any nonzero result marks the row deleted.
            ISDELETED = values.GetNoNullBool01(9, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = values.Getint(10);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = values.Getstring(11);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(12);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(13);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(14);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(15);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(16);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(17);
            }

            // Same mask as InitNew, but 0x0A is set instead of 0x08; for example 0x7F becomes 0x70
            // and then 0x7A.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0A;

            // AcceptChanges runs first and the state is then forced to Unchanged, so a save right
            // after a read runs no command and returns false.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion Methods
    }
}
