/*
 * Maps one row of the SQLite table mini_historia_response to an object with an id key and three
 * value fields. It can load the row by id, by a chosen subset of columns or from a DataRow, and
 * writes it back with INSERT, UPDATE or DELETE. Each field has a null flag in _nullDictionary that
 * the setters clear and SetNull raises, and Save turns a raised flag into an SQL NULL parameter.
 * _isDirty lets Save skip unchanged objects, _isUpdate picks INSERT or UPDATE, and _isReadOnly
 * blocks saving a partly loaded row unless the save is forced. With a concurrency option other
 * than Ignore, a byte snapshot taken at load and after each save is compared with one built from
 * the current Id before every UPDATE.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DAO;
using Mono.Data.Sqlite;
using System.Globalization;
using Fields = DAO.Mini_historia_response.Fields;
using ConcurrencyOptions = DAO.Mini_historia_response.ConcurrencyOptions;

namespace DAOData
{
    ///<summary>
    /// A Mini_historia_response object
    ///</summary>
    
	[Serializable]
    public abstract class Mini_historia_response
    {
	    #region Private Members
        /// <summary>
        /// Backing fields for the four columns. A value counts only while its field's
        /// _nullDictionary flag is false, because otherwise Save sends NULL in its place.
        /// </summary>
        private long _id;
        private long _id_minihistoria;
        /// <summary>
        /// Held as float and sent as DbType.Single. Loads go through Convert.ToSingle, so a stored
        /// double is narrowed to single precision.
        /// </summary>
        private float _date_response;
        private long _response;

        /// <summary>
        /// Raised by every setter and by SetNull. Save returns at once while it is false, so an
        /// unchanged object runs no query.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Ignore, the default, turns the snapshot off. Any other value makes Save compare
        /// _concurrencyArray with the row's present values before an UPDATE.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        /// <summary>
        /// False means the next Save inserts and takes the new key from last_insert_rowid(). True
        /// means it updates the row keyed by _oldPrimaryKeyValue. Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only part of the columns were loaded. Save then refuses to write unless forced,
        /// since the missing fields would be written as NULL.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of Id, Id_minihistoria, Date_response and Response built by
        /// GetSerializedObject. It stays null while concurrency is Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        #endregion

#region Public Members

        protected const string LayerGenTableName = "mini_historia_response";
        protected const string LayerGenTableNameDelimited = "[mini_historia_response]";
        private const string LayerGenFieldNames = "[date_response],[id_minihistoria],[response]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Per-field null flags. Every entry starts true and is cleared by a setter, or by a load
        /// that finds a non-NULL value.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields member to its column name. Used for DataRow lookups and for building
        /// the column list of a partial SELECT.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row as last loaded or saved. UPDATE uses this value in its WHERE clause, not
        /// the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Field initializers run before any constructor body, so each constructor can copy this
        /// value into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
#endregion

#region Constructors
        /// <summary>
        /// Base constructor for Mini_historia_response when used by a 
        /// base class. Intended to be called by base ORM code and
        /// not application code
        /// </summary>
        protected Mini_historia_response()
        {
            // Creates a new, unsaved object. _isUpdate is false so Save inserts, every field is
            // flagged null, and Id is still 0, which _oldPrimaryKeyValue copies.
            _concurrency = ConcurrencyOptions.Ignore; //default
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true },                            
                                      {Fields.Id_minihistoria, true },                            
                                      {Fields.Date_response, true },                            
                                      {Fields.Response, true }                        
                                  };
                     
            _internalNameDictionary = new Dictionary<Fields, string>{
                                      {Fields.Id, LayerGenPrimaryKey},                            
                                      {Fields.Id_minihistoria, "id_minihistoria"},                            
                                      {Fields.Date_response, "date_response"},                            
                                      {Fields.Response, "response"}                        
                                  }; 
            _oldPrimaryKeyValue = _id; 
            
        }

        /// <summary>
        /// Loads the whole row with this id through Get. If no such row exists, Get throws, wrapped
        /// with the SQL text. The key read back becomes _oldPrimaryKeyValue for later UPDATEs.
        /// </summary>
        protected Mini_historia_response(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore; //default
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true },                            
                                      {Fields.Id_minihistoria, true },                            
                                      {Fields.Date_response, true },                            
                                      {Fields.Response, true }                        
                                  };
            _internalNameDictionary = new Dictionary<Fields, string>{
                                      {Fields.Id, LayerGenPrimaryKey},                            
                                      {Fields.Id_minihistoria, "id_minihistoria"},                            
                                      {Fields.Date_response, "date_response"},                            
                                      {Fields.Response, "response"}                        
                                  };                               
            // Must run after both dictionaries are built, because Get and the setters it calls
            // index into them.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list marks the object read-only, so
        /// Save(false) throws instead of writing the columns that were not loaded as NULL. A null
        /// or empty list loads every column and leaves the object writable.
        /// </summary>
        protected Mini_historia_response(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore; //default
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0; // read only if only some fields are used
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true }, 
                                      {Fields.Id_minihistoria, true }, 
                                      {Fields.Date_response, true }, 
                                      {Fields.Response, true } 
                                  };
            _internalNameDictionary = new Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey },
                                              { Fields.Id_minihistoria, "id_minihistoria" },
                                              { Fields.Date_response, "date_response" },
                                              { Fields.Response, "response" } 
                                          };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row that was already fetched, such as one from
        /// GetBySqlStatement. Any column missing from the row's table makes Fill set the object
        /// read-only.
        /// </summary>
        protected Mini_historia_response(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore; //default
            _isUpdate = true; // always true when used with a DataRow!
            _isReadOnly = false;
            _connectionString = ConnectionString; // always use SingletonConnection when used with a DataRow!
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true }, 
                                      {Fields.Id_minihistoria, true }, 
                                      {Fields.Date_response, true }, 
                                      {Fields.Response, true } 
                                  };
            _internalNameDictionary = new Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey },
                                              { Fields.Id_minihistoria, "id_minihistoria" },
                                              { Fields.Date_response, "date_response" },
                                              { Fields.Response, "response" } 
                                          };
            // Fill goes through the property setters, which raise _isDirty. Clearing it afterwards
            // makes a freshly filled object count as unchanged.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency mode. Nothing is
        /// loaded, so _concurrencyArray stays null until the first Save or load.
        /// </summary>
        protected Mini_historia_response(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true },                            
                                      {Fields.Id_minihistoria, true },                            
                                      {Fields.Date_response, true },                            
                                      {Fields.Response, true }                        
                                  };
                     
            _internalNameDictionary = new Dictionary<Fields, string>{
                                      {Fields.Id, LayerGenPrimaryKey},                            
                                      {Fields.Id_minihistoria, "id_minihistoria"},                            
                                      {Fields.Date_response, "date_response"},                            
                                      {Fields.Response, "response"}                        
                                  }; 
            _oldPrimaryKeyValue = _id; 
            
        }

        /// <summary>
        /// Same as the id constructor but with a concurrency mode. When the mode is not Ignore, Get
        /// also records the snapshot.
        /// </summary>
        protected Mini_historia_response(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true },                            
                                      {Fields.Id_minihistoria, true },                            
                                      {Fields.Date_response, true },                            
                                      {Fields.Response, true }                        
                                  };
            _internalNameDictionary = new Dictionary<Fields, string>{
                                      {Fields.Id, LayerGenPrimaryKey},                            
                                      {Fields.Id_minihistoria, "id_minihistoria"},                            
                                      {Fields.Date_response, "date_response"},                            
                                      {Fields.Response, "response"}                        
                                  }; 
                                  
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency mode. The read-only rule of the two-argument partial
        /// constructor applies unchanged.
        /// </summary>
        protected Mini_historia_response(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count != 0; // read only if only some fields are used
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true }, 
                                      {Fields.Id_minihistoria, true }, 
                                      {Fields.Date_response, true }, 
                                      {Fields.Response, true } 
                                  };
            _internalNameDictionary = new Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey },
                                              { Fields.Id_minihistoria, "id_minihistoria" },
                                              { Fields.Date_response, "date_response" },
                                              { Fields.Response, "response" } 
                                          };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow load with a concurrency mode. When the mode is not Ignore, Fill records the
        /// snapshot at its end.
        /// </summary>
        protected Mini_historia_response(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true; // always true when used with a DataRow!
            _isReadOnly = false;
            _connectionString = ConnectionString; // always use SingletonConnection when used with a DataRow!
            _nullDictionary = new Dictionary<Fields, bool>
                                  {
                                      {Fields.Id, true }, 
                                      {Fields.Id_minihistoria, true }, 
                                      {Fields.Date_response, true }, 
                                      {Fields.Response, true } 
                                  };
            _internalNameDictionary = new Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey },
                                              { Fields.Id_minihistoria, "id_minihistoria" },
                                              { Fields.Date_response, "date_response" },
                                              { Fields.Response, "response" } 
                                          };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

#endregion

#region AllProperties

        /// <summary>
        /// Only derived classes can set the key. Unlike the other setters it does not clear the
        /// null flag, so Fill and Get clear Fields.Id themselves.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        public virtual long Id_minihistoria
        {
            get { return _id_minihistoria; }
            // Each public setter raises _isDirty and clears its field's null flag. Assigning even
            // the current value makes the next Save write the row.
            set
            {
                _id_minihistoria = value;
                _isDirty = true;            
                UnsetNull(Fields.Id_minihistoria);
            }
        }

        public virtual float Date_response
        {
            get { return _date_response; }
            set
            {
                _date_response = value;
                _isDirty = true;            
                UnsetNull(Fields.Date_response);
            }
        }

        public virtual long Response
        {
            get { return _response; }
            set
            {
                _response = value;
                _isDirty = true;            
                UnsetNull(Fields.Response);
            }
        }

#endregion
#region Initialize

        #region Fill

        /// <summary>
        /// Copies each of the four columns from the row. A DBNull cell raises the field's null
        /// flag, a present value goes through the setter, and a missing column raises the flag and
        /// also sets _isReadOnly. For example, a row from SELECT id, response leaves
        /// Id_minihistoria and Date_response null and makes the object read-only.
        /// </summary>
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
                    // This is an unboxing cast, so the cell must hold a boxed Int64 exactly; any
                    // other boxed type raises InvalidCastException.
                    Id = (long) dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Id_minihistoria], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_minihistoria]] == DBNull.Value)
                {
                    SetNull(Fields.Id_minihistoria);
                }
                else
                {
                    Id_minihistoria = (long) dr[_internalNameDictionary[Fields.Id_minihistoria]];
                    UnsetNull(Fields.Id_minihistoria);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_minihistoria);
            }

            if (HasField(_internalNameDictionary[Fields.Date_response], dr))
            {
                if (dr[_internalNameDictionary[Fields.Date_response]] == DBNull.Value)
                {
                    SetNull(Fields.Date_response);
                }
                else
                {
                    // Convert.ToSingle accepts any convertible number. For example, a double 12.5
                    // from a REAL column becomes 12.5f.
                    Date_response = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Date_response]]);
                    UnsetNull(Fields.Date_response);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Date_response);
            }

            if (HasField(_internalNameDictionary[Fields.Response], dr))
            {
                if (dr[_internalNameDictionary[Fields.Response]] == DBNull.Value)
                {
                    SetNull(Fields.Response);
                }
                else
                {
                    Response = (long) dr[_internalNameDictionary[Fields.Response]];
                    UnsetNull(Fields.Response);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Response);
            }

            // The snapshot is taken last so it holds every value copied above.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }            
        }

        /// <summary>
        /// Scans the reader's column names one by one with an exact, case-sensitive comparison. Get
        /// needs this because a partial SELECT leaves some columns out.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the schema of the row's table, so a column that exists but holds DBNull still
        /// counts as present.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        #endregion


        /// <summary>
        /// Runs one SELECT by id on the shared connection and copies the row into the fields. A
        /// column absent from the result is treated like a NULL. The method ends with _isDirty
        /// false and, when concurrency is on, a fresh snapshot.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // The key column always comes first, because the read loop below reads id
            // unconditionally.
            string columns = "[id],";

            // Example: fields = {Response, Date_response} gives "[id],[response],[date_response]"
            // once the trailing comma is trimmed. A null or empty list gives "*".
            if (fields == null || fields.Count == 0)
            {
                columns = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    columns += "[" + _internalNameDictionary[field] + "],";
                }
                columns = columns.TrimEnd(new char[] { ',' });
            }

            // The long id is formatted into the text. For example, id 42 gives SELECT * FROM
            // [mini_historia_response] WHERE id=42.
            string sqlStatement =
                string.Format(
                    "SELECT " + columns + " FROM [mini_historia_response] WHERE id={0}",
                    id.ToString());


            // SingletonConnection.getConnection supplies the connection. The using block disposes
            // the command, and this method never closes the connection.
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand sqlCommand = new SqliteCommand())
            {
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = sqlStatement;
                sqlCommand.Connection = conn;
                // Use a using statement on the SqliteDataReader
                try
                {
                    using (SqliteDataReader dr = sqlCommand.ExecuteReader())
                    {
                        // When no row matches, RowNotFoundException is thrown here, and the catch
                        // below wraps it in a plain Exception that carries the SQL text.
                        if (!dr.HasRows)
                        {
                            throw new RowNotFoundException("mini_historia_response: Could not find row with id of "
                                                          + id.ToString());
                        }
                        // The query filters on the key column, so one row is expected. Any extra
                        // row would overwrite the fields again.
                        while (dr.Read()) // we just want 1
                        {
                            Id = (long) dr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);

                            // The HasField test guards GetOrdinal for columns a partial SELECT
                            // left out. A missing or NULL column gets its null flag raised.
                            if (HasField("id_minihistoria", dr) && !dr.IsDBNull(dr.GetOrdinal("id_minihistoria")))
                            {
                                Id_minihistoria = (long) dr["id_minihistoria"];
                                UnsetNull(Fields.Id_minihistoria);
                            }
                            else
                            {
                                SetNull(Fields.Id_minihistoria);
                            }

                            if (HasField("date_response", dr) && !dr.IsDBNull(dr.GetOrdinal("date_response")))
                            {
                                Date_response = System.Convert.ToSingle(dr["date_response"]);
                                UnsetNull(Fields.Date_response);
                            }
                            else
                            {
                                SetNull(Fields.Date_response);
                            }

                            if (HasField("response", dr) && !dr.IsDBNull(dr.GetOrdinal("response")))
                            {
                                Response = (long) dr["response"];
                                UnsetNull(Fields.Response);
                            }
                            else
                            {
                                SetNull(Fields.Response);
                            }

                        }
                        // SetNull and the setters above raised _isDirty, so a fresh load is reset
                        // to unchanged here.
                        _isDirty = false;

                        // if we are using concurrency, store this object
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                        
                    }
                }
                catch (Exception exc)
                {
                    // Every failure in the query or the copy, RowNotFoundException included,
                    // surfaces as an Exception. Its message is the SQL text and its InnerException
                    // is the original error.
                    throw new Exception("SQL: " + sqlCommand.CommandText, exc);
                }
            }
        }

        //Retrieves a single Mini_historia_response object by id
        private void Get(long id)
        {
            Get(id, null);
        }
#endregion

#region Methods

        /// <summary>
        /// Only clears the flag and leaves _isDirty alone. Its callers are setters that have
        /// already raised _isDirty, or loaders that reset it afterwards.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the field as NULL and the object dirty. Save writes SQL NULL for a null field.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException only for a Fields value outside the
        /// four entries the constructors add.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        
        /// <summary>
        /// Marks the three value fields null after a delete. Their stored values are left as they
        /// were, and so are Id and its null flag.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_minihistoria] = true;
            _nullDictionary[Fields.Date_response] = true;
            _nullDictionary[Fields.Response] = true;
            _oldPrimaryKeyValue = _id;

        }


        /// <summary>
        /// Deletes the row with the current Id, then leaves the object unsaved. _isUpdate becomes
        /// false, so a later Save would insert. _isDirty becomes false, so that Save does nothing
        /// until a setter or SetNull runs.
        /// </summary>
        public void Delete()
        {
            // Id is a long concatenated as text. For example, Id 7 gives DELETE FROM
            // [mini_historia_response] WHERE [id]=7. Deleting a row that no longer exists raises
            // no error here.
            string sql = "DELETE FROM [mini_historia_response] WHERE [id]=" + _id;
            
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            
            using (SqliteCommand sqlCommand = new SqliteCommand())
            {
                sqlCommand.Connection = conn;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = sql;
                try
                {
                    sqlCommand.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    throw new Exception("SQL: " + sqlCommand.CommandText, exc);
                }
            }
            
            
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;

        }

        /// <summary>
        /// A non-forced save: a partly loaded, read-only object throws ReadOnlyException instead of
        /// writing.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// An unchanged object returns before the read-only check, so a partly loaded object that
        /// was never modified returns without error. forceSave only lifts the read-only block.
        /// Columns that were not loaded are then written as NULL, because their flags are still
        /// raised.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }

            if (_isReadOnly && forceSave == false)
            {
                throw new DAO.ReadOnlyException("mini_historia_response is in a read-only state because only partial fields have been loaded!");
            }

            // INSERT path: SQLite assigns the key, and the trailing SELECT last_insert_rowid() in
            // the same command returns it.
            if (!_isUpdate)
            {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                
                using (SqliteCommand sqlCommand = new SqliteCommand())
                {
                    try
                    {
                        sqlCommand.Connection = conn;
                        sqlCommand.CommandType = CommandType.Text;
                        sqlCommand.CommandText =
                            "INSERT INTO [mini_historia_response] ([date_response],[id_minihistoria],[response]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // A field flagged as null is written as SQL NULL.
                        sqlCommand.Parameters.Add(IsNull(Fields.Date_response)
                                                            ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value}
                                                            : new SqliteParameter("@val1", DbType.Single) {Value = _date_response});
                        sqlCommand.Parameters.Add(IsNull(Fields.Id_minihistoria)
                                                            ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value}
                                                            : new SqliteParameter("@val2", DbType.Int64) {Value = _id_minihistoria});
                        sqlCommand.Parameters.Add(IsNull(Fields.Response)
                                                            ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value}
                                                            : new SqliteParameter("@val3", DbType.Int64) {Value = _response});

                        // ExecuteScalar yields the new rowid from the trailing SELECT. The
                        // unboxing cast needs that value to be a boxed Int64.
                        object objId = sqlCommand.ExecuteScalar();
                        _id = (long) objId;
                        // The new key becomes both Id and the UPDATE target, so the next Save on
                        // this object updates the inserted row.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        // if we are using concurrency, store this object
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is built from a DAO.Mini_historia_response created with
                            // the new key, not from this object's own fields.
                            _concurrencyArray = GetSerializedObject(new DAO.Mini_historia_response(_id));
                        }

                    }
                    catch (Exception exc)
                    {
                        // Only exceptions whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException. All others are rethrown, wrapped
                        // with the SQL text.
                        if(exc.Message.Contains("is full"))
                        {
                            // Mono.Data.Sqlite raises it as its SqliteException.
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sqlCommand.CommandText, exc);
                        }
                    }
                }
            }
            else
            {
                // UPDATE path: all three value columns are rewritten, each as NULL when its flag
                // is raised. The id column is not in the SET list.
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand sqlCommand = new SqliteCommand())
                {
                    sqlCommand.Connection = conn;
                    sqlCommand.CommandType = CommandType.Text;
                    sqlCommand.CommandText =
                        "UPDATE [mini_historia_response] SET [date_response]=@val1,[id_minihistoria]=@val2,[response]=@val3 WHERE id=@val4";
                    sqlCommand.Parameters.Add(IsNull(Fields.Date_response)
                                                        ?  new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value}
                                                        :  new SqliteParameter("@val1", DbType.Single) {Value = _date_response});
                    sqlCommand.Parameters.Add(IsNull(Fields.Id_minihistoria)
                                                        ?  new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value}
                                                        :  new SqliteParameter("@val2", DbType.Int64) {Value = _id_minihistoria});
                    sqlCommand.Parameters.Add(IsNull(Fields.Response)
                                                        ?  new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value}
                                                        :  new SqliteParameter("@val3", DbType.Int64) {Value = _response});
                    // @val4 is the key from the last load or save, so the WHERE clause targets the
                    // row as it was keyed then, even if a derived class has changed Id since.
                    sqlCommand.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

                    // This check runs before the try, so OutOfSyncException reaches the caller
                    // unwrapped and nothing is written. IsDataEqual compares the stored snapshot
                    // with the row's present values.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new OutOfSyncException("mini_historia_response: Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                        // After a successful write, the current Id becomes the UPDATE target for
                        // the next Save.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        // if we are using concurrency, store this object
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(new DAO.Mini_historia_response(_id));
                        }                        
                    }
                    catch (Exception exc)
                    {
                        if(exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sqlCommand.CommandText, exc);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns every row and column as a DataTable. A row passed from it to the DataRow
        /// constructor has all four columns, so that object stays writable.
        /// </summary>
        internal static DataTable GetAll()
        {
            return
                GetBySqlStatement(
                    "SELECT * FROM [mini_historia_response]"
                );
        }

        /// <summary>
        /// Fills the placeholders {0}, {1} and so on by argument position. A string argument
        /// becomes a named parameter, and any other argument is inlined as text. Returns the first
        /// result table, or null when the statement yields none.
        /// </summary>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int counter = 1;
            Dictionary<string, string> paramCollection = new Dictionary<string, string>();
            // i tracks the argument position, while counter counts only string arguments. Example:
            // "WHERE a='{0}' AND b={1}" with ("x", 5) becomes "WHERE a=@val1 AND b=5", with @val1
            // bound to "x".
            foreach (object s in sqlParams)
            {
                if (s is string)
                {
                    // The quoted form is replaced first, so quotes written around a placeholder in
                    // the SQL are removed along with it.
                    sql = sql.Replace("'{" + i + "}'", "@val" + counter);
                    sql = sql.Replace("{" + i + "}", "@val" + counter);

                    paramCollection.Add("@val" + counter, (string) s);
                    counter++;
                }
                else
                {
                    // IFormattable values use the invariant culture, so 2.5f is inlined as 2.5
                    // whatever the machine's decimal separator. A null argument reaches
                    // s.ToString() and throws.
                    sql = sql.Replace("{" + i + "}", s is IFormattable ? ((IFormattable)s).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : s.ToString());
                }
                i++;
            }

            // The method is static, so it reads the connection string from Universal directly
            // rather than from an instance field.
            SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand sqlCommand = new SqliteCommand())
            {
                sqlCommand.Connection = conn;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = sql;
                foreach (KeyValuePair<string, string> kvp in paramCollection)
                {
                    sqlCommand.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }

                try
                {

                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            adapter.SelectCommand = sqlCommand;
                            adapter.Fill(ds);
                            // A statement that returns no result set leaves the DataSet empty, and
                            // the method falls through to return null.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }                                
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception("SQL: " + sqlCommand.CommandText, exc);
                }
            }
            return null;
        }

        /// <summary>
        /// Concatenates the bytes of Id, Id_minihistoria, Date_response and Response in that order.
        /// Since longs and floats go through BitConverter, this gives 8 + 8 + 4 + 8 = 28 bytes.
        /// Null flags are not included, so only the values take part in the comparison.
        /// </summary>
        private byte[] GetSerializedObject(Mini_historia_response cls)
        {
            byte[] objId_minihistoria = ObjectToByteArray(cls.Id);
            byte[] objId_minihistoria_minihistoria = ObjectToByteArray(cls.Id_minihistoria);
            byte[] objDate_response = ObjectToByteArray(cls.Date_response);
            byte[] objResponse = ObjectToByteArray(cls.Response);

            
            byte[] objVal = new byte[ (objId_minihistoria.Length +
                            objId_minihistoria_minihistoria.Length +
                            objDate_response.Length +
                            objResponse.Length)];

            // Each copy starts at the sum of the earlier lengths, giving offsets 0, 8, 16 and 20
            // in the 28-byte case.
            Array.Copy(objId_minihistoria, 0, objVal, 0, objId_minihistoria.Length);
            Array.Copy(objId_minihistoria_minihistoria, 0, objVal, objId_minihistoria.Length, objId_minihistoria_minihistoria.Length);
            Array.Copy(objDate_response, 0, objVal, objId_minihistoria.Length + objId_minihistoria_minihistoria.Length, objDate_response.Length);
            Array.Copy(objResponse, 0, objVal, objId_minihistoria.Length + objId_minihistoria_minihistoria.Length + objDate_response.Length, objResponse.Length);

            return objVal;

        }

        /// <summary>
        /// Builds a DAO.Mini_historia_response from the current Id and compares its serialized
        /// values byte by byte with _concurrencyArray. A difference in length or in any byte
        /// returns false. Save calls this only when concurrency is not Ignore.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Mini_historia_response so = new DAO.Mini_historia_response(Id);

            byte[] originalState = _concurrencyArray;
            byte[] currentState = GetSerializedObject(so);

            if (originalState.Length != currentState.Length)
            {
                return false;
            }

            for (int i = 0; i < originalState.Length; i++)
            {
                if (originalState[i] != currentState[i])
                {
                    return false;
                }
            }

            return true;
        }

        // Convert an object to a byte[]
        private byte[] ObjectToByteArray(Object obj)
        {
            // Returning an empty array for null keeps the length sums and copies in
            // GetSerializedObject valid.
            if (obj == null)
                return new byte[]{};

            // Boxed long and float values go through BitConverter, whose byte order follows the
            // machine's endianness.
            if (obj is long)
                return BitConverter.GetBytes((long) obj);
            if (obj is float)
                return BitConverter.GetBytes((float) obj);

            // Any other type is written as its invariant-culture text, encoded as UTF-8.
            return System.Text.Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
        }
#endregion

    }
}
