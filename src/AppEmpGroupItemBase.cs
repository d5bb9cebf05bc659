/*
 * Maps one APP_EMPGROUP row, which links an employee SUID to a group SUID, onto an
 * IAppEmpGroupItem entity that holds every value. InitNew or InitRead prepares the record, the
 * properties edit the entity, and the save methods choose an insert or an update from the entity's
 * DataRowState. Both save paths run their commands through one AppEmpGroupBase that is built on
 * first use. A record marked deleted is never written: saving it only logs a warning and reports
 * failure.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_EMPGROUP", int.MaxValue)]
	public class AppEmpGroupItemBase : DALItemBase, IDisposable, IAppEmpGroupItem
	{
        #region Table Columns
        internal static string[] ColumnNames = new string[]
        {
			"EMPSUID", "FLAGS", "GROUPSUID", "ISDELETED", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"
        };

		internal static string[] InsertColumnNames = new string[]
        {
            "EMPSUID", "FLAGS", "GROUPSUID", "ISDELETED", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"
        };

		/// <summary>
		/// Unlike the insert list, this one leaves out CREATECODE, CREATEDATE and CREATESERVER.
		/// </summary>
		internal static string[] UpdateColumnNames = new string[]
        {
			"EMPSUID", "FLAGS", "GROUPSUID", "ISDELETED", "SUID", "USERCODE", "USERDATE", "USERSERVER"
        };

        /// <summary>
        /// InitRead reads values by position 0 to 4, so this order must match the indexes used
        /// there.
        /// </summary>
        internal static string[] ReadColumnNames = new string[]
        {
            "EMPSUID", "FLAGS", "GROUPSUID", "ISDELETED", "SUID"
        };

        /// <summary>
        /// Empty, so every optional-column check in InitRead passes and all five values are read.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[]
        {
        };
        #endregion


        internal static string cmsTableName = "APP_EMPGROUP";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppEmpGroupItemClass";

        
        /// <summary>
        /// All column properties read and write through this entity, and passing one to the
        /// constructor replaces the default.
        /// </summary>
        public IAppEmpGroupItem Entity { get; set; }= new AppEmpGroupEntity();

        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName => cmsTableName;
        public override string TableOwner => cmsTableOwner;
        public override string ClassName => cmsClassName;

        private AppEmpGroupBase<AppEmpGroupItemBase> _dummyParent;
        /// <summary>
        /// Created on first use and then reused for every save of this record.
        /// </summary>
        protected AppEmpGroupBase<AppEmpGroupItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppEmpGroupBase<AppEmpGroupItemBase>());

        #region Field Declarations
		internal string msEmpSUID = string.Empty;
		internal string msGROUPSUID = string.Empty;
		internal long mlISDELETED = 0;

        #endregion Field Declarations

            
        #region C'tors
        public AppEmpGroupItemBase()
        {
        }

        public AppEmpGroupItemBase(IAppEmpGroupItem entity)
        {
            this.Entity = entity;
        }
        #endregion C'tors

		~AppEmpGroupItemBase()
		{
			Dispose(false);
		}
		public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
		/// <summary>
		/// The getter always returns null and the setter always throws, so SetSKValue fails for any
		/// value.
		/// </summary>
		public override string SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!"); }
		public override string GetSKValue()
		{
			return SKValue;
		}
        public override void SetSKValue(string value)
		{
			SKValue = value;
		}
		/// <summary>
		/// A null is stored as an empty string, as it is for SUID and GROUPSUID.
		/// </summary>
		public string EmpSUID { get => this.Entity.EmpSUID; set => this.Entity.EmpSUID = value ?? string.Empty; }
		public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
		public string GROUPSUID { get => this.Entity.GROUPSUID; set => this.Entity.GROUPSUID = value ?? string.Empty; }
		public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

        public override void AcceptChanges() => Entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
        }

        /// <summary>
        /// Returns true only when the command reports exactly one affected row. Unchanged or
        /// Detached records give false, and so does any exception, which is logged instead of
        /// thrown.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        var rc2 = DummyParent.ExecuteUpdateCommand(this);
                        return rc2 == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        return false;
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }

            return false;
        }

        /// <summary>
        /// Follows the same rules as SaveItemWithoutParent, but awaits the insert and update
        /// commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        var rc2 = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc2 == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        return false;
                }
            }
            catch (Exception ex) {
                Log.Warn(ex);
            }

            return false;
        }


        public override void InitNew()
        {
			// Keeps only bits 4 to 6 of mbBooleanData and then sets bit 3. InitRead sets bits 1
			// and 3 instead.
			mbBooleanData &= 0b1110000;
			mbBooleanData |= 8;

            // A fresh SUID together with the Added state makes the next save an insert.
            SUID = MDataAccesLayer.DAL_GetSUID();
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("EMPSUID", StringComparison.OrdinalIgnoreCase)))
            {
			    EmpSUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
			    FLAGSInt = values.Getint(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("GROUPSUID", StringComparison.OrdinalIgnoreCase)))
            {
			    GROUPSUID = values.Getstring(2);
            }
			// Unlike the other columns, this one has no optional-column check. Its value becomes a
			// bool by comparing the result with zero.
			ISDELETED = (DbReaderExtension.GetNoNullBool01(values, 3, false) != 0);
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
			    SUID = values.Getstring(4);
            }

			mbBooleanData &= 0b1110000;
            mbBooleanData |= 10;

            // The loaded values are accepted first so they do not count as changes. While the
            // state stays Unchanged, a save writes nothing and returns false.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
	}
}
