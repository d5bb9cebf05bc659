/*
 * Wraps an APP_LOV_FLAG entity so the base data-access layer can read, track and save one row of
 * that table. Every column property forwards to the Entity object, so the row's values live there,
 * and this class adds the column lists, audit stamping and saving. A row is filled either by
 * InitNew, which takes a fresh SUID and creation audit values and marks it Added, or by InitRead
 * from a values array ordered like ReadColumnNames, which leaves it Unchanged. Saving picks insert
 * or update from DataRowState and runs it through a lazily built AppLovFlagBase helper.
 */
using System;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.DbEntity.Extensions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	[Serializable]
	[TableName("APP_LOV_FLAG", int.MaxValue)]
	public class AppLovFlagItemBase : DALItemBase, IDisposable
							, IDataTag
							, IDescription
							, IFlags
							, IIsDeleted
							, IName
							, IAppLovFlagItem
							, ILovItem
							, ISuid
							, ICreatedate
							, IUserdate
							, ICreatecode
							, IUsercode
							, IEntityBase
							
	{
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

        internal static string[] ColumnNames = new[]{ "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
		internal static string[] InsertColumnNames = new[]{ "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
		/// <summary>
		/// Leaves out CREATECODE, CREATEDATE and CREATESERVER, which InsertColumnNames carries, so
		/// those creation columns are not in the update list.
		/// </summary>
		internal static string[] UpdateColumnNames = new[]{ "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
		/// <summary>
		/// Ten columns, without CREATESERVER and USERSERVER; positions 0 to 9 here are the indexes
		/// InitRead reads, so reordering this list means changing InitRead too.
		/// </summary>
		internal static string[] ReadColumnNames = new[]{ "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
		/// <summary>
		/// Empty, so every OptionalColumnNames check in InitRead passes and all ten read columns
		/// are taken.
		/// </summary>
		internal static string[] OptionalColumnNames = new string[0];
        internal static string cmsTableName = "APP_LOV_FLAG";
		internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovFlagItemClass";

        private AppLovFlagBase<AppLovFlagItemBase> _dummyParent;
        /// <summary>
        /// Created on first use and then kept; here it only runs the insert and update commands for
        /// the save methods.
        /// </summary>
        protected AppLovFlagBase<AppLovFlagItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovFlagBase<AppLovFlagItemBase>());
        
        /// <summary>
        /// Holds all column values; every property below reads and writes through it, so replacing
        /// Entity replaces the whole row state.
        /// </summary>
        public IAppLovFlagItem Entity { get; set; } = new DbEntity.Entities.AppLovFlagEntity();

        public AppLovFlagItemBase()
        { }
        
        public AppLovFlagItemBase(IAppLovFlagItem entity)
        {
            Entity = entity;
        }

        ~AppLovFlagItemBase()
        {
            Dispose(false);
        }

        public override string SUID
		{
			get => Entity.SUID;
            // Like the other string setters here, a null is stored as an empty string.
            set => Entity.SUID = value ?? string.Empty;
        }

        public override string SKValue
        {
            get
            {
#pragma warning disable 162
                // Always null for this table; the setter throws, so SetSKValue throws
                // NotImplementedException whatever value is passed.
                return null;
#pragma warning restore 162
            }

            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        public override string GetSKValue()
        {
            return SKValue;
        }

        public override void SetSKValue(string value)
        {
            this.SKValue = value;
        }

        public string DATATAG
		{
			get => Entity.DATATAG;
            set => Entity.DATATAG = value ?? string.Empty;
        }
		
		public string DESCRIPTION
		{
			get => Entity.DESCRIPTION;
            set { Entity.DESCRIPTION = value ?? string.Empty; }
		}
		
		public int FLAGSInt
		{
			get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }
		
		public bool ISDELETED
		{
			get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }
		
		public string Name
		{
			get => Entity.Name;
            set { Entity.Name = value ?? string.Empty; }
		}
		
		public override string USERCODE
		{
			get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }
		
		public override double USERDATE
		{
			get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }
		
		public override string CREATECODE
		{
			get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }
		
		public override double CREATEDATE
		{
			get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }
		
		public override DataRowState DataRowState
		{
			get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }
		
		public override bool HasChanged
		{
			get => Entity.HasChanged;
            set => Entity.HasChanged = value;
		}
		
		public override void AcceptChanges() => Entity.AcceptChanges();
        
		protected override void SetModifiedValues()
		{
            // Stamps the current user and time as the last change; the creation values are left
            // alone.
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
		}

		protected override bool SaveItemWithoutParent()
		{
			try
			{
				// Only Added and Modified reach the database, and each returns true only when
				// exactly one row is affected, so an update touching 0 rows gives false. Deleted,
				// Unchanged and any other state fall through to false.
				switch(DataRowState)
				{
					case DataRowState.Added:
						return DummyParent.ExecuteInsertCommand(this) == 1;
					case DataRowState.Modified:
						return DummyParent.ExecuteUpdateCommand(this) == 1;
                    case DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
			catch (Exception e)
			{
                // Exceptions are logged, not rethrown, so callers see only false.
                Log.Warn(e);
			}
			return false;
		}

		protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Same state handling and result as SaveItemWithoutParent, awaiting the async
                // commands instead.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return (await DummyParent.ExecuteInsertCommandAsync(this)) == 1;
                    case DataRowState.Modified:
                        return (await DummyParent.ExecuteUpdateCommandAsync(this)) == 1;
                    case DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
			// Clears every bit of mbBooleanData outside 0x70 before the new bits are set.
			mbBooleanData &= 0x70;
			
			mbBooleanData |= 0x08; // ` 08 ' -> hashcode created
            // A fresh SUID is taken for every new row.
            SUID = MDataAccesLayer.DAL_GetSUID();
			
			// CREATEDATE is fetched once and copied into USERDATE, so both start with the same
			// value.
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			USERDATE = CREATEDATE;
			USERCODE = "=";
			
			// Added makes the next save run an insert.
			DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Indexes follow ReadColumnNames, for example position 4 is NAME and position 9 is
            // USERDATE.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Goes through SetDescription_Unsafe instead of the DESCRIPTION property, so the
                // property's null-to-empty replacement is not applied on this path; NAME at index
                // 4 is read the same way.
                Entity.SetDescription_Unsafe(values.Getstring(1));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(2);
            }

            // Read with no optional-column check; any nonzero result from GetNoNullBool01 gives
            // true.
            ISDELETED = values.GetNoNullBool01(3) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(4));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(9);
            }

			// Same mask as InitNew, then bits 0x0A are set instead of 0x08.
			mbBooleanData &= 0x70;
			mbBooleanData |= 0x0A;
			/* Note: this will also reset the changed state of the data */
			AcceptChanges();
			// With Unchanged, a save attempt returns false without touching the database.
			DataRowState = DataRowState.Unchanged;
        }
    }
}
