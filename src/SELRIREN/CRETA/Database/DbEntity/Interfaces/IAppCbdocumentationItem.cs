/*
 * The values of one APP_CBDOCUMENTATION row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Besides the mixed-case description, SUID, name, deletion, user and create contracts and
    /// IEntityBase, it declares 32 read-write properties: numbered generic slots of nine short
    /// texts, six long texts, five doubles and five ints, plus CRC, FileSUID, NodeTypeSUID,
    /// ProjectSUID, DataTag, Flags and BitBoolean. BitBoolean is an int rather than a bool, so it
    /// can carry more than two states. Slot numbering starts at 1 and each kind has its own count,
    /// so code that loops over the slots must use the bound for that kind.
    /// </summary>
    public interface IAppCbdocumentationItem : IDescriptionMixedCase, ISuid, IName, IIsDeleted, IUsercode, IUserdate, IUserserver, ICreatecode, ICreatedate, ICreateserver, IEntityBase
    {
        int CRC { get; set; }
        string FileSUID { get; set; }
        string NodeTypeSUID { get; set; }
        string TextShort_1 { get; set; }
        string TextShort_2 { get; set; }
        string TextShort_3 { get; set; }
        string TextShort_4 { get; set; }
        string TextShort_5 { get; set; }
        string TextShort_6 { get; set; }
        string TextShort_7 { get; set; }
        string TextShort_8 { get; set; }
        string TextShort_9 { get; set; }
        string TextLong_1 { get; set; }
        string TextLong_2 { get; set; }
        string TextLong_3 { get; set; }
        string TextLong_4 { get; set; }
        string TextLong_5 { get; set; }
        string TextLong_6 { get; set; }
        double ValDouble_1 { get; set; }
        double ValDouble_2 { get; set; }
        double ValDouble_3 { get; set; }
        double ValDouble_4 { get; set; }
        double ValDouble_5 { get; set; }
        int ValInteger_1 { get; set; }
        int ValInteger_2 { get; set; }
        int ValInteger_3 { get; set; }
        int ValInteger_4 { get; set; }
        int ValInteger_5 { get; set; }
        int BitBoolean { get; set; }
        string DataTag { get; set; }
        int Flags { get; set; }
        string ProjectSUID { get; set; }
    }
}
