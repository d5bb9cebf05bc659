/*
 * Provides the shared base for record classes. It tracks row state through the abstract
 * DataRowState, holds audit fields, and uses the bit field mbBooleanData, whose bit 1 backs
 * ExistsDB. State moves through a few steps: the constructor sets Detached, CheckDirty and
 * MarkAsModified move Unchanged to Modified, Delete sets Deleted, and SetSaveOK returns rows to
 * Unchanged. Save and SaveAsync either write through the subclass's SaveItemWithoutParent or,
 * after RegisterParent, hand the item to the parent list. The parent also supports FindIndex,
 * which keeps a 1-based position cached in mlIndex. Requery reloads the row through the subclass's
 * InitRead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.DbEntity.BaseInterfaces;
using SELRIREN.CRETA.Database.DbEntity.Extensions;
using SELRIREN.CRETA.Database.XDAL.connection;
using SELRIREN.CRETA.Utils.Enums;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
	/// <summary>
	///     This is the base class for all Domain classes, it holds the functionality, that repeats in all domain classes and is
	///     delivered by creta.t4 Template.
	///     Do not override or implement any of the methods! This might not work with next code generation!
	/// </summary>
	[Serializable()]
	public abstract partial class DALItemBase :
		IIndex,
		IUsercode,
		IUserdate,
		IUserserver,
		ICreatecode,
		ICreatedate,
		ICreateserver,
		ISuid,
		IEntityBase

	{
		/// <summary>
		/// FindIndex treats search results above this value as hits, and it treats an index as
		/// valid only from 1 to GetCount, so positions are 1-based.
		/// </summary>
		public const int ITEM_NOT_FOUND = 0;

		protected const int FIELD_MAX_LEN = 240;
		protected const int TEXT_MAX_LEN = 3950;

		protected int mlIndex;
		private ILog log;
		private string msUSERCODE = string.Empty;
		private double mdUSERDATE;
		private string msUSERSERVER = string.Empty;
		private string msCREATECODE = string.Empty;
		private double mdCREATEDATE;
		private string msCREATESERVER = string.Empty;
		/// <summary>
		/// This is a bit field. Bit 1 is what ExistsDB reports, and the other bits are set or kept
		/// by InitNew, InitRead, SetSaveOK and SetExistsDBInternal.
		/// </summary>
		protected int mbBooleanData;

		public abstract string ClassName { get; }

		public abstract string SKValue { get; set; }

		public abstract string GetSKValue();
		public abstract void SetSKValue(string value);

		[Browsable(false)]
		public abstract DataRowState DataRowState { get; set; }

		public abstract bool HasChanged { get; set; }
		public abstract void AcceptChanges();

		[System.ComponentModel.DataAnnotations.Key]
		public abstract string SUID { get; set; }

		protected abstract void SetModifiedValues();

		public abstract string TableName { get; }
		public abstract string[] TableColumns { get; }
		public abstract string[] InsertTableColumns { get; }
		public abstract string[] UpdateTableColumns { get; }
		public abstract string[] ReadTableColumns { get; }
		public abstract string TableOwner { get; }
		protected abstract bool SaveItemWithoutParent();
		protected abstract Task<bool> SaveItemWithoutParentAsync();
		public abstract void InitNew();
		internal abstract void InitRead(object[] values);

		public DALItemBase()
		{
			DataRowState = DataRowState.Detached;
		}

		/// <summary>
		/// Copies the values of another item into this one through their entities, as
		/// DALBase.AddItemToResult does; cbAllData is what that copy gives.
		/// </summary>
		protected void Clone(DALItemBase source, DataLayerFieldSelectEnum cloneMode)
		{
			DALItemCopier<DALItemBase>.CopyDalItemProperties(source, this);
		}

		/// <summary>
		/// This only changes the state. Whether anything is removed depends on the save path the
		/// item takes.
		/// </summary>
		public void Delete()
		{
			DataRowState = DataRowState.Deleted;
		}

		/// <summary>
		/// Doubles whose difference is below 5e-11 count as equal. For example, 1.0 against
		/// 1.00000000001 differs by 1e-11, so the item is not marked.
		/// </summary>
		protected void CheckDirty(double currentValue, double newValue)
		{
			if (currentValue == newValue)
				return;
			
			if (Math.Abs(currentValue - newValue) < 0.00000000005)
				return;

			MarkAsModified(true);
		}

		protected void CheckDirty(Int32 currentValue, Int32 newValue)
		{
			if (currentValue == newValue) return;
			MarkAsModified(true);
		}

		protected void CheckDirty(string currentValue, string newValue)
		{
			if (currentValue == newValue) return;
			MarkAsModified(true);
		}

		protected void CheckDirty(bool currentValue, bool newValue)
		{
			if (currentValue == newValue) return;
			MarkAsModified(true);
		}

		protected void CheckDirty(Byte[] currentValue, Byte[] newValue)
		{
			if (ReferenceEquals(currentValue, newValue)) return;
			if (currentValue != null && newValue != null && currentValue.SequenceEqual(newValue)) return;
			MarkAsModified(true);
		}

		protected void CheckDirty(DateTime currentValue, DateTime newValue)
		{
			if (currentValue == newValue) return;
			MarkAsModified(true);
		}

		/// <summary>
		/// Only Unchanged moves to Modified. Added, Detached and Deleted items keep their state, so
		/// a new row still takes the insert path. SetModifiedValues runs once, at that transition.
		/// </summary>
		internal void MarkAsModified(bool setModifiedValues = true)
		{
			if (DataRowState == DataRowState.Unchanged)
			{
				DataRowState = DataRowState.Modified;
				if (setModifiedValues) SetModifiedValues();
			}
		}

		/// <summary>
		///     Table Name w/ Table Owner if owner is defined.
		/// </summary>
		public string TableNameWithOwner => $"{TableOwner}.{TableName}";

		/// <summary>
		/// Only the cases that return a value produce a result, and every other index falls through
		/// to null. IsMDB and TableNameOrTableNameWithOwner look up the connection data on every
		/// call. On Oracle, an attachment item would give CREATE2-style owner text such as
		/// CRETA2.APP_ATTACHMENT.
		/// </summary>
		public object GetProperties(DataLayerPropertiesItemEnum index)
		{
			switch (index)
			{
				case DataLayerPropertiesItemEnum.IsMDB:
					return XConnection.GetConnectionData(XConnection.GetConnection()).IsMDB;

				case DataLayerPropertiesItemEnum.TableName:
					return TableName;

				case DataLayerPropertiesItemEnum.TableNameWithOwner:
					return TableNameWithOwner;

				case DataLayerPropertiesItemEnum.TableNameOrTableNameWithOwner:
					return XConnection.GetConnectionData(XConnection.GetConnection()).IsOracle
						? TableNameWithOwner
						: TableName;

				case DataLayerPropertiesItemEnum.TableOwner:
					return TableOwner;

				case DataLayerPropertiesItemEnum.BaseParent:
					break;

				case DataLayerPropertiesItemEnum.ExistsDB:
					return ExistsDB;

				case DataLayerPropertiesItemEnum.HasChanged:
					return HasChanged;

				case DataLayerPropertiesItemEnum.NextIndex:
					break;

				case DataLayerPropertiesItemEnum.blockMgrInterface:
					break;

				case DataLayerPropertiesItemEnum.Globe3DObj:
					break;

				case DataLayerPropertiesItemEnum.Doc:
					break;

				case DataLayerPropertiesItemEnum.Section:
					break;

				case DataLayerPropertiesItemEnum.SelectionObject:
					break;

				case DataLayerPropertiesItemEnum.attachComponentObject:
					break;

				case DataLayerPropertiesItemEnum.intValue:
					break;

				case DataLayerPropertiesItemEnum.doubleValue:
					break;

				case DataLayerPropertiesItemEnum.bytesValue:
					break;

				case DataLayerPropertiesItemEnum.boolValue:
					break;

				case DataLayerPropertiesItemEnum.firstGetState:
					break;

				case DataLayerPropertiesItemEnum.SupervisorMode:
					break;
			}
			return null;
		}

		public void SetProperties(DataLayerPropertiesItemEnum index, object value)
		{
			// Only ExistsDB and HasChanged can be set this way; any other index is ignored without
			// error.
			switch (index)
			{
				case DataLayerPropertiesItemEnum.ExistsDB:
					SetExistsDBInternal(value);
					break;

				case DataLayerPropertiesItemEnum.HasChanged:
					HasChanged = Convert.ToBoolean(value);
					break;
			}
		}

		/// <summary>
		///     setter method for the ExistsDB flag
		/// </summary>
		/// <param name="value"></param>
		private void SetExistsDBInternal(Object value)
		{
			// Convert.ToBoolean turns null into false, and an unchanged value returns early. Going
			// from true to false keeps bits 4 to 6, clears the rest including bit 1, and sets bits
			// 0 and 3. Going from false to true only adds bit 1.
			var newExistsDB = Convert.ToBoolean(value);
			if (newExistsDB == ExistsDB)
				return;

			if (!newExistsDB && ExistsDB)
			{
				this.mbBooleanData &= ((1 << 4) | (1 << 5) | (1 << 6));

				this.mbBooleanData |= ((1 << 0) | (1 << 3));
			}
			else if (newExistsDB && !ExistsDB)
			{
				this.mbBooleanData |= (1 << 1);
			}
		}

		/// <summary>
		///     Reads the specified row again identified by its SUIDValue.
		/// </summary>
		public bool Requery(string additionalClause = "")
		{
			// A non-empty additionalClause replaces the SUID filter completely, so it must carry
			// its own where text. Single quotes in SUID are doubled, so a'b becomes where SUID =
			// 'a''b'. Only the first row is used. If no row matches, the method returns false and
			// the item is left as it was.
			var whereClause = additionalClause;
			if (string.IsNullOrEmpty(whereClause))
				whereClause = $" where SUID = '{SUID?.Replace("'", "''")}'";
			var sql = MDataAccesLayer.CreateReadStatement(TableName, ReadTableColumns, whereClause);

			using (var cn = XConnection.GetConnection())
			{
				using (var rdr = MDataAccesLayer.OpenDataReader(cn, sql))
				{
					while (rdr.Read())
					{
						InitRead(rdr.GetValues());
						SetSaveOK();
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>Save object and its child objects to database.</summary>
		/// <param name="useCommandObject">When saving, uses the commnad object when set to true</param>
		public bool Save(bool useCommandObject = false, bool updateUserData = true)
		{
			// An Unchanged item returns true without any database work. Without a parent, the
			// write is timed and traced with a count of 1 or 0. With a parent, the parent's
			// SaveItem decides the result and no trace is written here.
			if (DataRowState == DataRowState.Unchanged)
				return true;

			if (BaseParent == null)
			{
				var startTime = DateTimeOffset.Now;
				var result = SaveItemWithoutParent();

				ISDDatabase.DALSQLTrace($"{ClassName}.Save", startTime, "", result ? 1 : 0);

				return result;
			}
			else
			{
				var result = BaseParent.SaveItem(this);
				return result;
			}
		}

		/// <summary>Save object and its child objects to database.</summary>
		/// <param name="useCommandObject">When saving, uses the commnad object when set to true</param>
		public async Task<bool> SaveAsync(bool useCommandObject = false, bool updateUserData = true)
		{
			// The parent branch calls the parent's synchronous SaveItem, so only the branch
			// without a parent actually awaits database work.
			if (DataRowState == DataRowState.Unchanged)
				return true;

			if (BaseParent == null)
			{
				var startTime = DateTimeOffset.Now;
				var result = await SaveItemWithoutParentAsync();

				ISDDatabase.DALSQLTrace($"{ClassName}.Save", startTime, "", result ? 1 : 0);

				return result;
			}
			else
			{
				var result = BaseParent.SaveItem(this);
				return result;
			}
		}

		/// <summary>
		/// A Deleted state is kept, so a deleted item is not turned back into Unchanged. HasChanged
		/// is cleared and bit 1 is set, which makes ExistsDB true.
		/// </summary>
		internal void SetSaveOK()
		{
			if (DataRowState != DataRowState.Deleted)
				DataRowState = DataRowState.Unchanged;

			HasChanged = false;
			mbBooleanData |= (1 << 1);
		}

		/// <summary>
		///     Returns a string represenation for this object.
		/// </summary>
		/// <returns>A string that describes this object</returns>
		public override string ToString()
		{
			return $"{GetType().Name}: SUID={SUID},State={DataRowState}";
		}

		/// <summary>
		/// This always returns true, so any failure in InitNew or InitRead shows up only as an
		/// exception.
		/// </summary>
		public bool Class_InitNew(int lIndex = 0)
		{
			InitNew();
			return true;
		}

		public bool Class_InitRead(object[] values, int lIndex)
		{
			InitRead(values);
			return true;
		}


		#region Dispose Implementation

		/// <summary>
		///     In case of DataAccess being in Mode of Connection Pooling,
		///     calling object is responsible to close the connection.
		///     When calling object is not responsible to close connection,
		///     dispose could be used to close the connection.
		/// </summary>
		protected IDALBase<DALItemBase> BaseParent { get; set; }

		/// <summary>
		///     To detect redundant <c>Dispose()</c> calls,
		///     set to true by <see cref="Dispose()" /> methode.
		/// </summary>
		private bool _diposed = false;

		/// <summary>
		/// Registering a parent routes Save and SaveAsync to the parent's SaveItem and lets
		/// FindIndex search the parent's list.
		/// </summary>
		public virtual void RegisterParent(IDALBase<DALItemBase> parent)
		{
			BaseParent = parent;
		}

		/// <summary>
		///     Don't override this method!
		///     Use <see cref="Dispose(bool)" /> instead.
		///     <see cref="Dispose()" /> implements the <see cref="IDisposable.Dispose" /> interface method.
		///     Method implements properly garbage collection of 'managed' (.NET) and 'unmanaged'
		///     (C-runtime allocations, and Windows GDI objects) resources.
		/// </summary>
		/// <remarks>
		///     <para>
		///         This virtual method uses the <see cref="Dispose(bool)" /> method:
		///     </para>
		///     <list type="bullet">
		///         <item>
		///             <description>
		///                 <see cref="Dispose()" /> calls <see cref="Dispose(bool)" /> passing in true
		///                 so that both managed and unmanaged resources can be disposed.
		///             </description>
		///         </item>
		///         <item>
		///             <description>
		///                 <see cref="Dispose(bool)" /> passes in disposing value to <see cref="_diposed" />
		///                 so redundant calls to <see cref="Dispose(bool)" /> are ignored.
		///             </description>
		///         </item>
		///         <item>
		///             <description>
		///                 The finalizer calls <see cref="Dispose(bool)" /> passing in false.
		///             </description>
		///         </item>
		///         <item>
		///             <description>
		///                 <see cref="Dispose(bool)" /> checks the value of the <paramref name="disposing" /> parameter
		///                 and only references managed objects if <paramref name="disposing" /> is true,
		///                 so in the cases where the finalizer calls Dispose it skips trying to
		///                 dereference managed objects, but will dereference unmanaged objects.
		///             </description>
		///         </item>
		///     </list>
		/// </remarks>
		public virtual void Dispose()
		{
			// Dispose(true) clears BaseParent, so later saves take the path without a parent.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///     Default implementation of dispose something.
		///     Set <see cref="_diposed" /> to <c>true</c>
		/// </summary>
		/// <param name="disposing">
		///     Bool flag to control if method is called from <see cref="Dispose()" /> or
		///     <c>Finalizer</c>.
		/// </param>
		/// <remarks>
		///     @overload:  virtual void Dispose(bool).
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			// The flag makes any second call do nothing.
			if (!_diposed)
			{
				if (disposing)
				{
					// Release the managed resources
					BaseParent = null;
				}

				// set the flag
				_diposed = true;
			}
		}

		/// <summary>
		///     Implements Loggin Framework.
		/// </summary>
		protected ILog Log
		{
			// The logger is created on first use for the runtime type, so messages are logged
			// under the derived class.
			get { return log ?? (log = LogManager.GetLogger(GetType())); }
		}

		#endregion Dispose Implementation

		#region Accessors and Modifiers for Fields

		/// <summary>
		/// PKValue is an alias for SUID, and FindIndex matches list entries by it.
		/// </summary>
		public string PKValue
		{
			get { return SUID; }
			set { SUID = value; }
		}

		public string GetPKValue()
		{
			return PKValue;
		}

		public void SetPKValue(string value)
		{
			PKValue = value;
		}

		public virtual string USERCODE
		{
			get { return msUSERCODE; }
			// A null value is stored as an empty string, as in the other audit string setters.
			set { msUSERCODE = value ?? string.Empty; }
		}

		public virtual double USERDATE
		{
			get { return mdUSERDATE; }
			set { mdUSERDATE = value; }
		}

		public virtual string USERSERVER
		{
			get { return msUSERSERVER; }
			set { msUSERSERVER = value ?? string.Empty; }
		}

		public virtual string CREATECODE
		{
			get { return msCREATECODE; }
			set { msCREATECODE = value ?? string.Empty; }
		}

		public virtual double CREATEDATE
		{
			get { return mdCREATEDATE; }
			set { mdCREATEDATE = value; }
		}

		public virtual string CREATESERVER
		{
			get { return msCREATESERVER; }
			set { msCREATESERVER = value ?? string.Empty; }
		}

		public DateTime GetUserDate(bool gmt = false)
		{
			return USERDATE.ToDateTime(gmt);
		}

		public void SetUserDate(DateTime value, bool gmt = false)
		{
			USERDATE = value.ToDouble(gmt);
		}

		public DateTime GetCreateDate(bool gmt = false)
		{
			return CREATEDATE.ToDateTime(gmt);
		}

		public void SetCreateDate(DateTime value, bool gmt = false)
		{
			CREATEDATE = value.ToDouble(gmt);
		}

		protected bool ExistsDB
		{
			get { return ((this.mbBooleanData & (1 << 1)) == (1 << 1)); }
		}

		public int Index
		{
			get
			{
				// Every read runs FindIndex first, so reading Index can rewrite the stored value.
				// Without a parent it is reset to 0.
				FindIndex();
				return mlIndex;
			}
			set { mlIndex = value; }
		}

		/// <summary>
		///     Indexed search of the object in the parent business entity list object.
		///     Retrieves and assigns the index of the object in the parent business entity list object.
		/// </summary>
		protected void FindIndex()
		{
			// BaseParent not set ->
			// Return missing parent index value.
			if (BaseParent == null)
				mlIndex = 0;

			// Search more efficiently by using stored index instead of worst case scenario
			// of running through the entire parent entity list.
				else if ((mlIndex <= 0) | (mlIndex > BaseParent.GetCount()))
			{
				// Invalid index -> Search for object in list and store the newly retrieved index value
				// in the index variable of the object.
				int idx = BaseParent.ExistsArray(PKValue);
				// The search result replaces mlIndex only when it is a hit. For example, with 5
				// items and mlIndex 0, a result of 3 stores 3, while a result of 0 leaves the
				// invalid 0 in place.
				if ((idx > ITEM_NOT_FOUND) & idx != mlIndex)
					mlIndex = idx;
			}
			// Efficient search possible -> Check whether object with the index exists in the parent entity list and
			// if the object found by the index matches the indexed object from business entity list 
			// by comparing with object --> Errorneous index in storage detected.
			else if (BaseParent.GetItemAt(mlIndex).PKValue != PKValue)
			{
				// Search for object in list and store the newly retrieved index value
				// in the index variable of the object.
				int idx = BaseParent.ExistsArray(PKValue);
				// This is reached when mlIndex is between 1 and the count but the item at that
				// position has a different PKValue. A hit at another position, for example 3
				// instead of 4, corrects the cache.
				if ((idx > ITEM_NOT_FOUND) & idx != mlIndex)
					mlIndex = idx;
			}
		}

		public int GetIndex()
		{
			return Index;
		}

		public void SetIndex(int value)
		{
			// The value is stored, but the next read of Index checks it again against the parent
			// list.
			Index = value;
		}

		#endregion Accessors and Modifiers for Fields
	}
}
