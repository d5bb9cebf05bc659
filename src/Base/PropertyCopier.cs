/*
 * Copies every public, writable instance property from one object onto another by reflection,
 * using the source's runtime type and skipping properties the destination's type does not declare
 * or inherit. Values are assigned as they are, so reference-type properties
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
        .Where(a => a.CanWrite && a.GetSetMethod(true).GetBaseDefinition().DeclaringType.IsInstanceOfType(dst));

      foreach (var propertyInfo in propertyInfoes)
        propertyInfo.SetValue(dst, propertyInfo.GetValue(src));
    }
  }


}
