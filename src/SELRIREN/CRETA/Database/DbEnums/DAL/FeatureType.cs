/*
 * The kind of a feature (APP_FEATURE.FeatureTypeID as an enum); the library names no member.
 */
namespace SELRIREN.CRETA.Database.DbEnums.DAL
{
    public enum FeatureType
    {
    }
}
