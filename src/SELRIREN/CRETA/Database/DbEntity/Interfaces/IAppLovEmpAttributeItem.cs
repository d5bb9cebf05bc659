/*
 * The values of one APP_LOV_EMPATTRIBUTE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Adds ATTRIBUTETYPESUID and StringValue as strings, DATEVALUE as a double and LONGVALUE as an
    /// int, the same types IAppEmployeeAttributeItem uses for its DATEVALUE and LONGVALUE.
    /// </summary>
    public interface IAppLovEmpAttributeItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        string ATTRIBUTETYPESUID { get; set; }
        double DATEVALUE { get; set; }
        int LONGVALUE { get; set; }
        string StringValue { get; set; }
    }
}
