/*
 * Maps rows of the APP_LABELPROPERTY table to a label-property entity and saves single records
 * back. Every property forwards to the wrapped Entity, and string setters turn null into an empty
 * string. The column arrays tell the base class which names belong to full, insert, update and
 * read use. InitRead fills the entity by position from a row, and InitNew gives a new record its
 * SUID. Saving looks at DataRowState and runs an insert or update through a lazily created parent
 * collection, and it succeeds only when exactly one row is affected.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Linq;
using System.Data;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
   [Serializable()]
    [TableName("APP_LABELPROPERTY", Int32.MaxValue)]
	public class AppLabelpropertyItemBase : DALItemBase, System.IDisposable, IIsDeleted, IAppLabelpropertyItem,  ISuid, IEntityBase
	{
		#region local types

		/// <summary>
		/// Full list of 18 columns, including the USER* and CREATE* audit columns; the insert list
		/// below has the same 18 in the same order.
		/// </summary>
		internal static String[] ColumnNames = new String[]
		{ "SUID","LabelSUID","SoftwareVersionNr","ProliferationType","RegulatoryImpactID","SafetyImpactID","RTCLink","ISDELETED","DataTag","Flags","USERCODE","USERDATE","USERSERVER","CREATECODE","CREATEDATE","CREATESERVER","ProliferationCode","ValidationCode"};
		internal static String[] InsertColumnNames = new String[] { "SUID","LabelSUID","SoftwareVersionNr","ProliferationType","RegulatoryImpactID","SafetyImpactID","RTCLink","ISDELETED","DataTag","Flags","USERCODE","USERDATE","USERSERVER","CREATECODE","CREATEDATE","CREATESERVER","ProliferationCode","ValidationCode"};
        /// <summary>
        /// Drops CREATECODE, CREATEDATE and CREATESERVER (15 names), so an update leaves the
        /// creation audit values as they are.
        /// </summary>
        internal static String[] UpdateColumnNames = new String[] { "SUID","LabelSUID","SoftwareVersionNr","ProliferationType","RegulatoryImpactID","SafetyImpactID","RTCLink","ISDELETED","DataTag","Flags","USERCODE","USERDATE","USERSERVER","ProliferationCode","ValidationCode"};
        /// <summary>
        /// The order here must match the fixed indexes in InitRead (0 = SUID ... 7 = ISDELETED ...
        /// 11 = ValidationCode); reordering or inserting a name shifts every later value into the
        /// wrong property.
        /// </summary>
        internal static String[] ReadColumnNames = new String[] { "SUID","LabelSUID","SoftwareVersionNr","ProliferationType","RegulatoryImpactID","SafetyImpactID","RTCLink","ISDELETED","DataTag","Flags","ProliferationCode","ValidationCode" };

    /// <summary>
    /// Empty, so every guard in InitRead passes and all 12 read columns are assigned; listing a
    /// name here skips that assignment and leaves the entity's current value.
    /// </summary>
    internal static String[] OptionalColumnNames = new String[] { };
        #endregion local types

		public override String[] TableColumns
		{
			get { return ColumnNames; }
		}
		public override String[] InsertTableColumns
		{
			get { return InsertColumnNames; }
		}
		public override String[] UpdateTableColumns
		{
			get { return UpdateColumnNames; }
		}
		public override String[] ReadTableColumns
		{
			get { return ReadColumnNames; }
		}
		public override string TableName
		{
			get
			{
				return cmsTableName;
			}
		}
		public override string TableOwner
		{
			get
			{
				return cmsTableOwner;
			}
		}
		public override string ClassName
		{
			get
			{
				return cmsClassName;
			}
		}

		#region construction, destruction
		public AppLabelpropertyItemBase() : base()
		{
		}

		/// <summary>
		/// The property initializer has already created a default entity by the time this runs; it
		/// is replaced by the one passed in, so later reads and writes go to the caller's object.
		/// </summary>
		public AppLabelpropertyItemBase(IAppLabelpropertyItem entity)
		{
			Entity = entity;
		}
		
		/// <summary>
		/// Passes false to the base dispose routine, the usual flag for a finalizer call.
		/// </summary>
		~AppLabelpropertyItemBase()
		{
			Dispose(false);
		}
		#endregion construction, destruction

		#region persistency
		/// <summary>
		/// Starts as a fresh entity so an item built with the parameterless constructor can be used
		/// at once; swapping it redirects every property below, row state included.
		/// </summary>
		public IAppLabelpropertyItem Entity { get; set; } = new AppLabelPropertyEntity();
		#endregion persitency

        #region SKValue access

        public override String SUID
        {
            get => Entity.SUID;
            // A null SUID is stored as an empty string rather than null.
            set => Entity.SUID = value ?? String.Empty;
        }

        /// <summary>
        /// No SK column exists for this table: reads give null and any write throws.
        /// </summary>
        public override String SKValue
		{

			 get
			{
				return null;
			 }

			 set
			{
				throw new NotImplementedException("Column is readonly and cannot be set!");
			}
		}

		public override String GetSKValue()
		{
			return SKValue;
		}

		/// <summary>
		/// Throws NotImplementedException for every value, because the setter it calls throws.
		/// </summary>
		public override void SetSKValue(String value)
		{
			 SKValue = value;
		}
        #endregion SKValue access

        #region DALPropertyAccess
        public String LabelSUID
        {
            get => Entity.LabelSUID;
            set => Entity.LabelSUID = value ?? String.Empty;
        }

        public String SoftwareVersionNr
        {
            get => Entity.SoftwareVersionNr;
            set => Entity.SoftwareVersionNr = value ?? String.Empty;
        }

        public String ProliferationType
        {
            get => Entity.ProliferationType;
            set => Entity.ProliferationType = value ?? String.Empty;
        }

        /// <summary>
        /// Integer and boolean properties pass values through without null handling.
        /// </summary>
        public Int32 RegulatoryImpactID
        {
            get => Entity.RegulatoryImpactID;
            set => Entity.RegulatoryImpactID = value;
        }

        public Int32 SafetyImpactID
        {
            get => Entity.SafetyImpactID;
            set => Entity.SafetyImpactID = value;
        }

        public String RTCLink
        {
            get => Entity.RTCLink;
            set => Entity.RTCLink = value ?? String.Empty;
        }

        public Boolean ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        public String DataTag
        {
            get => Entity.DataTag;
            set => Entity.DataTag = value ?? String.Empty;
        }

        public Int32 Flags
        {
            get => Entity.Flags;
            set => Entity.Flags = value;
        }

        public String ProliferationCode
        {
            get => Entity.ProliferationCode;
            set => Entity.ProliferationCode = value ?? String.Empty;
        }

        public String ValidationCode
        {
            get => Entity.ValidationCode;
            set => Entity.ValidationCode = value ?? String.Empty;
        }

        /// <summary>
        /// Row state and change flag live on the entity, so they move with it when Entity is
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
        #endregion DALPropertyAccess

        public override void AcceptChanges() => Entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
        }

        private AppLabelpropertyBase<AppLabelpropertyItemBase> _dummyParent;

        /// <summary>
        /// Created on first save and reused; it is only used here to run the insert or update
        /// command for this one item.
        /// </summary>
        protected AppLabelpropertyBase<AppLabelpropertyItemBase> DummyParent
        {
            get { return _dummyParent ?? (_dummyParent = new AppLabelpropertyBase<AppLabelpropertyItemBase>()); }
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row, so an update that
        /// matches 0 rows gives false. Deleted, Unchanged and Detached states return false. Any
        /// exception is logged as a warning and returns false instead of reaching the caller.
        /// </summary>
        protected override bool SaveItemWithoutParent()
		{
		try
            {
                int rc;

                switch (DataRowState)
                {
                    case DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;

                    default:
                        break;
                }
            }
            catch (Exception exc)
		    {
		    	Log.Warn(exc);
			}

			return false;
        }

        /// <summary>
        /// Async counterpart with the same rules; exceptions from the awaited commands are caught,
        /// logged and turned into false.
        /// </summary>
        protected override async System.Threading.Tasks.Task<bool> SaveItemWithoutParentAsync()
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
                        break;

                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
            }

            return false;
        }
        

        public override void InitNew()
		{
		// 112 is binary 01110000, so this keeps bits 4 to 6 and clears the rest; for example 255
		// becomes 112, and setting bit 3 below makes it 120.
		mbBooleanData &= 112;
		mbBooleanData |= (byte)(8); 
            // The id is assigned before the state becomes Added, so the insert that follows
            // carries it.
            SUID=MDataAccesLayer.DAL_GetSUID();
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// values holds one row in ReadColumnNames order; each getter reads by fixed index.
		/// </summary>
		internal override void InitRead(object[] values)
		{
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
			    SUID=values.Getstring(0); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("LabelSUID", StringComparison.OrdinalIgnoreCase)))
            {
			    LabelSUID=values.Getstring(1); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareVersionNr", StringComparison.OrdinalIgnoreCase)))
            {
			    SoftwareVersionNr=values.Getstring(2); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProliferationType", StringComparison.OrdinalIgnoreCase)))
            {
			    ProliferationType=values.Getstring(3); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("RegulatoryImpactID", StringComparison.OrdinalIgnoreCase)))
            {
			    RegulatoryImpactID=values.Getint(4); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SafetyImpactID", StringComparison.OrdinalIgnoreCase)))
            {
			    SafetyImpactID=values.Getint(5); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("RTCLink", StringComparison.OrdinalIgnoreCase)))
            {
			    RTCLink=values.Getstring(6); 
            }
			// Not guarded by OptionalColumnNames; a nonzero result from GetNoNullBool01 (default
			// false) becomes true.
			ISDELETED=values.GetNoNullBool01(7, false)!=0;

            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
			    DataTag=values.Getstring(8); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
			    Flags=values.Getint(9); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProliferationCode", StringComparison.OrdinalIgnoreCase)))
            {
			    ProliferationCode=values.Getstring(10); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ValidationCode", StringComparison.OrdinalIgnoreCase)))
            {
			    ValidationCode=values.Getstring(11); 
            }
        // Same mask as InitNew, then sets bits 1 and 3 (2 + 8 = 10); for example 255 becomes 112,
        // then 122.
        mbBooleanData &= 112;
		mbBooleanData |= 2 + 8;
		// Runs after all assignments so that whatever change state they left on the entity is
		// cleared; the record then counts as Unchanged, and a save without edits returns false.
		AcceptChanges();
		DataRowState = DataRowState.Unchanged;
		}

		#region constants
		/// <summary>
		/// Matches the TableName attribute on the class and is what the TableName property returns.
		/// </summary>
		internal static string cmsTableName = "APP_LABELPROPERTY";
		/// <summary>
		/// Returned by TableOwner.
		/// </summary>
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppLabelpropertyItemClass";

		#endregion constants
	}
}
