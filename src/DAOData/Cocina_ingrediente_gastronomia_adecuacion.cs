/*
 * Maps one row of the SQLite table cocina_ingrediente_gastronomia_adecuacion to an object with
 * three nullable long columns plus the integer key id. Rows come in through Get, which reads them
 * with a data reader, or through Fill, which copies them from a DataRow. Property setters and
 * SetNull set the _isDirty flag, and Save then runs an INSERT or an UPDATE depending on _isUpdate.
 * A separate null-flag dictionary decides which columns are written as SQL NULL. When concurrency
 * checking is on, a 32-byte snapshot of the loaded values is compared with a fresh read of the row
 * before each UPDATE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace DAOData
{
    /// <summary>
    /// Represent The Table Cocina_ingrediente_gastronomia_adecuacion;
    /// </summary>
    [Serializable]
    public abstract class Cocina_ingrediente_gastronomia_adecuacion
    {
        #region Fields
        /// <summary>
        /// These four fields hold the column values. Whether a column is NULL is tracked only in
        /// _nullDictionary, so a value of 0 here can stand for either a real zero or a NULL column.
        /// </summary>
        private long _id;
        private long _id_familia;
        private long _id_gastronomia;
        private long _adecuacion;
        /// <summary>
        /// Field initializers run before any constructor body, so every constructor can copy this
        /// value into _connectionString. Instance methods use _connectionString, while the static
        /// GetBySqlStatement asks Universal for the connection string again.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Save returns without touching the database while this is false. Every public setter and
        /// SetNull turns it on, and each successful load, save or delete turns it off.
        /// </summary>
        private bool _isDirty = false;
        private readonly string _connectionString;

        /// <summary>
        /// Chooses between INSERT (false) and UPDATE (true) in Save. Constructors that load a row
        /// set it to true, a successful insert sets it to true, and Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, either from a non-empty field list or from a
        /// DataRow that lacks a column. Save(false) refuses to write in that state because the
        /// unloaded columns are flagged null and would be written as NULL.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Snapshot of Id, Id_familia, Id_gastronomia and Adecuacion as loaded or last saved. It is
        /// only filled when _concurrency is not Ignore, and IsDataEqual compares it with a fresh
        /// read of the row.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed by the constructor. Ignore skips both taking snapshots and the out-of-sync check
        /// in Save.
        /// </summary>
        private readonly DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions _concurrency;
        #endregion

        #region Constants
        protected const string LayerGenTableName = "cocina_ingrediente_gastronomia_adecuacion";
        protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_gastronomia_adecuacion]";
        private const string LayerGenFieldNames = "[adecuacion],[id_familia],[id_gastronomia]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        protected const string LayerGenPrimaryKey = "id";
        #endregion

        /// <summary>
        /// Starts with every field flagged null. A column leaves the null state only when it is
        /// read as non-NULL or assigned through a setter. Save writes DBNull for any field still
        /// flagged here.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name. Fill uses it to index DataRow columns, and
        /// Get uses it to build the column list of its SELECT.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string> _internalNameDictionary;

        #region Constructors
        /// <summary>
        /// New unsaved object. All fields are flagged null, so a Save after setting only Id_familia
        /// inserts NULL for adecuacion and id_gastronomia.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion()
        {
            _concurrency = DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            // _id is still 0 here. The value only matters once _isUpdate becomes true, and a
            // successful insert overwrites it with the new row id.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads every column of the row with this key. A missing key surfaces as an Exception
        /// whose message starts with "SQL: " and whose InnerException is a
        /// DAO.RowNotFoundException, because Get wraps everything thrown inside its try.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id)
        {
            _concurrency = DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            // Get goes through the setters and SetNull, which turn on _isDirty, and clears the
            // flag again at its end. The object therefore starts out clean.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads only the listed columns. A null or empty list falls back to SELECT * and leaves
        /// the object writable.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id, List<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields> fields)
        {
            _concurrency = DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Columns left out of the SELECT are flagged null by Get. A forced Save would then
            // overwrite them with NULL, so a partial load blocks Save(false).
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row already held in memory, for example one from GetAll or
        /// GetBySqlStatement. Fill may switch on read-only mode when the row's table lacks any of
        /// the four columns.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(DataRow dr)
        {
            _concurrency = DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            // Fill assigns through the setters and so marks the object dirty. The next line resets
            // the flag so that a freshly built object does not count as changed.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor, but stores the chosen concurrency mode. No
        /// snapshot exists until a row is loaded or the first Save inserts one.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Same as the id constructor, but because the mode is set before Get runs, Get can take
        /// the concurrency snapshot right after loading.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id, DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with concurrency. The snapshot still covers all four properties, and
        /// unloaded columns contribute their in-memory value, which is usually 0.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(long id, List<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields> fields, DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow load with concurrency. Fill takes the snapshot at its end when the mode is not
        /// Ignore.
        /// </summary>
        protected Cocina_ingrediente_gastronomia_adecuacion(DataRow dr, DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, bool>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, true},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, true},
			};

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields, string>
			{
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia, "id_familia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia"},
				{DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion"},
			};

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The setter is protected because the key is assigned only by loading code or the insert
        /// path. Unlike the other setters it does not clear the null flag, so callers must call
        /// UnsetNull themselves, as Fill and Get do.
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
        /// Each public setter stores the value, marks the object dirty and clears the null flag, so
        /// the value is written as given on the next Save. Assigning the same value again still
        /// marks the object dirty.
        /// </summary>
        public virtual long Id_familia
        {
            get { return _id_familia; }
            set
            {
                _id_familia = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia);
            }
        }

        public virtual long Id_gastronomia
        {
            get { return _id_gastronomia; }
            set
            {
                _id_gastronomia = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia);
            }
        }

        public virtual long Adecuacion
        {
            get { return _adecuacion; }
            set
            {
                _adecuacion = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// For each of the four columns, the row either lacks the column, which sets read-only mode
        /// and the null flag, or holds DBNull, which sets the null flag, or holds a value, which
        /// goes through the setter and clears the flag. It ends with a concurrency snapshot when
        /// that is enabled.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            // The DataRow overload of HasField checks the table's column collection. A row from
            // SELECT with a narrower column list therefore takes the else branch below.
            if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id]] == System.DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id);
                else
                {
                    // The direct (long) unboxing needs the cell to hold a boxed Int64. Any other
                    // numeric type throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id]];
                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id);
                }
            }
            else
            {
                // A missing column cannot be told apart from a NULL one once flagged. Read-only
                // mode keeps Save(false) from writing NULL over data the row never carried.
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id);
            }

            if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia], dr))
            {
                if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia]] == System.DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia);
                else
                {
                    Id_familia = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia]];
                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia);
            }

            if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia], dr))
            {
                if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia]] == System.DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia);
                else
                {
                    Id_gastronomia = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia]];
                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia);
            }

            if (HasField(_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion], dr))
            {
                if (dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion]] == System.DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion);
                else
                {
                    Adecuacion = (long)dr[_internalNameDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion]];
                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion);
            }


            // Taken after all four columns are assigned, so the snapshot reflects the values as
            // loaded.
            if (_concurrency != DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        /// <summary>
        /// Linear scan over the reader's columns with exact string equality. A SELECT with only a
        /// few columns makes this cheap, and a missing name returns false rather than throwing as
        /// GetOrdinal would.
        /// </summary>
        protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// DataRow overload used by Fill. It checks the row's table schema, not the row's values,
        /// so a present column holding DBNull still returns true.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        /// <summary>
        /// Runs a SELECT by key, copies the columns that came back into the properties, then clears
        /// the dirty flag and takes a snapshot if concurrency is on. Any failure, including a
        /// missing row, is rethrown wrapped together with the SQL text.
        /// </summary>
        protected void Get(long id, List<DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields> fields)
        {
            // [id] is always selected first so that the reader[LayerGenPrimaryKey] read below
            // works on partial loads.
            string fieldNames = "[id],";

            if (fields == null || fields.Count == 0)
            {
                fieldNames = @"*";
            }
            else
            {
                foreach (DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields field in fields)
                {
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                }
                // With the fields Adecuacion and Id_familia this yields
                // "[id],[adecuacion],[id_familia]" after the trailing comma is trimmed.
                fieldNames = fieldNames.TrimEnd(',');
            }

            // The key is a long and is concatenated into the SQL as digits. With id 5 the
            // statement ends in "WHERE id=5".
            string sql = @"SELECT " + fieldNames + @" FROM [cocina_ingrediente_gastronomia_adecuacion] WHERE id=" + id;
            // The connection comes from DAO.SingletonConnection and is not disposed here. Only the
            // command is disposed by the using block.
            Mono.Data.Sqlite.SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand myCommand = new Mono.Data.Sqlite.SqliteCommand())
            {
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = sql;
                myCommand.Connection = myConnection;
                try
                {
                    using (Mono.Data.Sqlite.SqliteDataReader reader = myCommand.ExecuteReader())
                    {
                        // This exception is thrown inside the try, so callers receive it as the
                        // InnerException of the generic Exception raised in the catch below.
                        if (reader.HasRows == false)
                            throw new DAO.RowNotFoundException("cocina_ingrediente_gastronomia_adecuacion: Could not find row with id of " + id);
                        else
                        {
                            // The WHERE clause matches on the primary key, so this loop runs at
                            // most once for a given id.
                            while (reader.Read())
                            {
                                // This goes through the property setter, so loading marks the
                                // object dirty. Get clears the flag after the loop.
                                Id = (long)reader[LayerGenPrimaryKey];
                                UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id);

                                // A column left out of a partial SELECT fails HasField and is
                                // flagged null the same way as a real NULL. That is why partial
                                // loads are made read-only.
                                if (!HasField("id_familia", reader) || reader.IsDBNull(reader.GetOrdinal("id_familia")))
                                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia);
                                else
                                {
                                    Id_familia = (long)reader["id_familia"];
                                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia);
                                }

                                if (!HasField("id_gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("id_gastronomia")))
                                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia);
                                else
                                {
                                    Id_gastronomia = (long)reader["id_gastronomia"];
                                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia);
                                }

                                if (!HasField("adecuacion", reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
                                    SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion);
                                else
                                {
                                    Adecuacion = (long)reader["adecuacion"];
                                    UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion);
                                }

                            }
                            // Reset after the loop, because the setters and SetNull calls above
                            // turned the flag on while loading.
                            _isDirty = false;
                            // The snapshot is built from the properties just loaded. IsDataEqual
                            // later rebuilds the same layout from the database to compare against
                            // it.
                            if (_concurrency != DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
                                _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Wraps every failure in this method, including DAO.RowNotFoundException and
                    // invalid casts, and prefixes the executed SQL so the message shows the
                    // statement.
                    throw new Exception("SQL: " + myCommand.CommandText, exp);
                }
            }
        }
        /// <summary>
        /// Full load. Passing null selects "*", so every column is read.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Private counterpart of SetNull. It does not touch _isDirty, so load code can clear flags
        /// without marking the object changed.
        /// </summary>
        private void UnsetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// This marks the object dirty, so a later Save writes NULL for this field.
        /// </summary>
        public void SetNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag as tracked in memory. A field never loaded or assigned reports true
        /// even if its column holds a value in the database.
        /// </summary>
        public bool IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags the three non-key fields null but leaves their in-memory values and the Id flag
        /// untouched. It also records the current _id as the old key.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia] = true;
            _nullDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia] = true;
            _nullDictionary[DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes by the current _id. Afterwards the object is clean and counts as new, so it
        /// stays unchanged until a setter runs. Then a Save inserts a fresh row, writing NULL for
        /// each field not set again.
        /// </summary>
        public void Delete()
        {
            string sql = @"DELETE FROM [cocina_ingrediente_gastronomia_adecuacion] WHERE [id]=" + _id;

            Mono.Data.Sqlite.SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand myCommand = new Mono.Data.Sqlite.SqliteCommand())
            {

                myCommand.Connection = myConnection;
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = sql;
                try
                {
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw new Exception("SQL: " + myCommand.CommandText, exp);
                }
            }
            // This must follow the DELETE, because any exception above leaves the object's state
            // as it was.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Non-forced save. A read-only object throws DAO.ReadOnlyException here when it has
        /// changes.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// forceSave only bypasses the read-only check. The dirty check still comes first, so even
        /// a forced Save of an unchanged object does nothing.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object returns silently without opening a command, even when it was never
            // inserted.
            if (!_isDirty)
                return;

            // Thrown before any SQL runs, so the object stays dirty and unsaved.
            if (_isReadOnly == true && forceSave == false)
                throw new DAO.ReadOnlyException("cocina_ingrediente_gastronomia_adecuacion is in a read-only state because only partial fields have been loaded!");

            // Insert path. The key column is not in the INSERT list, and SQLite assigns it, after
            // which the appended last_insert_rowid() query returns it.
            if (!_isUpdate)
            {
                Mono.Data.Sqlite.SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand myCommand = new Mono.Data.Sqlite.SqliteCommand())
                {
                    try
                    {
                        myCommand.Connection = myConnection;
                        myCommand.CommandType = CommandType.Text;
                        myCommand.CommandText = "INSERT INTO [cocina_ingrediente_gastronomia_adecuacion] ([adecuacion],[id_familia],[id_gastronomia]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // A field flagged null is written as SQL NULL, so a null flag survives a
                        // round trip through the database.
                        if (IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion))
                            myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value });
                        else
                            myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });
                        if (IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia))
                            myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value });
                        else
                            myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = _id_familia });
                        if (IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia))
                            myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value });
                        else
                            myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = _id_gastronomia });

                        // ExecuteScalar returns the first column of the last result set, which
                        // here is the new row id from last_insert_rowid(), and the code unboxes it
                        // as a long.
                        object result = myCommand.ExecuteScalar();
                        _id = (long)result;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // The snapshot comes from a new DAO object that reloads the inserted row
                        // by id. It therefore reflects what the database stored, not only what was
                        // sent.
                        if (_concurrency != DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_gastronomia_adecuacion(_id));
                    }
                    catch (Exception exp)
                    {
                        // Exceptions whose message contains "is full" go to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown here.
                        // If that handler returns, Save ends with the object still dirty.
                        if (exp.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exp);
                        }
                        else
                        {
                            throw new Exception("SQL: " + myCommand.CommandText, exp);
                        }
                    }
                }
            }
            else
            {
                // Update path. All three non-key columns are always written, taking NULL wherever
                // the null flag is set, and the WHERE clause uses the key that was recorded when
                // the object was loaded or last saved.
                Mono.Data.Sqlite.SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand myCommand = new Mono.Data.Sqlite.SqliteCommand())
                {
                    myCommand.Connection = myConnection;
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = "UPDATE [cocina_ingrediente_gastronomia_adecuacion] SET [adecuacion]=@val1,[id_familia]=@val2,[id_gastronomia]=@val3 WHERE id=@val4";
                    if (IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Adecuacion))
                        myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value });
                    else
                        myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });
                    if (IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_familia))
                        myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value });
                    else
                        myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", DbType.Int64) { Value = _id_familia });
                    if (IsNull(DAO.Cocina_ingrediente_gastronomia_adecuacion.Fields.Id_gastronomia))
                        myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value });
                    else
                        myCommand.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", DbType.Int64) { Value = _id_gastronomia });

                    // _oldPrimaryKeyValue is bound rather than _id, so the statement targets the
                    // row as it was when last loaded or saved.
                    myCommand.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
                    // This check runs before the try, so DAO.OutOfSyncException reaches the caller
                    // unwrapped and nothing is written. IsDataEqual reloads the row by the current
                    // Id.
                    if (_concurrency != DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore &&
                        !IsDataEqual())
                        throw new DAO.OutOfSyncException("cocina_ingrediente_gastronomia_adecuacion: Row is out of sync with database! Changes not written to database!");
                    try
                    {
                        myCommand.ExecuteNonQuery();
                        // After a successful write the current key becomes the reference for the
                        // next UPDATE, and the snapshot is refreshed from a reload so that further
                        // saves compare against the new state.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Cocina_ingrediente_gastronomia_adecuacion.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_gastronomia_adecuacion(_id));
                    }
                    catch (Exception exp)
                    {
                        if (exp.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exp);
                        }
                        else
                        {
                            throw new Exception("SQL: " + myCommand.CommandText, exp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole table into a DataTable, whose rows can be turned into objects through
        /// the DataRow constructors.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement(@"SELECT * FROM [cocina_ingrediente_gastronomia_adecuacion]", new object[] { });
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int count = 0;
            int parameterIndex = 1;
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (object param in sqlParams)
            {
                // Quoted parameters will be seen as a string, replace and use a parameter
                // so it can be converted if need be.
                if (param is string)
                {
                    // The quoted form is replaced first so that '{0}' becomes @val1 without
                    // leftover quotes. The bare form then catches unquoted uses of the same index.
                    sql = sql.Replace("'{" + count + "}'", "@val" + parameterIndex);
                    sql = sql.Replace("{" + count + "}", "@val" + parameterIndex);
                    parameters.Add("@val" + parameterIndex, (string)param);
                    parameterIndex++;
                }
                else
                {
                    // IFormattable values use the invariant culture, so a double such as 1.5 is
                    // written as "1.5" whatever the thread culture. A null argument reaches
                    // param.ToString() and throws.
                    sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                count++;
            }

            // Static, so it has no instance connection string and asks Universal for it on every
            // call, sharing the same singleton connection as the instance methods.
            Mono.Data.Sqlite.SqliteConnection myConnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (Mono.Data.Sqlite.SqliteCommand myCommand = new Mono.Data.Sqlite.SqliteCommand())
            {
                myCommand.Connection = myConnection;
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = sql;
                foreach (KeyValuePair<string, string> pair in parameters)
                {
                    myCommand.Parameters.AddWithValue(pair.Key, pair.Value);
                }
                try
                {
                    using (Mono.Data.Sqlite.SqliteDataAdapter da = new Mono.Data.Sqlite.SqliteDataAdapter())
                    {
                        using (DataSet dsObject = new DataSet())
                        {
                            da.SelectCommand = myCommand;
                            da.Fill(dsObject);
                            // Null is returned only when the statement produces no result set. A
                            // query that matches no rows still yields an empty table.
                            if (dsObject.Tables.Count > 0)
                            {
                                return dsObject.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception("SQL: " + myCommand.CommandText, exp);
                }
            }
            return null;
        }

        /// <summary>
        /// Concatenates the eight-byte form of each long property in a fixed order, Id, Id_familia,
        /// Id_gastronomia, Adecuacion, into 32 bytes. Null flags are not included, so NULL and 0
        /// give the same bytes.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_ingrediente_gastronomia_adecuacion cls)
        {
            byte[] arr1, arr2, arr3, arr4;

            arr1 = this.ObjectToByteArray(cls.Id);
            arr2 = this.ObjectToByteArray(cls.Id_familia);
            arr3 = this.ObjectToByteArray(cls.Id_gastronomia);
            arr4 = this.ObjectToByteArray(cls.Adecuacion);

            // With each piece 8 bytes long, the copies below land at offsets 0, 8, 16 and 24.
            byte[] buffer = new byte[arr1.Length + arr2.Length + arr3.Length + arr4.Length];
            Array.Copy(arr1, 0, buffer, 0, arr1.Length);
            Array.Copy(arr2, 0, buffer, arr1.Length, arr2.Length);
            Array.Copy(arr3, 0, buffer, arr1.Length + arr2.Length, arr3.Length);
            Array.Copy(arr4, 0, buffer, arr1.Length + arr2.Length + arr3.Length, arr4.Length);

            return (buffer);
        }

        /// <summary>
        /// Reloads the row through a new DAO object and compares its serialized bytes with the
        /// stored snapshot one by one. The reload throws if the row no longer exists.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Reads the current Id, which after the UPDATE's WHERE binding is the same as
            // _oldPrimaryKeyValue unless a subclass has changed the key.
            DAO.Cocina_ingrediente_gastronomia_adecuacion clsCurrent = new DAO.Cocina_ingrediente_gastronomia_adecuacion(Id);
            byte[] currentConcurrencyArray = this._concurrencyArray;
            byte[] databaseConcurrencyArray = GetSerializedObject(clsCurrent);

            // Both arrays are always 32 bytes long, so in practice the loop below decides the
            // result.
            if (currentConcurrencyArray.Length != databaseConcurrencyArray.Length)
                return false;

            for (int i = 0; i < currentConcurrencyArray.Length; i++)
            {
                if (currentConcurrencyArray[i] != databaseConcurrencyArray[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Every caller passes a long, so the null branch is never taken here. BitConverter uses
        /// the machine's byte order, which is the same on both sides of the comparison.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Key of the row as last loaded or saved. It is bound as the UPDATE's WHERE value in Save.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #endregion


    }
} //End of namespace
