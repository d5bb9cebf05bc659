/*
 * Process-wide row-level security state: an on/off flag, off by default, and UserSUID.
 */
namespace SELRIREN.CRETA.Database.XDAL.connection
{
  public class RowLevelSecurity
  {
    public static bool Enabled { get; set; } = false;

    public static string UserSUID { get; set; } = string.Empty;
  }
}
