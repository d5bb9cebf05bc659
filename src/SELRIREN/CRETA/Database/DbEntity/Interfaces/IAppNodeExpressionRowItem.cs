/*
 * The values of one APP_NODEEXPRESSIONROW row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Holds an ExpressionFileSUID and an ExcelRow, paired software, variant and revision
    /// expressions, value columns X to Z9, a score, a status and two comments, plus the same run
    /// counters as the file row.
    /// </summary>
    public interface IAppNodeExpressionRowItem : IDescriptionMixedCase, ISuid, IName, IIsDeleted, IDataTag, IFlags, IUsercode, IUserdate, ICreatecode, ICreatedate, IEntityBase
    {
        string ExpressionFileSUID { get; set; }
        /// <summary>
        /// An int row number, while the expression and value columns are strings.
        /// </summary>
        int ExcelRow { get; set; }
        string SoftwareExpr1 { get; set; }
        string SoftwareExpr2 { get; set; }
        string VariantExpr1 { get; set; }
        string VariantExpr2 { get; set; }
        string RevisionExpr1 { get; set; }
        string RevisionExpr2 { get; set; }
        string ValueX { get; set; }
        string ValueY { get; set; }
        string ValueZ { get; set; }
        /// <summary>
        /// AppNodeExpressionRowClassEnum has ordinals for ValueX, ValueY and ValueZ but none for
        /// ValueZ1 to ValueZ9, so these columns get no field index there.
        /// </summary>
        string ValueZ1 { get; set; }
        string ValueZ2 { get; set; }
        string ValueZ3 { get; set; }
        string ValueZ4 { get; set; }
        string ValueZ5 { get; set; }
        string ValueZ6 { get; set; }
        string ValueZ7 { get; set; }
        string ValueZ8 { get; set; }
        string ValueZ9 { get; set; }
        int ScoreID { get; set; }
        string StatusSUID { get; set; }
        string Comment1 { get; set; }
        string Comment2 { get; set; }
        /// <summary>
        /// These counters match those of IAppNodeExpressionFileItem one for one, kept here for this
        /// row.
        /// </summary>
        int NumberDeliveredLastRun { get; set; }
        int NumberDeliveredTotal { get; set; }
        int NumberParseErrorLastRun { get; set; }
        int NumberParseErrorTotal { get; set; }
        int NumberExecutedLastRun { get; set; }
        int NumberExecutedTotal { get; set; }
        double LastExecuted { get; set; }
    }
}
