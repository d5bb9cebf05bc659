/*
 * One APP_IMPORTMETADATA row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds metadata for one imported file, referenced by FileSUID, plus status, score, comment
    /// and mode values kept as strings or ints; no parsing or validation happens in this class.
    /// </summary>
    public class AppImportmetadataEntity : AuditEntityBase, IAppImportmetadataItem
    {
        private string _filesuid = string.Empty;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _queuestatussuid = string.Empty;
        private int _userstatusid;
        private string _forcestatus = string.Empty;
        private string _scorecombobox = string.Empty;
        private string _scoretext = string.Empty;
        private string _comment1 = string.Empty;
        private string _comment2 = string.Empty;
        private string _employeesuid = string.Empty;
        private int _filtermodeid;
        private int _parsefiletype;
        private int _flags;
        private string _datatag = string.Empty;
        private string _userserver = string.Empty;
        private string _createserver = string.Empty;

        /// <summary>
        /// Setters write the field and then call SetModified, even when the value is unchanged; an
        /// assigned null string is kept as null.
        /// </summary>
        public string FileSUID { get => _filesuid; set { _filesuid = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string QueueStatusSUID { get => _queuestatussuid; set { _queuestatussuid = value; SetModified(); } }
        /// <summary>
        /// UserStatusID is a non-nullable int that starts at 0, so an unset value and 0 cannot be
        /// told apart.
        /// </summary>
        public int UserStatusID { get => _userstatusid; set { _userstatusid = value; SetModified(); } }
        /// <summary>
        /// ForceStatus, ScoreComboBox and ScoreText are free strings; none is converted to a number
        /// or checked against UserStatusID.
        /// </summary>
        public string ForceStatus { get => _forcestatus; set { _forcestatus = value; SetModified(); } }
        public string ScoreComboBox { get => _scorecombobox; set { _scorecombobox = value; SetModified(); } }
        public string ScoreText { get => _scoretext; set { _scoretext = value; SetModified(); } }
        public string Comment1 { get => _comment1; set { _comment1 = value; SetModified(); } }
        public string Comment2 { get => _comment2; set { _comment2 = value; SetModified(); } }
        public string EmployeeSUID { get => _employeesuid; set { _employeesuid = value; SetModified(); } }
        /// <summary>
        /// FilterModeID and ParseFileType are bare ints that start at 0, with no enum or range
        /// check in this class.
        /// </summary>
        public int FilterModeID { get => _filtermodeid; set { _filtermodeid = value; SetModified(); } }
        public int ParseFileType { get => _parsefiletype; set { _parsefiletype = value; SetModified(); } }
        /// <summary>
        /// Flags is a plain int with no typed view here, unlike the StatusFlags cast offered
        /// elsewhere for a column of the same name.
        /// </summary>
        public int Flags { get => _flags; set { _flags = value; SetModified(); } }
        public string DataTag { get => _datatag; set { _datatag = value; SetModified(); } }
        /// <summary>
        /// USERSERVER and CREATESERVER are settable like any column; this class never fills them
        /// itself.
        /// </summary>
        public string USERSERVER { get => _userserver; set { _userserver = value; SetModified(); } }
        public string CREATESERVER { get => _createserver; set { _createserver = value; SetModified(); } }
    }
}
