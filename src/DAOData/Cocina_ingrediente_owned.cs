/*
 * Maps one row of the SQLite table cocina_ingrediente_owned to an object and writes changes back.
 * Constructors either start a new, unsaved object or load a row by id (optionally only some
 * columns) or from a DataRow. Loading goes through Get or Fill, which push values through the
 * property setters and per-field null flags and then clear the dirty flag. Save inserts when the
 * object has no row yet and updates it otherwise, keyed on the id captured at load; Delete removes
 * the row and makes the object new again. When a concurrency option other than Ignore is chosen, a
 * byte snapshot of the loaded values is kept and compared with a fresh read before each update,
 * while GetBySqlStatement runs ad-hoc queries with {n} placeholders and returns a DataTable.
 */
namespace DAOData
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Mono.Data.Sqlite;

    using DAO;

    using Fields = DAO.Cocina_ingrediente_owned.Fields;
    using ConcurrencyOptions = DAO.Cocina_ingrediente_owned.ConcurrencyOptions;

    /// <summary>
    /// Abstract base holding the row's values, a null flag per field, and the flags that steer
    /// Save: _isUpdate picks UPDATE over INSERT, _isDirty lets Save skip when nothing changed, and
    /// _isReadOnly blocks saving a partial load. DAO.Cocina_ingrediente_owned is created from here
    /// and passed where this type is expected.
    /// </summary>
    [Serializable]
    public abstract class Cocina_ingrediente_owned
    {
        #region Private Members
        /// <summary>
        /// Field initializers run before any constructor body, so this is already set when each
        /// constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        private long _id;
        private long _id_ingrediente;
        private long _cantidad;
        private long _id_savegame;
        private float _date;
        /// <summary>
        /// Key used in the UPDATE's WHERE clause. It is taken from _id after each load, insert or
        /// update, so the row is still found by its stored key if Id was changed through the
        /// protected setter in between.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion

        #region Public Properties

        /// <summary>
        /// The setter is protected and, unlike the others, does not clear the null flag; Fill and
        /// Get clear it themselves after assigning.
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

        /// <summary>
        /// Each public setter marks the object dirty and clears the field's null flag, so the next
        /// Save writes this value instead of NULL.
        /// </summary>
        public virtual long Id_ingrediente
        {
            get { return _id_ingrediente; }
            set
            {
                _id_ingrediente = value;
                _isDirty = true;
                UnsetNull(Fields.Id_ingrediente);
            }
        }

        public virtual long Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
                _isDirty = true;
                UnsetNull(Fields.Cantidad);
            }
        }

        public virtual long Id_savegame
        {
            get { return _id_savegame; }
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(Fields.Id_savegame);
            }
        }

        /// <summary>
        /// Kept as float and sent as DbType.Single; loads go through Convert.ToSingle, so a double
        /// read from the column is narrowed to float.
        /// </summary>
        public virtual float Date
        {
            get { return _date; }
            set
            {
                _date = value;
                _isDirty = true;
                UnsetNull(Fields.Date);
            }
        }
        #endregion

        #region Private Housekeeping Fields
        /// <summary>
        /// Set by every setter and by SetNull, cleared after loads and saves; Save returns at once
        /// while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// True means the object is tied to an existing row, so Save issues UPDATE; false means
        /// Save issues INSERT.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when a non-empty field list was loaded or a DataRow lacked a column; Save then
        /// refuses unless forced.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the values as last read or saved, built by GetSerializedObject. It is only
        /// filled when concurrency checking is on, and IsDataEqual needs it to be set.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
        #endregion

        #region Constants
        protected const string LayerGenTableName = "cocina_ingrediente_owned";
        protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_owned]";
        private const string LayerGenFieldNames = "[cantidad],[date],[id_ingrediente],[id_savegame]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
        protected const string LayerGenPrimaryKey = "id";
        #endregion        

        #region Dictionaries
        /// <summary>
        /// True means the field is NULL. Every field starts true, so an object that never had a
        /// value assigned inserts NULL for it.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name, used to build column lists in Get and to look up
        /// DataRow columns in Fill.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        #endregion

        #region Constructors

        /// <summary>
        /// Starts an unsaved object: _isUpdate false makes the first Save an INSERT, and _id stays
        /// 0 until then.
        /// </summary>
        protected Cocina_ingrediente_owned()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with this id through Get; a missing row surfaces as the
        /// wrapped exception Get throws.
        /// </summary>
        protected Cocina_ingrediente_owned(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// Loads only the listed fields plus id. A non-empty list makes the object read-only,
		/// because columns not loaded would be written as NULL; a null or empty list loads all
		/// columns and stays writable.
		/// </summary>
		protected Cocina_ingrediente_owned(long id, List<Fields> fields)
		{
            _concurrency = ConcurrencyOptions.Ignore;
		    _isUpdate = true;
		    _isDirty = false;
		    _isReadOnly = (fields != null) && (fields.Count > 0);

		    _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

		    Get(id, fields);
		    _oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// Copies values out of an already-fetched row. _isDirty is cleared after Fill because Fill
        /// assigns through the setters, which mark it dirty.
        /// </summary>
        protected Cocina_ingrediente_owned(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency mode; the snapshot
        /// is first taken when Save inserts.
        /// </summary>
        protected Cocina_ingrediente_owned(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Concurrency-aware variants of the loading constructors; with a mode other than Ignore,
        /// Get or Fill takes the snapshot as part of the load.
        /// </summary>
        protected Cocina_ingrediente_owned(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        protected Cocina_ingrediente_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null) && (fields.Count > 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Cocina_ingrediente_owned(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool> {
                { Fields.Id, true },                { Fields.Id_ingrediente, true },                { Fields.Cantidad, true },                { Fields.Id_savegame, true },                { Fields.Date, true }            };

            _internalNameDictionary = new Dictionary<Fields, string> {
                { Fields.Id, LayerGenPrimaryKey },                { Fields.Id_ingrediente, "id_ingrediente" },                { Fields.Cantidad, "cantidad" },                { Fields.Id_savegame, "id_savegame" },                { Fields.Date, "date" }            };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public Methods
        #region Save

        /// <summary>
        /// Saves without overriding the read-only guard, so an object loaded with a non-empty field
        /// list throws here.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        public void Save(bool forceSave)
        {
            if (!_isDirty)
                return;

            // Objects loaded with a field list refuse to save, since the fields that were not
            // loaded would be written as NULL. Passing forceSave overrides this.
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("cocina_ingrediente_owned is in a read-only state because only partial fields have been loaded!");

            SqliteConnection conn;

            // No row yet, so insert and read the new rowid back in the same command.
            if (!_isUpdate)
            {
                conn = SingletonConnection.getConnection(_connectionString);

                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;

                        // The id column is not listed, so SQLite assigns it; last_insert_rowid()
                        // returns that id as the scalar result.
                        cmd.CommandText = "INSERT INTO [cocina_ingrediente_owned] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                        
                        // A field flagged null is written as SQL NULL. A new object that only had
                        // Cantidad set inserts NULL for date, id_ingrediente and id_savegame.
                        cmd.Parameters.Add(IsNull(Fields.Cantidad) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _cantidad });
                        cmd.Parameters.Add(IsNull(Fields.Date) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _date });
                        cmd.Parameters.Add(IsNull(Fields.Id_ingrediente) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_ingrediente });
                        cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });

                        // The direct unboxing cast needs the scalar to come back as a 64-bit
                        // integer.
                        var insertId = (long)cmd.ExecuteScalar();

                        // The new key becomes both the current and the old key, so the next UPDATE
                        // targets this row.
                        _id = insertId;
                                _oldPrimaryKeyValue = _id;

                        _isUpdate = true;
                        _isDirty = false;

                        // The snapshot is read back from the database through a new
                        // DAO.Cocina_ingrediente_owned rather than taken from this object, so it
                        // reflects what the row stores.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_owned(_id));
                    }
                    catch (Exception ex)
                    {
                        // Disk-full errors are matched by message text and handed to
                        // SqliteDatabase.HandleDiskFullException without being rethrown here. The
                        // object then stays dirty and unsaved, while any other failure is wrapped
                        // with the SQL text attached.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
                }
            }
            else
            {
                conn = SingletonConnection.getConnection(_connectionString);

                using (var cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;

                    // All four columns are written on every update, whichever fields changed, and
                    // the row is located by _oldPrimaryKeyValue through @val5.
                    cmd.CommandText = "UPDATE [cocina_ingrediente_owned] SET [cantidad]=@val1,[date]=@val2,[id_ingrediente]=@val3,[id_savegame]=@val4 WHERE id=@val5";
                    cmd.Parameters.Add(IsNull(Fields.Cantidad) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _cantidad });
                    cmd.Parameters.Add(IsNull(Fields.Date) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _date });
                    cmd.Parameters.Add(IsNull(Fields.Id_ingrediente) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_ingrediente });
                    cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
                    cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

                    // The out-of-sync check runs before the try block, so its OutOfSyncException
                    // reaches the caller unwrapped and nothing is written.
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        if (!IsDataEqual())
                            throw new OutOfSyncException("cocina_ingrediente_owned: Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();

                           _oldPrimaryKeyValue = _id;

                        _isUpdate = true;
                        _isDirty = false;

                        // The snapshot is refreshed from the database so the next check compares
                        // against what this save wrote.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_owned(_id));
                    }
					catch (Exception ex)
                    {
                        // Same handling as in the insert branch.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Internal Methods
        /// <summary>
        /// Reads every row and column of the table into a DataTable.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_owned]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var count = 0;
            var sqlNum = 1;
            var paramDictionary = new Dictionary<string, string>();

            foreach (var param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first; otherwise the bare replacement would
                    // leave quotes around the parameter name and turn it into a string literal.
                    sql = sql.Replace("'{" + count + "}'", "@val" + sqlNum);
                    sql = sql.Replace("{" + count + "}", "@val" + sqlNum);
                    paramDictionary.Add("@val" + sqlNum, (string)param);
                    sqlNum++;
                }
                else
                {
                    // The value's invariant-culture text goes straight into the SQL text.
                    sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }

                count++;
            }

            // Static method, so it reads the connection string directly instead of through an
            // instance field.
            var connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;

                cmd.CommandText = sql;

                foreach (var p in paramDictionary)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                }

                try
                {
                    using (var adapter = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            adapter.SelectCommand = cmd;

                            // Only the first result table is returned; if the statement yields
                            // none, control falls through to the null return.
                            adapter.Fill(ds);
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

        /// <summary>
        /// Concatenates the raw bytes of the five values in a fixed order (Id, Id_ingrediente,
        /// Cantidad, Id_savegame, Date). That gives four 8-byte longs and a 4-byte float, 36 bytes
        /// in all, so two snapshots match only when every value is bit-for-bit equal.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_ingrediente_owned cls)
        {
            var result1 = ObjectToByteArray(cls.Id);
            var result2 = ObjectToByteArray(cls.Id_ingrediente);
            var result3 = ObjectToByteArray(cls.Cantidad);
            var result4 = ObjectToByteArray(cls.Id_savegame);
            var result5 = ObjectToByteArray(cls.Date);

            var result = new byte[result1.Length + result2.Length + result3.Length + result4.Length + result5.Length];
            System.Array.Copy(result1, 0, result, 0, result1.Length);
            System.Array.Copy(result2, 0, result, result1.Length, result2.Length);
            System.Array.Copy(result3, 0, result, result1.Length + result2.Length, result3.Length);
            System.Array.Copy(result4, 0, result, result1.Length + result2.Length + result3.Length, result4.Length);
            System.Array.Copy(result5, 0, result, result1.Length + result2.Length + result3.Length + result4.Length, result5.Length);
            return result;
        }

        /// <summary>
        /// Re-reads the row by the current Id and compares its snapshot byte by byte with the one
        /// stored at load or last save. It returns true only when the stored values are unchanged
        /// since then, and _concurrencyArray must already be set.
        /// </summary>
        protected bool IsDataEqual()
        {
            var curr = new DAO.Cocina_ingrediente_owned(Id);

            var arr1 = _concurrencyArray;
            var arr2 = GetSerializedObject(curr);

            if (arr1.Length != arr2.Length)
                return false;

            for (var i = 0; i < arr1.Length; i++)
            {
                if (arr1[i] != arr2[i])
                    return false;
            }

            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// For each field, a present column holding DBNull sets the null flag and a present value
        /// is assigned through the setter. A missing column sets the null flag and makes the object
        /// read-only.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                    // The (long) casts unbox, so these columns must come back as Int64; Date uses
                    // Convert.ToSingle instead, which also accepts a double.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Id_ingrediente], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_ingrediente]] == DBNull.Value)
                    SetNull(Fields.Id_ingrediente);
                else
                {
                    Id_ingrediente = (long)dr[_internalNameDictionary[Fields.Id_ingrediente]];
                    UnsetNull(Fields.Id_ingrediente);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_ingrediente);
            }
            if (HasField(_internalNameDictionary[Fields.Cantidad], dr))
            {
                if (dr[_internalNameDictionary[Fields.Cantidad]] == DBNull.Value)
                    SetNull(Fields.Cantidad);
                else
                {
                    Cantidad = (long)dr[_internalNameDictionary[Fields.Cantidad]];
                    UnsetNull(Fields.Cantidad);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cantidad);
            }
            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
                    SetNull(Fields.Id_savegame);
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
            if (HasField(_internalNameDictionary[Fields.Date], dr))
            {
                if (dr[_internalNameDictionary[Fields.Date]] == DBNull.Value)
                    SetNull(Fields.Date);
                else
                {
                    Date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Date]]);
                    UnsetNull(Fields.Date);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Date);
            }
            // Here the snapshot is built from this object's just-filled values, not re-read from
            // the database.
            if (_concurrency != ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }
        
        /// <summary>
        /// Linear, case-sensitive scan of the reader's column names, used by Get because a partial
        /// SELECT leaves some columns out.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// DataRow variant used by Fill; it asks the row's table whether the column exists.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        
		/// <summary>
		/// Builds the column list starting with [id] so the key is always read. Example: fields
		/// {Cantidad, Date} and id 7 give "SELECT [id],[cantidad],[date] FROM
		/// [cocina_ingrediente_owned] WHERE id=7"; a null or empty list selects *.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
        {
            var sql = "[id],";

            if ((fields == null) || (fields.Count == 0))
                sql = "*";
            else
            {
                foreach (var field in fields)
                    sql += "[" + _internalNameDictionary[field] + "],";

                sql = sql.TrimEnd(new[] { ',' });
            }

            var selectSql = "SELECT " + sql + " FROM [cocina_ingrediente_owned] WHERE id=" + id;

            var conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = selectSql;
                cmd.Connection = conn;

                try
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        // This throw sits inside the try, so callers receive it wrapped in an
                        // Exception carrying the SQL text, with the RowNotFoundException as
                        // InnerException.
                        if (!dr.HasRows)
                            throw new DAO.RowNotFoundException("cocina_ingrediente_owned: Could not find row with id of " + id);

                        // The body runs once per returned row; if more than one row matched, the
                        // values of the last would remain.
                        while (dr.Read())
                        {
		                    Id = (long)dr[LayerGenPrimaryKey];
		                	UnsetNull(Fields.Id);
		                                // Columns absent from a partial SELECT are handled like
		                                // NULLs, so their flags end up true.
		                                if (!HasField("id_ingrediente", dr) || dr.IsDBNull(dr.GetOrdinal("id_ingrediente")))
		                {
		                    SetNull(Fields.Id_ingrediente);
		                }
		                else
		                {
		                    Id_ingrediente = (long)dr["id_ingrediente"];
		                	UnsetNull(Fields.Id_ingrediente);
		                }
		                                if (!HasField("cantidad", dr) || dr.IsDBNull(dr.GetOrdinal("cantidad")))
		                {
		                    SetNull(Fields.Cantidad);
		                }
		                else
		                {
		                    Cantidad = (long)dr["cantidad"];
		                	UnsetNull(Fields.Cantidad);
		                }
		                                if (!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame")))
		                {
		                    SetNull(Fields.Id_savegame);
		                }
		                else
		                {
		                    Id_savegame = (long)dr["id_savegame"];
		                	UnsetNull(Fields.Id_savegame);
		                }
		                                if (!HasField("date", dr) || dr.IsDBNull(dr.GetOrdinal("date")))
		                {
		                    SetNull(Fields.Date);
		                }
		                else
		                {
		                    Date = Convert.ToSingle(dr["date"]);
		                	UnsetNull(Fields.Date);
		                }
		                        }

                        // The setters and SetNull calls above marked the object dirty; a fresh
                        // load is not a change, so the flag is cleared.
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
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
		/// Passes a null field list, so Get selects every column.
		/// </summary>
		private void Get(long id)
		{
            Get(id, null);
		}

        /// <summary>
        /// Clears the null flag without touching _isDirty; callers that change values set that flag
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Setting a field to null counts as a change, so the next Save writes NULL for it.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Returns the flag kept by the setters, SetNull, UnsetNull and the loaders; Save reads it
        /// to choose between the value and DBNull.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every data field as NULL and syncs the old key to _id; the Id flag and the stored
        /// values themselves are left as they were.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_ingrediente] = true;
            _nullDictionary[Fields.Cantidad] = true;
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Date] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// After the delete the object counts as new. If a setter marks it dirty again, Save
        /// inserts a fresh row and writes NULL for every field still flagged null.
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id. ResetToDefault and the flag changes below run only if
            // the command succeeded, since a failure is rethrown first.
            var deleteSql =
                "DELETE FROM [cocina_ingrediente_owned] WHERE [id]=" + _id;

            var conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = deleteSql;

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
        /// Boxed long and float values become their BitConverter bytes (8 and 4, in the machine's
        /// byte order). Anything else falls back to the UTF-8 text of ToString, and null gives an
        /// empty array.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[] {};

            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion
    }
}
