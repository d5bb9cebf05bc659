/*
 * One APP_CONNECTAS row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Pairs a LogInUserSUID with a ConnectAsUserSUID and an ExpirationDate; no check here stops
    /// both keys from naming the same user or requires either to be set.
    /// </summary>
    public class AppConnectasEntity : AuditEntityBase, IAppConnectasItem
    {
        private string _loginusersuid = string.Empty;
        private string _connectasusersuid = string.Empty;
        /// <summary>
        /// ExpirationDate is a double starting at 0 and is never compared with the current time by
        /// this class, so a past date looks no different here.
        /// </summary>
        private double _expirationdate;
        private int _flags;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string LogInUserSUID { get => _loginusersuid; set { _loginusersuid = value; SetModified(); } }
        public string ConnectAsUserSUID { get => _connectasusersuid; set { _connectasusersuid = value; SetModified(); } }
        /// <summary>
        /// The double is stored as given; this class fixes no unit or epoch for it.
        /// </summary>
        public double ExpirationDate { get => _expirationdate; set { _expirationdate = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
