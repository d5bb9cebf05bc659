/*
 * One APP_LOV_LABELSTATUSCONFIG row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Twenty properties, each writing its field before calling SetModified; the names use mixed
    /// casing, such as DataTag and Flags here beside USERSERVER.
    /// </summary>
    public class AppLovLabelstatusconfigEntity : AuditEntityBase, IAppLovLabelstatusconfigItem
    {
        /// <summary>
        /// IconSUID and ProjectSUID are stored as given, with no check that they refer to existing
        /// rows.
        /// </summary>
        private string _iconsuid = string.Empty;
        private string _name = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// SystemStatus, NodeFlag and VirtualFlag are strings, and this class does not parse them
        /// into other types.
        /// </summary>
        private string _systemstatus = string.Empty;
        private string _nodeflag = string.Empty;
        private string _virtualflag = string.Empty;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        /// <summary>
        /// Flags and SyncFlags are separate ints, and setting one never changes the other.
        /// </summary>
        private int _flags;
        private string _projectsuid = string.Empty;
        /// <summary>
        /// SyncTag and SyncFlags are plain values; nothing here updates them automatically when
        /// other properties change.
        /// </summary>
        private string _synctag = string.Empty;
        private int _syncflags;
        /// <summary>
        /// USERSERVER and CREATESERVER start as string.Empty and are only filled in when a caller
        /// assigns them.
        /// </summary>
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;
        /// <summary>
        /// The six SaveOn and SaveOff fields form three On/Off pairs, for label flag, user status
        /// and label score; each is an independent string, with no parsing or consistency check
        /// between the two halves of a pair.
        /// </summary>
        private string _labelflagsaveon = string.Empty;
        private string _labelflagsaveoff = string.Empty;
        private string _userstatussaveon = string.Empty;
        private string _userstatussaveoff = string.Empty;
        private string _labelscoresaveon = string.Empty;
        private string _labelscoresaveoff = string.Empty;

        public string IconSUID { get => _iconsuid; set { _iconsuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string SystemStatus { get => _systemstatus; set { _systemstatus = value; SetModified(); } }
        public string NodeFlag { get => _nodeflag; set { _nodeflag = value; SetModified(); } }
        public string VirtualFlag { get => _virtualflag; set { _virtualflag = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        /// <summary>
        /// Flags is named without the Int suffix that most row classes here use.
        /// </summary>
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string SyncTag { get => _synctag; set { _synctag = value; SetModified(); } }
        public int SyncFlags { get => _syncflags; set { _syncflags = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
        /// <summary>
        /// Each SaveOn/SaveOff setter calls SetModified on its own, so setting both halves of a
        /// pair makes two calls.
        /// </summary>
        public string LabelFlagSaveOn { get => _labelflagsaveon; set { _labelflagsaveon = value; SetModified(); } }
        public string LabelFlagSaveOff { get => _labelflagsaveoff; set { _labelflagsaveoff = value; SetModified(); } }
        public string UserStatusSaveOn { get => _userstatussaveon; set { _userstatussaveon = value; SetModified(); } }
        public string UserStatusSaveOff { get => _userstatussaveoff; set { _userstatussaveoff = value; SetModified(); } }
        public string LabelScoreSaveOn { get => _labelscoresaveon; set { _labelscoresaveon = value; SetModified(); } }
        public string LabelScoreSaveOff { get => _labelscoresaveoff; set { _labelscoresaveoff = value; SetModified(); } }
    }
}
