/*
 * One APP_NODEEXPRESSIONFILE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// The class holds run counters in pairs, a LastRun and a Total for the delivered, parse-error
    /// and executed counts, plus LastExecuted; each counter is a separate stored int.
    /// </summary>
    public class AppNodeExpressionFileEntity : AuditEntityBase, IAppNodeExpressionFileItem
    {
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _ownersuid = string.Empty;
        private string _deputysuid = string.Empty;
        private string _nodesuid = string.Empty;
        private string _projectsuid = string.Empty;
        /// <summary>
        /// Counters default to 0, and nothing here adds LastRun into Total; for example, setting
        /// NumberDeliveredLastRun to 3 leaves NumberDeliveredTotal as it was unless that is set as
        /// well.
        /// </summary>
        private int _numberdeliveredlastrun;
        private int _numberdeliveredtotal;
        private int _numberparseerrorlastrun;
        /// <summary>
        /// Counts are 32-bit ints with no overflow guard here; adding to a total that is already at
        /// int.MaxValue wraps to a negative value unless the caller uses checked arithmetic.
        /// </summary>
        private int _numberparseerrortotal;
        private int _numberexecutedlastrun;
        private int _numberexecutedtotal;
        /// <summary>
        /// LastExecuted is a double and is not set automatically when any executed counter changes.
        /// </summary>
        private double _lastexecuted;
        private bool _isdeleted;
        private string _datatag = string.Empty;
        private int _flagsint;

        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string Description { get => _description; set { _description = value; SetModified(); } }
        /// <summary>
        /// OwnerSUID and DeputySUID are independent strings; nothing here requires them to differ
        /// or to be filled.
        /// </summary>
        public string OwnerSUID { get => _ownersuid; set { _ownersuid = value; SetModified(); } }
        public string DeputySUID { get => _deputysuid; set { _deputysuid = value; SetModified(); } }
        public string NodeSUID { get => _nodesuid; set { _nodesuid = value; SetModified(); } }
        public string ProjectSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }
        /// <summary>
        /// Each counter setter calls SetModified even when given its current value, so resetting a
        /// LastRun count that is already 0 to 0 still goes through SetModified.
        /// </summary>
        public int NumberDeliveredLastRun { get => _numberdeliveredlastrun; set { _numberdeliveredlastrun = value; SetModified(); } }
        public int NumberDeliveredTotal { get => _numberdeliveredtotal; set { _numberdeliveredtotal = value; SetModified(); } }
        public int NumberParseErrorLastRun { get => _numberparseerrorlastrun; set { _numberparseerrorlastrun = value; SetModified(); } }
        public int NumberParseErrorTotal { get => _numberparseerrortotal; set { _numberparseerrortotal = value; SetModified(); } }
        public int NumberExecutedLastRun { get => _numberexecutedlastrun; set { _numberexecutedlastrun = value; SetModified(); } }
        public int NumberExecutedTotal { get => _numberexecutedtotal; set { _numberexecutedtotal = value; SetModified(); } }
        public double LastExecuted { get => _lastexecuted; set { _lastexecuted = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public string DATATAG { get => _datatag; set { _datatag = value; SetModified(); } }
        public int FLAGSInt { get => _flagsint; set { _flagsint = value; SetModified(); } }
    }
}
