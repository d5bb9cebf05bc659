/*
 * The values of one APP_TRBFLAVOR row. SetDescription_Unsafe stores a value read from the
 * database as it is, without the null-to-empty step of the item's setter.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppTrbflavorItem : IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string Description { get; set; }
        string EmpSUID { get; set; }
        string ProjectSUID { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }

        void SetDescription_Unsafe(string value)
        {
            Description = value;
        }
    }
}
