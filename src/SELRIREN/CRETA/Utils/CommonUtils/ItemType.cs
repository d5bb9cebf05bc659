/*
 * Index entries of the key caches (DalIndexPK, DalIndexSK): a key and the position of its item
 * in the collection's cItems list. The lists are sorted by Key and searched by it.
 */
namespace SELRIREN.CRETA.Utils.CommonUtils
{
    public class ItemTypeString
    {
        public string Key;
        public int Index;

        public ItemTypeString(string key, int index)
        {
            Key = key;
            Index = index;
        }
    }

    public class ItemTypeLong
    {
        public long Key;
        public int Index;

        public ItemTypeLong(long key, int index)
        {
            Key = key;
            Index = index;
        }
    }
}
