/*
 * Loads, inserts, updates and deletes rows of the radio_station_song SQLite table, one row per
 * object, through Mono.Data.Sqlite commands. A row is loaded either by querying its id through Get
 * or by copying a DataRow through Fill. Property setters and SetNull track which columns are dirty
 * or null, and Save reads those flags to choose between doing nothing, an INSERT and an UPDATE.
 * When a concurrency option other than Ignore is chosen, a byte snapshot of the loaded values is
 * kept, and before each UPDATE it is compared with a fresh read of the row. The static GetAll and
 * GetBySqlStatement return rows as a DataTable instead of objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData {
    [Serializable]
    public abstract class Radio_station_song
    {
        #region Private Members
        /// <summary>
        /// Current primary key. For a new object it stays 0 until Save's INSERT assigns the value
        /// returned by last_insert_rowid().
        /// </summary>
        private long _id;
        private long _id_radio;
        private long _id_song;
        /// <summary>
        /// Stored as float in memory but read through Convert.ToSingle, so any numeric column type
        /// converts; the value is written back as DbType.Single.
        /// </summary>
        private float _date_added;
        /// <summary>
        /// Set by every property setter and by SetNull. Save returns at once while it is false, so
        /// an untouched object never reaches the database.
        /// </summary>
        private bool _isDirty = false;
        private readonly string _connectionString;
        /// <summary>
        /// Chooses Save's branch: false issues an INSERT, true an UPDATE. Constructors that load a
        /// row set it, a successful insert sets it, and Delete clears it.
        /// </summary>
        protected bool _isUpdate = false;
        /// <summary>
        /// True when the object holds only some columns: either a non-empty field list was passed
        /// to a loading constructor, or Fill met a DataRow lacking a column.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Concatenated bytes of Id, Id_radio, Id_song and Date_added taken at load or after Save;
        /// it stays null while concurrency is Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Readonly, so only the constructors that take a ConcurrencyOptions argument can change it
        /// from Ignore.
        /// </summary>
        private readonly DAO.Radio_station_song.ConcurrencyOptions _concurrency = DAO.Radio_station_song.ConcurrencyOptions.Ignore;
        protected const string LayerGenTableName = "radio_station_song";
        protected const string LayerGenTableNameDelimited = "[radio_station_song]";
        private const string LayerGenFieldNames = "[date_added],[id_radio],[id_song]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Null flag per field. Every entry starts true, so a field never assigned is written as a
        /// database NULL on insert.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_song.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name, used by Fill, by Get's column list and by HasField.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_song.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the stored row, recorded after each load, insert or update; the UPDATE's WHERE
        /// clause uses it rather than the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion

        #region Constructors

        /// <summary>
        /// An instance field initializer, so it runs before any constructor body; that is why each
        /// constructor can copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Constructor for a new, unsaved row: _isUpdate stays false and every field is null, so
        /// the first Save inserts.
        /// </summary>
        protected Radio_station_song()
        {
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            // _id is still 0 at this point, so the recorded old key is 0 until an insert replaces
            // it.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row with this id; Get throws when no row matches, so construction fails
        /// instead of producing an empty object.
        /// </summary>
        protected Radio_station_song(long id)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            // Get must run after both dictionaries exist, because it reads _internalNameDictionary
            // and writes _nullDictionary through the setters.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. Any non-empty list makes the object read-only,
        /// even a list naming every field; a null or empty list loads all columns and stays
        /// writable.
        /// </summary>
        protected Radio_station_song(long id, List<DAO.Radio_station_song.Fields> fields)
        {
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow already fetched, for example one from GetAll, without
        /// querying the database.
        /// </summary>
        protected Radio_station_song(DataRow dr)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            // Fill assigns through the property setters, which mark the object dirty; the next
            // line clears that so a freshly copied row is not saved again.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// New-row constructor with a concurrency option; no snapshot exists until the first
        /// successful insert takes one.
        /// </summary>
        protected Radio_station_song(DAO.Radio_station_song.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };
            _oldPrimaryKeyValue = _id;
        }

        protected Radio_station_song(long id, DAO.Radio_station_song.ConcurrencyOptions concurrency)
        {
            // _concurrency is assigned before Get, so Get sees the chosen option and takes the
            // snapshot; assigned afterwards, no snapshot would exist and the check in Save would
            // have nothing to compare.
            _concurrency = concurrency;
            _isUpdate = true;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with concurrency: the snapshot is taken from whatever columns were read,
        /// and unread fields count as 0.
        /// </summary>
        protected Radio_station_song(long id, List<DAO.Radio_station_song.Fields> fields, DAO.Radio_station_song.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the DataRow constructor, but _concurrency is set first so that Fill takes a
        /// snapshot of the copied values.
        /// </summary>
        protected Radio_station_song(DataRow dr, DAO.Radio_station_song.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
           
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_song.Fields, bool>()
            {
                {DAO.Radio_station_song.Fields.Id, true},
                {DAO.Radio_station_song.Fields.Id_radio, true},
                {DAO.Radio_station_song.Fields.Id_song, true},
                {DAO.Radio_station_song.Fields.Date_added, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_song.Fields, string>()
            {
                {DAO.Radio_station_song.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_song.Fields.Id_radio, "id_radio"},
                {DAO.Radio_station_song.Fields.Id_song, "id_song"},
                {DAO.Radio_station_song.Fields.Date_added, "date_added"}
            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public Properties
        public virtual long Id
        {
            get { return _id; }
            // The setter is protected and, unlike the others, does not clear the null flag; Fill
            // and Get call UnsetNull for Id themselves.
            protected set { _id = value; _isDirty = true; }
        }
        public virtual long Id_radio
        {
            get { return _id_radio; }
            // Assigning any value, including 0, clears the null flag, so the column is then
            // written as that number rather than NULL.
            set { _id_radio = value; _isDirty = true; UnsetNull(DAO.Radio_station_song.Fields.Id_radio); }
        }
        public virtual long Id_song
        {
            get { return _id_song; }
            set { _id_song = value; _isDirty = true; UnsetNull(DAO.Radio_station_song.Fields.Id_song); }
        }
        public virtual float Date_added
        {
            get { return _date_added; }
            set { _date_added = value; _isDirty = true; UnsetNull(DAO.Radio_station_song.Fields.Date_added); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// For each of the four columns, a missing column makes the object read-only and marks the
        /// field null, a DBNull value marks it null only, and any other value is assigned and its
        /// null flag cleared.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Id);
                else
                {
                    // The direct (long) cast needs the boxed cell to be exactly a long; a column
                    // of another integer type throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id]]; UnsetNull(DAO.Radio_station_song.Fields.Id);
                }
            }
            else
            {
                // A row without this column cannot be saved without overwriting the absent data,
                // so the object becomes read-only.
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Id_radio], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_radio]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Id_radio);
                else
                {
                    Id_radio = (long)dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_radio]]; UnsetNull(DAO.Radio_station_song.Fields.Id_radio);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Id_radio);
            }
            if (HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Id_song], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_song]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Id_song);
                else
                {
                    Id_song = (long)dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Id_song]]; UnsetNull(DAO.Radio_station_song.Fields.Id_song);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Id_song);
            }
            if (HasField(_internalNameDictionary[DAO.Radio_station_song.Fields.Date_added], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Date_added]] == DBNull.Value)
                    SetNull(DAO.Radio_station_song.Fields.Date_added);
                else
                {
                    Date_added = Convert.ToSingle(dr[_internalNameDictionary[DAO.Radio_station_song.Fields.Date_added]]); UnsetNull(DAO.Radio_station_song.Fields.Date_added);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Radio_station_song.Fields.Date_added);
            }
            // The snapshot is taken after all four fields are assigned, so it reflects the whole
            // copied row.
            if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        /// <summary>
        /// Linear scan of the reader's columns with an exact, case-sensitive comparison against
        /// each name.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds the column list, runs a SELECT by id and assigns each returned column. Example:
        /// fields {Id_song} and id 5 give "SELECT [id],[id_song] FROM [radio_station_song] WHERE
        /// id=5".
        /// </summary>
        protected void Get(long id, List<DAO.Radio_station_song.Fields> fields)
        {
            // id is always selected when a list is given, because the loop below reads it
            // unconditionally; listing Id in fields adds it a second time.
            string strFields = "[id],";
            if (fields == null || fields.Count == 0)
                strFields = "*";
            else
            {
                foreach (DAO.Radio_station_song.Fields field in fields)
                {
                    strFields = strFields + "[" + _internalNameDictionary[field] + "],";
                }
                // Removes the trailing comma left by the loop, so "[id],[id_song]," becomes
                // "[id],[id_song]".
                strFields = strFields.TrimEnd(new char[] { ',' });
            }
            // id is a long, so concatenating it yields only digits.
            string strSQL = "SELECT " + strFields + " FROM [radio_station_song] WHERE id=" + id;

            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSQL;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // This exception is thrown inside the try, so callers receive the wrapping
                        // Exception below with RowNotFoundException as its InnerException.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("radio_station_song: Could not find row with id of " + id);

                        while (reader.Read())
                        {
                            // id is always present because it is in every column list built above.
                            Id = (long)reader[LayerGenPrimaryKey]; UnsetNull(DAO.Radio_station_song.Fields.Id);
                            // A column left out of a partial SELECT is handled like a NULL value:
                            // the field is marked null and keeps its previous value.
                            if (!HasField("id_radio", reader) || reader.IsDBNull(reader.GetOrdinal("id_radio")))
                                SetNull(DAO.Radio_station_song.Fields.Id_radio);
                            else
                            {
                                Id_radio = (long)reader["id_radio"]; UnsetNull(DAO.Radio_station_song.Fields.Id_radio);
                            }
                            if (!HasField("id_song", reader) || reader.IsDBNull(reader.GetOrdinal("id_song")))
                                SetNull(DAO.Radio_station_song.Fields.Id_song);
                            else
                            {
                                Id_song = (long)reader["id_song"]; UnsetNull(DAO.Radio_station_song.Fields.Id_song);
                            }
                            if (!HasField("date_added", reader) || reader.IsDBNull(reader.GetOrdinal("date_added")))
                                SetNull(DAO.Radio_station_song.Fields.Date_added);
                            else
                            {
                                Date_added = Convert.ToSingle(reader["date_added"]); UnsetNull(DAO.Radio_station_song.Fields.Date_added);
                            }
                        }
                        // The setters and SetNull above marked the object dirty; clearing it here
                        // means a freshly loaded object does not write on Save.
                        _isDirty = false;
                        if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including RowNotFoundException, is rethrown with the SQL text
                    // in its message and the original as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full load: a null field list selects every column and leaves the object writable.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Private, so outside code can only clear a null flag by assigning the matching property.
        /// </summary>
        private void UnsetNull(DAO.Radio_station_song.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public so callers can mark a field null; a null field is saved as a database NULL.
        /// </summary>
        public void SetNull(DAO.Radio_station_song.Fields field)
        {
            // Marking a field null also makes the object dirty, so Save writes the NULL even when
            // no other field changed.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public bool IsNull(DAO.Radio_station_song.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Marks the three data fields null again without clearing their stored values, and records
        /// the current Id as the old key.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Radio_station_song.Fields.Id_radio] = true;
            _nullDictionary[DAO.Radio_station_song.Fields.Id_song] = true;
            _nullDictionary[DAO.Radio_station_song.Fields.Date_added] = true;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes by the current _id. Afterwards the object counts as new and clean, so Save does
        /// nothing until a field is set; it then inserts, and any field not set again is written as
        /// NULL.
        /// </summary>
        public void Delete()
        {
            // _id is a long, so only digits are concatenated. A row that is already gone makes the
            // DELETE affect nothing, with no error.
            string strSQL = "DELETE FROM [radio_station_song] WHERE [id]=" + _id;

            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSQL;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            // Runs only when the DELETE succeeded; a failure leaves by the rethrow above with
            // every flag unchanged.
            ResetToDefault();
            _isDirty = false;

            _isUpdate = false;
        }

        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// forceSave only bypasses the read-only check; a clean object still returns without
        /// writing.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
                return;

            // Objects loaded with a field list or from a row missing columns are read-only,
            // because saving would overwrite the unloaded columns with NULL. forceSave writes anyway.
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("radio_station_song is in a read-only state because only partial fields have been loaded!");

            SqliteConnection conn;

            if (!_isUpdate)
            {
                conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Both statements run in one command; ExecuteScalar returns the rowid that
                        // last_insert_rowid() reports for this insert.
                        cmd.CommandText = "INSERT INTO [radio_station_song] ([date_added],[id_radio],[id_song]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // A field still marked null is written as a database NULL, so a null field
                        // and an explicit 0 read back apart.
                        cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Single) { Value = IsNull(DAO.Radio_station_song.Fields.Date_added) ? (object)DBNull.Value : _date_added });
                        cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = IsNull(DAO.Radio_station_song.Fields.Id_radio) ? (object)DBNull.Value : _id_radio });
                        cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = IsNull(DAO.Radio_station_song.Fields.Id_song) ? (object)DBNull.Value : _id_song });

                        // The scalar comes back as a boxed long, and the unboxing cast below
                        // relies on that exact type.
                        object objId = cmd.ExecuteScalar();
                        _id = (long) objId;

                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        // The snapshot comes from a fresh read of the inserted row, so it reflects
                        // what the database stored, not what this object holds.
                        if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(new DAO.Radio_station_song(_id));
                    }
                    catch (Exception ex)
                    {
                        // Only errors whose message mentions a full database are passed to the
                        // disk-full handler. In that case nothing is rethrown here and the object
                        // stays dirty and not yet inserted.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            }
            else
            {
                conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // id is not in the SET list, so the stored key never changes; the row is found
                    // by the key recorded at the last load or save.
                    cmd.CommandText = "UPDATE [radio_station_song] SET [date_added]=@val1,[id_radio]=@val2,[id_song]=@val3 WHERE id=@val4";
                    cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Single) { Value = IsNull(DAO.Radio_station_song.Fields.Date_added) ? (object)DBNull.Value : _date_added });
                    cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = IsNull(DAO.Radio_station_song.Fields.Id_radio) ? (object)DBNull.Value : _id_radio });
                    cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = IsNull(DAO.Radio_station_song.Fields.Id_song) ? (object)DBNull.Value : _id_song });
                    cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

                    // The check runs before the try, so OutOfSyncException reaches the caller
                    // unwrapped and no UPDATE is sent.
                    if ((_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore) && (!IsDataEqual()))
                        throw new DAO.OutOfSyncException("radio_station_song: Row is out of sync with database! Changes not written to database!");

                    try
                    {
                        cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Radio_station_song.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(new DAO.Radio_station_song(_id));
                    }
                    catch (Exception ex)
                    {
                        // As in the insert branch, a full database goes to the handler without
                        // rethrowing, and the object stays dirty.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every row of the table in one DataTable; each DataRow can be passed to the DataRow
        /// constructors.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [radio_station_song]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // intParam counts every argument and sets the placeholder index; intSqlIterator counts
            // only strings and sets the parameter number.
            int intParam = 0;
            int intSqlIterator = 1;

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first; otherwise the unquoted replace would
                    // leave '@val1' with quotes and bind a literal.
                    sql = sql.Replace("'{" + intParam + "}'", "@val" + intSqlIterator);
                    sql = sql.Replace("{" + intParam + "}", "@val" + intSqlIterator);
                    dictionary.Add("@val" + intSqlIterator, (string)param);
                    intSqlIterator = intSqlIterator + 1;
                }
                else
                {
                    // Non-string values are inlined as text, with invariant culture so a float
                    // gives "1.5" and never "1,5". A null argument is not a string, so it reaches
                    // param.ToString() and throws NullReferenceException.
                    sql = sql.Replace("{" + intParam + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                intParam = intParam + 1;
            }

            // Static method, so it reads the connection string directly rather than from an
            // instance field.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (KeyValuePair<string, string> o in dictionary)
                    cmd.Parameters.AddWithValue(o.Key, o.Value);

                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);

                            // A statement that returns no result set, such as an UPDATE, leaves
                            // the DataSet empty and the method returns null.
                            if (ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            return null;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Each long gives 8 bytes and the float 4, so every snapshot is 8+8+8+4 = 28 bytes. A
        /// field marked null contributes its stored value, which is 0 on a freshly loaded object.
        /// </summary>
        private byte[] GetSerializedObject(Radio_station_song cls)
        {
            byte[] arr1 = ObjectToByteArray(cls.Id);
            byte[] arr2 = ObjectToByteArray(cls.Id_radio);
            byte[] arr3 = ObjectToByteArray(cls.Id_song);
            byte[] arr4 = ObjectToByteArray(cls.Date_added);

            // Copies the four arrays back to back in the fixed order Id, Id_radio, Id_song,
            // Date_added, so two snapshots compare byte for byte.
            byte[] retVal = new byte[arr1.Length + arr2.Length + arr3.Length + arr4.Length];
            Array.Copy(arr1, 0, retVal, 0, arr1.Length);
            Array.Copy(arr2, 0, retVal, arr1.Length, arr2.Length);
            Array.Copy(arr3, 0, retVal, arr1.Length + arr2.Length, arr3.Length);
            Array.Copy(arr4, 0, retVal, arr1.Length + arr2.Length + arr3.Length, arr4.Length);
            return retVal;
        }

        /// <summary>
        /// Re-reads the row by Id and compares its snapshot with the one taken at load or at the
        /// last save; any differing byte means the row changed in the database meanwhile.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Loading the row again throws when it has been deleted, so Save fails with that
            // exception instead of an out-of-sync one.
            DAO.Radio_station_song dbObject = new DAO.Radio_station_song(Id);

            byte[] oldArray = _concurrencyArray;
            byte[] newArray = GetSerializedObject(dbObject);

            // With the fixed 28-byte layout the lengths always match, and the byte loop below
            // decides the result.
            if (oldArray.Length != newArray.Length)
                return false;

            for (int i = 0; i < oldArray.Length; i++)
            {
                if (oldArray[i] != newArray[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Values are boxed on entry, so these type tests see the property's actual long or float
        /// type; BitConverter uses the machine's byte order, the same for both snapshots in a
        /// process.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            // Fallback for any other type: the UTF-8 bytes of its string form.
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
    #endregion
    }
}
