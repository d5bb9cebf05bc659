/*
 * The columns of APP_LOV_SYSTEM in the order of AppLovSystemBase's column list; the ordinals
 * are the field indexes that GetValue and GetDbColumnName take.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    public enum AppLovSystemClassEnum
    {
        eNotDefined = -1,
        eDATATAG_AppLovSystemClass,
        eDESCRIPTION_AppLovSystemClass,
        eFLAGS_AppLovSystemClass,
        eISDELETED_AppLovSystemClass,
        eNAME_AppLovSystemClass,
        eSUID_AppLovSystemClass,
        eVALUEBOOLEAN_AppLovSystemClass,
        eVALUEDATE_AppLovSystemClass,
        eVALUEDOUBLE_AppLovSystemClass,
        eVALUELONG_AppLovSystemClass,
        eVALUESTRING_AppLovSystemClass,
        eCREATECODE_AppLovSystemClass,
        eCREATEDATE_AppLovSystemClass,
        eCREATESERVER_AppLovSystemClass,
        eUSERCODE_AppLovSystemClass,
        eUSERDATE_AppLovSystemClass,
        eUSERSERVER_AppLovSystemClass
    }
}
