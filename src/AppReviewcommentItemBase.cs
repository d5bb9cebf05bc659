/*
 * Keeps one review comment row in a wrapped entity object: every column property reads and writes
 * through Entity, so assigning a different Entity swaps all data at once, change tracking
 * included. InitNew prepares a fresh record with a new key and audit stamps and marks it Added.
 * InitRead fills the properties from a positional value array and marks the record Unchanged. The
 * save methods choose insert or update from DataRowState and pass the work to a lazily created
 * table handler.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using SELRIREN.CRETA.Database.XDAL.DAL.Base;

    using DbE = SELRIREN.CRETA.Database.DbEntity;

    [Serializable]
    [XDAL.DAL.Base.TableName("APP_REVIEWCOMMENT", int.MaxValue)]
    public class AppReviewcommentItemBase : XDAL.DAL.Base.DALItemBase, DbE.BaseInterfaces.IIsDeleted, DbE.Interfaces.IAppReviewcommentItem // class to access the APP_REVIEWCOMMENT table
    {
        public const long FILE_VERSION = 636529898599787664; //internally used version number to detect changed DAL-Logic. DO NOT DELETE OR CHANGE!

        /// <summary>
        /// The order here is the column order InitRead relies on: index 0 is SUID and index 15 is
        /// CREATESERVER, so reordering or inserting a name means shifting every index in InitRead
        /// too.
        /// </summary>
        internal static string[] ColumnNames = new string[] { "SUID", "CBDocumentationPolicySUID", "ReviewTicketSUID", "UserSUID", "ReviewComment", "CommentType", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        internal static string[] InsertColumnNames = new string[] { "SUID", "CBDocumentationPolicySUID", "ReviewTicketSUID", "UserSUID", "ReviewComment", "CommentType", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        /// <summary>
        /// Leaves out CREATECODE, CREATEDATE and CREATESERVER, so the column list used for updates
        /// carries only the first thirteen columns and the creation stamps set in InitNew are not
        /// among them.
        /// </summary>
        internal static string[] UpdateColumnNames = new string[] { "SUID", "CBDocumentationPolicySUID", "ReviewTicketSUID", "UserSUID", "ReviewComment", "CommentType", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer" };
        internal static string[] ReadColumnNames = new string[] { "SUID", "CBDocumentationPolicySUID", "ReviewTicketSUID", "UserSUID", "ReviewComment", "CommentType", "Description", "ISDELETED", "Flags", "DataTag", "USERCODE", "USERDATE", "UserServer", "CREATECODE", "CREATEDATE", "CREATESERVER" };
        /// <summary>
        /// Empty, so every OptionalColumnNames.Any check in InitRead is false and all sixteen
        /// positions are read; naming a column here makes InitRead skip it and leave the entity's
        /// current value.
        /// </summary>
        internal static string[] OptionalColumnNames = new string[] { };


        public static string cmsTableName = "APP_REVIEWCOMMENT"; //benefit is non-instance access
        public static string cmsTableOwner = "CRETA2"; //benefit is non-instance access
        public static string cmsClassName = "AppReviewcommentItemClass"; //benefit is non-instance access
        /// <summary>
        /// Backing field for DummyParent; stays null until the first save needs the handler.
        /// </summary>
        AppReviewcommentBase<AppReviewcommentItemBase> _dummyParent;

        public override string[] TableColumns => ColumnNames;

        public override string[] InsertTableColumns => InsertColumnNames;

        public override string[] UpdateTableColumns => UpdateColumnNames;

        public override string[] ReadTableColumns => ReadColumnNames;

        /// <inheritdoc />
        public override string TableName => cmsTableName;

        /// <inheritdoc />
        public override string TableOwner => cmsTableOwner;

        /// <inheritdoc />
        public override string ClassName => cmsClassName;

        /// <summary>
        /// Creates the handler on first use and reuses it afterwards, so every insert and update
        /// from this item goes through the same AppReviewcommentBase instance.
        /// </summary>
        protected AppReviewcommentBase<AppReviewcommentItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppReviewcommentBase<AppReviewcommentItemBase>());

        /// <summary>
        /// get --> gets the data content container
        /// set --> sets the data content container
        /// </summary>
        public DbE.Interfaces.IAppReviewcommentItem Entity { get; set; } = new DbE.Entities.AppReviewcommentEntity();

        /// <summary>
        /// default constructor
        /// </summary>
        public AppReviewcommentItemBase()
        { }

        /// <summary>
        /// constructor with given IAppReviewcommentItem interface --> wraps a given container around this object
        /// </summary>
        public AppReviewcommentItemBase(DbE.Interfaces.IAppReviewcommentItem entity)
        {
            // Takes the given object as the data container without copying, so changes made
            // through this item show up on the passed entity and the reverse.
            Entity = entity;
        }

        ~AppReviewcommentItemBase()
        {
            Dispose(false);
        }


        /// <summary>
        /// (primary key)
        /// </summary>
        /// <value>
        /// get --> gets a generalized SUID key object
        /// set --> sets a generalized SUID key object, overrides old value
        /// </value>
        public override string SUID
        {
            get => Entity.SUID;
            // Null is turned into an empty string here and in the other string setters, so these
            // columns never hold null through this class; DataTag is the one string property that
            // passes null through unchanged.
            set => Entity.SUID = value ?? string.Empty;
        }

        /// <value>
        /// get --> always returns null
        /// set --> not available, the column is readonly
        /// </value>
        public override string SKValue
        {
            get => null;
            // Any write throws, including the one made by SetSKValue, so this key column can only
            // be read and always reads as null.
            set => throw new NotImplementedException("Column is readonly and cannot be set!");
        }


        /// <summary>
        /// returns the current SKValue
        /// </summary>
        public override string GetSKValue()
        {
            return SKValue;
        }

        /// <summary>
        /// sets a new SKValue
        /// </summary>
        public override void SetSKValue(string value)
        {
            // Always ends in NotImplementedException, because it goes through the throwing SKValue
            // setter.
            SKValue = value;
        }

        /// <value>
        /// get --> gets the CBDocumentationPolicySUID value 
        /// set --> sets the CBDocumentationPolicySUID value 
        /// </value>
        public string CBDocumentationPolicySUID
        {
            get => Entity.CBDocumentationPolicySUID;
            set => Entity.CBDocumentationPolicySUID = value ?? string.Empty;
        }

        /// <value>
        /// get --> gets the ReviewTicketSUID value 
        /// set --> sets the ReviewTicketSUID value 
        /// </value>
        public string ReviewTicketSUID
        {
            get => Entity.ReviewTicketSUID;
            set => Entity.ReviewTicketSUID = value ?? string.Empty;
        }

        /// <value>
        /// get --> gets the UserSUID value 
        /// set --> sets the UserSUID value 
        /// </value>
        public string UserSUID
        {
            get => Entity.UserSUID;
            set => Entity.UserSUID = value ?? string.Empty;
        }

        /// <value>
        /// get --> gets the ReviewComment value 
        /// set --> sets the ReviewComment value 
        /// </value>
        public virtual string ReviewComment
        {
            get => Entity.ReviewComment;
            set => Entity.ReviewComment = value ?? string.Empty;
        }

        /// <value>
        /// get --> gets the CommentType value 
        /// set --> sets the CommentType value 
        /// </value>
        public virtual int CommentType
        {
            get => Entity.CommentType;
            set => Entity.CommentType = value;
        }

        /// <value>
        /// get --> gets the Description value 
        /// set --> sets the Description value 
        /// </value>
        public virtual int Description
        {
            get => Entity.Description;
            set => Entity.Description = value;
        }

        /// <summary>
        /// applies to DBFIELD_INT4 (xmlfield="ISDELETED")(generallity="ISDELETED"LineMode="auto")
        /// </summary>
        /// <value>
        /// get --> gets the ISDELETED value 
        /// set --> sets the ISDELETED value 
        /// </value>
        public bool ISDELETED
        {
            get => Entity.ISDELETED;
            set => Entity.ISDELETED = value;
        }

        /// <summary>
        /// applies to DBFIELD_INT4 (xmlfield="FLAGS")(generallity="FLAGS"LineMode="auto")
        /// </summary>
        /// <value>
        /// get --> gets the Flags value 
        /// set --> sets the Flags value 
        /// </value>
        public int Flags
        {
            get => Entity.Flags;
            set => Entity.Flags = value;
        }

        /// <summary>
        /// applies to DBFIELD_NVARCHAR (xmlfield="DATATAG")(generallity="DATATAG"LineMode="auto")
        /// </summary>
        /// <value>
        /// get --> gets the DataTag value 
        /// set --> sets the DataTag value 
        /// </value>
        public string DataTag
        {
            get => Entity.DataTag;
            // Unlike the other string columns, null is stored as given rather than replaced by an
            // empty string.
            set => Entity.DataTag = value;
        }

        /// <inheritdoc />
        public override string USERCODE
        {
            get => Entity.USERCODE;
            set => Entity.USERCODE = value ?? string.Empty;
        }

        /// <inheritdoc />
        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        /// <inheritdoc />
        public override string USERSERVER
        {
            get => Entity.USERSERVER;
            set => Entity.USERSERVER = value ?? string.Empty;
        }

        /// <inheritdoc />
        public override string CREATECODE
        {
            get => Entity.CREATECODE;
            set => Entity.CREATECODE = value ?? string.Empty;
        }

        /// <inheritdoc />
        public override double CREATEDATE
        {
            get => Entity.CREATEDATE;
            set => Entity.CREATEDATE = value;
        }

        /// <inheritdoc />
        public override string CREATESERVER
        {
            get => Entity.CREATESERVER;
            set => Entity.CREATESERVER = value ?? string.Empty;
        }


        /// <inheritdoc />
        public override System.Data.DataRowState DataRowState
        {
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        /// <inheritdoc />
        public override bool HasChanged
        {
            get => Entity.HasChanged;
            set => Entity.HasChanged = value;
        }

        /// <inheritdoc />
        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Refreshes only the three last-change stamps from the data access layer; the creation
        /// stamps are not touched, so they keep what InitNew or InitRead set.
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = DAL.Base.MDataAccesLayer.DAL_GetUserCode();
            USERSERVER = DAL.Base.MDataAccesLayer.DAL_GetUserServer();
            USERDATE = DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        protected override bool SaveItemWithoutParent()
        {
            try
            {
                int rc;
                // The row state picks the database action: Added inserts, Modified updates,
                // Deleted only logs, and any other state such as Unchanged falls through to return
                // false without touching the database.
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for {cmsClassName}");
                        break;

                    case System.Data.DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        // Success means exactly one affected row, so a count of 0 or of 2 or more
                        // both return false.
                        return rc == 1;

                    case System.Data.DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                }
            }
            catch (Exception x)
            {
                // Errors from the handler are logged and swallowed, so callers only see false and
                // never get the exception.
                Log.Warn(x);
            }

            return false;
        }

        /// <summary>
        /// Same dispatch as SaveItemWithoutParent, awaiting the async handler methods; the result
        /// rules and the catch-and-log behaviour are identical.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                int rc;
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Deleted:
                        Log.Warn($"CreateDeleteCommand() is no longer available for {cmsClassName}");
                        break;

                    case System.Data.DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;

                    case System.Data.DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;
                }
            }
            catch (Exception x)
            {
                Log.Warn(x);
            }

            return false;
        }

        /// <inheritdoc />
        public override void InitNew()
        {
            // Clears every bit of mbBooleanData except those in 112 (16, 32 and 64), then the next
            // line sets bit 8; for example, a value of 127 becomes 112 and then 120.
            mbBooleanData &= 112;

            mbBooleanData |= 8;

            // A new key is fetched for each call, so calling InitNew twice on one item gives it a
            // different SUID the second time.
            SUID = DAL.Base.MDataAccesLayer.DAL_GetSUID();
            CREATEDATE = DAL.Base.MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = DAL.Base.MDataAccesLayer.DAL_GetUserCode();
            CREATESERVER = DAL.Base.MDataAccesLayer.DAL_GetUserServer();

            // Copies the creation date that was just read back from Entity, so a new record starts
            // with equal USERDATE and CREATEDATE.
            USERDATE = CREATEDATE;
            // The literal "=" is stored in both user code and user server, not the values fetched
            // for the creation stamps; SetModifiedValues later replaces them with real values.
            USERCODE = "=";
            USERSERVER = "=";

            // Marking the row Added is what makes the next save run an insert rather than an
            // update.
            DataRowState = System.Data.DataRowState.Added;
        }

        /// <inheritdoc />
        internal override void InitRead(object[] values)
        {
            // Each guarded read stays active only while the column is missing from
            // OptionalColumnNames; the comparison ignores case, so "suid" listed there would also
            // skip this read.
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(0);

            if (!OptionalColumnNames.Any(p => p.Equals("CBDocumentationPolicySUID", StringComparison.OrdinalIgnoreCase)))
                CBDocumentationPolicySUID = values.Getstring(1);

            if (!OptionalColumnNames.Any(p => p.Equals("ReviewTicketSUID", StringComparison.OrdinalIgnoreCase)))
                ReviewTicketSUID = values.Getstring(2);

            if (!OptionalColumnNames.Any(p => p.Equals("UserSUID", StringComparison.OrdinalIgnoreCase)))
                UserSUID = values.Getstring(3);

            if (!OptionalColumnNames.Any(p => p.Equals("ReviewComment", StringComparison.OrdinalIgnoreCase)))
                ReviewComment = values.Getstring(4);

            if (!OptionalColumnNames.Any(p => p.Equals("CommentType", StringComparison.OrdinalIgnoreCase)))
                CommentType = values.Getint(5);

            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
                Description = values.Getint(6);

            // ISDELETED has no optional-column check and is always read from position 7; any
            // nonzero result from GetNoNullBool01 counts as deleted.
            ISDELETED = values.GetNoNullBool01(7) != 0;

            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
                Flags = values.Getint(8);

            if (!OptionalColumnNames.Any(p => p.Equals("DataTag", StringComparison.OrdinalIgnoreCase)))
                DataTag = values.Getstring(9);

            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(10);

            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(11);

            // The array and the column list use the name UserServer, while the property it fills
            // is USERSERVER; the OrdinalIgnoreCase comparison treats the two spellings as the
            // same.
            if (!OptionalColumnNames.Any(p => p.Equals("UserServer", StringComparison.OrdinalIgnoreCase)))
                USERSERVER = values.Getstring(12);

            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(13);

            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(14);

            if (!OptionalColumnNames.Any(p => p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
                CREATESERVER = values.Getstring(15);


            // Same clearing mask as in InitNew, but the next line sets 10 (bits 2 and 8) instead
            // of 8; for example, 0 becomes 10 and 127 becomes 122.
            mbBooleanData &= 112;

            mbBooleanData |= 10;

            // The property setters above may have marked the entity as changed, so pending changes
            // are accepted first, and the next line then sets the state to Unchanged explicitly. A
            // following save therefore does nothing until a property edit moves the state to
            // Modified.
            AcceptChanges();

            DataRowState = System.Data.DataRowState.Unchanged;

        }
    }
}
