/*
 * One APP_IMPORTASSIGNMENT row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Derives from EntityBase and keeps its own SUID and USERDATE. It ties an import calibration
    /// to an assignee, software, project and execution, each given as a SUID string.
    /// </summary>
    public class AppImportAssignmentEntity : EntityBase, IAppImportAssignmentItem
    {
        private string _suid = string.Empty;
        private string _importcalibrationsuid = string.Empty;
        private string _assignedtosuid = string.Empty;
        private string _assignedsoftwaresuid = string.Empty;
        private string _projectsuid = string.Empty;
        private string _createdcalibrationsuid = string.Empty;
        /// <summary>
        /// ValuesValidated is an int? that starts null, so null stays distinct from 0; assigning
        /// null later is allowed and also calls SetModified.
        /// </summary>
        private int? _valuesvalidated;
        /// <summary>
        /// Abandoned is stored apart from ExecutionStatus, and setting one never updates the other.
        /// </summary>
        private bool _abandoned;
        private int _flagsint;
        private string _executionsuid = string.Empty;
        private string _executionsoftwaresuid = string.Empty;
        /// <summary>
        /// ExecutionStatus is a bare int that starts at 0; no enum or range applies to it in this
        /// class.
        /// </summary>
        private int _executionstatus;
        private string _executionmessage = string.Empty;
        /// <summary>
        /// USERDATE is a raw double that starts at 0, with no date conversion here.
        /// </summary>
        private double _userdate;

        /// <summary>
        /// Setters store values unchecked and then call SetModified, even for an unchanged value.
        /// </summary>
        public string SUID { get => _suid; set { _suid = value; SetModified(); } }
        public string ImportCalibrationSUID { get => _importcalibrationsuid; set { _importcalibrationsuid = value; SetModified(); } }
        public string AssignedToSUID { get => _assignedtosuid; set { _assignedtosuid = value; SetModified(); } }
        public string AssignedSoftwareSUID { get => _assignedsoftwaresuid; set { _assignedsoftwaresuid = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        public string CreatedCalibrationSUID { get => _createdcalibrationsuid; set { _createdcalibrationsuid = value; SetModified(); } }
        public int? ValuesValidated { get => _valuesvalidated; set { _valuesvalidated = value; SetModified(); } }
        public bool Abandoned { get => _abandoned; set { _abandoned = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
        public string ExecutionSUID { get => _executionsuid; set { _executionsuid = value; SetModified(); } }
        public string ExecutionSoftwareSUID { get => _executionsoftwaresuid; set { _executionsoftwaresuid = value; SetModified(); } }
        public int ExecutionStatus { get => _executionstatus; set { _executionstatus = value; SetModified(); } }
        public string ExecutionMessage { get => _executionmessage; set { _executionmessage = value; SetModified(); } }
        public double USERDATE { get => _userdate; set { _userdate = value; SetModified(); } }
    }
}
