/*
 * The values of one APP_EMPFEATURE row (the link of an employee to a feature); ID is the key the
 * database assigns, SUID is kept in memory only.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppEmpFeatureItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        int ID { get; set; }
        int FeatureID { get; set; }
        int EmpID { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
    }
}
