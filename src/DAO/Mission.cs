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
		/// Values are cast one-to-one to the base enum, so order must match
		/// DAOData.Mission.ConcurrencyOptions; Ignore is the first member.
		/// </summary>
		public new enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}
		
		/// <summary>
		/// Hides the base Fields enum; member order presumably mirrors the base so field lists
		/// passed to the base constructor keep their meaning.
		/// </summary>
		public new enum Fields
		{
			Id,
			Id_mission,
			Id_savegame,
			Progress,
			Progress_extra,
			Completed,
			Claimed
		}
		
		/// <summary>
		/// Each ConcurrencyOptions overload casts by numeric value, so reordering either enum
		/// silently swaps Ignore and Strict.
		/// </summary>
		public Mission(ConcurrencyOptions concurrency)
			: base((DAOData.Mission.ConcurrencyOptions)concurrency)
		{
		}

		public Mission(long id, ConcurrencyOptions concurrency)
			: base(id, (DAOData.Mission.ConcurrencyOptions)concurrency)
		{
		}

		public Mission(long id, List<Mission.Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, (DAOData.Mission.ConcurrencyOptions)concurrency)
		{
		}
		
		protected internal Mission(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, (DAOData.Mission.ConcurrencyOptions)concurrency)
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
