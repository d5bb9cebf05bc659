/*
 * The values of one APP_EMPLOYEE row, with the item's StatusID and IsProjectMember.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Constants;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Takes only the create and user dates, not their codes or servers, next to the data tag,
    /// description, flags, deletion, name and SUID contracts. It adds 13 strings, the int EmpIdx,
    /// the bool IsProjectMember, and StatusID as AppEmployeeStatusIDEnum, which sits beside the
    /// separate string STATUSSUID.
    /// </summary>
    public interface IAppEmployeeItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatedate, IUserdate, IEntityBase
    {
        string COMPANYSUID { get; set; }
        string CORPORATIONSUID { get; set; }
        string COSTCENTERSUID { get; set; }
        string DepartmentSUID { get; set; }
        string EMAIL { get; set; }
        string LOCATIONSUID { get; set; }
        string PNR { get; set; }
        string PROJECTSUID { get; set; }
        string Username { get; set; }
        string USERPWD { get; set; }
        string OwnerSUID { get; set; }
        string DeputySUID { get; set; }
        int EmpIdx { get; set; }
        bool IsProjectMember { get; set; }
        AppEmployeeStatusIDEnum StatusID { get; set; }
        string STATUSSUID { get; set; }
    }
}
