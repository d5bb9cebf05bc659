/*
 * The groups of a node's NODESTATISTIC text; NodeStatisticGroupString gives the group name as
 * it stands in the text.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Enums
{
    public enum NodeStatisticGroupEnum
    {
        SYSTEMSTATUS
    }

    public static class NodeStatisticGroupEnumExtensions
    {
        public static string NodeStatisticGroupString(this NodeStatisticGroupEnum group)
        {
            return group.ToString();
        }
    }
}
