/*
 * One APP_IMPORTFILTERCONFIGURATION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// FilterOption is a non-nullable byte, while FilterByUserStatusID and ScoreIDLimit are byte?
    /// and start null, so for those two an unset value stays distinct from 0.
    /// </summary>
    public class AppImportFilterConfigurationEntity : AuditEntityBase, IAppImportFilterConfigurationItem
    {
        private byte _filteroption;
        private string _attachmentsuid = string.Empty;
        private string _filterforusersuid = string.Empty;
        private byte? _filterbyuserstatusid;
        private byte? _scoreidlimit;
        private int _flagsint;

        /// <summary>
        /// Byte properties take 0 to 255, and an int needs an explicit cast to be assigned; in an
        /// unchecked context (byte)300 stores 44.
        /// </summary>
        public byte FilterOption { get => _filteroption; set { _filteroption = value; SetModified(); } }
        public string AttachmentSUID { get => _attachmentsuid; set { _attachmentsuid = value; SetModified(); } }
        public string FilterForUserSUID { get => _filterforusersuid; set { _filterforusersuid = value; SetModified(); } }
        public byte? FilterByUserStatusID { get => _filterbyuserstatusid; set { _filterbyuserstatusid = value; SetModified(); } }
        public byte? ScoreIDLimit { get => _scoreidlimit; set { _scoreidlimit = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
    }
}
