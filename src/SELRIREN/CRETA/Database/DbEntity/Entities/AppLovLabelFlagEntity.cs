/*
 * One APP_LOV_LABELFLAG row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Seven columns, including two colour values.
    /// </summary>
    public class AppLovLabelFlagEntity : AuditEntityBase, IAppLovLabelFlagItem
    {
        private string _datatag = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// _flags is a long here, where most row classes in this folder use int, so FLAGSInt holds
        /// 64 bits.
        /// </summary>
        private long _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        /// <summary>
        /// ForeColor and BackColor are ints starting at 0, and no colour conversion happens here.
        /// </summary>
        private int _forecolor;
        private int _backcolor;

        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// Any long is accepted and stored unchanged.
        /// </summary>
        public long FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public int ForeColor { get => _forecolor; set { _forecolor = value; SetModified(); } }
        public int BackColor { get => _backcolor; set { _backcolor = value; SetModified(); } }
    }
}
