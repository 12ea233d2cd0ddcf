using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Mono.Data.Sqlite;

namespace DAO
{	
	/// <summary>
	/// Public concrete DAO. All loading and saving logic lives in the DAOData base class.
	/// </summary>
	[Serializable]
	public class Social_network_friend : DAOData.Social_network_friend
	{		
		/// <summary>
		/// Use this enumerator to specify concurrency. 
		/// Strict: Check that the database row is unchanged before applying updates.
		/// Ignore: Overwrite database row without checks.
		/// </summary>
		public enum ConcurrencyOptions
		{			
			Ignore,
			Strict
		}
		
		/// <summary>
		/// Enumerator used for Load-functions when only some fields are of interest.
		/// </summary>
		public enum Fields
		{
			Id,
			Youtuber_id,
			Id_savegame
		}

		/// <summary>
		/// Constructor which creates a new empty entry.
		/// </summary>
		public Social_network_friend() : base() {}
		public Social_network_friend(System.Int64 id) : base(id) {}
		/// <summary>
		/// A non-empty field list gives a partial, read-only object. Saving it requires Save(true).
		/// </summary>
		public Social_network_friend(System.Int64 id, System.Collections.Generic.List<Fields> fields) : base(id, fields) {}
		/// <summary>
		/// Used by the list class to build objects from query results without another database
		/// round trip.
		/// </summary>
		protected internal Social_network_friend(DataRow dr) : base(dr) {}

		/// <summary>
		/// Constructors with concurrency as a parameter:
		/// </summary>
		public Social_network_friend(ConcurrencyOptions concurrency) : base(concurrency) {}
		public Social_network_friend(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
		public Social_network_friend(System.Int64 id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
		protected internal Social_network_friend(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
		
		#region FlowHelpers
		public static String LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static String LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Exposes whether the next Save issues an UPDATE (true) or an INSERT (false).
		/// </summary>
		protected internal Boolean IsUpdate()
		{
			return _isUpdate;
		}

		public static String LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		#endregion FlowHelpers
	}
}
