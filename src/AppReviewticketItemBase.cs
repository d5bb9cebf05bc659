/*
 * Maps one row of the APP_REVIEWTICKET table onto an object whose column properties all read and
 * write through a swappable Entity, so the item itself holds no column values. InitNew stamps a
 * fresh record as Added, and InitRead fills one from a positional value array and marks it
 * Unchanged. SaveItemWithoutParent and its async twin then pick insert or update from DataRowState
 * and hand the item to a lazily created parent helper. The static column arrays fix both the read
 * order InitRead relies on and the column sets offered for insert and update.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using SELRIREN.CRETA.Database.DbEnums;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// The TableName attribute repeats the same table name held in cmsTableName, which the
    /// TableName property returns.
    /// </summary>
    [Serializable()]
    [TableName("APP_REVIEWTICKET", int.MaxValue)]
    public class AppReviewticketItemBase  : DALItemBase ,IDisposable, IAppReviewticketItem
    {
        #region properties

		public const long FILE_VERSION = 636458202513334463L;
		
		/// <summary>
		/// All four column getters return shared static arrays, so changing an element changes it
		/// for every instance of this class.
		/// </summary>
		public override string[] TableColumns
        {
            get{ return ColumnNames;}
        }

        public override string[] InsertTableColumns
        {
            get{ return InsertColumnNames;}
        }

        public override string[] UpdateTableColumns
        {
            get{ return UpdateColumnNames;}
        }

        public override string[] ReadTableColumns
        {
            get { return ReadColumnNames; }
        }

        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        private AppReviewticketBase<AppReviewticketItemBase> _dummyParent;
        /// <summary>
        /// Created on first access and then reused for every save of this item; it exists only to
        /// run the insert and update commands.
        /// </summary>
        protected AppReviewticketBase<AppReviewticketItemBase> DummyParent
        {
            get { return _dummyParent ?? (_dummyParent = new AppReviewticketBase<AppReviewticketItemBase>()); }
        }
		

		
		
		
		/// <summary>
		/// Every column property below forwards here, so two items built on the same entity object
		/// see each other's changes.
		/// </summary>
		public IAppReviewticketItem Entity { get; set; } = new AppReviewticketEntity();

        #endregion

        #region constructors

        public AppReviewticketItemBase()
        { }
        
		/// <summary>
		/// The entity must be non-null, because every property access dereferences it and would
		/// throw a NullReferenceException.
		/// </summary>
		public AppReviewticketItemBase(IAppReviewticketItem entity)
		{
			Entity = entity;
		}

        // This finalizer will run only if the Dispose method does not get called.
        ~AppReviewticketItemBase()
        {
            Dispose(false);
        }

		#endregion
		
		#region interface properties
		
		

        /// <summary>
        /// A null assignment is stored as String.Empty, so this setter never writes null into the
        /// entity; the other string setters that use the same pattern behave alike.
        /// </summary>
        public override string SUID
        {
            get { return Entity.SUID; } // reading
            set { Entity.SUID = (value == null) ? String.Empty : value; } // writing
        }
		/// <summary>
		/// Always reads as null, and any assignment throws NotImplementedException.
		/// </summary>
		public override string SKValue
        {
            get{return null; }
            set { throw new System.NotImplementedException("Column is readonly and cannot be set!"); }
        }
		public override string GetSKValue()
        {
            return SKValue;
        }
		/// <summary>
		/// Because the SKValue setter always throws, this method throws for every input, including
		/// null.
		/// </summary>
		public override void SetSKValue(string value)
        {
            SKValue = value;
        }
		public string CalibrationSUID
        {
            get { return Entity.CalibrationSUID; } // reading
            set { Entity.CalibrationSUID = (value == null) ? String.Empty : value; } // writing
        }
		public string ProjectSUID
        {
            get { return Entity.ProjectSUID; } // reading
            set { Entity.ProjectSUID = (value == null) ? String.Empty : value; } // writing
        }
		public string PolicySUID
        {
            get { return Entity.PolicySUID; } // reading
            set { Entity.PolicySUID = (value == null) ? String.Empty : value; } // writing
        }
		public string ReviewerSUID
        {
            get { return Entity.ReviewerSUID; } // reading
            set { Entity.ReviewerSUID = (value == null) ? String.Empty : value; } // writing
        }
		/// <summary>
		/// Held as a DateTime here but read from the database as an OLE Automation date double,
		/// converted in InitRead.
		/// </summary>
		public virtual System.DateTime ReviewDate
        {
            get { return Entity.ReviewDate; } // reading
            set { Entity.ReviewDate = value; } // writing
        }
		public virtual string ReviewedBySUID
        {
            get { return Entity.ReviewedBySUID; } // reading
            set { Entity.ReviewedBySUID = (value == null) ? String.Empty : value; } // writing
        }
		public virtual string TicketComment
        {
            get { return Entity.TicketComment; } // reading
            set { Entity.TicketComment = (value == null) ? String.Empty : value; } // writing
        }
		public virtual int Status
        {
            get { return Entity.Status; } // reading
            set { Entity.Status = value; } // writing
        }
		
        public bool ISDELETED
        {
            get { return Entity.ISDELETED; } // reading
            set { Entity.ISDELETED = value; } // writing
        }
		public int Flags
        {
            get { return Entity.Flags; } // reading
            set { Entity.Flags = value; } // writing
        }
		/// <summary>
		/// Unlike the other string setters, this one passes null straight through to the entity.
		/// </summary>
		public string DataTag
        {
            get { return Entity.DataTag; } // reading
            set { Entity.DataTag = value; } // writing
        }
		
		
        #region ISuid
       public override string USERCODE
        {
            get { return Entity.USERCODE; } // reading
            set { Entity.USERCODE = (value == null) ? String.Empty : value; } // writing
        }
       public override double USERDATE
        {
            get { return Entity.USERDATE; } // reading
            set { Entity.USERDATE = value; } // writing
        }
       public override string USERSERVER
        {
            get { return Entity.USERSERVER; } // reading
            set { Entity.USERSERVER = (value == null) ? String.Empty : value; } // writing
        }
        
       public override string CREATECODE
        {
            get { return Entity.CREATECODE; } // reading
            set { Entity.CREATECODE = (value == null) ? String.Empty : value; } // writing
        }
       public override double CREATEDATE
        {
            get { return Entity.CREATEDATE; } // reading
            set { Entity.CREATEDATE = value; } // writing
        }
       public override string CREATESERVER
        {
            get { return Entity.CREATESERVER; } // reading
            set { Entity.CREATESERVER = (value == null) ? String.Empty : value; } // writing
        }
        #endregion

        #region base item
        /// <summary>
        /// Drives the branch taken in SaveItemWithoutParent; InitNew sets Added and InitRead sets
        /// Unchanged.
        /// </summary>
        public override DataRowState DataRowState
        {
            get { return Entity.DataRowState; } // reading
            set { Entity.DataRowState = value; } // writing
        }

	    public override bool HasChanged
        {
	        get { return Entity.HasChanged; } // reading
            set { Entity.HasChanged = value; } // writing
        }

        /// <summary>
        /// Delegates to the entity; InitRead calls it before forcing DataRowState to Unchanged.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();
        #endregion

		#endregion

        #region public functions

        /// <summary>
        /// Overwrites the three USER columns with the current user code, server and date; the
        /// CREATE columns are left untouched.
        /// </summary>
        protected override void SetModifiedValues()
        {
            this.USERCODE = MDataAccesLayer.DAL_GetUserCode();
            this.USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            this.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row, so a result of 0 or
        /// 2 counts as failure.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Unchanged and any other state fall through without running a command and end
                // with false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = DummyParent.ExecuteInsertCommand(this);
                            return (rc == 1);
                        }

                    case DataRowState.Modified:
                        {
                            int rc = DummyParent.ExecuteUpdateCommand(this);
                            return (rc == 1);
                        }

                    // No delete command is run; the state only produces a warning and false.
                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the command are logged and swallowed, so a caller sees only the
                // false return.
                Log.Warn(ex);
            }
            return false;
        }

        /// <summary>
        /// Same dispatch and one-row success rule as the synchronous version, awaiting the parent's
        /// async commands instead.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc = await DummyParent.ExecuteInsertCommandAsync(this);
                            return (rc == 1);
                        }

                    case DataRowState.Modified:
                        {
                            int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                            return (rc == 1);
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

        /// <summary>
        /// Prepares a brand new record: flag bits, new SUID, creation stamps, then the Added state
        /// that makes a later save insert.
        /// </summary>
        public override void InitNew()
        {
            // Keeps only the bits in 112 (16, 32 and 64), then sets 8; InitRead applies the same
            // mask but sets 10 (8 and 2) instead.
            mbBooleanData &= 112;
            mbBooleanData |= 8;

            SUID = MDataAccesLayer.DAL_GetSUID();

            
		    // CREATEDATE is assigned first so that USERDATE can copy it, giving a new record
		    // identical create and change times.
		    CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = CREATEDATE;
            // The literal "=" is stored here instead of the current user code and server.
            USERCODE = "=";
            USERSERVER = "=";
            DataRowState = DataRowState.Added;
        }

	    /// <summary>
	    /// Values are taken by position, so the array must follow ColumnNames order: index 0 is
	    /// SUID, 5 is ReviewDate, 9 is ISDELETED and 17 is CREATESERVER.
	    /// </summary>
	    internal override void InitRead(object[] values)
        {
			
			
			
            // OptionalColumnNames is empty, so every check here is true and all columns are read;
            // listing a name there would skip its assignment and leave the entity's existing
            // value.
            if ( !OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)) )
            { 
				SUID = DbReaderExtension.Getstring(values, 0);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("CalibrationSUID", StringComparison.OrdinalIgnoreCase)) )
            { 
				CalibrationSUID = DbReaderExtension.Getstring(values, 1);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)) )
            { 
				ProjectSUID = DbReaderExtension.Getstring(values, 2);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("PolicySUID", StringComparison.OrdinalIgnoreCase)) )
            { 
				PolicySUID = DbReaderExtension.Getstring(values, 3);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("ReviewerSUID", StringComparison.OrdinalIgnoreCase)) )
            { 
				ReviewerSUID = DbReaderExtension.Getstring(values, 4);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("ReviewDate", StringComparison.OrdinalIgnoreCase)) )
            { 
				// The stored double is an OLE Automation date and is converted with
				// DateTime.FromOADate before assignment.
				ReviewDate = DateTime.FromOADate(DbReaderExtension.Getdouble(values, 5));
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("ReviewedBySUID", StringComparison.OrdinalIgnoreCase)) )
            { 
				ReviewedBySUID = DbReaderExtension.Getstring(values, 6);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("TicketComment", StringComparison.OrdinalIgnoreCase)) )
            { 
				TicketComment = DbReaderExtension.Getstring(values, 7);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("Status", StringComparison.OrdinalIgnoreCase)) )
            { 
				Status = DbReaderExtension.Getint(values, 8);
            }
			
            
            // Unlike the other columns, ISDELETED is read without checking OptionalColumnNames;
            // false is passed as the default for a missing value, and a non-zero result means
            // deleted.
            ISDELETED = (DbReaderExtension.GetNoNullBool01(values, 9, false) != 0);
			if ( !OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)) )
            { 
				Flags = DbReaderExtension.Getint(values, 10);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)) )
            { 
				DataTag = DbReaderExtension.Getstring(values, 11);
            }
			
			

            if ( !OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)) )
            { 
				USERCODE = DbReaderExtension.Getstring(values, 12);
            }
            if ( !OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)) )
            { 
				USERDATE = DbReaderExtension.Getdouble(values, 13);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)) )
            { 
				USERSERVER = DbReaderExtension.Getstring(values, 14);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)) )
            { 
				CREATECODE = DbReaderExtension.Getstring(values, 15);
            }
            if ( !OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)) )
            { 
				CREATEDATE = DbReaderExtension.Getdouble(values, 16);
            }
			if ( !OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)) )
            { 
				CREATESERVER = DbReaderExtension.Getstring(values, 17);
            }
			
            // The same mask as InitNew, but setting 10 rather than 8 marks the item as loaded
            // rather than newly created.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            
			// The column setters above may have marked the entity as changed; accepting here and
			// forcing Unchanged keeps a freshly read row from being saved again.
			AcceptChanges();

            DataRowState = DataRowState.Unchanged;
        }
        #endregion

        #region table definition

		/// <summary>
		/// This order is the positional contract for InitRead; inserting or reordering a name means
		/// shifting every index there as well.
		/// </summary>
		internal static string[] ColumnNames = {"SUID", "CalibrationSUID", "ProjectSUID", "PolicySUID", "ReviewerSUID", "ReviewDate", "ReviewedBySUID", "TicketComment", "Status", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER"};

        internal static string[] InsertColumnNames = {"SUID", "CalibrationSUID", "ProjectSUID", "PolicySUID", "ReviewerSUID", "ReviewDate", "ReviewedBySUID", "TicketComment", "Status", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER"};

        /// <summary>
        /// Same as the insert list but without the three CREATE columns, and exposed through
        /// UpdateTableColumns.
        /// </summary>
        internal static string[] UpdateColumnNames = {"SUID", "CalibrationSUID", "ProjectSUID", "PolicySUID", "ReviewerSUID", "ReviewDate", "ReviewedBySUID", "TicketComment", "Status", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer"};

        internal static string[] ReadColumnNames = {"SUID", "CalibrationSUID", "ProjectSUID", "PolicySUID", "ReviewerSUID", "ReviewDate", "ReviewedBySUID", "TicketComment", "Status", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER"};
		
        /// <summary>
        /// Names listed here are skipped by InitRead; matching ignores case.
        /// </summary>
        internal static string[] OptionalColumnNames = { };

        /// <summary>
        /// Table, owner and class names returned by the TableName, TableOwner and ClassName
        /// overrides.
        /// </summary>
        internal static string cmsTableName = "APP_REVIEWTICKET";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppReviewticketItemClass";
        #endregion
    }
}
