/*
 * The values of one APP_LOV_SYSTEM row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds typed value columns to a system row: a bool, two doubles, an int and a string, beside
    /// the create and user server columns.
    /// </summary>
    public interface IAppLovSystemItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        bool VALUEBOOLEAN { get; set; }
        /// <summary>
        /// A date kept as a double, not as a DateTime.
        /// </summary>
        double Valuedate { get; set; }
        double VALUEDOUBLE { get; set; }
        int VALUELONG { get; set; }
        string VALUESTRING { get; set; }
    }
}
