/*
 * UDALBase fills every abstract hook of DALBase with a no-op. The insert, update and value hooks
 * add nothing to the command, entities are not stored, and no column name is resolved. Any insert,
 * update or read path in DALBase that uses these hooks gets no parameters, no values and no stored
 * items.
 */
using SELRIREN.CRETA.Utils.Enums;
using System.Xml.Schema;
using System.Data.Common;
using SELRIREN.CRETA.Database.XDAL.Handler;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    /// <summary>
    /// Update Database Access Layer
    /// </summary>
    /// <typeparam name="tt"></typeparam>
    public class UDALBase<tt> : DALBase<tt> where tt : DALItemBase, new()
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
        /// Returns null for every field index, including ones out of range.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            return null;
        }
    }
}
