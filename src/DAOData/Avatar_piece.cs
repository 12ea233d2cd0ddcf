using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;
using Fields = DAO.Avatar_piece.Fields;
using ConcurrencyOptions = DAO.Avatar_piece.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// This object represents the properties and methods of a Avatar_piece.
    /// </summary>
	[Serializable]
    public abstract class Avatar_piece
    {
		private long _id;
		private long _enum_type;
		private long _type;
		private long _variation;
		private long _color;
		private long _default_type;
		private long _default_variation;
		private long _default_color;
		private long _id_savegame;
		private long _id_youtuber;
		private long _id_cloth;
		private bool _isDirty;
		private readonly string _connectionString;
		
		/// <summary>
		/// True once the object corresponds to a stored row, which makes Save issue an UPDATE
		/// instead of an INSERT.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded. Save then throws unless forceSave is true.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the field values at the last load or save. It is only maintained when
		/// _concurrency is not Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		
/// <summary>
/// The database table name that maps to this class.
/// Modify this if the table name is different.
/// </summary>
        protected const string LayerGenTableName = "avatar_piece";
        //No connection String - just table

        protected const string LayerGenTableNameDelimited = "[avatar_piece]";

/// <summary>
/// The name of only the fields (MetaData) for this table.
/// </summary>
        private const string LayerGenFieldNames = "[color],[default_color],[default_type],[default_variation],[enum_type],[id_cloth],[id_savegame],[id_youtuber],[type],[variation]";
        //No connection String - just fields
        
/// <summary>
/// The name of only the fields (MetaData) for this table with proper named variable prefix and comma delimited for Parameterized Queries.
/// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
        //No connection String - just fields
        
/// <summary>
/// The primary key name of this table.
/// </summary>
        protected const string LayerGenPrimaryKey = "id";       
        //No connection String - just table
        
/// <summary>
/// A Dictionary object of which columns are currently set to NULL.
/// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;

/// <summary>
/// A Dictionary object to get the real column name from the simpled named Fields object.
/// </summary>


        private readonly Dictionary<Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// The key the row had in the database, used in the UPDATE WHERE clause. It is refreshed
		/// after every load, insert and update.
		/// </summary>
		private long _oldPrimaryKeyValue;

/// <summary>
/// Local copy of the ConnectionString property value.
/// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();


/// <summary>
/// This constructor will set all of the default values for this
/// object, which should match the default values in the database.
/// This constructor is protected.
/// </summary>
protected Avatar_piece()
{

// New object: Save will INSERT. All fields start flagged null, so an insert without setters writes
// NULL in every column.
_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

					
		// Every column starts flagged null. Fill, Get and the setters clear the flag for each
		// value actually provided.
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		// Maps each field to its column name. Fill, Get and the partial SELECT all depend on these
		// names matching the table.
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
		
		// _id is still 0 here, so the old key is 0 until the insert assigns one.
		_oldPrimaryKeyValue = _id;
			
		
}

/// <summary>
/// This will initiailize the Avatar_piece object with the
/// data from the database using the primary key.
/// This constructor will throw an exception if a record is not found.
/// This constructor is protected.
/// </summary>
/// <param name="id">This parameter is the base type of long.</param>
protected Avatar_piece(long id)
{
	
_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

					
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
		// Get must run after both dictionaries exist, because it looks up column names and null
		// flags in them.
		Get(id);
		
		// This records the key of the loaded row, which later UPDATEs use in their WHERE clause.
		_oldPrimaryKeyValue = _id;
	
}

/// <summary>
/// This will initiailize the Avatar_piece object with the data from the database using the primary
/// key only loading the fields passed. If no fields are passed in, all fields are retrieved from the database.
/// This constructor will throw an exception if a record is not found.
/// This constructor makes the object read-only.
/// This constructor is protected.
/// </summary>
/// <param name="id">This parameter is the base type of long.</param>
/// <param name="fields">This parameter marks what fields to retrieve from the database.  A 'null' for this value will retrieve all fields.</param>
protected Avatar_piece(long id, List<Fields> fields)
{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Read-only only when a non-empty field list was given. A null or empty list loads
			// every column and stays writable.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			
		
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
					
		// This loads the requested columns plus id. Columns not requested are flagged null.
		Get(id, fields);

		_oldPrimaryKeyValue = _id;
	
}

/// <summary>
/// This will load a Avatar_piece object with the data passed in via a DataRow.
/// This constructor is protected.
/// </summary>
/// <param name="dr">This is the DataRow to pull the data from.</param>
protected Avatar_piece(DataRow dr)
{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
					
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
					
		// The DataRow passes through the setters, which set _isDirty. The next line clears it,
		// because a freshly loaded row has no pending changes.
		Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
		
		
}

/// <summary>
/// This constructor will set all of the default values for this
/// object including the concurrency method, which should match the default
/// values in the database.
/// This constructor is protected.
/// </summary>
/// <param name="concurrency">This enumerator determines the concurrency behavior of updates.</param>
protected Avatar_piece(ConcurrencyOptions concurrency)
{
			// With anything other than Ignore, every load and save takes a snapshot, and Save
			// refuses to update a row that has changed in the database since.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

					
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
		
		_oldPrimaryKeyValue = _id;
			
		
}

/// <summary>
/// This will initiailize the Avatar_piece object with the
/// data from the database using the primary key and the concurrency method.
/// This constructor will throw an exception if a record is not found.
/// This constructor is protected.
/// </summary>
/// <param name="id">This parameter is the base type of long.</param>
/// <param name="concurrency">This enumerator determines the concurrency behavior of updates.</param>
protected Avatar_piece(long id, ConcurrencyOptions concurrency)
{
	
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

					
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
		Get(id);
		
		_oldPrimaryKeyValue = _id;
	
}

/// <summary>
/// This will initiailize the Avatar_piece object with the data from the database using the primary
/// key only loading the fields passed and using the concurrency method passed in.
/// If no fields are passed in, all fields are retrieved from the database.
/// This constructor will throw an exception if a record is not found.
/// This constructor makes the object read-only.
/// This constructor is protected.
/// </summary>
/// <param name="id">This parameter is the base type of long.</param>
/// <param name="fields">This parameter marks what fields to retrieve from the database.  A 'null' for this value will retrieve all fields.</param>
/// <param name="concurrency">This enumerator determines the concurrency behavior of updates.</param>
protected Avatar_piece(long id, List<Fields> fields, ConcurrencyOptions concurrency)
{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Read-only follows the same rule as the two-argument partial constructor.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;

		
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
					
		Get(id, fields);

		_oldPrimaryKeyValue = _id;
	
}

/// <summary>
/// This will load a Avatar_piece object with the data passed in via a DataRow using the concurrency method passed in.
/// This constructor is protected.
/// </summary>
/// <param name="dr">This is the DataRow to pull the data from.</param>
/// <param name="concurrency">This enumerator determines the concurrency behavior of updates.</param>
protected Avatar_piece(DataRow dr, ConcurrencyOptions concurrency)
{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
					
		Dictionary<Fields, bool> nullDictionary = new Dictionary<Fields, bool>();
		nullDictionary.Add(Fields.Id, true);
		nullDictionary.Add(Fields.Enum_type, true);
		nullDictionary.Add(Fields.Type, true);
		nullDictionary.Add(Fields.Variation, true);
		nullDictionary.Add(Fields.Color, true);
		nullDictionary.Add(Fields.Default_type, true);
		nullDictionary.Add(Fields.Default_variation, true);
		nullDictionary.Add(Fields.Default_color, true);
		nullDictionary.Add(Fields.Id_savegame, true);
		nullDictionary.Add(Fields.Id_youtuber, true);
		nullDictionary.Add(Fields.Id_cloth, true);
	
		_nullDictionary = nullDictionary;
		
		
		Dictionary<Fields, string> internalNameDictionary = new Dictionary<Fields, string>();
		internalNameDictionary.Add(Fields.Id, Avatar_piece.LayerGenPrimaryKey);
		internalNameDictionary.Add(Fields.Enum_type, @"enum_type");
		internalNameDictionary.Add(Fields.Type, @"type");
		internalNameDictionary.Add(Fields.Variation, @"variation");
		internalNameDictionary.Add(Fields.Color, @"color");
		internalNameDictionary.Add(Fields.Default_type, @"default_type");
		internalNameDictionary.Add(Fields.Default_variation, @"default_variation");
		internalNameDictionary.Add(Fields.Default_color, @"default_color");
		internalNameDictionary.Add(Fields.Id_savegame, @"id_savegame");
		internalNameDictionary.Add(Fields.Id_youtuber, @"id_youtuber");
		internalNameDictionary.Add(Fields.Id_cloth, @"id_cloth");
		
		_internalNameDictionary = internalNameDictionary;
					
		// If Fill finds a column missing from the DataRow's table, the object is also made
		// read-only.
		Fill(dr);		
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
		
}

		/// <summary>
        /// This method gets or sets the Id value.
        /// This is the primary key for this table's database entry.
        /// </summary>
        public virtual Int64 Id
        {
            get
            {
return _id;
            }
            // The setter is protected, so outside code cannot change which row an UPDATE targets.
            // Unlike the other setters, it does not clear the Id null flag.
            protected set
			{
_id = value;
_isDirty = true;

			}
        }
        /// <summary>
        /// This method gets or sets the Enum_type value.
        /// </summary>
public virtual Int64 Enum_type
        {
            get
            {
return _enum_type;
            }
            set
			{
_enum_type = value;
_isDirty = true;

// Assigning any value, including 0, means the column is no longer treated as null on save.
UnsetNull(Fields.Enum_type);
			}
        }
        /// <summary>
        /// This method gets or sets the Type value.
        /// </summary>
public virtual Int64 Type
        {
            get
            {
return _type;
            }
            set
			{
_type = value;
_isDirty = true;

UnsetNull(Fields.Type);
			}
        }
        /// <summary>
        /// This method gets or sets the Variation value.
        /// </summary>
public virtual Int64 Variation
        {
            get
            {
return _variation;
            }
            set
			{
_variation = value;
_isDirty = true;

UnsetNull(Fields.Variation);
			}
        }
        /// <summary>
        /// This method gets or sets the Color value.
        /// </summary>
public virtual Int64 Color
        {
            get
            {
return _color;
            }
            set
			{
_color = value;
_isDirty = true;

UnsetNull(Fields.Color);
			}
        }
        /// <summary>
        /// This method gets or sets the Default_type value.
        /// </summary>
public virtual Int64 Default_type
        {
            get
            {
return _default_type;
            }
            set
			{
_default_type = value;
_isDirty = true;

UnsetNull(Fields.Default_type);
			}
        }
        /// <summary>
        /// This method gets or sets the Default_variation value.
        /// </summary>
public virtual Int64 Default_variation
        {
            get
            {
return _default_variation;
            }
            set
			{
_default_variation = value;
_isDirty = true;

UnsetNull(Fields.Default_variation);
			}
        }
        /// <summary>
        /// This method gets or sets the Default_color value.
        /// </summary>
public virtual Int64 Default_color
        {
            get
            {
return _default_color;
            }
            set
			{
_default_color = value;
_isDirty = true;

UnsetNull(Fields.Default_color);
			}
        }
        /// <summary>
        /// This method gets or sets the Id_savegame value.
        /// </summary>
public virtual Int64 Id_savegame
        {
            get
            {
return _id_savegame;
            }
            set
			{
_id_savegame = value;
_isDirty = true;

UnsetNull(Fields.Id_savegame);
			}
        }
        /// <summary>
        /// This method gets or sets the Id_youtuber value.
        /// </summary>
public virtual Int64 Id_youtuber
        {
            get
            {
return _id_youtuber;
            }
            set
			{
_id_youtuber = value;
_isDirty = true;

UnsetNull(Fields.Id_youtuber);
			}
        }        
        /// <summary>
        /// This method gets or sets the Id_cloth value.
        /// </summary>
public virtual Int64 Id_cloth
        {
            get
            {
return _id_cloth;
            }
            set
			{
_id_cloth = value;
_isDirty = true;

UnsetNull(Fields.Id_cloth);
			}
        }        
        /// <summary>
        /// This method populates this object using a DataRow object.
        /// </summary>
        /// <param name="dr">This parameter represents a DataRow object.</param>
        protected void Fill(DataRow dr)
        {
		
		if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // The direct cast requires the column value to be boxed as Int64. Any other
                    // numeric type throws InvalidCastException.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // Read-only is set before SetNull so that a row from a partial SELECT cannot be
                // saved without forceSave.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
		
		if (HasField(_internalNameDictionary[Fields.Enum_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Enum_type]] == DBNull.Value)
                {
                    SetNull(Fields.Enum_type);
                }
                else
                {
                    Enum_type = (Int64)dr[_internalNameDictionary[Fields.Enum_type]];
                    UnsetNull(Fields.Enum_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Enum_type);
            }
		
		if (HasField(_internalNameDictionary[Fields.Type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
                {
                    SetNull(Fields.Type);
                }
                else
                {
                    Type = (Int64)dr[_internalNameDictionary[Fields.Type]];
                    UnsetNull(Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Type);
            }
		
		if (HasField(_internalNameDictionary[Fields.Variation], dr))
            {
                if (dr[_internalNameDictionary[Fields.Variation]] == DBNull.Value)
                {
                    SetNull(Fields.Variation);
                }
                else
                {
                    Variation = (Int64)dr[_internalNameDictionary[Fields.Variation]];
                    UnsetNull(Fields.Variation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Variation);
            }
		
		if (HasField(_internalNameDictionary[Fields.Color], dr))
            {
                if (dr[_internalNameDictionary[Fields.Color]] == DBNull.Value)
                {
                    SetNull(Fields.Color);
                }
                else
                {
                    Color = (Int64)dr[_internalNameDictionary[Fields.Color]];
                    UnsetNull(Fields.Color);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Color);
            }
		
		if (HasField(_internalNameDictionary[Fields.Default_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Default_type]] == DBNull.Value)
                {
                    SetNull(Fields.Default_type);
                }
                else
                {
                    Default_type = (Int64)dr[_internalNameDictionary[Fields.Default_type]];
                    UnsetNull(Fields.Default_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Default_type);
            }
		
		if (HasField(_internalNameDictionary[Fields.Default_variation], dr))
            {
                if (dr[_internalNameDictionary[Fields.Default_variation]] == DBNull.Value)
                {
                    SetNull(Fields.Default_variation);
                }
                else
                {
                    Default_variation = (Int64)dr[_internalNameDictionary[Fields.Default_variation]];
                    UnsetNull(Fields.Default_variation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Default_variation);
            }
		
		if (HasField(_internalNameDictionary[Fields.Default_color], dr))
            {
                if (dr[_internalNameDictionary[Fields.Default_color]] == DBNull.Value)
                {
                    SetNull(Fields.Default_color);
                }
                else
                {
                    Default_color = (Int64)dr[_internalNameDictionary[Fields.Default_color]];
                    UnsetNull(Fields.Default_color);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Default_color);
            }
		
		if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
                {
                    SetNull(Fields.Id_savegame);
                }
                else
                {
                    Id_savegame = (Int64)dr[_internalNameDictionary[Fields.Id_savegame]];
                    UnsetNull(Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_savegame);
            }
		
		if (HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_youtuber]] == DBNull.Value)
                {
                    SetNull(Fields.Id_youtuber);
                }
                else
                {
                    Id_youtuber = (Int64)dr[_internalNameDictionary[Fields.Id_youtuber]];
                    UnsetNull(Fields.Id_youtuber);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_youtuber);
            }        
		
		if (HasField(_internalNameDictionary[Fields.Id_cloth], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_cloth]] == DBNull.Value)
                {
                    SetNull(Fields.Id_cloth);
                }
                else
                {
                    Id_cloth = (Int64)dr[_internalNameDictionary[Fields.Id_cloth]];
                    UnsetNull(Fields.Id_cloth);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_cloth);
            }        
        // The snapshot is only needed when updates are checked for concurrency.
        if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }
        
        
/// <summary>
/// This method checks to see if the HasRows and if the field exists in the reader's field.
/// </summary>
/// <param name="fieldName">The database's field name that exists in the _internalNameDictionary.</param>
/// <param name="reader">This parameter represents a SqliteDataReader object.</param>
protected bool HasField(string fieldName, SqliteDataReader reader)
{
// Names are compared with exact, case-sensitive string equality against the names the reader
// reports.
for (int column = 0; column < reader.FieldCount; column++)
{
if (reader.GetName(column) == fieldName)
return true; // We found it
}

return false; // We did not find it
}

/// <summary>
/// This method checks to see if the DataRow has the field passed in.
/// </summary>
/// <param name="fieldName">The database's field name that exists in the _internalNameDictionary.</param>
/// <param name="row">This parameter represents a DataRow object.</param>
protected bool HasField(string fieldName, DataRow row)
{
return row.Table.Columns.Contains(fieldName);
}

/// <summary>
/// This method gets one row from the database using the primary key
/// and populates this object.
/// </summary>
protected void Get(long id, List<Fields> fields)
{
            // id is always selected so that Id can be filled and the row stays addressable even
            // when only some fields are requested.
            var selectFields = "[id],";

            // Both a null list and an empty list mean all columns. The constructors use the same
            // rule to decide read-only.
            if (fields == null || fields.Count <= 0)
            {
                selectFields = "*";
            }
            else
            {
                foreach (var field in fields)
                {
                    // A field not in _internalNameDictionary throws KeyNotFoundException here.
                    // Listing Fields.Id again selects [id] twice.
                    selectFields += string.Format("[{0}],", _internalNameDictionary[field]);
                }

                // This removes the trailing comma left by the loop. For example, "[id],[color],"
                // becomes "[id],[color]".
                selectFields = selectFields.TrimEnd(',');
            }
                // id is a long, so only digits are placed into the statement.
                string sql = string.Format("SELECT {0} FROM [avatar_piece] WHERE id={1}", selectFields, id);
			var connection = DAO.SingletonConnection.getConnection(_connectionString);
			using(var command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = connection;
            
				try
				{

					using (var reader = command.ExecuteReader())
					{
						// HasRows is checked before reading so that a missing key raises
						// RowNotFoundException instead of leaving the object with default values.
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("avatar_piece: Could not find row with id of " + id);
						}
						
						// The filter is on the primary key, so at most one row is read.
						while (reader.Read())
						{
							Id = (Int64)reader[Avatar_piece.LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// Columns not selected in a partial load are flagged null. The null
							// check only runs when the column is present, because GetOrdinal
							// throws for an unknown name.
							if (!HasField("enum_type", reader) || reader.IsDBNull(reader.GetOrdinal("enum_type")))
							{
								SetNull(Fields.Enum_type);
							}
							else
							{
								Enum_type = (Int64)reader["enum_type"];
								UnsetNull(Fields.Enum_type);
							}
							if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								Type = (Int64)reader["type"];
								UnsetNull(Fields.Type);
							}
							if (!HasField("variation", reader) || reader.IsDBNull(reader.GetOrdinal("variation")))
							{
								SetNull(Fields.Variation);
							}
							else
							{
								Variation = (Int64)reader["variation"];
								UnsetNull(Fields.Variation);
							}
							if (!HasField("color", reader) || reader.IsDBNull(reader.GetOrdinal("color")))
							{
								SetNull(Fields.Color);
							}
							else
							{
								Color = (Int64)reader["color"];
								UnsetNull(Fields.Color);
							}
							if (!HasField("default_type", reader) || reader.IsDBNull(reader.GetOrdinal("default_type")))
							{
								SetNull(Fields.Default_type);
							}
							else
							{
								Default_type = (Int64)reader["default_type"];
								UnsetNull(Fields.Default_type);
							}
							if (!HasField("default_variation", reader) || reader.IsDBNull(reader.GetOrdinal("default_variation")))
							{
								SetNull(Fields.Default_variation);
							}
							else
							{
								Default_variation = (Int64)reader["default_variation"];
								UnsetNull(Fields.Default_variation);
							}
							if (!HasField("default_color", reader) || reader.IsDBNull(reader.GetOrdinal("default_color")))
							{
								SetNull(Fields.Default_color);
							}
							else
							{
								Default_color = (Int64)reader["default_color"];
								UnsetNull(Fields.Default_color);
							}
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								SetNull(Fields.Id_savegame);
							}
							else
							{
								Id_savegame = (Int64)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							if (!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
							{
								SetNull(Fields.Id_youtuber);
							}
							else
							{
								Id_youtuber = (Int64)reader["id_youtuber"];
								UnsetNull(Fields.Id_youtuber);
							}
							if (!HasField("id_cloth", reader) || reader.IsDBNull(reader.GetOrdinal("id_cloth")))
							{
								SetNull(Fields.Id_cloth);
							}
							else
							{
								Id_cloth = (Int64)reader["id_cloth"];
								UnsetNull(Fields.Id_cloth);
							}
						}
						_isDirty = false;
				
						// The snapshot is taken after all setters have run, so it reflects the
						// loaded row.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception e)
				{
					// Any failure, including RowNotFoundException, is wrapped in an exception
					// whose message carries the SQL text. Callers must look at InnerException to
					// tell the cases apart.
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
        }
        
        /// <summary>
        /// Loads all columns; the object is never made read-only by this path.
        /// </summary>
        private void Get(long id)
        {
			Get(id, null);
        }


        /// <summary>
        /// Clears only the null flag. Unlike SetNull, it does not mark the object dirty.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }
        
/// <summary>
/// This method will set a field to be DBNull.
/// </summary>
/// <param name="field">This parameter is meant to be the database's underlying field.  This is an enumerator of the DAO's Fields.</param>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

/// <summary>
/// This method checks to see if a column is to be null.
/// </summary>
/// <param name="field">This parameter is meant to be the database's underlying field.  This is an enumerator of the DAO's Fields.</param>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
        
		/// <summary>
		/// Marks every column except Id as null, and records the current Id as the old key.
		/// </summary>
		private void ResetToDefault()
		{
            _nullDictionary[Fields.Enum_type] = true;
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Variation] = true;
            _nullDictionary[Fields.Color] = true;
            _nullDictionary[Fields.Default_type] = true;
            _nullDictionary[Fields.Default_variation] = true;
            _nullDictionary[Fields.Default_color] = true;
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Id_youtuber] = true;
            _nullDictionary[Fields.Id_cloth] = true;
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// This method deletes this row from the database.
        /// Returns void.
        /// </summary>
        public void Delete()
        {            
            // _id is a long, so the concatenation only ever inserts digits into the SQL.
            string sql = @"DELETE FROM [avatar_piece] WHERE [id]=" + _id;

			var connection = DAO.SingletonConnection.getConnection(_connectionString);
			
			using(var command = new SqliteCommand())
			{
				command.Connection = connection;
				
				command.CommandType = CommandType.Text;
				
				command.CommandText = sql;
            
				try
				{
					command.ExecuteNonQuery();
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + command.CommandText, e);  
				}
			}

            // The in-memory field values are kept; only the null flags are reset. With _isUpdate
            // false, the next Save inserts a new row rather than updating the deleted one.
            ResetToDefault();
            _isDirty = false;
			_isUpdate = false;
        }
        
        
        /// <summary>
        /// This method inserts and updates the current values
        /// of this object into the database table.
        /// Returns void.
        /// </summary>
        public void Save()
        {
			// this Save() method is for backwards compatibility
			// forceSave param defaults to false
			Save(false);
        }
        
        
        /// <summary>
        /// This method inserts and updates the current values
        /// of this object into the database table using the forceSave parameter.
        /// Returns void.
        /// </summary>
        /// <param name="forceSave">This parameter will ignore the readonly flag if 'true'.</param>
        public void Save(bool forceSave)
        {
            
            // A clean object is never written, even with forceSave. Setters, SetNull and Fill mark
            // the object dirty.
            if (!_isDirty) return;
            // A read-only object has not loaded every column, so writing it would overwrite the
            // missing columns with NULL. forceSave bypasses this check.
            if (_isReadOnly && forceSave == false) throw new DAO.ReadOnlyException("avatar_piece is in a read-only state because only partial fields have been loaded!");
            
            // _isUpdate decides between INSERT and UPDATE. It is true after any load or successful
            // insert, and false for new objects and after Delete.
            if (!_isUpdate)
            {
                // The column order and @val numbering must match the parameters added below.
                // Columns are listed alphabetically, not in declaration order. The trailing SELECT
                // returns the rowid that SQLite assigned, and that rowid becomes Id.
                string sql = @"INSERT INTO [avatar_piece] ([color],[default_color],[default_type],[default_variation],[enum_type],[id_cloth],[id_savegame],[id_youtuber],[type],[variation]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
                              
				var connection = DAO.SingletonConnection.getConnection(_connectionString);
				using(var command = new SqliteCommand())
				{
					try
					{
						command.Connection = connection;
						command.CommandType = CommandType.Text;
        				command.CommandText = sql;
						// A field flagged null is sent as DBNull, so the stored column holds
						// NULL.
						command.Parameters.Add(IsNull(Fields.Color)?new SqliteParameter(@"@val1", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val1", DbType.Int64){Value=(object)_color});
						command.Parameters.Add(IsNull(Fields.Default_color)?new SqliteParameter(@"@val2", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val2", DbType.Int64){Value=(object)_default_color});
						command.Parameters.Add(IsNull(Fields.Default_type)?new SqliteParameter(@"@val3", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val3", DbType.Int64){Value=(object)_default_type});
						command.Parameters.Add(IsNull(Fields.Default_variation)?new SqliteParameter(@"@val4", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val4", DbType.Int64){Value=(object)_default_variation});
						command.Parameters.Add(IsNull(Fields.Enum_type)?new SqliteParameter(@"@val5", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val5", DbType.Int64){Value=(object)_enum_type});
						command.Parameters.Add(IsNull(Fields.Id_cloth)?new SqliteParameter(@"@val6", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val6", DbType.Int64){Value=(object)_id_cloth});
						command.Parameters.Add(IsNull(Fields.Id_savegame)?new SqliteParameter(@"@val7", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val7", DbType.Int64){Value=(object)_id_savegame});
						command.Parameters.Add(IsNull(Fields.Id_youtuber)?new SqliteParameter(@"@val8", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val8", DbType.Int64){Value=(object)_id_youtuber});
						command.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter(@"@val9", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val9", DbType.Int64){Value=(object)_type});
						command.Parameters.Add(IsNull(Fields.Variation)?new SqliteParameter(@"@val10", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val10", DbType.Int64){Value=(object)_variation});
						object temp = command.ExecuteScalar();
						// ExecuteScalar returns the value of last_insert_rowid(), which is an
						// Int64. Reloading the primary key here lets a later Save take the UPDATE
						// branch.
						_id = (long)temp;
						_oldPrimaryKeyValue = _id;
					    _isUpdate = true;
						_isDirty = false;
						
						
						// The snapshot is refreshed after every successful write so that the next
						// IsDataEqual compares against what was just stored.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Avatar_piece(_id));
						}

					}

					catch(Exception e)
					{
						                        // Check for a disk full error
                        if (e.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        }
                        else
                        {
                            throw new Exception("SQL: " + command.CommandText, e);
                        }
					}
				}
            }
            else
            {
                // @val11 is the key the row had when it was loaded or last saved, so the WHERE
                // clause finds the stored row even if Id was changed since then.
                string sql = @"UPDATE [avatar_piece] SET [color]=@val1,[default_color]=@val2,[default_type]=@val3,[default_variation]=@val4,[enum_type]=@val5,[id_cloth]=@val6,[id_savegame]=@val7,[id_youtuber]=@val8,[type]=@val9,[variation]=@val10 WHERE id=@val11";
                
				var connection = DAO.SingletonConnection.getConnection(_connectionString);
				using(var command = new SqliteCommand())
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					command.CommandText = sql;
				
					command.Parameters.Add(IsNull(Fields.Color)?new SqliteParameter(@"@val1", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val1", DbType.Int64){Value=(object)_color});
					command.Parameters.Add(IsNull(Fields.Default_color)?new SqliteParameter(@"@val2", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val2", DbType.Int64){Value=(object)_default_color});
					command.Parameters.Add(IsNull(Fields.Default_type)?new SqliteParameter(@"@val3", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val3", DbType.Int64){Value=(object)_default_type});
					command.Parameters.Add(IsNull(Fields.Default_variation)?new SqliteParameter(@"@val4", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val4", DbType.Int64){Value=(object)_default_variation});
					command.Parameters.Add(IsNull(Fields.Enum_type)?new SqliteParameter(@"@val5", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val5", DbType.Int64){Value=(object)_enum_type});
					command.Parameters.Add(IsNull(Fields.Id_cloth)?new SqliteParameter(@"@val6", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val6", DbType.Int64){Value=(object)_id_cloth});
					command.Parameters.Add(IsNull(Fields.Id_savegame)?new SqliteParameter(@"@val7", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val7", DbType.Int64){Value=(object)_id_savegame});
					command.Parameters.Add(IsNull(Fields.Id_youtuber)?new SqliteParameter(@"@val8", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val8", DbType.Int64){Value=(object)_id_youtuber});
					command.Parameters.Add(IsNull(Fields.Type)?new SqliteParameter(@"@val9", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val9", DbType.Int64){Value=(object)_type});
					command.Parameters.Add(IsNull(Fields.Variation)?new SqliteParameter(@"@val10", DbType.Int64){Value=DBNull.Value}:new SqliteParameter(@"@val10", DbType.Int64){Value=(object)_variation});
					command.Parameters.AddWithValue(@"@val11", _oldPrimaryKeyValue);

					// The out-of-sync check runs before the write and costs one extra SELECT. On a
					// mismatch nothing is written and the object stays dirty.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						if (!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("avatar_piece: Row is out of sync with database! Changes not written to database!");
						}
					}

					
                     
                    try
					{     
						command.ExecuteNonQuery();
						// The stored key now matches Id, so the next update targets the same row.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;

						_isDirty = false;
						
						
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Avatar_piece(_id));
						}
					}
						catch(Exception e)
						{
							                        // Check for a disk full error
                            if (e.Message.Contains("is full"))
                            {
                                SqliteDatabase.HandleDiskFullException((SqliteException)e);
                            }
                            else
                            {
                                throw new Exception("SQL: " + command.CommandText, e);
                            }
						}
				}
            }
        }
        

        internal static DataTable GetAll()
        {
			// Returns every row of the table, or null if the query produced no table.
			return GetBySqlStatement("SELECT * FROM [avatar_piece]");
        }
        
        
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // sequence counts every argument. seqVar counts only string arguments. For the
            // arguments ("a", 5, "b"), {0} becomes @val1, {1} becomes 5 and {2} becomes @val2.
            int sequence = 0;
            int seqVar = 1;
            var paramDictionary = new Dictionary<string, string>();
            
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form must be replaced first. Otherwise the bare {n} replacement
                    // would leave the quotes around @valN and turn it into a string literal.
                    sql = sql.Replace("'{" + sequence + "}'", "@val" + seqVar);
                    sql = sql.Replace("{" + sequence + "}", "@val" + seqVar);
                    paramDictionary.Add("@val" + seqVar, (string)param);
                    seqVar++;
                }
                else
                {
                    // A null element here throws a NullReferenceException on ToString().
                    sql = sql.Replace("{" + sequence + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                sequence++;
            }
            
			// This method is static, so it reads the connection string again instead of using the
			// instance field.
			string connectionstring = Universal.GetConnectionString();
			
			var connection = DAO.SingletonConnection.getConnection(connectionstring);
			using(var command = new SqliteCommand())
			{
				command.Connection = connection;
				
				command.CommandType = CommandType.Text;
				
				command.CommandText = sql;
				
				foreach (var key in paramDictionary)
				{
					command.Parameters.AddWithValue(key.Key, key.Value);
				}
				try
				{
					using (var adapter = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(ds);
							
							// The using block disposes the DataSet, but the DataTable returned
							// from it remains readable.
							if (ds.Tables.Count > 0) return ds.Tables[0];
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + command.CommandText, e);  
				}
			}
            
            return null;
        }


        /// <summary>
        /// Flattens the eleven properties, Id first, into one byte array that serves as the
        /// concurrency snapshot. The order here decides the byte offsets that IsDataEqual compares.
        /// Changing it, or adding a field, means updating every Array.Copy offset below. It reads
        /// the public properties, so an override in a derived class changes what is compared. The
        /// null flags are not included, so a null column and a 0 value give the same bytes.
        /// </summary>
        private byte[] GetSerializedObject(Avatar_piece cls)
        {
            byte[] idBytes = ObjectToByteArray(cls.Id);
            byte[] enum_typeBytes = ObjectToByteArray(cls.Enum_type);
            byte[] typeBytes = ObjectToByteArray(cls.Type);
            byte[] variationBytes = ObjectToByteArray(cls.Variation);
            byte[] colorBytes = ObjectToByteArray(cls.Color);
            byte[] default_typeBytes = ObjectToByteArray(cls.Default_type);
            byte[] default_variationBytes = ObjectToByteArray(cls.Default_variation);
            byte[] default_colorBytes = ObjectToByteArray(cls.Default_color);
            byte[] id_savegameBytes = ObjectToByteArray(cls.Id_savegame);
            byte[] id_youtuberBytes = ObjectToByteArray(cls.Id_youtuber);
            byte[] id_clothBytes = ObjectToByteArray(cls.Id_cloth);
            
            // Each part is 8 bytes, so the total is 11 × 8 = 88.
            byte[] objects = new byte[idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length + default_typeBytes.Length + default_variationBytes.Length + default_colorBytes.Length + id_savegameBytes.Length + id_youtuberBytes.Length + id_clothBytes.Length];
            // Each offset is the sum of the lengths before it. For example, colour starts at 8 + 8
            // + 8 + 8 = 32 and id_cloth starts at 80.
            Array.Copy(idBytes, 0, objects, 0, idBytes.Length);
            Array.Copy(enum_typeBytes, 0, objects, idBytes.Length, enum_typeBytes.Length);
            Array.Copy(typeBytes, 0, objects, idBytes.Length + enum_typeBytes.Length, typeBytes.Length);
            Array.Copy(variationBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length, variationBytes.Length);
            Array.Copy(colorBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length, colorBytes.Length);
            Array.Copy(default_typeBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length, default_typeBytes.Length);
            Array.Copy(default_variationBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length + default_typeBytes.Length, default_variationBytes.Length);
            Array.Copy(default_colorBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length + default_typeBytes.Length + default_variationBytes.Length, default_colorBytes.Length);
            Array.Copy(id_savegameBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length + default_typeBytes.Length + default_variationBytes.Length + default_colorBytes.Length, id_savegameBytes.Length);
            Array.Copy(id_youtuberBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length + default_typeBytes.Length + default_variationBytes.Length + default_colorBytes.Length + id_savegameBytes.Length, id_youtuberBytes.Length);
            Array.Copy(id_clothBytes, 0, objects, idBytes.Length + enum_typeBytes.Length + typeBytes.Length + variationBytes.Length + colorBytes.Length + default_typeBytes.Length + default_variationBytes.Length + default_colorBytes.Length + id_savegameBytes.Length + id_youtuberBytes.Length, id_clothBytes.Length);
            
		return objects;
        }
        
        
        /// <summary>
        /// Compares the snapshot taken at the last load or save with a fresh read of the same row
        /// by Id. Every column must match byte for byte, or the method returns false. The fresh
        /// read goes through the single-argument constructor, so it throws if the row has been
        /// deleted in the meantime. It is only called when concurrency is not Ignore, so
        /// _concurrencyArray has already been set by Fill, Get or Save.
        /// </summary>
        protected bool IsDataEqual()
        {
            // This uses the Id currently held by this object, not _oldPrimaryKeyValue. The two
            // differ only between a change to Id and the next save.
            DAO.Avatar_piece temp = new DAO.Avatar_piece(this.Id);
            
            byte[] tempBytes = _concurrencyArray;
            byte[] thisBytes = GetSerializedObject(temp);
            
            // Both arrays are built by GetSerializedObject from eleven Int64 values, 8 bytes each,
            // so both lengths are 88. A length mismatch would only occur if the serialized layout
            // changed.
            if (tempBytes.Length != thisBytes.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < tempBytes.Length; i++)
                {
                    if (tempBytes[i] != thisBytes[i])
                    {
                        return false;
                    }
                }
            }
            
            return true;
        }
        
        
        /// <summary>
        /// Never null for the Int64 properties passed in, so every result is 8 bytes from
        /// BitConverter in machine byte order. The empty array exists only for a null argument.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }
            
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
	}
}
