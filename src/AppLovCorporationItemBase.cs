/*
 * Wraps an entity object for one corporation row and moves its values between database reads and
 * writes. Column properties pass straight through to Entity, and the string setters turn null into
 * an empty string. InitRead fills the properties from a value array laid out like ReadColumnNames
 * and then marks the row unchanged. InitNew assigns a new SUID and creation stamps and marks the
 * row added. SaveItemWithoutParent and its async twin pick an insert or an update on a lazily
 * built parent helper from DataRowState, and report success only when exactly one row is affected.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Data;

using log4net;

using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	#region ItemBase

	/// <summary>
	/// Base Class for APP_LOV_CORPORATION;APP_LOV_CORPORATION
	/// </summary>
	[Serializable]
	[TableName("APP_LOV_CORPORATION", int.MaxValue)]
    public class AppLovCorporationItemBase : DALItemBase,  global::SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovCorporationItem
	{
		#region TABLE Related

		#region Props

		#region Overrides

		public override string  [] TableColumns
		{
			get { return ColumnNames; }
		}

		public override string  [] InsertTableColumns
		{
			get { return InsertColumnNames; }
		}

		public override string  [] UpdateTableColumns
		{
			get { return UpdateColumnNames; }
		}

		public override string  [] ReadTableColumns
		{
			get { return ReadColumnNames; }

		}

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
		/// Parent table helper, created on first access to DummyParent and then reused for every
		/// insert and update of this item.
		/// </summary>
		private AppLovCorporationBase<AppLovCorporationItemBase> _dummyParent;

		protected AppLovCorporationBase<AppLovCorporationItemBase> DummyParent
            => _dummyParent ?? (_dummyParent = new AppLovCorporationBase<AppLovCorporationItemBase>());

		#endregion

		#region explizite members

		/// <summary>
		/// Holds every column value and the row state, and all accessors below read and write
		/// through it, so assigning a different entity swaps the whole row.
		/// </summary>
		public global::SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovCorporationItem Entity { get; set; } = new global::SELRIREN.CRETA.Database.DbEntity.Entities.AppLovCorporationEntity();

		#endregion

		#endregion

		#endregion 

		#region CREATE

		public AppLovCorporationItemBase() { }

		public AppLovCorporationItemBase(global::SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovCorporationItem entity)
		{
			Entity = entity;
		}

		#endregion

		#region Destructors

		~AppLovCorporationItemBase()
		{
			Dispose(false);
		}

		#endregion

		#region SKeys

		#region Standard

		#region SuidKey Accesors

		/// <summary>
		/// MANDATORY with ID='SUID' SK_ORDER=2 COLUMN_NAME=SUID COLUMN_ORDER=6 ONEXISTING=None  MinVersion=0  MaxVersion=0
		/// </summary>
		public override string SUID
        {
            get { return Entity.SUID; }
            // A null SUID is stored as an empty string, the same as in the other string setters.
            set { Entity.SUID = value ?? string.Empty; }
        }

		#endregion

		#region AutoPK Accessors

		public override string SKValue
		{
			// The getter always yields null, and the setter always throws, so SetSKValue below
			// always throws too.
			get { return null; }
			set { throw new System.NotImplementedException("Column is readonly and cannot be set!"); }
		}

		public override string GetSKValue()
		{
			return SKValue;
		}

		public override void SetSKValue(string value)
		{
			SKValue = value;
		}

		#endregion

		#endregion

		#endregion

		#region Column Accessors

		/// <summary>
		///  Column DATATAG; APP_LOV_CORPORATION; CHAR; MANDATORY COLUMN_ORDER=1 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
		/// </summary>
		public string DATATAG
        {
			get { return Entity.DATATAG; }
            set { Entity.DATATAG = value ?? string.Empty; }
        }


        /// <summary>
        ///  Column DESCRIPTION; APP_LOV_CORPORATION; NVARCHAR2; OPTIONAL COLUMN_ORDER=2 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public string DESCRIPTION
        {
			get { return Entity.DESCRIPTION; }
			set { Entity.DESCRIPTION = value ?? string.Empty; }
		}


        /// <summary>
        ///  Column FLAGS; APP_LOV_CORPORATION; INT; OPTIONAL COLUMN_ORDER=3 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public int FLAGSInt
        {
			get { return Entity.FLAGSInt; }
            set { Entity.FLAGSInt = value; }
        }


        /// <summary>
        ///  Column ISDELETED; APP_LOV_CORPORATION; INT; MANDATORY DEFAULT '0' COLUMN_ORDER=4 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public bool ISDELETED
        {
			get { return Entity.ISDELETED; }
            set { Entity.ISDELETED = value; }
        }


        /// <summary>
        ///  Column NAME; APP_LOV_CORPORATION; NVARCHAR2; OPTIONAL COLUMN_ORDER=5 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public string Name
        {
			get { return Entity.Name; }
			set { Entity.Name = value ?? string.Empty; }
		}


        /// <summary>
        ///  Column USERCODE; APP_LOV_CORPORATION; NVARCHAR2; MANDATORY COLUMN_ORDER=10 SK_GROUP=None SKU=None ONEXISTING=SET APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public override string USERCODE 
		{ 
			get { return Entity.USERCODE; }
			set { Entity.USERCODE = value ?? string.Empty; }
		}


        /// <summary>
        ///  Column USERDATE; APP_LOV_CORPORATION; DATE; MANDATORY COLUMN_ORDER=11 SK_GROUP=None SKU=None ONEXISTING=SET APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public override double USERDATE 
		{ 
			get { return Entity.USERDATE; }
            set { Entity.USERDATE = value; }
        }


        /// <summary>
        ///  Column CREATECODE; APP_LOV_CORPORATION; NVARCHAR2; MANDATORY COLUMN_ORDER=8 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public override string CREATECODE 
		{ 
			get { return Entity.CREATECODE; }
			set { Entity.CREATECODE = value ?? string.Empty; }
		}


        /// <summary>
        ///  Column CREATEDATE; APP_LOV_CORPORATION; DATE; MANDATORY COLUMN_ORDER=9 SK_GROUP=None SKU=None ONEXISTING=None APP_MINVER=0 APP_MAXVER=0
        /// </summary>
        public override double CREATEDATE 
		{ 
			get { return Entity.CREATEDATE; }
            set { Entity.CREATEDATE = value; }
        }


        #endregion

        #region ColNames
		/// <summary>
		/// Full column list, which holds CREATESERVER and USERSERVER in addition to the ten columns
		/// that InitRead reads.
		/// </summary>
		internal static string[] ColumnNames = new[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", };
		internal static string[] InsertColumnNames = new[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER", };
		/// <summary>
		/// Updates leave out CREATECODE, CREATEDATE and CREATESERVER, so saving a changed row does
		/// not rewrite its creation stamp.
		/// </summary>
		internal static string[] UpdateColumnNames = new[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER", };
		/// <summary>
		/// The order here is the index order InitRead uses, from DATATAG at 0 through USERDATE at
		/// 9, so changing one needs the other changed to match.
		/// </summary>
		internal static string[] ReadColumnNames = new[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE", };

        /// <summary>
        /// Empty, so every OptionalColumnNames check in InitRead passes and all ten read columns
        /// are loaded.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0];

        #endregion


        #region meta data about this table

        internal static string cmsTableName = "APP_LOV_CORPORATION";
		internal static string cmsTableOwner = "CRETA2";
		internal static string cmsClassName = "AppLovCorporationItemC";


        #endregion

        #region DataRowState Support for CREATING Clone

		/// <summary>
		/// Row state lives on Entity, so it goes with the entity if Entity is replaced.
		/// </summary>
		public override global::System.Data.DataRowState DataRowState
        {
			get { return Entity.DataRowState; }
			set { Entity.DataRowState = value; }
        }

		public override bool HasChanged
		{
			get { return Entity.HasChanged; }
			set { Entity.HasChanged = value; }
		}

		public override void AcceptChanges()
		{
			Entity.AcceptChanges();
		}


        

        #endregion
        
        #region OnRead/OnSave implementations for modified cols
        protected override void SetModifiedValues()
		{
			// set the info data
			USERCODE = MDataAccesLayer.DAL_GetUserCode();
			// Overwrites the last-modifier code and date with the values MDataAccesLayer returns;
			// the properties store them on Entity.
			USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		#endregion

        #region OnRead/OnSave implementations for single row MX ops

        /// <summary>
        /// Wendet die Aenderungen an allen im DataSet resistenten DatenROWS an.
        /// </summary>
        /// <returns>True bei erfolg</returns>
        protected override bool SaveItemWithoutParent()
		{
			try 
			{

                // Added rows are inserted and Modified rows updated, and only a count of exactly
                // one returns true, so an update that matches zero rows gives false. Deleted rows
                // are only logged, and Unchanged or Detached rows fall through to false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int rci = DummyParent.ExecuteInsertCommand(this);
                        return (rci == 1);
                    case DataRowState.Modified:
                        int rcu = DummyParent.ExecuteUpdateCommand(this);
                        return (rcu == 1);
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
			catch(Exception e)
			{
				// Any exception from the helper is logged and swallowed, so callers see only
				// false.
				Log.Warn(e);
            }

            return false;
		}

		/// <summary>
		/// wendet die Aenderungen an allen Zeilen
		/// </summary>
		/// <returns></returns>
		protected override async Task<bool> SaveItemWithoutParentAsync()
		{
			try 
            {
                // Same choice as the synchronous save, awaiting the helper's async insert or
                // update instead.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int rci = await DummyParent.ExecuteInsertCommandAsync(this);
                        return (rci == 1);
                    case DataRowState.Modified:
                        int rcu = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return (rcu == 1);
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
				
			}
			catch(Exception ex)
			{
				Log.Warn(ex);
			}

            return false;
		}

        public override void InitNew()
        {
		    // Keeps only the mbBooleanData bits inside 0x70 and then sets 0x08; InitRead sets 0x0A
		    // instead, so the two paths leave different patterns.
		    mbBooleanData &= 0x70;
            mbBooleanData |= 0x08;

			// Fields are written on Entity directly, which skips the null-to-empty conversion of
			// the property setters.
			Entity.SUID = MDataAccesLayer.DAL_GetSUID();
			Entity.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			Entity.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			// Reads CREATEDATE back after it was set above, so on a new row the modify date equals
			// the create date.
			Entity.USERDATE = CREATEDATE;
			Entity.USERCODE = "=";
			DataRowState = DataRowState.Added;
        }

        /// <summary>
        /// this performs the filling of row values 
        /// </summary>
        /// <param name="values"></param>
        internal override void InitRead(object[] values)
        {

            // Each index below must match the position of that column in ReadColumnNames, because
            // DbReaderExtension reads the values by position.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
				DATATAG = DbReaderExtension.Getstring(values, 0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
               // DESCRIPTION and NAME are set through entity methods rather than through the
               // property setters used for the other columns.
               Entity.SetDescription_Unsafe(DbReaderExtension.Getstring(values, 1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
               FLAGSInt = DbReaderExtension.Getint(values, 2);
            }

            // ISDELETED is read without the optional-column check; a result of 0 gives false and
            // any other result gives true.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 3) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
               Entity.SetName_Unsafe(DbReaderExtension.Getstring(values, 4));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
				SUID = DbReaderExtension.Getstring(values, 5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
				CREATECODE = DbReaderExtension.Getstring(values, 6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
				CREATEDATE = DbReaderExtension.Getdouble(values, 7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
				USERCODE = DbReaderExtension.Getstring(values, 8);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
				USERDATE = DbReaderExtension.Getdouble(values, 9);
            }

            // Same mask as in InitNew, but 0x0A is set here where InitNew sets 0x08.
            mbBooleanData &= 0x70;
            mbBooleanData |= 0x0A;


            // AcceptChanges clears the changes the setters above recorded, and DataRowState is
            // then set to Unchanged, so a save before any state change returns false without
            // calling the helper.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }


        #endregion
    }

    #endregion
}
