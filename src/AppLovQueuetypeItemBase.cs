/*
 * Maps one row of the APP_LOV_QUEUETYPE table to an object whose values live in a wrapped entity,
 * with each property forwarding to it and turning null strings into empty ones. A new record comes
 * from InitNew, which stamps id, creator and dates and marks it Added. A stored record comes from
 * InitRead, which copies a row's values by position and marks it Unchanged. Saving checks
 * DataRowState and hands the record to a lazily built collection object that runs the insert or
 * update command, succeeding only when exactly one row is affected.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// Table = APP_LOV_QUEUETYPE
    /// </summary>
    [Serializable]
    [TableName("APP_LOV_QUEUETYPE", int.MaxValue)]
    public class AppLovQueuetypeItemBase : DALItemBase, IDisposable, IAppLovQueuetypeItem
    {


        internal string msNAME = string.Empty;
        internal string msDescription = string.Empty;


        public AppLovQueuetypeItemBase()
        {
        }

        public AppLovQueuetypeItemBase(IAppLovQueuetypeItem entity)
        {
            Entity = entity;
        }

        ~AppLovQueuetypeItemBase()
		{
            Dispose(false);
        }


        #region Friend Constants

        /// <summary>
        /// ColumnNames and the insert list are identical, while the update list leaves out the
        /// three CREATE columns, so an update never writes the creation stamps.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "SUID", "Name", "Description", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        internal static string[] InsertColumnNames = new string[] { "SUID", "Name", "Description", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };

        internal static string[] UpdateColumnNames = new string[] { "SUID", "Name", "Description", "USERCODE", "USERDATE", "UserServer" };

        /// <summary>
        /// The order here must match the indexes InitRead uses: 0 SUID, 1 Name, 2 Description, 3
        /// USERCODE, 4 USERDATE, 5 CREATECODE, 6 CREATEDATE. The two server columns are not read.
        /// </summary>
        internal static string[] ReadColumnNames = new string[] { "SUID", "Name", "Description", "USERCODE", "USERDATE", "CREATECODE", "CREATEDATE" };

        /// <summary>
        /// Empty, so every check in InitRead passes and all seven read columns are copied; a name
        /// added here would make InitRead skip that column.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };

        internal static string cmsTableName = "APP_LOV_QUEUETYPE";

        internal static string cmsTableOwner = "CRETA2";

        internal static string cmsClassName = "AppLovQueuetypeItemClass";
 

        public override string[] TableColumns
        {
            get { return ColumnNames; }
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

        #endregion
        private AppLovQueuetypeBase<AppLovQueuetypeItemBase> _dummyParent;
        /// <summary>
        /// Built on first use and then kept for this item's lifetime; the save methods use it only
        /// to run the insert or update command for this one item.
        /// </summary>
        protected AppLovQueuetypeBase<AppLovQueuetypeItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovQueuetypeBase<AppLovQueuetypeItemBase>());


        /// <summary>
        /// Defaults to a fresh entity, and the constructor taking an entity replaces it. Every
        /// property below reads and writes through it, so two items built on the same entity share
        /// their values.
        /// </summary>
        public IAppLovQueuetypeItem Entity { get; set; } = new AppLovQueuetypeEntity();
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }
        /// <summary>
        /// Always null. The setter throws, so SetSKValue throws NotImplementedException for any
        /// value, null included.
        /// </summary>
        public override string SKValue { get { return null; } 
           set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }
        public override string GetSKValue()
        {
             return SKValue;
        }

        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty; } }
        public string Description { get => Entity.Description; set { Entity.Description = value ?? string.Empty; } }
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        public override void AcceptChanges()
        {
            Entity.AcceptChanges();
        }

        /// <summary>
        /// Refreshes only the change user and change date from the data-access layer; the creation
        /// stamps are left as they were.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Added runs an insert and Modified runs an update, each returning true only when
                // the command reports exactly one affected row. Deleted, Unchanged and any other
                // state run no command and end at false.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return DummyParent.ExecuteInsertCommand(this) == 1;

                    case DataRowState.Modified:
                        return DummyParent.ExecuteUpdateCommand(this) == 1;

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
        /// Follows the same state rules and one-row success test as SaveItemWithoutParent, but
        /// awaits the asynchronous commands.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return await DummyParent.ExecuteInsertCommandAsync(this) == 1;

                    case DataRowState.Modified:
                        return await DummyParent.ExecuteUpdateCommandAsync(this) == 1;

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
            // Clears every flag bit outside the mask 112 and then sets 0x08; InitRead applies the
            // same mask but sets 0x0A.
            mbBooleanData &= 112;
            mbBooleanData |= 0x08;

            // Each call takes a new id. USERDATE is copied from CREATEDATE so both stamps hold the
            // same value, while USERCODE gets the literal "=" rather than the user code stored in
            // CREATECODE.
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Marking the record Added makes the next save take the insert branch.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Each check looks the column name up in OptionalColumnNames, ignoring case.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                // Name and Description are set through the entity's _Unsafe setters instead of the
                // Name and Description properties used elsewhere.
                Entity.SetName_Unsafe(values.Getstring(1));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetDescription_Unsafe(values.Getstring(2));
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(6);
            }
            mbBooleanData &= 112;
            mbBooleanData |= 0x0A;

            // AcceptChanges runs first so the values just loaded do not count as pending edits.
            // The state then ends as Unchanged, so a save writes nothing until the record is
            // modified.
            AcceptChanges();

            DataRowState = DataRowState.Unchanged;
        }
    }  // End Class
}  // End Namespace
