/*
 * One APP_FEATURE row. Each setter marks an unchanged row Modified. Feature, Permission and
 * Status read and write the FeatureTypeID, PermissionTypeID and Flags columns; the table
 * requirements are not a column.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEnums.DAL;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Besides its columns it exposes three typed views, Feature, Permission and Status. These cast
    /// to and from FeatureTypeID, PermissionTypeID and Flags and have no fields of their own.
    /// </summary>
    public class AppFeatureEntity : AuditEntityBase, IAppFeatureItem
    {
        private int _featureid;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private int _mincretaversion;
        /// <summary>
        /// _existtablerequirements has no initializer, so ExistTableRequirements is null until
        /// assigned. The setter keeps the caller's array reference, so later edits to that array's
        /// elements change this entity without calling SetModified.
        /// </summary>
        private ExistTableEnum[] _existtablerequirements;
        private string _dbrequirement = string.Empty;
        private string _dependentfeatures = string.Empty;
        private int _featuretypeid;
        private int _permissiontypeid;
        private string _activationtoken = string.Empty;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public int FeatureID { get => _featureid; set { _featureid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// MinCretaVersion is a plain int; this class stores it and does not compare it to
        /// anything.
        /// </summary>
        public int MinCretaVersion { get => _mincretaversion; set { _mincretaversion = value; SetModified(); } }
        public ExistTableEnum[] ExistTableRequirements { get => _existtablerequirements; set { _existtablerequirements = value; SetModified(); } }
        public string DBRequirement { get => _dbrequirement; set { _dbrequirement = value; SetModified(); } }
        /// <summary>
        /// DependentFeatures and DBRequirement are single strings; no parsing or splitting happens
        /// here.
        /// </summary>
        public string DependentFeatures { get => _dependentfeatures; set { _dependentfeatures = value; SetModified(); } }
        public int FeatureTypeID { get => _featuretypeid; set { _featuretypeid = value; SetModified(); } }
        public int PermissionTypeID { get => _permissiontypeid; set { _permissiontypeid = value; SetModified(); } }
        public string ActivationToken { get => _activationtoken; set { _activationtoken = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }

        /// <summary>
        /// The cast is not range-checked: a FeatureTypeID of 7 reads back as (FeatureType)7 whether
        /// or not FeatureType names 7. Setting Feature goes through the FeatureTypeID setter, so it
        /// calls SetModified exactly once.
        /// </summary>
        public FeatureType Feature { get => (FeatureType)FeatureTypeID; set => FeatureTypeID = (int)value; }
        public PermissionType Permission { get => (PermissionType)PermissionTypeID; set => PermissionTypeID = (int)value; }
        /// <summary>
        /// Status and Flags share the _flags field. Any combination of StatusFlags bits passes
        /// through the int cast unchanged, and setting either property calls SetModified once.
        /// </summary>
        public StatusFlags Status { get => (StatusFlags)Flags; set => Flags = (int)value; }
    }
}
