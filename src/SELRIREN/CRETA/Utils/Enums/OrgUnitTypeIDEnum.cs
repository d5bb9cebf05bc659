/*
 * The kind of an organisation unit, as APP_LOV_PROJORGUNIT's items carry it (ORGUNITTYPEID, kept
 * on the entity only, not a column). No caller names a member yet.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    public enum OrgUnitTypeIDEnum
    {
    }
}
