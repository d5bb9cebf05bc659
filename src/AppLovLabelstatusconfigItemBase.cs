#pragma warning disable CS1572, CS0105, CS1587, CS1573, CS1591
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Data;
using System.Threading.Tasks;
using System.Data.SQLite;
using System.Data.SqlClient;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
#if USESQLITE_SYNCFUNCTION
using SELRIREN.CRETA.Database.XDAL.DAL.Sync;
#endif

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// This class represents a item in the "APP_LOV_LABELSTATUSCONFIG" (available in this baselibrary) layer (DAL).
    /// </summary>
    [Serializable]
    [TableName("APP_LOV_LABELSTATUSCONFIG")]
    public partial class AppLovLabelstatusconfigItemBase : DALItemBase, IAppLovLabelstatusconfigItem
    {
        internal static string[] ColumnNames = new string[] {"SUID","IconSUID","Name","Description","SystemStatus","NodeFlag","VirtualFlag","ISDELETED","DataTag","Flags","ProjectSUID","SyncTag","SyncFlags","USERCODE","USERDATE","UserServer","CREATECODE","CREATEDATE","CREATESERVER","LabelFlagSaveOn","LabelFlagSaveOff","UserStatusSaveOn","UserStatusSaveOff","LabelScoreSaveOn","LabelScoreSaveOff"};
        internal static string[] InsertColumnNames = new string[] {"SUID","IconSUID","Name","Description","SystemStatus","NodeFlag","VirtualFlag","ISDELETED","DataTag","Flags","ProjectSUID","SyncTag","SyncFlags","USERCODE","USERDATE","UserServer","CREATECODE","CREATEDATE","CREATESERVER","LabelFlagSaveOn","LabelFlagSaveOff","UserStatusSaveOn","UserStatusSaveOff","LabelScoreSaveOn","LabelScoreSaveOff"};
        internal static string[] UpdateColumnNames = new string[] {"SUID","IconSUID","Name","Description","SystemStatus","NodeFlag","VirtualFlag","ISDELETED","DataTag","Flags","ProjectSUID","SyncTag","SyncFlags","USERCODE","USERDATE","UserServer","LabelFlagSaveOn","LabelFlagSaveOff","UserStatusSaveOn","UserStatusSaveOff","LabelScoreSaveOn","LabelScoreSaveOff"};
        internal static string[] ReadColumnNames = new string[] {"SUID","IconSUID","Name","Description","SystemStatus","NodeFlag","VirtualFlag","ISDELETED","DataTag","Flags","ProjectSUID","SyncTag","SyncFlags","USERCODE","USERDATE","UserServer","CREATECODE","CREATEDATE","CREATESERVER","LabelFlagSaveOn","LabelFlagSaveOff","UserStatusSaveOn","UserStatusSaveOff","LabelScoreSaveOn","LabelScoreSaveOff"};
        internal static string[] OptionalColumnNames = new string[] {};
        internal static string cmsTableName = "APP_LOV_LABELSTATUSCONFIG";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovLabelstatusconfigItemC";

        private AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase> _dummyParent;  

        protected AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase> DummyParent
        {
            get {return _dummyParent ?? (_dummyParent = new AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase>());}
        }

        #region Convenience properties
        private const int BIT_SHOW_IN_MSGBOX = 0x1;
        private const int BIT_DISABLE_IN_MAIN_WINDOW = 0x2;
        private const int BIT_HIDE_IN_MAIN_WINDOW = 0x4;

        public bool ShowInMsgbox
        {
            get { return (Flags & BIT_SHOW_IN_MSGBOX) == BIT_SHOW_IN_MSGBOX; }
            set
            {
                CheckDirty(ShowInMsgbox, value);
                Flags = value
                    ? Flags | BIT_SHOW_IN_MSGBOX
                    : Flags & ~BIT_SHOW_IN_MSGBOX;
            }
        }
        public bool HideInMainWindow
        {
            get { return (Flags & BIT_HIDE_IN_MAIN_WINDOW) == BIT_HIDE_IN_MAIN_WINDOW; }
            set
            {
                CheckDirty(HideInMainWindow, value);
                Flags = value
                    ? Flags | BIT_HIDE_IN_MAIN_WINDOW
                    : Flags & ~BIT_HIDE_IN_MAIN_WINDOW;
            }
        }
        public bool DisableInMainWindow
        {
            get { return (Flags & BIT_DISABLE_IN_MAIN_WINDOW) == BIT_DISABLE_IN_MAIN_WINDOW; }
            set
            {
                CheckDirty(DisableInMainWindow, value);
                Flags = value
                    ? Flags | BIT_DISABLE_IN_MAIN_WINDOW
                    : Flags & ~BIT_DISABLE_IN_MAIN_WINDOW;
            }
        }
        #endregion

        #region Properties

        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }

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


        public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovLabelstatusconfigItem Entity { get; set; } = new AppLovLabelstatusconfigEntity();


        #endregion
        
        /// <summary>
        /// Empty c'tor
        /// </summary>
        public AppLovLabelstatusconfigItemBase()
        { }

        /// <summary>
        /// c'tor with object
        /// </summary>
        public AppLovLabelstatusconfigItemBase(IAppLovLabelstatusconfigItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// d'tor
        /// </summary>
        ~AppLovLabelstatusconfigItemBase()
        {
            Dispose(false);
        }

        #region SUID, SKValue, GetSKValue, SetSKValue
    /// <summary>
    /// Serial unique identifier
    /// </summary>
    public override string SUID
    {
        get { return Entity.SUID; }
        set {Entity.SUID = value??string.Empty; }
    }


    public override string SKValue { get { return null;  } 
    set { throw new NotImplementedException("Column is readonly and cannot be set!"); } }

    /// <summary>
    /// Get the replication key
    /// </summary>
    /// <returns>the unique replication key</returns>
    public override string GetSKValue()
    {
        return SKValue;
    }

    public override void SetSKValue(string value)
    {
        SKValue = value;	
    }
        #endregion

        #region IconSUID
        public string IconSUID
        {
            get { return Entity.IconSUID; }
            set {Entity.IconSUID = value??string.Empty; }
        }
        #endregion
        #region Name
        public string Name
        {
            get { return Entity.Name; }
            set
            {
                Entity.Name = value??string.Empty;
            }
        }
        #endregion
        #region Description
        public string Description
        {
            get { return Entity.Description; }
            set
            {
                Entity.Description = value??string.Empty;
            }
        }
        #endregion
        #region SystemStatus
        public string SystemStatus
        {
            get { return Entity.SystemStatus; }
            set {Entity.SystemStatus = value??string.Empty; }
        }
        #endregion
        #region NodeFlag
        public string NodeFlag
        {
            get { return Entity.NodeFlag; }
            set {Entity.NodeFlag = value??string.Empty; }
        }
        #endregion
        #region VirtualFlag
        public string VirtualFlag
        {
            get { return Entity.VirtualFlag; }
            set {Entity.VirtualFlag = value??string.Empty; }
        }
        #endregion
        #region ISDELETED
        public bool ISDELETED
        {
            get { return Entity.ISDELETED; }
            set {Entity.ISDELETED = value; }
        }
        #endregion
        #region DataTag
        public string DataTag
        {
            get { return Entity.DataTag; }
            set {Entity.DataTag = value??string.Empty; }
        }
        #endregion
        #region Flags
        public int Flags
        {
            get { return Entity.Flags; }
            set {Entity.Flags = value; }
        }
        #endregion
        #region ProjectSUID
        public string ProjectSUID
        {
            get { return Entity.ProjectSUID; }
            set {Entity.ProjectSUID = value??string.Empty; }
        }
        #endregion
        #region SyncTag
        public string SyncTag
        {
            get { return Entity.SyncTag; }
            set {Entity.SyncTag = value??string.Empty; }
        }
        #endregion
        #region SyncFlags
        public int SyncFlags
        {
            get { return Entity.SyncFlags; }
            set {Entity.SyncFlags = value; }
        }
        #endregion
        #region LabelFlagSaveOn
        public string LabelFlagSaveOn
        {
            get { return Entity.LabelFlagSaveOn; }
            set {Entity.LabelFlagSaveOn = value??string.Empty; }
        }
        #endregion
        #region LabelFlagSaveOff
        public string LabelFlagSaveOff
        {
            get { return Entity.LabelFlagSaveOff; }
            set {Entity.LabelFlagSaveOff = value??string.Empty; }
        }
        #endregion
        #region UserStatusSaveOn
        public string UserStatusSaveOn
        {
            get { return Entity.UserStatusSaveOn; }
            set {Entity.UserStatusSaveOn = value??string.Empty; }
        }
        #endregion
        #region UserStatusSaveOff
        public string UserStatusSaveOff
        {
            get { return Entity.UserStatusSaveOff; }
            set {Entity.UserStatusSaveOff = value??string.Empty; }
        }
        #endregion
        #region LabelScoreSaveOn
        public string LabelScoreSaveOn
        {
            get { return Entity.LabelScoreSaveOn; }
            set {Entity.LabelScoreSaveOn = value??string.Empty; }
        }
        #endregion
        #region LabelScoreSaveOff
        public string LabelScoreSaveOff
        {
            get { return Entity.LabelScoreSaveOff; }
            set {Entity.LabelScoreSaveOff = value??string.Empty; }
        }
        #endregion

        #region Base columns
        public override string USERCODE
        {
            get { return Entity.USERCODE; }
            set {Entity.USERCODE = value??string.Empty; }
        }

        public override double USERDATE
        {
            get { return Entity.USERDATE; }
            set {Entity.USERDATE = value; }
        }

        public override string USERSERVER
        {
            get { return Entity.USERSERVER; }
            set {Entity.USERSERVER = value??string.Empty; }
        }

        public override string CREATECODE
        {
            get { return Entity.CREATECODE; }
            set {Entity.CREATECODE = value??string.Empty; }
        }

        public override double CREATEDATE
        {
            get { return Entity.CREATEDATE; }
            set {Entity.CREATEDATE = value; }
        }

        public override string CREATESERVER
        {
            get { return Entity.CREATESERVER; }
            set {Entity.CREATESERVER = value??string.Empty; }
        }
        #endregion


        public override DataRowState DataRowState
        {
            get { return Entity.DataRowState; }
            set {Entity.DataRowState = value; }
        }

        public override bool HasChanged
        {
            get { return Entity.HasChanged; }
            set {Entity.HasChanged = value; }
        }

        #region Methods

        public override void AcceptChanges() => Entity.AcceptChanges();

        protected override void SetModifiedValues()
        {
            // automatically set the last changed user and date if properties exist
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer(string.Empty);
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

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
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    case DataRowState.Deleted:
                        // convenient check, can be handled by parent too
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
                            rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                            return rc == 1;
                        case DataRowState.Deleted:
                            // convenient check, can be handled by parent too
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
                // set default values
                mbBooleanData &= (0x10 | 0x20 | 0x40);
                mbBooleanData |= 0x0000008;
            
			// SUID is a primary key column
			// create a unique key
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = MDataAccesLayer.DAL_GetUserServer(string.Empty);

            USERDATE = CREATEDATE;
            USERCODE = "=";
            USERSERVER	= "=";

            // ---- flag the item as 'new'	
            DataRowState = DataRowState.Added;
	
        }

        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                SUID = values.Getstring(0); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("IconSUID", StringComparison.OrdinalIgnoreCase)))
            {
                IconSUID = values.Getstring(1); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(2)); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetDescription_Unsafe(values.Getstring(3)); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SystemStatus", StringComparison.OrdinalIgnoreCase)))
            {
                SystemStatus = values.Getstring(4); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("NodeFlag", StringComparison.OrdinalIgnoreCase)))
            {
                NodeFlag = values.Getstring(5); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("VirtualFlag", StringComparison.OrdinalIgnoreCase)))
            {
                VirtualFlag = values.Getstring(6); 
            }
            ISDELETED = values.GetNoNullBool01(7, false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
            {
                DataTag = values.Getstring(8); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
            {
                Flags = values.Getint(9); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProjectSUID = values.Getstring(10); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SyncTag", StringComparison.OrdinalIgnoreCase)))
            {
                SyncTag = values.Getstring(11); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("SyncFlags", StringComparison.OrdinalIgnoreCase)))
            {
                SyncFlags = values.Getint(12); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = values.Getstring(13); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(14); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = values.Getstring(15); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(16); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(17); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = values.Getstring(18); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("LabelFlagSaveOn", StringComparison.OrdinalIgnoreCase)))
            {
                LabelFlagSaveOn = values.Getstring(19); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("LabelFlagSaveOff", StringComparison.OrdinalIgnoreCase)))
            {
                LabelFlagSaveOff = values.Getstring(20); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserStatusSaveOn", StringComparison.OrdinalIgnoreCase)))
            {
                UserStatusSaveOn = values.Getstring(21); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("UserStatusSaveOff", StringComparison.OrdinalIgnoreCase)))
            {
                UserStatusSaveOff = values.Getstring(22); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("LabelScoreSaveOn", StringComparison.OrdinalIgnoreCase)))
            {
                LabelScoreSaveOn = values.Getstring(23); 
            }
            if (!OptionalColumnNames.Any(p => p.Equals("LabelScoreSaveOff", StringComparison.OrdinalIgnoreCase)))
            {
                LabelScoreSaveOff = values.Getstring(24); 
            }
            mbBooleanData &= (0x10 | 0x20 | 0x40);
            mbBooleanData |= 0x000000A;
	
	        AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion
    }
}
