/*
 * Maps one APP_LOV_PROJORGUNIT row onto an entity object and writes it back without needing a
 * loaded collection. Every column property forwards to the Entity object, so the item holds no
 * column values of its own, and replacing Entity swaps all of them at once. InitNew stamps a fresh
 * key and creation values and marks the row Added. InitRead fills the entity from a positional
 * value array and marks it Unchanged. SaveItemWithoutParent then picks insert or update from
 * DataRowState and runs it through a lazily created collection object, while the static column
 * arrays tell the base class which columns each statement uses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;

using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [TableName("APP_LOV_PROJORGUNIT", 2147483647)]
    [Serializable()]
    public class AppLovProjOrgUnitItemBase : DALItemBase, IDisposable, SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IIsDeleted
        , SELRIREN.CRETA.Database.DbEntity.BaseInterfaces.IProjectSuid, SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovProjOrgUnitItem
    {
        static internal string[] ColumnNames = new string[] { 
            "ISDELETED" // ISDELETED, DB Type: NUMBER(38)
            , "ORGUNITSUID" // ORGUNITSUID, ORGUNITSUID, DB Type: NVARCHAR(40)
            , "ORGUNITTYPESUID" // ORGUNITTYPESUID, ORGUNITTYPESUID, DB Type: NVARCHAR(40)
            , "PROJECTSUID" // PROJECTSUID, PROJECTSUID, DB Type: NVARCHAR(40)
            , "SUID" // SUID, DB Type: NVARCHAR(40)
            , "CREATECODE" // CREATECODE, DB Type: NVARCHAR2(20)
            , "CREATEDATE" // CREATEDATE, DB Type: FLOAT(126)
            , "CREATESERVER" // CREATESERVER, DB Type: NVARCHAR2(20)
            , "USERCODE" // USERCODE, DB Type: NVARCHAR2(20)
            , "USERDATE" // USERDATE, DB Type: FLOAT(126)
            , "USERSERVER" // USERSERVER, DB Type: NVARCHAR2(20)
            };
        /// <summary>
        /// Insert writes every column, including the three creation stamps.
        /// </summary>
        static internal string[] InsertColumnNames = new string[] { 
            "ISDELETED" // ISDELETED, DB Type: NUMBER(38)
            , "ORGUNITSUID" // ORGUNITSUID, ORGUNITSUID, DB Type: NVARCHAR(40)
            , "ORGUNITTYPESUID" // ORGUNITTYPESUID, ORGUNITTYPESUID, DB Type: NVARCHAR(40)
            , "PROJECTSUID" // PROJECTSUID, PROJECTSUID, DB Type: NVARCHAR(40)
            , "SUID" // SUID, DB Type: NVARCHAR(40)
            , "CREATECODE" // CREATECODE, DB Type: NVARCHAR2(20)
            , "CREATEDATE" // CREATEDATE, DB Type: FLOAT(126)
            , "CREATESERVER" // CREATESERVER, DB Type: NVARCHAR2(20)
            , "USERCODE" // USERCODE, DB Type: NVARCHAR2(20)
            , "USERDATE" // USERDATE, DB Type: FLOAT(126)
            , "USERSERVER" // USERSERVER, DB Type: NVARCHAR2(20)
            };
        /// <summary>
        /// Update leaves out CREATECODE, CREATEDATE and CREATESERVER, so the creation stamps
        /// written at insert stay as they are.
        /// </summary>
        static internal string[] UpdateColumnNames = new string[] { 
            "ISDELETED" // ISDELETED, DB Type: NUMBER(38)
            , "ORGUNITSUID" // ORGUNITSUID, ORGUNITSUID, DB Type: NVARCHAR(40)
            , "ORGUNITTYPESUID" // ORGUNITTYPESUID, ORGUNITTYPESUID, DB Type: NVARCHAR(40)
            , "PROJECTSUID" // PROJECTSUID, PROJECTSUID, DB Type: NVARCHAR(40)
            , "SUID" // SUID, DB Type: NVARCHAR(40)
            , "USERCODE" // USERCODE, DB Type: NVARCHAR2(20)
            , "USERDATE" // USERDATE, DB Type: FLOAT(126)
            , "USERSERVER" // USERSERVER, DB Type: NVARCHAR2(20)
            };
        /// <summary>
        /// InitRead reads values by position in this order, index 0 ISDELETED through index 8
        /// USERDATE, so the select that fills the array must list the columns in this sequence;
        /// CREATESERVER and USERSERVER are not read back.
        /// </summary>
        static internal string[] ReadColumnNames = new string[] { 
            "ISDELETED" // ISDELETED, DB Type: NUMBER(38)
            , "ORGUNITSUID" // ORGUNITSUID, ORGUNITSUID, DB Type: NVARCHAR(40)
            , "ORGUNITTYPESUID" // ORGUNITTYPESUID, ORGUNITTYPESUID, DB Type: NVARCHAR(40)
            , "PROJECTSUID" // PROJECTSUID, PROJECTSUID, DB Type: NVARCHAR(40)
            , "SUID" // SUID, DB Type: NVARCHAR(40)
            , "CREATECODE" // CREATECODE, DB Type: NVARCHAR2(20)
            , "CREATEDATE" // CREATEDATE, DB Type: FLOAT(126)
            , "USERCODE" // USERCODE, DB Type: NVARCHAR2(20)
            , "USERDATE" // USERDATE, DB Type: FLOAT(126)
            };
        /// <summary>
        /// Empty here, so every OptionalColumnNames check in InitRead passes and all columns are
        /// read; a name added here makes InitRead skip that column and leave the entity's current
        /// value.
        /// </summary>
        static internal string[] OptionalColumnNames = new string[] { 
            };

        static internal string cmsTableName = "APP_LOV_PROJORGUNIT";
        static internal string cmsTableOwner = "CRETA2";
        static internal string cmsClassName = "AppLovProjOrgUnitItemC";

        //implement IDisposable.
        ~AppLovProjOrgUnitItemBase(){Dispose(false);}

        /// <summary>
        /// Created on first use by DummyParent and used only to run the insert and update commands,
        /// so the item can save itself without being held in a collection.
        /// </summary>
        private AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase> _dummyParent;

        #region Properties
        public override string[] TableColumns {get{ return ColumnNames;}}
        public override string[] InsertTableColumns {get{ return InsertColumnNames;}}
        public override string[] UpdateTableColumns {get{ return UpdateColumnNames;}}
        public override string[] ReadTableColumns {get{ return ReadColumnNames;}}
        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }
        protected AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase>());
        #endregion
        /// <summary>
        /// Defaults to a new AppLovProjOrgUnitEntity so the forwarding properties work right after
        /// the parameterless constructor; the other constructor shares the caller's entity, so
        /// changes made through this item show on that object.
        /// </summary>
        public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovProjOrgUnitItem Entity { get; set; } = new SELRIREN.CRETA.Database.DbEntity.Entities.AppLovProjOrgUnitEntity();

        #region implement constructor
        public AppLovProjOrgUnitItemBase() : base() { }

        public AppLovProjOrgUnitItemBase(SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovProjOrgUnitItem entity)
        {
            Entity = entity;
        }
        #endregion


        #region Implement Access-Properties For Columns refering To IAppLovProjOrgUnitItem

        /// <summary>
        /// Null becomes an empty string here and in the other string setters, so the entity does
        /// not receive null for these; the ORGUNITTYPESUID setter passes its value on unchanged.
        /// </summary>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

        /// <summary>
        /// The table has no secondary key here: the getter gives null and any set throws
        /// NotImplementedException, so SetSKValue throws on every call.
        /// </summary>
        public override string SKValue
        {
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        public override string GetSKValue() { return SKValue; }

        public override void SetSKValue(string value) { SKValue = value; }

        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value;}
        public string ORGUNITSUID { get => Entity.ORGUNITSUID; set => Entity.ORGUNITSUID = value ?? string.Empty;}
        public string PROJECTSUID { get => Entity.PROJECTSUID; set => Entity.PROJECTSUID = value ?? string.Empty;}
        /// <summary>
        /// ORGUNITTYPEID appears in none of the column arrays and InitRead does not set it, so only
        /// the entity decides its value.
        /// </summary>
        public OrgUnitTypeIDEnum ORGUNITTYPEID { get => Entity.ORGUNITTYPEID; set => Entity.ORGUNITTYPEID = value;}
        public string ORGUNITTYPESUID { get => Entity.ORGUNITTYPESUID; set => Entity.ORGUNITTYPESUID = value;}
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty;}
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value;}
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty;}
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value;}

        #endregion
        #region IEntityBase

        /// <summary>
        /// Row state and the change flag live on the entity, so the states set in InitNew and
        /// InitRead, and AcceptChanges, act on it, and the save methods read them from there.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value;}

        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }

        public override void AcceptChanges() => Entity.AcceptChanges();

        #endregion

        #region Implement Item-Value Access

        /// <summary>
        /// Stamps only the user code and date; USERSERVER is not set here.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
        #endregion
        #region handling of parents
        /// <summary>
        /// Returns true only when the command reports exactly one affected row. Added runs an
        /// insert and Modified an update; Deleted only logs a warning, and Unchanged or Detached
        /// fall through, all giving false. Any exception is logged as a warning and swallowed, so
        /// callers see false rather than an error.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int dbResult=DummyParent.ExecuteInsertCommand(this);
                            return dbResult == 1;
                        }
                    case DataRowState.Modified:
                        {
                            int dbResult = DummyParent.ExecuteUpdateCommand(this);
                            return dbResult == 1;
                        }
                    case DataRowState.Deleted:
                        {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }
        /// <summary>
        /// Same choice as SaveItemWithoutParent using the awaited commands; an exception thrown
        /// while awaiting is caught and logged the same way and gives false.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        {
                            int rc=await DummyParent.ExecuteInsertCommandAsync(this);
                            return rc == 1;
                        }
                    case DataRowState.Modified:
                        {
                            int rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                            return rc == 1;

                        }
                    case DataRowState.Deleted:
                        {
                            Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
            return false;
        }
        #endregion
        #region Init methods
        /// <summary>
        ///   Initialize expected values for a new record,
        ///   which will be written eventually or not at all.
        /// </summary>
        public override void InitNew()
        {
            // 0x70 keeps only the 0x10, 0x20 and 0x40 bits of the flag field and clears the rest
            // before bit 8 is set.
            mbBooleanData &= 0x70;
            mbBooleanData |= 8; // Mark as New after isFromDB = false
            //(all other bits set to false)
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // USERDATE copies CREATEDATE instead of asking for the time again, so both stamps are
            // equal on a new row; USERCODE is set to "=" rather than to the user code.
            USERDATE = CREATEDATE;
            USERCODE = "=";
            // Added makes SaveItemWithoutParent run an insert for this row.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Index 0 is ISDELETED, read with false as the fallback; any non-zero result counts as
            // deleted.
            ISDELETED = values.GetNoNullBool01(0, false) != 0L;
            // Each column is read only when it is not listed in OptionalColumnNames; indexes 1 to
            // 8 follow ReadColumnNames.
            if (!OptionalColumnNames.Any(p => p.Equals("ORGUNITSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ORGUNITSUID = values.Getstring(1);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ORGUNITTYPESUID", StringComparison.OrdinalIgnoreCase)))
            {
                ORGUNITTYPESUID = values.Getstring(2);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase)))
            {
                PROJECTSUID = values.Getstring(3);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(4);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(5);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(6);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(7);
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(8);
            }

            // Clears the same bits as InitNew, then sets 8 and 2 together (value 10).
            mbBooleanData &= 0x70;
            mbBooleanData |= 8 + 2;
            // AcceptChanges clears the entity's change tracking so the loaded values do not count
            // as edits; the state is then set to Unchanged, so a save without further edits
            // returns false without touching the database.
            AcceptChanges();//Set record to unchanged
            DataRowState = DataRowState.Unchanged;
        }
        #endregion 
    }
}
