using System;
using System.Collections.Generic;
using System.Data;
namespace DAO
{
	/// <summary>
	/// This object represents the properties and methods of a Mission.
	/// </summary>
	[Serializable]
	public class Mission : DAOData.Mission
	{
		public Mission()
		{
		}
		
		public Mission(long id)
			: base(id)
		{
		}

		public Mission(long id, List<Mission.Fields> fields)
			: base(id, fields)
		{
		}
		
		/// <summary>
		/// Builds the object from an already loaded row; used by Missions when filling a
		/// collection.
		/// </summary>
		protected internal Mission(DataRow dr)
			: base(dr)
		{
		}
		
		/// <summary>
		/// The base constructors take this enum itself; Ignore is the first member.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}
		
		/// <summary>
		/// The base class keys its null and column-name dictionaries on these members.
		/// </summary>
		public enum Fields
		{
			Id,
			Id_mission,
			Id_savegame,
			Progress,
			Progress_extra,
			Completed,
			Claimed
		}
		
		public Mission(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Mission(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Mission(long id, List<Mission.Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}
		
		protected internal Mission(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}
		
		/// <summary>
		/// Gets the TableName property of the Mission class using LayerGen.
		/// </summary>
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}
		
		/// <summary>
		/// Gets the delimited TableName property of the Mission class using LayerGen.
		/// </summary>
		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Returns the update flag of the object.
		/// </summary>
		protected internal bool IsUpdate()
		{
			// True when the object was loaded from an existing record rather than created new.
			return _isUpdate;
		}
		
		/// <summary>
		/// Gets the PrimaryKeyName property of the Mission class using LayerGen.
		/// </summary>
		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
	} // End of Mission class
} // End of namespace
