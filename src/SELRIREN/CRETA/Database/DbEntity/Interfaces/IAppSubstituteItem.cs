/*
 * The values of one APP_SUBSTITUTE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Pairs two employee SUIDs, EmpSUID and SubstSUID, over a span from BeginDate to EndDate, held
    /// as doubles rather than DateTime.
    /// </summary>
    public interface IAppSubstituteItem : IIsDeleted, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string EmpSUID { get; set; }
        string SubstSUID { get; set; }
        double BeginDate { get; set; }
        double EndDate { get; set; }
        /// <summary>
        /// These are the interface's own members, because IDataTag and IFlags are not inherited.
        /// </summary>
        string DataTag { get; set; }
        int Flags { get; set; }
    }
}
