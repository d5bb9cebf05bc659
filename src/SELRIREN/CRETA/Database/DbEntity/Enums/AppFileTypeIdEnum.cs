/*
 * The kind of an APP_FILE row, as its entity reports it through FileTypeID. No member beyond
 * the default is known to the library: the file type itself is stored as FILETYPESUID.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Enums
{
    public enum AppFileTypeIdEnum
    {
        eNotDefined = 0
    }
}
