/*
 * One APP_REVIEWTICKET row. Each setter marks an unchanged row Modified.
 */
using System;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Each setter writes its field and calls SetModified regardless of whether the value changed;
    /// no value is checked.
    /// </summary>
    public class AppReviewticketEntity : AuditEntityBase, IAppReviewticketItem
    {
        /// <summary>
        /// The calibration, project and policy SUIDs are plain strings, and nothing here looks them
        /// up.
        /// </summary>
        private string _calibrationsuid = string.Empty;
        private string _projectsuid = string.Empty;
        private string _policysuid = string.Empty;
        /// <summary>
        /// ReviewerSUID and ReviewedBySUID are separate fields, so they can hold different values
        /// or one can stay empty.
        /// </summary>
        private string _reviewersuid = string.Empty;
        /// <summary>
        /// ReviewDate is a DateTime, not the double form, and stays at DateTime.MinValue until set;
        /// setting Status does not fill it in.
        /// </summary>
        private DateTime _reviewdate;
        private string _reviewedbysuid = string.Empty;
        /// <summary>
        /// The ticket comment is free text stored as given, null included.
        /// </summary>
        private string _ticketcomment = string.Empty;
        /// <summary>
        /// Status is a bare int starting at 0, and no set of allowed values is enforced here.
        /// </summary>
        private int _status;
        private bool _isdeleted;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        public string CalibrationSUID { get => _calibrationsuid; set { _calibrationsuid = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string PolicySUID { get => _policysuid; set { _policysuid = value; SetModified(); } }
        public string ReviewerSUID { get => _reviewersuid; set { _reviewersuid = value; SetModified(); } }
        public DateTime ReviewDate { get => _reviewdate; set { _reviewdate = value; SetModified(); } }
        public string ReviewedBySUID { get => _reviewedbysuid; set { _reviewedbysuid = value; SetModified(); } }
        public string TicketComment { get => _ticketcomment; set { _ticketcomment = value; SetModified(); } }
        public int Status { get => _status; set { _status = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
