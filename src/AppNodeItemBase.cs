/*
 * Wraps one node entity of the APP_NODE table so the shared data-access base can read, insert and
 * update it. Almost every property forwards to the Entity object, and string setters turn null
 * into an empty string. A row is loaded by InitRead, which takes values by position in
 * ReadColumnNames order and then marks the item unchanged. InitNew instead stamps a fresh SUID and
 * creation data and marks the item Added. SaveItemWithoutParent and its async twin pick insert or
 * update from DataRowState and run the command through a lazily created DummyParent, while the
 * FORMATICON getter derives a calibration-block icon from the parsed NODESTATISTIC text instead of
 * returning the stored value.
 */
#region Using Directives

using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Enums;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.LabelMetaData.SystemStatus;
using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
using SELRIREN.CRETA.Utils.Enums;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    ///     AppNodeItemBase.
    /// </summary>
    [Serializable]
    [TableName("APP_NODE", int.MaxValue)]
    public class AppNodeItemBase : DALItemBase, IAppNodeItem
    {
        /// <summary>
        /// Backing field for DummyParent; it stays null until the first save needs it.
        /// </summary>
        private AppNodeBase<AppNodeItemBase> _dummyParent;

        /// <summary>
        /// FormatNodeIcon
        /// </summary>
        /// <returns></returns>
        protected IconRevisionEnum FormatNodeIcon()
        {
            try
            {
                // Only calibration-block nodes get a derived icon; every other node type returns
                // the icon stored in the entity unchanged.
                switch (NodeTypeID)
                {
                    case AppNodeTypeIDEnum.CalibrationBlock:
                        return FormatCbIcon();
                    default:
                        return Entity.FORMATICON;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as warnings and the stored icon is returned, so reading
                // FORMATICON does not throw from here.
                Log.Warn(ex);
                return Entity.FORMATICON;
            }
        }

        /// <summary>
        /// FormatCbIcon
        /// </summary>
        /// <returns></returns>
        protected IconRevisionEnum FormatCbIcon()
        {
            try
            {
                // Deleted nodes and nodes whose statistic text is null keep their stored icon. The
                // NODESTATISTIC setter stores empty for null, so a null here comes from the
                // entity's own value; an empty string goes on to parsing.
                if (ISDELETED || NODESTATISTIC == null)
                {
                    return Entity.FORMATICON;
                }

                // A stored icon that is already one of the four flash or unlock variants wins over
                // the derived lock icon, so these states are never replaced by SyCBLock.
                switch (Entity.FORMATICON)
                {
                    case IconRevisionEnum.SyCBFlash:
                    case IconRevisionEnum.SyCBUnlock:
                    case IconRevisionEnum.SyCBFlashRel:
                    case IconRevisionEnum.SyCBUnlockRel:
                        return Entity.FORMATICON;
                    default:
                        break;
                }

                // Example: a stored icon outside the four variants above becomes SyCBLock when
                // isMetaDataCb returns true, and stays as stored when it returns false.
                return isMetaDataCb() ? IconRevisionEnum.SyCBLock : Entity.FORMATICON;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                return Entity.FORMATICON;
            }

        }

        private bool isMetaDataCb()
        {
            try
            {
                // Splits the statistic text at the "<~br~>" separator into named groups, each
                // holding its own keys; only the system-status group is read below.
                var stats = NODESTATISTIC.ParseIni("<~br~>");
                var relStatusGroup = NodeStatisticGroupEnum.SYSTEMSTATUS.NodeStatisticGroupString();
                // Without a system-status group the node is not treated as a metadata calibration
                // block. Otherwise the result is true when no status key starts with "x" in any
                // case, or when every such key appears in MetaDataCbSystemStatuses or
                // HiddenSystemStatuses. A single "x" key found in neither list gives false, and an
                // empty group gives true.
                if (!stats.ContainsKey(relStatusGroup))
                {
                    return false;
                }

                // Released with unknown status are not considered as MetaData CB
                return !stats[relStatusGroup].Keys.Any(status =>
                    status.StartsWith("X", StringComparison.InvariantCultureIgnoreCase) &&
                    !SystemStatuses.MetaDataCbSystemStatuses.Contains(status) &&
                    !SystemStatuses.HiddenSystemStatuses.Contains(status));
            }
            catch (Exception ex)
            {
                // Parse or lookup failures count as not metadata, which leaves FormatCbIcon on the
                // stored icon.
                Log.Warn(ex);
                return false;
            }
        }

        /// <summary>
        /// Decides by the parity of the enum's integer value: a node type whose value is 4 counts
        /// as a structure element, and one whose value is 3 does not. Any AppNodeTypeIDEnum member
        /// therefore falls into one group by its number alone.
        /// </summary>
        public bool IsStructureElement => (int)NodeTypeID % 2 == 0;

        /// <summary>
        /// True only for the three listed node types; every other type yields false, even when
        /// IsRootElement is true.
        /// </summary>
        public bool IsTopLevelElement => NodeTypeID == AppNodeTypeIDEnum.RootElement ||
                                         NodeTypeID == AppNodeTypeIDEnum.ApplicationFolder ||
                                         NodeTypeID == AppNodeTypeIDEnum.FilterSet;

        /// <summary>
        /// A node is root when it has no parent SUID; because the ParentSUID setter stores an empty
        /// string for null, clearing the parent through that setter makes the node root.
        /// </summary>
        public bool IsRootElement => string.IsNullOrEmpty(ParentSUID);

        /// <summary>
        ///     Gets the table columns.
        /// </summary>
        public override string[] TableColumns
        {
            get
            {
                // Returns the shared static array itself, not a copy, so changing an element
                // changes it for every instance; the same holds for the other column properties
                // below.
                return ColumnNames;
            }
        }

        /// <summary>
        ///     Gets the insert table columns.
        /// </summary>
        public override string[] InsertTableColumns
        {
            get
            {
                return InsertColumnNames;
            }
        }

        /// <summary>
        ///     Gets the update table columns.
        /// </summary>
        public override string[] UpdateTableColumns
        {
            get
            {
                return UpdateColumnNames;
            }
        }

        /// <summary>
        ///     Gets the read table columns.
        /// </summary>
        public override string[] ReadTableColumns
        {
            get
            {
                return ReadColumnNames;
            }
        }

        /// <summary>
        ///     Gets the name of the clr table.
        /// </summary>
        /// <returns></returns>
        public override string TableName
        {
            get
            {
                // Comes from the static field cmsTableName, the same table name as in the
                // TableName attribute on the class.
                return cmsTableName;
            }
        }

        /// <summary>
        ///     Gets the table owner.
        /// </summary>
        /// <returns></returns>
        public override string TableOwner
        {
            get
            {
                return cmsTableOwner;
            }
        }

        /// <summary>
        ///     Gets the name of the clr class.
        /// </summary>
        /// <returns></returns>
        public override string ClassName
        {
            get
            {
                return cmsClassName;
            }
        }

        /// <summary>
        /// Created on first access and kept for the item's lifetime; a parameterless AppNodeBase
        /// serves only to run the insert and update commands for this single item.
        /// </summary>
        protected AppNodeBase<AppNodeItemBase> DummyParent =>
            _dummyParent ?? (_dummyParent = new AppNodeBase<AppNodeItemBase>());

        private bool disposed = false;

        #region C'tors

        /// <summary>
        ///     AppNodeItemBase default constructor.
        /// </summary>
        public AppNodeItemBase() : base()
        {
        }

        /// <summary>
        /// All node state lives in Entity, so this constructor wraps an existing entity in place of
        /// the fresh AppNodeEntity the default constructor keeps. It calls neither InitNew nor
        /// InitRead, so the entity's own DataRowState is kept as it is.
        /// </summary>
        public AppNodeItemBase(IAppNodeItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        ///     AppNodeItemBase destructor.
        /// </summary>
        ~AppNodeItemBase()
        {
            // Passes false, the finalizer branch of the standard dispose pattern.
            Dispose(false);
        }
        #endregion C'tors
        #region Custom Overrides

        public override string SUID
        {
            get => Entity.SUID;
            // Null is stored as an empty string, the same rule every string setter of this class
            // follows.
            set => Entity.SUID = value ?? string.Empty;
        }

        public override string SKValue
        {
            // The secondary key is the node's Name, so setting SKValue renames the node;
            // GetSKValue and SetSKValue below go through the same path.
            get { return Name; }
            set { Name = value; }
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

        #region Properties

        /// <summary>
        /// A default instance lets a new item take values before InitNew or InitRead. Replacing it
        /// swaps all of the item's data at once, since every property below reads and writes
        /// through it.
        /// </summary>
        public virtual IAppNodeItem Entity { get; set; } = new AppNodeEntity();

        #region IAppNodeItem

        public string DATATAG
        {
            get => Entity.DATATAG;
            set => Entity.DATATAG = value ?? string.Empty;
        }

        public string DeputySUID
        {
            get => Entity.DeputySUID;
            set => Entity.DeputySUID = value ?? string.Empty;
        }

        public string DESCRIPTION
        {
            get => Entity.DESCRIPTION;
            set
            {
                Entity.DESCRIPTION = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Integer properties pass values straight through, with no check or range limit.
        /// </summary>
        public int DISPLAYFLAGS
        {
            get => Entity.DISPLAYFLAGS;
            set => Entity.DISPLAYFLAGS = value;
        }

        public int FORMATBACKCOLOR
        {
            get => Entity.FORMATBACKCOLOR;
            set => Entity.FORMATBACKCOLOR = value;
        }

        public int FORMATFONT
        {
            get => Entity.FORMATFONT;
            set => Entity.FORMATFONT = value;
        }

        public int FORMATFORECOLOR
        {
            get => Entity.FORMATFORECOLOR;
            set => Entity.FORMATFORECOLOR = value;
        }

        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        public string Name
        {
            get => Entity.Name;
            set
            {
                Entity.Name = value ?? string.Empty;
            }
        }

        public string NODESTATISTIC
        {
            get => Entity.NODESTATISTIC;
            set => Entity.NODESTATISTIC = value ?? string.Empty;
        }


        public string OWNERSUID
        {
            get => Entity.OWNERSUID;
            set => Entity.OWNERSUID = value ?? string.Empty;
        }

        public string ParentSUID
        {
            get => Entity.ParentSUID;
            set => Entity.ParentSUID = value ?? string.Empty;
        }

        public int PERMISSIONDEPUTY
        {
            get => Entity.PERMISSIONDEPUTY;
            set => Entity.PERMISSIONDEPUTY = value;
        }

        public int PERMISSIONDEPUTYCHILD
        {
            get => Entity.PERMISSIONDEPUTYCHILD;
            set => Entity.PERMISSIONDEPUTYCHILD = value;
        }

        public int PERMISSIONOWNER
        {
            get => Entity.PERMISSIONOWNER;
            set => Entity.PERMISSIONOWNER = value;
        }

        public int PERMISSIONOWNERCHILD
        {
            get => Entity.PERMISSIONOWNERCHILD;
            set => Entity.PERMISSIONOWNERCHILD = value;
        }

        public string PROJECTSUID
        {
            get => Entity.PROJECTSUID;
            set => Entity.PROJECTSUID = value ?? string.Empty;
        }

        public string SOFTWARESUID
        {
            get => Entity.SOFTWARESUID;
            set => Entity.SOFTWARESUID = value ?? string.Empty;
        }

        public int SortOrder
        {
            get => Entity.SortOrder;
            set => Entity.SortOrder = value;
        }

        /// <summary>
        /// USERDATE, CREATECODE and CREATEDATE override base members yet still store in Entity, so
        /// base-class code reading them sees the entity values.
        /// </summary>
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        public override string CREATECODE { get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

        public override double CREATEDATE { get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }
        #endregion

        #region IEntityBase

        /// <summary>
        /// Row state and the change flag are kept in Entity as well, so SaveItemWithoutParent
        /// decides between insert and update from the entity's state.
        /// </summary>
        public override DataRowState DataRowState { get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        public override bool HasChanged { get => Entity.HasChanged;
            set => Entity.HasChanged = value;
        }

        #endregion

        #region ITableSums

        /// <summary>
        /// Delegated to the entity; InitRead calls it before forcing DataRowState to Unchanged.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();

        #endregion

        #endregion

        #region Methods

        protected override void SetModifiedValues()
        {
            // Only USERDATE is refreshed when values change; CREATEDATE and CREATECODE keep what
            // InitNew or InitRead set.
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        #region Flags
        public bool FlagsCPFetched
        {
            get
            {
                // Bit 32 of mbBooleanData, and the setter touches only that bit: a value of 8
                // becomes 40 when set and returns to 8 when cleared. InitNew and InitRead mask
                // with 112, which keeps this bit.
                return ((this.mbBooleanData & 32) == 32);
            }
            set
            {
                if (value)
                    this.mbBooleanData |= 32;
                else
                    this.mbBooleanData &= ~32;
            }
        }

        public bool FlagsFilesFetched
        {
            get
            {
                // Bit 64, handled the same way; it also survives the 112 mask in InitNew and
                // InitRead.
                return ((this.mbBooleanData & 64) == 64);
            }
            set
            {
                if (value)
                    this.mbBooleanData |= 64;
                else
                    this.mbBooleanData &= ~64;
            }
        }
        #endregion
        #region Item

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                // Added rows are inserted and Modified rows updated, and success means exactly one
                // affected row, so 0 or 2 rows report false. Unchanged and Detached states fall
                // through to false without touching the database.
                switch (this.DataRowState)
                {
                    case DataRowState.Added:
                        int rc = this.DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;

                    case DataRowState.Modified:
                        rc = this.DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;

                    case DataRowState.Deleted:
                        // No delete command is issued; a Deleted item only logs a warning, and the
                        // method returns false.
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the commands are logged and turned into a false result, so
                // callers see failure only through the return value.
                Log.Warn(ex);
            }
            return false;
        }

        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                // Makes the same decisions as SaveItemWithoutParent, with the commands awaited.
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return (rc == 1);

                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return (rc == 1);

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
        #endregion

        #endregion
        #region Accessors

        /// <summary>
        /// NotMapped keeps the enum view out of schema mapping; the integer FLAGSInt carries the
        /// same value, and InitRead fills only FLAGSInt.
        /// </summary>
        [NotMapped]
        public NodeFlagEnum FLAGS { get => Entity.FLAGS;
            set => Entity.FLAGS = value;
        }

        public int FLAGSInt { get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }

        [NotMapped]
        public IconRevisionEnum FORMATICON { get => FormatNodeIcon();
            set => Entity.FORMATICON = value;
        }

        [NotMapped]
        public IconRevisionEnum FORMATPICTURE { get => Entity.FORMATPICTURE;
            set => Entity.FORMATPICTURE = value;
        }

        [NotMapped]
        public AppNodeTypeIDEnum NodeTypeID { get => Entity.NodeTypeID;
            set => Entity.NodeTypeID = value;
        }

        public string NodeTypeSUID { get => Entity.NodeTypeSUID;
            set => Entity.NodeTypeSUID = value ?? string.Empty;
        }
        #endregion
        #region EntityBase

        public override void InitNew()
        {
            // Keeps only bits 16, 32 and 64 of mbBooleanData, so both fetched flags survive, then
            // sets bit 8; InitRead ORs in 10 instead, which sets bits 8 and 2.
            mbBooleanData &= 112;
            mbBooleanData |= 8;
            SUID = MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            // Copies CREATEDATE instead of asking for the date again, so a new row starts with
            // equal creation and user dates.
            USERDATE = CREATEDATE;
            // Marks the row Added so the next save runs an insert.
            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            // Each value is taken by position in ReadColumnNames order, from index 0 for DATATAG
            // through 26 for USERDATE, so the query's column order and these indexes must change
            // together. A column named in OptionalColumnNames, compared case-insensitively, is
            // skipped and keeps its current value; that list is empty, so every guarded column is
            // read.
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
            {
                DATATAG = values.Getstring(0);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DEPUTYSUID", StringComparison.OrdinalIgnoreCase)))
            {
                DeputySUID = values.Getstring(1);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
            {
                // Written through the entity's SetDescription_Unsafe rather than the DESCRIPTION
                // property, so the property's null-to-empty rule is not applied here; NAME at
                // index 11 is handled the same way.
                Entity.SetDescription_Unsafe(values.Getstring(2));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("DISPLAYFLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                DISPLAYFLAGS = values.Getint(3);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
            {
                FLAGSInt = values.Getint(4);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATBACKCOLOR", StringComparison.OrdinalIgnoreCase)))
            {
                FORMATBACKCOLOR = values.Getint(5);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATFONT", StringComparison.OrdinalIgnoreCase)))
            {
                FORMATFONT = values.Getint(6);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATFORECOLOR", StringComparison.OrdinalIgnoreCase)))
            {
                FORMATFORECOLOR = values.Getint(7);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATICON", StringComparison.OrdinalIgnoreCase)))
            {
                // Goes through the FORMATICON setter, which stores the raw value in Entity; the
                // derived calibration-block icon only appears when the property is read.
                FORMATICON = values.GetEnumValue<IconRevisionEnum>(8);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("FORMATPICTURE", StringComparison.OrdinalIgnoreCase)))
            {
                FORMATPICTURE = values.GetEnumValue<IconRevisionEnum>(9);
            }


            // ISDELETED at index 10 is read without the optional-column check, passing false as
            // its default.
            ISDELETED = values.GetNoNullBool01(10, false) != 0;


            if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
            {
                Entity.SetName_Unsafe(values.Getstring(11));
            }

            if (!OptionalColumnNames.Any(p => p.Equals("NODESTATISTIC", StringComparison.OrdinalIgnoreCase)))
            {
                NODESTATISTIC = values.Getstring(12);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("NODETYPESUID", StringComparison.OrdinalIgnoreCase)))
            {
                NodeTypeSUID = values.Getstring(13);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("OWNERSUID", StringComparison.OrdinalIgnoreCase)))
            {
                OWNERSUID = values.Getstring(14);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PARENTSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ParentSUID = values.Getstring(15);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONDEPUTY", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONDEPUTY = values.Getint(16);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONDEPUTYCHILD", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONDEPUTYCHILD = values.Getint(17);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONOWNER", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONOWNER = values.Getint(18);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PERMISSIONOWNERCHILD", StringComparison.OrdinalIgnoreCase)))
            {
                PERMISSIONOWNERCHILD = values.Getint(19);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("PROJECTSUID", StringComparison.OrdinalIgnoreCase)))
            {
                PROJECTSUID = values.Getstring(20);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SOFTWARESUID", StringComparison.OrdinalIgnoreCase)))
            {
                SOFTWARESUID = values.Getstring(21);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SORTORDER", StringComparison.OrdinalIgnoreCase)))
            {
                SortOrder = values.Getint(22);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                // The SUID from the row replaces any value set earlier, for example by InitNew.
                SUID = values.Getstring(23);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = values.Getstring(24);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATEDATE = values.Getdouble(25);
            }

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                USERDATE = values.Getdouble(26);
            }
            // Uses the same 112 mask as InitNew, but ORs in 10, setting bits 8 and 2 rather than
            // bit 8 alone.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            // Accepting changes and forcing Unchanged after all columns are filled leaves a
            // freshly read node neither Added nor Modified, so SaveItemWithoutParent writes
            // nothing for it until its state changes.
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        #endregion

        #region Table Definition

        /// <summary>
        /// Full list of 30 columns; the insert list matches it, while the read and update lists
        /// each hold 27.
        /// </summary>
        internal static string[] ColumnNames = new string[]
        {
            "DATATAG", "DEPUTYSUID", "DESCRIPTION", "DISPLAYFLAGS", "FLAGS", "FORMATBACKCOLOR", "FORMATFONT",
            "FORMATFORECOLOR", "FORMATICON", "FORMATPICTURE", "ISDELETED", "NAME", "NODESTATISTIC", "NODETYPESUID",
            "OWNERSUID", "PARENTSUID", "PERMISSIONDEPUTY", "PERMISSIONDEPUTYCHILD", "PERMISSIONOWNER",
            "PERMISSIONOWNERCHILD", "PROJECTSUID", "SOFTWARESUID", "SORTORDER", "SUID", "CREATECODE", "CREATEDATE",
            "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"
        };

        /// <summary>
        /// Inserts write every column, including CREATECODE and CREATEDATE set by InitNew.
        /// </summary>
        internal static string[] InsertColumnNames = new string[]
        {
            "DATATAG", "DEPUTYSUID", "DESCRIPTION", "DISPLAYFLAGS", "FLAGS", "FORMATBACKCOLOR", "FORMATFONT",
            "FORMATFORECOLOR", "FORMATICON", "FORMATPICTURE", "ISDELETED", "NAME", "NODESTATISTIC", "NODETYPESUID",
            "OWNERSUID", "PARENTSUID", "PERMISSIONDEPUTY", "PERMISSIONDEPUTYCHILD", "PERMISSIONOWNER",
            "PERMISSIONOWNERCHILD", "PROJECTSUID", "SOFTWARESUID", "SORTORDER", "SUID", "CREATECODE", "CREATEDATE",
            "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER"
        };

        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so an update never rewrites creation
        /// data; SUID stays in the list.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[]
        {
            "DATATAG", "DEPUTYSUID", "DESCRIPTION", "DISPLAYFLAGS", "FLAGS", "FORMATBACKCOLOR", "FORMATFONT",
            "FORMATFORECOLOR", "FORMATICON", "FORMATPICTURE", "ISDELETED", "NAME", "NODESTATISTIC", "NODETYPESUID",
            "OWNERSUID", "PARENTSUID", "PERMISSIONDEPUTY", "PERMISSIONDEPUTYCHILD", "PERMISSIONOWNER",
            "PERMISSIONOWNERCHILD", "PROJECTSUID", "SOFTWARESUID", "SORTORDER", "SUID", "USERCODE", "USERDATE",
            "USERSERVER"
        };

        /// <summary>
        /// Its order defines the indexes InitRead uses; it omits CREATESERVER, USERCODE and
        /// USERSERVER, for which this class has no properties.
        /// </summary>
        internal static string[] ReadColumnNames = new string[]
        {
            "DATATAG", "DEPUTYSUID", "DESCRIPTION", "DISPLAYFLAGS", "FLAGS", "FORMATBACKCOLOR", "FORMATFONT",
            "FORMATFORECOLOR", "FORMATICON", "FORMATPICTURE", "ISDELETED", "NAME", "NODESTATISTIC", "NODETYPESUID",
            "OWNERSUID", "PARENTSUID", "PERMISSIONDEPUTY", "PERMISSIONDEPUTYCHILD", "PERMISSIONOWNER",
            "PERMISSIONOWNERCHILD", "PROJECTSUID", "SOFTWARESUID", "SORTORDER", "SUID", "CREATECODE", "CREATEDATE",
            "USERDATE"
        };

        /// <summary>
        /// Names the columns InitRead may skip; the list is empty, so no column is skipped.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0];

        internal static string cmsTableName = "APP_NODE";

        /// <summary>
        /// Owner schema for APP_NODE, returned by TableOwner.
        /// </summary>
        internal static string cmsTableOwner = "CRETA2";

        internal static string cmsClassName = "AppNodeItemClass";

        #endregion
    }
}
