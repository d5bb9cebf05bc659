/*
 * The columns of APP_EMPLOYEE in the order of AppEmployeeItemBase.ColumnNames; AppEmployeeBase
 * maps them to column names in GetDbColumnName.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    /// <summary>
    /// Gives each APP_EMPLOYEE column a fixed int from 0 to 25; the values are written out, so
    /// moving a member does not change any ordinal, and eNotDefined is -1, outside every field
    /// index.
    /// </summary>
    public enum AppEmployeeClassEnum
    {
        eNotDefined = -1,
        /// <summary>
        /// Ordinals 0 to 16 follow the data column names alphabetically, from COMPANYSUID to
        /// USERPWD.
        /// </summary>
        eCOMPANYSUID_AppEmployeeClass = 0,
        eCORPORATIONSUID_AppEmployeeClass = 1,
        eCOSTCENTERSUID_AppEmployeeClass = 2,
        eDATATAG_AppEmployeeClass = 3,
        eDEPARTMENTSUID_AppEmployeeClass = 4,
        eDESCRIPTION_AppEmployeeClass = 5,
        eEMAIL_AppEmployeeClass = 6,
        eFLAGS_AppEmployeeClass = 7,
        eISDELETED_AppEmployeeClass = 8,
        eLOCATIONSUID_AppEmployeeClass = 9,
        eNAME_AppEmployeeClass = 10,
        ePNR_AppEmployeeClass = 11,
        ePROJECTSUID_AppEmployeeClass = 12,
        eSTATUSSUID_AppEmployeeClass = 13,
        eSUID_AppEmployeeClass = 14,
        eUSERNAME_AppEmployeeClass = 15,
        eUSERPWD_AppEmployeeClass = 16,
        /// <summary>
        /// The six audit columns take 17 to 22, after the data columns.
        /// </summary>
        eCREATECODE_AppEmployeeClass = 17,
        eCREATEDATE_AppEmployeeClass = 18,
        eCREATESERVER_AppEmployeeClass = 19,
        eUSERCODE_AppEmployeeClass = 20,
        eUSERDATE_AppEmployeeClass = 21,
        eUSERSERVER_AppEmployeeClass = 22,
        /// <summary>
        /// Owner, deputy and EmpIdx come last, at 23 to 25, which makes 26 indexes in all.
        /// </summary>
        eOwnerSUID_AppEmployeeClass = 23,
        eDeputySUID_AppEmployeeClass = 24,
        eEmpIdx_AppEmployeeClass = 25
    }
}
