/*
 * The kind of class a TableName attribute marks, given as its hierarchy order: the collection
 * class of a base table is 1, as the other tables' collection classes write it.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    public enum DBTableTypesEnum
    {
        eBaseTable = 1
    }
}
