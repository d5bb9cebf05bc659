/*
 * Declares get-and-set properties only, leaving storage to implementers; both date stamps are
 * typed double, not DateTime, so any conversion falls to callers.
 */
using SELRIREN.CRETA.Database.DbEntity;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public interface IEmployeeAttributes
    {
        string SUID { get; set; }
        string Name { get; set; }
        bool ISDELETED { get; set; }
        string DESCRIPTION { get; set; }
        string DATATAG { get; set; }
        string CREATECODE { get; set; }
        double CREATEDATE { get; set; }
        double USERDATE { get; set; }
        string USERCODE { get; set; }
    }
}
