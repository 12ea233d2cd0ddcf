/*
 * Defines the gaming_platform record type as a thin layer over DAOData.Gaming_platform, forwarding
 * every constructor unchanged to the base. It re-exposes the base's table name, delimited table
 * name and primary key under Lg-prefixed static properties, hiding base members of the same name
 * with new.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
	/// <summary>
	/// A record from the gaming_platform table.
	/// </summary>
	[Serializable]
	public class Gaming_platform : DAOData.Gaming_platform {
		public Gaming_platform() : base() {}
		public Gaming_platform(long id) : base(id) {}
		public Gaming_platform(long id, List<Fields> fields) : base(id, fields) {}
		/// <summary>
		/// The DataRow constructors are protected internal, so rows from a DataTable are turned
		/// into records inside this assembly, as Gaming_platforms.Load does.
		/// </summary>
		protected internal Gaming_platform(DataRow dr) : base(dr) {}
		public Gaming_platform(ConcurrencyOptions concurrency) : base(concurrency) {}
		public Gaming_platform(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
		public Gaming_platform(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
		protected internal Gaming_platform(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

		public static new string LgTableName {get { return LayerGenTableName; } }
		public static new string LgTableNameDelimited {get { return LayerGenTableNameDelimited; } }

		/// <summary>
		/// Exposes the base's _isUpdate flag to this assembly only.
		/// </summary>
		protected internal bool IsUpdate() {
			return _isUpdate;
		}
		public static new string LgPrimaryKeyName { get { return LayerGenPrimaryKey; }}

		public enum ConcurrencyOptions {
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Values run 0 to 13, and lists of them are passed to the base constructors that take a
		/// List&lt;Fields&gt;.
		/// </summary>
		public enum Fields {
			Id = 0,
			Anounce_date = 1,
			Launch_date = 2,
			Anounce_retire_date = 3,
			Retire_date = 4,
			Traction = 5,
			Price = 6,
			Name = 7,
			Image = 8,
			Is_mobile = 9,
			Digital_games = 10,
			Physical_games = 11,
			Platform_type = 12,
			Id_company = 13
		}
	}
}
