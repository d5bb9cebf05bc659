/*
 * WDALBase implements DALBase with empty hooks. Insert and update commands receive no parameters
 * or values, added entities are not kept, and column lookups by field index give null.
 */
using SELRIREN.CRETA.Utils.Enums;
using System.Data.Common;
using SELRIREN.CRETA.Database.XDAL.Handler;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    /// <summary>
    /// Write Data Access Layer
    /// </summary>
    /// <typeparam name="tt"></typeparam>
    public class WDALBase<tt>: DALBase<tt> where tt: DALItemBase, new()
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
        /// Null is returned whatever fieldIndex is, so name resolution through this type never
        /// succeeds.
        /// </summary>
        protected override string GetDbColumnName(int fieldIndex)
        {
            return null;
        }
    }
}
