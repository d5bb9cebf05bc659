/*
 * The columns of APP_NODEATTRIBUTE in the order of AppNodeAttributeItemBase.ColumnNames; the
 * ordinals are the field indexes of GetValue and GetDbColumnName.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    public enum AppNodeAttributeClassEnum
    {
        eNotDefined = -1,
        eATTRIBUTESUID_AppNodeAttributeClass, eDESCRIPTION_AppNodeAttributeClass, eFLAGS_AppNodeAttributeClass,
        eISDELETED_AppNodeAttributeClass, eNAME_AppNodeAttributeClass, eNODESUID_AppNodeAttributeClass,
        eNODETYPESUID_AppNodeAttributeClass, ePROJECTSUID_AppNodeAttributeClass, eSUID_AppNodeAttributeClass,
        eCREATECODE_AppNodeAttributeClass, eCREATEDATE_AppNodeAttributeClass, eCREATESERVER_AppNodeAttributeClass,
        eUSERCODE_AppNodeAttributeClass, eUSERDATE_AppNodeAttributeClass, eUSERSERVER_AppNodeAttributeClass
    }
}
