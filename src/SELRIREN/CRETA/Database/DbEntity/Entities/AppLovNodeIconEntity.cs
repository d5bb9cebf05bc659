/*
 * One APP_LOV_NODEICON row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// ISICON and ISPICTURE are two independent bools, so both or neither can be true at once;
    /// nothing in this class keeps them exclusive.
    /// </summary>
    public class AppLovNodeIconEntity : AuditEntityBase, IAppLovNodeIconItem
    {
        /// <summary>
        /// String fields start as string.Empty, so a new instance reads back empty rather than
        /// null; the setters do no null check, so assigning null stores null.
        /// </summary>
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        private int _flagsint;
        private bool _isdeleted;
        private bool _isicon;
        private bool _ispicture;
        private string _name = string.Empty;

        /// <summary>
        /// The setter stores the value and then calls SetModified without comparing it to the old
        /// value, so assigning an equal value still reaches SetModified.
        /// </summary>
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public bool ISICON { get => _isicon; set { _isicon = value; SetModified(); } }
        public bool ISPICTURE { get => _ispicture; set { _ispicture = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
    }
}
