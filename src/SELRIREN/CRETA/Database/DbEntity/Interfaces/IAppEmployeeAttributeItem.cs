/*
 * The values of one APP_EMPLOYEEATTRIBUTE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds two bools, DATEVALUE as a double, LONGVALUE as an int rather than a long, and two
    /// strings to the data tag, description, flags, deletion, name, SUID, create and user
    /// contracts.
    /// </summary>
    public interface IAppEmployeeAttributeItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        bool BOOLADDVALUE { get; set; }
        bool BOOLVALUE { get; set; }
        double DATEVALUE { get; set; }
        string EMPATTRIBSUID { get; set; }
        string EmpSUID { get; set; }
        int LONGVALUE { get; set; }
    }
}
