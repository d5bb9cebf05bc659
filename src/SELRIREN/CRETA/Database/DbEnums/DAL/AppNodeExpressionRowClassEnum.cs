/*
 * The columns of APP_NODEEXPRESSIONROW in the order of AppNodeExpressionRowBase's column list;
 * the ordinals are the field indexes that GetValue and GetDbColumnName take.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    public enum AppNodeExpressionRowClassEnum
    {
        clSUID,
        clName,
        clDescription,
        clExpressionFileSUID,
        clExcelRow,
        clSoftwareExpr1,
        clSoftwareExpr2,
        clVariantExpr1,
        clVariantExpr2,
        clRevisionExpr1,
        clRevisionExpr2,
        clValueX,
        clValueY,
        clValueZ,
        clScoreID,
        clStatusSUID,
        clComment1,
        clComment2,
        clNumberDeliveredLastRun,
        clNumberDeliveredTotal,
        clNumberParseErrorLastRun,
        clNumberParseErrorTotal,
        clNumberExecutedLastRun,
        clNumberExecutedTotal,
        clLastExecuted,
        clISDELETED,
        clDATATAG,
        clFLAGS,
        clUSERCODE,
        clUSERDATE,
        clUSERSERVER,
        clCREATECODE,
        clCREATEDATE,
        clCREATESERVER
    }
}
