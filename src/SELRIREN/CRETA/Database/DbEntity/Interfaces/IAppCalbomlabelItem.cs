/*
 * The values of one APP_CALBOMLABEL row, plus the OBDImpact flag the item passes through.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Brings together the SUID, deletion flag, create and user code, date and server contracts
    /// with IEntityBase, then adds 33 read-write properties of its own: 27 strings, five ints
    /// (RegulatoryImpactID, SafetyImpactID, CalBomFlags, Flags, SyncFlags) and the bool OBDImpact.
    /// Flags and DataTag are declared here rather than inherited from IFlags or IDataTag, so code
    /// that takes those base interfaces cannot accept this item through them. The four Allowable
    /// bounds and every default value are strings, so any numeric comparison must first parse them.
    /// </summary>
    public interface IAppCalbomlabelItem : ISuid, IIsDeleted, ICreatecode, ICreatedate, ICreateserver,
        IUsercode, IUserdate, IUserserver, IEntityBase
    {
        string LabelSUID { get; set; }
        string CalBomSectorSUID { get; set; }
        string ProliferationType { get; set; }
        int RegulatoryImpactID { get; set; }
        int SafetyImpactID { get; set; }
        string RTCLink { get; set; }
        string ProliferationCode { get; set; }
        string ValidationCode { get; set; }
        string GenericNote { get; set; }
        string CrNo { get; set; }
        string SSLEValue { get; set; }
        string SSLEDefaultValue { get; set; }
        string RelatedCalibration { get; set; }
        string Subsystem { get; set; }
        string SSLEDiscussionNotes { get; set; }
        string PerformanceDefaultValue { get; set; }
        string AllowableMinEnggValue { get; set; }
        string AllowableMaxEnggValue { get; set; }
        string AllowableMinHexValue { get; set; }
        string AllowableMaxHexValue { get; set; }
        string ReferAnotherCalGuide { get; set; }
        int CalBomFlags { get; set; }
        string Area { get; set; }
        string VirtualDevice { get; set; }
        string Sequencer { get; set; }
        string SoftwareDefaultValue { get; set; }
        string Comments { get; set; }
        string SupplierAliasNames { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
        string SyncTag { get; set; }
        int SyncFlags { get; set; }
        bool OBDImpact { get; set; }
    }
}
