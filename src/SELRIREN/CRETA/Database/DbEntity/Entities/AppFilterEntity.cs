/*
 * One APP_FILTER row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds four numbered expression strings plus a separate Expression, along with ownership,
    /// visibility and activity values; nothing in this class combines or evaluates the expressions.
    /// </summary>
    public class AppFilterEntity : AuditEntityBase, IAppFilterItem
    {
        private string _projectsuid = string.Empty;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _expression1 = string.Empty;
        private string _expression2 = string.Empty;
        private string _expression3 = string.Empty;
        private string _expression4 = string.Empty;
        /// <summary>
        /// _expression has no initializer, so, unlike Expression1 to Expression4, Expression reads
        /// null on a new instance, and readers must allow for that.
        /// </summary>
        private string _expression;
        private bool _isactive;
        private bool _isdeleted;
        private bool _ispublic;
        private string _ownersuid = string.Empty;
        private string _targetuser = string.Empty;
        private int _visibletype;
        private int _nodepicture;

        /// <summary>
        /// Each setter writes the field and then calls SetModified with no equality or null check,
        /// so an assigned null string is returned as null.
        /// </summary>
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string Expression1 { get => _expression1; set { _expression1 = value; SetModified(); } }
        public string Expression2 { get => _expression2; set { _expression2 = value; SetModified(); } }
        public string Expression3 { get => _expression3; set { _expression3 = value; SetModified(); } }
        public string Expression4 { get => _expression4; set { _expression4 = value; SetModified(); } }
        public string Expression { get => _expression; set { _expression = value; SetModified(); } }
        /// <summary>
        /// IsActive, ISDELETED and IsPublic are independent bools: setting one never changes
        /// another, so a row can be both deleted and active.
        /// </summary>
        public bool IsActive { get => _isactive; set { _isactive = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public bool IsPublic { get => _ispublic; set { _ispublic = value; SetModified(); } }
        public string OwnerSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public string TargetUser { get => _targetuser; set { _targetuser = value; SetModified(); } }
        /// <summary>
        /// VisibleType and NodePicture are plain ints with no range check; any int is accepted and
        /// stored.
        /// </summary>
        public int VisibleType { get => _visibletype; set { _visibletype = value; SetModified(); } }
        public int NodePicture { get => _nodepicture; set { _nodepicture = value; SetModified(); } }
    }
}
