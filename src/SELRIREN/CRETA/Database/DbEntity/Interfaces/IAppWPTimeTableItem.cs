/*
 * The values of one APP_WPTIMETABLE row.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Interfaces
{
    /// <summary>
    /// Binds a WPSUID to an Excel worksheet name and four string cell columns for import and export
    /// minimum and average, with an int DELTADAYS offset.
    /// </summary>
    public interface IAppWPTimeTableItem : IDataTag, IDescription, IFlags, IIsDeleted, IName, ISuid,
        ICreatecode, ICreatedate, IUsercode, IUserdate, IEntityBase
    {
        int DELTADAYS { get; set; }
        string EXCELCELLEXPORTAVG { get; set; }
        string EXCELCELLEXPORTMIN { get; set; }
        string EXCELCELLIMPORTAVG { get; set; }
        string EXCELCELLIMPORTMIN { get; set; }
        string EXCELWORKSHEET { get; set; }
        string WPSUID { get; set; }
    }
}
