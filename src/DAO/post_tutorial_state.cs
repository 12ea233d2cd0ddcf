using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DAO;
using DAOData;

namespace DAO
{
	// ***********************************************************************
	// The DAO class uses the data access layer to set properties corresponding
	// to the columns and rows in the database tables
	// ***********************************************************************
	[Serializable]
	public class Post_tutorial_state : DAOData.Post_tutorial_state
	{
		#region Players Code
		// "Empty" constructor. Can use this if you want to create an 
		// object and set properties later without querying for the data first
		public Post_tutorial_state() : base()
		{
		}

		// This constructor fills in all fields of the row with the given id
		public Post_tutorial_state( long id ) : base(id) 
		{
		}

		// This c'tor only fills in certain fields from the database
		public Post_tutorial_state( long id, List<Fields> fields ) : base(id, fields)
		{
		}

		// This constructor assumes you have already found the row in the database 
		// and created a datarow for it. This is useful if you want to create a bunch
		// of objects from a rowcollection set. You can use the GetAll method to get
		// a datatable, then pass each row to this constructor to create many objects.
		// This constructor is marked as protected internal so only derived classes and
		// classes within the same assembly are allowed to create this kind of object with a datarow.
		protected internal Post_tutorial_state( DataRow dr ) : base(dr)
		{
		}

		/// <summary>
		/// Passing Strict makes the object snapshot its fields after every load and save, so a
		/// later Save can detect a row changed by someone else.
		/// </summary>
		public Post_tutorial_state( ConcurrencyOptions concurrency ) : base(concurrency)
		{
		}

		public Post_tutorial_state( long id, ConcurrencyOptions concurrency ) : base( id, concurrency)
		{
		}

		public Post_tutorial_state( long id, List<Fields> fields, ConcurrencyOptions concurrency ) : base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Used by Post_tutorial_states.Load so every row of a result set shares the collection's
		/// concurrency option.
		/// </summary>
		protected internal Post_tutorial_state( DataRow dr, ConcurrencyOptions concurrency ) : base(dr, concurrency)
		{
		}

		public static string LgTableName {
			get { return LayerGenTableName; }
		}
		
		public static string LgTableNameDelimited {
			get { return LayerGenTableNameDelimited; }
		}
		
		/// <summary>
		/// True once the row exists in the database, so Save issues an UPDATE instead of an INSERT.
		/// </summary>
		protected internal Boolean IsUpdate()
		{
			return _isUpdate;
		}
		
		public static string LgPrimaryKeyName {
			get { return LayerGenPrimaryKey; }
		}

		/// <summary>
		/// Any value other than Ignore turns on the snapshot comparison during Save.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Each member names a column of the table; adding a member requires the base class to map
		/// it to a column name as well.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_savegame = 1,
			Step = 2
		}

		#endregion
	}
}
