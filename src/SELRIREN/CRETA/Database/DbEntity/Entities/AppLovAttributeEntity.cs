/*
 * One APP_LOV_ATTRIBUTE row. Each column setter marks an unchanged row Modified;
 * ATTRIBUTETYPEID is no column and is only held.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEnums.BusinessLogic;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Nine column properties go through SetModified; ATTRIBUTETYPEID is the one auto-property.
    /// </summary>
    public class AppLovAttributeEntity : AuditEntityBase, IAppLovAttributeItem
    {
        /// <summary>
        /// Strings start as string.Empty and the int and bool fields at 0 and false, so a new
        /// instance reads as empty rather than null.
        /// </summary>
        private string _attributetypesuid = string.Empty;
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        private int _flags;
        private string _groupsuid = string.Empty;
        private bool _isdeleted;
        private string _name = string.Empty;
        private int _sortorder;
        private string _usedin = string.Empty;

        /// <summary>
        /// ATTRIBUTETYPEID and ATTRIBUTETYPESUID are independent: assigning one leaves the other
        /// untouched, so a caller that needs both must set both. Until assigned, this holds the
        /// enum's zero value.
        /// </summary>
        public AppAttributeTypeIDEnum ATTRIBUTETYPEID { get; set; }

        public string ATTRIBUTETYPESUID { get => _attributetypesuid; set { _attributetypesuid = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// FLAGSInt is the property over _flags, so a search for the field name alone misses its
        /// users.
        /// </summary>
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public string GROUPSUID { get => _groupsuid; set { _groupsuid = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        /// <summary>
        /// SortOrder accepts any int, including negatives and duplicates across rows; no ordering
        /// is enforced here.
        /// </summary>
        public int SortOrder { get => _sortorder; set { _sortorder = value; SetModified(); } }
        public string USEDIN { get => _usedin; set { _usedin = value; SetModified(); } }
    }
}
