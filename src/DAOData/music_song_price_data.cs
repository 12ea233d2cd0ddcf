/*
 * Maps one row of the SQLite table music_song_price_data onto an abstract object with five long
 * columns, a null flag for each field and a dirty flag. Constructors load a row by id, either all
 * columns or chosen ones, or take it from a DataRow; every load goes through the property setters
 * and the dirty flag is cleared afterwards. Save chooses INSERT or UPDATE from _isUpdate and
 * writes NULL for each field whose null flag is set, and Delete removes the row and returns the
 * object to insert mode. When a concurrency option other than Ignore is given, a byte snapshot of
 * the loaded values is kept and compared with a newly built object before each UPDATE. Static
 * helpers run SELECT text with {n} placeholders and return a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;
using Fields = DAO.Music_song_price_data.Fields;
using ConcurrencyOptions = DAO.Music_song_price_data.ConcurrencyOptions;


namespace DAOData
{
    /// <summary>
    /// The base class of <see cref="music_song_price_data"/> that contains all the database fields as properties.
    /// </summary>
    [Serializable()]
    public abstract class Music_song_price_data
    {
        #region Private Member Variables

        /// <summary>
        /// Backing fields for the five columns. A 0 here looks the same as a value that was never
        /// set, so _nullDictionary, not these values, decides whether NULL is written.
        /// </summary>
        private long _id = 0;
	    private long _song_stars = 0;
	    private long _id_royalty = 0;
	    private long _min_price = 0;
	    private long _max_price = 0;
        /// <summary>
        /// Set by every property setter and by SetNull. Save returns at once while it is false, so
        /// every path that loads data has to clear it after loading.
        /// </summary>
        private bool _isDirty;

        private readonly string _connectionString;
        /// <summary>
        /// True once the object stands for an existing row, so Save runs UPDATE; false means
        /// INSERT. The loading constructors and a successful insert set it, and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when a non-empty column list was requested or a DataRow lacks a column. Save(false)
        /// throws while it is set, and nothing here clears it again.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the five values as bytes, built only when _concurrency is not Ignore and
        /// compared by IsDataEqual. It stays null until a load or an insert builds it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Readonly with an Ignore default. Only the constructors that take a ConcurrencyOptions
        /// argument change it, so every other object skips snapshots and the out-of-sync check.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
        #endregion

        #region Table\Fields names

        protected const string LayerGenTableName = "music_song_price_data";
        protected const string LayerGenTableNameDelimited = "[music_song_price_data]";
        private const string LayerGenFieldNames = "[id_royalty],[max_price],[min_price],[song_stars]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";

        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Null flag per field. Every field starts flagged null until a load or a setter clears the
        /// flag, and Save sends DBNull for each flagged field.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each enum value to its column name for Fill, Get and the column list in Get; Id
        /// maps to the primary key name.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row as last loaded or saved. The UPDATE matches on this value in its WHERE
        /// clause, not on the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// the constructors copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        #endregion

        #region Constructor
        /// <summary>
        /// Empty object for insertion. _isUpdate stays false and all fields are flagged null, so
        /// the first Save runs an INSERT. _id is 0 here, so _oldPrimaryKeyValue starts at 0.
        /// </summary>
        protected Music_song_price_data()
        {
            _connectionString = ConnectionString;
            // All eight constructors build these two maps the same way. A new column has to go
            // into every copy as well as into Fill, Get, Save and GetSerializedObject.
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with the given id; Get clears the dirty flag that its
        /// setter calls leave behind.
        /// </summary>
        protected Music_song_price_data(long id)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            Get(id);
            // Taken after Get so that it holds the loaded key rather than the initial 0.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list makes the object read-only,
        /// while a null or empty list loads all columns and leaves it writable. With fields
        /// [Min_price], only id and min_price are read, and the other three fields stay flagged
        /// null.
        /// </summary>
        protected Music_song_price_data(long id, List<Fields> fields)
        {
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row that was already fetched, such as one from the DataTable
        /// returned by GetAll or GetBySqlStatement.
        /// </summary>
        protected Music_song_price_data(DataRow dr)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            Fill(dr);
            // Fill marks the object dirty through the setters and SetNull. Clearing the flag here
            // keeps an object that has just been built from being written by Save.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Empty object for insertion with a chosen concurrency mode. No snapshot exists until the
        /// first successful Save builds one.
        /// </summary>
        protected Music_song_price_data(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            _oldPrimaryKeyValue = _id;
        }

        protected Music_song_price_data(long id, ConcurrencyOptions concurrency)
        {
            // Assigned before Get so that Get takes the snapshot; if it were assigned after the
            // load, no snapshot would exist and IsDataEqual would have nothing to compare.
            _concurrency = concurrency;
            _isUpdate = true;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency mode. The snapshot Get takes then covers fields that
        /// were not loaded, and those are still 0.
        /// </summary>
        protected Music_song_price_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow variant with a concurrency mode. Fill takes the snapshot at its end only because
        /// _concurrency is assigned first.
        /// </summary>
        protected Music_song_price_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
            {
                {Fields.Id, true},
                {Fields.Song_stars, true},
                {Fields.Id_royalty, true},
                {Fields.Min_price, true},
                {Fields.Max_price, true}
            };
            _internalNameDictionary = new Dictionary<Fields, string>
            {
                {Fields.Id, LayerGenPrimaryKey},
                {Fields.Song_stars, "song_stars"},
                {Fields.Id_royalty, "id_royalty"},
                {Fields.Min_price, "min_price"},
                {Fields.Max_price, "max_price"}
            };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The setter is protected and leaves the Id null flag alone, so loaders call
        /// UnsetNull(Fields.Id) themselves.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }

        public virtual long Song_stars
        {
            get { return _song_stars; }
            // Each public setter marks the object dirty and clears the field's null flag, so even
            // assigning the current value makes the next Save write.
            set { _song_stars = value; _isDirty = true; UnsetNull(Fields.Song_stars); }
        }

        public virtual long Id_royalty
        {
            get { return _id_royalty; }
            set { _id_royalty = value; _isDirty = true; UnsetNull(Fields.Id_royalty); }
        }

        public virtual long Min_price
        {
            get { return _min_price; }
            set { _min_price = value; _isDirty = true; UnsetNull(Fields.Min_price); }
        }

        public virtual long Max_price
        {
            get { return _max_price; }
            set { _max_price = value; _isDirty = true; UnsetNull(Fields.Max_price); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies each known column from a DataRow. A DBNull value flags the field null, a present
        /// value goes through the setter, and a missing column flags it null and makes the object
        /// read-only. The unboxing casts need Int64 values; any other boxed type throws
        /// InvalidCastException. Callers must clear the dirty flag afterwards.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A column missing from the table's schema makes the object read-only, because a
                // later Save would write NULL for that column.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Song_stars], dr))
            {
                if (dr[_internalNameDictionary[Fields.Song_stars]] == DBNull.Value)
                    SetNull(Fields.Song_stars);
                else
                {
                    Song_stars = (long)dr[_internalNameDictionary[Fields.Song_stars]];
                    UnsetNull(Fields.Song_stars);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Song_stars);
            }

            if (HasField(_internalNameDictionary[Fields.Id_royalty], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_royalty]] == DBNull.Value)
                    SetNull(Fields.Id_royalty);
                else
                {
                    Id_royalty = (long)dr[_internalNameDictionary[Fields.Id_royalty]];
                    UnsetNull(Fields.Id_royalty);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_royalty);
            }

            if (HasField(_internalNameDictionary[Fields.Min_price], dr))
            {
                if (dr[_internalNameDictionary[Fields.Min_price]] == DBNull.Value)
                    SetNull(Fields.Min_price);
                else
                {
                    Min_price = (long)dr[_internalNameDictionary[Fields.Min_price]];
                    UnsetNull(Fields.Min_price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Min_price);
            }

            if (HasField(_internalNameDictionary[Fields.Max_price], dr))
            {
                if (dr[_internalNameDictionary[Fields.Max_price]] == DBNull.Value)
                    SetNull(Fields.Max_price);
                else
                {
                    Max_price = (long)dr[_internalNameDictionary[Fields.Max_price]];
                    UnsetNull(Fields.Max_price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Max_price);
            }
            // Taken after all five fields are set, so the snapshot reflects the row as filled.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's columns in a loop and compares names exactly and case-sensitively.
        /// This lets Get handle a SELECT that returned only some columns.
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

        protected bool HasField(string fieldName, DataRow row)
        {
            // Checks the table schema, not the value, so a column that is present but holds DBNull
            // still counts as present.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds a SELECT for one id, reads the row through the setters and then clears the dirty
        /// flag. Columns that a partial SELECT did not return are flagged null.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // id always starts the list because the read loop below reads it without a check. Each
            // listed field is appended as [name], and the trailing comma is trimmed. For fields
            // [Max_price] and id 7 the text is SELECT [id],[max_price] FROM
            // [music_song_price_data] WHERE id=7.
            string columns = "[id],";
            if (fields == null || fields.Count == 0)
            {
                columns = "*";
            }
            else
            {
                foreach (Fields fn in fields)
                {
                    columns += "[" + _internalNameDictionary[fn] + "],";
                }
                columns = columns.TrimEnd(',');
            }
            string sql = "SELECT " + columns + " FROM [music_song_price_data] WHERE id=" + id;
            // The connection comes from a shared provider and is not disposed here; only the
            // command is.
            SqliteConnection sqlConn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                command.Connection = sqlConn;
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("music_song_price_data: Could not find row with id of " + id);
                        }
                        while (reader.Read())
                        {
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            if (!HasField(_internalNameDictionary[Fields.Song_stars], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Song_stars])))
                                SetNull(Fields.Song_stars);
                            else
                            {
                                Song_stars = (long)reader[_internalNameDictionary[Fields.Song_stars]];
                                UnsetNull(Fields.Song_stars);
                            }
                            if (!HasField(_internalNameDictionary[Fields.Id_royalty], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Id_royalty])))
                                SetNull(Fields.Id_royalty);
                            else
                            {
                                Id_royalty = (long)reader[_internalNameDictionary[Fields.Id_royalty]];
                                UnsetNull(Fields.Id_royalty);
                            }
                            if (!HasField(_internalNameDictionary[Fields.Min_price], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Min_price])))
                                SetNull(Fields.Min_price);
                            else
                            {
                                Min_price = (long)reader[_internalNameDictionary[Fields.Min_price]];
                                UnsetNull(Fields.Min_price);
                            }
                            if (!HasField(_internalNameDictionary[Fields.Max_price], reader) || reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Max_price])))
                                SetNull(Fields.Max_price);
                            else
                            {
                                Max_price = (long)reader[_internalNameDictionary[Fields.Max_price]];
                                UnsetNull(Fields.Max_price);
                            }
                        }
                        // Cleared after the loop because the setters and SetNull calls above
                        // marked the object dirty.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps every exception, including the RowNotFoundException thrown inside the
                    // try for an unknown id. Callers that want the not-found case must inspect
                    // InnerException.
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full load: a null column list selects every column with *.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        #endregion

        #region Null "property" Methods
        private void UnsetNull(Fields field)
        {
            // Leaves the dirty flag alone; code that changes a value sets it through the setters.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marking a field null also marks the object dirty. On Save that field is written as NULL.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag Save uses to choose between the stored value and DBNull; the backing
        /// field may still hold an old number.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }
        #endregion
        /// <summary>
        /// Flags the four data fields null after a delete, so a later INSERT writes NULL unless
        /// setters assign new values. The old numbers stay in the backing fields and stay readable
        /// through the properties. Id and its flag are not touched.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Song_stars] = true;
            _nullDictionary[Fields.Id_royalty] = true;
            _nullDictionary[Fields.Min_price] = true;
            _nullDictionary[Fields.Max_price] = true;
             _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes by the current _id and then puts the object into insert mode. Setting Min_price
        /// = 5 and calling Save afterwards inserts a new row with min_price 5, NULL in the other
        /// three columns and a new id. If the DELETE throws, the reset below is skipped and the
        /// object keeps its state.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [music_song_price_data] WHERE [id]=" + _id;
            SqliteConnection sqlConn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = sqlConn;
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
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;

        }

        /// <summary>
        /// Same as Save(false), so a read-only object is refused.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        public void Save(bool forceSave)
        {
            // A clean object is never written. Loading through the property setters marks the
            // object dirty, so Get and the DataRow constructors clear the flag after a load.
            if (!_isDirty)
            {
                return;
            }
            // A partial load sets the read-only flag, because saving it would overwrite the
            // columns that were not loaded with NULL. forceSave skips that guard.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("music_song_price_data is in a read-only state because only partial fields have been loaded!");
            }

            // Insert path, taken for new objects and after Delete.
            if (_isUpdate == false)
            {
                SqliteConnection sqlConn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = sqlConn;
                        command.CommandType = CommandType.Text;
                        command.CommandText =
                            @"INSERT INTO [music_song_price_data] (" + LayerGenFieldNames + @") VALUES (" + LayerGenValueNames + @");" + " SELECT last_insert_rowid();";
                        // Parameter numbers follow the alphabetical column order in
                        // LayerGenFieldNames, not the order of the properties. A field still
                        // marked null is written as a database NULL.
                        command.Parameters.Add(IsNull(Fields.Id_royalty) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_royalty });
                        command.Parameters.Add(IsNull(Fields.Max_price) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _max_price });
                        command.Parameters.Add(IsNull(Fields.Min_price) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _min_price });
                        command.Parameters.Add(IsNull(Fields.Song_stars) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _song_stars });

                        // Returns the result of the SELECT last_insert_rowid() appended to the
                        // INSERT, which is the new row's id; the cast below needs it as Int64.
                        Object newID = command.ExecuteScalar();
                        // Assigned to the field directly rather than through the protected setter,
                        // so the object is not marked dirty again.
                        _id = (long)newID;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The new snapshot comes from a DAO.Music_song_price_data built for
                            // the inserted id, not from this object.
                            _concurrencyArray = GetSerializedObject(new DAO.Music_song_price_data(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only a failure whose message contains "is full" is handed to the
                        // disk-full handler. In that case nothing is rethrown here, and the object
                        // stays dirty and in insert mode.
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
                SqliteConnection sqlConn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    command.Connection = sqlConn;
                    command.CommandType = CommandType.Text;
                    // The WHERE value is _oldPrimaryKeyValue, so the matched row is the one last
                    // loaded or saved, even if Id has changed since.
                    command.CommandText = @"UPDATE [music_song_price_data] SET [id_royalty]=@val1,[max_price]=@val2,[min_price]=@val3,[song_stars]=@val4 WHERE id=@val5";
                    command.Parameters.Add(IsNull(Fields.Id_royalty) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_royalty });
                    command.Parameters.Add(IsNull(Fields.Max_price) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _max_price });
                    command.Parameters.Add(IsNull(Fields.Min_price) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _min_price });
                    command.Parameters.Add(IsNull(Fields.Song_stars) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _song_stars });
                    command.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
                    // Checked before the try block, so OutOfSyncException reaches the caller
                    // unwrapped and nothing is written. It relies on _concurrencyArray having been
                    // built by a load or an earlier save.
                    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException("music_song_price_data: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        command.ExecuteNonQuery();
                        // Brings the old key in line with the current Id so that the next UPDATE
                        // targets the row just written.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(new DAO.Music_song_price_data(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same disk-full handling as the insert path. On that branch the object
                        // stays dirty and _oldPrimaryKeyValue keeps its value.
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


        #region Get multiple datarows from query

        /// <summary>
        /// Returns every row as a DataTable; each row can be passed to the DataRow constructors.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [music_song_price_data]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int j = 1;
            Dictionary<string, string> queryReplaceString = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first. Otherwise the bare {i} would be replaced
                    // inside the quotes, leaving '@valN', which compares against a literal string
                    // instead of the parameter.
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    queryReplaceString.Add("@val" + j, (string)param);
                    j++;
                }
                else
                {
                    sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                i++;
            }
            // The method is static, so it reads the connection string directly instead of using an
            // instance field.
            SqliteConnection sqlConn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {

                command.Connection = sqlConn;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (KeyValuePair<string, string> p in queryReplaceString)
                {
                    command.Parameters.AddWithValue(p.Key, p.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (System.Data.DataSet objData = new System.Data.DataSet())
                        {
                            adapter.SelectCommand = command;
                            adapter.Fill(objData);
                            if (objData.Tables.Count > 0)
                            {
                                return objData.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
            return null;
        }

        #endregion

        #region Concurrency Methods

        /// <summary>
        /// Joins the 8-byte BitConverter forms of Id, Song_stars, Id_royalty, Min_price and
        /// Max_price in that order, 40 bytes in all. Null flags are not included, so a NULL column
        /// and a stored 0 give the same bytes.
        /// </summary>
        private byte[] GetSerializedObject(Music_song_price_data cls)
        {
            byte[] idArray;
	        byte[] song_starsArray;
	        byte[] id_royaltyArray;
	        byte[] min_priceArray;
	        byte[] max_priceArray;
            idArray = ObjectToByteArray(cls.Id);
            song_starsArray = ObjectToByteArray(cls.Song_stars);
            id_royaltyArray = ObjectToByteArray(cls.Id_royalty);
            min_priceArray = ObjectToByteArray(cls.Min_price);
            max_priceArray = ObjectToByteArray(cls.Max_price);

            byte[] returnArray =
                new byte[idArray.Length + song_starsArray.Length + id_royaltyArray.Length + min_priceArray.Length + max_priceArray.Length];
            Array.Copy(idArray, 0, returnArray, 0, idArray.Length);
            Array.Copy(song_starsArray, 0, returnArray, idArray.Length, song_starsArray.Length);
            Array.Copy(id_royaltyArray, 0, returnArray, idArray.Length + song_starsArray.Length, id_royaltyArray.Length);
            Array.Copy(min_priceArray, 0, returnArray, idArray.Length + song_starsArray.Length + id_royaltyArray.Length, min_priceArray.Length);
            Array.Copy(max_priceArray, 0, returnArray, idArray.Length + song_starsArray.Length + id_royaltyArray.Length + min_priceArray.Length, max_priceArray.Length);
            return returnArray;
        }

        /// <summary>
        /// Builds a DAO.Music_song_price_data from the current Id, serializes it, and compares the
        /// result byte by byte with the stored snapshot. A different length or any differing byte
        /// returns false.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Music_song_price_data currentDbValues = new DAO.Music_song_price_data(this.Id);
            byte[] inMemoryValues = _concurrencyArray;
            byte[] compareToDb = GetSerializedObject(currentDbValues);
            if (inMemoryValues.Length != compareToDb.Length)
            {
                return false;
            }
            for (int i = 0; i < inMemoryValues.Length; i++)
            {
                if (inMemoryValues[i] != compareToDb[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Values arrive as boxed longs, so the null branch is not reached from
        /// GetSerializedObject. Convert.ToInt64 and GetBytes give 8 bytes in the machine's byte
        /// order.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
        #endregion
    }
}
