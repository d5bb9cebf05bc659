/*
 * The type of a node relation (APP_NODEREL.RELTYPESUID). Stand-in: the product's members are not
 * known here, and no caller names one.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    public enum AppNodeRelTypeIDEnum
    {
    }
}
