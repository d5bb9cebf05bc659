/*
 * The three-valued flag with the values Visual Basic gives it (True -1, False 0,
 * UseDefault -2). The other names that some files use stand for the same three values;
 * Invalid, ASC_INSENSITIVE and WHERE_WILDCARD are search options of their own.
 */
namespace SELRIREN.CRETA.Utils.CommonUtils.VisualBasic
{
    public enum TriState
    {
        UseDefault = -2,
        True = -1,
        False = 0,
        Invalid = 1,
        ASC_INSENSITIVE = 2,
        WHERE_WILDCARD = 3,
        TriUseDefault = UseDefault,
        TriTrue = True,
        TriFalse = False,
        eUseDefault = UseDefault,
        eTrue = True,
        eFalse = False,
        Use_Default = UseDefault
    }
}
