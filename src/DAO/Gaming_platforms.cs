using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {

	/// <summary>
	/// <para>A collection of Gaming_platform objects.</para>
	/// <para>
	/// These collections of records can be created with or without regard to concurrency issues.</para>
	/// </summary>
	[Serializable]
	public class Gaming_platforms : List<Gaming_platform> {
		readonly Gaming_platform.ConcurrencyOptions _concurrency;

		/// <summary>
		/// <para>Creates an empty collection of Gaming_platform objects with the provided concurrency setting.</para>
		/// </summary>
		/// <param name="concurrency">Specifies the condition under which the objects may be saved back to the database.</param>
		public Gaming_platforms(Gaming_platform.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
		}
		/// <summary>
		/// <para>Creates an empty collection of Gaming_platform objects with no checking for newer versions before updates.</para>
		/// </summary>
		public Gaming_platforms(){
			_concurrency = Gaming_platform.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// <para>Assuming a DataTable has been populated with data from the gaming_platform table, the Gaming_platform collection can be populated
		/// from that DataTable using this method.</para>
		/// </summary>
		/// <param name="dataRows"></param>
		protected void Load(DataRowCollection dataRows) {
			// Clearing first means a load replaces the contents instead of appending to them.
			Clear();
			foreach (DataRow dr in dataRows) {
				// Every record gets the collection's concurrency setting, fixed when the
				// collection was built.
				base.Add(new Gaming_platform(dr, _concurrency));
			}
		}

		/// <summary>
		/// When the query returns no table, the collection is left as it was, not emptied.
		/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dt = Gaming_platform.GetBySqlStatement(sql, sqlParams);
			if (dt != null) {
				Load(dt.Rows);
			}
		}
		/// <summary>
		/// A null table leaves existing items untouched; an empty table clears the collection.
		/// </summary>
		public void GetAll() {
			DataTable dt = Gaming_platform.GetAll();
			if (dt != null) {
				Load(dt.Rows);
			}
		}
	}
}
