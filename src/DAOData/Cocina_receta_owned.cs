/*
 * Maps one row of the cocina_receta_owned table, an id key plus two integer columns, to an object
 * that can load, insert, update and delete itself over a shared SQLite connection. Loading goes
 * through Get, by key and optionally only some columns, or through Fill from a DataRow; both set
 * the values, the per-field null flags and, when concurrency is not Ignore, a byte snapshot of the
 * values. Save picks INSERT or UPDATE from _isUpdate, writes only when _isDirty is set, and
 * refuses read-only partial loads unless forced. The static GetBySqlStatement runs any query into
 * a DataTable that the list class turns into objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Cocina_receta_owned.Fields;
using ConcurrencyOptions = DAO.Cocina_receta_owned.ConcurrencyOptions;

namespace DAOData
{
    [Serializable]
    public abstract class Cocina_receta_owned
    {
        #region Definitions
        private Int64 _id;
        private Int64 _id_receta;
        private Int64 _purchase_state;
        /// <summary>
        /// Set by every property setter and by SetNull; Save returns without touching the database
        /// while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// False means Save inserts a new row; true means it updates the row keyed by
        /// _oldPrimaryKeyValue. Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a load that lacked some columns; Save then throws unless called with
        /// forceSave.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Holds 24 bytes, 8 for each of Id, Id_receta and Purchase_state, taken at load or after a
        /// save; stays null under Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Cocina_receta_owned.ConcurrencyOptions _concurrency;

        protected const string LayerGenTableName = "cocina_receta_owned";
        protected const string LayerGenTableNameDelimited = "[cocina_receta_owned]";
        private const string LayerGenFieldNames = "[id_receta],[purchase_state]";
        private const string LayerGenValueNames = "@val1,@val2";
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// True marks a field as database null; Save writes DBNull for such a field whatever its
        /// backing value holds.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field key to its column name, for row lookups and for building partial SELECT
        /// lists.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// The key the row had when it was loaded or saved; the UPDATE targets this key, so the
        /// right row is written even after Id has changed in memory through the protected setter.
        /// </summary>
        private Int64 _oldPrimaryKeyValue;

        private readonly string ConnectionString = Universal.GetConnectionString();

        #endregion
        #region Constructors
        /// <summary>
        /// A new, unsaved record: every null flag starts true, so a field never assigned is
        /// inserted as NULL.
        /// </summary>
        protected Cocina_receta_owned()
        {
            _concurrency = DAO.Cocina_receta_owned.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads the row with this key; the dictionaries are built first because Get writes null
        /// flags and looks up column names.
        /// </summary>
        protected Cocina_receta_owned(Int64 id)
        {
            _concurrency = DAO.Cocina_receta_owned.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        protected Cocina_receta_owned(Int64 id, List<Fields> fields)
        {
            _concurrency = DAO.Cocina_receta_owned.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Loading a subset of columns marks the record read-only, because saving would write
            // NULL over the columns that were not read.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The dictionaries must exist before Fill, which reads column names from one and writes
        /// flags to the other.
        /// </summary>
        protected Cocina_receta_owned(DataRow dr)
        {
            _concurrency = DAO.Cocina_receta_owned.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            Fill(dr);
            // Fill assigns through the property setters, which mark the object dirty, so the flag
            // is cleared only after Fill is done.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the default constructor except that the caller picks the concurrency mode, which
        /// decides whether loads and saves keep a snapshot.
        /// </summary>
        protected Cocina_receta_owned(DAO.Cocina_receta_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            _oldPrimaryKeyValue = _id;
        }

        protected Cocina_receta_owned(Int64 id, DAO.Cocina_receta_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        protected Cocina_receta_owned(Int64 id, List<Fields> fields, DAO.Cocina_receta_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Cocina_receta_owned(DataRow dr, DAO.Cocina_receta_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>{
                { Fields.Id, true},
                { Fields.Id_receta, true},
                { Fields.Purchase_state, true},
                    };
            _internalNameDictionary = new Dictionary<Fields, string>{
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_receta, "id_receta"},
                { Fields.Purchase_state, "purchase_state"},
                    };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setter is protected and changes the key only in memory; a later UPDATE still finds
        /// the row by _oldPrimaryKeyValue.
        /// </summary>
        public virtual Int64 Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        public virtual Int64 Id_receta
        { 
            get
            {
                return _id_receta;
            }
            // Assigning any value, zero included, clears the null flag so the value is written
            // rather than NULL.
            set
            {
                _id_receta = value;
                _isDirty = true;
                UnsetNull(Fields.Id_receta);
            }
        }

        public virtual Int64 Purchase_state
        { 
            get
            {
                return _purchase_state;
            }
            set
            {
                _purchase_state = value;
                _isDirty = true;
                UnsetNull(Fields.Purchase_state);
            }
        }



        #endregion
        #region Methods

#region Protected

        /// <summary>
        /// For each column the row's table contains, copies the value or sets the null flag on
        /// DBNull; for each column it lacks, sets the null flag and marks the object read-only. For
        /// a row from SELECT id, id_receta, Purchase_state ends up null and _isReadOnly true, so a
        /// plain Save throws.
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
                    // The unboxing cast succeeds only when the cell holds a boxed Int64; any other
                    // stored type throws InvalidCastException.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Id_receta], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_receta]] == DBNull.Value)
                {
                    SetNull(Fields.Id_receta);
                }
                else
                {
                    Id_receta = (Int64)dr[_internalNameDictionary[Fields.Id_receta]];
                    UnsetNull(Fields.Id_receta);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_receta);
            }
            if (HasField(_internalNameDictionary[Fields.Purchase_state], dr))
            {
                if (dr[_internalNameDictionary[Fields.Purchase_state]] == DBNull.Value)
                {
                    SetNull(Fields.Purchase_state);
                }
                else
                {
                    Purchase_state = (Int64)dr[_internalNameDictionary[Fields.Purchase_state]];
                    UnsetNull(Fields.Purchase_state);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Purchase_state);
            }


            // The snapshot is taken after all three fields are set, so it reflects the loaded
            // values.
            if(_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's column names for an exact, case-sensitive match; used because a
        /// partial SELECT may omit columns.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (var i = 0; i < reader.FieldCount; i++)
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
        /// Builds the column list from the requested fields, always starting with the id. For
        /// fields {Purchase_state} and id 7 the query becomes SELECT [id],[purchase_state] FROM
        /// [cocina_receta_owned] WHERE id=7; a null or empty list selects every column.
        /// </summary>
        protected void Get(Int64 id, List<Fields> fields)
        {
            var selectFields = "[id],";
            if (fields == null || fields.Count == 0)
            {
                selectFields = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    selectFields += "[" + _internalNameDictionary[field] + "],";
                }
                // Removes the comma left after the last column name.
                selectFields = selectFields.TrimEnd(',');
            }
            string sql = "SELECT " + selectFields + " FROM [cocina_receta_owned] WHERE id=" + id;

            // The connection comes from the shared singleton and is not disposed here; only the
            // command is.
            SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = cnn;
                try
                {
                    using (var rdr = cmd.ExecuteReader())
                    {
                        // This exception is thrown inside the try, so callers receive it as the
                        // inner exception of the "SQL:" wrapper below.
                        if (!rdr.HasRows)
                        {
                            throw new DAO.RowNotFoundException("cocina_receta_owned: Could not find row with id of " + id);
                        }
                        // The key is unique, so at most one row is read; the id column is always
                        // present because it heads every select list.
                        while (rdr.Read())
                        {
                            Id = (Int64)rdr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // A column left out of a partial select and a NULL stored value both
                            // end up as a set null flag.
                            if (!HasField("id_receta", rdr) || rdr.IsDBNull(rdr.GetOrdinal("id_receta")))
                            {
                                SetNull(Fields.Id_receta);
                            }
                            else
                            {
                                Id_receta = (Int64)rdr["id_receta"];
                                UnsetNull(Fields.Id_receta);
                            }
                            if (!HasField("purchase_state", rdr) || rdr.IsDBNull(rdr.GetOrdinal("purchase_state")))
                            {
                                SetNull(Fields.Purchase_state);
                            }
                            else
                            {
                                Purchase_state = (Int64)rdr["purchase_state"];
                                UnsetNull(Fields.Purchase_state);
                            }
                        }
                        // Cleared after the loop because the setters marked the object dirty while
                        // loading.
                        _isDirty = false;
                        if(_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including a missing row, is rethrown with the SQL text in the
                    // message and the original as inner exception.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }

        private void Get(Int64 id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Does not touch _isDirty; its callers are setters, which already mark the object dirty,
        /// and loaders, which clear the flag afterwards.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// The public way to store NULL: the backing value stays as it was, but the next Save
        /// writes DBNull for this field.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Marks both data fields null but keeps their backing values and _id; Id is never written
        /// by INSERT, so its flag is left alone.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_receta] = true;
            _nullDictionary[Fields.Purchase_state] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes by the current _id. Afterwards the object counts as new and clean, so once a
        /// field is set again a Save inserts a fresh row with a new key.
        /// </summary>
        public void Delete()
        {
            
            string s = "DELETE FROM [cocina_receta_owned] WHERE [id]=" + _id;
            SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = s;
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
        /// Order matters: a clean object returns first, so an unchanged partial load can be saved
        /// without a read-only error.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (_isDirty == false)
            {
                return;
            }

            if (_isReadOnly && forceSave == false)
            {
                throw new DAO.ReadOnlyException("cocina_receta_owned is in a read-only state because only partial fields have been loaded!");
            }

            SqliteConnection cnn;

            if (_isUpdate == false)
            {
                //INSERT
                cnn = DAO.SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // Both statements run in one command, and ExecuteScalar returns the result
                        // of the trailing SELECT, the rowid SQLite gave the new row.
                        cmd.CommandText = "INSERT INTO [cocina_receta_owned] ([id_receta],[purchase_state]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
                        // A field flagged null is written as a database null.
                        cmd.Parameters.Add(IsNull(Fields.Id_receta) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_receta });
                        cmd.Parameters.Add(IsNull(Fields.Purchase_state) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _purchase_state });
                        object o = cmd.ExecuteScalar();
                        // The new key is stored straight in the field so the object is not left
                        // dirty by the Id setter.
                        _id = (Int64)o;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from a fresh reload of the row, so it matches
                            // what the database holds, not just the values sent.
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_owned(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors whose message mentions a full database go to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown; all
                        // others are wrapped with the SQL text.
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
                //UPDATE
                cnn = DAO.SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "UPDATE [cocina_receta_owned] SET [id_receta]=@val1,[purchase_state]=@val2 WHERE id=@val3";
                    cmd.Parameters.Add(IsNull(Fields.Id_receta) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_receta });
                    cmd.Parameters.Add(IsNull(Fields.Purchase_state) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _purchase_state });
                    // The old key is used, so the WHERE clause finds the row as it was stored.
                    cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);
                    
                    // The check runs before the command executes, so a mismatch throws without
                    // writing anything and the object stays dirty.
                    if(_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
                    {
                        throw new DAO.OutOfSyncException("cocina_receta_owned: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful write the current key becomes the one future updates
                        // use.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_owned(_id));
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
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }           
            }
        }
        #endregion
        #region Internal

        internal static DataTable GetAll()
        {
            // The list class's GetAll loads every row through this method.
            return GetBySqlStatement("SELECT * FROM [cocina_receta_owned]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int sqlParamIterator = 0;
            int buildSafeSqlParamIterator = 1;
            Dictionary<string, string> buildSafeSqlParams = new Dictionary<string, string>();
            foreach (var param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first, so '{0}' becomes @val1 and not '@val1',
                    // which would be a string literal.
                    sql = sql.Replace("'{" + sqlParamIterator + "}'", "@val" + buildSafeSqlParamIterator);
                    sql = sql.Replace("{" + sqlParamIterator + "}", "@val" + buildSafeSqlParamIterator);
                    buildSafeSqlParams.Add("@val" + buildSafeSqlParamIterator, (string)param);
                    buildSafeSqlParamIterator++;
                }
                else
                {
                    // The invariant culture keeps a value such as 2.5 written as 2.5 whatever the
                    // thread's culture, which would otherwise put a comma in the SQL.
                    sql = sql.Replace("{" + sqlParamIterator + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                sqlParamIterator++;
            }

            // The connection string comes from Universal because this method is static and has no
            // instance field to read.
            SqliteConnection cnn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (var kvp in buildSafeSqlParams)
                {
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }
                try
                {
                    using (var adapter = new SqliteDataAdapter())
                    {
                         using (DataSet ds = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(ds);
                            // Only the first result table is returned; when the adapter produces
                            // none, the method falls through and returns null.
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
        /// Concatenates the byte forms of Id, Id_receta and Purchase_state in that fixed order;
        /// null flags are not included, so only the backing values are compared.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_receta_owned cls)
        {
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] id_receta = ObjectToByteArray(cls.Id_receta);
            byte[] purchase_state = ObjectToByteArray(cls.Purchase_state);
            byte[] allFieldBytes = new byte[id.Length + id_receta.Length + purchase_state.Length];
            Array.Copy(id, 0, allFieldBytes, 0, id.Length);
            Array.Copy(id_receta, 0, allFieldBytes, id.Length, id_receta.Length);
            Array.Copy(purchase_state, 0, allFieldBytes, id.Length + id_receta.Length, purchase_state.Length);
            return allFieldBytes;
        }

        /// <summary>
        /// Reloads the row by Id through a new DAO object in Ignore mode and compares its bytes
        /// with the stored snapshot, length first and then byte by byte. If the row no longer
        /// exists, the reload throws instead of returning false.
        /// </summary>
        protected bool IsDataEqual()
        {
            var cur = new DAO.Cocina_receta_owned(Id);
            byte[] arr1 = GetSerializedObject(cur);
            byte[] arr2 = _concurrencyArray;
            //compare length
            if (arr1.Length != arr2.Length)
            {
                return false;
            }
            for (var i = 0; i < arr1.Length; i++)
            {
                if (arr1[i] != arr2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every caller passes an Int64, so the long branch applies and each value becomes 8 bytes
        /// in the machine's byte order; the other branches use an empty array for null and UTF-8
        /// text otherwise.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];

            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion
#endregion
    }
}
