/*
 * The type of a node. AppNodeItemBase.IsStructureElement takes an even value for a structure
 * element and an odd one for an element that is not.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Enums
{
    public enum AppNodeTypeIDEnum
    {
        RootElement = 2,
        CalibrationBlock = 3,
        ApplicationFolder = 4,
        FilterSet = 6
    }
}
