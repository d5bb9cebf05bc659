/*
 * The type of an APP_LOV_ATTRIBUTE entry as the program knows it, beside the row's
 * ATTRIBUTETYPESUID column. The items only carry it; no member is named by the files in the
 * build yet.
 */
namespace SELRIREN.CRETA.Database.DbEnums.BusinessLogic
{
    public enum AppAttributeTypeIDEnum
    {
    }
}
