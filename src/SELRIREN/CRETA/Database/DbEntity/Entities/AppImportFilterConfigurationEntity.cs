/*
 * One APP_IMPORTFILTERCONFIGURATION row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    public class AppImportFilterConfigurationEntity : EntityBase, IAppImportFilterConfigurationItem
    {
        private string _suid = string.Empty;
        private byte _filteroption;
        private string _attachmentsuid = string.Empty;
        private string _filterforusersuid = string.Empty;
        private byte? _filterbyuserstatusid;
        private byte? _scoreidlimit;
        private int _flagsint;
        private string _usercode = string.Empty;
        private double _userdate;
        private string _createcode = string.Empty;
        private double _createdate;

        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public byte FilterOption { get => _filteroption; set { _filteroption = value; SetModified(); } }
        public string AttachmentSUID { get => _attachmentsuid; set { _attachmentsuid = value; SetModified(); } }
        public string FilterForUserSUID { get => _filterforusersuid; set { _filterforusersuid = value; SetModified(); } }
        public byte? FilterByUserStatusID { get => _filterbyuserstatusid; set { _filterbyuserstatusid = value; SetModified(); } }
        public byte? ScoreIDLimit { get => _scoreidlimit; set { _scoreidlimit = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
        public string USERCODE { get => _usercode; set { _usercode = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
        public string CREATECODE { get => _createcode; set { _createcode = value; SetModified(); } }
        public double CREATEDATE { get => _createdate; set { _createdate = value; SetModified(); } }
    }
}
