/*
 * Holds a public string-to-int map, PkList, and two lists of ItemTypeString and ItemTypeLong
 * items. All of them start empty, and the class adds no logic of its own.
 */
using System.Collections.Generic;
using System.Reflection;
using SELRIREN.CRETA.Utils.CommonUtils;
using log4net;

// ReSharper disable once CheckNamespace
namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public class DalIndexPK
    {
        protected static readonly
      ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Dictionary<string, int> PkList = new Dictionary<string, int>();
        public List<ItemTypeString> StringIndexPK = new List<ItemTypeString>();
        public List<ItemTypeLong> LongIndexPK = new List<ItemTypeLong>();
    }
}
