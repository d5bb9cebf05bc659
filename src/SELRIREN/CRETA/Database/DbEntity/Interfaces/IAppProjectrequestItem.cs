/*
 * The values of one APP_PROJECTREQUEST row; Description, DataTag and Flags are the table's own
 * columns, not IDescription's DESCRIPTION, IDataTag's DATATAG and IFlags' FLAGSInt.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppProjectrequestItem : IDescriptionMixedCase, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, ICreateserver, IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string ProjectSUID { get; set; }
        string GrantedBySUID { get; set; }
        string RequesterSUID { get; set; }
        int RequestStatusID { get; set; }
        double AcceptedDate { get; set; }
        double ExpirationDate { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
    }
}
