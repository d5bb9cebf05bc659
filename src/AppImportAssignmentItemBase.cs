/*
 * Maps one APP_IMPORTASSIGNMENT row onto an IAppImportAssignmentItem held in Entity, and every
 * column property and the change-tracking state forward to that entity. InitRead fills the
 * properties from a positional value array that follows the ColumnNames order, then marks the row
 * Unchanged. InitNew instead gives the item a fresh SUID and leaves it Detached. When saved
 * without a parent, the item picks an insert or update command from its DataRowState and runs it
 * through a lazily created AppImportAssignmentBase collection. The column-name arrays are static
 * and shared by every instance.
 */
using SELRIREN.CRETA.Database.DbEntity.Entities;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    /// <summary>
    /// This class contains all the methods and properties of a cAppImportAssignmentItem
    /// </summary>
    [Serializable]
    [TableName("APP_IMPORTASSIGNMENT", int.MaxValue)]
    public class AppImportAssignmentItemBase : DALItemBase, IDisposable, IAppImportAssignmentItem
    {

        #region | Class Members  |

    #region | Readonly Variables |

        /// <summary>
        /// Table Name
        /// </summary>
        public static string cmsTableName = "APP_IMPORTASSIGNMENT";


        /// <summary>
        /// Owner Name
        /// </summary>
        public static string cmsTableOwner = "CRETA2";


        /// <summary>
        /// The class name of this entity
        /// </summary>
        public static string cmsClassName = "AppImportassignmentItemClass";

    #endregion

        /// <summary>
        /// A collection used to save this item without a parent
        /// </summary>
        private AppImportAssignmentBase<AppImportAssignmentItemBase> _dummyParent;

        /// <summary>
        /// Column order here matches the fixed positions InitRead uses: index 0 is SUID and index
        /// 13 is USERDATE, so adding or moving a column means changing both places. The insert,
        /// update and read lists below hold the same fourteen names in the same order.
        /// </summary>
        internal static string[] ColumnNames =
        {
            "SUID",
            "ImportCalibrationSUID",
            "AssignedToSUID",
            "AssignedSoftwareSUID",
            "ProjectSUID",
            "CreatedCalibrationSUID",
            "ValuesValidated",
            "Abandoned",
            "Flags",
            "ExecutionSUID",
            "ExecutionSoftwareSUID",
            "ExecutionStatus",
            "ExecutionMessage",
            "USERDATE"
        };


        internal static string[] InsertColumnNames =
        {
            "SUID",
            "ImportCalibrationSUID",
            "AssignedToSUID",
            "AssignedSoftwareSUID",
            "ProjectSUID",
            "CreatedCalibrationSUID",
            "ValuesValidated",
            "Abandoned",
            "Flags",
            "ExecutionSUID",
            "ExecutionSoftwareSUID",
            "ExecutionStatus",
            "ExecutionMessage",
            "USERDATE"
        };


        internal static string[] UpdateColumnNames =
        {
            "SUID",
            "ImportCalibrationSUID",
            "AssignedToSUID",
            "AssignedSoftwareSUID",
            "ProjectSUID",
            "CreatedCalibrationSUID",
            "ValuesValidated",
            "Abandoned",
            "Flags",
            "ExecutionSUID",
            "ExecutionSoftwareSUID",
            "ExecutionStatus",
            "ExecutionMessage",
            "USERDATE"
        };

        internal static string[] ReadColumnNames =
        {
            "SUID",
            "ImportCalibrationSUID",
            "AssignedToSUID",
            "AssignedSoftwareSUID",
            "ProjectSUID",
            "CreatedCalibrationSUID",
            "ValuesValidated",
            "Abandoned",
            "Flags",
            "ExecutionSUID",
            "ExecutionSoftwareSUID",
            "ExecutionStatus",
            "ExecutionMessage",
            "USERDATE"
        };

        /// <summary>
        /// Empty, so every check in InitRead passes and all fourteen columns are assigned. A name
        /// put here, matched without regard to case, makes InitRead leave that property untouched.
        /// </summary>
        internal static string[] OptionalColumnNames =
        {
                  };

    #endregion

        #region | Constructors |

      
        /// <summary>
        /// Keeps the Entity initializer, so the item starts on a new AppImportAssignmentEntity.
        /// </summary>
        public AppImportAssignmentItemBase()
        {
        }

        /// <summary>
        /// Every column property and the change-tracking state then read and write through the
        /// given entity instead of a new one.
        /// </summary>
        public AppImportAssignmentItemBase(IAppImportAssignmentItem entity)
        {
            Entity = entity;
        }

        #endregion

        #region | Destructors |

        
        ~AppImportAssignmentItemBase()
        {
            // Runs Dispose with false, the value used when the call comes from the finalizer.
            Dispose(false);
        }

        #endregion

        #region | Overridden Properties |

        /// <summary>
        /// The Calculated Primary key
        /// </summary>
        /// <value>Property stub, the setter is not implemented</value>
        public override string SKValue
        {
            get
            {           
                // This table has no calculated key, so the getter always returns null and
                // GetSKValue does too.
                return null;
            }

            set { throw new NotImplementedException("Column is readonly and cannot be set!"); }
        }


        /// <summary>
        /// These properties hand back the shared static arrays themselves, so a change made through
        /// one instance's array is seen by all instances.
        /// </summary>
        public override string[] TableColumns => ColumnNames;


        public override string[] InsertTableColumns => InsertColumnNames;


        public override string[] UpdateTableColumns => UpdateColumnNames;


        public override string[] ReadTableColumns => ReadColumnNames;


        public override string TableName => cmsTableName;


        public override string TableOwner => cmsTableOwner;


        public override string ClassName => cmsClassName;


        /// <summary>
        /// Created on first use and then kept, so repeated saves without a parent reuse the same
        /// collection to build and run their commands.
        /// </summary>
        protected AppImportAssignmentBase<AppImportAssignmentItemBase> DummyParent
            => _dummyParent ?? (_dummyParent = new AppImportAssignmentBase<AppImportAssignmentItemBase>());
        #endregion

        #region | Overridden Methods |

        /// <summary>
        /// Gets the SKValue
        /// </summary>
        public override string GetSKValue()
        {
            return SKValue;
        }


        /// <summary>
        /// Sets the SKValue
        /// </summary>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }

        #endregion

        #region | Properties    |


        #region | Properties (IAppImportAssignmentItem) |

        /// <summary>
        /// Backing store for all column values and for DataRowState and HasChanged, so replacing it
        /// replaces the change-tracking state as well.
        /// </summary>
        public IAppImportAssignmentItem Entity { get; set; } = new AppImportAssignmentEntity();



        public override string SUID
        {
            get => Entity.SUID;
            // The string setters turn null into an empty string, so after assigning null the
            // property reads back as "".
            set => Entity.SUID = value ?? string.Empty;
        }

        public string ImportCalibrationSUID
        {
            get => Entity.ImportCalibrationSUID;
            set => Entity.ImportCalibrationSUID = value ?? string.Empty;
        }

        public string AssignedToSUID
        {
            get => Entity.AssignedToSUID;
            set => Entity.AssignedToSUID = value ?? string.Empty;
        }

        public string AssignedSoftwareSUID
        {
            get => Entity.AssignedSoftwareSUID;
            set => Entity.AssignedSoftwareSUID = value ?? string.Empty;
        }

        /// <summary>
        /// Filled from the column named ProjectSUID, at position 4 of the read values.
        /// </summary>
        public string PROJECTSUID
        {
            get => Entity.PROJECTSUID;
            set => Entity.PROJECTSUID = value ?? string.Empty;
        }

        public string CreatedCalibrationSUID
        {
            get => Entity.CreatedCalibrationSUID;
            set => Entity.CreatedCalibrationSUID = value ?? string.Empty;
        }

        /// <summary>
        /// Nullable, so unlike the string properties a null passes through unchanged.
        /// </summary>
        public int? ValuesValidated
        {
            get => Entity.ValuesValidated;
            set => Entity.ValuesValidated = value;
        }

        public bool Abandoned
        {
            get => Entity.Abandoned;
            set => Entity.Abandoned = value;
        }
        
        /// <summary>
        /// Holds the Flags column, at position 8 of the read values.
        /// </summary>
        public int FLAGSInt 
        {
            get => Entity.FLAGSInt;
            set => Entity.FLAGSInt = value;
        }

        public string ExecutionSUID
        {
            get => Entity.ExecutionSUID;
            set => Entity.ExecutionSUID = value ?? string.Empty;
        }

        public string ExecutionSoftwareSUID
        {
            get => Entity.ExecutionSoftwareSUID;
            set => Entity.ExecutionSoftwareSUID = value ?? string.Empty;
        }

        public int ExecutionStatus
        {
            get => Entity.ExecutionStatus;
            set => Entity.ExecutionStatus = value;
        }

        public string ExecutionMessage
        {
            get => Entity.ExecutionMessage;
            set => Entity.ExecutionMessage = value ?? string.Empty;
        }

        public override double USERDATE
        {
            get => Entity.USERDATE;
            set => Entity.USERDATE = value;
        }

        #region | Implementation of IEntityBase |

        /// <summary>
        /// Kept on Entity like the column values, so the save methods below act on the state of
        /// whichever entity is wrapped.
        /// </summary>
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

        #endregion

        #endregion

        #endregion



        #region | Methods       |

        protected override void SetModifiedValues()
        {
            // Refreshes USERDATE with the data layer's user date as a double.
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }


        /// <summary>
        /// Chooses the command from DataRowState and runs it through DummyParent. Success means
        /// exactly one affected row, so 0 or 2 rows give false. Any exception is logged as a
        /// warning and also yields false. A Detached or Unchanged row matches no case and returns
        /// false without touching the database.
        /// </summary>
        protected override bool SaveItemWithoutParent()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return DummyParent.ExecuteInsertCommand(this) == 1;

                    case DataRowState.Modified:
                        return DummyParent.ExecuteUpdateCommand(this) == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }

            catch (Exception e)
            {
                Log.Warn(e);
            }

            return false;
        }


        /// <summary>
        /// Makes the same decision as SaveItemWithoutParent but awaits the command. Exceptions from
        /// the awaited call are caught here too and give false.
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
                switch (DataRowState)
                {
                    case DataRowState.Added:
                        return await DummyParent.ExecuteInsertCommandAsync(this) == 1;

                    case DataRowState.Modified:
                        return await DummyParent.ExecuteUpdateCommandAsync(this) == 1;

                    case DataRowState.Deleted:
                        Log.Warn("CreateDeleteCommand() is no longer available for AppLovCompanyClass");
                        break;
                }
            }

            catch (Exception e)
            {
                Log.Warn(e);
            }

            return false;
        }


        public override void InitNew()
        {
            // Keeps only the bits of mbBooleanData selected by the mask 112 and clears every other
            // flag before the new one is set.
            mbBooleanData &= 112;

            mbBooleanData |= (int)(BooleanProperties.eProtected);

            // A new row gets a fresh SUID from the data layer and starts with USERDATE equal to
            // its creation date.
            SUID = MDataAccesLayer.DAL_GetSUID();
            USERDATE = CREATEDATE;

            // Detached matches no case in the save methods, so SaveItemWithoutParent returns false
            // for this item until its state is changed to Added.
            DataRowState = DataRowState.Detached;
        }


        /// <summary>
        /// values holds one row by position in ColumnNames order; for example, values[4] goes to
        /// PROJECTSUID and values[13] to USERDATE. Each slot is read with a typed helper matching
        /// the property type, and string results still pass through the setters' null-to-empty
        /// rule.
        /// </summary>
        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("ImportCalibrationSUID", StringComparison.OrdinalIgnoreCase)))
                ImportCalibrationSUID = values.Getstring(1);
            if (!OptionalColumnNames.Any(p => p.Equals("AssignedToSUID", StringComparison.OrdinalIgnoreCase)))
                AssignedToSUID = values.Getstring(2);
            if (!OptionalColumnNames.Any(p => p.Equals("AssignedSoftwareSUID", StringComparison.OrdinalIgnoreCase)))
                AssignedSoftwareSUID = values.Getstring(3);
            if (!OptionalColumnNames.Any(p => p.Equals("ProjectSUID", StringComparison.OrdinalIgnoreCase)))
                PROJECTSUID = values.Getstring(4);
            if (!OptionalColumnNames.Any(p => p.Equals("CreatedCalibrationSUID", StringComparison.OrdinalIgnoreCase)))
                CreatedCalibrationSUID = values.Getstring(5);
            if (!OptionalColumnNames.Any(p => p.Equals("ValuesValidated", StringComparison.OrdinalIgnoreCase)))
                ValuesValidated = values.GetNullableInt(6);
            if (!OptionalColumnNames.Any(p => p.Equals("Abandoned", StringComparison.OrdinalIgnoreCase)))
                Abandoned = values.Getbool(7);
            if (!OptionalColumnNames.Any(p => p.Equals("Flags", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(8);
            if (!OptionalColumnNames.Any(p => p.Equals("ExecutionSUID", StringComparison.OrdinalIgnoreCase)))
                ExecutionSUID = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("ExecutionSoftwareSUID", StringComparison.OrdinalIgnoreCase)))
                ExecutionSoftwareSUID = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("ExecutionStatus", StringComparison.OrdinalIgnoreCase)))
                ExecutionStatus = values.Getint(11);
            if (!OptionalColumnNames.Any(p => p.Equals("ExecutionMessage", StringComparison.OrdinalIgnoreCase)))
                ExecutionMessage = values.Getstring(12);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(13);


            // Resets the flags the same way InitNew does, but adds eASetForReading as well as
            // eProtected.
            mbBooleanData &= 112;

            mbBooleanData |= (int)(BooleanProperties.eProtected | BooleanProperties.eASetForReading);

            // A freshly read row counts as Unchanged, so saving it without a parent does nothing
            // until a change moves it to Modified.
            DataRowState = DataRowState.Unchanged;
        }

        #endregion
    }
}
