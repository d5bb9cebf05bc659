/*
 * Maps one row of a calibration BOM label table onto an entity object and saves that row without a
 * parent collection. Every column property reads and writes through `Entity`, so the entity holds
 * the row's values and its change state. `InitNew` stamps a new row as Added, and `InitRead` fills
 * a row from a positional value array and marks it Unchanged. `SaveItemWithoutParent` and its
 * async twin then pick an insert or an update from `DataRowState` and run it through a lazily
 * created collection object. The static column arrays define the positions `InitRead` relies on
 * and the columns each command includes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using System.Data.SQLite;
using System.Threading.Tasks;
using System.Linq;
using System.Xml.Serialization;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Row item bound to the `APP_CALBOMLABEL` table through the attribute and `TableName`. Each
    /// row value lives in `Entity`, not in fields of this class.
    /// </summary>
    [Serializable]
	[TableName("APP_CALBOMLABEL", Int32.MaxValue)]
	public class AppCalbomlabelItemBase : DALItemBase, IAppCalbomlabelItem
	{
		/// <summary>
		/// Backing field for `DummyParent`. It stays null until the first save needs a collection
		/// to run commands through.
		/// </summary>
		private AppCalbomlabelBase<AppCalbomlabelItemBase> _dummyParent;

		/// <summary>
		/// Starts as a fresh entity so a parameterless instance can be used at once. Replacing it
		/// swaps every column value and the change state at the same time, because all those
		/// properties delegate to it.
		/// </summary>
		public IAppCalbomlabelItem Entity { get; set; } = new AppCalbomlabelEntity();

		/// <summary>
		/// Pass-through to the entity. No column array lists this property and `InitRead` never
		/// assigns it, so database reads and writes driven by those arrays leave it alone.
		/// </summary>
		public virtual bool OBDImpact
		{
			get { return Entity.OBDImpact; }
			set { Entity.OBDImpact = value; }
		}

        /// <summary>
        /// Base-class hooks that hand out the static arrays below. The base class gets the
        /// all-column, insert, update and read lists from this class without knowing its table.
        /// </summary>
        public override string[] TableColumns 
        {
            get {  return ColumnNames; } 
        }
        public override string[] InsertTableColumns
        {
            get { return InsertColumnNames; } 
        }
		public override string[] UpdateTableColumns
		{
			get { return UpdateColumnNames; }
		}
		public override string[] ReadTableColumns
		{
			get { return ReadColumnNames; }
		}
		/// <summary>
		/// Table name, owner and class name come from the static fields at the end of the class.
		/// </summary>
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
        /// Built on first access and then reused, so repeated saves share one collection instance.
        /// It serves only as the object that runs insert and update commands for this item.
        /// </summary>
        protected AppCalbomlabelBase<AppCalbomlabelItemBase> DummyParent
		{
			get { return _dummyParent ?? (_dummyParent = new AppCalbomlabelBase<AppCalbomlabelItemBase>()); }
		}

		public AppCalbomlabelItemBase()
		{
		}

		/// <summary>
		/// Wraps an existing entity instead of the default one. Later property sets change that
		/// entity in place.
		/// </summary>
		public AppCalbomlabelItemBase(IAppCalbomlabelItem entity)
		{
			Entity = entity;
		}

		/// <summary>
		/// Finalizer path, passing false to the base `Dispose(bool)`.
		/// </summary>
		~AppCalbomlabelItemBase()
		{
			Dispose(false);
		}

        // BEGIN - Database columns ...

		public override string SUID
		{
			// The primary key column. A null assignment becomes an empty string, so the entity
			// never receives null through this setter.
			get { return Entity.SUID; }
			set { Entity.SUID = value ?? string.Empty; }
		}

		/// <summary>
		/// No secondary key is kept for this table. The getter always yields null and any
		/// assignment throws `NotImplementedException`.
		/// </summary>
		public override string SKValue
		{
			get
			{
				return null; // cannot call function with _ after readonly property with non default value SUID
			}
			set
			{
				throw new NotImplementedException("Column is readonly and cannot be set!");
			}
		}

		/// <summary>
		/// Forwards to the `SKValue` getter, so it always returns null.
		/// </summary>
		public override string GetSKValue()
		{
			return SKValue; // cannot call function with _ after readonly property with non default value SUID
		}

		/// <summary>
		/// Forwards to the `SKValue` setter, so a call throws `NotImplementedException` whatever
		/// value is passed.
		/// </summary>
		public override void SetSKValue(string value)
		{
			SKValue = value; // cannot call function with _ after readonly property with non default value SUID
		}


		/// <summary>
		/// Every string column setter below follows this pattern: null becomes an empty string
		/// before it reaches the entity. For example, assigning null stores "" and the getter then
		/// returns "".
		/// </summary>
		public string LabelSUID
		{
			get { return Entity.LabelSUID; }
			set { Entity.LabelSUID = value ?? string.Empty; }
		}

		public string CalBomSectorSUID
		{
			get { return Entity.CalBomSectorSUID; }
			set { Entity.CalBomSectorSUID = value ?? string.Empty; }
		}

		public virtual string ProliferationType
		{
			get { return Entity.ProliferationType; }
			set { Entity.ProliferationType = value ?? string.Empty; }
		}

		/// <summary>
		/// Value-type columns such as int, bool and double are passed straight through with no
		/// coalescing.
		/// </summary>
		public virtual int RegulatoryImpactID
		{
			get { return Entity.RegulatoryImpactID; }
			set { Entity.RegulatoryImpactID = value; }
		}

		public virtual int SafetyImpactID
		{
			get { return Entity.SafetyImpactID; }
			set { Entity.SafetyImpactID = value; }
		}

		public virtual string RTCLink
		{
			get { return Entity.RTCLink; }
			set { Entity.RTCLink = value ?? string.Empty; }
		}

		public virtual string ProliferationCode
		{
			get { return Entity.ProliferationCode; }
			set { Entity.ProliferationCode = value ?? string.Empty; }
		}

		public virtual string ValidationCode
		{
			get { return Entity.ValidationCode; }
			set { Entity.ValidationCode = value ?? string.Empty; }
		}

		public virtual string GenericNote
		{
			get { return Entity.GenericNote; }
			set { Entity.GenericNote = value ?? string.Empty; }
		}

		public virtual string CrNo
		{
			get { return Entity.CrNo; }
			set { Entity.CrNo = value ?? string.Empty; }
		}

		public virtual string SSLEValue
		{
			get { return Entity.SSLEValue; }
			set { Entity.SSLEValue = value ?? string.Empty; }
		}

		public virtual string SSLEDefaultValue
		{
			get { return Entity.SSLEDefaultValue; }
			set { Entity.SSLEDefaultValue = value ?? string.Empty; }
		}

		public virtual string RelatedCalibration
		{
			get { return Entity.RelatedCalibration; }
			set { Entity.RelatedCalibration = value ?? string.Empty; }
		}

		public virtual string Subsystem
		{
			get { return Entity.Subsystem; }
			set { Entity.Subsystem = value ?? string.Empty; }
		}

		public virtual string SSLEDiscussionNotes
		{
			get { return Entity.SSLEDiscussionNotes; }
			set { Entity.SSLEDiscussionNotes = value ?? string.Empty; }
		}

		public virtual string PerformanceDefaultValue
		{
			get { return Entity.PerformanceDefaultValue; }
			set { Entity.PerformanceDefaultValue = value ?? string.Empty; }
		}

		public virtual string AllowableMinEnggValue
		{
			get { return Entity.AllowableMinEnggValue; }
			set { Entity.AllowableMinEnggValue = value ?? string.Empty; }
		}

		public virtual string AllowableMaxEnggValue
		{
			get { return Entity.AllowableMaxEnggValue; }
			set { Entity.AllowableMaxEnggValue = value ?? string.Empty; }
		}

		public virtual string AllowableMinHexValue
		{
			get { return Entity.AllowableMinHexValue; }
			set { Entity.AllowableMinHexValue = value ?? string.Empty; }
		}

		public virtual string AllowableMaxHexValue
		{
			get { return Entity.AllowableMaxHexValue; }
			set { Entity.AllowableMaxHexValue = value ?? string.Empty; }
		}

		public virtual string ReferAnotherCalGuide
		{
			get { return Entity.ReferAnotherCalGuide; }
			set { Entity.ReferAnotherCalGuide = value ?? string.Empty; }
		}

		public virtual int CalBomFlags
		{
			get { return Entity.CalBomFlags; }
			set { Entity.CalBomFlags = value; }
		}

		public virtual string Area
		{
			get { return Entity.Area; }
			set { Entity.Area = value ?? string.Empty; }
		}

		public virtual string VirtualDevice
		{
			get { return Entity.VirtualDevice; }
			set { Entity.VirtualDevice = value ?? string.Empty; }
		}

		public virtual string Sequencer
		{
			get { return Entity.Sequencer; }
			set { Entity.Sequencer = value ?? string.Empty; }
		}

		public virtual string SoftwareDefaultValue
		{
			get { return Entity.SoftwareDefaultValue; }
			set { Entity.SoftwareDefaultValue = value ?? string.Empty; }
		}

		public virtual string Comments
		{
			get { return Entity.Comments; }
			set { Entity.Comments = value ?? string.Empty; }
		}

		public virtual string SupplierAliasNames
		{
			get { return Entity.SupplierAliasNames; }
			set { Entity.SupplierAliasNames = value ?? string.Empty; }
		}

		/// <summary>
		/// Soft-delete marker. `InitRead` fills it at position 29 even if the name appears in
		/// `OptionalColumnNames`.
		/// </summary>
		public bool ISDELETED
		{
			get { return Entity.ISDELETED; }
			set { Entity.ISDELETED = value; }
		}

		public string DataTag
		{
			get { return Entity.DataTag; }
			set { Entity.DataTag = value ?? string.Empty; }
		}

		public int Flags
		{
			get { return Entity.Flags; }
			set { Entity.Flags = value; }
		}

		public string SyncTag
		{
			get { return Entity.SyncTag; }
			set { Entity.SyncTag = value ?? string.Empty; }
		}

		public int SyncFlags
		{
			get { return Entity.SyncFlags; }
			set { Entity.SyncFlags = value; }
		}

		/// <summary>
		/// The USER* columns record the last modifier and the CREATE* columns record the creator.
		/// `InitNew` and `SetModifiedValues` set them, and the update column list leaves out the
		/// CREATE* ones.
		/// </summary>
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

		public override string USERSERVER
		{
			get { return Entity.USERSERVER; }
			set { Entity.USERSERVER = value ?? string.Empty; }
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

		public override string CREATESERVER
		{
			get { return Entity.CREATESERVER; }
			set { Entity.CREATESERVER = value ?? string.Empty; }
		}

		// END - Database columns ...

		public override DataRowState DataRowState
		{
			// Row state and the change flag live on the entity. Swapping `Entity` therefore also
			// swaps whether and how the row will be saved.
			get { return Entity.DataRowState; }
			set { Entity.DataRowState = value; }
		}
		public override bool HasChanged
		{
			get { return Entity.HasChanged; }
			set { Entity.HasChanged = value; }
		}

		/// <summary>
		/// Delegates change acceptance to the entity.
		/// </summary>
		public override void AcceptChanges() => Entity.AcceptChanges();

		/// <summary>
		/// Refreshes only the last-modifier stamp (code, server and date) from the data access
		/// layer. The CREATE* values set by `InitNew` stay as they were.
		/// </summary>
		protected override void SetModifiedValues()
		{
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		protected override bool SaveItemWithoutParent()
		{
			try
			{
				// Only Added and Modified lead to a command. Unchanged, Detached and other states
				// fall through and return false, so a row just read by `InitRead` is not written
				// back.
				switch (DataRowState)
				{
					case DataRowState.Added:
						{
						    // Success means exactly one affected row. A result of 0 (no match) or
						    // 2 both report false.
						    var resultCode = DummyParent.ExecuteInsertCommand(this);
						    return resultCode == 1;
						}
					case DataRowState.Modified:
						{
                            var resultCode = DummyParent.ExecuteUpdateCommand(this);
                            return resultCode == 1;
                        }
                    // Deletion is not carried out here. The state is logged as a warning and the
                    // method returns false.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
				}
			}
			catch (Exception ex)
			{
				// Exceptions from building or running the command are logged and turned into a
				// false result, not rethrown.
				Log.Warn(ex);
			}

			// Reached for Deleted, for states with no case, and after a caught exception.
			return false;
		}

        /// <summary>
        /// Async twin of `SaveItemWithoutParent` with the same state switch and results. Faults
        /// from the awaited insert or update are logged and become false.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                    {
                        var resultCode = await DummyParent.ExecuteInsertCommandAsync(this);
                        return resultCode == 1;
                    }
                    case DataRowState.Modified:
                    {
                        var resultCode = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return resultCode == 1;
                    }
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

        public override void InitNew()
		{
			// setting initial value(s) without parent ...
			mbBooleanData &= 112;
			// The unnumbered mask with 112 keeps only bits 4 to 6 and clears the rest, and this
			// line then sets bit 3. Worked example: 255 & 112 gives 112, and 112 | 8 gives 120.
			mbBooleanData |= 8;

			SUID = MDataAccesLayer.DAL_GetSUID(); // just needed because it is a primary key
			// Creation date, code and server come from the data access layer at the moment of
			// initialization.
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
			// Reuses the creation date already read, so USERDATE and CREATEDATE are equal on a new
			// row rather than two separate clock reads.
			USERDATE = CREATEDATE;
			// USERCODE and USERSERVER get the literal "=" here, not the values the data access
			// layer returns.
			USERCODE = "=";
			USERSERVER = "=";

			// Set last so the next `SaveItemWithoutParent` runs an insert.
			DataRowState = DataRowState.Added;
		}

		/// <summary>
		/// Fills the row from a value array whose positions follow `ReadColumnNames`, for example
		/// index 4 is RegulatoryImpactID and index 39 is CREATESERVER. A column named in
		/// `OptionalColumnNames` is skipped, but the indexes of later columns do not shift.
		/// Reordering the column arrays without changing these indexes would put values into the
		/// wrong properties.
		/// </summary>
		internal override void InitRead(object[] values)
		{
			// With `OptionalColumnNames` empty as initialized, no name matches, so every guarded
			// read runs. The name match ignores case.
			if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
			    SUID = DbReaderExtension.Getstring(values, 0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("LabelSUID", StringComparison.OrdinalIgnoreCase)))
            {
                LabelSUID = DbReaderExtension.Getstring(values, 1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CalBomSectorSUID", StringComparison.OrdinalIgnoreCase)))
            {
                CalBomSectorSUID = DbReaderExtension.Getstring(values, 2);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("ProliferationType", StringComparison.OrdinalIgnoreCase)))
            {
                ProliferationType = DbReaderExtension.Getstring(values, 3);
            }

            // Integer columns are read with `Getint`, strings with `Getstring` and the dates with
            // `Getdouble`, each by fixed position.
            if (!OptionalColumnNames.Any(p => p.Equals("RegulatoryImpactID", StringComparison.OrdinalIgnoreCase)))
            {
                RegulatoryImpactID = DbReaderExtension.Getint(values, 4);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SafetyImpactID", StringComparison.OrdinalIgnoreCase)))
            {
                SafetyImpactID = DbReaderExtension.Getint(values, 5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("RTCLink", StringComparison.OrdinalIgnoreCase)))
            {
                RTCLink = DbReaderExtension.Getstring(values, 6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("ProliferationCode", StringComparison.OrdinalIgnoreCase)))
            {
                ProliferationCode = DbReaderExtension.Getstring(values, 7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("ValidationCode", StringComparison.OrdinalIgnoreCase)))
            {
                ValidationCode = DbReaderExtension.Getstring(values, 8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("GenericNote", StringComparison.OrdinalIgnoreCase)))
            {
                GenericNote = DbReaderExtension.Getstring(values, 9);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CrNo", StringComparison.OrdinalIgnoreCase)))
            {
                CrNo = DbReaderExtension.Getstring(values, 10);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SSLEValue", StringComparison.OrdinalIgnoreCase)))
            {
                SSLEValue = DbReaderExtension.Getstring(values, 11);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SSLEDefaultValue", StringComparison.OrdinalIgnoreCase)))
            {
                SSLEDefaultValue = DbReaderExtension.Getstring(values, 12);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("RelatedCalibration", StringComparison.OrdinalIgnoreCase)))
            {
                RelatedCalibration = DbReaderExtension.Getstring(values, 13);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Subsystem", StringComparison.OrdinalIgnoreCase)))
            {
                Subsystem = DbReaderExtension.Getstring(values, 14);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SSLEDiscussionNotes", StringComparison.OrdinalIgnoreCase)))
            {
                SSLEDiscussionNotes = DbReaderExtension.Getstring(values, 15);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PerformanceDefaultValue", StringComparison.OrdinalIgnoreCase)))
            {
                PerformanceDefaultValue = DbReaderExtension.Getstring(values, 16);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("AllowableMinEnggValue", StringComparison.OrdinalIgnoreCase)))
            {
                AllowableMinEnggValue = DbReaderExtension.Getstring(values, 17);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("AllowableMaxEnggValue", StringComparison.OrdinalIgnoreCase)))
            {
                AllowableMaxEnggValue = DbReaderExtension.Getstring(values, 18);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("AllowableMinHexValue", StringComparison.OrdinalIgnoreCase)))
            {
                AllowableMinHexValue = DbReaderExtension.Getstring(values, 19);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("AllowableMaxHexValue", StringComparison.OrdinalIgnoreCase)))
            {
                AllowableMaxHexValue = DbReaderExtension.Getstring(values, 20);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("ReferAnotherCalGuide", StringComparison.OrdinalIgnoreCase)))
            {
                ReferAnotherCalGuide = DbReaderExtension.Getstring(values, 21);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CalBomFlags", StringComparison.OrdinalIgnoreCase)))
            {
                CalBomFlags = DbReaderExtension.Getint(values, 22);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Area", StringComparison.OrdinalIgnoreCase)))
            {
                Area = DbReaderExtension.Getstring(values, 23);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("VirtualDevice", StringComparison.OrdinalIgnoreCase)))
            {
                VirtualDevice = DbReaderExtension.Getstring(values, 24);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Sequencer", StringComparison.OrdinalIgnoreCase)))
            {
                Sequencer = DbReaderExtension.Getstring(values, 25);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareDefaultValue", StringComparison.OrdinalIgnoreCase)))
            {
                SoftwareDefaultValue = DbReaderExtension.Getstring(values, 26);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Comments", StringComparison.OrdinalIgnoreCase)))
            {
                Comments = DbReaderExtension.Getstring(values, 27);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SupplierAliasNames", StringComparison.OrdinalIgnoreCase)))
            {
                SupplierAliasNames = DbReaderExtension.Getstring(values, 28);
            }

            // Read with no optional-column check. The helper's numeric result is turned into a
            // bool, so 0 gives false and any other value gives true.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 29, false) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = DbReaderExtension.Getstring(values, 30);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = DbReaderExtension.Getint(values, 31);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SyncTag", StringComparison.OrdinalIgnoreCase)))
            {
                SyncTag = DbReaderExtension.Getstring(values, 32);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SyncFlags", StringComparison.OrdinalIgnoreCase)))
            {
                SyncFlags = DbReaderExtension.Getint(values, 33);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = DbReaderExtension.Getstring(values, 34);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                // Dates are kept as doubles, matching the double values that `SetModifiedValues`
                // and `InitNew` store.
                USERDATE = DbReaderExtension.Getdouble(values, 35);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = DbReaderExtension.Getstring(values, 36);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = DbReaderExtension.Getstring(values, 37);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = DbReaderExtension.Getdouble(values, 38);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = DbReaderExtension.Getstring(values, 39);
            }

            // The same mask with 112 as in `InitNew`, but this time bits 1 and 3 are set. Worked
            // example: 255 & 112 gives 112, and 112 | 10 gives 122.
            mbBooleanData &= 112;
			mbBooleanData |= 10;
			// Changes are accepted first and the state is then forced to Unchanged. A freshly read
			// row therefore counts as unmodified and is skipped by the save methods until a later
			// change marks it.
			AcceptChanges();
			DataRowState = DataRowState.Unchanged;
		}

	    /// <summary>
	    /// All 40 columns in the order that `InitRead` indexes them, from SUID at 0 to CREATESERVER
	    /// at 39.
	    /// </summary>
	    internal static string[] ColumnNames = new string[] // ALL Columns 
	    {
	        "SUID", "LabelSUID", "CalBomSectorSUID", "ProliferationType", "RegulatoryImpactID", "SafetyImpactID", "RTCLink", "ProliferationCode", "ValidationCode", "GenericNote", "CrNo", "SSLEValue", "SSLEDefaultValue", "RelatedCalibration", "Subsystem", "SSLEDiscussionNotes", "PerformanceDefaultValue", "AllowableMinEnggValue", "AllowableMaxEnggValue", "AllowableMinHexValue", "AllowableMaxHexValue", "ReferAnotherCalGuide", "CalBomFlags", "Area", "VirtualDevice", "Sequencer", "SoftwareDefaultValue", "Comments", "SupplierAliasNames", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER"
	    }; 
        /// <summary>
        /// The same 40 columns as `ColumnNames`, so an insert writes the creation stamp too.
        /// </summary>
        internal static string[] InsertColumnNames = new string[] // Selected Columns 
        {
            "SUID", "LabelSUID", "CalBomSectorSUID", "ProliferationType", "RegulatoryImpactID", "SafetyImpactID", "RTCLink", "ProliferationCode", "ValidationCode", "GenericNote", "CrNo", "SSLEValue", "SSLEDefaultValue", "RelatedCalibration", "Subsystem", "SSLEDiscussionNotes", "PerformanceDefaultValue", "AllowableMinEnggValue", "AllowableMaxEnggValue", "AllowableMinHexValue", "AllowableMaxHexValue", "ReferAnotherCalGuide", "CalBomFlags", "Area", "VirtualDevice", "Sequencer", "SoftwareDefaultValue", "Comments", "SupplierAliasNames", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER"
        }; 
		/// <summary>
		/// Ends at USERSERVER and leaves out the three CREATE* columns, giving 37 entries, so an
		/// update does not overwrite the creation stamp.
		/// </summary>
		internal static string[] UpdateColumnNames = new string[] // Selected Columns 
		{
			"SUID", "LabelSUID", "CalBomSectorSUID", "ProliferationType", "RegulatoryImpactID", "SafetyImpactID", "RTCLink", "ProliferationCode", "ValidationCode", "GenericNote", "CrNo", "SSLEValue", "SSLEDefaultValue", "RelatedCalibration", "Subsystem", "SSLEDiscussionNotes", "PerformanceDefaultValue", "AllowableMinEnggValue", "AllowableMaxEnggValue", "AllowableMinHexValue", "AllowableMaxHexValue", "ReferAnotherCalGuide", "CalBomFlags", "Area", "VirtualDevice", "Sequencer", "SoftwareDefaultValue", "Comments", "SupplierAliasNames", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER"
		}; 
		/// <summary>
		/// Same order as `ColumnNames`. `InitRead`'s fixed indexes assume this exact sequence.
		/// </summary>
		internal static string[] ReadColumnNames = new string[] // Selected Columns 
        {
            "SUID", "LabelSUID", "CalBomSectorSUID", "ProliferationType", "RegulatoryImpactID", "SafetyImpactID", "RTCLink", "ProliferationCode", "ValidationCode", "GenericNote", "CrNo", "SSLEValue", "SSLEDefaultValue", "RelatedCalibration", "Subsystem", "SSLEDiscussionNotes", "PerformanceDefaultValue", "AllowableMinEnggValue", "AllowableMaxEnggValue", "AllowableMinHexValue", "AllowableMaxHexValue", "ReferAnotherCalGuide", "CalBomFlags", "Area", "VirtualDevice", "Sequencer", "SoftwareDefaultValue", "Comments", "SupplierAliasNames", "ISDELETED", "DataTag", "Flags", "SyncTag", "SyncFlags", "USERCODE", "USERDATE", "USERSERVER", "CREATECODE", "CREATEDATE", "CREATESERVER"
        }; 

        /// <summary>
        /// Empty, so `InitRead` treats every column as present. Adding a name here makes `InitRead`
        /// skip that column's read and leaves the property at its previous value.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0]; 

        /// <summary>
        /// Static values returned by `TableName`, `TableOwner` and `ClassName`, shared by every
        /// instance.
        /// </summary>
        internal static string cmsTableName = "APP_CALBOMLABEL"; 
        internal static string cmsTableOwner = "CRETA2"; 
        internal static string cmsClassName = "AppCalbomlabelItemClass";
    }
}
