using System;
using System.Runtime;
using System.Data;
using System.Collections.Generic;
using DAOData;
using System.Linq;

namespace DAO
{
	/// <summary>
	/// Represents a Decoration_owned record in the Decoration_owned table.  This class is serializable for use with .NET remoting and Web Services.
	/// </summary>
	[Serializable]
	public class Decoration_owned : DAOData.Decoration_owned
	{
    #region Enums

		/// <summary>
		/// Represents the concurrency handling used when updating and deleting records in the Decoration_owned table.
		/// </summary>
		public enum ConcurrencyOptions
		{
			/// <summary>
			/// No concurrency checking is performed.  Last saved rows always win.
			/// </summary>
			Ignore,
			/// <summary>
			/// The row is checked for any changes before update/delete.  Only one user can edit at a time.
			/// </summary>
			Strict
		}
    #endregion Enums

		#region Field Enum

		/// <summary>
		/// Provides access to the physical database fields.
		/// </summary>
		public enum Fields
		{
			#region Fields
			/// <summary>
			/// Maps to database field Decoration_owned.Id
			/// </summary>
			Id,
			/// <summary>
			/// Maps to database field Decoration_owned.Id_savegame
			/// </summary>
			Id_savegame,
			/// <summary>
			/// Maps to database field Decoration_owned.Id_decoration
			/// </summary>
			Id_decoration,
			/// <summary>
			/// Maps to database field Decoration_owned.Purchasestate
			/// </summary>
			Purchasestate
			#endregion Fields
		}
		#endregion Field Enum
		
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public Decoration_owned()
		: base()
		{
		}
	
		/// <summary>
		/// Constructs a new instance of the <see cref="Decoration_owned"/> class.
		/// The default primary key value is used when retrieving data from the database.
		/// </summary>
		/// <param name="id"></param>
		public Decoration_owned(long id)
		: base(id)
		{
		}
	
		/// <summary>
		/// Constructs a new instance of the <see cref="Decoration_owned"/> class.
		/// Only partial data is loaded based on the list of fields.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields">List of fields to retrieve when loading the record</param>
		public Decoration_owned(long id, List<Fields> fields)
		: base(id, fields)
		{
		}
	
		/// <summary>
		/// Constructs a new instance of the <see cref="Decoration_owned"/> class.
		/// </summary>
		/// <param name="dr">An input DataRow from an active reader</param>
		protected internal Decoration_owned(System.Data.DataRow dr)
		: base(dr)
		{
		}
	
		/// <summary>
		/// Default constructor
		/// </summary>
		public Decoration_owned(ConcurrencyOptions concurrency)
		: base(concurrency)
		{
		}
	
		/// <summary>
		/// Constructs a new instance of the <see cref="Decoration_owned"/> class.
		/// The default primary key value is used when retrieving data from the database.
		/// </summary>
		/// <param name="id"></param>
		public Decoration_owned(long id, ConcurrencyOptions concurrency)
		: base(id, concurrency)
		{
		}
	
		/// <summary>
		/// Constructs a new instance of the <see cref="Decoration_owned"/> class.
		/// Only partial data is loaded based on the list of fields.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields">List of fields to retrieve when loading the record</param>
		public Decoration_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		: base(id, fields, concurrency)
		{
		}
	
		/// <summary>
		/// Constructs a new instance of the <see cref="Decoration_owned"/> class.
		/// </summary>
		/// <param name="dr">An input DataRow from an active reader</param>
		protected internal Decoration_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency)
		: base(dr, concurrency)
		{
		}
		#endregion Constructors

		#region Public Static Strings
		/// <summary>
		/// The fixed name of the class's primary physical database table.
		/// </summary>
		public static string LgTableName
		{
			// Returns the table name defined in the DAOData base class, so callers can build SQL
			// without depending on that class directly.
			get { return LayerGenTableName; }
		}

		/// <summary>
		/// The fixed name of the class's primary physical database table, including database schema, delimited by the database provider.
		/// </summary>
		public static string LgTableNameDelimited
		{
			// Use this form when composing SQL text by hand. It carries the schema and the
			// provider's delimiters, so a table name that clashes with a keyword still parses.
			get { return LayerGenTableNameDelimited; }
		}
		#endregion Public Static Strings

		#region Helper Methods
		/* Start Protected/Internal Helper Methods */
		/// <summary>
		/// Allows DAOs to determine if an Update, or an Insert is required.
		/// </summary>
		protected internal bool IsUpdate()
		{
			// The flag is set in the DAOData base class. A DAO saving related rows checks it to
			// choose between an UPDATE of an existing row and an INSERT of a new one.
			return _isUpdate;
		}
		/* End Protected/Internal Helper Methods */
 
		#endregion Helper Methods
		
		#region Public Static Method
		/// <summary>
		/// The name of the primary key field of the class's primary physical database table.
		/// </summary>
		public static string LgPrimaryKeyName
		{
			// Exposes the base class's key column name so that hand-written queries and joins
			// match the mapping the loader uses.
			get { return LayerGenPrimaryKey; }
		}
		#endregion Public Static Method
		
	}
}
