/*
 * Defines the abstract base for an item that holds one database table row, which concrete table
 * classes extend by overriding its metadata and row-handling members. Its column lists, identity
 * values, table name, owner and class name all throw by default, so a derived class must override
 * every member it expects to be read. The creation and read initialisers and AcceptChanges also
 * throw in the base, and InitRead_Unsafe only forwards to InitRead. The copy constructor copies an
 * item by calling Clone in cbAllData mode. HandleReadError supplies a fallback that logs and then
 * blocks the calling thread.
 */
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base.BusinessLogic;
using System;
using System.Data;
using System.Linq;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
    using SELRIREN.CRETA.Database.XDAL.DAL.Base.Interfaces;
    using log4net;
    using static SELRIREN.CRETA.Database.Queries.TableAttribute;

    /// <summary>A dal table Base item, holding the data about exactly ONE table item (=DB row)
    /// This class has properties regarding meta dimension. In detail: it has is a reflection of the DataRow from the Datatable!
    /// IMPORTANT: This class does not know anyting about sub items.
    /// </summary>
    /// <seealso cref="SELRIREN.CRETA.Database.XDAL.DAL.Base.IDALItemClass" />
    [__SelrirenComponentAttribute(AutoStart = false, FullTypeName = "SELRIREN.CRETA.Database.XDAL.DAL.Base.DALItemBase", SwitchDebugKey = "DataAccessLayers")]
    public abstract partial class DALItemBase : IDALItemClass
    {
        #region Constructors


        /// <summary>Neu Init of the Class</summary>
        protected DALItemBase()
        {
        }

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

        /// <summary>Current status of the entity within the change transaction
        /// Workaround for old kind of entities</summary>
        public virtual DataRowState DataRowState { get; set; }


        /// <summary>
        /// Stored in this object unless a derived class overrides it, as the employee item does by
        /// forwarding it to its entity.
        /// </summary>
        public virtual bool HasChanged { get; set; }


        [IgnoreAttribute]
        public virtual String[] InsertTableColumns
        {
            // Each metadata member from here on throws by default, so the failure shows at the
            // first access in a derived class that lacks an override, not when the object is
            // constructed.
            get { throw new Exception("This function is not implemented!"); }
        }

        [IgnoreAttribute]
        public virtual String[] ReadTableColumns
        {
            get { throw new Exception("This function is not implemented!"); }
        }

        [IgnoreAttribute]
        public virtual string SKValue
        {
            get { throw new Exception("This function is not implemented!"); }
            set { throw new Exception("This function is not implemented!"); }
        }


        [IgnoreAttribute]
        public virtual string SUID
        {
            get { throw new Exception("This function is not implemented!"); }
            set { throw new Exception("This function is not implemented!"); }
        }

        [IgnoreAttribute]
        public virtual string[] TableColumns
        {
            get { throw new Exception("This function is not implemented!"); }
        }

        [IgnoreAttribute]
        public virtual string ClassName
        {
            get { throw new Exception("This function is not implemented!"); }
        }


        /// <summary>
        /// The date getters return 0 by default instead of throwing, while their setters still
        /// throw, so a derived class without overrides reads 0 but cannot store a date.
        /// </summary>
        [IgnoreAttribute]
        public virtual double CREATEDATE
        {
            get { return 0; }
            set { throw new Exception("This function is not implemented!"); }
        }

        [IgnoreAttribute]
        public virtual double USERDATE
        {
            get { return 0; }
            set { throw new Exception("This function is not implemented!"); }
        }


        [IgnoreAttribute]
        public virtual string TableName
        {
            get { throw new Exception("This function is not implemented  staic in the deriving class!"); }
        }

        [IgnoreAttribute]
        public virtual string TableOwner
        {
            get { throw new Exception("This function is not implemented  staic in the deriving class!"); }
        }


        [IgnoreAttribute]
        public virtual string[] UpdateTableColumns
        {
            get { throw new Exception("This function is not implemented!"); }
        }
#endregion PropertiesSet



#region Methods
        /// <summary> Accept changes will Reset the changed status to 'unchanged'. Typically combined with 'RejectChanges'
        ///  Use this function together with e.g. Load() and SaveToDB() to reduce the complexety of change tracking</summary>
        /// <remarks>Needs to be overwitten in all child classes!</remarks>
        public virtual void AcceptChanges()
        {
            // The base version throws on every call, so change tracking only works in a derived
            // class that overrides this.
            throw new Exception("AcceptChanges() was not implemented by the derivedclass!");
        }



        /// <summary>Initializes the new instance of the item from a datarow</summary>
        /// <param name="values">The row.</param>
        internal virtual void InitRead(object[] values)
        {
            // A derived class overrides this to fill its fields from one row's values by position;
            // the base throws.
            throw new Exception("This function is not implemented!");
        }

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

        /// <summary>Initializes the compleete item for a fresh creation</summary>
        public virtual void InitNew()
        {
            // The employee item's override shows the expected work: a new SUID, matching create
            // and user dates, and the state Added.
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
