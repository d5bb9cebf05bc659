/*
 * Maps one row of the APP_NODEEXPRESSIONFILE table to a wrapped entity: every column property
 * reads and writes Entity, so the item itself holds only flag bits and a helper object created on
 * first use. Rows come in through InitRead, which fills the entity from a value array laid out in
 * ReadColumnNames order and leaves the item Unchanged. InitNew instead stamps a fresh SUID and
 * creation data and marks the item Added. Saving dispatches on DataRowState to an insert or an
 * update run by the helper, and reports success only when exactly one row is affected.
 */
using System;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// DAL class for APP_NODEEXPRESSIONFILE ...
    /// </summary>
    [TableName("APP_NODEEXPRESSIONFILE", int.MaxValue)]
    [Serializable]
    public class AppNodeExpressionFileItemBase : DALItemBase, Database.DbEntity.Interfaces.IAppNodeExpressionFileItem
    {
        #region Variables
        /// <summary>
        /// Full list of the table's 23 columns, indices 0 to 22 as marked, returned by
        /// TableColumns; InsertColumnNames repeats exactly these names in the same order.
        /// </summary>
        internal static string[] ColumnNames = { "SUID" //0
                                               , "Name" //1
                                               , "Description" //2
                                               , "OwnerSUID" //3
                                               , "DeputySUID" //4
                                               , "NodeSUID" //5
                                               , "ProjectSUID" //6
                                               , "NumberDeliveredLastRun" //7
                                               , "NumberDeliveredTotal" //8
                                               , "NumberParseErrorLastRun" //9
                                               , "NumberParseErrorTotal" //10
                                               , "NumberExecutedLastRun" //11
                                               , "NumberExecutedTotal" //12
                                               , "LastExecuted" //13
                                               , "ISDELETED" //14
                                               , "DATATAG" //15
                                               , "FLAGS" //16
                                               , "USERCODE" //17
                                               , "USERDATE" //18
                                               , "USERSERVER" //19
                                               , "CREATECODE" //20
                                               , "CREATEDATE" //21
                                               , "CREATESERVER" //22
                                               };
        /// <summary>
        /// Identical to ColumnNames, so an insert covers all 23 columns, CREATECODE, CREATEDATE and
        /// CREATESERVER included; InsertTableColumns returns it.
        /// </summary>
        internal static string[] InsertColumnNames = { "SUID" //0
                                               , "Name" //1
                                               , "Description" //2
                                               , "OwnerSUID" //3
                                               , "DeputySUID" //4
                                               , "NodeSUID" //5
                                               , "ProjectSUID" //6
                                               , "NumberDeliveredLastRun" //7
                                               , "NumberDeliveredTotal" //8
                                               , "NumberParseErrorLastRun" //9
                                               , "NumberParseErrorTotal" //10
                                               , "NumberExecutedLastRun" //11
                                               , "NumberExecutedTotal" //12
                                               , "LastExecuted" //13
                                               , "ISDELETED" //14
                                               , "DATATAG" //15
                                               , "FLAGS" //16
                                               , "USERCODE" //17
                                               , "USERDATE" //18
                                               , "USERSERVER" //19
                                               , "CREATECODE" //20
                                               , "CREATEDATE" //21
                                               , "CREATESERVER" //22
                                               };
        /// <summary>
        /// Stops at USERSERVER and leaves out CREATECODE, CREATEDATE and CREATESERVER, so the 20
        /// columns exposed through UpdateTableColumns never include the creation stamps set by
        /// InitNew.
        /// </summary>
        internal static string[] UpdateColumnNames = { "SUID" //0
                                               , "Name" //1
                                               , "Description" //2
                                               , "OwnerSUID" //3
                                               , "DeputySUID" //4
                                               , "NodeSUID" //5
                                               , "ProjectSUID" //6
                                               , "NumberDeliveredLastRun" //7
                                               , "NumberDeliveredTotal" //8
                                               , "NumberParseErrorLastRun" //9
                                               , "NumberParseErrorTotal" //10
                                               , "NumberExecutedLastRun" //11
                                               , "NumberExecutedTotal" //12
                                               , "LastExecuted" //13
                                               , "ISDELETED" //14
                                               , "DATATAG" //15
                                               , "FLAGS" //16
                                               , "USERCODE" //17
                                               , "USERDATE" //18
                                               , "USERSERVER" //19
                                               };
        /// <summary>
        /// Order of the value array InitRead expects: 21 entries, without USERSERVER and
        /// CREATESERVER, so CREATECODE sits at 19 and CREATEDATE at 20 here, while ColumnNames puts
        /// them at 20 and 21. InitRead indexes values by these positions, so inserting or removing
        /// a name here shifts every later index used there.
        /// </summary>
        internal static string[] ReadColumnNames = { "SUID" //0
                                               , "Name" //1
                                               , "Description" //2
                                               , "OwnerSUID" //3
                                               , "DeputySUID" //4
                                               , "NodeSUID" //5
                                               , "ProjectSUID" //6
                                               , "NumberDeliveredLastRun" //7
                                               , "NumberDeliveredTotal" //8
                                               , "NumberParseErrorLastRun" //9
                                               , "NumberParseErrorTotal" //10
                                               , "NumberExecutedLastRun" //11
                                               , "NumberExecutedTotal" //12
                                               , "LastExecuted" //13
                                               , "ISDELETED" //14
                                               , "DATATAG" //15
                                               , "FLAGS" //16
                                               , "USERCODE" //17
                                               , "USERDATE" //18
                                               , "CREATECODE" //19
                                               , "CREATEDATE" //20
                                               };
        /// <summary>
        /// Empty, so every Any check in InitRead is false and every column is read. Adding a name
        /// here makes InitRead skip that column and keep the entity's current value; ISDELETED is
        /// read regardless because its line has no such check.
        /// </summary>
        internal static string[] OptionalColumnNames = { //empty
                                               };

        /// <summary>
        /// These three values are returned by the TableName, TableOwner and ClassName overrides
        /// below.
        /// </summary>
        internal static string cmsTableName = "APP_NODEEXPRESSIONFILE";
        internal static string cmsTableOwner = "CRETA2";
        internal static string cmsClassName = "AppNodeExpressionFileItemC";
        #endregion Variables

        #region Property overrides
        /// <inheritdoc/>
        public override string[] TableColumns => ColumnNames;
        /// <inheritdoc/>
        public override string[] InsertTableColumns => InsertColumnNames;
        /// <inheritdoc/>
        public override string[] UpdateTableColumns => UpdateColumnNames;
        /// <inheritdoc/>
        public override string[] ReadTableColumns => ReadColumnNames;
        /// <inheritdoc/>
        public override string TableName => cmsTableName;
        /// <inheritdoc/>
        public override string TableOwner => cmsTableOwner;
        /// <inheritdoc/>
        public override string ClassName => cmsClassName;
        #endregion Property overrides

        #region Dummy Parent-

        /// <summary>
        /// Created on the first access of DummyParent and then reused by this item; both save
        /// methods run their insert and update commands through it.
        /// </summary>
        private AppNodeExpressionFileBase<AppNodeExpressionFileItemBase> _dummyParent = null;

        /// <summary>
        /// The ClassItem instance used to execute the DAL commands.
        /// </summary>
        protected AppNodeExpressionFileBase<AppNodeExpressionFileItemBase> DummyParent
             => _dummyParent ??
                (_dummyParent = new AppNodeExpressionFileBase<AppNodeExpressionFileItemBase>());

        #endregion Dummy Parent

        #region entity

        /// <summary>
        /// The <see cref="Entity"/> holding the data of the Item.
        /// </summary>
        /// <remarks>
        /// This Entity can be passed between different layers of the application.
        /// </remarks>
        public Database.DbEntity.Interfaces.IAppNodeExpressionFileItem Entity { get; set; } = new Database.DbEntity.Entities.AppNodeExpressionFileEntity();

        #endregion entity

        /// <summary>
        /// Constructor
        /// </summary>
        public AppNodeExpressionFileItemBase()
        {
        }

        /// <summary>
        /// Constructor wrapping an existing entity.
        /// </summary>
        /// <param name="entity">The entity holding the data of the item.</param>
        public AppNodeExpressionFileItemBase(Database.DbEntity.Interfaces.IAppNodeExpressionFileItem entity)
        {
            // Replaces the entity created by the property initializer; from here on every column
            // property of this item reads and writes the given entity.
            Entity = entity;
        }

        #region Accessors

        /// <inheritdoc/>
        ~AppNodeExpressionFileItemBase()
        {
            // Called by the garbage collector when it finalizes the item, passing false as in the
            // usual Dispose(bool) pattern.
            this.Dispose(false);
        }

        #endregion

        #region IAppNodeExpressionFileItem
        /// <inheritdoc/>
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }

        /// <inheritdoc/>
        public override string SKValue { get => null; set => throw new NotImplementedException("Column is readonly and cannot be set!"); }

        /// <inheritdoc/>
        public override string GetSKValue() => SKValue;

        /// <inheritdoc/>
        public override void SetSKValue(string value) => SKValue = value;

        /// <summary>
        /// Like every string column property here, the setter stores string.Empty in place of null,
        /// so a column set to null reads back as an empty string; the int, double and bool
        /// properties below pass their values through unchanged.
        /// </summary>
        public string Name { get => Entity.Name; set => Entity.Name = value ?? string.Empty; }

        public string Description { get => Entity.Description; set => Entity.Description = value ?? string.Empty; }

        public string OwnerSUID { get => Entity.OwnerSUID; set => Entity.OwnerSUID = value ?? string.Empty; }

        public string DeputySUID { get => Entity.DeputySUID; set => Entity.DeputySUID = value ?? string.Empty; }

        public string NodeSUID { get => Entity.NodeSUID; set => Entity.NodeSUID = value ?? string.Empty; }

        public string ProjectSUID { get => Entity.ProjectSUID; set => Entity.ProjectSUID = value ?? string.Empty; }

        /// <summary>
        /// The six counters are plain ints with no range check here; InitRead fills them from
        /// positions 7 to 12 through Getint.
        /// </summary>
        public int NumberDeliveredLastRun { get => Entity.NumberDeliveredLastRun; set => Entity.NumberDeliveredLastRun = value; }

        public int NumberDeliveredTotal { get => Entity.NumberDeliveredTotal; set => Entity.NumberDeliveredTotal = value; }

        public int NumberParseErrorLastRun { get => Entity.NumberParseErrorLastRun; set => Entity.NumberParseErrorLastRun = value; }

        public int NumberParseErrorTotal { get => Entity.NumberParseErrorTotal; set => Entity.NumberParseErrorTotal = value; }

        public int NumberExecutedLastRun { get => Entity.NumberExecutedLastRun; set => Entity.NumberExecutedLastRun = value; }

        public int NumberExecutedTotal { get => Entity.NumberExecutedTotal; set => Entity.NumberExecutedTotal = value; }

        /// <summary>
        /// Held as a double, the same type used for USERDATE and CREATEDATE; InitRead reads it from
        /// position 13.
        /// </summary>
        public double LastExecuted { get => Entity.LastExecuted; set => Entity.LastExecuted = value; }

        /// <summary>
        /// InitRead fills this from position 14 without the optional-column check used for the
        /// other columns.
        /// </summary>
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }

        /// <summary>
        /// Exposes the FLAGS column under a different property name; InitRead reads it from
        /// position 16.
        /// </summary>
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }
        /// <inheritdoc/>
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

        /// <inheritdoc/>
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

        /// <inheritdoc/>
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

        /// <inheritdoc/>
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }
        /// <inheritdoc/>
        public override System.Data.DataRowState DataRowState { get => Entity.DataRowState; set => Entity.DataRowState = value; }

        /// <inheritdoc/>
        public override bool HasChanged { get => Entity.HasChanged; set => Entity.HasChanged = value; }
        /// <inheritdoc/>
        public override void AcceptChanges() => Entity.AcceptChanges();

        /// <inheritdoc/>
        protected override void SetModifiedValues()
        {
            // Only the change stamps are refreshed; CREATECODE and CREATEDATE keep the values set
            // by InitNew or read from the row, matching UpdateColumnNames, which omits them.
            this.USERCODE = MDataAccesLayer.DAL_GetUserCode();
            this.USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }

        /// <inheritdoc/>
        protected override bool SaveItemWithoutParent()
        {
            // Any exception from the insert or update is logged as a warning and turned into a
            // false result, so callers see failure only through the return value.
            try
            {
                int rc;
                switch (this.DataRowState)
                {
                    // Items prepared by InitNew arrive here. Success requires exactly one affected
                    // row, so a result of 0 rows, or of more than one, yields false.
                    case System.Data.DataRowState.Added:
                        rc = DummyParent.ExecuteInsertCommand(this);
                        return rc == 1;
                    case System.Data.DataRowState.Modified:
                        rc = DummyParent.ExecuteUpdateCommand(this);
                        return rc == 1;
                    // Deleted items are not removed from the table: a warning is logged and
                    // control falls through to return false.
                    case System.Data.DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }

            // Reached for Deleted, for any state the switch does not list, such as Unchanged or
            // Detached, and after a caught exception. An item just read by InitRead is Unchanged
            // and therefore saves as false.
            return false;
        }

        /// <inheritdoc/>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            // Same dispatch as SaveItemWithoutParent but awaiting the async commands; exceptions
            // thrown while awaiting are caught by this try block and logged the same way.
            try
            {
                int rc;
                switch (this.DataRowState)
                {
                    case System.Data.DataRowState.Added:
                        rc = await DummyParent.ExecuteInsertCommandAsync(this);
                        return rc == 1;
                    case System.Data.DataRowState.Modified:
                        rc = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return rc == 1;
                    case System.Data.DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }

            // Same false result as the synchronous version for Deleted, unlisted states and caught
            // exceptions.
            return false;
        }

        /// <inheritdoc />
        public override void InitNew()
        {
            //Create//Change
            mbBooleanData &= 0b01110000; //Clear HasChanged ,New, Marked
            // The mask above keeps only bits 4 to 6 and clears bits 0 to 3 and 7, then this sets
            // bit 3; for example 0b11111111 becomes 0b01110000 and then 0b01111000.
            mbBooleanData |= 0b00001000; //Set Create:1
            // A new SUID is drawn every time InitNew runs, so calling it on an existing item gives
            // that item a new identity.
            SUID = MDataAccesLayer.DAL_GetSUID();
            // CREATEDATE comes from a single call and is copied into USERDATE two lines down, so
            // both stamps are equal on a new item instead of coming from two separate calls.
            CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            // USERCODE is set to the literal "=" rather than to the user code stored in
            // CREATECODE; SetModifiedValues, when called, replaces it with the value from
            // DAL_GetUserCode.
            USERCODE = "=";

            // Set last, so a later save of this item goes through the insert branch of
            // SaveItemWithoutParent.
            DataRowState = System.Data.DataRowState.Added;
        }

        /// <inheritdoc />
        internal override void InitRead(object[] values)
        {
            // Each line reads one column from its ReadColumnNames position unless
            // OptionalColumnNames lists that name, compared case-insensitively; with that list
            // empty, every value is read. Most columns go through the properties, so null strings
            // become string.Empty.
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase))) { SUID = values.Getstring(0); }
            // Name and Description are written through the entity's SetName_Unsafe and
            // SetDescription_Unsafe methods instead of the properties, so the null-to-empty
            // replacement in the Name and Description setters is not part of this path.
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("Name", StringComparison.OrdinalIgnoreCase))) { Entity.SetName_Unsafe(values.Getstring(1)); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("Description", StringComparison.OrdinalIgnoreCase))) { Entity.SetDescription_Unsafe(values.Getstring(2)); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("OwnerSUID", StringComparison.OrdinalIgnoreCase))) { OwnerSUID = values.Getstring(3); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("DeputySUID", StringComparison.OrdinalIgnoreCase))) { DeputySUID = values.Getstring(4); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NodeSUID", StringComparison.OrdinalIgnoreCase))) { NodeSUID = values.Getstring(5); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase))) { ProjectSUID = values.Getstring(6); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NumberDeliveredLastRun", StringComparison.OrdinalIgnoreCase))) { NumberDeliveredLastRun = values.Getint(7); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NumberDeliveredTotal", StringComparison.OrdinalIgnoreCase))) { NumberDeliveredTotal = values.Getint(8); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NumberParseErrorLastRun", StringComparison.OrdinalIgnoreCase))) { NumberParseErrorLastRun = values.Getint(9); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NumberParseErrorTotal", StringComparison.OrdinalIgnoreCase))) { NumberParseErrorTotal = values.Getint(10); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NumberExecutedLastRun", StringComparison.OrdinalIgnoreCase))) { NumberExecutedLastRun = values.Getint(11); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("NumberExecutedTotal", StringComparison.OrdinalIgnoreCase))) { NumberExecutedTotal = values.Getint(12); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("LastExecuted", StringComparison.OrdinalIgnoreCase))) { LastExecuted = values.Getdouble(13); }
            // Any nonzero result from GetNoNullBool01, called with false as its last argument,
            // marks the item deleted.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 14, false) != 0;
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase))) { DATATAG = values.Getstring(15); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase))) { FLAGSInt = values.Getint(16); }
            // Positions 17 to 20 follow ReadColumnNames, not ColumnNames: USERCODE 17, USERDATE
            // 18, CREATECODE 19 and CREATEDATE 20, because USERSERVER is not in the read list.
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase))) { USERCODE = values.Getstring(17); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase))) { USERDATE = values.Getdouble(18); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase))) { CREATECODE = values.Getstring(19); }
            if (!System.Linq.Enumerable.Any<string>(OptionalColumnNames, p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase))) { CREATEDATE = values.Getdouble(20); }
            // Uses the same clearing mask as InitNew but then sets bits 3 and 1; starting from
            // 0b11111111, the result is 0b01110000 and then 0b01111010.
            mbBooleanData &= 0b01110000; //Clear HasChanged ,New, Marked
            mbBooleanData |= 0b00001010; //Set Read:1 ,Extended:1
            // Runs after all column writes above. Setting DataRowState to Unchanged afterwards
            // fixes the final state, so a save with no further edits falls through to false.
            AcceptChanges();
            DataRowState = System.Data.DataRowState.Unchanged;
        }
        #endregion IAppNodeExpressionFileItem
    }
}
