/*
 * Maps one row of the SQLite table gaming_name_generation onto an object with one property per
 * column and one null flag per column, and writes the row back. Constructors either start a new
 * row or load an existing one, by id through Get or from a DataRow through Fill. Both load paths
 * assign through the property setters and then clear _isDirty. Save inserts when _isUpdate is
 * false and updates otherwise, binding SQL NULL for every column whose null flag is set, and
 * Delete removes the row by id. With a concurrency option other than Ignore, a byte snapshot of
 * the loaded values is kept and compared with a fresh read before each update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.Text;
namespace DAOData 
{ 
 	[Serializable]
	public abstract class Gaming_name_generation  
	{
	#region Variables

		/// <summary>
		/// Backing fields for the columns. The setters also mark the object dirty and clear the
		/// column's null flag, so the loading code assigns through the properties and resets
		/// _isDirty afterwards.
		/// </summary>
		private long _id;
		private string _name;
		private long _position;
		private long _genre;
		private long _channel_type;
		private long _name_type;
		private long _group;

		/// <summary>
		/// Save returns at once while this is false. Any setter, SetNull or load step sets it, and
		/// the end of a load, a successful Save or a Delete clears it.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Field initializers run before any constructor body, so every constructor can copy this
		/// into _connectionString. That copy is the value Get, Delete and Save pass to the
		/// singleton connection.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
        private readonly string _connectionString = null;
		/// <summary>
		/// False means the next Save runs an INSERT; true means an UPDATE keyed on
		/// _oldPrimaryKeyValue. The load constructors and a successful insert set it, and Delete
		/// clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or through
		/// a DataRow that lacks a column. Save(false) then throws instead of writing.
		/// </summary>
		private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot from GetSerializedObject. It is taken after a load or a save, but only
        /// when _concurrency is not Ignore, and IsDataEqual compares against it.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Gaming_name_generation.ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "gaming_name_generation";
		protected const string LayerGenTableNameDelimited = "[gaming_name_generation]";
		private const string LayerGenFieldNames = "[channel_type],[genre],[group],[name],[name_type],[position]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// True means the column is treated as NULL: Save binds DBNull for it and IsNull reports
		/// it. Every flag starts true, so a new object inserts NULL into each column whose property
		/// was never set.
		/// </summary>
		private readonly Dictionary<DAO.Gaming_name_generation.Fields,bool> _nullDictionary;
		/// <summary>
		/// Enum-to-column-name map used by Fill and by the column list in Get. The names must match
		/// the table exactly, because the reader version of HasField compares them with
		/// case-sensitive string equality.
		/// </summary>
		private readonly Dictionary<DAO.Gaming_name_generation.Fields,string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when it was last loaded or saved. The UPDATE uses it in its WHERE clause
		/// instead of the current Id.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#endregion

		#region Constructors
		/// <summary>
		/// Starts an unsaved row: nothing is read, all null flags are true and _isUpdate is false,
		/// so the first Save inserts. _id is still 0 here, so the old key stays 0 until an insert
		/// sets it.
		/// </summary>
		protected Gaming_name_generation() {
            _concurrency = DAO.Gaming_name_generation.ConcurrencyOptions.Ignore;
            _isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
            _oldPrimaryKeyValue = _id; 
		}
		/// <summary>
		/// Loads every column of the row with this id. If no row matches, Get throws and
		/// construction fails.
		/// </summary>
		protected Gaming_name_generation(long id)
		{
            _concurrency = DAO.Gaming_name_generation.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			// Get goes through the property setters, so it clears _isDirty itself once the row
			// has been read.
			Get(id);
			// Taken after Get so it holds the key actually read from the database.
			_oldPrimaryKeyValue = _id;
		} 
 
		/// <summary>
		/// Loads only the listed columns plus id, and the others keep their null flags set. A null
		/// or empty list loads the whole row and leaves the object writable.
		/// </summary>
		protected Gaming_name_generation(long id, List<DAO.Gaming_name_generation.Fields> fields)
		{
            _concurrency = DAO.Gaming_name_generation.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isDirty = false;
			// A non-empty field list means a partial load, so Save(false) will refuse to write and
			// risk overwriting unloaded columns with NULL.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		} 
		 
		/// <summary>
		/// Copies values from a DataRow, such as one taken from the table that GetAll or
		/// GetBySqlStatement returns. _isDirty is cleared only after Fill, because Fill's setter
		/// calls mark the object dirty.
		/// </summary>
		protected Gaming_name_generation(System.Data.DataRow dr)
		{
            _concurrency = DAO.Gaming_name_generation.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			// Fill may set _isReadOnly to true here, overriding the false assigned above, when the
			// row's table lacks a column.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the parameterless constructor but with a chosen concurrency option. Nothing is
		/// loaded, so no snapshot exists until the first Save.
		/// </summary>
		protected Gaming_name_generation(DAO.Gaming_name_generation.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			_oldPrimaryKeyValue = _id; 
		}
		/// <summary>
		/// _concurrency is assigned before Get runs, so when the option is not Ignore, Get records
		/// the snapshot that later updates are checked against.
		/// </summary>
		protected Gaming_name_generation(long id, DAO.Gaming_name_generation.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		} 
 
		/// <summary>
		/// Partial load with a concurrency option. It combines the read-only rule of the field-list
		/// constructor with the snapshot taken in Get.
		/// </summary>
		protected Gaming_name_generation(long id, List<DAO.Gaming_name_generation.Fields> fields, DAO.Gaming_name_generation.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		} 
		 
		/// <summary>
		/// DataRow load with a concurrency option. Fill takes the snapshot at its end when the
		/// option is not Ignore.
		/// </summary>
		protected Gaming_name_generation(System.Data.DataRow dr, DAO.Gaming_name_generation.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,bool>() {
			{DAO.Gaming_name_generation.Fields.Id,true},
			{DAO.Gaming_name_generation.Fields.Name,true},
			{DAO.Gaming_name_generation.Fields.Position,true},
			{DAO.Gaming_name_generation.Fields.Genre,true},
			{DAO.Gaming_name_generation.Fields.Channel_type,true},
			{DAO.Gaming_name_generation.Fields.Name_type,true},
			{DAO.Gaming_name_generation.Fields.Group,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Gaming_name_generation.Fields,string>() {
			{DAO.Gaming_name_generation.Fields.Id,"id"},
			{DAO.Gaming_name_generation.Fields.Name,"name"},
			{DAO.Gaming_name_generation.Fields.Position,"position"},
			{DAO.Gaming_name_generation.Fields.Genre,"genre"},
			{DAO.Gaming_name_generation.Fields.Channel_type,"channel_type"},
			{DAO.Gaming_name_generation.Fields.Name_type,"name_type"},
			{DAO.Gaming_name_generation.Fields.Group,"group"}
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties
        /// <summary>
        /// The setter is protected and leaves the null flag alone; the load code clears the flag
        /// itself after assigning. Changing Id never writes the id column, because the UPDATE does
        /// not set [id] and finds the row by _oldPrimaryKeyValue.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }

		public virtual string Name
        {
            get { return _name; }
            set { 
					_name = value; 
					_isDirty = true;
        			// A null Name is recorded in the null flag, and on save it is stored as
        			// NULL.
        			if (value == null) {
						SetNull(DAO.Gaming_name_generation.Fields.Name);
					} else {					
						UnsetNull(DAO.Gaming_name_generation.Fields.Name);
					}
				}
        }

		/// <summary>
		/// Assigning any value, including 0, clears the null flag, so the value is written instead
		/// of NULL; call SetNull to store NULL again. The numeric setters below follow the same
		/// rule.
		/// </summary>
		public virtual long Position
        {
            get { return _position; }
            set { 
					_position = value; 
					_isDirty = true;
        			UnsetNull(DAO.Gaming_name_generation.Fields.Position);
				}
        }

		public virtual long Genre
        {
            get { return _genre; }
            set { 
					_genre = value; 
					_isDirty = true;
        			UnsetNull(DAO.Gaming_name_generation.Fields.Genre);
				}
        }

		public virtual long Channel_type
        {
            get { return _channel_type; }
            set { 
					_channel_type = value; 
					_isDirty = true;
        			UnsetNull(DAO.Gaming_name_generation.Fields.Channel_type);
				}
        }

		public virtual long Name_type
        {
            get { return _name_type; }
            set { 
					_name_type = value; 
					_isDirty = true;
        			UnsetNull(DAO.Gaming_name_generation.Fields.Name_type);
				}
        }

		public virtual long Group
        {
            get { return _group; }
            set { 
					_group = value; 
					_isDirty = true;
        			UnsetNull(DAO.Gaming_name_generation.Fields.Group);
				}
        }

		#endregion
		#region Functions
		/// <summary>
		/// Each column falls into one of three cases. If the row has a value, it is assigned
		/// through the property with a direct cast to long or string, so a value of another type
		/// throws InvalidCastException. If the row holds DBNull, only the null flag is set and the
		/// backing field keeps what it held. If the column is absent, the object becomes read-only.
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Id], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Id]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Id);				
				}
				else {
					Id = (long)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Id]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Id);				
				}
			} else {
				// A missing column would otherwise be saved as NULL over the stored value, so any
				// gap makes the whole object read-only.
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Id);
			}
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Name], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Name]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Name);				
				}
				else {
					Name = (string)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Name]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Name);				
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Name);
			}
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Position], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Position]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Position);				
				}
				else {
					Position = (long)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Position]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Position);				
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Position);
			}
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Genre], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Genre]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Genre);				
				}
				else {
					Genre = (long)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Genre]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Genre);				
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Genre);
			}
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Channel_type], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Channel_type]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Channel_type);				
				}
				else {
					Channel_type = (long)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Channel_type]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Channel_type);				
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Channel_type);
			}
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Name_type], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Name_type]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Name_type);				
				}
				else {
					Name_type = (long)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Name_type]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Name_type);				
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Name_type);
			}
			if(HasField(_internalNameDictionary[DAO.Gaming_name_generation.Fields.Group], dr)){
				if (dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Group]] == DBNull.Value ) {
					SetNull(DAO.Gaming_name_generation.Fields.Group);				
				}
				else {
					Group = (long)dr[_internalNameDictionary[DAO.Gaming_name_generation.Fields.Group]];
        			UnsetNull(DAO.Gaming_name_generation.Fields.Group);				
				}
			} else {
				_isReadOnly = true;
				SetNull(DAO.Gaming_name_generation.Fields.Group);
			}
            // Taken after every column is assigned, so the snapshot holds the loaded values.
            if (_concurrency != DAO.Gaming_name_generation.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
		}

        /// <summary>
        /// Scans the reader's column names with case-sensitive comparison. Get uses it to tell a
        /// column that was not selected from one that holds NULL.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader){
			for (int i = 0; i < reader.FieldCount; i++) {
				if(reader.GetName(i) == fieldName){ 
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// DataRow version; it answers from the column collection of the row's table.
        /// </summary>
        protected bool HasField(string fieldName, System.Data.DataRow row) {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds the column list, runs one SELECT keyed on id, and assigns each column through its
        /// property. For example, fields {Name, Group} with id 7 gives "SELECT [id],[name],[group]
        /// FROM [gaming_name_generation] WHERE id=7". Afterwards Position, Genre, Channel_type and
        /// Name_type have their null flags set, because HasField finds no such column in the
        /// reader.
        /// </summary>
        protected void Get(long id, List<DAO.Gaming_name_generation.Fields> fields)
		{
			// id is always selected first, because the loop below reads reader["id"] without
			// checking.
			string sqlFields = "[id],";
			if (fields == null || fields.Count == 0) {
				sqlFields = "*";
			} else {
				foreach (DAO.Gaming_name_generation.Fields field in fields) {
					sqlFields += "[" + _internalNameDictionary[field] + "],";
				}
				// Drops the comma left after the last column name.
				sqlFields = sqlFields.TrimEnd(',');
			}
					
			// The id is a long, so it is concatenated as plain digits.
			string sql = @"SELECT " + sqlFields + @" FROM [gaming_name_generation] WHERE id=" + id;
			SqliteConnection dbcon = DAO.SingletonConnection.getConnection(_connectionString); 
            using (SqliteCommand dbcmd = new SqliteCommand())
            {
                dbcmd.CommandType = CommandType.Text;
                dbcmd.CommandText = sql;
                dbcmd.Connection = dbcon;
                try
                {
                    using (SqliteDataReader reader = dbcmd.ExecuteReader())
                    {
                        // The catch below also catches this exception. Callers therefore see a
                        // general Exception with the SQL text, and RowNotFoundException as its
                        // inner exception.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("gaming_name_generation: Could not find row with id of " + id);
                        }
                        while (reader.Read())
                        {
						   Id = (long)reader["id"];
							UnsetNull(DAO.Gaming_name_generation.Fields.Id);     
						   // HasField is checked first so that GetOrdinal is never called for a
						   // column the SELECT did not include.
						   if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")) ) {
								SetNull(DAO.Gaming_name_generation.Fields.Name);
							} else {
								Name = (string)reader["name"];
								UnsetNull(DAO.Gaming_name_generation.Fields.Name);
							}
						   if (!HasField("position", reader) || reader.IsDBNull(reader.GetOrdinal("position")) ) {
								SetNull(DAO.Gaming_name_generation.Fields.Position);
							} else {
								Position = (long)reader["position"];
								UnsetNull(DAO.Gaming_name_generation.Fields.Position);
							}
						   if (!HasField("genre", reader) || reader.IsDBNull(reader.GetOrdinal("genre")) ) {
								SetNull(DAO.Gaming_name_generation.Fields.Genre);
							} else {
								Genre = (long)reader["genre"];
								UnsetNull(DAO.Gaming_name_generation.Fields.Genre);
							}
						   if (!HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type")) ) {
								SetNull(DAO.Gaming_name_generation.Fields.Channel_type);
							} else {
								Channel_type = (long)reader["channel_type"];
								UnsetNull(DAO.Gaming_name_generation.Fields.Channel_type);
							}
						   if (!HasField("name_type", reader) || reader.IsDBNull(reader.GetOrdinal("name_type")) ) {
								SetNull(DAO.Gaming_name_generation.Fields.Name_type);
							} else {
								Name_type = (long)reader["name_type"];
								UnsetNull(DAO.Gaming_name_generation.Fields.Name_type);
							}
						   if (!HasField("group", reader) || reader.IsDBNull(reader.GetOrdinal("group")) ) {
								SetNull(DAO.Gaming_name_generation.Fields.Group);
							} else {
								Group = (long)reader["group"];
								UnsetNull(DAO.Gaming_name_generation.Fields.Group);
							}
                        }
                        // Cleared after the loop because the setters and SetNull calls inside it
                        // set the dirty flag.
                        _isDirty = false;
                        if (_concurrency != DAO.Gaming_name_generation.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every failure is rethrown with the command text prefixed, so the failing SQL
                    // appears in the message.
                    throw new Exception("SQL: " + dbcmd.CommandText, e);
                }
            }
		}

		/// <summary>
		/// Full-row load: passing null makes the other overload select every column.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}
        
		/// <summary>
		/// Only the flag changes. Unlike SetNull, it does not mark the object dirty, because every
		/// call here follows an assignment that already did.
		/// </summary>
		private void UnsetNull(DAO.Gaming_name_generation.Fields field) {
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Setting a field to null counts as a change, so Save will write it, as NULL.
		/// </summary>
		public void SetNull(DAO.Gaming_name_generation.Fields field) {
            _isDirty = true;
			_nullDictionary[field] = true;
		}

        /// <summary>
        /// This is the flag Save reads when it binds each column. The property getters return the
        /// backing field regardless, so a NULL Position on a fresh object still reads as 0.
        /// </summary>
        public bool IsNull(DAO.Gaming_name_generation.Fields field)
        {
			return _nullDictionary[field];
		}

		/// <summary>
		///  Used to reset the null flags of the gaming_name_generation row to their original state
		/// after the row has been deleted
		/// </summary>
		private void ResetToDefault()
		{
			// The Id flag is left as it was; only the six data columns go back to NULL.
			_nullDictionary[DAO.Gaming_name_generation.Fields.Name] = true;
			_nullDictionary[DAO.Gaming_name_generation.Fields.Position] = true;
			_nullDictionary[DAO.Gaming_name_generation.Fields.Genre] = true;
			_nullDictionary[DAO.Gaming_name_generation.Fields.Channel_type] = true;
			_nullDictionary[DAO.Gaming_name_generation.Fields.Name_type] = true;
			_nullDictionary[DAO.Gaming_name_generation.Fields.Group] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current Id, not by _oldPrimaryKeyValue. The property values survive, but
		/// their null flags are set and _isUpdate becomes false. So after Delete, setting Name =
		/// "x" and calling Save inserts a new row with name 'x', NULL in the other columns and a
		/// fresh id. Calling Save straight after Delete does nothing, because the object is not
		/// dirty.
		/// </summary>
		public void Delete()
		{
			string sql = @"DELETE FROM [gaming_name_generation] WHERE [id]=" + _id + @"";
			SqliteConnection dbcon = DAO.SingletonConnection.getConnection(_connectionString); 
            using (SqliteCommand dbcmd = new SqliteCommand())
            {
                dbcmd.Connection = dbcon;
                dbcmd.CommandType = CommandType.Text;
                dbcmd.CommandText = sql;
                try
                {
                    // An id with no row simply affects zero rows; no exception is raised and the
                    // object is still reset.
                    dbcmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + dbcmd.CommandText, e);
                }
            }
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		/// <summary>
		/// Same as Save(false), so it refuses to write a partially loaded object.
		/// </summary>
		public void Save() {
			Save(false);
		}

		/// <summary>
		/// The checks run in this order: a clean object returns without touching the database, then
		/// a read-only object throws ReadOnlyException unless forceSave is true. Forcing a partial
		/// load writes NULL for every column that was not loaded, because their null flags are
		/// still set.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty) {
				return;
			}
			if (_isReadOnly && !forceSave) {
				throw new DAO.ReadOnlyException("gaming_name_generation is in a read-only state because only partial fields have been loaded!");
			}
			// New objects and deleted ones take this insert branch.
			if (!_isUpdate) {
			 /* Insert Mode */
				SqliteConnection dbcon = DAO.SingletonConnection.getConnection(_connectionString); 
                using (SqliteCommand dbcmd = new SqliteCommand())
                {
                    try
                    {
                        dbcmd.Connection = dbcon;
                        dbcmd.CommandType = CommandType.Text;
                        // Both statements run in one command. ExecuteScalar returns the first
                        // value of the first result set, and the INSERT yields no rows, so that
                        // value is the rowid from the SELECT.
                        dbcmd.CommandText = @"INSERT INTO [gaming_name_generation] ([channel_type],[genre],[group],[name],[name_type],[position]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6); SELECT last_insert_rowid();";
						// A field flagged null is written as SQL NULL. After a save and reload,
						// that field reads back as NULL and its null flag is true.
						dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _channel_type });
						dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Genre) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _genre });
						dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Group) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _group });
						dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Name) ? new SqliteParameter("@val4", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.String) { Value = _name });
						dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Name_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _name_type });
						dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Position) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _position });

						object insertResult = dbcmd.ExecuteScalar();
						// The unboxing cast requires the scalar to be a boxed long.
						_id = (long)insertResult;
						_oldPrimaryKeyValue = _id;
			 			_isUpdate = true;
						_isDirty = false;
                        if (_concurrency != DAO.Gaming_name_generation.ConcurrencyOptions.Ignore)
                        {
                            // After an insert or update the snapshot is refreshed, so the next
                            // save compares against the row as stored.
                            _concurrencyArray = GetSerializedObject(new DAO.Gaming_name_generation(_id));
                        }
					}
                    catch (Exception e)
                    {
						// An exception whose message contains "is full" goes to
						// SqliteDatabase.HandleDiskFullException instead of being wrapped. Whether
						// the caller then sees an exception depends on that handler.
						if (e.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						else
							throw new Exception("SQL: " + dbcmd.CommandText, e);
                    }
                }
			} else {
				/* Update Mode */
				SqliteConnection dbcon = DAO.SingletonConnection.getConnection(_connectionString); 
                using (SqliteCommand dbcmd = new SqliteCommand())
                {
                    dbcmd.Connection = dbcon;
                    dbcmd.CommandType = CommandType.Text;
                    // The id column is absent from SET, and @val7 binds the key from the last load
                    // or save.
                    dbcmd.CommandText = @"UPDATE [gaming_name_generation] SET [channel_type]=@val1,[genre]=@val2,[group]=@val3,[name]=@val4,[name_type]=@val5,[position]=@val6 WHERE id=@val7";
					dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Channel_type) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _channel_type });
					dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Genre) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _genre });
					dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Group) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _group });
					dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Name) ? new SqliteParameter("@val4", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.String) { Value = _name });
					dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Name_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _name_type });
					dbcmd.Parameters.Add(IsNull(DAO.Gaming_name_generation.Fields.Position) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _position });
					dbcmd.Parameters.AddWithValue("@val7", _oldPrimaryKeyValue);

                    // The check runs before the write and outside the try, so OutOfSyncException
                    // reaches the caller unwrapped and nothing is written. IsDataEqual reads the
                    // row by the current Id.
                    if (_concurrency != DAO.Gaming_name_generation.ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
						throw new DAO.OutOfSyncException("gaming_name_generation: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        dbcmd.ExecuteNonQuery();
						// After a successful update the stored key follows the current Id.
						_oldPrimaryKeyValue = _id;			
			 			_isUpdate = true;
						_isDirty = false;
                       if (_concurrency != DAO.Gaming_name_generation.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(new DAO.Gaming_name_generation(_id));
                        }
                    }
                    catch (Exception e)
                    {
						if (e.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						else
							throw new Exception("SQL: " + dbcmd.CommandText, e);
                    }
                }
			}
		} 
		#endregion

		#region Static Functions
		/// <summary>
		/// Returns every row and column. Its rows therefore have all columns present and can go to
		/// the DataRow constructors without making the object read-only.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement(@"SELECT * FROM [gaming_name_generation]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int sqlParamNumber = 0;
			int innerSqlCounter = 1;
			Dictionary<string,string> parameters = new Dictionary<string, string>();
			
			foreach(var param in sqlParams) {
				if (param is string) {
					// The quoted form is replaced first. Otherwise the bare replacement would
					// leave '@val1', which SQLite reads as a string literal and not as a
					// parameter.
					sql = sql.Replace("'{" + sqlParamNumber + "}'", "@val" + innerSqlCounter);
					sql = sql.Replace("{" + sqlParamNumber + "}", "@val" + innerSqlCounter);
					
					parameters.Add("@val" + innerSqlCounter, (string) param);
					innerSqlCounter++;
				} else {
					// Invariant culture writes a double such as 2.5 as "2.5" whatever the current
					// culture's decimal separator.
					sql = sql.Replace("{" + sqlParamNumber + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				sqlParamNumber++;
			}
			
			// Static, so it reads the connection string directly instead of from an instance
			// field.
			SqliteConnection dbcon = DAO.SingletonConnection.getConnection(Universal.GetConnectionString()); 
            using (SqliteCommand dbcmd = new SqliteCommand())
            {
                dbcmd.Connection = dbcon;
                dbcmd.CommandType = CommandType.Text;
                dbcmd.CommandText = sql;

				foreach(KeyValuePair<string,string> parameter in parameters) {
					dbcmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}
				
                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
						using(DataSet ds = new DataSet()) {
							da.SelectCommand = dbcmd;
							da.Fill(ds);
							// A statement that returns no result set leaves the DataSet with no
							// tables, and the method then returns null.
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						}
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + dbcmd.CommandText, e);
                }
            }
            return null;
		}
		#endregion
		#region Serialization
		/// <summary>
		/// Concatenates the seven values in a fixed order: id, name, position, genre, channel_type,
		/// name_type, group. Each long gives 8 bytes and the name gives 1 plus its UTF-8 length, so
		/// Name "ab" yields 8 + 3 + 5 × 8 = 51 bytes. Null flags are not included; only the
		/// property values take part.
		/// </summary>
		private byte[] GetSerializedObject(Gaming_name_generation cls)
		{
			
			byte[] ids = ObjectToByteArray(cls.Id);
			byte[] names = ObjectToByteArray(cls.Name ?? string.Empty);
			byte[] positions = ObjectToByteArray(cls.Position);
			byte[] genres = ObjectToByteArray(cls.Genre);
			byte[] channel_types = ObjectToByteArray(cls.Channel_type);
			byte[] name_types = ObjectToByteArray(cls.Name_type);
			byte[] groups = ObjectToByteArray(cls.Group);
			// The total length is the sum of the parts. Each Array.Copy below starts at the
			// running sum of the lengths before it.
			byte[] returnByteArray = new byte[ids.Length + names.Length + positions.Length + genres.Length + channel_types.Length + name_types.Length + groups.Length];
			Array.Copy(ids, 0, returnByteArray, 0, ids.Length);
			Array.Copy(names, 0, returnByteArray, ids.Length, names.Length);
			Array.Copy(positions, 0, returnByteArray, ids.Length + names.Length, positions.Length);
			Array.Copy(genres, 0, returnByteArray, ids.Length + names.Length + positions.Length, genres.Length);
			Array.Copy(channel_types, 0, returnByteArray, ids.Length + names.Length + positions.Length + genres.Length, channel_types.Length);
			Array.Copy(name_types, 0, returnByteArray, ids.Length + names.Length + positions.Length + genres.Length + channel_types.Length, name_types.Length);
			Array.Copy(groups, 0, returnByteArray, ids.Length + names.Length + positions.Length + genres.Length + channel_types.Length + name_types.Length, groups.Length);
			
			return returnByteArray;
		}

        /// <summary>
        /// Used only with the concurrency mode.  
        /// Compares the serialized object stored with the current data in the database.
        /// This is checked to see if the data in the database is still the same since the 
        /// last time the row was worked with.  If not, an OutOfSync exception will be thrown.
        /// </summary>
        /// <returns>True if current row data equals the row data in the Database, False if the row is different.</returns>
        protected bool IsDataEqual()
        {
			// The comparison object is built from the current Id. Its values come from the
			// DAO.Gaming_name_generation constructor, not from this instance.
			DAO.Gaming_name_generation cls = new DAO.Gaming_name_generation(Id);
            byte[] current = _concurrencyArray;

			// Serialized the same way as the snapshot, so equal values give identical bytes. A
			// length difference, such as Name changing from "ab" to "abc", already counts as a
			// change.
			byte[] original = GetSerializedObject(cls);
			// Check if someone changed the data since we last grabbed it
            if (current.Length != original.Length)
            {
                return false; // To Force Exception
            }
            for (int i = 0; i < current.Length; i++)
            {
                if (current[i] != original[i])
                {
                    return false; // To Force Exception
                }
            }
            return true;
        }
        /// <summary>
        /// A null gives no bytes and a long gives its 8 bytes from BitConverter. Any other object
        /// is first turned into text.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
		{
			if(obj == null) {
				return new byte[0];
			} else if (obj is long) {
				return BitConverter.GetBytes((long)obj);
			} else {
				// A non-null value that is not a long is written with a leading byte of 1. For
				// example, "ab" becomes [1, 0x61, 0x62]. A null gives an empty array, so a null
				// Name is passed in as "", giving the same bytes as an empty Name.
				byte[] text = Encoding.UTF8.GetBytes(obj.ToString());
				byte[] result = new byte[text.Length + 1];
				result[0] = 1;
				Array.Copy(text, 0, result, 1, text.Length);
				return result;
			}
		}
		#endregion
	}
}
