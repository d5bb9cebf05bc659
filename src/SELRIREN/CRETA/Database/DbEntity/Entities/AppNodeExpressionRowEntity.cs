/*
 * One APP_NODEEXPRESSIONROW row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// The class carries ExpressionFileSUID and ExcelRow together with paired software, variant and
    /// revision expressions, the value slots X, Y, Z and Z1 to Z9, a score and a status, two
    /// comments, and the same run counters as the file entity.
    /// </summary>
    public class AppNodeExpressionRowEntity : AuditEntityBase, IAppNodeExpressionRowItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _expressionfilesuid = string.Empty;
        /// <summary>
        /// ExcelRow defaults to 0; nothing here checks that it is positive or unique within an
        /// ExpressionFileSUID.
        /// </summary>
        private int _excelrow;
        /// <summary>
        /// Each expression comes in two strings, Expr1 and Expr2, set separately; nothing here
        /// parses them or requires the second when the first is set.
        /// </summary>
        private string _softwareexpr1 = string.Empty;
        private string _softwareexpr2 = string.Empty;
        private string _variantexpr1 = string.Empty;
        private string _variantexpr2 = string.Empty;
        private string _revisionexpr1 = string.Empty;
        private string _revisionexpr2 = string.Empty;
        /// <summary>
        /// The twelve value slots, ValueX, ValueY, ValueZ and ValueZ1 to ValueZ9, are all plain
        /// strings that start empty; none is parsed as a number here.
        /// </summary>
        private string _valuex = string.Empty;
        private string _valuey = string.Empty;
        private string _valuez = string.Empty;
        private string _valuez1 = string.Empty;
        private string _valuez2 = string.Empty;
        private string _valuez3 = string.Empty;
        private string _valuez4 = string.Empty;
        private string _valuez5 = string.Empty;
        private string _valuez6 = string.Empty;
        private string _valuez7 = string.Empty;
        private string _valuez8 = string.Empty;
        private string _valuez9 = string.Empty;
        /// <summary>
        /// ScoreID is an int that defaults to 0, while StatusSUID is a text reference; the two are
        /// stored independently.
        /// </summary>
        private int _scoreid;
        private string _statussuid = string.Empty;
        private string _comment1 = string.Empty;
        private string _comment2 = string.Empty;
        /// <summary>
        /// These run counters are separate from the file entity's counters; nothing in this class
        /// adds a row's counts into its file's totals.
        /// </summary>
        private int _numberdeliveredlastrun;
        private int _numberdeliveredtotal;
        private int _numberparseerrorlastrun;
        private int _numberparseerrortotal;
        private int _numberexecutedlastrun;
        private int _numberexecutedtotal;
        /// <summary>
        /// LastExecuted is a double and changes only when assigned.
        /// </summary>
        private double _lastexecuted;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flagsint;

        /// <summary>
        /// The setters follow the same store-then-SetModified order, so setting all 36 properties
        /// calls SetModified 36 times.
        /// </summary>
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        public string ExpressionFileSUID { get => _expressionfilesuid; set { _expressionfilesuid = value; SetModified(); } }
        public int ExcelRow { get => _excelrow; set { _excelrow = value; SetModified(); } }
        public string SoftwareExpr1 { get => _softwareexpr1; set { _softwareexpr1 = value; SetModified(); } }
        public string SoftwareExpr2 { get => _softwareexpr2; set { _softwareexpr2 = value; SetModified(); } }
        public string VariantExpr1 { get => _variantexpr1; set { _variantexpr1 = value; SetModified(); } }
        public string VariantExpr2 { get => _variantexpr2; set { _variantexpr2 = value; SetModified(); } }
        public string RevisionExpr1 { get => _revisionexpr1; set { _revisionexpr1 = value; SetModified(); } }
        public string RevisionExpr2 { get => _revisionexpr2; set { _revisionexpr2 = value; SetModified(); } }
        public string ValueX { get => _valuex; set { _valuex = value; SetModified(); } }
        public string ValueY { get => _valuey; set { _valuey = value; SetModified(); } }
        public string ValueZ { get => _valuez; set { _valuez = value; SetModified(); } }
        public string ValueZ1 { get => _valuez1; set { _valuez1 = value; SetModified(); } }
        public string ValueZ2 { get => _valuez2; set { _valuez2 = value; SetModified(); } }
        public string ValueZ3 { get => _valuez3; set { _valuez3 = value; SetModified(); } }
        public string ValueZ4 { get => _valuez4; set { _valuez4 = value; SetModified(); } }
        public string ValueZ5 { get => _valuez5; set { _valuez5 = value; SetModified(); } }
        public string ValueZ6 { get => _valuez6; set { _valuez6 = value; SetModified(); } }
        public string ValueZ7 { get => _valuez7; set { _valuez7 = value; SetModified(); } }
        public string ValueZ8 { get => _valuez8; set { _valuez8 = value; SetModified(); } }
        public string ValueZ9 { get => _valuez9; set { _valuez9 = value; SetModified(); } }
        /// <summary>
        /// ScoreID has no enum view and accepts any int.
        /// </summary>
        public int ScoreID { get => _scoreid; set { _scoreid = value; SetModified(); } }
        public string StatusSUID { get => _statussuid; set { _statussuid = value; SetModified(); } }
        public string Comment1 { get => _comment1; set { _comment1 = value; SetModified(); } }
        public string Comment2 { get => _comment2; set { _comment2 = value; SetModified(); } }
        public int NumberDeliveredLastRun { get => _numberdeliveredlastrun; set { _numberdeliveredlastrun = value; SetModified(); } }
        public int NumberDeliveredTotal { get => _numberdeliveredtotal; set { _numberdeliveredtotal = value; SetModified(); } }
        public int NumberParseErrorLastRun { get => _numberparseerrorlastrun; set { _numberparseerrorlastrun = value; SetModified(); } }
        public int NumberParseErrorTotal { get => _numberparseerrortotal; set { _numberparseerrortotal = value; SetModified(); } }
        public int NumberExecutedLastRun { get => _numberexecutedlastrun; set { _numberexecutedlastrun = value; SetModified(); } }
        /// <summary>
        /// Totals are not derived from the LastRun values; for example, with NumberExecutedLastRun
        /// at 4 and NumberExecutedTotal at 10, the total stays 10 until the Total property itself
        /// is set to 14.
        /// </summary>
        public int NumberExecutedTotal { get => _numberexecutedtotal; set { _numberexecutedtotal = value; SetModified(); } }
        public double LastExecuted { get => _lastexecuted; set { _lastexecuted = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        /// <summary>
        /// FLAGSInt is a raw int here, with no enum property over it.
        /// </summary>
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
    }
}
