/*
 * Declares the contract for a collection of record items: adding, counting, looking up, reading
 * directly or as a task, building read statements and saving.
 */
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    /// <summary>
    /// The out modifier makes a collection of derived items usable as IDALBase&lt;DALItemBase&gt;,
    /// which is why SaveItem takes DALItemBase rather than tt.
    /// </summary>
    public interface IDALBase<out tt> where tt : DALItemBase
    {
        int AddNew(string suid = "");
        tt GetItemAt(int idx);
        int ExistsArray(object index, DataLayerAccessEnum lAccess = DataLayerAccessEnum.DefaultItemIndexed);
        int GetCount(DataLayerCountEnum countOption = DataLayerCountEnum.CNT);
        int Read(string additionalClause = "", DataLayerReadEnum readOption = DataLayerReadEnum.WITHALL);
        Task<int> ReadAsync(string additionalClause = "", DataLayerReadEnum readOption = DataLayerReadEnum.WITHALL);
        string GetReadStatement(string additionalClause, bool IgnoreOptionalColumns = false);
        bool SaveItem(DALItemBase item);
    }
}
