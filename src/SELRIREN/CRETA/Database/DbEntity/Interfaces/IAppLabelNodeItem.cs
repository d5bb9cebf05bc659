/*
 * The values of one APP_LABELNODE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Beside the name, mixed-case description, deletion, data tag, flags, SUID and create and user
    /// contracts, it declares 30 properties: seven strings, the ints BooleanBits,
    /// RegulatoryImpactID and SafetyImpactID, and 20 byte properties from P13E00 to P13E99. The
    /// byte names step by five from 10 to 95, with 00 before them and 99 after, so they are not a
    /// uniform series. Each byte holds 0 to 255. AttributeSUIDs is a single string, not a
    /// collection.
    /// </summary>
    public interface IAppLabelNodeItem : IName, IDescriptionMixedCase, IIsDeleted, IDataTag, IFlags, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ProjectSUID { get; set; }
        string ProcedureSUID { get; set; }
        string CommonalityTypeSUID { get; set; }
        string AttributeSUIDs { get; set; }
        string ACR { get; set; }
        string MasterCalFile { get; set; }
        int BooleanBits { get; set; }
        byte P13E00 { get; set; }
        byte P13E10 { get; set; }
        byte P13E15 { get; set; }
        byte P13E20 { get; set; }
        byte P13E25 { get; set; }
        byte P13E30 { get; set; }
        byte P13E35 { get; set; }
        byte P13E40 { get; set; }
        byte P13E45 { get; set; }
        byte P13E50 { get; set; }
        byte P13E55 { get; set; }
        byte P13E60 { get; set; }
        byte P13E65 { get; set; }
        byte P13E70 { get; set; }
        byte P13E75 { get; set; }
        byte P13E80 { get; set; }
        byte P13E85 { get; set; }
        byte P13E90 { get; set; }
        byte P13E95 { get; set; }
        byte P13E99 { get; set; }
        string Feature { get; set; }
        int RegulatoryImpactID { get; set; }
        int SafetyImpactID { get; set; }
    }
}
