using System;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using IDataRecord = System.Data.IDataRecord;
using DataRowState = System.Data.DataRowState;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
    [System.Serializable]
    [TableName("APP_NODEEXPRESSIONROW", 0x7fffffff)]
    public class AppNodeExpressionRowItemBase : DALItemBase, 
		IDisposable, 
		IName, 
		IIsDeleted, 
		IDataTag, 
		IFlags, 
		IAppNodeExpressionRowItem,
		ISuid,
		IEntityBase,
		IUsercode,
		IUserdate,
		ICreatecode,
		ICreatedate
    {
		AppNodeExpressionRowBase<AppNodeExpressionRowItemBase> _dummyParent;
	                
        public override string[] TableColumns
        {
            get { return ColumnNames; }
        }
        public override string[] InsertTableColumns => InsertColumnNames;
        public override string[] UpdateTableColumns => UpdateColumnNames;
        public override string[] ReadTableColumns => ReadColumnNames;

        public override string TableName => cmsTableName;
        public override string TableOwner => cmsTableOwner;

        public override string ClassName => cmsClassName;

        protected AppNodeExpressionRowBase<AppNodeExpressionRowItemBase> DummyParent
		{
			get
			{
                return _dummyParent ?? (_dummyParent = new AppNodeExpressionRowBase<AppNodeExpressionRowItemBase>());	
			}
        }

        public IAppNodeExpressionRowItem Entity { get; set; } = new DbEntity.Entities.AppNodeExpressionRowEntity();

        public AppNodeExpressionRowItemBase()
        {
        }

        public AppNodeExpressionRowItemBase(IAppNodeExpressionRowItem entity)
        {
            Entity = entity;
        }

	    ~AppNodeExpressionRowItemBase()
        {
             Dispose(false);
        }
        public override string SUID { get => Entity.SUID; set => Entity.SUID = value ?? string.Empty; }


        public override string SKValue
        {
            get { 
                return null;
            }
            set {
                // SK is readonly, do it on your own, if needed (= PK)
                throw new NotImplementedException("Column is readonly and cannot be set!");
            }
        }

		/// <summary>
        /// Get a string representation of this obejct based on
        /// the shared key.
        /// </summary>
        /// <returns>String representation of the shared key or string.empty</returns>
        public override string GetSKValue()
        {
            return SKValue;
        }
        /// <summary>
        /// Set the string representation of the shared key on this object.
        /// </summary>
        /// <param name="value">string representation of the property</param>
        public override void SetSKValue(string value)
        {
            SKValue = value;
        }
        
        
        public string Name { get => Entity.Name; set { Entity.Name = value ?? string.Empty;} }
        
        
        public string Description { get => Entity.Description; set { Entity.Description = value ?? string.Empty;} }
        
        
        public string ExpressionFileSUID { get => Entity.ExpressionFileSUID; set => Entity.ExpressionFileSUID = value ?? string.Empty; }

        
        public int ExcelRow { get => Entity.ExcelRow; set => Entity.ExcelRow = value; }

        
        public string SoftwareExpr1 { get => Entity.SoftwareExpr1; set => Entity.SoftwareExpr1 = value ?? string.Empty; }

        
        public string SoftwareExpr2 { get => Entity.SoftwareExpr2; set => Entity.SoftwareExpr2 = value ?? string.Empty; }

        
        public string VariantExpr1 { get => Entity.VariantExpr1; set => Entity.VariantExpr1 = value ?? string.Empty; }

        
        public string VariantExpr2 { get => Entity.VariantExpr2; set => Entity.VariantExpr2 = value ?? string.Empty; }

        
        public string RevisionExpr1 { get => Entity.RevisionExpr1; set => Entity.RevisionExpr1 = value ?? string.Empty; }

        
        public string RevisionExpr2 { get => Entity.RevisionExpr2; set => Entity.RevisionExpr2 = value ?? string.Empty; }

        
        public string ValueX { get => Entity.ValueX; set => Entity.ValueX = value ?? string.Empty; }

        
        public string ValueY { get => Entity.ValueY; set => Entity.ValueY = value ?? string.Empty; }

		[Obsolete("Use 'Value' property instead")]
        public string ValueZ { get => Entity.ValueZ; set => Entity.ValueZ = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ1 { get => Entity.ValueZ1; set => Entity.ValueZ1 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ2 { get => Entity.ValueZ2; set => Entity.ValueZ2 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ3 { get => Entity.ValueZ3; set => Entity.ValueZ3 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ4 { get => Entity.ValueZ4; set => Entity.ValueZ4 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ5 { get => Entity.ValueZ5; set => Entity.ValueZ5 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ6 { get => Entity.ValueZ6; set => Entity.ValueZ6 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ7 { get => Entity.ValueZ7; set => Entity.ValueZ7 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ8 { get => Entity.ValueZ8; set => Entity.ValueZ8 = value ?? string.Empty; }

        [Obsolete("Do not use property directly")]
        public string ValueZ9 { get => Entity.ValueZ9; set => Entity.ValueZ9 = value ?? string.Empty; }

        
        public int ScoreID { get => Entity.ScoreID; set => Entity.ScoreID = value; }

        
        public string StatusSUID { get => Entity.StatusSUID; set => Entity.StatusSUID = value ?? string.Empty; }

        
        public string Comment1 { get => Entity.Comment1; set => Entity.Comment1 = value ?? string.Empty; }

        
        public string Comment2 { get => Entity.Comment2; set => Entity.Comment2 = value ?? string.Empty; }

        
        public int NumberDeliveredLastRun { get => Entity.NumberDeliveredLastRun; set => Entity.NumberDeliveredLastRun = value; }

        
        public int NumberDeliveredTotal { get => Entity.NumberDeliveredTotal; set => Entity.NumberDeliveredTotal = value; }

        
        public int NumberParseErrorLastRun { get => Entity.NumberParseErrorLastRun; set => Entity.NumberParseErrorLastRun = value; }

        
        public int NumberParseErrorTotal { get => Entity.NumberParseErrorTotal; set => Entity.NumberParseErrorTotal = value; }

        
        public int NumberExecutedLastRun { get => Entity.NumberExecutedLastRun; set => Entity.NumberExecutedLastRun = value; }

        
        public int NumberExecutedTotal { get => Entity.NumberExecutedTotal; set => Entity.NumberExecutedTotal = value; }

        
        public double LastExecuted { get => Entity.LastExecuted; set => Entity.LastExecuted = value; }

        
        public bool ISDELETED { get => Entity.ISDELETED; set => Entity.ISDELETED = value; }

        
        public string DATATAG { get => Entity.DATATAG; set => Entity.DATATAG = value ?? string.Empty; }

        
        public int FLAGSInt { get => Entity.FLAGSInt; set => Entity.FLAGSInt = value; }

        
        public override string USERCODE { get => Entity.USERCODE; set => Entity.USERCODE = value ?? string.Empty; }

        
        public override double USERDATE { get => Entity.USERDATE; set => Entity.USERDATE = value; }

        
        public override string CREATECODE { get => Entity.CREATECODE; set => Entity.CREATECODE = value ?? string.Empty; }

        
        public override double CREATEDATE { get => Entity.CREATEDATE; set => Entity.CREATEDATE = value; }        
            
		public override DataRowState DataRowState 
		{ 
            get { return Entity.DataRowState; } 
            set { Entity.DataRowState = value; } 
		}

		public override bool HasChanged 
		{ 
            get { return Entity.HasChanged; } 
            set { Entity.HasChanged = value; } 
		}

		public override void AcceptChanges() => Entity.AcceptChanges();

        /// <summary>
        /// Sets common properties like the user and usercode for all entities which need to call this method in "InitNew"
        /// </summary>
        protected override void SetModifiedValues()
        {
            USERCODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
        }
		

		/// <summary>
        /// Base method for public "Save()" and "Save(bool)" which does only save this item. Use inside arrays
        /// </summary>
        protected override bool SaveItemWithoutParent()
		{
            try
            {
				switch (DataRowState)
				{
					case DataRowState.Added:
						int addResult = DummyParent.ExecuteInsertCommand(this);
						return addResult == 1;

					case DataRowState.Modified:
						int modifyResult = DummyParent.ExecuteUpdateCommand(this);
						return modifyResult == 1;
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
        /// Base method for public "SaveAsync()" and "SaveAsync(bool)" which does only save this item. Use inside arrays
        /// </summary>
        protected override async Task<bool> SaveItemWithoutParentAsync()
        {
            try
            {
				switch (DataRowState)
				{
					case DataRowState.Added:
						int rcA = await DummyParent.ExecuteInsertCommandAsync(this);
						return rcA == 1;

					case DataRowState.Modified:
						int rcM = await DummyParent.ExecuteUpdateCommandAsync(this);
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
            mbBooleanData &= 112; // Keep Bit 6, 5, 4
            mbBooleanData |= 8;

            this.SUID = MDataAccesLayer.DAL_GetSUID();
            this.CREATEDATE = MDataAccesLayer.DAL_GetUserDateAsDouble();
            this.CREATECODE = MDataAccesLayer.DAL_GetUserCode();
            USERDATE = CREATEDATE;
            USERCODE = "=";

            DataRowState = DataRowState.Added;
        }

        internal override void InitRead(object[] values)
        {
            if (!OptionalColumnNames.Any(p => p.Equals("SUID", StringComparison.OrdinalIgnoreCase)))
                SUID = values.Getstring(0);
            if (!OptionalColumnNames.Any(p => p.Equals("Name", StringComparison.OrdinalIgnoreCase)))
                Entity.SetName_Unsafe(values.Getstring(1));
            if (!OptionalColumnNames.Any(p => p.Equals("Description", StringComparison.OrdinalIgnoreCase)))
                Entity.SetDescription_Unsafe(values.Getstring(2));
            if (!OptionalColumnNames.Any(p => p.Equals("ExpressionFileSUID", StringComparison.OrdinalIgnoreCase)))
                ExpressionFileSUID = values.Getstring(3);
            if (!OptionalColumnNames.Any(p => p.Equals("ExcelRow", StringComparison.OrdinalIgnoreCase)))
                ExcelRow = values.Getint(4);
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareExpr1", StringComparison.OrdinalIgnoreCase)))
                SoftwareExpr1 = values.Getstring(5);
            if (!OptionalColumnNames.Any(p => p.Equals("SoftwareExpr2", StringComparison.OrdinalIgnoreCase)))
                SoftwareExpr2 = values.Getstring(6);
            if (!OptionalColumnNames.Any(p => p.Equals("VariantExpr1", StringComparison.OrdinalIgnoreCase)))
                VariantExpr1 = values.Getstring(7);
            if (!OptionalColumnNames.Any(p => p.Equals("VariantExpr2", StringComparison.OrdinalIgnoreCase)))
                VariantExpr2 = values.Getstring(8);
            if (!OptionalColumnNames.Any(p => p.Equals("RevisionExpr1", StringComparison.OrdinalIgnoreCase)))
                RevisionExpr1 = values.Getstring(9);
            if (!OptionalColumnNames.Any(p => p.Equals("RevisionExpr2", StringComparison.OrdinalIgnoreCase)))
                RevisionExpr2 = values.Getstring(10);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueX", StringComparison.OrdinalIgnoreCase)))
                ValueX = values.Getstring(11);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueY", StringComparison.OrdinalIgnoreCase)))
                ValueY = values.Getstring(12);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ", StringComparison.OrdinalIgnoreCase)))
                ValueZ = values.Getstring(13);
            if (!OptionalColumnNames.Any(p => p.Equals("ScoreID", StringComparison.OrdinalIgnoreCase)))
                ScoreID = values.Getint(14);
            if (!OptionalColumnNames.Any(p => p.Equals("StatusSUID", StringComparison.OrdinalIgnoreCase)))
                StatusSUID = values.Getstring(15);
            if (!OptionalColumnNames.Any(p => p.Equals("Comment1", StringComparison.OrdinalIgnoreCase)))
                Comment1 = values.Getstring(16);
            if (!OptionalColumnNames.Any(p => p.Equals("Comment2", StringComparison.OrdinalIgnoreCase)))
                Comment2 = values.Getstring(17);
            if (!OptionalColumnNames.Any(p => p.Equals("NumberDeliveredLastRun", StringComparison.OrdinalIgnoreCase)))
                NumberDeliveredLastRun = values.Getint(18);
            if (!OptionalColumnNames.Any(p => p.Equals("NumberDeliveredTotal", StringComparison.OrdinalIgnoreCase)))
                NumberDeliveredTotal = values.Getint(19);
            if (!OptionalColumnNames.Any(p => p.Equals("NumberParseErrorLastRun", StringComparison.OrdinalIgnoreCase)))
                NumberParseErrorLastRun = values.Getint(20);
            if (!OptionalColumnNames.Any(p => p.Equals("NumberParseErrorTotal", StringComparison.OrdinalIgnoreCase)))
                NumberParseErrorTotal = values.Getint(21);
            if (!OptionalColumnNames.Any(p => p.Equals("NumberExecutedLastRun", StringComparison.OrdinalIgnoreCase)))
                NumberExecutedLastRun = values.Getint(22);
            if (!OptionalColumnNames.Any(p => p.Equals("NumberExecutedTotal", StringComparison.OrdinalIgnoreCase)))
                NumberExecutedTotal = values.Getint(23);
            if (!OptionalColumnNames.Any(p => p.Equals("LastExecuted", StringComparison.OrdinalIgnoreCase)))
                LastExecuted = values.Getdouble(24);
            ISDELETED = values.GetNoNullBool01(25,false) != 0;
            if (!OptionalColumnNames.Any(p => p.Equals("DATATAG", StringComparison.OrdinalIgnoreCase)))
                DATATAG = values.Getstring(26);
            if (!OptionalColumnNames.Any(p => p.Equals("FLAGS", StringComparison.OrdinalIgnoreCase)))
                FLAGSInt = values.Getint(27);
            if (!OptionalColumnNames.Any(p => p.Equals("USERCODE", StringComparison.OrdinalIgnoreCase)))
                USERCODE = values.Getstring(28);
            if (!OptionalColumnNames.Any(p => p.Equals("USERDATE", StringComparison.OrdinalIgnoreCase)))
                USERDATE = values.Getdouble(29);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATECODE", StringComparison.OrdinalIgnoreCase)))
                CREATECODE = values.Getstring(30);
            if (!OptionalColumnNames.Any(p => p.Equals("CREATEDATE", StringComparison.OrdinalIgnoreCase)))
                CREATEDATE = values.Getdouble(31);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ1", StringComparison.OrdinalIgnoreCase)))
                ValueZ1 = values.Getstring(32);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ2", StringComparison.OrdinalIgnoreCase)))
                ValueZ2 = values.Getstring(33);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ3", StringComparison.OrdinalIgnoreCase)))
                ValueZ3 = values.Getstring(34);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ4", StringComparison.OrdinalIgnoreCase)))
                ValueZ4 = values.Getstring(35);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ5", StringComparison.OrdinalIgnoreCase)))
                ValueZ5 = values.Getstring(36);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ6", StringComparison.OrdinalIgnoreCase)))
                ValueZ6 = values.Getstring(37);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ7", StringComparison.OrdinalIgnoreCase)))
                ValueZ7 = values.Getstring(38);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ8", StringComparison.OrdinalIgnoreCase)))
                ValueZ8 = values.Getstring(39);
            if (!OptionalColumnNames.Any(p => p.Equals("ValueZ9", StringComparison.OrdinalIgnoreCase)))
                ValueZ9 = values.Getstring(40);

            mbBooleanData &= 112; // Keep Bit 6, 5, 4
            mbBooleanData |= 10;
            AcceptChanges();
            DataRowState = DataRowState.Unchanged;
        }
        
        internal static string[] ColumnNames = new string[]
        {
			"SUID", // 0
			"Name", // 1
			"Description", // 2
			"ExpressionFileSUID", // 3
			"ExcelRow", // 4
			"SoftwareExpr1", // 5
			"SoftwareExpr2", // 6
			"VariantExpr1", // 7
			"VariantExpr2", // 8
			"RevisionExpr1", // 9
			"RevisionExpr2", // 10
			"ValueX", // 11
			"ValueY", // 12
			"ValueZ", // 13
			"ScoreID", // 14
			"StatusSUID", // 15
			"Comment1", // 16
			"Comment2", // 17
			"NumberDeliveredLastRun", // 18
			"NumberDeliveredTotal", // 19
			"NumberParseErrorLastRun", // 20
			"NumberParseErrorTotal", // 21
			"NumberExecutedLastRun", // 22
			"NumberExecutedTotal", // 23
			"LastExecuted", // 24
			"ISDELETED", // 25
			"DATATAG", // 26
			"FLAGS", // 27
			"USERCODE", // 28
			"USERDATE", // 29
			"USERSERVER", // 30
			"CREATECODE", // 31
			"CREATEDATE", // 32
			"CREATESERVER", // 33
			"ValueZ1", // 34
			"ValueZ2", // 35
			"ValueZ3", // 36
			"ValueZ4", // 37
			"ValueZ5", // 38
			"ValueZ6", // 39
			"ValueZ7", // 40
			"ValueZ8", // 41
			"ValueZ9", // 42
        };

        internal static string[] InsertColumnNames = new string[]
        {
			"SUID", // 0
			"Name", // 1
			"Description", // 2
			"ExpressionFileSUID", // 3
			"ExcelRow", // 4
			"SoftwareExpr1", // 5
			"SoftwareExpr2", // 6
			"VariantExpr1", // 7
			"VariantExpr2", // 8
			"RevisionExpr1", // 9
			"RevisionExpr2", // 10
			"ValueX", // 11
			"ValueY", // 12
			"ValueZ", // 13
			"ScoreID", // 14
			"StatusSUID", // 15
			"Comment1", // 16
			"Comment2", // 17
			"NumberDeliveredLastRun", // 18
			"NumberDeliveredTotal", // 19
			"NumberParseErrorLastRun", // 20
			"NumberParseErrorTotal", // 21
			"NumberExecutedLastRun", // 22
			"NumberExecutedTotal", // 23
			"LastExecuted", // 24
			"ISDELETED", // 25
			"DATATAG", // 26
			"FLAGS", // 27
			"USERCODE", // 28
			"USERDATE", // 29
			"USERSERVER", // 30
			"CREATECODE", // 31
			"CREATEDATE", // 32
			"CREATESERVER", // 33
			"ValueZ1", // 34
			"ValueZ2", // 35
			"ValueZ3", // 36
			"ValueZ4", // 37
			"ValueZ5", // 38
			"ValueZ6", // 39
			"ValueZ7", // 40
			"ValueZ8", // 41
			"ValueZ9", // 42
        };            

        internal static string[] UpdateColumnNames = new string[]
        {
			"SUID", // 0
			"Name", // 1
			"Description", // 2
			"ExpressionFileSUID", // 3
			"ExcelRow", // 4
			"SoftwareExpr1", // 5
			"SoftwareExpr2", // 6
			"VariantExpr1", // 7
			"VariantExpr2", // 8
			"RevisionExpr1", // 9
			"RevisionExpr2", // 10
			"ValueX", // 11
			"ValueY", // 12
			"ValueZ", // 13
			"ScoreID", // 14
			"StatusSUID", // 15
			"Comment1", // 16
			"Comment2", // 17
			"NumberDeliveredLastRun", // 18
			"NumberDeliveredTotal", // 19
			"NumberParseErrorLastRun", // 20
			"NumberParseErrorTotal", // 21
			"NumberExecutedLastRun", // 22
			"NumberExecutedTotal", // 23
			"LastExecuted", // 24
			"ISDELETED", // 25
			"DATATAG", // 26
			"FLAGS", // 27
			"USERCODE", // 28
			"USERDATE", // 29
			"USERSERVER", // 30
			"ValueZ1", // 31
			"ValueZ2", // 32
			"ValueZ3", // 33
			"ValueZ4", // 34
			"ValueZ5", // 35
			"ValueZ6", // 36
			"ValueZ7", // 37
			"ValueZ8", // 38
			"ValueZ9", // 39
        };            

        internal static string[] ReadColumnNames = new string[]
        {
			"SUID", // 0
			"Name", // 1
			"Description", // 2
			"ExpressionFileSUID", // 3
			"ExcelRow", // 4
			"SoftwareExpr1", // 5
			"SoftwareExpr2", // 6
			"VariantExpr1", // 7
			"VariantExpr2", // 8
			"RevisionExpr1", // 9
			"RevisionExpr2", // 10
			"ValueX", // 11
			"ValueY", // 12
			"ValueZ", // 13
			"ScoreID", // 14
			"StatusSUID", // 15
			"Comment1", // 16
			"Comment2", // 17
			"NumberDeliveredLastRun", // 18
			"NumberDeliveredTotal", // 19
			"NumberParseErrorLastRun", // 20
			"NumberParseErrorTotal", // 21
			"NumberExecutedLastRun", // 22
			"NumberExecutedTotal", // 23
			"LastExecuted", // 24
			"ISDELETED", // 25
			"DATATAG", // 26
			"FLAGS", // 27
			"USERCODE", // 28
			"USERDATE", // 29
			"CREATECODE", // 30
			"CREATEDATE", // 31
			"ValueZ1", // 32
			"ValueZ2", // 33
			"ValueZ3", // 34
			"ValueZ4", // 35
			"ValueZ5", // 36
			"ValueZ6", // 37
			"ValueZ7", // 38
			"ValueZ8", // 39
			"ValueZ9", // 40
        };            

        internal static string[] OptionalColumnNames = new string[]
        {
        };
        
        internal static string cmsTableName =  "APP_NODEEXPRESSIONROW";
        internal static string cmsTableOwner =  "CRETA2";
        internal static string cmsClassName =  "AppNodeExpressionRowItemC";
    }
}
