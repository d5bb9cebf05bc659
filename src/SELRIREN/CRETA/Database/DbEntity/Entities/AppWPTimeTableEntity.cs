/*
 * One APP_WPTIMETABLE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Apart from Name, the property names keep the upper-case column spelling. Each setter writes
    /// its field and calls SetModified even for an unchanged value.
    /// </summary>
    public class AppWPTimeTableEntity : AuditEntityBase, IAppWPTimeTableItem
    {
        private string _datatag = string.Empty;
        /// <summary>
        /// DELTADAYS is a whole number of days, 0 until set. No sign or range is enforced, so a
        /// negative value is stored as is.
        /// </summary>
        private int _deltadays;
        private string _description = string.Empty;
        /// <summary>
        /// The four cell strings and the worksheet name are stored as plain text; nothing here
        /// checks that they name an existing worksheet or cell.
        /// </summary>
        private string _excelcellexportavg = string.Empty;
        private string _excelcellexportmin = string.Empty;
        private string _excelcellimportavg = string.Empty;
        private string _excelcellimportmin = string.Empty;
        private string _excelworksheet = string.Empty;
        /// <summary>
        /// The flags column is exposed as FLAGSInt, an int starting at 0, as in AppNodeRelEntity.
        /// </summary>
        private int _flags;
        private bool _isdeleted;
        private string _name = string.Empty;
        /// <summary>
        /// WPSUID ties the row to another row by value only and starts empty.
        /// </summary>
        private string _wpsuid = string.Empty;

        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int DELTADAYS { get => _deltadays; set { _deltadays = value; SetModified(); } }
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public string EXCELCELLEXPORTAVG { get => _excelcellexportavg; set { _excelcellexportavg = value; SetModified(); } }
        public string EXCELCELLEXPORTMIN { get => _excelcellexportmin; set { _excelcellexportmin = value; SetModified(); } }
        public string EXCELCELLIMPORTAVG { get => _excelcellimportavg; set { _excelcellimportavg = value; SetModified(); } }
        public string EXCELCELLIMPORTMIN { get => _excelcellimportmin; set { _excelcellimportmin = value; SetModified(); } }
        public string EXCELWORKSHEET { get => _excelworksheet; set { _excelworksheet = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string WPSUID { get => _wpsuid; set { _wpsuid = value; SetModified(); } }
    }
}
