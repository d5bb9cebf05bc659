/*
 * Copies every public, writable instance property from one object onto another by reflection,
 * using the source's runtime type. Values are assigned as they are, so reference-type properties
 * end up shared.
 */
using System.Linq;
using System.Reflection;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
  public static class PropertyCopier<T> where T : class
  { 
    public static void CopyProperties(T src, T dst)
    {
      var propertyInfoes = src.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
        .Where(a => a.CanWrite);

      foreach (var propertyInfo in propertyInfoes)
        propertyInfo.SetValue(dst, propertyInfo.GetValue(src));
    }
  }


}
