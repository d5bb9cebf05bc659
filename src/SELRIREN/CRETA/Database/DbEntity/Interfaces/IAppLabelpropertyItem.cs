/*
 * The values of one APP_LABELPROPERTY row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Stands on only the deletion and SUID contracts and IEntityBase. Its ten members are seven
    /// strings and three ints, and nine of them share name and type with members of
    /// IAppCalbomlabelItem.
    /// </summary>
    public interface IAppLabelpropertyItem : IIsDeleted, ISuid, IEntityBase
    {
        string LabelSUID { get; set; }
        string SoftwareVersionNr { get; set; }
        string ProliferationType { get; set; }
        int RegulatoryImpactID { get; set; }
        int SafetyImpactID { get; set; }
        string RTCLink { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
        string ProliferationCode { get; set; }
        string ValidationCode { get; set; }
    }
}
