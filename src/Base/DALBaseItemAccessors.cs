/*
 * The item store under DALBase: cItems holds the loaded items with the NullItem placeholder
 * in slot 0, pkList maps each primary key to its position. The lookups return a position
 * from 1 to GetCount(), or 0 when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRIREN.CRETA.Utils.Enums;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public abstract class DALBaseItemAccessors<tt> where tt : DALItemBase, new()
    {
        protected static readonly ILog Log = LogManager.GetLogger(typeof(DALBaseItemAccessors<tt>));

        protected List<tt> cItems = new List<tt>();
        protected Dictionary<string, int> pkList = new Dictionary<string, int>();

        /// <summary>
        /// True when any loaded item has unsaved changes.
        /// </summary>
        public bool HasChanged => cItems.Skip(1).Any(item => item.HasChanged);

        /// <summary>
        /// The number of loaded items, without the placeholder in slot 0.
        /// </summary>
        public virtual int GetCount(DataLayerCountEnum countOption = DataLayerCountEnum.CNT)
        {
            return Math.Max(cItems.Count - 1, 0);
        }

        public tt GetItemAt(int idx)
        {
            return (idx > 0 && idx < cItems.Count) ? cItems[idx] : default(tt);
        }

        public tt GetItem(object vIndex, DataLayerAccessEnum lAccess = DataLayerAccessEnum.DefaultItemIndexed)
        {
            return GetItemAt(ExistsArray(vIndex, lAccess));
        }

        /// <summary>
        /// A number is taken as a position, anything else as a primary key, on every table.
        /// </summary>
        public int GetItemIndexByIdentifier(object identifier)
        {
            if (identifier is int || identifier is long || identifier is short)
                return ExistsArrayIndexAccess(identifier);
            return identifier == null ? 0 : ExistsArrayPKAccess(identifier);
        }

        /// <summary>
        /// A number is taken as a position; anything else goes to the secondary-key, index-1 or
        /// index-2 lookup its mode names, otherwise to the primary-key lookup.
        /// </summary>
        public virtual int ExistsArray(object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.DefaultItemIndexed)
        {
            if (index == null || cItems.Count < 2)
                return 0;
            if (index is int || index is long || index is short)
                return ExistsArrayIndexAccess(index);
            switch (lAccess)
            {
                case DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexed:
                case DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexedAndStartWith:
                case DataLayerAccessEnum.eIndexed_by_SecondaryKeyIndexedAndEndsWith:
                    return Math.Max(ExistsArrayIndexedField_SKAccess(index, lAccess), 0);
                case DataLayerAccessEnum.eIndexed_by_Index1Indexed:
                case DataLayerAccessEnum.eIndexed_by_Index1IndexedAndStartWith:
                case DataLayerAccessEnum.eIndexed_by_Index1IndexedAndEndsWith:
                    return Math.Max(ExistsArrayIndexedField_1Access(index, lAccess), 0);
                case DataLayerAccessEnum.eIndexed_by_Index2Indexed:
                case DataLayerAccessEnum.eIndexed_by_Index2IndexedAndStartWith:
                case DataLayerAccessEnum.eIndexed_by_Index2IndexedAndEndsWith:
                    return Math.Max(ExistsArrayIndexedField_2Access(index, lAccess), 0);
            }
            return Math.Max(ExistsArrayIndexedField_PKAccess(index, lAccess), 0);
        }

        protected int ExistsArrayIndexAccess(object index)
        {
            var position = Convert.ToInt32(index);
            return (position > 0 && position < cItems.Count) ? position : 0;
        }

        protected int ExistsArrayPKAccess(object index)
        {
            return pkList.TryGetValue(index.ToString(), out var position) ? position : 0;
        }

        /// <summary>
        /// Looks for the key from position start to the end, then from 1 up to start.
        /// </summary>
        protected int ExistsArrayPrimaryKeyAccessStartWithLast(string key, int start)
        {
            for (var i = Math.Max(start, 1); i < cItems.Count; i++)
                if (cItems[i].PKValue == key)
                    return i;
            for (var i = 1; i < start && i < cItems.Count; i++)
                if (cItems[i].PKValue == key)
                    return i;
            return 0;
        }

        protected virtual int ExistsArrayIndexedField_PKAccess(object index, DataLayerAccessEnum lAccess)
        {
            return ExistsArrayPKAccess(index);
        }

        protected virtual int ExistsArrayIndexedField_SKAccess(object index, DataLayerAccessEnum lAccess)
        {
            return 0;
        }

        protected virtual int ExistsArrayIndexedField_1Access(object index, DataLayerAccessEnum lAccess)
        {
            return 0;
        }

        protected virtual int ExistsArrayIndexedField_2Access(object index, DataLayerAccessEnum lAccess)
        {
            return 0;
        }
    }
}
