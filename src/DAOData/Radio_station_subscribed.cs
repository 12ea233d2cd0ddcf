/*
 * Base entity for one row of the SQLite radio_station_subscribed table, holding an id and an
 * id_radio with per-field null flags and a dirty flag. Constructors either start an unsaved
 * object, load by id through Get (a subset of columns makes the object read-only), or copy a
 * DataRow through Fill. Save inserts or updates depending on _isUpdate, Delete removes the row by
 * id, and the static GetBySqlStatement feeds the collection classes. In Strict mode a byte
 * snapshot of the values is compared with a fresh read before each update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAO;
using Mono.Data.Sqlite;

namespace DAOData
{
    [Serializable]
    public abstract class Radio_station_subscribed
    {
        /// <summary>
        /// True when the object stands for a stored row; Save uses it to choose UPDATE over INSERT,
        /// and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        private readonly string _connectionString;
        /// <summary>
        /// Field initializers run before every constructor body, so each constructor can copy this
        /// into _connectionString, which all instance queries use.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        protected const string LayerGenTableName = "radio_station_subscribed";
        protected const string LayerGenTableNameDelimited = "[radio_station_subscribed]";

        private const string LayerGenFieldNames = "[id_radio]";
        private const string LayerGenValueNames = "@val1";

        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Set by the property setters and SetNull; Save does nothing while it is false, and every
        /// loading path clears it after filling.
        /// </summary>
        private Boolean _isDirty;
        private long _id;
        private long _id_radio;

        /// <summary>
        /// True means the field holds SQL NULL; each field starts flagged null until a load or a
        /// setter clears it.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_subscribed.Fields, bool> _nullDictionary;

        private readonly DAO.Radio_station_subscribed.ConcurrencyOptions _concurrency;
        /// <summary>
        /// Strict-mode snapshot from GetSerializedObject, taken after each load or save and
        /// compared by IsDataEqual.
        /// </summary>
        private byte[] _concurrencyArray;

        /// <summary>
        /// Maps each field to its column name for Fill and for building partial SELECT lists.
        /// </summary>
        private readonly Dictionary<DAO.Radio_station_subscribed.Fields, string> _internalNameDictionary;

        /// <summary>
        /// Set when only some columns were loaded; Save then refuses to write unless forced,
        /// because an unloaded id_radio is flagged null and would be written as NULL.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Key the row was last loaded or saved under; the UPDATE's WHERE uses it rather than the
        /// current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Starts an unsaved object: _isUpdate is false so the first Save inserts, and with _id
        /// still 0 the old key is 0.
        /// </summary>
        protected Radio_station_subscribed()
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;

            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the given id at once; if no row exists, Get throws.
        /// </summary>
        protected Radio_station_subscribed(long id)
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            Get(id);

            _oldPrimaryKeyValue = _id;
        }

        protected Radio_station_subscribed(long id, List<DAO.Radio_station_subscribed.Fields> fields)
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A non-empty field list means a partial load, so the object becomes read-only; null
            // or empty loads every column and stays writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Copies a DataRow that a query already fetched; no database call is made here.
        /// </summary>
        protected Radio_station_subscribed(DataRow dr)
        {
            _concurrency = DAO.Radio_station_subscribed.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            Fill(dr);
            // Fill goes through the Id and Id_radio setters, which mark the object dirty, so the
            // flag is cleared to show the object matches the row.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Unsaved object with a chosen concurrency mode; in Strict mode the first snapshot is
        /// taken when Save inserts.
        /// </summary>
        protected Radio_station_subscribed(DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            _oldPrimaryKeyValue = _id;
        }

        protected Radio_station_subscribed(long id, DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            Get(id);

            _oldPrimaryKeyValue = _id;
        }

        protected Radio_station_subscribed(long id, List<DAO.Radio_station_subscribed.Fields> fields,
            DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The mode is set before Fill so that Strict mode takes its snapshot inside Fill.
        /// </summary>
        protected Radio_station_subscribed(DataRow dr, DAO.Radio_station_subscribed.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, bool>
            {
                {DAO.Radio_station_subscribed.Fields.Id, true},
                {DAO.Radio_station_subscribed.Fields.Id_radio, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Radio_station_subscribed.Fields, string>
            {
                {DAO.Radio_station_subscribed.Fields.Id, LayerGenPrimaryKey},
                {DAO.Radio_station_subscribed.Fields.Id_radio, "id_radio"}
            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        public virtual long Id
        {
            get { return _id; }
            // Only loading and derived code can change the id; Save never writes the id column
            // itself.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        public virtual long Id_radio
        {
            get { return _id_radio; }
            // Assigning clears the null flag, so the next Save writes this value instead of NULL.
            set
            {
                _id_radio = value;
                _isDirty = true;
                UnsetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
            }
        }

        /// <summary>
        /// For each column, a missing column makes the object read-only and flags the field null,
        /// DBNull flags it null, and any other value goes through the setter. Example: a row from a
        /// query selecting only id, with id 7, gives Id 7, Id_radio flagged null and _isReadOnly
        /// true.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id]] == DBNull.Value)
                {
                    SetNull(DAO.Radio_station_subscribed.Fields.Id);
                }
                else
                {
                    // The cast expects the column as a boxed 64-bit integer; any other boxed type
                    // throws InvalidCastException.
                    Id = (long) dr[_internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id]];
                    UnsetNull(DAO.Radio_station_subscribed.Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Radio_station_subscribed.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id_radio], dr))
            {
                if (dr[_internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id_radio]] == DBNull.Value)
                {
                    SetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                }
                else
                {
                    Id_radio = (long) dr[_internalNameDictionary[DAO.Radio_station_subscribed.Fields.Id_radio]];
                    UnsetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
            }

            // Strict mode snapshots the values just filled so a later Save can tell whether the
            // stored row has changed since.
            if (_concurrency == DAO.Radio_station_subscribed.ConcurrencyOptions.Strict)
                _concurrencyArray = GetSerializedObject(this);
        }

        /// <summary>
        /// Exact, case-sensitive match against each column name of the reader.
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
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds and runs a SELECT for one id. Example: id 5 with fields [Id_radio] gives "SELECT
        /// [id],[id_radio] FROM [radio_station_subscribed] WHERE id=5", while null or empty fields
        /// give "SELECT *".
        /// </summary>
        protected void Get(long id, List<DAO.Radio_station_subscribed.Fields> fields)
        {
            // [id] always leads a partial column list because the read loop reads the id column
            // unconditionally.
            string columns = "[id],";

            if (fields == null || fields.Count == 0)
            {
                columns = "*";
            }
            else
            {
                foreach (DAO.Radio_station_subscribed.Fields field in fields)
                {
                    columns += "[" + _internalNameDictionary[field] + "],";
                }
                columns = columns.TrimEnd(',');
            }

            var sql = "SELECT " + columns + " FROM [radio_station_subscribed] WHERE id=" + id;

            // Only the command is disposed below; the connection from SingletonConnection is not
            // disposed here.
            var conn = SingletonConnection
                .getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;

                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // The not-found exception is raised inside the try, so callers receive it
                        // as the inner exception of the generic "SQL: ..." exception.
                        if (!((SqliteDataReader)dr).HasRows)
                        {
                            throw new DAO.RowNotFoundException("radio_station_subscribed: Could not find row with id of " + id);
                        }
                        // Each row read overwrites the fields, so the values kept are those of the
                        // last row read.
                        while (dr.Read())
                        {
                            Id = (long) dr[LayerGenPrimaryKey];
                            UnsetNull(DAO.Radio_station_subscribed.Fields.Id);

                            // When id_radio was left out of a partial select or is NULL, the field
                            // is flagged null instead.
                            if (HasField("id_radio", (SqliteDataReader)dr) && !dr.IsDBNull(dr.GetOrdinal("id_radio")))
                            {
                                Id_radio = (long) dr["id_radio"];
                                UnsetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                            }
                            else
                            {
                                SetNull(DAO.Radio_station_subscribed.Fields.Id_radio);
                            }
                        }
                        // The setters and SetNull above marked the object dirty; a freshly loaded
                        // object must count as clean.
                        _isDirty = false;
                        if (_concurrency == DAO.Radio_station_subscribed.ConcurrencyOptions.Strict)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Loads every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Does not touch the dirty flag; the setters set it themselves.
        /// </summary>
        private void UnsetNull(DAO.Radio_station_subscribed.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the object dirty so Save writes NULL for the field; the backing field keeps its
        /// old value.
        /// </summary>
        public void SetNull(DAO.Radio_station_subscribed.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public bool IsNull(DAO.Radio_station_subscribed.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// After a delete, id_radio is flagged null and the old key follows _id; the backing values
        /// themselves are kept.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Radio_station_subscribed.Fields.Id_radio] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Removes the row with the current Id. Afterwards the object is clean with _isUpdate
        /// false, so Save inserts a new row only once a field is set again.
        /// </summary>
        public void Delete()
        {
            var sql = "DELETE FROM [radio_station_subscribed] WHERE [id]=" + _id;

            var conn = SingletonConnection
                .getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Does nothing on a clean object; a partially loaded one needs forceSave; then _isUpdate
        /// picks INSERT or UPDATE.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (_isDirty == false)
                return;

            if (_isReadOnly && forceSave == false)
                throw new DAO.ReadOnlyException("radio_station_subscribed is in a read-only state because only partial fields have been loaded!");

            //if the object has not been inserted, insert it
            //else update it
            if (_isUpdate == false)
            {
                var conn = SingletonConnection
                    .getConnection(_connectionString);

                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Insert and key read run as one command; last_insert_rowid() returns the
                        // id SQLite assigned, which ExecuteScalar hands back for the cast to long.
                        cmd.CommandText = "INSERT INTO [radio_station_subscribed] " + "([id_radio]) " + "VALUES " +
                                          "(@val1); " +
                                          "SELECT last_insert_rowid();";
                        // An empty Id_radio is stored as SQL NULL.
                        cmd.Parameters.Add(IsNull(DAO.Radio_station_subscribed.Fields.Id_radio)
                            ? new SqliteParameter(LayerGenValueNames, DbType.Int64) {Value = DBNull.Value}
                            : new SqliteParameter(LayerGenValueNames, DbType.Int64) {Value = _id_radio});

                        var obj = cmd.ExecuteScalar();
                        _id = (long) obj;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Strict mode takes its snapshot from a fresh load of the stored row by
                        // its new id, a second SELECT, not from this object.
                        if (_concurrency == DAO.Radio_station_subscribed.ConcurrencyOptions.Strict)
                            _concurrencyArray = GetSerializedObject(new DAO.Radio_station_subscribed(_id));
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" goes to
                        // SqliteDatabase.HandleDiskFullException and is not rethrown here; other
                        // failures are rethrown with the SQL text.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)(object)ex);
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
                var conn = SingletonConnection
                    .getConnection(_connectionString);

                using (var cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // Only id_radio is written; the row is found by the old key bound to @val2.
                    cmd.CommandText = "UPDATE [radio_station_subscribed] SET " + "[id_radio]=@val1 " +
                                      "WHERE id=@val2";
                    cmd.Parameters.Add(IsNull(DAO.Radio_station_subscribed.Fields.Id_radio)
                        ? new SqliteParameter(LayerGenValueNames, DbType.Int64) {Value = DBNull.Value}
                        : new SqliteParameter(LayerGenValueNames, DbType.Int64) {Value = _id_radio});


                    cmd.Parameters.AddWithValue("@val2", _oldPrimaryKeyValue);

                    // Strict mode rereads the stored row and compares it with the snapshot before
                    // writing; any difference aborts the save with OutOfSyncException, thrown
                    // outside the try and so not wrapped.
                    if (_concurrency == DAO.Radio_station_subscribed.ConcurrencyOptions.Strict && IsDataEqual() == false)
                        throw new OutOfSyncException(
                            "radio_station_subscribed: Row is out of sync with database! Changes not written to database!");

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful write the current Id becomes the key for later
                        // updates.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency == DAO.Radio_station_subscribed.ConcurrencyOptions.Strict)
                            _concurrencyArray = GetSerializedObject(new DAO.Radio_station_subscribed(_id));
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)(object)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            }
        }

        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [radio_station_subscribed]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int counter = 0;
            int sqlParamCount = 1;
            Dictionary<string, string> sqlParamDictionary = new Dictionary<string, string>();

            foreach (var sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    // The quoted form is replaced first, dropping the quotes, since a parameter
                    // left inside quotes would be read as literal text.
                    sql = sql.Replace("'{" + counter + "}'", "@val" + sqlParamCount);
                    sql = sql.Replace("{" + counter + "}", "@val" + sqlParamCount);
                    sqlParamDictionary.Add("@val" + sqlParamCount, (string) sqlParam);
                    sqlParamCount++;
                }
                else
                {
                    // Invariant culture keeps a decimal point whatever the machine's locale, so
                    // 2.5 is written as "2.5".
                    sql = sql.Replace("{" + counter + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
                }
                counter++;
            }

            // Being static, this method reads the connection string itself instead of an
            // instance's copy.
            var connectionString = Universal.GetConnectionString();
            var conn = SingletonConnection
                .getConnection(connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                //add in the parameters
                foreach (KeyValuePair<string, string> kvp in sqlParamDictionary)
                {
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }

                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            // Returns the first filled table; with none, control falls through to
                            // null, which the collection classes treat as nothing to load.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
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

        /// <summary>
        /// Joins 8 bytes for Id and 8 for Id_radio, 16 bytes in all, in BitConverter's machine byte
        /// order; null flags are not part of the snapshot.
        /// </summary>
        private byte[] GetSerializedObject(Radio_station_subscribed cls)
        {
            byte[] _id_ar = ObjectToByteArray(cls.Id);
            byte[] _id_radio_ar = ObjectToByteArray(cls.Id_radio);

            var ar = new byte[_id_ar.Length + _id_radio_ar.Length];
            Array.Copy(_id_ar, 0, ar, 0, _id_ar.Length);
            Array.Copy(_id_radio_ar, 0, ar, _id_ar.Length, _id_radio_ar.Length);
            return ar;
        }

        /// <summary>
        /// Rereads the row by the current Id through a full DAO load, which throws if the row is
        /// gone, and compares its snapshot byte by byte with the one stored at the last load or
        /// save.
        /// </summary>
        protected bool IsDataEqual()
        {
            var oldData = new DAO.Radio_station_subscribed(Id);

            byte[] newData = _concurrencyArray;
            byte[] serializedData = GetSerializedObject(oldData);

            // Snapshots of different length can never match.
            if (newData.Length != serializedData.Length)
                return false;

            for (int x = 0; x < newData.Length; x++)
            {
                if (newData[x] != serializedData[x])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Null gives an empty array; anything else is converted to Int64 and encoded as 8 bytes,
        /// so Id 3 becomes 03 00 00 00 00 00 00 00 on a little-endian machine.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];

            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
    }
}
