/*
 * Maps one row of the APP_PROJECTREQUEST table onto an entity object and saves it without a parent
 * collection. Every column property reads and writes through the Entity instance, and each string
 * setter replaces null with an empty string. InitNew stamps a fresh key and the creation audit
 * values and marks the item Added. InitRead fills all columns from a positional value array and
 * marks the item Unchanged, and SetModifiedValues restamps the user audit columns. Saving
 * dispatches on DataRowState to an insert or update run by a lazily created parent object, and
 * reports success only when the command returns 1.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;



namespace SELRIREN.CRETA.Database.XDAL.DAL
{
   #region AppProjectrequestItemBase
   // <summary>
   /// The item class for the Data Layer for the table [APP_PROJECTREQUEST]
   /// </summary>
   [Serializable]
   [TableName("APP_PROJECTREQUEST", int.MaxValue)]
   public class AppProjectrequestItemBase : DALItemBase, IDisposable, IIsDeleted, IName, IAppProjectrequestItem, ISuid {
      /// <summary>
      /// The local dummy value, needed for method <i>SaveItemWithoutParent()</i> only
      /// </summary>
      private AppProjectrequestBase<AppProjectrequestItemBase> _dummyParent;

      #region Internal static fields
      /// <summary>
      /// All 18 columns in table order; this array, InsertColumnNames and ReadColumnNames hold the
      /// same names in the same order.
      /// </summary>
      internal static string[] ColumnNames = new string[]  {
         "SUID", "ProjectSUID", "GrantedBySUID", "RequesterSUID", "RequestStatusID",
         "AcceptedDate", "ExpirationDate", "ISDELETED", 
         "Name", "Description", "DataTag", "Flags", 
         "USERCODE", "USERDATE", "UserServer",
         "CREATECODE", "CREATEDATE", "CREATESERVER"
      };

      /// <summary>
      /// Column list for inserts; it includes the CREATECODE, CREATEDATE and CREATESERVER stamps
      /// set by InitNew, so a new row is written with its creation audit values.
      /// </summary>
      internal static string[] InsertColumnNames = new string[]  {
         "SUID", "ProjectSUID", "GrantedBySUID", "RequesterSUID", "RequestStatusID",
         "AcceptedDate", "ExpirationDate", "ISDELETED", 
         "Name", "Description", "DataTag", "Flags", 
         "USERCODE", "USERDATE", "UserServer",
         "CREATECODE", "CREATEDATE", "CREATESERVER"
      };

      /// <summary>
      /// Column list for updates: only the first 15 names, without the three CREATE columns, so an
      /// update writes the user stamps from SetModifiedValues and leaves the row's creation stamps
      /// as stored.
      /// </summary>
      internal static string[] UpdateColumnNames = new string[]  {
         "SUID", "ProjectSUID", "GrantedBySUID", "RequesterSUID", "RequestStatusID",
         "AcceptedDate", "ExpirationDate", "ISDELETED", 
         "Name", "Description", "DataTag", "Flags", 
         "USERCODE", "USERDATE", "UserServer"
      };

      /// <summary>
      /// The position of each name here is the index InitRead uses into the value array: SUID is 0,
      /// ISDELETED is 7 and CREATESERVER is 17. Reordering this list without changing InitRead
      /// would put values into the wrong properties.
      /// </summary>
      internal static string[] ReadColumnNames = new string[]  {
         "SUID", "ProjectSUID", "GrantedBySUID", "RequesterSUID", "RequestStatusID",
         "AcceptedDate", "ExpirationDate", "ISDELETED", 
         "Name", "Description", "DataTag", "Flags", 
         "USERCODE", "USERDATE", "UserServer",
         "CREATECODE", "CREATEDATE", "CREATESERVER"
      };

      /// <summary>
      /// Empty, so every Array.Exists check in InitRead is false and all 18 columns are assigned. A
      /// name added here makes InitRead skip that column, except ISDELETED, which is read whatever
      /// this list holds.
      /// </summary>
      internal static string[] OptionalColumnNames = new string[]  {
      };

      /// <summary>
      /// These three values are returned by TableName, TableOwner and ClassName respectively.
      /// </summary>
      internal static string cmsTableName = "APP_PROJECTREQUEST";
      internal static string cmsTableOwner = "CRETA2";
      internal static string cmsClassName = "AppProjectrequestItemClass";
      #endregion Internal static fields

      #region Internal fields
      #endregion Internal fields

      #region ctor's and descructors
      /// <summary>
      /// Initializes a new instance of the <see cref="AppProjectrequestItemBase"/> class.
      /// </summary>
      public AppProjectrequestItemBase() {
      }


      /// <summary>
      /// Initializes a new instance of the <see cref="AppProjectrequestItemBase"/> class.
      /// </summary>
      /// <param name="entity">The underlying entity</param>
      public AppProjectrequestItemBase(IAppProjectrequestItem entity) {
        // The item keeps no column values of its own; every property delegates to this entity, so
        // two items given the same entity see each other's changes. This replaces the default
        // entity created by the property initializer.
        Entity = entity;
      }

      /// <summary>
      /// Finalizes an instance of the <see cref="AppProjectrequestItemBase"/> class.
      /// </summary>
      ~AppProjectrequestItemBase() {
        // The finalizer path calls Dispose with false.
        Dispose(false);
      }
      #endregion ctor's and descructors

      #region Public Properties
      /// <summary>
      /// Gets or sets the underlying entity holding the values of this item
      /// </summary>
      /// <value>The entity.</value>
      public IAppProjectrequestItem Entity { get; set; } = new AppProjectrequestEntity();

      #region overrides for internal data handling
      /// <summary>
      ///    Gets or sets the Key-Information for the Item
      /// </summary>
      /// <value>The SUID</value>
      public override string SUID  {
        get {
          return Entity.SUID;
        }
        set {
          // A null key is stored as an empty string; the same null-to-empty rule applies to every
          // string column setter below.
          Entity.SUID = value?? string.Empty;
        }
      }      /// <summary>
      /// Gets a value indicating the column names available in the table
      /// </summary>
      /// <value>An array of all column names</value>
      public override string[] TableColumns {
         get {
            // The column properties return the shared static arrays themselves, not copies, so
            // changing an element through one item changes it for every item of this class.
            return ColumnNames;
         }
      }

      /// <summary>
      /// Gets a value indicating the column names available in the table need for insert command
      /// </summary>
      /// <value>An array of all column names</value>
      public override string[] InsertTableColumns {
         get {
            return InsertColumnNames;
         }
      }

      /// <summary>
      /// Gets a value indicating the column names available in the table need for update command
      /// </summary>
      /// <value>An array of all column names</value>
      public override string[] UpdateTableColumns {
         get {
            return UpdateColumnNames;
         }
      }

      /// <summary>
      /// Gets a value indicating the column names available in the table need for read command
      /// </summary>
      /// <value>An array of all column names</value>
      public override string[] ReadTableColumns {
         get {
            return ReadColumnNames;
         }
      }

      /// <summary>
      /// Gets the name of the underlying Datenbanktabelle
      /// </summary>
      /// <value>The name of the table</value>
      public override string TableName {
         get {
            return cmsTableName;
         }
      }

      /// <summary>
      /// Gets the owner of the underlying Datenbanktabelle
      /// </summary>
      /// <value>The owner of the table</value>
      public override string TableOwner {
         get {
            return cmsTableOwner;
         }
      }
      #endregion overrides for internal data handling
      #endregion Public Properties

      #region Protected Properties
      /// <summary>
      /// Gets the name of the class
      /// </summary>
      /// <value>The name of the class</value>
      public override string ClassName {
         get {
            return cmsClassName;
         }
      }

      /// <summary>
      /// Gets the dummy object, if the item is defined without the belonging container (e.g. an PIA iten)
      /// </summary>
      /// <value>The parent.</value>
      protected AppProjectrequestBase<AppProjectrequestItemBase> DummyParent {
         get {
            // Created on first use and kept in the field, so repeated saves of the same item reuse
            // one parent object, which here only runs the insert and update commands for this
            // item.
            return _dummyParent?? (_dummyParent = new AppProjectrequestBase<AppProjectrequestItemBase>());
         }
      }
      #endregion Protected Properties

      #region Item members
      #region Index Properties for all columns

      /// <summary>
      /// Gets or sets the value for the column <b><i><c>SKValue</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// This is the primary key column
      /// </summary>
      /// <value>
      /// The value is empty, because this column has no mapping to a database table column
      /// </value>
      /// <exception cref="NotImplementedException">Column is readonly and cannot be set!</exception>
      public override string SKValue  {
        get {
          // No internal key column is mapped for this table, so the getter yields null.
          return null;
        }
        set {
          // Any assignment throws, including every call to SetSKValue.
          throw new NotImplementedException("Column is readonly and cannot be set!");
        }
      }      /// <summary>
      /// Gets the value for the internal table key column (if used).
      /// </summary>
      /// <returns>Returns the value of <see cref="SKValue"/>.</returns>
      public override string GetSKValue () {
         return SKValue;
      }


      /// <summary>
      /// Stores the given value for the internal table key column (if used).
      /// </summary>
      /// <param name="value">The value to be saved</param>
      public override void SetSKValue (string value) {
         // Goes through the SKValue setter, so this call throws NotImplementedException for any
         // value.
         SKValue = value;
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>ProjectSUID</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="ProjectSUID"/>
      public string ProjectSUID  {
        // The project, the granting record and the requester are held as SUID strings; nothing in
        // this class checks that they exist.
        get {
          return Entity.ProjectSUID;
        }
        set {
          Entity.ProjectSUID = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>GrantedBySUID</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="GrantedBySUID"/>
      public string GrantedBySUID  {
        get {
          return Entity.GrantedBySUID;
        }
        set {
          Entity.GrantedBySUID = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>RequesterSUID</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="RequesterSUID"/>
      public string RequesterSUID  {
        get {
          return Entity.RequesterSUID;
        }
        set {
          Entity.RequesterSUID = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>RequestStatusID</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="RequestStatusID"/>
      public int RequestStatusID  {
        get {
          return Entity.RequestStatusID;
        }
        set {
          // The status code is stored as a plain int with no range check.
          Entity.RequestStatusID = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>AcceptedDate</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="AcceptedDate"/>
      public double AcceptedDate  {
        // AcceptedDate and ExpirationDate are stored as doubles and passed through unchanged;
        // nothing here compares the two.
        get {
          return Entity.AcceptedDate;
        }
        set {
          Entity.AcceptedDate = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>ExpirationDate</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="ExpirationDate"/>
      public double ExpirationDate  {
        get {
          return Entity.ExpirationDate;
        }
        set {
          Entity.ExpirationDate = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>ISDELETED</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="ISDELETED"/>
      public bool ISDELETED  {
        // Setting this flag marks the row as deleted while keeping it; SaveItemWithoutParent has
        // no path that removes a row.
        get {
          return Entity.ISDELETED;
        }
        set {
          Entity.ISDELETED = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>Name</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="Name"/>
      public string Name  {
        get {
          return Entity.Name;
        }
        set {
          // Unlike InitRead, which loads Name through the entity's SetName_Unsafe, this setter
          // applies the null-to-empty rule.
          Entity.Name = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>Description</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="Description"/>
      public string Description  {
        get {
          return Entity.Description;
        }
        set {
          Entity.Description = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>DataTag</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="DataTag"/>
      public string DataTag  {
        get {
          return Entity.DataTag;
        }
        set {
          Entity.DataTag = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>Flags</c></i></b> in the table <b><i>APP_PROJECTREQUEST</i></b> 
      /// </summary>
      /// <seealso cref="Flags"/>
      public int Flags  {
        get {
          return Entity.Flags;
        }
        set {
          Entity.Flags = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>USERCODE</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      public override string USERCODE  {
        get {
          return Entity.USERCODE;
        }
        set {
          Entity.USERCODE = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>USERDATE</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      public override double USERDATE  {
        get {
          return Entity.USERDATE;
        }
        set {
          Entity.USERDATE = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>UserServer</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      public override string USERSERVER  {
        get {
          return Entity.USERSERVER;
        }
        set {
          // The property is named USERSERVER while its column is UserServer in the arrays;
          // InitRead loads it from index 14.
          Entity.USERSERVER = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>CREATECODE</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      public override string CREATECODE  {
        get {
          return Entity.CREATECODE;
        }
        set {
          Entity.CREATECODE = value?? string.Empty;
        }

      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>CREATEDATE</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      public override double CREATEDATE  {
        get {
          return Entity.CREATEDATE;
        }
        set {
          Entity.CREATEDATE = value;
        }
      }      /// <summary>
      /// Gets or sets the value for the column <b><i><c>CREATESERVER</c></i></b> in the table <b><i>_APP_PROJECTREQUEST</i></b> 
      /// </summary>
      public override string CREATESERVER  {
        get {
          return Entity.CREATESERVER;
        }
        set {
          Entity.CREATESERVER = value?? string.Empty;
        }

      }
      #endregion Index Properties for all columns
      #endregion Item members

      #region Base Handling, Fill and ExecuteReader Methods

      #region DataRowState, HasChanged, AcceptChanges and SetModified implementation
      /// <summary>
      /// Gets or sets, whether there are unsaved changes in this item
      /// </summary>
      /// <value>The data row state.</value>
      public override DataRowState DataRowState  {
        // The state lives in the entity, not in the item, so it travels with the entity;
        // SaveItemWithoutParent reads it to choose between insert and update.
        get {
          return Entity.DataRowState;
        }
        set {
          Entity.DataRowState = value;
        }
      }

      /// <summary>
      /// Gets or sets, whether there are unsaved changes in this item
      /// </summary>
      /// <value><c>true</c> if this instance has changed; otherwise, <c>false</c>.</value>
      public override bool HasChanged  {
        get {
          return Entity.HasChanged;
        }
        set {
          Entity.HasChanged = value;
        }
      }

      /// <summary>
      /// Copies the current values to the so-called original values.
      /// </summary>
      public override void AcceptChanges () {
        // Delegates to the entity; InitRead calls it once all columns are loaded.
        Entity.AcceptChanges ();
      }

      /// <summary>
      /// Sets the items values that are od general nature ON MODIFIED
      /// </summary>
      protected override void SetModifiedValues () {
        // Stamps who changed the row, from which server and when; these three are user columns
        // listed in UpdateColumnNames, so the next update writes them.
        USERCODE = MDataAccesLayer.DAL_GetUserCode();
        USERSERVER = MDataAccesLayer.DAL_GetUserServer();
        USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
      }
      #endregion DataRowState, HasChanged, AcceptChanges and SetModified implementation

      #region Save Do-Bases for Save and SaveAsync
      /// <summary>
      /// Saves the no parent existing item to the database (normally used for XPIA items)
      /// </summary>
      /// <returns>Returns if the item was successfully saved.</returns>
      protected override bool SaveItemWithoutParent () {
        try {
          // Only Added and Modified lead to a command; Unchanged, Detached and Deleted all end at
          // return false.
          switch (DataRowState) {
            case DataRowState.Added :
              // The save counts as successful only when the command returns exactly 1; any other
              // result is reported as false.
              return DummyParent.ExecuteInsertCommand(this) == 1;
            case DataRowState.Modified :
              return DummyParent.ExecuteUpdateCommand(this) == 1;
#pragma warning disable CS0612 // Type or member is obsolete
            case DataRowState.Deleted:
              // A deleted item is only logged here, nothing is sent to the database, and the save
              // reports false.
              Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
              break;
#pragma warning restore CS0612 // Type or member is obsolete
          }
          return false;
        } catch (Exception x) {
          // Any exception is logged as a warning and not rethrown, so callers see only false and
          // cannot rely on the exception propagating.
          Log.Warn(x);
          return false;
        }
      }

      /// <summary>
      /// Saves the no parent existing item to the database (normally used for XPIA items)
      /// </summary>
      /// <returns>Returns if the item was successfully saved.</returns>
      protected override async Task<bool> SaveItemWithoutParentAsync () {
        try {
          // Same dispatch as SaveItemWithoutParent, awaiting the async insert or update and
          // comparing the result with 1; the catch also covers faults thrown by the awaited
          // commands.
          switch (DataRowState) {
            case DataRowState.Added :
               return await DummyParent.ExecuteInsertCommandAsync(this) == 1;
            case DataRowState.Modified :
               return await DummyParent.ExecuteUpdateCommandAsync(this) == 1;
#pragma warning disable CS0612 // Type or member is obsolete
            case DataRowState.Deleted:
               Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
               break;
#pragma warning restore CS0612 // Type or member is obsolete
          }
          return false;
        } catch (Exception x) {
          Log.Warn(x);
          return false;
        }
      }
      #endregion Save Do-Bases for Save and SaveAsync

      #region Initializatons
      /// <summary>
      /// Initializes new properties if new item is created
      /// </summary>
      public override void InitNew() {
        // Keeps only the 0x70 bits and clears the rest, then sets bit 8: a value of 0x7F becomes
        // 0x70 and then 0x78, and 0x05 becomes 0x00 and then 0x08.
        mbBooleanData &= 0x70; // clear all bits to zero first
        mbBooleanData |= 8; // set the entityState-bits to 'hasChanged'=true
        // A new key from the data access layer replaces any SUID set earlier, so a key the caller
        // assigns before InitNew is lost.
        SUID = MDataAccesLayer.DAL_GetSUID();
        // The creation date is read once and copied to USERDATE below, so both date stamps of a
        // new row hold the same value.
        CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        CREATECODE = MDataAccesLayer.DAL_GetUserCode();
        CREATESERVER = MDataAccesLayer.DAL_GetUserServer();
        USERDATE = CREATEDATE;
        // The user code and server are set to the literal "=" rather than to the current user and
        // server, whose values go only into the CREATE columns.
        USERCODE = "=";
        USERSERVER = "=";
        // Marks the item for insert, which SaveItemWithoutParent turns into ExecuteInsertCommand.
        DataRowState = DataRowState.Added;
      }
      #endregion Initializatons

      #region Init Read
      /// <summary>
      /// Inits the read data and termination of this read
      /// </summary>
      /// <param name="values">All row values for setting this item</param>
      internal override void InitRead (object[] values) {
        #region init complete DataContainer (all read from server)
        // Each column is assigned only when its name is absent from OptionalColumnNames; with that
        // array empty, values 0 to 17 are all read in ReadColumnNames order through the typed
        // Getstring, Getint and Getdouble extensions. ISDELETED at index 7 is read regardless of
        // the list and becomes true for any nonzero result of GetNoNullBool01.
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
          SUID = values.Getstring(0);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
          ProjectSUID = values.Getstring(1);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("GrantedBySUID", StringComparison.OrdinalIgnoreCase)))
          GrantedBySUID = values.Getstring(2);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("RequesterSUID", StringComparison.OrdinalIgnoreCase)))
          RequesterSUID = values.Getstring(3);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("RequestStatusID", StringComparison.OrdinalIgnoreCase)))
          RequestStatusID = values.Getint(4);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("AcceptedDate", StringComparison.OrdinalIgnoreCase)))
          AcceptedDate = values.Getdouble(5);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("ExpirationDate", StringComparison.OrdinalIgnoreCase)))
          ExpirationDate = values.Getdouble(6);
        /* fixed, item is either not-null-bool or missed (not nullable given) */ISDELETED = values.GetNoNullBool01(7) != 0;
        // Name and Description are handed to the entity's SetName_Unsafe and SetDescription_Unsafe
        // instead of the properties, so those setters' null-to-empty step is not applied to these
        // two values.
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
          Entity.SetName_Unsafe( values.Getstring(8));
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
          Entity.SetDescription_Unsafe( values.Getstring(9));
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
          DataTag = values.Getstring(10);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
          Flags = values.Getint(11);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
          USERCODE = values.Getstring(12);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
          USERDATE = values.Getdouble(13);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
          USERSERVER = values.Getstring(14);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
          CREATECODE = values.Getstring(15);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
          CREATEDATE = values.Getdouble(16);
        if (!Array.Exists(OptionalColumnNames, p=>p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
          CREATESERVER = values.Getstring(17);
        #endregion init complete DataContainer (all read from server)

        // The same mask as in InitNew, then 0xA instead of 8: 0x7F becomes 0x70 and then 0x7A.
        mbBooleanData &= 0x70; // clear all bits to zero first
        mbBooleanData |= 0xA;   // (Ust 10 == DataRowState.Unchanged)
        // Runs after every column is assigned, so the loaded values become the entity's original
        // values. The state is then forced to Unchanged, and a following save issues no command
        // unless the item is changed again.
        AcceptChanges();
        DataRowState = DataRowState.Unchanged;
      }
      #endregion Init Read
      #endregion Base Handling, Fill and ExecuteReader Methods

   }
#pragma warning restore 1591
   #endregion AppProjectrequestItemBase
}
