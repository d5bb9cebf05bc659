/*
 * Maps one row of the APP_NODEFLAVOR table to a data-access item whose column properties all
 * forward to an IAppNodeFlavorItem entity, and whose string setters turn null into an empty
 * string. A fetched row arrives as an object array in InitRead, which copies each value by its
 * fixed position and then marks the item Unchanged. InitNew instead stamps a fresh SUID and
 * creation data and marks the item Added. When the item is saved, DataRowState picks either an
 * insert or an update, run through a lazily created AppNodeFlavorBase instance, and a Deleted
 * state only logs a warning. SetModifiedValues refreshes the modifier user, server and time, and
 * static column-name arrays give the base class the columns to read, insert and update.
 */
namespace SELRIREN.CRETA.Database.XDAL.DAL
{
//----------------------Template: DAL.ItemBase.tpl----begin---------------------------
using System;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Utils.Enums;


	//------------------------------------------------------------------------------
	// APP_NODEFLAVOR
	//------------------------------------------------------------------------------
	//
    /// <summary>
    /// AppNodeflavor Item
	/// <para>Aufbereitung von Node-Flavor</para><para>KEY-Spalten: SUID</para>
    /// </summary>
    [Serializable]
    [TableName("APP_NODEFLAVOR", 2147483647)]
    public class AppNodeFlavorItemBase : DALItemBase, IDisposable, IIsDeleted, IAppNodeFlavorItem, ISuid, IEntityBase, IUsercode, IUserdate, IUserserver, ICreatecode, ICreatedate, ICreateserver
	{
		//##########---------- UserCode Start [CLASS;;;Begin] ----------##########

		//##########----------  UserCode End  [CLASS;;;Begin] ----------##########
        private AppNodeFlavorBase<AppNodeFlavorItemBase> _dummyParent;

        /// <summary>
        /// 16 Member-Variables/Columns
        /// </summary>
        public override string[] TableColumns => ColumnNames;

   		/// <summary>
        /// 16 Member-Variables/Columns
        /// </summary>
        public override string[] InsertTableColumns => InsertColumnNames;

   		/// <summary>
        /// 13 Member-Variables/Columns
        /// </summary>
        public override string[] UpdateTableColumns => UpdateColumnNames;

  		/// <summary>
        /// 16 Member-Variables/Columns
        /// </summary>
        public override string[] ReadTableColumns => ReadColumnNames;

        /// <summary>
        /// Name of the database table
        /// </summary>
        public override string TableName
        {
            // Returns the static cmsTableName field, so every instance of this type reports the
            // same table no matter which entity it wraps.
            get { return cmsTableName; }
        }

        /// <summary>
        /// Owner of the database table
        /// </summary>
        public override string TableOwner
        {
            // Comes from the static cmsTableOwner field, which is shared by all instances like the
            // table name.
            get { return cmsTableOwner; }
        }

        /// <summary>
        /// Name of the item class
        /// </summary>
        public override string ClassName
        {
            // Returns the static cmsClassName string rather than the CLR type name, so the
            // reported class name differs from this type's own name, AppNodeFlavorItemBase.
            get { return cmsClassName; }
        }

		//##########----------  NewMethodPrototyps [CLASS;;;Begin] ----------##########

		//##########----------  UserCode End  [CLASS;;;Begin] ----------##########

		/// <summary>
        /// <b>ClassDescription</b>
        /// <para>ItemBaseClass for 'AppNodeFlavorItemClass'</para>
        /// Replacement for <see cref="AppNodeFlavor"/>/<see cref="AppNodeFlavorItem"/>
		/// </summary>
		public AppNodeFlavorItemBase()
		{
			//##########----------  Enter UserCode for CLASS; ctor;PreInitComponent;Begin ----------##########

			//##########----------  UserCode End   for CLASS; ctor;PreInitComponent;Begin; ----------##########
		}

		/// <summary>
        /// <b>ClassDescription</b>
        /// <para>ItemBaseClass for 'AppNodeFlavorItemClass'</para>
        /// Replacement for <see cref="AppNodeFlavor"/>/<see cref="AppNodeFlavorItem"/>
		/// </summary>
		/// <param name="entity">The entity</param>
        public AppNodeFlavorItemBase(IAppNodeFlavorItem entity) : this()
        {
            // Runs after this(), so the given entity replaces the default AppNodeFlavorEntity from
            // the property initializer. Only the reference is stored, so every column property
            // afterwards reads and writes the caller's object directly.
            Entity = entity;
			//##########----------  Enter UserCode for CLASS; ctor;InitComponent;Begin ----------##########

			//##########----------  UserCode End   for CLASS; ctor;InitComponent;Begin; ----------##########
		}
        /// <summary>
        /// The initializer gives the parameterless constructor an empty entity to write into. If
        /// Entity is later set to null, every column accessor below throws a
        /// NullReferenceException, because none of them checks for null.
        /// </summary>
        public IAppNodeFlavorItem Entity { get; set; } = new AppNodeFlavorEntity();

		/// <summary>
		/// Passes false, which in the standard dispose pattern marks a call from the finalizer,
		/// where other managed objects must not be touched.
		/// </summary>
		~AppNodeFlavorItemBase()
		{
			Dispose(false);
		}
        //##########----------  Enter UserCode for CLASS; PropertyCode;Begin ----------##########

		//##########----------  UserCode End   for CLASS; PropertyCode;Begin; ----------##########
		/// <summary>
		/// Defines the class ParentDummy, which is necessary to use non-static DAL-functions 
		/// like <c>ExecuteInsertCommand(DALBase dalBase)</c>
		/// </summary>
		protected AppNodeFlavorBase<AppNodeFlavorItemBase> DummyParent => _dummyParent ?? (_dummyParent = new AppNodeFlavorBase<AppNodeFlavorItemBase>());
		#region SPECIFIC COLUMNS



            /// <summary>
            /// <b>SUID</b> (Surrogate-Unique-ID (KEY))<br />
		    /// Recorduuid<para>Dispname: 'SUID'</para><para>Comment:  Aufbereitung von Node-Flavor
            /// KEY-Spalten: SUIDAufbereitung von Node-Flavor</para>
            /// </summary>
            public override string SUID
            {
                get => Entity.SUID;
                // A null value is stored as String.Empty, so after SUID = null a read returns ""
                // and not null. Every string column setter below follows the same rule, while the
                // bool and double setters pass their values through unchanged.
                set => Entity.SUID = value ?? String.Empty;
            }

		// KEYs of 'APP_NODEFLAVOR' [1] KeyName: 'Aufbereitung von Node-Flavor

            /// <summary>
            /// <b>SKValue</b> (Surrogate-Key)<br />
		    /// Calculates the combined SK-value for all columns of the SK.
            /// <para>Property maps to including Column(s): SUID</para>
		    /// <para>Combined value of all SK-columns, whereat each column-value is seperaterd by '|'</para>
            /// <para>Dispname: 'SKValue'</para><para>Comment:  Recorduuid</para>
            /// </summary>
		    public override string SKValue
		    {
			    get	{ return null;
				
		    }
		    set => throw new NotImplementedException("Column is readonly and cannot be set!");
        
		    }

            /// <summary>
            /// <para>Get the combined SK-value for all columns of the SK.</para>
            /// </summary>
		    public override string GetSKValue()
		    {
                return SKValue;
		    }

            /// <summary>
            /// <para>Sets the combined SK for the given value, whereat each column-value is seperaterd by '|'</para>
            /// </summary>
		    /// <param name="value">SKValue of type System.String to split</param>
            public override void SetSKValue(string value)
            {
				SKValue = value;
		    }
            /// <summary>
            /// <b>NodeSUID</b> (Surrogate-Unique-ID)<br />
		    /// Recordkey APP_NODE<para>Dispname: 'NodeSUID'</para><para>Comment:  Aufbereitung von Node-Flavor
            /// KEY-Spalten: SUIDAufbereitung von Node-Flavor</para>
            /// </summary>
            public string NodeSUID
            {
                get => Entity.NodeSUID;
                // Holds a key value copied into the entity as given. Nothing here checks that it
                // refers to an existing record.
                set => Entity.NodeSUID = value ?? String.Empty;
            }

            /// <summary>
            /// <b>EmpSUID</b> (Surrogate-Unique-ID)<br />
		    /// Source-Value Empflavor<para>Dispname: 'EmpSUID'</para><para>Comment:  Source-Value Empflavor</para>
            /// </summary>
            public string EmpSUID
            {
                get => Entity.EmpSUID;
                set => Entity.EmpSUID = value ?? String.Empty;
            }

            /// <summary>
            /// <b>ValuePart1</b><br />
		    /// Result-Value for Part 1<para>Dispname: 'ValuePart1'</para><para>Comment:  Result-Value for Part 1</para>
            /// </summary>
            public string ValuePart1
            {
                get => Entity.ValuePart1;
                set => Entity.ValuePart1 = value ?? String.Empty;
            }

            /// <summary>
            /// <b>ValuePart2</b><br />
		    /// Result-Value for Part 2<para>Dispname: 'ValuePart2'</para><para>Comment:  Result-Value for Part 2</para>
            /// </summary>
            public string ValuePart2
            {
                get => Entity.ValuePart2;
                set => Entity.ValuePart2 = value ?? String.Empty;
            }

            /// <summary>
            /// <b>ValuePart3</b><br />
		    /// Result-Value for Part 3<para>Dispname: 'ValuePart3'</para><para>Comment:  Result-Value for Part 3</para>
            /// </summary>
            public string ValuePart3
            {
                get => Entity.ValuePart3;
                set => Entity.ValuePart3 = value ?? String.Empty;
            }

            /// <summary>
            /// <b>ValuePart4</b><br />
		    /// Result-Value for Part 4<para>Dispname: 'ValuePart4'</para><para>Comment:  Result-Value for Part 4</para>
            /// </summary>
            public string ValuePart4
            {
                get => Entity.ValuePart4;
                set => Entity.ValuePart4 = value ?? String.Empty;
            }

            /// <summary>
            /// <b>ISDELETED</b><br />
		    /// SELRIREN-Files Delete-Flag<para>Dispname: 'ISDELETED'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-FILESDELETE'</para><para>Comment:  SELRIREN-Files Delete-Flag</para>
            /// </summary>
            public bool ISDELETED
            {
                get => Entity.ISDELETED;
                // Unlike the string columns, this setter needs no null handling, because a bool
                // cannot be null. InitRead fills it with a different reader than the other
                // columns.
                set => Entity.ISDELETED = value;
            }

            /// <summary>
            /// <b>ProjectSUID</b> (Surrogate-Unique-ID)<br />
		    /// Project-SUID<para>Dispname: 'ProjectSUID'</para><para>Comment:  Project-SUID</para>
            /// </summary>
            public string ProjectSUID
            {
                get => Entity.ProjectSUID;
                set => Entity.ProjectSUID = value ?? String.Empty;
            }

            /// <summary>
            /// <b>NodeTypeSUID</b>
            /// <para>Recordkey APP_NODETYPE</para>
            /// <para>Dispname: 'NodeTypeSUID'</para><para>Comment:  Recordkey APP_NODETYPE</para>
            /// </summary>
            public string NodeTypeSUID
            {
                get => Entity.NodeTypeSUID;
                set => Entity.NodeTypeSUID = value ?? String.Empty;
            }

		#endregion


		#region GENERAL COLUMNS




            /// <summary>
            /// <b>USERCODE</b> (Modified by) <br />
		    /// Mutationscode<para>Dispname: 'Mutationscode'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-USERCODE'</para><para>Comment:  Mutationscode</para>
            /// </summary>
            public override string USERCODE
            {
                get => Entity.USERCODE;
                set => Entity.USERCODE = value ?? String.Empty;
            }

            /// <summary>
            /// <b>USERDATE</b> (Modified date) <br />
		    /// Mutationszeitpunkt<para>Dispname: 'Mutationszeitpunkt'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-USERDATE'</para><para>Comment:  Mutationszeitpunkt</para><para>Min/Max-Value '0.0'-'max'</para>
            /// </summary>
            public override double USERDATE
            {
                get => Entity.USERDATE;
                // Stores the timestamp as a double. InitNew and SetModifiedValues fill it from
                // DAL_GetUserDateAsDouble, and InitRead fills it from the row through Getdouble,
                // so all three paths write the same numeric type.
                set => Entity.USERDATE = value;
            }

            /// <summary>
            /// <b>USERSERVER</b> (Server) <br />
		    /// Mutationsserver<para>Dispname: 'Mutationsserver'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-USERSERVER'</para><para>Comment:  Mutationsserver</para>
            /// </summary>
            public override string USERSERVER
            {
                get => Entity.USERSERVER;
                set => Entity.USERSERVER = value ?? String.Empty;
            }

            /// <summary>
            /// <b>CREATECODE</b> (Owner) <br />
		    /// Createcode<para>Dispname: 'Createcode'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-CREATECODE'</para><para>Comment:  Createcode</para>
            /// </summary>
            public override string CREATECODE
            {
                get => Entity.CREATECODE;
                set => Entity.CREATECODE = value ?? String.Empty;
            }

            /// <summary>
            /// <b>CREATEDATE</b> (Creation date) <br />
		    /// Create date<para>Dispname: 'Create date'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-CREATEDATE'</para><para>Comment:  Create date</para><para>Min/Max-Value '0.0'-'max'</para>
            /// </summary>
            public override double CREATEDATE
            {
                get => Entity.CREATEDATE;
                // Set once by InitNew and read back from the row by InitRead. SetModifiedValues
                // leaves it alone, so later updates keep the creation time.
                set => Entity.CREATEDATE = value;
            }

            /// <summary>
            /// <b>CREATESERVER</b> (Creation server) <br />
		    /// Servername<para>Dispname: 'Servername'</para>
            /// <para>SELRIREN-Globalsdynver: 'SELRIREN-CREATESERVER'</para><para>Comment:  Servername</para>
            /// </summary>
            public override string CREATESERVER
            {
                get => Entity.CREATESERVER;
                set => Entity.CREATESERVER = value ?? String.Empty;
            }
		#endregion

		#region IEntityBase

        /// <summary>
        /// Current System.Data.DataRowState of Row
        /// </summary>
        public override System.Data.DataRowState DataRowState
        {
            // The state lives on the entity and not on this item, so replacing Entity also
            // replaces the state that SaveItemWithoutParent switches on.
            get => Entity.DataRowState;
            set => Entity.DataRowState = value;
        }

        /// <summary>
        /// Gets or sets flag wether this AppNodeFlavorItemClass has changed.
        /// Any changes to columns, whether real columns, localized columns or custom columns that do not relate
        /// to the underlying data source have no effect on the value of the HasChanged property
        /// </summary>
        /// <remarks>
        /// Setting this property will modify this AppNodeFlavorItemClass instance! This can be useful if you want to force
        /// the DataRowState into a certain state! Please see also <see cref="DbEntity.BaseInterfaces.IEntityBase.DataRowState"/>
        /// </remarks>
        public override bool HasChanged
        {
            get => Entity.HasChanged;
            // Forwarded to the entity as well. Setting it directly can put the row into a forced
            // state without changing any column.
            set => Entity.HasChanged = value;
        }

        /// <summary>
        /// Performs a row commit, i.e. the row modifications are considered final. 
        /// Afterwards this entity array has no changes and returns <c>false</c> when 
        /// quering for changes. This also influences the value of the <see cref="DALItemBase.DataRowState"/>.
        /// </summary>
        public override void AcceptChanges() => Entity.AcceptChanges();

        #endregion

        /// <summary>
        /// Reevaluates some properties, e.g. SUID of Node for an UPDATE
        /// </summary>
        protected override void SetModifiedValues()
        {
	        // Only the modifier fields are refreshed here, and the CREATE fields are left as they
	        // are. This matches UpdateColumnNames, which lists 13 columns and leaves out
	        // CREATECODE, CREATEDATE and CREATESERVER, so an update does not send the creation
	        // data.
	        USERCODE = MDataAccesLayer.DAL_GetUserCode(); // [SELRIREN-Default] a) If [SELRIREN-USERCODE] in definition-file 
	        // The server is fetched the same way as in InitNew, which writes the result into
	        // CREATESERVER instead.
	        USERSERVER = MDataAccesLayer.DAL_GetUserServer(""); // [SELRIREN-Default] a) If [SELRIREN-USERSERVER] in definition-file 	        
	        // Each modification call asks for a new timestamp, so USERDATE moves on past
	        // CREATEDATE once the item is modified and saved.
	        USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble(); // [SELRIREN-Default] a) If [SELRIREN-USERDATE] in definition-file	        
        }

		/// <summary>
        /// Writes the record to the database table.
        /// Called from dalBase.SaveItem();
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            // The try covers both command paths, so an exception raised while inserting or
            // updating is logged and turned into a false result instead of reaching the caller.
            try
            {
                // Only Added and Modified send a command. Unchanged and Detached match no case,
                // leave the switch and return false.
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Added:
						// The insert counts as successful only if the command reports exactly one
						// affected row. For example, a result of 0 or of 2 both give false.
						var resInsert = DummyParent.ExecuteInsertCommand(this);
                        return resInsert == 1;
                    case System.Data.DataRowState.Modified:
						// Same rule as the insert: the update must report exactly one row. If no
						// row matches the item's key, the result is 0 and the method returns
						// false.
						var resUpdate = DummyParent.ExecuteUpdateCommand(this);
                        return resUpdate == 1;
					case System.Data.DataRowState.Deleted:
						// No delete command is sent for this state. After the warning, control
						// leaves the switch and the method returns false.
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
		                break;
				}
            }
            catch (Exception ex)
            {
                // The exception is logged at warn level and swallowed. The caller gets the same
                // false as for an unchanged or deleted item and cannot tell the cases apart from
                // the return value.
                Log.Warn(ex);
            }
            // Reached for Unchanged, Detached or Deleted items, and after any caught exception.
            return false;
        }

        /// <summary>
        /// Writes the record to the database table async.
        /// Called from dalBase.SaveItem();
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            // Because the awaits sit inside the try, an exception from a faulted insert or update
            // task is rethrown here and caught by the handler below, just as in the synchronous
            // version.
            try
            {
                switch (DataRowState)
                {
                    case System.Data.DataRowState.Added:
						// The awaited result must equal exactly 1, the same success rule as the
						// synchronous insert.
						var resInsert =await DummyParent.ExecuteInsertCommandAsync(this);
                        return resInsert == 1;
                    case System.Data.DataRowState.Modified:
						var resUpdate = await DummyParent.ExecuteUpdateCommandAsync(this);
                        return resUpdate == 1;
					case System.Data.DataRowState.Deleted:
						// Matches the synchronous Deleted branch: it logs a warning, sends no
						// command and returns false.
						Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
						break;
				}
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the returned task completes with false
                // instead of faulting.
                Log.Warn(ex);
            }
            return false;
        }


        /// <summary>
        /// Usually used in combination with dalBase.Add(); dalBase.SaveItem();
        /// Initializes this item by invoking a new stored procedure call for
        /// getting a propper SUID, CreateDate, CreateCode, Version, URowID, etc. from
        /// the system sequence and the database's system date
        /// </summary>
        public override void InitNew()
        {
            // 112 is 64 + 32 + 16, so this keeps only those three bits and clears all others; the
            // next line then sets bit 8. For example, a prior value of 127 becomes 112 and then
            // 120.
            mbBooleanData &= 112;
	        mbBooleanData |= 8;
	        // Each call to InitNew draws a new SUID, so calling it twice on one item gives the
	        // item a different key the second time.
	        SUID = MDataAccesLayer.DAL_GetSUID(); // [SELRIREN-Default] a) If [SELRIREN-SUID] in definition-file 	        
	        // The date is fetched only once and then copied into USERDATE below, so on a new item
	        // the creation and modification timestamps are exactly equal.
	        CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble(); // [SELRIREN-Default] a) If [SELRIREN-CREATEDATE] in definition-file	        
	        CREATECODE = MDataAccesLayer.DAL_GetUserCode(); // [SELRIREN-Default] a) If [SELRIREN-CREATECODE] in definition-file 	        
	        // The creation server is fetched the same way SetModifiedValues fetches USERSERVER.
	        CREATESERVER = MDataAccesLayer.DAL_GetUserServer(""); // [SELRIREN-Default] a) If [SELRIREN-CREATESERVER] in definition-file 	        
	        USERDATE = CREATEDATE; // [SELRIREN-Default] aa) USERDATE initially to CREATEDATE	        
	        // USERCODE and USERSERVER get the literal "=" instead of the current user and server.
	        // The real creator is in CREATECODE and CREATESERVER, and SetModifiedValues overwrites
	        // these two fields with real values when it runs.
	        USERCODE = "="; // [SELRIREN-Default] aa)USERCODE initially to "="        
	        USERSERVER = "="; // [SELRIREN-Default] aa) USERSERVER initially to "="
            // Set after all column assignments, so the item ends up Added whatever the setters did
            // to the entity's state. As a result, SaveItemWithoutParent takes the insert branch.
            DataRowState = System.Data.DataRowState.Added;
        }

        /// <summary>
		/// Initializes an already read 'AppNodeFlavorItemClass' for MoveNext processing, i.e. fills its variables with data
		/// and resets registered changes and MODIFIED_PROPS afterwards
        /// (see <seealso cref="AppNodeFlavorItemBase.InitRead(object[] values)"/> called in <see cref="AppNodeFlavorBase.SetRecordData(System.Data.DataRow)"/>
		/// </summary>
		internal override void InitRead(object[] values)
        {
            // Each column is read by a fixed index that matches its position in ColumnNames and
            // ReadColumnNames (SUID 0 through CREATESERVER 15). A column is skipped only if
            // OptionalColumnNames contains its name, compared without regard to case. That array
            // is empty, so every guarded column is read. If "nodesuid" were listed, for example,
            // index 1 would be skipped and NodeSUID would keep its earlier value.
            if (!OptionalColumnNames.Any(p=>p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
            {
                // Assigning through the properties means a null string from the reader becomes ""
                // before it reaches the entity.
                SUID = DbReaderExtension.Getstring(values, 0); // [SELRIREN-Default] b) Else [SELRIREN-SUID] not in definition-file file with index 0	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("NodeSUID", StringComparison.OrdinalIgnoreCase)))
            {
                NodeSUID = DbReaderExtension.Getstring(values, 1); // [SELRIREN-Default] b) Else [SELRIREN-NODESUID] not in definition-file file with index 1	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("EmpSUID", StringComparison.OrdinalIgnoreCase)))
            {
                EmpSUID = DbReaderExtension.Getstring(values, 2); // [SELRIREN-Default] b) Else [SELRIREN-EMPSUID] not in definition-file file with index 2	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("ValuePart1", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart1 = DbReaderExtension.Getstring(values, 3); // [SELRIREN-Default] b) Else [SELRIREN-VALUEPART1] not in definition-file file with index 3	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("ValuePart2", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart2 = DbReaderExtension.Getstring(values, 4); // [SELRIREN-Default] b) Else [SELRIREN-VALUEPART2] not in definition-file file with index 4	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("ValuePart3", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart3 = DbReaderExtension.Getstring(values, 5); // [SELRIREN-Default] b) Else [SELRIREN-VALUEPART3] not in definition-file file with index 5	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("ValuePart4", StringComparison.OrdinalIgnoreCase)))
            {
                ValuePart4 = DbReaderExtension.Getstring(values, 6); // [SELRIREN-Default] b) Else [SELRIREN-VALUEPART4] not in definition-file file with index 6	            
            }
            // ISDELETED has no optional-column guard, so index 7 is always read. The reader's
            // result is compared with 0: for example, 1 gives true and 0 gives false.
            ISDELETED = DbReaderExtension.GetNoNullBool01(values, 7,false) != 0 ; // [SELRIREN-Default] b) Else [SELRIREN-ISDELETED] not in definition-file file with index 7	        
            if (!OptionalColumnNames.Any(p=>p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
            {
                ProjectSUID = DbReaderExtension.Getstring(values, 8); // [SELRIREN-Default] b) Else [SELRIREN-PROJECTSUID] not in definition-file file with index 8	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("NodeTypeSUID", StringComparison.OrdinalIgnoreCase)))
            {
                NodeTypeSUID = DbReaderExtension.Getstring(values, 9); // [SELRIREN-Default] b) Else [SELRIREN-NODETYPESUID] not in definition-file file with index 9	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
            {
                USERCODE = DbReaderExtension.Getstring(values, 10); // [SELRIREN-Default] b) Else [SELRIREN-USERCODE] not in definition-file file with index 10	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
            {
                // The two date columns use Getdouble, matching the double type of USERDATE and
                // CREATEDATE.
                USERDATE = DbReaderExtension.Getdouble(values, 11); // [SELRIREN-Default] b) Else [SELRIREN-USERDATE] not in definition-file file with index 11	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("USERSERVER", StringComparison.OrdinalIgnoreCase)))
            {
                USERSERVER = DbReaderExtension.Getstring(values, 12); // [SELRIREN-Default] b) Else [SELRIREN-USERSERVER] not in definition-file file with index 12	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
            {
                CREATECODE = DbReaderExtension.Getstring(values, 13); // [SELRIREN-Default] b) Else [SELRIREN-CREATECODE] not in definition-file file with index 13	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
            {
                // This restores the stored creation time, which InitNew would otherwise generate
                // fresh.
                CREATEDATE = DbReaderExtension.Getdouble(values, 14); // [SELRIREN-Default] b) Else [SELRIREN-CREATEDATE] not in definition-file file with index 14	            
            }
            if (!OptionalColumnNames.Any(p=>p.Equals("CREATESERVER", StringComparison.OrdinalIgnoreCase)))
            {
                CREATESERVER = DbReaderExtension.Getstring(values, 15); // [SELRIREN-Default] b) Else [SELRIREN-CREATESERVER] not in definition-file file with index 15	            
            }
            //##########---------- UserCode Start [CLASS;;;Read] ----------##########

            //##########----------  UserCode End  [CLASS;;;Read] ----------##########
			mbBooleanData &= 112;
	        // After the same mask with 112, this sets bits 2 and 8 (10 = 8 + 2), whereas InitNew
	        // sets only bit 8. For example, a prior value of 0 becomes 10 here and 8 in InitNew.
	        mbBooleanData |= 10;

            // Clears the change tracking that the assignments above recorded, so values loaded
            // from the row are not treated as edits. The item is then forced to Unchanged, so
            // saving it without further changes sends no command and returns false.
            AcceptChanges();
            DataRowState = System.Data.DataRowState.Unchanged;
        }
        //##########----------  Enter UserCode for CLASS; PropertyCode;End ----------##########

//##########----------  UserCode End   for CLASS; PropertyCode;End; ----------##########

    #region MemberVariables

            /// <summary>
            /// See <seealso cref="AppNodeFlavorItemBase.TableColumns"/>, <seealso cref="AppNodeFlavorItemBase.InsertTableColumns"/>,
            /// <seealso cref="AppNodeFlavorItemBase.UpdateTableColumns"/>, <seealso cref="AppNodeFlavorItemBase.ReadTableColumns"/>
            /// </summary>
            internal static string[] ColumnNames = {"SUID"  ,"NodeSUID"  ,"EmpSUID"  ,"ValuePart1"  ,"ValuePart2"  ,"ValuePart3"  ,"ValuePart4"  ,"ISDELETED"  ,"ProjectSUID"  ,"NodeTypeSUID"  ,"USERCODE"  ,"USERDATE"  ,"USERSERVER"  ,"CREATECODE"  ,"CREATEDATE"  ,"CREATESERVER"};
            /// <summary>
            /// See <seealso cref="AppNodeFlavorItemBase.TableColumns"/>, <seealso cref="AppNodeFlavorItemBase.InsertTableColumns"/>,
            /// <seealso cref="AppNodeFlavorItemBase.UpdateTableColumns"/>, <seealso cref="AppNodeFlavorItemBase.ReadTableColumns"/>
            /// </summary>
            internal static string[] InsertColumnNames = {"SUID"  ,"NodeSUID"  ,"EmpSUID"  ,"ValuePart1"  ,"ValuePart2"  ,"ValuePart3"  ,"ValuePart4"  ,"ISDELETED"  ,"ProjectSUID"  ,"NodeTypeSUID"  ,"USERCODE"  ,"USERDATE"  ,"USERSERVER"  ,"CREATECODE"  ,"CREATEDATE"  ,"CREATESERVER"};
            /// <summary>
            /// See <seealso cref="AppNodeFlavorItemBase.TableColumns"/>, <seealso cref="AppNodeFlavorItemBase.InsertTableColumns"/>,
            /// <seealso cref="AppNodeFlavorItemBase.UpdateTableColumns"/>, <seealso cref="AppNodeFlavorItemBase.ReadTableColumns"/>
            /// </summary>
            internal static string[] UpdateColumnNames = {"SUID"  ,"NodeSUID"  ,"EmpSUID"  ,"ValuePart1"  ,"ValuePart2"  ,"ValuePart3"  ,"ValuePart4"  ,"ISDELETED"  ,"ProjectSUID"  ,"NodeTypeSUID"  ,"USERCODE"  ,"USERDATE"  ,"USERSERVER"};
            /// <summary>
            /// See <seealso cref="AppNodeFlavorItemBase.TableColumns"/>, <seealso cref="AppNodeFlavorItemBase.InsertTableColumns"/>,
            /// <seealso cref="AppNodeFlavorItemBase.UpdateTableColumns"/>, <seealso cref="AppNodeFlavorItemBase.ReadTableColumns"/>
            /// </summary>
            internal static string[] ReadColumnNames = {"SUID"  ,"NodeSUID"  ,"EmpSUID"  ,"ValuePart1"  ,"ValuePart2"  ,"ValuePart3"  ,"ValuePart4"  ,"ISDELETED"  ,"ProjectSUID"  ,"NodeTypeSUID"  ,"USERCODE"  ,"USERDATE"  ,"USERSERVER"  ,"CREATECODE"  ,"CREATEDATE"  ,"CREATESERVER"};
            /// <summary>
            /// Columns that are optional and not always available while fetching data through stored procedures
            /// </summary>
            internal static string[] OptionalColumnNames = {};


            /// <summary>
            /// A static, writable field shared by all instances, returned by TableName. Changing it
            /// affects every item of this type at once.
            /// </summary>
            internal static string cmsTableName = @"APP_NODEFLAVOR";
            /// <summary>
            /// The schema owner string returned by TableOwner, shared by all instances in the same
            /// way.
            /// </summary>
            internal static string cmsTableOwner = @"CRETA2";
            /// <summary>
            /// The name that ClassName reports. It is kept separate from the CLR type name.
            /// </summary>
            internal static string cmsClassName = @"AppNodeFlavorItemClass";

            #endregion
		#region Custom Code
		//##########----------  NewVariablesCode  [CLASS;COMMAN;;Begin] ----------##########

		//##########----------   UserCode End    [CLASS;COMMAN;;Begin] ----------##########

		//##########----------  Enter UserCode for CLASS;CommonCode;Begin ----------##########

		//##########----------  UserCode End   for CLASS;CommonCode;Begin; ----------##########

		//##########----------  Enter UserCode for CLASS;CommonCode;End ----------##########

		//##########----------  UserCode End   for CLASS;CommonCode;End; ----------##########
	      #endregion
	}
//----------------------Template: DAL.ItemBase.tpl-----end----------------------------
}
