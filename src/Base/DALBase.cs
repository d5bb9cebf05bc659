/*
 * Provides a generic base for a typed collection of database items that reads rows into an
 * in-memory list and writes changed items back inside transactions, both synchronously and
 * asynchronously. A read builds a SELECT for the item type, runs it, turns each row into a new
 * item and hands it to subclass storage. AddItemToResult consults readOptionUsed, which the read
 * sets only while it runs, to decide whether an incoming row is appended, copied onto an existing
 * object or swaps that object out. Saving dispatches on each item's DataRowState to insert or
 * update commands that share one connection and transaction. Other members build aggregate SQL
 * such as COUNT, SUM, first value, or max timestamp with count, and answer property queries about
 * table names and keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Database.XDAL.Handler;
using SELRIREN.CRETA.Utils;
using SELRIREN.CRETA.Utils.CommonUtils;
using SELRIREN.CRETA.Utils.Enums;
using log4net;
using Oracle.ManagedDataAccess.Client;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    /// <summary>
    /// Abstract collection of tt items kept in cItems, with pkList mapping each primary key value
    /// to its list position. Subclasses supply command parameters, value binding, column names for
    /// field indexes and the storage step. Position 0 of cItems holds the shared NullItem
    /// placeholder, so real items start at index 1.
    /// </summary>
    public abstract class DALBase<tt> : DALBaseItemAccessors<tt>, IDALBase<tt>
        where tt : DALItemBase, new()
    {
        /// <summary>
        /// One shared default instance per closed generic type. It supplies the table name and the
        /// insert, update and read column lists, fills slot 0 of cItems, and is compared by
        /// reference so that the save loops skip that placeholder.
        /// </summary>
        protected static tt NullItem = new tt();

        protected object lastFilterValue;

        
        protected const int DEFAULT_FOR_ALL_ITEMS = -123234345;
        protected Type ItemType;
        protected string lastReadAdditionalClause;
        protected string lastReadStatement;
        internal string msReadQuery;
        internal int mlCompareOption;
        internal object rsRead;
        internal object mvFilterValue;
        internal int mlFilterField;
        internal string msCacheFileName;
        internal int mlModifiedTimeStamp;

        /// <summary>
        /// The insert and update paths call this before ApplyValuesToCommand, so it must create
        /// every parameter that ApplyValuesToCommand later fills for the entity.
        /// </summary>
        public abstract void AddParametersToInsertCommand(DbCommand command);
        public abstract void AddParametersToUpdateCommand(DbCommand command);
        public abstract void ApplyValuesToCommand(DbCommand command, tt entity);
        /// <summary>
        /// Receives each item built by AddNew or ProcessRecord; this is where a new or read item
        /// enters cItems and the key indexes.
        /// </summary>
        protected abstract void AddEntityToInternalStorage(tt dataEntity);
        /// <summary>
        /// Maps a numeric field index to the column used in the aggregate and first/last statements
        /// of GetValueFromDataBase and GetValueFromDataBaseAsync.
        /// </summary>
        protected abstract string GetDbColumnName(int fieldIndex);

        /// <summary>
        /// Resolved from the runtime type of NullItem, so a static member can use it without an
        /// instance. Insert, update and read statements use this bare name, while aggregates and
        /// the property getters use TableNameUsedInStatements.
        /// </summary>
        public static string DbTableName
        {
            get
            {
                return TableName.GetTableName(NullItem.GetType());
            }
        }

        /// <summary>
        /// Returned by GetPropertiesBase; SetProperties with Property_StoreParent does not assign
        /// it.
        /// </summary>
        protected bool mbProperty_StoreParent = true;

        /// <summary>
        /// ClearBase resets this list to a single -1 entry.
        /// </summary>
        protected List<int> laFilter = new List<int>();
        protected List<int> NullReferenceFilter = null;

        //Index by PK
        public DalIndexPK IndexPk { get; protected set; } = new DalIndexPK();

        //Index by SK
        public DalIndexSK IndexSk { get; protected set; }

        protected List<int> mv = new List<int>();

        /// <summary>
        /// Used as AddItemToResult's switch key. ReQueryDataInternal sets it to the requested
        /// option and sets it back to Append_KeepPointer_ReplaceItem only after a read that reaches
        /// the end of the reader.
        /// </summary>
        protected int lastIndexFound = -1;
        protected DataLayerReadEnum readOptionUsed = DataLayerReadEnum.Append_KeepPointer_ReplaceItem;
        
        /// <summary>
        /// connection string for database connection
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// the amount of records, which shoule be read
        /// </summary>
        public int RecordLimit { get; set; }

        /// <summary>
        /// Name of owner
        /// </summary>
        protected string TableOwner
        {
            get { return "CRETA2"; }
        }

        /// <summary>
        /// Name of table to be used in all select and update statements
        /// </summary>
        protected string TableNameUsedInStatements
        {
            get
            {
                // The connection looked up here is the one XConnection returns for a null source,
                // not for DataSource. For Oracle the name gets the owner prefix, for example table
                // ITEMS becomes CRETA2.ITEMS; for other providers the bare table name is used.
                var connData = XConnection.GetConnectionData(XConnection.GetConnection(null));
                if (connData.IsOracle)
                    return TableOwner + "." + DbTableName;
                return DbTableName;
            }
        }


        /// <summary> 
        /// Name of the primary key column
        /// </summary>	
        protected static string PKColumnNameOfItemClass
        {
            get
            {
                // The key column is fixed for every item type, so the parameter name below is
                // always P_SUID.
                return "SUID";
            }
        }

        /// <summary>
        /// The column an update finds its row by: a table class that declares its own static
        /// PKColumnNameOfItemClass (APP_EMPFEATURE: "ID") names it, otherwise SUID.
        /// </summary>
        private string UpdateKeyColumn
        {
            get
            {
                for (var type = GetType(); type != null && type != typeof(DALBase<tt>); type = type.BaseType)
                {
                    var property = type.GetProperty(nameof(PKColumnNameOfItemClass), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                    if (property?.GetValue(null) is string column)
                        return column;
                }
                return PKColumnNameOfItemClass;
            }
        }

        /// <summary>
        /// Name of parameter for the primary key column; in connection with command usage
        /// </summary>
        protected String PKParameterNameOfItemClass
        {
            get
            {
                return "P_" + PKColumnNameOfItemClass;
            }
        }
        #region disposing and creating

        [Obsolete("Use GetItemAt instead")]
        public DALItemBase GetItemAtIndex(Int32 idx)
        {
            // Index 0 and any negative index return the default value, because slot 0 is the
            // placeholder and not a real item.
            return (idx > 0) ? this.cItems[idx] : default(tt);
        }

        public static tt CreateNewInstance()
        {
            return new tt();
        }

        public void Class_Terminate()
        {
            this.Dispose();
        }

        public bool GetHasChanged()
        {
            return HasChanged;
        }

        #endregion

        #region InsertRecord
        /// <summary>
        /// Runs a single insert in its own connection and transaction. On any exception it logs a
        /// warning, tries to roll back, and logs the original exception if the rollback fails. It
        /// then rethrows only when ShallXDalThrowException is set, and otherwise returns 0.
        /// </summary>
        public int ExecuteInsertCommand(tt entity)
        {
            DbTransaction transaction = null;
            DbCommand command = null;
            DbConnection connection = null;

            try
            {
                connection = XConnection.GetConnection(DataSource);
                connection.Open();
                command = connection.CreateCommand();
                transaction = connection.BeginTransaction();

                // The overload performs the insert on this connection and transaction; the
                // commit below makes it durable only if the overload returns without throwing.
                int nNumberOfAffectedCells = ExecuteInsertCommand(entity, connection, transaction);
                transaction.Commit();

                return nNumberOfAffectedCells;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                try
                {
                    transaction?.Rollback();
                }
                catch
                {
                    Log.Error(ex);
                }

                // When throwing is disabled the caller sees 0 and must treat that as a failure.
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }

                return 0;
            }
            finally
            {
                transaction?.Dispose();
                command?.Dispose();
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Async single insert. A failure during the commit is caught by the inner block, which
        /// rolls back, logs an error and then rethrows or falls through to return the count.
        /// Failures while opening or executing reach the outer catch, which only logs and does not
        /// call Rollback. The finally block disposes the transaction in both cases.
        /// </summary>
        public async Task<int> ExecuteInsertCommandAsync(tt entity)
        {
            DbTransaction transaction = null;
            DbCommand command = null;
            DbConnection connection = null;

            try
            {
                connection = XConnection.GetConnection(DataSource);
                await connection.OpenAsync();

                int numberOfAffectedCells = 0;
                using (command = connection.CreateCommand())
                {
                    transaction = connection.BeginTransaction();
                    command.Transaction = transaction;

                    // The insert runs through the overload, which attaches this transaction to
                    // its own command; the command created above is not the one that executes.
                    numberOfAffectedCells = await ExecuteInsertCommandAsync(entity, connection, transaction);

                    try
                    {
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction?.Rollback();

                        Log.Error(ex);

                        if (XDalHandlerException.ShallXDalThrowException)
                        {
                            throw;
                        }
                    }
                }

                return numberOfAffectedCells;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return 0;
            }
            finally
            {
                transaction?.Dispose();
                command?.Dispose();
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Builds the INSERT from DbTableName and the item type's insert columns. It adds the
        /// parameters, binds the entity values, then executes and times the statement. Whenever
        /// ExecuteNonQuery completes it marks the entity saved and returns 1, even when digit is 0.
        /// SaveItem therefore counts any completed insert as one saved row.
        /// </summary>
        public int ExecuteInsertCommand(tt entity, DbConnection connection, DbTransaction transaction)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = MDataAccesLayer.CreateInsertStatement(DbTableName, NullItem.InsertTableColumns);
                // Parameters must exist before ApplyValuesToCommand assigns the entity's values to
                // them, so these two calls stay in this order.
                AddParametersToInsertCommand(command);
                ApplyValuesToCommand(command, entity);
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                int digit = command.ExecuteNonQuery();

                stopwatch.Stop();
                var methode = nameof(ExecuteInsertCommandAsync);
                var elapsed = stopwatch.ElapsedMilliseconds;
                // The keyword INSERT is tried first; the WHERE keyword is used only when that
                // first LogSqlWhere call returns false.
                if (!MDataAccesLayer.LogSqlWhere(methode, "INSERT", command.CommandText, elapsed, digit))
                    MDataAccesLayer.LogSqlWhere(methode, "WHERE", command.CommandText, elapsed, digit);

                if (digit == 0) 
                {
                    Log.Debug("None element changed");
                }

                // The entity is marked saved even when no row was affected; a zero count is only
                // logged at debug level.
                entity.SetSaveOK();
                return 1;
            }
        }
        /// <summary>
        /// Async counterpart of the insert overload above. The steps and the return value of 1 are
        /// the same, with ExecuteNonQueryAsync in place of the blocking call.
        /// </summary>
        public async Task<int> ExecuteInsertCommandAsync(tt entity, DbConnection connection, DbTransaction transaction)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = MDataAccesLayer.CreateInsertStatement(DbTableName, NullItem.InsertTableColumns);
                AddParametersToInsertCommand(command);
                ApplyValuesToCommand(command, entity);
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                int digit = await command.ExecuteNonQueryAsync();

                stopwatch.Stop();
                var methode = nameof(ExecuteInsertCommandAsync);
                var elapsed = stopwatch.ElapsedMilliseconds;
                if (!MDataAccesLayer.LogSqlWhere(methode, "INSERT", command.CommandText, elapsed, digit))
                    MDataAccesLayer.LogSqlWhere(methode, "WHERE", command.CommandText, elapsed, digit);

                if (digit == 0) 
                {
                    Log.Debug("None element changed");
                }

                entity.SetSaveOK();
                return 1;
            }
        }
        #endregion

        #region UpdateRecord
        /// <summary>
        /// Single update in its own connection and transaction. Failure handling matches
        /// ExecuteInsertCommand: warn, try to roll back, then rethrow or return 0 depending on
        /// ShallXDalThrowException.
        /// </summary>
        public int ExecuteUpdateCommand(tt entity)
        {
            DbTransaction transaction = null;
            DbCommand command = null;
            DbConnection connection = null;

            try
            {
                connection = XConnection.GetConnection(DataSource);
                connection.Open();
                command = connection.CreateCommand();
                transaction = connection.BeginTransaction();

                int nNumberOfAffectedCells = ExecuteUpdateCommand(entity, connection, transaction);
                transaction.Commit();

                return nNumberOfAffectedCells;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                try
                {
                    transaction?.Rollback();
                }
                catch
                {
                    Log.Error(ex);
                }

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }

                return 0;
            }
            finally
            {
                transaction?.Dispose();
                command?.Dispose();
                connection?.Dispose();
            }
        }
        /// <summary>
        /// Async single update. As in the async insert, only a commit failure triggers an explicit
        /// rollback; other failures are logged and then rethrown or turned into 0.
        /// </summary>
        public async Task<int> ExecuteUpdateCommandAsync(tt entity)
        {
            DbTransaction transaction = null;
            DbCommand command = null;
            DbConnection connection = null;

            try
            {
                connection = XConnection.GetConnection(DataSource);
                await connection.OpenAsync();

                int numberOfAffectedRows = 0;
                using (command = connection.CreateCommand())
                {
                    transaction = connection.BeginTransaction();

                    numberOfAffectedRows = await ExecuteUpdateCommandAsync(entity, connection, transaction);

                    try
                    {
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction?.Rollback();

                        Log.Error(ex);

                        if (XDalHandlerException.ShallXDalThrowException)
                        {
                            throw;
                        }
                    }
                }

                return numberOfAffectedRows;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return 0;
            }
            finally
            {
                transaction?.Dispose();
                command?.Dispose();
                connection?.Dispose();
            }
        }
        /// <summary>
        /// Unlike the insert overload, this returns the database's affected-row count. For example,
        /// an update whose key matches no row returns 0, so SaveItem reports false. The update
        /// statement builder also receives DataSource, which the insert builder does not.
        /// </summary>
        public int ExecuteUpdateCommand(tt entity, DbConnection connection, DbTransaction transaction)
        {
            int digit = 0;
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = MDataAccesLayer.CreateUpdateStatement(DbTableName, NullItem.UpdateTableColumns, new[] { UpdateKeyColumn }, DataSource);
                AddParametersToUpdateCommand(command);
                ApplyValuesToCommand(command, entity);
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                digit = command.ExecuteNonQuery();

                stopwatch.Stop();
                var methode = nameof(ExecuteUpdateCommand);
                var elapsed = stopwatch.ElapsedMilliseconds;
                if (!MDataAccesLayer.LogSqlWhere(methode, "UPDATE", command.CommandText, elapsed, digit))
                    MDataAccesLayer.LogSqlWhere(methode, "WHERE", command.CommandText, elapsed, digit);

                if (digit == 0) 
                {
                    Log.Debug("None element changed");
                }

                entity.SetSaveOK();
                return digit;
            }
        }
        /// <summary>
        /// Async counterpart of the update overload; it also returns the affected-row count
        /// reported by ExecuteNonQueryAsync.
        /// </summary>
        public async Task<int> ExecuteUpdateCommandAsync(tt entity, DbConnection connection, DbTransaction transaction)
        {
            int digit = 0;
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = MDataAccesLayer.CreateUpdateStatement(DbTableName, NullItem.UpdateTableColumns, new[] { UpdateKeyColumn }, DataSource);
                AddParametersToUpdateCommand(command);
                ApplyValuesToCommand(command, entity);
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                digit = await command.ExecuteNonQueryAsync();

                stopwatch.Stop();
                var methode = nameof(ExecuteUpdateCommandAsync);
                var elapsed = stopwatch.ElapsedMilliseconds;
                if (!MDataAccesLayer.LogSqlWhere(methode, "UPDATE", command.CommandText, elapsed, digit))
                    MDataAccesLayer.LogSqlWhere(methode, "WHERE", command.CommandText, elapsed, digit);

                if (digit == 0) 
                {
                    Log.Debug("None element changed");
                }

                entity.SetSaveOK();
                return digit;
            }
        }
        #endregion

        #region General Statements and Helper
        /// <summary>
        /// Limits a query to one row on Oracle. An empty clause becomes " WHERE ROWNUM=1", and a
        /// non-empty one is combined with ROWNUM=1 by ISDMakeWhereStatement using AND. For other
        /// providers the clause comes back unchanged, so no row limit is added.
        /// </summary>
        protected string AddFirstStatementToAdditionalClause(String additionalClause)
        {
            var connData = XConnection.GetConnectionData(XConnection.GetConnection(null));
            if (connData.IsOracle)
            {
                return (String.IsNullOrEmpty(additionalClause)
                    ? " WHERE ROWNUM=1"
                    : ISDDatabase.ISDMakeWhereStatement(additionalClause, "ROWNUM=1", "AND"));
            }
            return additionalClause;
        }
        /// <summary>
        /// Builds the SELECT from DbTableName, the item type's read columns, the caller's clause,
        /// RecordLimit and DataSource. ReadInternal and ReadInternalAsync both get their statement
        /// from here.
        /// </summary>
        public string GetReadStatement(String additionalClause, bool IgnoreOptionalColumns = false)
        {
            return MDataAccesLayer.CreateReadStatement(DbTableName, NullItem.ReadTableColumns, additionalClause, RecordLimit, DataSource);
        }
        /// <summary>
        /// Translates the four aggregate options into SQL function names. Any other option yields
        /// an empty string, but GetValueFromDataBase only calls this for those four.
        /// </summary>
        protected string getAggregateName(DataLayerGetValueEnum valueOption)
        {
            switch (valueOption)
            {
                case DataLayerGetValueEnum.ADOLayer_DataValue_Count:
                    return "COUNT";
                case DataLayerGetValueEnum.ADOLayer_DataValue_Sum:
                    return "SUM";
                case DataLayerGetValueEnum.ADOLayer_DataValue_Max:
                    return "MAX";
                case DataLayerGetValueEnum.ADOLayer_DataValue_Min:
                    return "MIN";
            }
            return string.Empty;
        }

        #endregion

        #region CRUD methods
        /// <summary>
        /// Expects readOptionUsed to hold the option of the read in progress. When the list is
        /// empty it first inserts the NullItem placeholder, so the first real item lands at index
        /// 1.
        /// </summary>
        protected void AddItemToResult(tt item)
        {
            if (this.cItems.Count == 0)
                this.cItems.Add(NullItem); //Insert empty element with null element value as index 0

            switch (this.readOptionUsed)
            {
                // Merge mode: a row whose key is already listed has its values copied onto the
                // existing object, so references callers already hold stay valid and show the new
                // data. Unknown keys are appended.
                case DataLayerReadEnum.Append_KeepPointer_ReplaceItem:
                    int idx = -1;
                    if (this.pkList.TryGetValue(item.PKValue, out idx))
                    {
                        //if the item is in the list, its properties are replaced
                        DALItemCopier<DALItemBase>.CopyDalItemProperties(item, this.cItems[(int)idx]);
                    }
                    else
                    {
                        this.addNotExistingItem(item);
                    }

                    break;
                // ReadInternal clears the collection before reading in this mode, so every row is
                // simply appended.
                case DataLayerReadEnum.Replace_KeepPointer_ReplaceItem:
                    this.addNotExistingItem(item);
                    break;
                // Swap mode: a row with a known key replaces the object at the old position, and
                // the old instance drops out of the list. For example, a key at index 3 gets the
                // new object inserted at 3, SetIndex(3) and pkList still mapping to 3; unknown
                // keys are appended.
                case DataLayerReadEnum.Replace_ChangePointer_ReplaceItem:
                    var oldIdx = this.pkList.ContainsKey(item.PKValue) ? this.pkList[item.PKValue] : -1;
                    if (oldIdx < 0)
                    {
                        //new Entry
                        this.addNotExistingItem(item);
                    }
                    else
                    {
                        this.cItems.RemoveAt(oldIdx);
                        this.cItems.Insert(oldIdx, item);
                        //replace old item
                        item.SetIndex(oldIdx);
                        //place new index
                        this.pkList[item.PKValue] = oldIdx;
                    }

                    break;
            }
        }

        /// <summary>
        /// Appends the item and records its position both on the item and in pkList. If the key is
        /// already mapped, pkList is overwritten to point at the new position while the earlier
        /// object stays in cItems.
        /// </summary>
        private void addNotExistingItem(tt item)
        {
            this.cItems.Add(item);
            item.SetIndex(this.cItems.Count - 1);
            this.pkList[item.PKValue] = this.cItems.Count - 1;
        }

        /// <summary>
        /// Creates and initialises a new item, optionally forcing its SUID, and passes it to
        /// subclass storage. The return value is the item's position found by IndexOf, so -1 means
        /// the storage step did not place it in cItems. A swallowed exception also gives -1.
        /// </summary>
        public int AddNew(String suid = "")
        {
            try
            {
                //New Instance of the target object
                var item = new tt();
                item.InitNew();

                if (!String.IsNullOrEmpty(suid))
                {
                    item.SUID = suid;
                }

                AddEntityToInternalStorage(item);

                return this.cItems.IndexOf(item);
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }

        /// <summary>
        /// Runs a SELECT and turns every row into an item through ProcessRecord, so the result
        /// depends on readOptionUsed set here. It returns false as soon as the reader has no rows,
        /// without logging. Exceptions are not caught here; ReadInternal handles them.
        /// </summary>
        protected bool ReQueryDataInternal(String statement, DataLayerReadEnum readOption)
        {
            readOptionUsed = readOption;
            using (var connection = XConnection.GetConnection(DataSource))
            {
                connection.Open();
                int affected = 0;
                Stopwatch stopwatch = Stopwatch.StartNew();
                using (DbCommand cmd = connection.CreateCommand())
                {
                    // A CommandTimeout of 0 makes ADO.NET wait without a time limit, so long reads
                    // are not cut off.
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = MDataAccesLayer.SQLToProvider(statement, connection);

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (!reader.HasRows)
                            return false;

                        // For Oracle readers the fetch size is derived from the row size, so wide
                        // rows and narrow rows are fetched in differently sized batches.
                        if (reader is OracleDataReader oracleDataReader)
                        {
                            oracleDataReader.FetchSize = DatabaseUtils.CalculateFetchSize(oracleDataReader.RowSize);
                        }

                        while (reader.Read())
                        {
                            ProcessRecord(reader.GetValues());
                            affected++;
                        }
                    }
                }
                stopwatch.Stop();
                var methode = nameof(ReQueryDataInternal);
                var elapsed = stopwatch.ElapsedMilliseconds;
                // The statement logged is the one passed in, not the provider-converted text that
                // actually ran.
                if (!MDataAccesLayer.LogSqlWhere(methode, "FROM", statement, elapsed, affected))
                    MDataAccesLayer.LogSqlWhere(methode, "WHERE", statement, elapsed, affected);
            }
            readOptionUsed = DataLayerReadEnum.Append_KeepPointer_ReplaceItem;
            return true;
        }

        /// <summary>
        /// Builds a fresh item from the current row's values and passes it to subclass storage. The
        /// values must come in the column order of the read statement, which InitRead consumes.
        /// </summary>
        protected tt ProcessRecord(object[] values)
        {
            var item = new tt();
            item.InitRead(values);

            AddEntityToInternalStorage(item);

            return item;
        }

        #endregion

        /// <summary>
        /// Removes only the key mapping; the item object stays in cItems at its position.
        /// </summary>
        protected void RemoveItemFromClassList(DALItemBase item)
        {
            this.pkList.Remove(item.SUID);
        }


        #region general functions to persist data
        /// <summary>
        /// Chooses the command from the entity's state. Added inserts and Modified updates; Deleted
        /// returns -1 without touching the database, and Unchanged or any other state returns 0.
        /// For example, one Added and one Deleted item in SaveItems sum to 1 + -1 = 0.
        /// </summary>
        protected virtual int Save(tt entity, DbConnection connection, DbTransaction transaction)
        {
            if (entity == null) return 0;
                switch (entity.DataRowState)
                {
                    case DataRowState.Added:
                        return ExecuteInsertCommand(entity, connection, transaction);
                    case DataRowState.Modified:
                        return ExecuteUpdateCommand(entity, connection, transaction);
                    case DataRowState.Deleted:
                        return -1;
                }
            return 0;                
        }

        /// <summary>
        /// Saves all given items in one transaction and returns the sum of the Save results. Any
        /// exception, including an InvalidCastException for an item that is not a tt, is logged,
        /// rolled back and always rethrown, whatever ShallXDalThrowException says.
        /// </summary>
        public virtual int SaveItems(params DALItemBase[] items)
        {
            DbTransaction transaction = null;
            using (var connection = XConnection.GetConnection(DataSource))
            {
                try
                {
                    connection.Open();
                    transaction = connection.BeginTransaction();
                    var affected = 0;
                    foreach (DALItemBase dalItemBase in items)
                    {
                        tt item = (tt)dalItemBase;

                        // The NullItem placeholder at slot 0 is skipped by reference, so SaveAll
                        // can pass the whole list.
                        if (item == NullItem)
                        {
                            continue;
                        }

                        affected += Save(item, connection, transaction);
                    }
                    transaction.Commit();
                    return affected;
                }
                catch (Exception ex)
                {
                    Log.Warn(ex);

                    transaction?.Rollback();
                    throw;
                }
            }
        }

        public int SaveAll()
        {
            // Copies the list to an array, so the save loop works on a snapshot of cItems,
            // including slot 0, which SaveItems skips.
            var items = this.cItems.ToArray();
            return SaveItems(items);
        }

        /// <summary>
        /// Unchanged items succeed without a database call. Otherwise success means the summed
        /// result is exactly 1: an insert or a one-row update is true, while a Deleted item (-1) or
        /// an update that matched nothing (0) is false.
        /// </summary>
        public bool SaveItem(DALItemBase item)
        {
            if (item.DataRowState == DataRowState.Unchanged)
                return true;

            var result = SaveItems(item);
            return result == 1;
        }

        /// <summary>
        /// Async dispatch on the entity's state. Unlike Save, Unchanged counts as 1 here, and
        /// Deleted still returns -1 without a database call.
        /// </summary>
        protected virtual async Task<int> SaveAsync(tt entity, DbConnection connection, DbTransaction transaction)
        {
            if (entity == null) return 0;
                switch (entity.DataRowState)
                {
                    case DataRowState.Added:
                        return await ExecuteInsertCommandAsync(entity, connection, transaction);
                    case DataRowState.Modified:
                        return await ExecuteUpdateCommandAsync(entity, connection, transaction);
                    case DataRowState.Deleted:
                        return -1;
                    case DataRowState.Unchanged:
                        return 1;
                }
            return 0;                
        }

        /// <summary>
        /// Async save of several items in one transaction. Only the commit is wrapped in a handler
        /// that logs, rolls back and rethrows. An exception from a cast or from SaveAsync leaves
        /// through the using block, which disposes the uncommitted transaction.
        /// </summary>
        public virtual async Task<int> SaveItemsAsync(params DALItemBase[] items)
        {
            using (var connection = XConnection.GetConnection(DataSource))
            {
                await connection.OpenAsync();
                var affected = 0;
                using (var transaction = connection.BeginTransaction())
                {
                    foreach (DALItemBase dalItemBase in items)
                    {
                        tt entity = (tt)dalItemBase;

                        if (entity == NullItem)
                        {
                            continue;
                        }

                        affected += await SaveAsync(entity, connection, transaction);
                    }

                    try
                    {
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(ex);

                        transaction?.Rollback();
                        throw;
                    }
                }
                return affected;
            }
        }

        /// <summary>
        /// Same rule as SaveItem: Unchanged is true without a call, and otherwise only a total of
        /// exactly 1 counts as success.
        /// </summary>
        public async Task<bool> SaveItemAsync(DALItemBase item)
        {
            if (item.DataRowState == DataRowState.Unchanged)
                return true;

            var result = await SaveItemsAsync(item);
            return result == 1;
        }

        #endregion

        #region General Read/Query
        public async Task<int> SaveAllAsync()
        {
            var items = this.cItems.ToArray();
            return await SaveItemsAsync(items);
        }

        /// <summary>
        /// The default option clears the collection before reading, so a plain Read replaces the
        /// whole contents.
        /// </summary>
        public virtual int Read(String additionalClause = "", DataLayerReadEnum readOption = DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
        {
            return ReadInternal(additionalClause, readOption);
        }

        public virtual bool Requery(String additionalClause = "")
        {
            return RequeryInternal(additionalClause);
        }
        /// <summary>
        /// Without a remembered statement it does a full read in swap mode and reports whether the
        /// count is positive. Otherwise it re-runs the last statement, swapping in new objects for
        /// known keys and appending new ones. Items the database no longer returns stay in the
        /// list.
        /// </summary>
        protected virtual bool RequeryInternal(String additionalClause)
        {
            if (String.IsNullOrEmpty(lastReadStatement))
                return ReadInternal(additionalClause, DataLayerReadEnum.Replace_ChangePointer_ReplaceItem) > 0;
            return ReQueryDataInternal(lastReadStatement, DataLayerReadEnum.Replace_ChangePointer_ReplaceItem);
        }

        /// <summary>
        /// Reads with the given clause and remembers the clause and statement for Requery. The
        /// value REQUERY instead re-runs the last statement and returns cItems.Count - 1, the
        /// number of entries after the placeholder; for example, 5 entries give 4. On failure the
        /// remembered statement is blanked, so the next Requery falls back to a fresh read.
        /// </summary>
        protected virtual int ReadInternal(String additionalClause, DataLayerReadEnum readOption)
        {
            try
            {
                if (additionalClause == "REQUERY")
                {
                    RequeryInternal(String.Empty);
                    return this.cItems.Count - 1;
                }

                // Only this mode empties the collection first; merge and swap modes keep the
                // existing items and combine incoming rows with them.
                if (readOption == DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
                    Clear(); //Normaly on reading clear all data

                String statement = GetReadStatement(additionalClause);

                ReQueryDataInternal(statement, readOption);

                lastReadAdditionalClause = additionalClause;
                lastReadStatement = statement;

                // The remembered clause and statement are stored only after the read has run
                // without throwing.
                return GetCount();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                lastReadAdditionalClause = lastReadStatement = string.Empty;
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }
        /// <summary>
        /// Reads items whose column matches any of the given string keys, one chunk at a time, and
        /// returns the sum of the Read results. Each key has its single quotes doubled. For
        /// example, A and O'B give WHERE col IN ('A','O''B'), and a non-blank additionalCondition
        /// is appended after a space.
        /// </summary>
        public int ReadChunk(String columnName, List<String> elements, String additionalCondition = "", DataLayerReadEnum readOption = DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
        {
            try
            {
                return MDataAccesLayer
                    .GetKeyChunksForSQLInStatements(elements)
                    .Sum(part =>
                    {
                        try
                        {
                            var sql = "WHERE " + columnName + " IN ('" +
                             string.Join("','", part.Select(p => p?.Replace("'", "''"))) + "')";
                            if (!String.IsNullOrWhiteSpace(additionalCondition))
                                sql += " " + additionalCondition;
                            return this.Read(sql, readOption);
                        }
                        finally
                        {
                            // After each chunk the option switches to swap mode, so the caller's
                            // option applies to the first chunk only. Later chunks then cannot
                            // clear what earlier chunks loaded.
                            readOption = DataLayerReadEnum.Replace_ChangePointer_ReplaceItem;
                        }
                    });
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }

        /// <summary>
        /// Integer variant of ReadChunk: keys are written without quotes, for example 3 and 7 give
        /// WHERE col IN (3,7). Chunking and the switch to swap mode after the first chunk work as
        /// in the string version.
        /// </summary>
        public int ReadChunk(String columnName, List<int> elements, String additionalCondition = "", DataLayerReadEnum readOption = DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
        {
            try
            {
                return MDataAccesLayer
                    .GetKeyChunksForSQLInStatements(elements.Select(e => e.ToString()).ToList())
                    .Sum(part =>
                    {
                        try
                        {
                            var sql = "WHERE " + columnName + " IN (" + string.Join(",", part) + ")";
                            if (!String.IsNullOrWhiteSpace(additionalCondition))
                                sql += " " + additionalCondition;
                            return this.Read(sql, readOption);
                        }
                        finally
                        {
                            readOption = DataLayerReadEnum.Replace_ChangePointer_ReplaceItem;
                        }
                    });
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }

        /// <summary>
        /// Returns the already-loaded item when the key is in pkList. Otherwise it reads with a
        /// clause on SUID in the clearing mode, which empties the collection first, and returns the
        /// item at index 1 if anything was read. A swallowed exception yields the default value.
        /// </summary>
        [Obsolete("DANGER! Use Read('Where SUID=XY') instead")]
        public virtual tt ReadItemBySUID(string suid)
        {
            try
            {
                String whereClause = null;
                if (pkList != null && pkList.ContainsKey(suid))
                {
                    return cItems[pkList[suid]];
                }

                whereClause = "Where SUID='" + suid?.Replace("'", "''") + "'";
                int count = Read(whereClause, DataLayerReadEnum.Replace_KeepPointer_ReplaceItem);
                return (count >= 1) ? GetItemAt(1) : default(tt);
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return default(tt);
        }

        /// <summary>
        /// Async counterpart of ReQueryDataInternal. It also returns false early on an empty
        /// reader, leaving readOptionUsed at the requested option, and it logs the statement it was
        /// given.
        /// </summary>
        protected async Task<bool> ReQueryDataInternalAsync(String statement, DataLayerReadEnum readOption)
        {
            readOptionUsed = readOption;
            using (var connection = XConnection.GetConnection(DataSource))
            {
                await connection.OpenAsync();
                int affected = 0;
                Stopwatch stopwatch = Stopwatch.StartNew();
                using (DbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = MDataAccesLayer.SQLToProvider(statement, connection);

                    using (DbDataReader reader = await cmd.ExecuteReaderAsync())
                    {
                        if (!reader.HasRows)
                            return false;

                        if (reader is OracleDataReader oracleDataReader)
                        {
                            oracleDataReader.FetchSize = DatabaseUtils.CalculateFetchSize(oracleDataReader.RowSize);
                        }

                        while (await reader.ReadAsync())
                        {
                            ProcessRecord(reader.GetValues());
                            affected++;
                        }
                    }
                }
                stopwatch.Stop();
                var methode = nameof(ReQueryDataInternal);
                var elapsed = stopwatch.ElapsedMilliseconds;
                if (!MDataAccesLayer.LogSqlWhere(methode, "FROM", statement, elapsed, affected))
                    MDataAccesLayer.LogSqlWhere(methode, "WHERE", statement, elapsed, affected);
            }
            readOptionUsed = DataLayerReadEnum.Append_KeepPointer_ReplaceItem;
            return true;
        }

        /// <summary>
        /// Async counterpart of ReadInternal with the same REQUERY value, clearing rule, remembered
        /// statement and -1 failure result.
        /// </summary>
        protected virtual async Task<int> ReadInternalAsync(String additionalClause, DataLayerReadEnum readOption)
        {
            try
            {
                if (additionalClause == "REQUERY")
                {
                    await RequeryInternalAsync(String.Empty);
                    return this.cItems.Count - 1;
                }

                if (readOption == DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
                    Clear(); //Normaly on reading clear all data

                String statement = GetReadStatement(additionalClause);

                await ReQueryDataInternalAsync(statement, readOption);

                lastReadAdditionalClause = additionalClause;
                lastReadStatement = statement;

                return GetCount();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                lastReadAdditionalClause = lastReadStatement = string.Empty;
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }
        /// <summary>
        /// Async counterpart of RequeryInternal: a fresh read in swap mode when nothing is
        /// remembered, otherwise a re-run of the last statement.
        /// </summary>
        protected virtual async Task<bool> RequeryInternalAsync(String additionalClause)
        {
            if (String.IsNullOrEmpty(lastReadStatement))
                return await ReadInternalAsync(additionalClause, DataLayerReadEnum.Replace_ChangePointer_ReplaceItem) > 0;
            return await ReQueryDataInternalAsync(lastReadStatement, DataLayerReadEnum.Replace_ChangePointer_ReplaceItem);
        }
        public virtual async Task<bool> RequeryAsync(String additionalClause = "")
        {
            return await RequeryInternalAsync(additionalClause);
        }

        public virtual async Task<int> ReadAsync(String additionalClause = "", DataLayerReadEnum readOption = DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
        {
            return await ReadInternalAsync(additionalClause, readOption);
        }
        /// <summary>
        /// Async string-key chunk read. Keys are quoted with single quotes doubled, and the counts
        /// returned by ReadAsync for each chunk are added up. Errors are logged and rethrown, or
        /// turned into -1 when throwing is disabled.
        /// </summary>
        public async Task<int> ReadChunkAsync(String columnName, List<String> elements, String additionalCondition = "", DataLayerReadEnum readOption = DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
        {
            try
            {
                var count = 0;
                var chunks = MDataAccesLayer.GetKeyChunksForSQLInStatements(elements);
                foreach (var chunk in chunks)
                {
                    var sql = "WHERE " + columnName + " IN ('" +
                              string.Join("','", chunk.Select(c => c?.Replace("'", "''"))) + "')";
                    if (!String.IsNullOrWhiteSpace(additionalCondition))
                        sql += " " + additionalCondition;
                    count += await this.ReadAsync(sql, readOption);
                    readOption = DataLayerReadEnum.Replace_ChangePointer_ReplaceItem;
                }
                return count;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }

        /// <summary>
        /// Async integer-key chunk read; keys are joined unquoted with commas, for example WHERE
        /// col IN (3,7).
        /// </summary>
        public async Task<int> ReadChunkAsync(String columnName, List<int> elements, String additionalCondition = "", DataLayerReadEnum readOption = DataLayerReadEnum.Replace_KeepPointer_ReplaceItem)
        {
            try
            {
                var count = 0;
                var chunks = MDataAccesLayer.GetKeyChunksForSQLInStatements(elements.Select(e => e.ToString()).ToList());
                foreach (var chunk in chunks)
                {
                    var sql = "WHERE " + columnName + " IN (" +
                              string.Join(",", chunk) + ")";
                    if (!String.IsNullOrWhiteSpace(additionalCondition))
                        sql += " " + additionalCondition;
                    count += await this.ReadAsync(sql, readOption);
                    readOption = DataLayerReadEnum.Replace_ChangePointer_ReplaceItem;
                }
                return count;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return -1;
            }
        }
        /// <summary>
        /// Async counterpart of ReadItemBySUID. A cached key returns the existing object; otherwise
        /// it runs a clearing read on SUID and returns index 1, or the default value when nothing
        /// is found.
        /// </summary>
        public virtual async Task<tt> ReadItemBySUIDAsync(string suid)
        {
            try
            {
                if (pkList != null && pkList.ContainsKey(suid))
                    return cItems[pkList[suid]];

                string whereClause = "Where SUID='" + suid?.Replace("'", "''") + "'";
                int count = await ReadAsync(whereClause, DataLayerReadEnum.Replace_KeepPointer_ReplaceItem);
                return (count >= 1) ? GetItemAt(1) : default(tt);
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }

            return default(tt);
        }

        #endregion

        #region Add / Remove / Clear
        /// <summary>
        /// Resets the lookup structures without touching cItems: pkList, the filter list back to a
        /// single -1, the string primary-key index, and the secondary-key lists when an SK index
        /// exists.
        /// </summary>
        public virtual void ClearBase()
        {
            pkList.Clear();
            laFilter.Clear();
            laFilter.Add(-1);
            this.IndexPk.StringIndexPK.Clear();
            if (this.IndexSk != null)
            {
                this.IndexSk.SkList.Clear();
                this.IndexSk.StringIndexSK.Clear();
                this.IndexSk.LongIndexSK.Clear();
            }
        }
        /// <summary>
        /// Disposes every listed item, then empties the list and all indexes. Read in the clearing
        /// mode calls this before loading.
        /// </summary>
        public virtual void Clear()
        {
            foreach (DALItemBase item in cItems)
            {
                item.Dispose();
            }

            cItems.Clear();
            pkList.Clear();
            ClearBase();

        }

        #endregion

        #region Dispose
        protected void DisposeMembers()
        {
            Clear();
        }

        /// <summary>
        /// Dispose clears the collection and then rethrows or swallows errors according to
        /// ShallXDalThrowException.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                DisposeMembers();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);

                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }
        }
        #endregion

        #region Get. / Set. - Properties
        /// <summary>
        /// Answers property queries from the enum. Most answers are constants or table names, some
        /// depend on the provider of the connection XConnection returns for a null source, and any
        /// unmatched value returns null. Property_PK and Property_SK only log a warning and return
        /// false.
        /// </summary>
        public object GetPropertiesBase(DataLayerPropertiesEnum index)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.Property_PK:
                case DataLayerPropertiesEnum.Property_SK:
                    Log.Warn("GetPropertiesBase(_PK _SK) is no longer available for AppCbdocumentationClass");
                    return false;
                case DataLayerPropertiesEnum.Property_UseOwnIndexClass:
                    return XConnection.GetConnectionData(XConnection.GetConnection(null)).IsMDB;
                case DataLayerPropertiesEnum.Property_UseSqlServer:
                    return XConnection.GetConnectionData(XConnection.GetConnection(null)).IsSql;
                case DataLayerPropertiesEnum.Property_UseOwnSortClass:
                    return false;
                case DataLayerPropertiesEnum.SQLStatement_BeginDelete:
                    return "DELETE FROM " + TableNameUsedInStatements + " ";
                case DataLayerPropertiesEnum.Property_TableName:
                    return DbTableName;
                case DataLayerPropertiesEnum.Property_SelectFrom_TableName:
                case DataLayerPropertiesEnum.Property_InsertInto_TableName:
                    return TableNameUsedInStatements;
                case DataLayerPropertiesEnum.Property_IsFilteredResult:
                    return true;
                case DataLayerPropertiesEnum.Property_LastReadAdditionalClause:
                    return lastReadAdditionalClause;
                case DataLayerPropertiesEnum.SqlLayer_PkSqlExpression:
                    {
                        var conData = XConnection.GetConnectionData(XConnection.GetConnection(null));
                        if (conData.IsOracle)
                        {
                            // On Oracle, NLSSORT with NLS_SORT=BINARY makes key ordering follow
                            // binary order instead of the session's linguistic sort.
                            return "NLSSORT(SUID,'NLS_SORT=BINARY')";
                        }
                        return "SUID";
                    }
                case DataLayerPropertiesEnum.Property_LastSQLStatement:
                case DataLayerPropertiesEnum.Property_LastSQLWhereCaluse:
                    return "NOT SET";
                case DataLayerPropertiesEnum.Property_StoreParent:
                    return mbProperty_StoreParent;
                case DataLayerPropertiesEnum.Get_FilterField_Value:
                    return mlFilterField;
                case DataLayerPropertiesEnum.Get_FilterValue_Value:
                    return mvFilterValue;
                case DataLayerPropertiesEnum.Property_SQLLayer_ExecuteWhereStatement:
                    return true;
                case DataLayerPropertiesEnum.Property_SchemaColumnOwner:
                    return string.Empty;
                case DataLayerPropertiesEnum.Property_CompareOption:
                    return StringComparison.Ordinal;
                case DataLayerPropertiesEnum.Property_TableOwner:
                    return TableOwner;
                case DataLayerPropertiesEnum.SqlLayer_ReadStatement:
                    return GetReadStatement(String.Empty);
                case DataLayerPropertiesEnum.Property_DefaultFileSavingExtension:
                    return string.Empty;
                case DataLayerPropertiesEnum.Property_SQLLayer_PKStatement:
                    return string.Empty;
                case DataLayerPropertiesEnum.Get_DereferenceTransferList:
                    {
                        // Joins the SQL literal of every listed item's key, including the
                        // placeholder at slot 0, into a bracketed list for an IN clause. An empty
                        // join returns an empty string without brackets.
                        var result = string.Join(", ", cItems.Select(r => MDataAccesLayer.GetSQLStringForValue(r.PKValue)).ToArray());
                        return string.IsNullOrEmpty(result) ? string.Empty : "(" + result + ")";
                    }

                case DataLayerPropertiesEnum.Property_DALItem_PK:
                    return DALBase<tt>.PKColumnNameOfItemClass;
            }

            return null;
        }

        /// <summary>
        /// Only Property_StoreParent has an effect: it clears the collection when GetCount() is
        /// below 1, and the passed value is not stored. The other listed cases do nothing, and
        /// every remaining property is logged as read-only.
        /// </summary>
        public void SetProperties(DataLayerPropertiesEnum index, object value)
        {
            switch (index)
            {
                case DataLayerPropertiesEnum.Property_StoreParent:
                    if (GetCount() < 1)
                    {
                        Clear();
                    }
                    break;
                case DataLayerPropertiesEnum.Property_PK:
                    if (value.GetType() != typeof(int))
                    {
                    }
                    break;
                case DataLayerPropertiesEnum.Property_SQLLayer_ExecuteWhereStatement:
                    break;
                case DataLayerPropertiesEnum.Property_CompareOption:
                    break;
                default:
                    Log.Debug($"Property {index}is readonly.");
                    break;

            }
        }
        /// <summary>
        /// Returns "0|0" for an empty list. Otherwise it returns the latest user date of the listed
        /// items as an OLE Automation date with ten decimals, then a bar, then Count - 1. For
        /// example, three entries give a suffix of |2.
        /// </summary>
        protected virtual object GetValueClassMod(object defaultValue = null)
        {
            if (cItems.Count == 0)
                return "0|0";
            return string.Format("{0:0.0000000000}|{1}", this.cItems.Select(item => item.GetUserDate(true)).Max().ToOADate(), this.cItems.Count > 0 ? this.cItems.Count - 1 : 0);
        }
        /// <summary>
        /// Builds and runs a single-value query for a column. fieldIndex 1001 forces the
        /// creation-timestamp option and 1000 forces the modified-timestamp option, whatever
        /// valueOption was passed. An option with no statement logs a warning and returns
        /// defaultValue.
        /// </summary>
        protected object GetValueFromDataBase(int fieldIndex, DataLayerGetValueEnum valueOption, string additionalClause, object defaultValue)
        {
            var statement = string.Empty;
            if (fieldIndex == 1001)
                valueOption = DataLayerGetValueEnum.ADOLayer_DataValue_MaxCreationTimestampWithCount;
            if (fieldIndex == 1000)
                valueOption = DataLayerGetValueEnum.ADOLayer_DataValue_MaxModifiedTimestampWithCount;
            switch (valueOption)
            {
                case DataLayerGetValueEnum.ADOLayer_DataValue_Count:
                case DataLayerGetValueEnum.ADOLayer_DataValue_Sum:
                case DataLayerGetValueEnum.ADOLayer_DataValue_Max:
                case DataLayerGetValueEnum.ADOLayer_DataValue_Min:
                    statement = "select " + getAggregateName(valueOption) + "(" + this.GetDbColumnName(fieldIndex) + ") from " + TableNameUsedInStatements + " " + additionalClause;
                    break;
                case DataLayerGetValueEnum.ADOLayer_DataValue_First:
                    // On Oracle the clause gains ROWNUM=1, so only one row is returned; on other
                    // providers the clause is used as given.
                    statement = "select (" + this.GetDbColumnName(fieldIndex) + ") from " + TableNameUsedInStatements + " " + AddFirstStatementToAdditionalClause(additionalClause);
                    break;
                case DataLayerGetValueEnum.ADOLayer_DataValue_Last:
                    statement = "select (" + this.GetDbColumnName(fieldIndex) + ") from " + TableNameUsedInStatements + " " + additionalClause;
                    break;
                case DataLayerGetValueEnum.ADOLayer_DataValue_MaxCreationTimestampWithCount:
                    statement = "Select Max(CreateDate), Count(1) from " + TableNameUsedInStatements + " " + additionalClause;
                    var creationDataTable = MDataAccesLayer.GetDataTable(statement);
                    if (creationDataTable != null && creationDataTable.Rows.Count > 0)
                    {
                        var maxDate = creationDataTable.Rows[0][0].GetValueAsDouble();
                        var countItems = creationDataTable.Rows[0][1].GetValueAsInt32();
                        // A max date within 0.001 of zero is written as "0"; otherwise it is
                        // written with eight decimals in invariant culture. For example, 45000.5
                        // with 12 rows gives "45000.50000000|12", and a missing table or no rows
                        // gives "0|0".
                        return string.Format("{0}|{1}", Math.Abs(maxDate) < 0.001 ? "0" : maxDate.ToString("F8", System.Globalization.CultureInfo.InvariantCulture), countItems);
                    }
                    return "0|0";
                case DataLayerGetValueEnum.ADOLayer_DataValue_MaxModifiedTimestampWithCount:
                    statement = "Select Max(UserDate), Count(1) from " + TableNameUsedInStatements + " " + additionalClause;
                    var modifiedDataTable = MDataAccesLayer.GetDataTable(statement);
                    if (modifiedDataTable != null && modifiedDataTable.Rows.Count > 0)
                    {
                        var maxDate = modifiedDataTable.Rows[0][0].GetValueAsDouble();
                        var countItems = modifiedDataTable.Rows[0][1].GetValueAsInt32();
                        return string.Format("{0}|{1}", Math.Abs(maxDate) < 0.001 ? "0" : maxDate.ToString("F8", System.Globalization.CultureInfo.InvariantCulture), countItems);
                    }
                    return "0|0";
                default:
                    Log.Warn($"Unexpected case {valueOption}.");
                    break;
            }

            if (String.IsNullOrEmpty(statement))
                return defaultValue;

            return MDataAccesLayer.ExecuteScalar(statement);
        }

        /// <summary>
        /// Async counterpart of GetValueFromDataBase. The timestamp options build a "max|count"
        /// string and convert it to T0 with Convert.ChangeType, so callers using those options need
        /// T0 to be string; a numeric T0 cannot parse a value like "0|0".
        /// </summary>
        protected async Task<T0> GetValueFromDataBaseAsync<T0>(int fieldIndex, DataLayerGetValueEnum valueOption, string additionalClause, T0 defaultValue) where T0 : IConvertible
        {
            var sqlStatement = string.Empty;
            if (fieldIndex == 1001)
                valueOption = DataLayerGetValueEnum.ADOLayer_DataValue_MaxCreationTimestampWithCount;
            if (fieldIndex == 1000)
                valueOption = DataLayerGetValueEnum.ADOLayer_DataValue_MaxModifiedTimestampWithCount;
            switch (valueOption)
            {
                case DataLayerGetValueEnum.ADOLayer_DataValue_Count:
                case DataLayerGetValueEnum.ADOLayer_DataValue_Sum:
                case DataLayerGetValueEnum.ADOLayer_DataValue_Max:
                case DataLayerGetValueEnum.ADOLayer_DataValue_Min:
                    sqlStatement = "select " + getAggregateName(valueOption) + "(" + this.GetDbColumnName(fieldIndex) + ") from " + TableNameUsedInStatements + " " + additionalClause;
                    break;
                case DataLayerGetValueEnum.ADOLayer_DataValue_First:
                    sqlStatement = "select (" + this.GetDbColumnName(fieldIndex) + ") from " + TableNameUsedInStatements + " " + AddFirstStatementToAdditionalClause(additionalClause);
                    break;
                case DataLayerGetValueEnum.ADOLayer_DataValue_Last:
                    sqlStatement = "select (" + this.GetDbColumnName(fieldIndex) + ") from " + TableNameUsedInStatements + " " + additionalClause;
                    break;
                case DataLayerGetValueEnum.ADOLayer_DataValue_MaxCreationTimestampWithCount:
                    {
                        sqlStatement = "Select Max(CreateDate), Count(1) from " + TableNameUsedInStatements + " " + additionalClause;

                        var creationDataTable = await MDataAccesLayer.GetDataTableAsync(sqlStatement);
                        string result;
                        if (creationDataTable != null && creationDataTable.Rows.Count > 0)
                        {
                            var maxDate = creationDataTable.Rows[0][0].GetValueAsDouble();
                            var countItems = creationDataTable.Rows[0][1].GetValueAsInt32();
                            result = string.Format("{0}|{1}", Math.Abs(maxDate) < 0.001 ? "0" : maxDate.ToString("F8", System.Globalization.CultureInfo.InvariantCulture), countItems);
                        }
                        else
                            result = "0|0";
                        return (T0)Convert.ChangeType(result, typeof(T0));
                    }
                case DataLayerGetValueEnum.ADOLayer_DataValue_MaxModifiedTimestampWithCount:
                    {
                        sqlStatement = "Select Max(UserDate), Count(1) from " + TableNameUsedInStatements + " " + additionalClause;
                        var modifiedDataTable = await MDataAccesLayer.GetDataTableAsync(sqlStatement);
                        string result;
                        if (modifiedDataTable != null && modifiedDataTable.Rows.Count > 0)
                        {
                            var maxDate = modifiedDataTable.Rows[0][0].GetValueAsDouble();
                            var countItems = modifiedDataTable.Rows[0][1].GetValueAsInt32();
                            result = string.Format("{0}|{1}", Math.Abs(maxDate) < 0.001 ? "0" : maxDate.ToString("F8", System.Globalization.CultureInfo.InvariantCulture), countItems);
                        }
                        else
                            result = "0|0";
                        return (T0)Convert.ChangeType(result, typeof(T0));
                    }
                default:
                    Log.Warn($"Unexpected case {valueOption}.");
                    break;
            }

            if (string.IsNullOrEmpty(sqlStatement))
                return defaultValue;

            // Aggregate and first/last statements go through the typed ExecuteScalarAsync, which
            // performs the conversion to T0.
            return await MDataAccesLayer.ExecuteScalarAsync<T0>(sqlStatement);
        }
        #endregion

        #region Sort Methods
        /// <summary>
        /// Comparers order entries by key using CompareTo, which for string keys is a
        /// culture-sensitive comparison. The GetIndexForSort helpers return the list position
        /// stored with each key.
        /// </summary>
        protected int ComparerForSort(ItemTypeString a, ItemTypeString b)
        {
            return a.Key.CompareTo(b.Key);
        }

        protected int ComparerForSort(ItemTypeLong a, ItemTypeLong b)
        {
            return a.Key.CompareTo(b.Key);
        }

        protected int GetIndexForSort(ItemTypeString itm)
        {
            return itm.Index;
        }

        protected int GetIndexForSort(ItemTypeLong itm)
        {
            return itm.Index;
        }

        protected int ComparerForSort(KeyValuePair<string, int> a, KeyValuePair<string, int> b)
        {
            return a.Key.CompareTo(b.Key);
        }

        protected int ComparerForSort(KeyValuePair<int, int> a, KeyValuePair<int, int> b)
        {
            return a.Key.CompareTo(b.Key);
        }

        protected int GetIndexForSort(KeyValuePair<string, int> itm)
        {
            return itm.Value;
        }

        protected int GetIndexForSort(KeyValuePair<int, int> itm)
        {
            return itm.Value;
        }

        #endregion
    }
}
