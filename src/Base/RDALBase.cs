/*
 * RDALBase overrides each DALBase hook with an empty body. Commands get no parameters or values,
 * read entities are discarded instead of stored, and every field index maps to a null column name.
 */
using SELRIREN.CRETA.Utils.Enums;
using System.Data.Common;
using SELRIREN.CRETA.Database.XDAL.Handler;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    public class RDALBase<tt> : DALBase<tt> where tt : DALItemBase, new()
    {
        public override void AddParametersToInsertCommand(DbCommand command)
        {
            
        }

        public override void AddParametersToUpdateCommand(DbCommand command)
        {
            
        }

        public override void ApplyValuesToCommand(DbCommand command, tt entity)
        {
            
        }

        protected override void AddEntityToInternalStorage(tt dataEntity)
        {
            
        }

        /// <summary>
        /// Returns null for any index, so callers cannot resolve a column name through this type.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            return null;
        }
    }
}
