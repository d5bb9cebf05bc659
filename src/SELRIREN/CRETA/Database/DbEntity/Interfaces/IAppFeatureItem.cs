/*
 * The values of one APP_FEATURE row; FeatureID is the key the database assigns. Feature,
 * Permission and Status are FeatureTypeID, PermissionTypeID and Flags as enums.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEnums.DAL;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    public interface IAppFeatureItem : ISuid, IName, IDescriptionMixedCase, IIsDeleted, IUsercode, IUserdate,
        IUserserver, ICreatecode, ICreatedate, ICreateserver, IEntityBase
    {
        int FeatureID { get; set; }
        int MinCretaVersion { get; set; }
        ExistTableEnum[] ExistTableRequirements { get; set; }
        string DBRequirement { get; set; }
        string DependentFeatures { get; set; }
        int FeatureTypeID { get; set; }
        int PermissionTypeID { get; set; }
        string ActivationToken { get; set; }
        int Flags { get; set; }
        string DataTag { get; set; }
        FeatureType Feature { get; set; }
        PermissionType Permission { get; set; }
        StatusFlags Status { get; set; }
    }
}
