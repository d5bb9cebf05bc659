/*
 * Holds a public string-to-int map, SkList, and two item lists, plus one method that refills the
 * map from a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SELRIREN.CRETA.Utils.CommonUtils;
using log4net;

// ReSharper disable once CheckNamespace
namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{

    public class DalIndexSK
    {
    /// <summary>
    /// Clears the map, then maps each string to its index, so a duplicate keeps its last index. For
    /// example, [a, b, a] gives a→2 and b→1. A null list leaves the map empty. A null entry stops
    /// the loop but keeps the entries before it. Both cases only log a warning.
    /// </summary>
    public void RebuildSkList(List<string> items)
        {
            try
            {
                SkList.Clear();
                if (items == null)
                    throw new ArgumentNullException(nameof(items));
                for(var i = 0; i < items.Count; i++)
                {
                     SkList[items[i]] = i;
                }
}
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }
        protected static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Dictionary<string, int> SkList = new Dictionary<string, int>();
        public List<ItemTypeString> StringIndexSK = new List<ItemTypeString>();
        public List<ItemTypeLong> LongIndexSK = new List<ItemTypeLong>();
    }
}
