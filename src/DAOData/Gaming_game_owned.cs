/*
 * Maps one row of the SQLite table gaming_game_owned to an object with an id key and three long
 * columns. A row is loaded by id (all columns or a chosen list) or from a DataRow, and written
 * back through Save or Delete. Loading goes through Get or Fill, which set values via the
 * properties and then clear _isDirty. Per-field null flags in _nullDictionary decide whether Save
 * sends a value or DBNull, and _isUpdate picks INSERT or UPDATE. When concurrency is not Ignore, a
 * byte snapshot of the four values is taken after each load and save and checked against a fresh
 * read before each UPDATE.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAOData
{
    /// <summary>
    /// Cannot be created directly; Save and IsDataEqual construct DAO.Gaming_game_owned from an id
    /// and pass it where this type is expected, to reread the stored row.
    /// </summary>
    [Serializable]
    public abstract class Gaming_game_owned
    {
        /// <summary>
        /// Backing fields hold values only; whether a column is NULL is tracked separately in
        /// _nullDictionary, so a null column can leave zero or an earlier value here.
        /// </summary>
        private long _id;
        private long _id_game;
        private long _id_savegame;
        private long _purchasestate;


        /// <summary>
        /// Set by every public setter, by the Id setter and by SetNull; Save returns at once while
        /// it is false, and each loading path clears it after setting the properties.
        /// </summary>
        private bool _isDirty;


        /// <summary>
        /// Read once per instance at creation; the static query methods fetch the connection string
        /// again themselves.
        /// </summary>
        private readonly string _connectionString = Universal.GetConnectionString();

        /// <summary>
        /// True when the object stands for an existing row, so Save issues UPDATE; false makes Save
        /// INSERT and take the new rowid.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when a field list was given or a DataRow lacked any column; Save then throws unless
        /// forceSave is true.
        /// </summary>
        private bool _isReadOnly;
        // Cached values for data comparison
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction; any value other than Ignore turns on snapshots after load and
        /// save and the out-of-sync check before UPDATE.
        /// </summary>
        readonly DAO.Gaming_game_owned.ConcurrencyOptions _concurrency;

        protected const string LayerGenTableName = "gaming_game_owned";
        protected const string LayerGenTableNameDelimited = "[gaming_game_owned]";
        private const string LayerGenFieldNames = "[id_game],[id_savegame],[purchasestate]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Starts with every field flagged null, so a new object saved after setting only Id_game
        /// inserts NULL into id_savegame and purchasestate.
        /// </summary>
        readonly private Dictionary<DAO.Gaming_game_owned.Fields, bool> _nullDictionary = new Dictionary<DAO.Gaming_game_owned.Fields, bool>
                                                                               {
                                                                                   {DAO.Gaming_game_owned.Fields.Id,true}, {DAO.Gaming_game_owned.Fields.Id_game,true}, {DAO.Gaming_game_owned.Fields.Id_savegame,true}, {DAO.Gaming_game_owned.Fields.Purchasestate,true}
                                                                               }
        ;

        // Used for internal name -> fieldName translations
        readonly private Dictionary<DAO.Gaming_game_owned.Fields, string> _internalNameDictionary = new Dictionary<DAO.Gaming_game_owned.Fields, string>
                                                                                    {
                                                                                        {DAO.Gaming_game_owned.Fields.Id, LayerGenPrimaryKey}, {DAO.Gaming_game_owned.Fields.Id_game, "id_game"}, {DAO.Gaming_game_owned.Fields.Id_savegame, "id_savegame"}, {DAO.Gaming_game_owned.Fields.Purchasestate, "purchasestate"}
                                                                                    }
        ;

        /// <summary>
        /// Key the UPDATE matches on; it is copied from _id after each load, insert and update,
        /// while the UPDATE statement itself never writes the id column.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Creates an unsaved object with no row behind it, and _id is still 0, so the stored old
        /// key is 0. This and the next three constructors fix concurrency at Ignore, so no snapshot
        /// is taken and Save skips the out-of-sync check.
        /// </summary>
        protected Gaming_game_owned(): this(DAO.Gaming_game_owned.ConcurrencyOptions.Ignore)
        {
            
            _oldPrimaryKeyValue = _id;
        }


        protected Gaming_game_owned(Int64 id): this(id, DAO.Gaming_game_owned.ConcurrencyOptions.Ignore)
        {
            _oldPrimaryKeyValue = _id;
        }


        protected Gaming_game_owned(Int64 id, List<DAO.Gaming_game_owned.Fields> fields): this(id, fields, DAO.Gaming_game_owned.ConcurrencyOptions.Ignore)
        {
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Fill sets values through the property setters, which mark the object dirty; clearing the
        /// flag afterwards makes a freshly filled object count as unchanged.
        /// </summary>
        protected Gaming_game_owned(DataRow dr): this(dr, DAO.Gaming_game_owned.ConcurrencyOptions.Ignore)
        {
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


        protected Gaming_game_owned(DAO.Gaming_game_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Get sets properties and so marks the object dirty; the second reset makes the loaded row
        /// count as unchanged. A missing row reaches the caller as an Exception whose inner
        /// exception is RowNotFoundException.
        /// </summary>
        protected Gaming_game_owned(Int64 id, DAO.Gaming_game_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            Get(id);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


        protected Gaming_game_owned(Int64 id, List<DAO.Gaming_game_owned.Fields> fields, DAO.Gaming_game_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            // A field list marks the object read-only, because Save writes all columns and fields
            // that were not loaded would be overwritten with NULL. A null or empty list loads
            // every column.
            _isReadOnly = (fields != null && fields.Count > 0);
            // Example: fields {Purchasestate} loads id and purchasestate and flags id_game and
            // id_savegame null, so Save after any change throws ReadOnlyException unless forced.
            Get(id, fields);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// Reads values from a row already in memory, so no query runs; a row lacking any of the
        /// four columns leaves the object read-only through Fill.
        /// </summary>
        protected Gaming_game_owned(DataRow dr, DAO.Gaming_game_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

    #region Properties

        /// <summary>
        /// The setter is protected and, unlike the other setters, does not clear the Id null flag,
        /// so Fill and Get call UnsetNull for Id themselves.
        /// </summary>
        public virtual long Id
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

        /// <summary>
        /// Assigning a value also clears the field's null flag, as the other two data setters do,
        /// so a value set after SetNull is written instead of NULL.
        /// </summary>
        public virtual long Id_game
        {
            get
            {
                return _id_game;
            }

            set
            {
                _id_game = value;
                _isDirty = true;
                UnsetNull(DAO.Gaming_game_owned.Fields.Id_game);
            }
        }
        
        public virtual long Id_savegame
        {
            get
            {
                return _id_savegame;
            }

            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(DAO.Gaming_game_owned.Fields.Id_savegame);
            }
        }
        
        public virtual long Purchasestate
        {
            get
            {
                return _purchasestate;
            }

            set
            {
                _purchasestate = value;
                _isDirty = true;
                UnsetNull(DAO.Gaming_game_owned.Fields.Purchasestate);
            }
        }
        
        #endregion

        /// <summary>
        /// Each column is handled alike: absent from the table means flag null and mark read-only,
        /// DBNull means flag null, anything else is unboxed as Int64. The unboxing cast requires a
        /// boxed long; a boxed int or other type throws InvalidCastException.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id]] == DBNull.Value)
                {
                        SetNull(DAO.Gaming_game_owned.Fields.Id);
                }
                else
                {
                    Id = (Int64) dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id]];
                    UnsetNull(DAO.Gaming_game_owned.Fields.Id);
                }
            }
            else
            {
                // A missing column means the value is unknown rather than NULL, so saving is
                // blocked; otherwise Save would write NULL over the stored value.
                _isReadOnly = true;
                SetNull(DAO.Gaming_game_owned.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id_game], dr))
            {
                if (dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id_game]] == DBNull.Value)
                {
                    SetNull(DAO.Gaming_game_owned.Fields.Id_game);
                }
                else
                {
                    Id_game = (Int64) dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id_game]];
                    UnsetNull(DAO.Gaming_game_owned.Fields.Id_game);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Gaming_game_owned.Fields.Id_game);
            }
            if (HasField(_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id_savegame]] == DBNull.Value)
                {
                    SetNull(DAO.Gaming_game_owned.Fields.Id_savegame);
                }
                else
                {
                    Id_savegame = (Int64) dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Id_savegame]];
                    UnsetNull(DAO.Gaming_game_owned.Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Gaming_game_owned.Fields.Id_savegame);
            }
            if (HasField(_internalNameDictionary[DAO.Gaming_game_owned.Fields.Purchasestate], dr))
            {
                if (dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Purchasestate]] == DBNull.Value)
                {
                    SetNull(DAO.Gaming_game_owned.Fields.Purchasestate);
                }
                else
                {
                    Purchasestate = (Int64) dr[_internalNameDictionary[DAO.Gaming_game_owned.Fields.Purchasestate]];
                    UnsetNull(DAO.Gaming_game_owned.Fields.Purchasestate);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Gaming_game_owned.Fields.Purchasestate);
            }
            // The snapshot is taken only after all four fields are set, so it holds the loaded
            // values.
            if (_concurrency != DAO.Gaming_game_owned.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }
            

        /// <summary>
        /// Linear scan comparing names with exact, case-sensitive string equality, so a column
        /// whose name differs only in case does not match.
        /// </summary>
        protected bool HasField(String fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the row's table schema, so a column that is present but holds DBNull still counts
        /// as present.
        /// </summary>
        protected bool HasField(String fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        
        protected void Get(Int64 id, List<DAO.Gaming_game_owned.Fields> fields)
        {
            // [id] is always selected first so reader["id"] below resolves even for a partial
            // list. Example: id 5 with fields {Purchasestate} gives SELECT [id],[purchasestate]
            // FROM [gaming_game_owned] WHERE id=5.
            var fieldNames = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // A null or empty list selects every column with *.
                fieldNames = "*";
            }
            else
            {
                foreach (var field in fields)
                {
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                }

                // Removes the trailing comma left by the loop; a non-empty list always adds at
                // least one column after [id].
                fieldNames = fieldNames.TrimEnd(',');
            }

            // The id is a long, so it is concatenated as plain digits rather than passed as a
            // parameter.
            var strSql = "SELECT " + fieldNames + " FROM [gaming_game_owned] WHERE id=" + id;
            // The connection comes from DAO.SingletonConnection and is not disposed here; only the
            // command and reader are.
            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql;
                cmd.Connection = cn;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so callers receive it wrapped as the inner
                        // exception of the SQL Exception below.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("gaming_game_owned: Could not find row with id of " + id);
                        // The WHERE clause matches the key, so the loop normally runs once; if
                        // more rows came back, the last row's values would remain.
                        while (reader.Read())
                        {
                            
                            Id = (Int64)reader["id"];
                            UnsetNull(DAO.Gaming_game_owned.Fields.Id);
                            // A column left out of a partial select counts as null here; the
                            // read-only flag set by the constructor keeps that NULL from being
                            // saved.
                            if (!HasField("id_game", reader) || reader.IsDBNull(reader.GetOrdinal("id_game")))
                            {
                                SetNull(DAO.Gaming_game_owned.Fields.Id_game);
                            }
                            else
                            {
                                Id_game = (Int64)reader["id_game"];
                                UnsetNull(DAO.Gaming_game_owned.Fields.Id_game);
                            }
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                            {
                                SetNull(DAO.Gaming_game_owned.Fields.Id_savegame);
                            }
                            else
                            {
                                Id_savegame = (Int64)reader["id_savegame"];
                                UnsetNull(DAO.Gaming_game_owned.Fields.Id_savegame);
                            }
                            if (!HasField("purchasestate", reader) || reader.IsDBNull(reader.GetOrdinal("purchasestate")))
                            {
                                SetNull(DAO.Gaming_game_owned.Fields.Purchasestate);
                            }
                            else
                            {
                                Purchasestate = (Int64)reader["purchasestate"];
                                UnsetNull(DAO.Gaming_game_owned.Fields.Purchasestate);
                            }
                        }
                        // Taken after the loop so the snapshot reflects the final loaded values.
                        if (_concurrency != DAO.Gaming_game_owned.ConcurrencyOptions.Ignore) 
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, RowNotFoundException included, is rewrapped with the SQL
                    // text; inspect the inner exception to tell them apart.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }


        /// <summary>
        /// Loads every column.
        /// </summary>
        private void Get(Int64 id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Unlike SetNull, leaves _isDirty untouched.
        /// </summary>
        private void UnsetNull(DAO.Gaming_game_owned.Fields field)
        {
            _nullDictionary[field] = false;
        }
        
        public void SetNull(DAO.Gaming_game_owned.Fields field)
        {
            // Setting a field null counts as a change so Save will write it, as NULL.
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        
        /// <summary>
        /// Reports the flag only; the property still returns the backing value, often 0, for a null
        /// field.
        /// </summary>
        public bool IsNull(DAO.Gaming_game_owned.Fields field)
        {
            return _nullDictionary[field];
        }
        
        /// <summary>
        /// Leaves the Id flag and all backing values as they are; only the three data columns are
        /// flagged null.
        /// </summary>
        private void ResetToDefault()
        {
            
            _nullDictionary[DAO.Gaming_game_owned.Fields.Id_game] = true;
            _nullDictionary[DAO.Gaming_game_owned.Fields.Id_savegame] = true;
            _nullDictionary[DAO.Gaming_game_owned.Fields.Purchasestate] = true;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Deletes by the current _id, not _oldPrimaryKeyValue. Afterwards the object is clean and
        /// marked new, so Save does nothing until a property changes, and then inserts a new row
        /// with NULL for any field not set again.
        /// </summary>
        public void Delete()
        {
            var strSql = "DELETE FROM [gaming_game_owned] WHERE [id]=" + _id;
            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql;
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

        /// <summary>
        /// Saves changes for this row to the database
        /// </summary>

        public void Save()
        {
            // Same as Save(false): a read-only object throws once it is dirty.
            Save(false);
        }

        /// <summary>
        /// Saves changes for this row to the database. When forceSave is set to 'true', this row
        /// will be written to the database even if it is in a read-only state
        /// </summary>
        public void Save(bool forceSave)
        {
            // Checked before the read-only test, so saving an unchanged read-only object returns
            // quietly instead of throwing.
            if (!_isDirty)
                return;

            // A partial load, or a DataRow missing any column, would write NULL for every unloaded
            // field. forceSave skips that protection.
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("gaming_game_owned is in a read-only state because only partial fields have been loaded!");

            // The id column is not in the INSERT list, so the database assigns it.
            if (!_isUpdate)
            {
                SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        // The INSERT and SELECT last_insert_rowid() run as one batch on one
                        // connection, so ExecuteScalar returns the new row's key.
                        cmd.CommandText = "INSERT INTO [gaming_game_owned] ([id_game],[id_savegame],[purchasestate]" +
                            ") VALUES (@val1,@val2,@val3); " +
                            "SELECT last_insert_rowid();";
                        // A field flagged null is written as DBNull, so a later load reads NULL
                        // and the null flag is kept.
                        cmd.Parameters.Add(IsNull(DAO.Gaming_game_owned.Fields.Id_game) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) {Value = _id_game}); 
                        cmd.Parameters.Add(IsNull(DAO.Gaming_game_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) {Value = _id_savegame}); 
                        cmd.Parameters.Add(IsNull(DAO.Gaming_game_owned.Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) {Value = _purchasestate}); 
                        var newInsertId = cmd.ExecuteScalar();
                        // Assigned to the field, not the property, so the Id null flag is left as
                        // it was; on a new object IsNull(Id) stays true after the insert.
                        _id = (Int64)newInsertId;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Gaming_game_owned.ConcurrencyOptions.Ignore) 
                        {
                            // Built from a fresh read of the new row, so the snapshot reflects
                            // what the database stored rather than the in-memory values.
                            _concurrencyArray = GetSerializedObject(new DAO.Gaming_game_owned(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Storage-full errors are recognised by message text, and the exception is
                        // cast to SqliteException, which is what Mono.Data.Sqlite raises for them.
                        // Once handled, the error is not rethrown, and _isDirty stays true so the
                        // row can be saved again.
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
                SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = cn;
                    cmd.CommandType = CommandType.Text;
                    // Writes all three data columns every time, which is why a partly loaded
                    // object is blocked; the id column itself is not changed.
                    cmd.CommandText = "UPDATE [gaming_game_owned] SET [id_game]=@val1,[id_savegame]=@val2,[purchasestate]=@val3"+
                " WHERE id=@val4";
                    cmd.Parameters.Add(IsNull(DAO.Gaming_game_owned.Fields.Id_game) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_game});
                    cmd.Parameters.Add(IsNull(DAO.Gaming_game_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_savegame});
                    cmd.Parameters.Add(IsNull(DAO.Gaming_game_owned.Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _purchasestate});

                    // Matches on the key recorded at the last load or save.
                    cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
                    // Runs outside the try, so OutOfSyncException reaches the caller unwrapped and
                    // nothing is written. If the row has been deleted, the fresh read in
                    // IsDataEqual throws instead.
                    if ((_concurrency != DAO.Gaming_game_owned.ConcurrencyOptions.Ignore) && (!IsDataEqual()))
                    {
                        throw new DAO.OutOfSyncException("gaming_game_owned: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        // The affected-row count is not checked; an UPDATE that matches no row
                        // still clears the dirty flag.
                        cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Gaming_game_owned.ConcurrencyOptions.Ignore) 
                        {
                            // Refreshed from the database so the next Save compares against the
                            // values just written.
                            _concurrencyArray = GetSerializedObject(new DAO.Gaming_game_owned(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Handled as in the insert path: a full database goes to SqliteDatabase
                        // and the object stays dirty.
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
        /// SELECT * returns every column, so a row from this table given to the DataRow constructor
        /// fills all four fields and leaves the object writable.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [gaming_game_owned]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var index = 0;
            var valStart = 1;
            var parameters = new Dictionary<string, string>();
            foreach (var sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    // The quoted form is replaced first so '{0}' does not leave stray quotes
                    // around the parameter name.
                    sql = sql.Replace("'{" + index + "}'", "@val" + valStart);
                    sql = sql.Replace("{" + index + "}", "@val" + valStart);
                    parameters.Add("@val" + valStart, (string)sqlParam);
                    valStart++;
                }
                else
                {
                    // Invariant culture keeps a value such as 1.5 as 1.5 in the SQL text rather
                    // than a locale form such as 1,5.
                    sql = sql.Replace("{" + index + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
                }
                index++;
            }
            var cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var keyValuePair in parameters)
                {
                    cmd.Parameters.AddWithValue(keyValuePair.Key, keyValuePair.Value);
                }
                try
                {
                    using (var da = new SqliteDataAdapter())
                    using (var ds = new DataSet())
                    {
                        da.SelectCommand = cmd;
                        da.Fill(ds);
                        // Only the first result table is returned; a statement producing no result
                        // set falls through to return null.
                        if (ds.Tables.Count > 0) return ds.Tables[0];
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
        /// Each value becomes 8 bytes from BitConverter, in order Id, Id_game, Id_savegame,
        /// Purchasestate, giving 32 bytes. Null flags are not included, so a NULL column
        /// contributes whatever its backing field holds.
        /// </summary>
        private byte[] GetSerializedObject(Gaming_game_owned cls)
        {
                var idArray = ObjectToByteArray(cls.Id);
                var id_gameArray = ObjectToByteArray(cls.Id_game);
                var id_savegameArray = ObjectToByteArray(cls.Id_savegame);
                var purchasestateArray = ObjectToByteArray(cls.Purchasestate);
                var finalConcatArray = new byte[idArray.Length + id_gameArray.Length + id_savegameArray.Length + purchasestateArray.Length];
                Array.Copy(idArray, 0, finalConcatArray, 0, idArray.Length);
                Array.Copy(id_gameArray, 0, finalConcatArray, idArray.Length, id_gameArray.Length);
                Array.Copy(id_savegameArray, 0, finalConcatArray, idArray.Length + id_gameArray.Length, id_savegameArray.Length);
                Array.Copy(purchasestateArray, 0, finalConcatArray, idArray.Length + id_gameArray.Length + id_savegameArray.Length, purchasestateArray.Length);
            return finalConcatArray;
        }
        /// <summary>
        /// Rereads the row by Id and compares its 32-byte snapshot byte by byte with the one cached
        /// at the last load or save; any difference means the stored row no longer matches. It
        /// needs _concurrencyArray set, which happens only when concurrency is not Ignore, and Save
        /// calls it only then.
        /// </summary>
        protected bool IsDataEqual()
        {
            var freshMe = new DAO.Gaming_game_owned(this.Id);
            var frsehArray = _concurrencyArray;
            var origArray = GetSerializedObject(freshMe);
            if (frsehArray.Length != origArray.Length) return false;
            for (int i = 0; i < frsehArray.Length; i++)
            {
                if (frsehArray[i] != origArray[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every caller in this class passes a long, so the result is 8 bytes in the machine's byte
        /// order; both snapshots use the same order, so comparing them holds.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
    }
}
