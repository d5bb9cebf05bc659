/*
 * Maps one row of the APP_CBDOCUMENTATIONIMPACT table onto a DALItemBase item whose column
 * properties and row state all read and write through a replaceable Entity object. InitRead fills
 * the properties from a positional value array in the order of ReadColumnNames and marks the item
 * unchanged. InitNew gives the item a fresh SUID, stamps creator and editor, and marks it added.
 * Saving without a parent collection goes through a lazily created AppCbdocumentationImpactBase
 * that runs the insert or update command, and counts as success only when exactly one row is
 * affected. The string setters store an empty string in place of null.
 */
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using Log4NetLogger = log4net.Core;

#pragma warning disable 1591

using System;
using System.Data;
using System.Threading.Tasks;


// Description  : Basisklasse TableClass*Item

using System.Linq;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Extensions;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [Serializable]
    [TableName("APP_CBDOCUMENTATIONIMPACT", 2147483647)]
    public class AppCbdocumentationImpactItemBase : DALItemBase, ISuid, IIsDeleted, IUsercode, IUserdate,
        IUserserver, ICreatecode, ICreatedate, ICreateserver, IAppCbdocumentationImpactItem
    {
        /// <summary>
        /// The TableName, TableOwner and ClassName overrides return these public static fields, so
        /// assigning one of them changes the value seen by every instance.
        /// </summary>
        static public string  cmsTableName = "APP_CBDOCUMENTATIONIMPACT";
static public string  cmsTableOwner = "CRETA2";
static public string  cmsClassName = "AppCbdocumentationimpactItemClass";
        internal static string[] ColumnNames = new[]
        {
            "SUID",
"CBDocumentationSUID",
"ImpactSUID",
"ImpactValue",
"ImpactDocumentation",
"Description",
"ISDELETED",
"Flags",
"DataTag",
"USERCODE",
"USERDATE",
"UserServer",
"CREATECODE",
"CREATEDATE",
"CREATESERVER",
        };

        /// <summary>
        /// The insert list holds all 15 columns, including the three creator columns that InitNew
        /// stamps.
        /// </summary>
        internal static string[] InsertColumnNames = new[]
        {
            "SUID",
"CBDocumentationSUID",
"ImpactSUID",
"ImpactValue",
"ImpactDocumentation",
"Description",
"ISDELETED",
"Flags",
"DataTag",
"USERCODE",
"USERDATE",
"UserServer",
"CREATECODE",
"CREATEDATE",
"CREATESERVER",
        };

        /// <summary>
        /// Unlike the insert list, this list leaves out CREATECODE, CREATEDATE and CREATESERVER and
        /// holds 12 columns.
        /// </summary>
        internal static string[] UpdateColumnNames = new[]
        {
            "SUID",
"CBDocumentationSUID",
"ImpactSUID",
"ImpactValue",
"ImpactDocumentation",
"Description",
"ISDELETED",
"Flags",
"DataTag",
"USERCODE",
"USERDATE",
"UserServer",
        };

        /// <summary>
        /// InitRead reads the value array by position, so each name's index here must match the
        /// index used there; for example USERDATE is index 10 and CREATESERVER is index 14.
        /// </summary>
        internal static string[] ReadColumnNames = new[]
        {
            "SUID",
"CBDocumentationSUID",
"ImpactSUID",
"ImpactValue",
"ImpactDocumentation",
"Description",
"ISDELETED",
"Flags",
"DataTag",
"USERCODE",
"USERDATE",
"UserServer",
"CREATECODE",
"CREATEDATE",
"CREATESERVER",
            };

        /// <summary>
        /// Because this list is empty, every OptionalColumnNames check in InitRead is false and
        /// every column is assigned. A name added here makes InitRead skip that property, which
        /// then keeps the entity's current value.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[0];

        public const long FILE_VERSION = 636486676306075977L;

        /// <summary>
        /// These overrides return the shared static arrays themselves rather than copies, so
        /// changing an element through any instance changes it for all instances.
        /// </summary>
        public override string[] TableColumns
        {
            get { return ColumnNames; }
        }

        public override string[] InsertTableColumns
        {
            get { return InsertColumnNames; }
        }

        public override string[] UpdateTableColumns
        {
            get { return UpdateColumnNames; }
        }

        public override string[] ReadTableColumns
        {
            get { return ReadColumnNames; }
        }

        /// <summary>
        /// Der Tabellenname fuer die Instanz
        /// </summary>        
        public override string TableName
        {
            get { return cmsTableName; }
        }

        public override string TableOwner
        {
            get { return cmsTableOwner; }
        }

        public override string ClassName
        {
            get { return cmsClassName; }
        }


        /// <summary>
        /// Created on first access to DummyParent, with one per item. It is used only to run the
        /// insert and update commands for the two save methods.
        /// </summary>
        private AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase> _dummyParent;

        protected AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase> DummyParent  => 
            _dummyParent ?? (_dummyParent = new AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>());
        /// <summary>
        /// All column values, DataRowState, HasChanged and AcceptChanges delegate to this object,
        /// so assigning a different Entity replaces all of that state at once.
        /// </summary>
        public IAppCbdocumentationImpactItem Entity { get; set; } = new AppCbdocumentationImpactEntity();
        public AppCbdocumentationImpactItemBase()  {  }
        /// <summary>
        /// The given entity is stored as is. If it is null, the first property access throws a
        /// NullReferenceException.
        /// </summary>
        public AppCbdocumentationImpactItemBase(IAppCbdocumentationImpactItem entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~AppCbdocumentationImpactItemBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Eindeutiger Key
        /// </summary>
        public override string SUID
        {
            get => Entity.SUID;
            set => Entity.SUID = value ?? string.Empty;
        }
        /// <summary>
        /// Nicht eindeutiger Key zum einfachen suchen
        /// </summary>
        public override string SKValue
        {
            // This column is readonly
            get { return null; }
            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }

        /// <summary>
        /// Methode zum Abrufen vom SK
        /// </summary>
        /// <returns>string</returns>
        /// hier ist get_SKValue und SKValue identisch
        public override string GetSKValue()
        {
            // SKValue's getter always returns null for this table, so GetSKValue always returns
            // null.
            return SKValue;
        }

        /// <summary>
        /// Methode zum setzen vom SK
        /// </summary>
        /// <param name="value">string </param>
        /// hier ist set_SKValue und SKValue identisch
        public override void SetSKValue(string value)
        {
            // The SKValue setter throws NotImplementedException for any value, including null, so
            // every call to this method throws.
            SKValue = value;
        }
                
        /// <summary>
        /// CBDocumentation.
        /// </summary>
        public string CBDocumentationSUID { 
            // A null assignment is stored as an empty string; for example, setting
            // CBDocumentationSUID = null leaves Entity.CBDocumentationSUID equal to "". The other
            // string properties follow the same rule.
            get => Entity.CBDocumentationSUID;
            set => Entity.CBDocumentationSUID = value ?? string.Empty; 
        }

		/// <summary>
        /// Impact.
        /// </summary>
        public string ImpactSUID { 
            get => Entity.ImpactSUID;
            set => Entity.ImpactSUID = value ?? string.Empty; 
        }

		/// <summary>
        /// ImpactValue.
        /// </summary>
        public virtual string ImpactValue { 
            get => Entity.ImpactValue;
            set => Entity.ImpactValue = value ?? string.Empty; 
        }

		/// <summary>
        /// ImpactDocumentation.
        /// </summary>
        public virtual string ImpactDocumentation { 
            get => Entity.ImpactDocumentation;
            set => Entity.ImpactDocumentation = value ?? string.Empty; 
        }

		/// <summary>
        /// Description about the database object
        /// </summary>
        public virtual string Description { 
            get => Entity.Description;
            set { Entity.Description = value ?? string.Empty; }
        }

		/// <summary>
        /// Indicator that the row is deleted or not
        /// </summary>
        public bool ISDELETED { 
            // InitRead sets this from column index 6 by comparing the result of GetNoNullBool01
            // with 0.
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value; 
        }

		/// <summary>
        /// Various Table Row Options
        /// </summary>
        public int Flags { 
            get => Entity.Flags;
            set => Entity.Flags = value; 
        }

		/// <summary>
        /// DataTag.
        /// </summary>
        public string DataTag { 
            get => Entity.DataTag;
            set => Entity.DataTag = value ?? string.Empty; 
        }

		/// <summary>
        /// Identification of the last user that edited the entry
        /// </summary>
        public override string USERCODE { 
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }

		/// <summary>
        /// Date at which the last user edited the entry
        /// </summary>
        public override double USERDATE { 
            // The value comes from MDataAccesLayer.DAL_GetUserDateAsDouble in SetModifiedValues
            // and InitNew, or from column index 10 in InitRead.
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

		/// <summary>
        /// Server or PC on which the last user edited the entry
        /// </summary>
        public override string USERSERVER { 
            get => Entity.USERSERVER;
            set => Entity.USERSERVER = value ?? string.Empty;
        }

		/// <summary>
        /// Identification of the user that created the entry
        /// </summary>
        public override string CREATECODE { 
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

		/// <summary>
        /// Date at which the user created the entry
        /// </summary>
        public override double CREATEDATE { 
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }

		/// <summary>
        /// Server or PC on which the user created the entry
        /// </summary>
        public override string CREATESERVER { 
            get => Entity.CREATESERVER;
            set => Entity.CREATESERVER = value ?? string.Empty;
        }

        

        /// <summary>
        /// SaveItemWithoutParent and SaveItemWithoutParentAsync choose insert, update or nothing
        /// from this value.
        /// </summary>
        public override DataRowState DataRowState
        {
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        /// <summary>
        /// InitRead calls this after assigning all loaded columns.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Overwrites only the editor stamp, with the current user code, the server (queried with
        /// an empty string argument) and the date. The creator columns are left as they are.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = MDataAccesLayer.DAL_GetUserServer("");
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <summary>
        /// Added runs the insert and Modified runs the update. Either returns true only when the
        /// command reports exactly one row, so 0 or 2 rows both give false. Deleted only logs a
        /// warning, and any other state falls through to false. Exceptions are logged as warnings
        /// and swallowed, so callers see false rather than an exception.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        int rc = DummyParent.ExecuteInsertCommand(this);
                        return (rc == 1);
                    case DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return (rc == 1);
                    case DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
        /// Follows the same state switch and rc == 1 rule as SaveItemWithoutParent. Exceptions from
        /// the awaited insert or update are caught here as well, so the task completes with false
        /// rather than faulting.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {

                switch (DataRowState)
                {
                    case DataRowState.Added:
                        var rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return (rc == 1);
                    case DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return (rc == 1);
                    case DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for AppLovCompanyClass");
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
		/// Initialisiert das DAL Objekt wie bei new
		/// </summary>
		public override void InitNew()
        {
            // DataRowState=Added
            mbBooleanData &= 112;
            mbBooleanData |= 8;

            // Replaces any SUID the item already had.
            SUID = MDataAccesLayer.DAL_GetSUID();

			// The date is read once into CREATEDATE, and USERDATE is copied from it below, so
			// creation and edit stamps start identical instead of coming from two separate clock
			// reads.
			CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
			CREATECODE = MDataAccesLayer.DAL_GetUserCode();
			CREATESERVER = MDataAccesLayer.DAL_GetUserServer("");

			USERDATE = CREATEDATE;
			// Editor code and server are set to the literal "=" rather than to the current user
			// values that SetModifiedValues would write.
			USERCODE = "=";
			USERSERVER = "=";
			
			// The Added state is set on the entity after the mbBooleanData bits are adjusted, so
			// the save methods take the insert branch.
			DataRowState = DataRowState.Added;
        }

        /// <summary>
		/// Initialisiert den Read
		/// </summary>
		
        internal override void InitRead(object[] values)
        {
            // Each column is assigned only if its name is not in OptionalColumnNames. Values are
            // taken by fixed index through the Getstring, Getint and Getdouble extension methods
            // on the array.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID= (System.String)values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("CBDocumentationSUID", StringComparison.OrdinalIgnoreCase)))
                CBDocumentationSUID= (System.String)values.Getstring(1);
            if (!OptionalColumnNames.Any(p => p.Equals("ImpactSUID", StringComparison.OrdinalIgnoreCase)))
                ImpactSUID= (System.String)values.Getstring(2);
            if (!OptionalColumnNames.Any(p => p.Equals("ImpactValue", StringComparison.OrdinalIgnoreCase)))
                ImpactValue= (System.String)values.Getstring(3);
            if (!OptionalColumnNames.Any(p => p.Equals("ImpactDocumentation", StringComparison.OrdinalIgnoreCase)))
                ImpactDocumentation= (System.String)values.Getstring(4);
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe((System.String)values.Getstring(5));
            // ISDELETED is read whether or not it is listed in OptionalColumnNames.
            // GetNoNullBool01 is given false as its default, and any non-zero result means
            // deleted.
            ISDELETED= values.GetNoNullBool01(6, false)!=0;
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
                Flags= (System.Int32)values.Getint(7);
            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
                DataTag= (System.String)values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE= (System.String)values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE= (System.Double)values.Getdouble(10);
            // The column list spells this column UserServer, while the property is USERSERVER;
            // index 11 is what links them.
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
                USERSERVER= (System.String)values.Getstring(11);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE= (System.String)values.Getstring(12);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE= (System.Double)values.Getdouble(13);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
                CREATESERVER= (System.String)values.Getstring(14);
            

            // AcceptChanges runs only after every column has been assigned, so the values just
            // loaded become the accepted state. DataRowState is then set to Unchanged last, after
            // those steps.
            mbBooleanData &= 112;
            mbBooleanData |= 10;
            AcceptChanges();
            
            DataRowState = DataRowState.Unchanged;
        }
    }
}
