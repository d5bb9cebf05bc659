/*
 * The rest of the abstract base DALItemBase (DALItemBase.cs holds the members both declared): the
 * copy constructor, which copies an item by calling Clone in cbAllData mode, the DbRowversion
 * buffer, InitRead_Unsafe, which only forwards to InitRead, InitNewWithSUID, which throws in the
 * base, and HandleReadError, a fallback that logs and then blocks the calling thread.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using System;
using System.Data;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base.Interfaces;
    using log4net;
    using SELRIREN.CRETA.Utils.Enums;

    /// <summary>A dal table Base item, holding the data about exactly ONE table item (=DB row)
    /// This class has properties regarding meta dimension. In detail: it has is a reflection of the DataRow from the Datatable!
    /// IMPORTANT: This class does not know anyting about sub items.
    /// </summary>
    /// <seealso cref="SELRIREN.CRETA.Database.XDAL.DAL.Base.IDALItemClass" />
    [__SelrirenComponentAttribute(AutoStart = false, FullTypeName = "SELRIREN.CRETA.Database.XDAL.DAL.Base.DALItemBase", SwitchDebugKey = "DataAccessLayers")]
    public abstract partial class DALItemBase : IDALItemClass
    {
        #region Constructors


        /// <summary>Schallow copy of another dataset. Neu Init of the Class</summary>
        /// <param name="source">The data Base.</param>
        protected DALItemBase(DALItemBase source)
        {
            // Copies the source through Clone in cbAllData mode, the same routine used to copy
            // into an already existing item.
            Clone(source, DataLayerFieldSelectEnum.cbAllData);
        }
#endregion Constructors


#region Properties
        //buffers for creating DBcommands
        public int DbRowversion;

#endregion PropertiesSet



#region Methods
        public virtual void InitRead_Unsafe(object[] values)
        {
            // Public entry point to the internal InitRead, so code outside this assembly can fill
            // an item from a row array; it adds no checks of its own.
            InitRead(values);
        }


        /// <summary>Set the item for new creation, using a defined SUID</summary>
        public virtual void InitNewWithSUID(string newSuid)
        {
            throw new Exception("This function is not implemented!");
        }

#endregion Methods


        /// <summary>
        /// Fallback after a failed read: it logs, then sleeps the calling thread for 10000 ms
        /// before returning false, so each call costs ten seconds unless a derived class overrides
        /// it.
        /// </summary>
        public virtual bool HandleReadError(DataLayerFieldSelectEnum cloneMode)
        {

            Log.Debug("The entity might have returned with errors!");
            Log.Warn("HandleReadError was not implemented for deriving class -> Cooling down");
            System.Threading.Thread.Sleep(10000);
            return false;
        }

    }

}
