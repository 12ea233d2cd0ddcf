/*
 * Wraps the DAOData.Course_state base class in a serializable type that forwards every constructor
 * to it. It republishes the base class's LayerGen table name, delimited table name and primary key
 * name as public static properties.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[Serializable]
	public class Course_state : DAOData.Course_state
	{
		public Course_state() : base() {}
		public Course_state(long id) : base(id) {}
		public Course_state(long id, List<Course_state.Fields> fields) : base(id, fields) {}
		/// <summary>
		/// Protected internal so that Course_states.Load, in the same assembly, can build objects
		/// straight from returned rows.
		/// </summary>
		protected internal Course_state(DataRow dr) : base(dr) {}
		
		public Course_state(ConcurrencyOptions concurrency) : base(concurrency) {}
		public Course_state(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
		public Course_state(long id, List<Course_state.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
		protected internal Course_state(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
		
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}
		
		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}
		
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		
		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		
		/// <summary>
		/// Course_states uses Ignore unless a concurrency option is passed to its constructor.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}
		
		/// <summary>
		/// The list constructors take these values to name the fields they pass to the base class.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_savegame = 1,
			Course_type = 2,
			Progress = 3,
			Done = 4,
			Id_youtuber = 5
		}
	}
}
