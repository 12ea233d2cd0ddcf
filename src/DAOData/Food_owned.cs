using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Food_owned.Fields;
using ConcurrencyOptions = DAO.Food_owned.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Base entity for one row of the food_owned table. The null flags in _nullDictionary are
    /// tracked separately from the long fields, which default to 0. _isUpdate chooses between
    /// INSERT and UPDATE on Save. _isReadOnly blocks Save unless forced. _concurrencyArray is the
    /// snapshot that Save compares against the database when concurrency is on.
    /// </summary>
    [Serializable]
    public abstract class Food_owned
    {

        private long _id;
        private long _id_savegame;
        private long _id_food;
        private long _quantity;

        private bool _isDirty;
        
        /// <summary>
        /// Field initializers run before any constructor body, so every constructor can copy this
        /// value into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Connection string which was used to initialy load the object or is set to default.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// Indicates whether this is and update or an insert.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Indicates the object state. If read only, object can't be persisted.
		/// No SET clauses will be generated for this object on UPDATE.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// This member holds serialized value of a class used for Optimistic Concurrency.
		/// This member will be null if concurrency is turned off.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Specifies what type of concurrency should be used for object persistence.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		#region Layer generation metadata
        /// <summary>
        /// Name of the database table used by DAO class.
        /// </summary>
        protected const string LayerGenTableName = "food_owned";
        /// <summary>
        /// Name of the database table used by SQL functions.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[food_owned]";
        /// <summary>
        /// A comma separated list of fields, excluding the primary keys
        /// </summary>
        private const string LayerGenFieldNames = "[id_food],[id_savegame],[quantity]";
        /// <summary>
        /// A comma separated list of 'value' names that corresponds to field names.
        /// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        /// <summary>
        /// Specifies the name of the primary key field in database table.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Specifies whether fields is null or their real value.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Dictionary that maps internal field names to real database names.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Primary key value the row had when it was last loaded or saved.
        /// </summary>
        private long _oldPrimaryKeyValue;
		#endregion
		#region Ctor

        /// <summary>
        /// Create a new object with default settings.
        /// </summary>
        protected Food_owned()
		{
			// A new object is not in the database yet, so the next Save inserts. All fields start
			// flagged null until a setter or a load clears the flag.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;

			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
            // _id is still 0 here, so a new object's old key is 0 until an INSERT assigns the real
            // rowid.
            _oldPrimaryKeyValue = _id;
		}
        /// <summary>
        /// Create a new object, using specified concurrency settings.
        /// </summary>
        protected Food_owned(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;

			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
            _oldPrimaryKeyValue = _id;
		}
        /// <summary>
        /// Create a new object, loading data from database, specified by Primary Key.
        /// </summary>
        protected Food_owned(long id)
		{
            _concurrency = ConcurrencyOptions.Ignore;
            // Get runs after both dictionaries exist, because it reads field names from
            // _internalNameDictionary and writes null flags into _nullDictionary.
            _isUpdate = true;

			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
			Get(id);
            _oldPrimaryKeyValue = _id;
		}
        /// <summary>
        /// Create a new object, loading the specified fields from database, specified by Primary Key.
        /// </summary>
        protected Food_owned(long id, List<Fields> fields)
		{
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;

			_isDirty = false;
			// Any non-empty field list counts as a partial load and makes the object read-only. A
			// null or empty list loads every column with "*" and leaves it writable.
			_isReadOnly = (fields != null && fields.Count != 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
			Get(id, fields);
            _oldPrimaryKeyValue = _id;
		}
        /// <summary>
        /// Create a new object, load data from database filled from a DataRow object.
        /// </summary>
        protected Food_owned(DataRow dr)
		{
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;

			_isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
			// Fill assigns through the property setters, and each setter marks the object dirty.
			Fill(dr);
			// This resets the dirty flag after Fill, so a freshly filled object is not written
			// back on the next Save.
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
		}
        /// <summary>
        /// Create a new object, using specified concurrency settings and loading data from database, specified by Primary Key.
        /// </summary>
        protected Food_owned(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;

            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Create a new object, using specified concurrency settings and loading the specified fields from database, specified by Primary Key.
        /// </summary>
        protected Food_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;

            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count != 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Create a new object, using specified concurrency settings and load data from database filled from a DataRow object.
        /// </summary>
        protected Food_owned(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;

            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>()
                                      {
                                          { Fields.Id, true},
                                          { Fields.Id_savegame, true},
                                          { Fields.Id_food, true},
                                          { Fields.Quantity, true},
                                          
                                      };
            _internalNameDictionary = new Dictionary<Fields, string>()
                                              {
                                                  { Fields.Id, "id"},
                                                  { Fields.Id_savegame, "id_savegame"},
                                                  { Fields.Id_food, "id_food"},
                                                  { Fields.Quantity, "quantity"},
                                                  
                                              };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion
		#region Properties
        public virtual long Id
        {
            get { return _id; }
            // The setter is protected, so outside code cannot change the key. Save compares
            // against _oldPrimaryKeyValue, not this value.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }
        public virtual long Id_savegame
        {
            get { return _id_savegame; }
            set
            {
                _id_savegame = value;
                _isDirty = true;
                // Assigning a value always clears the null flag, so even an assigned 0 is treated
                // as a real value.
                UnsetNull(Fields.Id_savegame);
            }
        }
        public virtual long Id_food
        {
            get { return _id_food; }
            set
            {
                _id_food = value;
                _isDirty = true;
                UnsetNull(Fields.Id_food);
            }
        }
        public virtual long Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                _isDirty = true;
                UnsetNull(Fields.Quantity);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Fills out an entity object with data from a DataRow object.
        /// </summary>
        /// <param name="dr">DataRow to parse.</param>
        protected void Fill(DataRow dr)
		{
            // A column missing from the row marks the whole object read-only, because an UPDATE
            // would overwrite that column with NULL.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) SetNull(Fields.Id);
                else
                {
                    // The unboxing cast requires the cell to hold an Int64. Any other numeric type
                    // throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value) SetNull(Fields.Id_savegame);
                else
                {
                    Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
                    UnsetNull(Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_savegame);
            }
            if (HasField(_internalNameDictionary[Fields.Id_food], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_food]] == DBNull.Value) SetNull(Fields.Id_food);
                else
                {
                    Id_food = (long)dr[_internalNameDictionary[Fields.Id_food]];
                    UnsetNull(Fields.Id_food);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_food);
            }
            if (HasField(_internalNameDictionary[Fields.Quantity], dr))
            {
                if (dr[_internalNameDictionary[Fields.Quantity]] == DBNull.Value) SetNull(Fields.Quantity);
                else
                {
                    Quantity = (long)dr[_internalNameDictionary[Fields.Quantity]];
                    UnsetNull(Fields.Quantity);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Quantity);
            }
			// run this if concurrency is turned on
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				// The snapshot is taken after every field is assigned, so it reflects the row
				// exactly as loaded.
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		#region Check field
		/// <summary>
		/// Checks if result set has the field, used internally to handle partial loads for objects.
		/// </summary>
		/// <param name="fieldName">Name of the field to check.</param>
		/// <param name="reader">Data reader from which to check.</param>
		/// <returns>If reader has the field.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Column names are compared exactly, including case.
			for (int i = 0; i < reader.FieldCount; i++)
				if (reader.GetName(i) == fieldName)
					return true;
			return false;
		}
		/// <summary>
		/// Checks if data row has the field, used internally to handle partial loads for objects.
		/// </summary>
		/// <param name="fieldName">Name of the field to check.</param>
		/// <param name="row">Data row from which to check.</param>
		/// <returns>If reader has the field.</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// DataColumnCollection.Contains matches names case-insensitively, unlike the reader
			// overload.
			return row.Table.Columns.Contains(fieldName);
		}
		#endregion
		#region Load data
		/// <summary>
		/// Loads a single object from database, specified by Primary Key.
		/// </summary>
		/// <param name="id">Id for this horizontal result.</param>
		/// <param name="fields">Specifies from which fields to load the entity. Tasks, in TaskFields enum specifies fields.</param>
		/// <exception cref="RowNotFoundException">If row is not found in database.</exception>
		protected void Get(long id, List<Fields> fields)
		{
            // The key column is always selected first, because the read loop reads [id]
            // unconditionally. For example, fields {Quantity, Id_food} give
            // "[id],[quantity],[id_food]".
            string fieldList = "[id],";
            //if user specified fields, loop thru them and create a field list
			if (fields == null || fields.Count == 0)
            {
                // This replaces the "[id]," prefix entirely. "*" already includes id.
                fieldList = "*";
            }
            else
            {
                foreach (Fields field in fields)
                    fieldList += "[" + _internalNameDictionary[field] + "],";
                // This trims the trailing comma left by the loop. With no fields added, it would
                // also turn the prefix into "[id]".
                fieldList = fieldList.TrimEnd(',');
            }
            // id is a long, so concatenating it yields a plain numeric literal, for example "WHERE
            // id=42".
            string sql = "SELECT " + fieldList + " FROM [food_owned]" + " WHERE id=" + id;
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // An empty result throws here. Because this is inside the try, callers
                        // receive it wrapped, with RowNotFoundException as the InnerException.
                        if (!reader.HasRows)
                            throw new RowNotFoundException("food_owned: Could not find row with id of " + id);
                        // If several rows match, each overwrites the previous one, and the last
                        // row read wins.
                        while (reader.Read())
                        {
                            //are null able to be set, check if result set has the field
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // A field absent from a partial select is flagged null rather than
                            // left at its previous flag.
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame"))) SetNull(Fields.Id_savegame);
                            else
                            {
                                Id_savegame = (long)reader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }
                            if (!HasField("id_food", reader) || reader.IsDBNull(reader.GetOrdinal("id_food"))) SetNull(Fields.Id_food);
                            else
                            {
                                Id_food = (long)reader["id_food"];
                                UnsetNull(Fields.Id_food);
                            }
                            if (!HasField("quantity", reader) || reader.IsDBNull(reader.GetOrdinal("quantity"))) SetNull(Fields.Quantity);
                            else
                            {
                                Quantity = (long)reader["quantity"];
                                UnsetNull(Fields.Quantity);
                            }
                        }
                        // Loading assigns through the setters, so the freshly loaded state is
                        // marked clean here.
                        _isDirty = false;
                        // run this if concurrency is turned on
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is taken only after the read loop, so it holds the
                            // final loaded values.
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including the not-found case, is rethrown with the SQL text
                    // for context.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
		}
        /// <summary>
        /// Loads a single object from database, specified by Primary Key.
        /// </summary>
        /// <param name="id">Id for this horizontal result.</param>
        /// <exception cref="RowNotFoundException">If row is not found in database.</exception>
        private void Get(long id)
        {
            // Passing null selects every column and leaves the read-only flag as the constructor
            // set it.
            Get(id, null);
        }
        #endregion
        #region Parameter Helpers
        /// <summary>
        /// Sets the internal dictionary entry to false, which means that field is not null.
        /// </summary>
        /// <param name="field">Field to unset null for.</param>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Sets the internal dictionary entry to true, which means that field is null.
        /// </summary>
        /// <param name="field">Field to set null for.</param>
        public void SetNull(Fields field)
        {
            // Nulling a field counts as a change, so Save will write it. Save writes a null field
            // as NULL.
            _isDirty = true;
            _nullDictionary[field] = true;
            
                
        }
        /// <summary>
        /// Returns the bool value from internal dictionary which represents whether field is null or not.
        /// </summary>
        /// <param name="field">Field to check null for.</param>
        /// <returns>Bool value for the field.</returns>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }
        #endregion
        /// <summary>
        /// Resets all fields to their default values, effectively removing current state.
        /// </summary>
        private void ResetToDefault()
        {
            // Only the null flags are reset here. The stored values and the Id flag are kept, and
            // _id stays at the deleted row's key.
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Id_food] = true;
            _nullDictionary[Fields.Quantity] = true;
            
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes current entity from db, can't be undone.
        /// </summary>
        public void Delete()
		{
			// The key is inlined as a numeric literal. Deleting a key that is not present affects
			// no rows and does not throw.
			string sql = "DELETE FROM [food_owned] WHERE [id]=" + _id;
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
			// The object is kept in memory. Because _isUpdate becomes false, a later Save of
			// changed data inserts a new row instead of updating.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#region Save
        /// <summary>
        /// Saves current state of the entity to the database, updates if it's existing, creates a new entry otherwise.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
        /// <summary>
        /// Saves current state of the entity to the database, updates if it's existing, creates a new entry otherwise.
        /// </summary>
        /// <param name="forceSave">Forces the save, even if object is in read only state</param>
        public void Save(bool forceSave)
        {
            // An unchanged object writes nothing, and neither the concurrency check nor the
            // read-only check runs.
            if (_isDirty == false) return;
            // forceSave lets a partially loaded object save anyway. Columns that were not loaded
            // are flagged null and are therefore written as NULL.
            if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("food_owned is in a read-only state because only partial fields have been loaded!");
			}
			if (!_isUpdate)
			{
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                SqliteParameter param;
                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        
                        //Please note that SQLite requires last_insert_rowid()
                        //and MySQL/MsSql require SELECT @@IDENTITY
                        //if you are using another database you should
                        //figure out what technique to use to get the last 
                        //inserted auto-increment column value!
                        
                        command.CommandText = "INSERT INTO [food_owned] ([id_food],[id_savegame],[quantity]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // A field flagged null is written as SQL NULL, not as 0.
                        command.Parameters.Add(IsNull(Fields.Id_food) ? param = new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : param = new SqliteParameter("@val1", DbType.Int64) { Value = _id_food });
                        command.Parameters.Add(IsNull(Fields.Id_savegame) ? param = new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : param = new SqliteParameter("@val2", DbType.Int64) { Value = _id_savegame });
                        command.Parameters.Add(IsNull(Fields.Quantity) ? param = new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : param = new SqliteParameter("@val3", DbType.Int64) { Value = _quantity });
                        
                        
						// ExecuteScalar returns the first column of the first result, which here
						// is the last_insert_rowid() of the second statement. It arrives boxed as
						// Int64.
						object temp = command.ExecuteScalar();
						// The key is assigned to the field directly, bypassing the setter, so the
						// object is not re-marked dirty.
						_id = (long)temp;
                        // From now on, UPDATEs address the new row by this key, and Save takes the
                        // update branch.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // run this if concurrency is turned on
                        if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Food_owned(_id));
						}
                    }
                    catch (Exception ex)
                    {
                        // The disk-full case is recognized only by the text of the message. It is
                        // handed off instead of thrown. Because the state flags are set only after
                        // success, the object stays dirty and unsaved and can be saved again
                        // later.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + command.CommandText, ex);
                        }
                    }
                }
            }
			else
			{
                
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                SqliteParameter param;
                using (SqliteCommand command = new SqliteCommand())
                {
                    command.Connection = conn;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "UPDATE [food_owned] SET [id_food]=@val1,[id_savegame]=@val2,[quantity]=@val3 WHERE id=@val4";
                    command.Parameters.Add(IsNull(Fields.Id_food) ? param = new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : param = new SqliteParameter("@val1", DbType.Int64) { Value = _id_food });
                    command.Parameters.Add(IsNull(Fields.Id_savegame) ? param = new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : param = new SqliteParameter("@val2", DbType.Int64) { Value = _id_savegame });
                    command.Parameters.Add(IsNull(Fields.Quantity) ? param = new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : param = new SqliteParameter("@val3", DbType.Int64) { Value = _quantity });
                    
            
                    
                    // The WHERE clause uses the key as last loaded or saved, which is what
                    // identifies the existing row.
                    command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
					// check concurrency if concurrency is turned on
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("food_owned: Row is out of sync with database! Changes not written to database!");
					}

                    try
                    {
                        command.ExecuteNonQuery();
                        // After a successful UPDATE, the in-memory key becomes the new reference
                        // for later saves.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // run this if concurrency is turned on
                        if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot is refreshed from the row as stored, so the next
							// Save compares against it.
							_concurrencyArray = GetSerializedObject(new DAO.Food_owned(_id));
						}
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + command.CommandText, ex);
                        }
                    }
                }
            }
        }
		#endregion

        #region Helper functions
        /// <summary>
        /// Gets all entries from DB and returns them as a DataTable. For internal use only.
        /// </summary>
        /// <param name="sql">SQL Statement to execute.</param>
        /// <param name="sqlParams">A object array with SQL parameters. Can be null. Specify objects in order: string, int, bool, double, DateTime. Use {x} as parameter plaches where X is a zero based index.</param>
        /// <returns>DataTable with the database entries.</returns>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // i indexes every argument to match {i}, while j counts only string arguments to
            // number the parameters. For example, (7, "x") turns "{0}" into "7" and "{1}" into
            // "@val1".
            int i = 0;
            int j = 1;
            //string values are passed as parameters, other values are written into the statement
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    //since {x} doesn't permit a '{x}' delimeter...
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    parameters.Add("@val" + j, (string)param);
                    j++;
                }
                else
                {
                    // Non-string values are written into the statement through ToString, so their
                    // text is formatted by the invariant culture. A null argument throws
                    // NullReferenceException here.
                    sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                i++;
            }
            SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (KeyValuePair<string, string> pair in parameters)
                {
                    // AddWithValue is used, so each string parameter's type is inferred from the
                    // string value.
                    command.Parameters.AddWithValue(pair.Key, pair.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapt = new SqliteDataAdapter())
                    {
                        using (DataSet dataSetResult = new DataSet())
                        {
                            adapt.SelectCommand = command;
                            adapt.Fill(dataSetResult);
                            if (dataSetResult.Tables.Count > 0)
                            {
                                // Only the first result set is returned. Any further SELECTs in
                                // the statement are discarded.
                                return dataSetResult.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
            // This is reached only when the statement produced no result set at all, so callers
            // must handle null.
            return null;
        }


		/// <summary>
		/// Gets all rows of the table.
		/// </summary>
		/// <returns>DataTable with all entries of the table.</returns>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [food_owned]");
		}
		#endregion
		#region Concurrency
		/// <summary>
		/// Serializes a Food_owned into a byte array.
		/// </summary>
		/// <param name="cls">Food_owned to serialize.</param>
		/// <returns>Serialized class in form of a byte array.</returns>
		private byte[] GetSerializedObject(Food_owned cls)
		{
			// Each long serializes to 8 bytes, giving a 32-byte snapshot ordered Id, Id_savegame,
			// Id_food, Quantity. The null flags are not included, so a null field and a stored 0
			// compare equal.
			byte[] idBytes = ObjectToByteArray(cls.Id);
			byte[] id_savegameBytes = ObjectToByteArray(cls.Id_savegame);
			byte[] id_foodBytes = ObjectToByteArray(cls.Id_food);
			byte[] quantityBytes = ObjectToByteArray(cls.Quantity);

			// Offsets are running sums of the preceding lengths. With four 8-byte parts they are
			// 0, 8, 16 and 24.
			byte[] concatenatedBytes = new byte[idBytes.Length + id_savegameBytes.Length + id_foodBytes.Length + quantityBytes.Length];
			Array.Copy(idBytes, 0, concatenatedBytes, 0, idBytes.Length);
			Array.Copy(id_savegameBytes, 0, concatenatedBytes, idBytes.Length, id_savegameBytes.Length);
			Array.Copy(id_foodBytes, 0, concatenatedBytes, idBytes.Length + id_savegameBytes.Length, id_foodBytes.Length);
			Array.Copy(quantityBytes, 0, concatenatedBytes, idBytes.Length + id_savegameBytes.Length + id_foodBytes.Length, quantityBytes.Length);

			return concatenatedBytes;
		}
		/// <summary>
		/// Checks whether two arrays are equal
		/// </summary>
		/// <returns>Returns true if rows are equal</returns>
		protected bool IsDataEqual()
		{
			// This reloads the row by the current Id using default settings. A missing row makes
			// that constructor throw instead of returning false.
			DAO.Food_owned clsToCompare = new DAO.Food_owned(Id);
			//serialize this class
			byte[] oldConcurrencyArray = _concurrencyArray;
			byte[] newConcurrencyArray = GetSerializedObject(clsToCompare);

			// Snapshots are compared byte by byte. Any differing field in the database row makes
			// the save throw OutOfSyncException.
			if (oldConcurrencyArray.Length != newConcurrencyArray.Length)
				return false;
			for (int i = 0; i < oldConcurrencyArray.Length; i++)
				if (oldConcurrencyArray[i] != newConcurrencyArray[i])
					return false;
			return true;
		}
		/// <summary>
		/// Converts an object to a byte array.
		/// </summary>
		/// <param name="obj">The object to convert.</param>
		/// <returns>Byte Array that represents the object.</returns>
		private byte[] ObjectToByteArray(Object obj)
		{
			//if object is nothing, just return empty row
			if (obj == null)
				return new byte[0];

			// The `is long` test matches a boxed long, which is every value passed in from
			// GetSerializedObject.
			if (obj is long)
				return BitConverter.GetBytes((long)obj);
			// Any other type falls back to the UTF-8 bytes of its ToString, so its length varies
			// with the value.
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
		#endregion
	}
}
