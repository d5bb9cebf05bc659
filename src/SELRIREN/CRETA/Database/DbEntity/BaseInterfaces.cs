/*
 * The column interfaces that items and entities share; each names the column property
 * that the items read and write through the entity.
 */
using System.Data;

namespace SELRIREN.CRETA.Database.DbEntity.BaseInterfaces
{
    /// <summary>
    /// DataRowState is the System.Data enum (Detached, Unchanged, Added, Deleted, Modified), so an
    /// implementer reports its state in DataRow terms. HasChanged is a separate flag beside it, and
    /// the interface leaves to each implementer how AcceptChanges moves either one.
    /// </summary>
    public interface IEntityBase
    {
        DataRowState DataRowState { get; set; }
        bool HasChanged { get; set; }
        void AcceptChanges();
    }

    public interface IIndex
    {
        int Index { get; set; }
    }

    public interface ISuid
    {
        string SUID { get; set; }
    }

    public interface IUsercode
    {
        string USERCODE { get; set; }
    }

    public interface IUserdate
    {
        double USERDATE { get; set; }
    }

    public interface IUserserver
    {
        string USERSERVER { get; set; }
    }

    public interface ICreatecode
    {
        string CREATECODE { get; set; }
    }

    public interface ICreatedate
    {
        double CREATEDATE { get; set; }
    }

    public interface ICreateserver
    {
        string CREATESERVER { get; set; }
    }

    public interface IDataTag
    {
        string DATATAG { get; set; }
    }

    public interface IDescription
    {
        string DESCRIPTION { get; set; }
    }

    public interface IFlags
    {
        /// <summary>
        /// The entities spell this column FLAGSInt in some tables (AppCusMappingEntity,
        /// AppEmpGroupEntity) and Flags in others (AppCalbomlabelEntity), so only the former carry
        /// this member's name.
        /// </summary>
        int FLAGSInt { get; set; }
    }

    public interface IIsDeleted
    {
        bool ISDELETED { get; set; }
    }

    public interface IName
    {
        string Name { get; set; }
    }
}
