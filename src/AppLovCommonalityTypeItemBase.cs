/*
 * Maps one row of the commonality-type lookup table onto an entity object and writes it back.
 * Every column property reads and writes through the Entity instance, so that object holds both
 * the row values and the change state. InitRead fills an item from a positional value array and
 * marks it unchanged. InitNew stamps the key, creation and user data and marks the item added. A
 * save then branches on DataRowState to the insert or update command of a lazily created list
 * object, and succeeds only when exactly one row is affected.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Interfaces.BusinessLogic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
      /// <summary>
      /// Row record whose column lists drive the generic insert, update and read commands of the
      /// base class.
      /// </summary>
      [Serializable(), TableName("APP_LOV_COMMONALITYTYPE", 2147483647)]
      public class AppLovCommonalityTypeItemBase : DALItemBase, IDataTag, IDescription, IFlags, IIsDeleted, IName, IAppLovCommonalityTypeItem, ILovItem
      {
        internal static string[] ColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        internal static string[] InsertColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "CREATESERVER", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// Leaves out the CREATE columns, so an update keeps the creation stamps written at insert.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "USERCODE", "USERDATE", "USERSERVER" };
        /// <summary>
        /// InitRead reads by position, so the order here must match its indexes 0 to 9; for
        /// example, SUID is the sixth name and is read from values[5].
        /// </summary>
        internal static string[] ReadColumnNames = new string[] { "DATATAG", "DESCRIPTION", "FLAGS", "ISDELETED", "NAME", "SUID", "CREATECODE", "CREATEDATE", "USERCODE", "USERDATE" };
      
        /// <summary>
        /// Empty, so every guard in InitRead passes and all ten read columns are assigned; a name
        /// added here skips that column's assignment.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };

        public override string[] TableColumns { get { return ColumnNames; } }
        public override string[] InsertTableColumns { get { return InsertColumnNames; } }
        public override string[] UpdateTableColumns { get { return UpdateColumnNames; } }
        public override string[] ReadTableColumns { get { return ReadColumnNames; } }

        public override string TableName { get { return cmsTableName; } }
        public override string TableOwner { get { return cmsTableOwner; } }
        public override string ClassName { get { return cmsClassName; } }

        private AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase> _dummyParent;
        /// <summary>
        /// Created on first use and then reused; the item saves through this list object's commands
        /// without being attached to it.
        /// </summary>
        protected AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase> DummyParent { get => _dummyParent ?? (_dummyParent = new AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase>()); }
        internal static string cmsTableName = "APP_LOV_COMMONALITYTYPE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppLovCommonalityTypeItemC";

        /// <summary>   IEntity Type: SELRIREN.CRETA.Database.DbEntity.Entities.AppLovCommonalityTypeEntity. </summary>
        public SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovCommonalityTypeItem Entity { get; set; } = new SELRIREN.CRETA.Database.DbEntity.Entities.AppLovCommonalityTypeEntity();

        public AppLovCommonalityTypeItemBase()
        {
        }

        public AppLovCommonalityTypeItemBase(SELRIREN.CRETA.Database.DbEntity.Interfaces.IAppLovCommonalityTypeItem entity)
        {
          this.Entity = entity;
        }

        ~AppLovCommonalityTypeItemBase()
        {
          // Passes false so Dispose knows it runs from the finalizer rather than from an explicit
          // call.
          Dispose(false);
        }
    
        public override  string SUID 
        {
          get => Entity.SUID;
          // Null becomes an empty string here and in the other string setters, so the entity does
          // not receive null through these properties.
          set => Entity.SUID = value ?? string.Empty;
        }
    
        /// <summary>
        /// This table has no separate SK column: the getter gives null and any set throws.
        /// </summary>
        public override  string SKValue
        {
          get { return null; }
          set { throw new System.NotImplementedException("Column is readonly and cannot be set!"); }
        }

        public override string GetSKValue()
        {
          return this.SKValue;
        }

        public override void SetSKValue(string value)
        {
          // Always throws, because it goes through the SKValue setter.
          this.SKValue = value;
        }
    
        public  string DATATAG 
        {
          get => Entity.DATATAG;
          set => Entity.DATATAG = value ?? string.Empty;
        }
            
        public  string DESCRIPTION 
        {
          get => Entity.DESCRIPTION;
          set 
          { 
            Entity.DESCRIPTION = value ?? string.Empty; 
          }
        }
                
        public  int FLAGSInt 
        {
          get => Entity.FLAGSInt;
          set => Entity.FLAGSInt = value;
        }
            
        public  bool ISDELETED 
        {
          get => Entity.ISDELETED;
          set => Entity.ISDELETED = value;
        }
            
        public  string Name 
        {
          get => Entity.Name;
          set 
          { 
            Entity.Name = value ?? string.Empty; 
          }
        }
            
        public override string USERCODE 
        {
          get => Entity.USERCODE;
          set => Entity.USERCODE = value ?? string.Empty;
        }
            
        public override double USERDATE 
        {
          get => Entity.USERDATE;
          set => Entity.USERDATE = value;
        }
            
        public override string CREATECODE 
        {
          get => Entity.CREATECODE;
          set => Entity.CREATECODE = value ?? string.Empty;
        }
            
        public override double CREATEDATE 
        {
          get => Entity.CREATEDATE;
          set => Entity.CREATEDATE = value;
        }
        
        public override DataRowState DataRowState
        {
          get => Entity.DataRowState;
          set => Entity.DataRowState = value;
        }
        
        public override bool HasChanged
        {
          get => Entity.HasChanged;
          set => Entity.HasChanged = value;
        }

        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Refreshes the user stamp with the current user code and date; the CREATE stamps are left
        /// as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
          USERCODE = MDataAccesLayer.DAL_GetUserCode();
          USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
    
        /// <summary>
        /// Returns true only when the command reports exactly one affected row; 0 or 2 gives false.
        /// The Deleted, Unchanged and Detached states run no command and also return false, and any
        /// exception is logged as a warning and turned into false.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
          try
          {
            switch (DataRowState)
            {
              case DataRowState.Added:
                return (DummyParent.ExecuteInsertCommand(this) == 1);

              case DataRowState.Modified:
                return (DummyParent.ExecuteUpdateCommand(this) == 1);

              case DataRowState.Deleted:
                Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                break;
            }
          }
          catch (Exception ex)
          {
            Log.Warn(ex);
          }

          return false;
        }

        /// <summary>
        /// Same branching and return rules as SaveItemWithoutParent, awaiting the async commands.
        /// </summary>
        protected override async System.Threading.Tasks.Task<bool> SaveItemWithoutParentAsync()
        {
          try
          {
            switch (DataRowState)
            {
              case DataRowState.Added:
                var rcA = await DummyParent.ExecuteInsertCommandAsync(this);
                return rcA == 1;

              case DataRowState.Modified:
                var rcM = await DummyParent.ExecuteUpdateCommandAsync(this);
                return rcM == 1;

              case DataRowState.Deleted:
                Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                break;
            }
          }
          catch (Exception ex)
          {
            Log.Warn(ex);
          }

          return false;
        }
    
        public override void InitNew()
        {          
          // The mask of 112 keeps only the bits 16, 32 and 64 of mbBooleanData and clears every
          // other bit before 8 is set.
          mbBooleanData &= 112;  //reset flags
          mbBooleanData |= 8;

          SUID = MDataAccesLayer.DAL_GetSUID();
          // The date is read once and copied to USERDATE, so a new row carries equal creation and
          // user dates.
          CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
          CREATECODE = MDataAccesLayer.DAL_GetUserCode();
          USERDATE = CREATEDATE;          
          // A new row gets the literal "=" as user code, while CREATECODE holds the real user
          // code.
          USERCODE = "=";          
          // Added makes the next save take the insert path.
          DataRowState = DataRowState.Added;
        }
    
        internal override void InitRead(object[] values)
        {
          if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
          {
            DATATAG = values.Getstring(0);
          }

          if (!OptionalColumnNames.Any(p => p.Equals("DESCRIPTION", StringComparison.OrdinalIgnoreCase)))
          {
            // Goes to the entity directly instead of through the DESCRIPTION property, so that
            // property's null-to-empty step does not run here.
            Entity.SetDescription_Unsafe(values.Getstring(1));
          }

          if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
          {
            FLAGSInt = values.Getint(2);
          }

          // Has no optional-column guard, so index 3 is always read; a null value reads as false.
          ISDELETED = values.GetNoNullBool01(3, false) != 0L;
          
          if (!OptionalColumnNames.Any(p => p.Equals("NAME", StringComparison.OrdinalIgnoreCase)))
          {
            // Goes to the entity directly instead of through the Name property, so that property's
            // null-to-empty step does not run here.
            Entity.SetName_Unsafe(values.Getstring(4));
          }

          if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
          {
            SUID = values.Getstring(5);
          }

          if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
          {
            CREATECODE = values.Getstring(6);
          }

          if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
          {
            CREATEDATE = values.Getdouble(7);
          }

          if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
          {
            USERCODE = values.Getstring(8);
          }

          if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
          {
            USERDATE = values.Getdouble(9);
          }                    

          mbBooleanData &= 112;  //reset flags
          // Same reset as in InitNew, but sets the value 10 instead of 8.
          mbBooleanData |= 10;

          // The property setters above may have marked the entity as changed; accepting the
          // changes and forcing Unchanged makes a freshly read item run no command until it is
          // modified.
          AcceptChanges();
          DataRowState = DataRowState.Unchanged;
        }      
      }
}
