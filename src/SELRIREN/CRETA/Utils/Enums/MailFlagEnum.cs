/*
 * The FLAGS column of APP_MAIL as an enum: AppMailItemBase.FLAGS casts FLAGSInt to it and back,
 * so every integer passes through unchanged. No flag bit is known to the library.
 */
namespace SELRIREN.CRETA.Utils.Enums
{
    [System.Flags]
    public enum MailFlagEnum
    {
        None = 0
    }
}
