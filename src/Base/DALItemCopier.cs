/*
 * Copies the entity held by one data-access item into another. It looks up a public instance
 * property named Entity on the source's runtime type, reads it from both items as EntityBase, and
 * passes the pair to the entity copier. If no such property exists, it throws ApplicationException
 * before anything is copied.
 */
using System;
using System.Reflection;
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.XDAL.connection;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public static class DALItemCopier<T> where T : DALItemBase
    {
        public static void CopyDalItemProperties(T src, T dst)
        {
            var property = src.GetType().GetProperty("Entity", BindingFlags.Instance | BindingFlags.Public);
            if (property == null)
                throw new ApplicationException("Entity property not found.");
            var srcEntity = property.GetValue(src) as EntityBase;
            var dstEntity = property.GetValue(dst) as EntityBase;
            EntityCopier<EntityBase>.CopyEntityProperties(srcEntity, dstEntity);
        }

    }

}
