/*
 * Reports whether the filter table can be queried, running a row count against it once and caching
 * the answer in a static field.
 */
using System;
using System.Data.Common;


using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;

namespace SELRIREN.CRETA.Database.XDAL.DAL
{
	public class AppFilterBase
	{
		#region ExistsFilterTable

		private static bool? _existsFilterTable;

		public static bool ExistsFilterTable
		{
			get
			{
				if (_existsFilterTable == null)
				{
					// The count is taken only while the cached value is null, so the query runs at
					// most once per successful check.
					var count = MDataAccesLayer.ExecuteScalar(MDataAccesLayer.SQLToProvider($"SELECT Count(*) FROM {MDataAccesLayer.DALTableName("App_Filter")}", null), -1);
					// Any count of zero or more means the table exists, so an empty table counts;
					// only a negative result gives false.
					_existsFilterTable = Convert.ToInt32(count) >= 0;
				}

				return _existsFilterTable.Value;
			}
		}
		#endregion

	}
}
