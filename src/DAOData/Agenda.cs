/*
 * Maps one row of the SQLite agenda table to an object that loads, tracks, saves and deletes that
 * row. A row arrives through Get, which builds a SELECT by id, or through Fill, which copies a
 * DataRow. Both pass values through the property setters, record which fields are NULL in
 * _nullDictionary, then clear _isDirty. Setters and SetNull mark the object dirty, and Save then
 * runs an INSERT or an UPDATE chosen by _isUpdate, binding each field flagged null as database
 * NULL. When a concurrency option other than Ignore is chosen, a byte snapshot taken at load is
 * compared with a fresh read before each update, while the static GetAll and GetBySqlStatement
 * return raw DataTables.
 */
namespace DAOData
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Data;
    using Mono.Data.Sqlite;
    using DAO;
    using Fields = DAO.Agenda.Fields;
    using ConcurrencyOptions = DAO.Agenda.ConcurrencyOptions;

    /// <summary>
    /// The base independent data-access layer class that manages the creation, deletion, and updating of
    /// the agenda table within the database
    /// </summary>
    [System.Serializable]
    public abstract class Agenda
    {
        /// <summary>
        /// Table name in bare and bracket-delimited form, for derived classes. The SQL text in this
        /// class writes [agenda] directly, so renaming the table means changing those strings as
        /// well.
        /// </summary>
        protected const string LayerGenTableName = "agenda";
        protected const string LayerGenTableNameDelimited = "[agenda]";
        private const string LayerGenFieldNames = "[appear_day],[day],[extra_data],[id_savegame],[literal],[notificado],[type]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";

        /// <summary>
        /// The primary key field (id) for the agenda table
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Creates an unsaved record. _isUpdate is false, so the first Save inserts, and every
        /// field, the key included, starts flagged null until a setter clears its flag.
        /// </summary>
        protected Agenda()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            // Every field starts null, and a value-typed setter clears its flag. For example,
            // setting only Day to 3.5 and saving inserts a row with NULL in the other six columns.
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            // Maps each Fields value to its column name. Get and Fill look columns up through it,
            // so it must be built before either runs.
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            // Nothing is loaded yet, so this records the default key 0. Save replaces it with the
            // inserted id.
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads the row with the given id and all its columns. _isUpdate is true, so a later Save
        /// runs an UPDATE.
        /// </summary>
        protected Agenda(Int64 id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            // Get throws when no row matches. The exception arrives wrapped in a plain Exception
            // whose message carries the SELECT text, and the constructor does not complete.
            Get(id);
            // Records the loaded key, which Save's UPDATE uses in its WHERE clause.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list leaves the object read-only, so
        /// Save throws unless forceSave is passed, while a null or empty list loads every column
        /// and stays writable.
        /// </summary>
        protected Agenda( Int64 id, List<Fields> fields )
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Decided before Get runs, and Get itself never changes this flag.
            _isReadOnly = (fields != null && fields.Count != 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            // Columns not in the list are flagged null by Get, because HasField does not find them
            // in the reader.
            Get(id,fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row already fetched, such as one taken from the table GetAll or
        /// GetBySqlStatement returns, without querying the database.
        /// </summary>
        protected Agenda(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            // Starts false here, but Fill sets it to true when any of the eight columns is absent
            // from the row's table.
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            // Fill assigns through the setters, which mark the object dirty, so the flag is
            // cleared afterwards. A row copied unchanged therefore causes no write on Save.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency option. No snapshot
        /// is taken because nothing is loaded, and the first Save is an insert, which does no sync
        /// check.
        /// </summary>
        protected Agenda(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            _oldPrimaryKeyValue = _id;
        }

        protected Agenda(Int64 id, ConcurrencyOptions concurrency)
        {
            // Assigned before Get because Get takes the concurrency snapshot only when this is not
            // Ignore.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a chosen concurrency option. The read-only rule is the same as in the
        /// two-argument fields constructor.
        /// </summary>
        protected Agenda(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count != 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Agenda(DataRow dr, ConcurrencyOptions concurrency)
        {
            // Set before Fill, which checks it to decide whether to snapshot the loaded values.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Id_savegame, true);
            _nullDictionary.Add(Fields.Day, true);
            _nullDictionary.Add(Fields.Literal, true);
            _nullDictionary.Add(Fields.Type, true);
            _nullDictionary.Add(Fields.Extra_data, true);
            _nullDictionary.Add(Fields.Appear_day, true);
            _nullDictionary.Add(Fields.Notificado, true);

            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Day, "day");
            _internalNameDictionary.Add(Fields.Literal, "literal");
            _internalNameDictionary.Add(Fields.Type, "type");
            _internalNameDictionary.Add(Fields.Extra_data, "extra_data");
            _internalNameDictionary.Add(Fields.Appear_day, "appear_day");
            _internalNameDictionary.Add(Fields.Notificado, "notificado");

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The id member
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            // The setter is protected and, unlike the other setters, leaves the null flag alone.
            // Fill and Get clear the Id flag themselves after assigning.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// The id_savegame member
        /// </summary>
        public virtual long Id_savegame
        {
            get { return _id_savegame; }
            set
            {
                _id_savegame = value;
                // Any assignment marks the object dirty, even one that repeats the current value,
                // and Save then writes all seven columns.
                _isDirty = true;
                // A long cannot hold null, so assigning always clears the flag. Only SetNull can
                // flag the field again.
                UnsetNull(Fields.Id_savegame);
            }
        }

        /// <summary>
        /// The day member
        /// </summary>
        public virtual float Day
        {
            get { return _day; }
            set
            {
                _day = value;
                _isDirty = true;
                UnsetNull(Fields.Day);
            }
        }

        /// <summary>
        /// The literal member
        /// </summary>
        public virtual string Literal
        {
            get { return _literal; }
            set
            {
                _literal = value;
                _isDirty = true;
                // Assigning null flags the field null, so Save binds DBNull. Any other string, the
                // empty string included, clears the flag.
                if (value == null)
                {
                    SetNull(Fields.Literal);
                }
                else
                {
                    UnsetNull(Fields.Literal);
                }
            }
        }

        /// <summary>
        /// The type member
        /// </summary>
        public virtual long Type
        {
            get { return _type; }
            set
            {
                _type = value;
                _isDirty = true;
                UnsetNull(Fields.Type);
            }
        }

        /// <summary>
        /// The extra data member
        /// </summary>
        public virtual string Extra_data
        {
            get { return _extra_data; }
            set
            {
                _extra_data = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Extra_data);
                }
                else
                {
                    UnsetNull(Fields.Extra_data);
                }
            }
        }

        /// <summary>
        /// The appear day member
        /// </summary>
        public virtual long Appear_day
        {
            get { return _appear_day; }
            set
            {
                _appear_day = value;
                _isDirty = true;
                UnsetNull(Fields.Appear_day);
            }
        }

        /// <summary>
        /// The notificado member
        /// </summary>
        public virtual long Notificado
        {
            get { return _notificado; }
            set
            {
                _notificado = value;
                _isDirty = true;
                UnsetNull(Fields.Notificado);
            }
        }


        /// <summary>
        /// An instance field initializer, so it runs before any constructor body. Each constructor
        /// copies its value into _connectionString, which Get, Delete and Save pass to
        /// SingletonConnection.getConnection.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Backing values for the eight columns. A field flagged null keeps its value here but Save
        /// does not write it, so the getter returns whatever was last stored (0 or null on a fresh
        /// object), and IsNull is the only way to tell.
        /// </summary>
        private long _id;
        private long _id_savegame;
        private float _day;
        private string _literal;
        private long _type;
        private string _extra_data;
        private long _appear_day;
        private long _notificado;

        /// <summary>
        /// Set by every setter and by SetNull, and cleared after a load, after a successful save
        /// and by Delete. Save returns at once while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// True once the object stands for a stored row, whether loaded or inserted. It makes Save
        /// choose UPDATE over INSERT, and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set by the fields constructors and by Fill on a missing column. Nothing in this class
        /// clears it, so a partial object stays read-only.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken at load and after each save, which
        /// IsDataEqual compares with a fresh read. It stays null while concurrency is Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Readonly, so it is fixed at construction, and Get, Fill and Save read it to decide
        /// whether to snapshot.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        /// <summary>
        /// Copies the eight columns from a DataRow. For each column, a present non-null value goes
        /// through the setter and clears its flag, a DBNull flags the field null, and an absent
        /// column flags it null and makes the object read-only.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id],dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // An unboxing cast: the column value must be boxed as a long, because a direct
                    // (Int64) cast of a boxed int throws InvalidCastException.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A column missing from the source row means the object holds only part of the
                // record. It becomes read-only so that Save refuses to overwrite the unloaded
                // columns with NULL, unless forceSave is passed.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Id_savegame],dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value)
                {
                    SetNull(Fields.Id_savegame);
                }
                else
                {
                    Id_savegame = (Int64)dr[_internalNameDictionary[Fields.Id_savegame]];
                    UnsetNull(Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_savegame);
            }

            if (HasField(_internalNameDictionary[Fields.Day],dr))
            {
                if (dr[_internalNameDictionary[Fields.Day]] == System.DBNull.Value)
                {
                    SetNull(Fields.Day);
                }
                else
                {
                    // Convert.ToSingle accepts any boxed numeric type, whereas a (float) cast
                    // would unbox only an exact float. For example, a stored 2.5 boxed as a double
                    // becomes 2.5f.
                    Day = Convert.ToSingle(dr[_internalNameDictionary[Fields.Day]]);
                    UnsetNull(Fields.Day);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Day);
            }

            if (HasField(_internalNameDictionary[Fields.Literal],dr))
            {
                if (dr[_internalNameDictionary[Fields.Literal]] == System.DBNull.Value)
                {
                    SetNull(Fields.Literal);
                }
                else
                {
                    // A direct cast, so this column's value must be a string or the cast throws.
                    Literal = (string)dr[_internalNameDictionary[Fields.Literal]];
                    UnsetNull(Fields.Literal);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Literal);
            }

            if (HasField(_internalNameDictionary[Fields.Type],dr))
            {
                if (dr[_internalNameDictionary[Fields.Type]] == System.DBNull.Value)
                {
                    SetNull(Fields.Type);
                }
                else
                {
                    Type = (Int64)dr[_internalNameDictionary[Fields.Type]];
                    UnsetNull(Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Type);
            }

            if (HasField(_internalNameDictionary[Fields.Extra_data],dr))
            {
                if (dr[_internalNameDictionary[Fields.Extra_data]] == System.DBNull.Value)
                {
                    SetNull(Fields.Extra_data);
                }
                else
                {
                    Extra_data = (string)dr[_internalNameDictionary[Fields.Extra_data]];
                    UnsetNull(Fields.Extra_data);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Extra_data);
            }

            if (HasField(_internalNameDictionary[Fields.Appear_day],dr))
            {
                if (dr[_internalNameDictionary[Fields.Appear_day]] == System.DBNull.Value)
                {
                    SetNull(Fields.Appear_day);
                }
                else
                {
                    Appear_day = (Int64)dr[_internalNameDictionary[Fields.Appear_day]];
                    UnsetNull(Fields.Appear_day);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Appear_day);
            }

            if (HasField(_internalNameDictionary[Fields.Notificado],dr))
            {
                if (dr[_internalNameDictionary[Fields.Notificado]] == System.DBNull.Value)
                {
                    SetNull(Fields.Notificado);
                }
                else
                {
                    Notificado = (Int64)dr[_internalNameDictionary[Fields.Notificado]];
                    UnsetNull(Fields.Notificado);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Notificado);
            }



            // Taken after all eight fields are set, so the snapshot holds the row as loaded. For a
            // missing column it holds whatever the backing field already held.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Returns a bool as to whether a column name exists in your result set
        /// <param name="fieldName">The name of the field you are testing</param>
        /// <param name="reader">The SqliteDataReader being checked</param>
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            // A linear scan over the reader's columns using the ordinal, case-sensitive string ==.
            // Get calls it once per non-key field on each row, so a full load runs seven scans.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        protected bool HasField(string fieldName, DataRow row)
        {
            // Checks the schema of the row's owning table, not the cell, so a column holding
            // DBNull still counts as present.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Loads one row by id into this object, selecting all columns or just id plus the listed
        /// ones. Columns left out of the SELECT are flagged null because HasField does not find
        /// them in the reader.
        /// </summary>
        protected void Get(Int64 id, List<Fields> fields)
        {
            //Load all fields by default, if null specified
            string strSelect = "[id],";
            // A null or empty list selects *. Otherwise the [id], prefix stays, so the key is
            // always read, as the reader lookup by LayerGenPrimaryKey below requires.
            if (fields == null || fields.Count == 0)
            {
                strSelect = "*";
            }
            else
            {
                foreach (Fields f in fields)
                {
                    // Column names come from _internalNameDictionary, so a Fields value without an
                    // entry there throws KeyNotFoundException.
                    strSelect += "[" + _internalNameDictionary[f].ToString() + "],";
                }
                // Drops the trailing comma. For fields {Day, Literal} the list becomes
                // [id],[day],[literal].
                strSelect = strSelect.TrimEnd(',');
            }

            // The id is a long, so it is concatenated as digits. Id 5 with the list above gives
            // SELECT [id],[day],[literal] FROM [agenda] WHERE id=5.
            string SQL = "SELECT " + strSelect + " FROM [agenda] WHERE id=" + id;

            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = SQL;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so the caller sees it as the inner exception of
                        // the Exception raised in the catch below.
                        if (!reader.HasRows)
                            throw new RowNotFoundException("agenda: Could not find row with id of " + id.ToString());

                        while (reader.Read())
                        {
                            // Assigning through the property setters marks the object dirty. The
                            // flag is cleared after the loop.
                            Id = (Int64)reader[LayerGenPrimaryKey];
                            // The Id setter leaves the null flag alone, so it is cleared here.
                            UnsetNull(Fields.Id);
                            //id_savegame
                            if (HasField("id_savegame", reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                            {
                                // Both checks above are needed: HasField covers a column left out
                                // of a partial SELECT, and IsDBNull covers a stored NULL. Either
                                // case flags the field null in the else branch.
                                Id_savegame = (Int64)reader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }
                            else
                            {
                                SetNull(Fields.Id_savegame);
                            }
                            //day
                            if (HasField("day", reader) && !reader.IsDBNull(reader.GetOrdinal("day")))
                            {
                                // Convert.ToSingle, as in Fill, so the value need not be boxed as
                                // an exact float.
                                Day = Convert.ToSingle(reader["day"]);
                                UnsetNull(Fields.Day);
                            }
                            else
                            {
                                SetNull(Fields.Day);
                            }
                            //literal
                            if (HasField("literal", reader) && !reader.IsDBNull(reader.GetOrdinal("literal")))
                            {
                                Literal = (string)reader["literal"];
                                UnsetNull(Fields.Literal);
                            }
                            else
                            {
                                SetNull(Fields.Literal);
                            }
                            //type
                            if (HasField("type", reader) && !reader.IsDBNull(reader.GetOrdinal("type")))
                            {
                                Type = (Int64)reader["type"];
                                UnsetNull(Fields.Type);
                            }
                            else
                            {
                                SetNull(Fields.Type);
                            }
                            //extra_data
                            if (HasField("extra_data", reader) && !reader.IsDBNull(reader.GetOrdinal("extra_data")))
                            {
                                Extra_data = (string)reader["extra_data"];
                                UnsetNull(Fields.Extra_data);
                            }
                            else
                            {
                                SetNull(Fields.Extra_data);
                            }
                            //appear_day
                            if (HasField("appear_day", reader) && !reader.IsDBNull(reader.GetOrdinal("appear_day")))
                            {
                                Appear_day = (Int64)reader["appear_day"];
                                UnsetNull(Fields.Appear_day);
                            }
                            else
                            {
                                SetNull(Fields.Appear_day);
                            }
                            //notificado
                            if (HasField("notificado", reader) && !reader.IsDBNull(reader.GetOrdinal("notificado")))
                            {
                                Notificado = (Int64)reader["notificado"];
                                UnsetNull(Fields.Notificado);
                            }
                            else
                            {
                                SetNull(Fields.Notificado);
                            }

                        }
                        // Cleared after the loop because every assignment above set it. A freshly
                        // loaded object is therefore not written by Save until something changes.
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Snapshot of this object as just loaded. It must come after the loop
                            // so it holds the stored values.
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any failure, a missing row included, is rethrown with the SQL text in the
                    // message and the original exception as the inner one.
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
        }

        private void Get(Int64 id)
        {
            // Passing null selects every column and leaves the read-only flag untouched.
            Get(id, null);
        }

        private void UnsetNull(Fields field)
        {
            // Clears the flag without touching _isDirty. Callers that assign a value have already
            // marked the object dirty through the setter.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Flagging a field null counts as a change, so Save will write NULL for it.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public bool IsNull(Fields field)
        {
            // Reads the flag kept up by loads, setters and SetNull. A value-typed field assigned
            // through its setter reports false until SetNull is called.
            return _nullDictionary[field];
        }


        /// <summary>
        /// The references are fixed once per constructor, and the indexer rewrites the entries as
        /// flags change.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// Flags every non-key field null without clearing the backing values. Getters therefore
        /// still return the deleted row's data while IsNull reports true.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Day] = true;
            _nullDictionary[Fields.Literal] = true;
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Extra_data] = true;
            _nullDictionary[Fields.Appear_day] = true;
            _nullDictionary[Fields.Notificado] = true;
            // Keeps the key in step with _id. Because Delete then clears _isUpdate, the next Save
            // inserts and replaces both with the new id.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the current instance from the database 
        /// </summary>
        public void Delete()
        {
            // Targets the current _id, not _oldPrimaryKeyValue. The two match after any load or
            // save.
            string SQL = "DELETE FROM [agenda] WHERE [id]=" + _id;

            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = SQL;

                try
                {
                    // A DELETE that matches no row is not an error, and ExecuteNonQuery simply
                    // affects zero rows.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }

            // Every field except Id is flagged null, and _isUpdate is cleared below. A later Save
            // therefore inserts a new row, getting a new id, with NULL for any fields not set
            // again.
            ResetToDefault();

            // With _isDirty cleared, a Save straight after Delete returns without writing until a
            // setter or SetNull marks the object dirty again.
            _isDirty = false;
            _isUpdate = false;
        }

        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Saves the current instance of the agenda class to the active databse
        /// </summary>
        public void Save()
        {
            // Passes false, so a read-only object throws here.
            Save(false);
        }

        /// <summary>
        /// Saves the current instance of the agenda class to the active database and, optionally,
        /// forces an insert command (as opposed to an update)
        /// </summary>
        /// <param name="forceSave">True/False value indicating whether or not the save should be forced as an insert</param>
        public void Save(bool forceSave)
        {
            // Checked before the read-only test, so saving an unchanged partial object returns
            // quietly instead of throwing.
            if (!_isDirty)
            {
                return;
            }

            // forceSave only lets a read-only object through. Whether an INSERT or an UPDATE runs
            // is still decided by _isUpdate alone.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("agenda is in a read-only state because only partial fields have been loaded!");
            }

            if (!_isUpdate)
            {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {

                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // The trailing SELECT last_insert_rowid() runs in the same command, so
                        // ExecuteScalar returns the key SQLite gave the new row.
                        cmd.CommandText = "INSERT INTO [agenda] ([appear_day],[day],[extra_data],[id_savegame],[literal],[notificado],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
                        // Fields flagged null are written as database NULL, so a row saved this
                        // way reloads with those fields reported as null.
                        cmd.Parameters.Add(IsNull(Fields.Appear_day) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _appear_day });
                        cmd.Parameters.Add(IsNull(Fields.Day) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _day });
                        cmd.Parameters.Add(IsNull(Fields.Extra_data) ? new SqliteParameter("@val3", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.String) { Value = _extra_data });
                        cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
                        cmd.Parameters.Add(IsNull(Fields.Literal) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _literal });
                        cmd.Parameters.Add(IsNull(Fields.Notificado) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _notificado });
                        cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _type });

                        object newId = cmd.ExecuteScalar();
                        // Stores the new key in _id directly, bypassing the Id setter, so the
                        // object does not become dirty again.
                        _id = (Int64)newId;
                        _oldPrimaryKeyValue = _id;

                        // From now on Save takes the UPDATE path against this id.
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is built from a fresh DAO.Agenda loaded by the new id
                            // rather than from this object, so it holds the row as the database
                            // now stores it.
                            _concurrencyArray = GetSerializedObject(new DAO.Agenda(_id));
                        }

                    }
                    catch (Exception exc)
                    {
                        // Disk-full failures are passed to HandleDiskFullException and not
                        // rethrown here. The object then stays dirty with _isUpdate false, so a
                        // later Save tries the insert again.
                        if (exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, exc);
                        }
                    }
                }
            }
            else
            {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // Writes all seven non-key columns every time, not just the changed ones. The
                    // WHERE uses the key held in _oldPrimaryKeyValue.
                    cmd.CommandText = "UPDATE [agenda] SET [appear_day]=@val1,[day]=@val2,[extra_data]=@val3,[id_savegame]=@val4,[literal]=@val5,[notificado]=@val6,[type]=@val7 WHERE id=@val8";
                    cmd.Parameters.Add(IsNull(Fields.Appear_day) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _appear_day });
                    cmd.Parameters.Add(IsNull(Fields.Day) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _day });
                    cmd.Parameters.Add(IsNull(Fields.Extra_data) ? new SqliteParameter("@val3", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.String) { Value = _extra_data });
                    cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
                    cmd.Parameters.Add(IsNull(Fields.Literal) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _literal });
                    cmd.Parameters.Add(IsNull(Fields.Notificado) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _notificado });
                    cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _type });
                    cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);

                    // Runs before the try, so OutOfSyncException reaches the caller unwrapped.
                    // IsDataEqual rereads the row and compares it with the snapshot, and nothing
                    // is written if any byte differs: if day was 3.0 at load and was stored as 4.0
                    // since, bytes 16 to 19 differ and the update is refused.
                    if (_concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false)
                    {
                        throw new OutOfSyncException("agenda: Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        // A missing row is not reported as an error here, so the object is marked
                        // clean whether or not a row matched.
                        cmd.ExecuteNonQuery();
                        // Brings the WHERE key in line with _id for the next update.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Re-snapshots from a fresh read, so the next update is checked
                            // against what was just written.
                            _concurrencyArray = GetSerializedObject(new DAO.Agenda(_id));
                        }

                    }
                    catch (Exception exc)
                    {
                        // As on the insert path, a disk-full error goes to
                        // HandleDiskFullException. The object stays dirty with _oldPrimaryKeyValue
                        // unchanged, so a later Save reissues the same UPDATE.
                        if (exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, exc);
                        }
                    }
                }
            }


        }

        #region Static Constructors

        /// <summary>
        /// Returns all rows from the agenda table as a System.Data.DataTable object
        /// </summary>
        /// <returns>Returns all rows from the agenda table as a System.Data.DataTable object</returns>
        internal static DataTable GetAll()
        {
            // Reads every column of every row. The result can be null, because GetBySqlStatement
            // returns null when the adapter fills no table.
            return GetBySqlStatement("SELECT * FROM [agenda]");
        }



        /// <summary>
        /// Executes a Sql Statement and returns the resulting rows in a System.Data.DataTable object
        /// </summary>
        /// <param name="sql">The Sql Statement with params to execute</param>
        /// <param name="sqlParams">The parameters that will be inserted into the Sql Statment</param>
        /// <returns>Returns the rows specified in the Sql Where Clause in the form of a System.Data.DataTable object</returns>
        static internal DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // Placeholders {0}, {1} and so on are counted by cnt over all arguments, while param
            // counts only string arguments, which become @val parameters.
            int cnt = 0;
            int param = 1;
            Dictionary<string, string> sqlParamsProcessed = new Dictionary<string, string>();

            foreach (var s in sqlParams)
            {
                if (s is string)
                {
                    // Replaces the quoted form first, so a placeholder written as '{0}' loses its
                    // quotes and the parameter is not left inside an SQL string literal.
                    sql = sql.Replace("'{" + cnt + "}'", "@val" + param);
                    sql = sql.Replace("{" + cnt + "}", "@val" + param);
                    sqlParamsProcessed.Add("@val" + param, (string)s);
                    // Example: arguments ("a", 5, "b") map {0} to @val1, {1} to the text 5 and {2}
                    // to @val2.
                    param += 1;
                }
                else
                {
                    // Non-string values are written into the SQL text, with IFormattable ones in
                    // the invariant culture. So "WHERE literal='{0}' AND day>{1}" with "x" and
                    // 2.5f becomes "WHERE literal=@val1 AND day>2.5", whatever the machine's
                    // decimal separator.
                    sql = sql.Replace("{" + cnt + "}", s is IFormattable ? ((IFormattable)s).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : s.ToString());
                }
                cnt += 1;
            }

            // Reads the connection string directly because this static method has no instance
            // field to use.
            SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (KeyValuePair<string, string> entry in sqlParamsProcessed)
                {
                    // Every bound value is a string, since only string arguments are collected.
                    cmd.Parameters.AddWithValue(entry.Key, entry.Value);
                }

                try
                {
                    // create a new adapter
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        // create a DataSet to receive the results
                        using (DataSet ds = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            // Runs the select and loads all resulting rows into the DataSet.
                            adapter.Fill(ds);

                            // Only the first table is returned. A statement producing several
                            // result sets loses the rest.
                            if (ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }

                    }
                }
                catch (Exception exc)
                {
                    // The message shows the rewritten text with @val names, not the bound string
                    // values.
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }

            // Reached only when the adapter produced no table.
            return null;
        }

        #endregion





        /* Concurrency Methods - Allowss detection of out-of-sync updates */
        private byte[] GetSerializedObject(Agenda cls)
        {
            // Builds the concurrency snapshot by joining the serialized fields in a fixed order:
            // id, id_savegame, day, literal, type, extra_data, appear_day, notificado. The long
            // fields take 8 bytes each and the float takes 4. Strings carry BinaryWriter's length
            // prefix, so "ab" followed by "c" never matches "a" followed by "bc". A null string
            // adds 1 byte. Example: with literal "hi" and a null extra_data, the layout is 5
            // longs × 8 = 40, plus day 4, plus literal 1 + 2 = 3, plus extra_data 1, for 48 bytes.
            // Changing this order, or the field list, changes every snapshot, so both sides of the
            // comparison must come from this method.
            byte[] ret = ObjectToByteArray(cls.Id); ;
            byte[] bid_savegame = ObjectToByteArray(cls.Id_savegame); ;
            byte[] bday = ObjectToByteArray(cls.Day); ;
            byte[] bliteral = ObjectToByteArray(cls.Literal); ;
            byte[] btype = ObjectToByteArray(cls.Type); ;
            byte[] bextra_data = ObjectToByteArray(cls.Extra_data); ;
            byte[] bappear_day = ObjectToByteArray(cls.Appear_day); ;
            byte[] bnotificado = ObjectToByteArray(cls.Notificado); ;
            // The total is the sum of the eight parts, which for the 48-byte example is
            // 8+8+4+3+8+1+8+8.
            byte[] ret2 = new byte[ret.Length + bid_savegame.Length + bday.Length + bliteral.Length + btype.Length + bextra_data.Length + bappear_day.Length + bnotificado.Length];
            Array.Copy(ret, 0, ret2, 0, ret.Length);
            // Each destination offset is the running sum of the earlier lengths. In the example,
            // literal starts at 8+8+4 = 20 and type at 23.
            Array.Copy(bid_savegame, 0, ret2, ret.Length, bid_savegame.Length);
            Array.Copy(bday, 0, ret2, ret.Length + bid_savegame.Length, bday.Length);
            Array.Copy(bliteral, 0, ret2, ret.Length + bid_savegame.Length + bday.Length, bliteral.Length);
            Array.Copy(btype, 0, ret2, ret.Length + bid_savegame.Length + bday.Length + bliteral.Length, btype.Length);
            Array.Copy(bextra_data, 0, ret2, ret.Length + bid_savegame.Length + bday.Length + bliteral.Length + btype.Length, bextra_data.Length);
            Array.Copy(bappear_day, 0, ret2, ret.Length + bid_savegame.Length + bday.Length + bliteral.Length + btype.Length + bextra_data.Length, bappear_day.Length);
            Array.Copy(bnotificado, 0, ret2, ret.Length + bid_savegame.Length + bday.Length + bliteral.Length + btype.Length + bextra_data.Length + bappear_day.Length, bnotificado.Length);
            return ret2;

        }

        protected bool IsDataEqual()
        {
            // Rereads the row by the current Id, so this object's unsaved changes play no part in
            // the comparison.
            DAO.Agenda disk = new DAO.Agenda(this.Id);
            // Despite its name, diskData holds the snapshot taken at load or at the last save,
            // while thisData comes from the fresh read.
            byte[] diskData = this._concurrencyArray;
            byte[] thisData = this.GetSerializedObject(disk);
            // Lengths can differ only when a string field's encoded length changed, since every
            // other field has a fixed width.
            if (diskData.Length != thisData.Length)
                return false;

            // Compares byte by byte and returns false at the first difference.
            for (int i = 0; i < diskData.Length; i++)
            {
                if (diskData[i] != thisData[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The argument arrives boxed, so "is long" and "is float" match only those exact types.
        /// Any other value, an int included, falls through to its ToString() form and is written as
        /// a length-prefixed string. A null, as a string field loaded as NULL holds, is written as
        /// the empty string, so a null string and an empty string both give 1 byte.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
            {
                obj = string.Empty;
            }

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                // BinaryWriter writes a long as 8 little-endian bytes and a float as 4. Everything
                // else is written as a length-prefixed UTF-8 string, so a 200-character ASCII
                // string takes a 2-byte prefix plus 200 bytes.
                if (obj is long)
                    writer.Write((long)obj);
                else if (obj is float)
                    writer.Write((float)obj);
                else
                    writer.Write(obj.ToString());
                // Pushes anything the writer holds into the MemoryStream before ToArray copies its
                // contents out.
                writer.Flush();
                return ms.ToArray();
            }
        }

    }

}
