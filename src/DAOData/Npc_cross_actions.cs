/*
 * Maps one row of the SQLite table npc_cross_actions onto an object with a long key and four long
 * columns, and handles loading, inserting, updating and deleting it. A row can be loaded by id
 * (all columns or a chosen subset) or copied from a DataRow, and a new object starts unsaved.
 * Property setters mark the object dirty and clear a per-field null flag. Save then issues an
 * INSERT or an UPDATE, chosen by whether the row is known to exist. When a concurrency option
 * other than Ignore is given, a byte snapshot of the loaded values is compared with a fresh read
 * before each UPDATE, so changes made elsewhere stop the write. Static helpers return whole result
 * sets as DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
    /// <summary>
    /// Constructors are protected, so instances come from derived types. The code itself builds
    /// DAO.Npc_cross_actions objects by id and uses them as this type, both for concurrency
    /// snapshots and for comparisons.
    /// </summary>
    [Serializable]
    public abstract class Npc_cross_actions
    {
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// A new, unsaved record: _isUpdate is false, so the first Save inserts. Every field starts
        /// flagged null, and _id and _oldPrimaryKeyValue are 0 until the INSERT returns a key.
        /// </summary>
        protected Npc_cross_actions()
        {
            _concurrency = DAO.Npc_cross_actions.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Every field starts flagged null. A flag is cleared only by a property setter or by a
            // load that finds a non-NULL value, and Save writes SQL NULL for any field still
            // flagged.
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            // Maps each field to its column name. Fill uses it to look up DataRow columns, and Get
            // uses it to build the column list of a partial SELECT.
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with this id. If the row is missing, Get throws, and the
        /// error reaches the caller wrapped in a plain Exception.
        /// </summary>
        protected Npc_cross_actions(long id)
        {
            _concurrency = DAO.Npc_cross_actions.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");

            // Loading goes through the property setters, which set _isDirty to true. _isDirty is
            // cleared again at the end of Get.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns. For example, fields {Action, Via} reads id, action and
        /// via, and leaves Relation and Available flagged null. A non-empty list makes the object
        /// read-only, so Save(false) throws instead of writing NULL over the columns that were
        /// never read.
        /// </summary>
        protected Npc_cross_actions(long id, List<DAO.Npc_cross_actions.Fields> fields)
        {
            _concurrency = DAO.Npc_cross_actions.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A null or empty list means a full load, so the object stays writable.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from an existing DataRow without touching the database. _isUpdate is
        /// true, so Save updates the row whose id came from the DataRow.
        /// </summary>
        protected Npc_cross_actions(DataRow dr)
        {
            _concurrency = DAO.Npc_cross_actions.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");

            // Fill may set _isReadOnly when the row lacks a column. It also calls setters and
            // SetNull, which raise _isDirty, so the flag is cleared on the next line.
            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor, but keeps the concurrency option. The first
        /// snapshot is taken only after Save inserts the row.
        /// </summary>
        protected Npc_cross_actions(DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Full load by id. With any option other than Ignore, Get also records the concurrency
        /// snapshot.
        /// </summary>
        protected Npc_cross_actions(long id, DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency option; the read-only rule is the same as in the
        /// two-argument form.
        /// </summary>
        protected Npc_cross_actions(long id, List<DAO.Npc_cross_actions.Fields> fields, DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Fill from a DataRow with a concurrency option. Fill takes the snapshot from the row's
        /// values, not from a fresh database read.
        /// </summary>
        protected Npc_cross_actions(DataRow dr, DAO.Npc_cross_actions.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, bool>();
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Id, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Action, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Via, true);
            _nullDictionary.Add(DAO.Npc_cross_actions.Fields.Available, true);
            _internalNameDictionary = new Dictionary<DAO.Npc_cross_actions.Fields, string>();
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Id, @"id");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Action, @"action");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Relation, @"relation");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Via, @"via");
            _internalNameDictionary.Add(DAO.Npc_cross_actions.Fields.Available, @"available");

            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }


        #region Members and Public Properties

        /// <summary>
        /// True once any setter or SetNull has run since the last load or save; Save does nothing
        /// while it is false.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Used for every instance query. The static query helpers fetch their own connection
        /// string instead.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// True when the record is believed to exist in the table. Save then runs UPDATE instead of
        /// INSERT. Delete sets it back to false, so a later Save inserts again.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set by partial loads and by Fill when a column is absent; Save(false) refuses to write
        /// while it is true.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Serialized values from the last load or save, compared by IsDataEqual. It is assigned
        /// only when _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly DAO.Npc_cross_actions.ConcurrencyOptions _concurrency;

        protected const string LayerGenTableName = "npc_cross_actions";

        protected const string LayerGenTableNameDelimited = "[npc_cross_actions]";

        private const string LayerGenFieldNames =
            "[action],[available],[relation],[via]";

        private const string LayerGenValueNames =
            "@val1,@val2,@val3,@val4";

        /// <summary>
        /// Get reads the key through this column name, which every SELECT it builds includes.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        private readonly Dictionary<DAO.Npc_cross_actions.Fields, bool> _nullDictionary;
        private readonly Dictionary<DAO.Npc_cross_actions.Fields, String> _internalNameDictionary;

        /// <summary>
        /// Filled by loads and by the key that SQLite returns after INSERT; 0 on an object that has
        /// never been loaded or saved.
        /// </summary>
        private long _id;

        private long _action;

        private long _relation;

        private long _via;

        private long _available;

        // For referential integrity
        private long _oldPrimaryKeyValue;
        #endregion


        #region Fields and Properties

        public virtual long Id
        {
            get { return _id; }
            // The setter is protected so callers cannot change the key. It still marks the object
            // dirty, so Get and the DataRow constructors clear the flag after a load.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Each setter marks the object dirty and clears the field's null flag, even when the
        /// assigned value equals the current one, so any assignment makes the next Save write.
        /// </summary>
        public virtual long Action
        {
            get { return _action; }
            set
            {
                _action = value;
                _isDirty = true;
                UnsetNull(DAO.Npc_cross_actions.Fields.Action);
            }
        }

        /// <summary>
        /// Same dirty and null-flag handling as Action.
        /// </summary>
        public virtual long Relation
        {
            get { return _relation; }
            set
            {
                _relation = value;
                _isDirty = true;
                UnsetNull(DAO.Npc_cross_actions.Fields.Relation);
            }
        }

        /// <summary>
        /// Same dirty and null-flag handling as Action.
        /// </summary>
        public virtual long Via
        {
            get { return _via; }
            set
            {
                _via = value;
                _isDirty = true;
                UnsetNull(DAO.Npc_cross_actions.Fields.Via);
            }
        }

        /// <summary>
        /// Same dirty and null-flag handling as Action.
        /// </summary>
        public virtual long Available
        {
            get { return _available; }
            set
            {
                _available = value;
                _isDirty = true;
                UnsetNull(DAO.Npc_cross_actions.Fields.Available);
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Copies each column from the row when the table has it. A DBNull value only flags the
        /// field null and keeps its previous value, so a fresh object keeps 0. Values are unboxed
        /// with a direct (long) cast, so each column must hold Int64 values.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            // The same three-way check repeats for each column: column absent, value DBNull, or
            // value present.
            if (HasField(_internalNameDictionary[DAO.Npc_cross_actions.Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Id]] == DBNull.Value)
                    SetNull(DAO.Npc_cross_actions.Fields.Id);
                else
                {
                    Id = (long)dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Id]];
                    UnsetNull(DAO.Npc_cross_actions.Fields.Id);
                }
            }
            else
            {
                // A column missing from the row means the record is only partly known. It becomes
                // read-only so a Save cannot overwrite the missing columns with NULL.
                _isReadOnly = true;
                SetNull(DAO.Npc_cross_actions.Fields.Id);
            }
            if (HasField(_internalNameDictionary[DAO.Npc_cross_actions.Fields.Action], dr))
            {
                if (dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Action]] == DBNull.Value)
                    SetNull(DAO.Npc_cross_actions.Fields.Action);
                else
                {
                    Action = (long)dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Action]];
                    UnsetNull(DAO.Npc_cross_actions.Fields.Action);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Npc_cross_actions.Fields.Action);
            }
            if (HasField(_internalNameDictionary[DAO.Npc_cross_actions.Fields.Relation], dr))
            {
                if (dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Relation]] == DBNull.Value)
                    SetNull(DAO.Npc_cross_actions.Fields.Relation);
                else
                {
                    Relation = (long)dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Relation]];
                    UnsetNull(DAO.Npc_cross_actions.Fields.Relation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Npc_cross_actions.Fields.Relation);
            }
            if (HasField(_internalNameDictionary[DAO.Npc_cross_actions.Fields.Via], dr))
            {
                if (dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Via]] == DBNull.Value)
                    SetNull(DAO.Npc_cross_actions.Fields.Via);
                else
                {
                    Via = (long)dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Via]];
                    UnsetNull(DAO.Npc_cross_actions.Fields.Via);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Npc_cross_actions.Fields.Via);
            }
            if (HasField(_internalNameDictionary[DAO.Npc_cross_actions.Fields.Available], dr))
            {
                if (dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Available]] == DBNull.Value)
                    SetNull(DAO.Npc_cross_actions.Fields.Available);
                else
                {
                    Available = (long)dr[_internalNameDictionary[DAO.Npc_cross_actions.Fields.Available]];
                    UnsetNull(DAO.Npc_cross_actions.Fields.Available);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Npc_cross_actions.Fields.Available);
            }

            // Taken after all fields are set, so the snapshot matches what was just copied in.
            if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Compares every column name of the current result set using exact string equality,
        /// returning on the first match.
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

        /// <summary>
        /// Checks only whether the row's table defines the column, not whether it holds a value.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }


        /// <summary>
        /// Builds a SELECT for one id, reads the result, and then clears _isDirty, because loading
        /// through the setters marks the object dirty.
        /// </summary>
        protected void Get(long id, List<DAO.Npc_cross_actions.Fields> fields)
        {
            // The key column is always requested first, so Id can be read even in a partial load.
            string sqlFields = "[id],";
            // Example: fields {Relation} gives "[id],[relation]"; null or empty gives "*", a full
            // load.
            if (fields == null || fields.Count == 0)
                sqlFields = "*";
            else
            {
                foreach (DAO.Npc_cross_actions.Fields field in fields)
                {
                    sqlFields += "[" + _internalNameDictionary[field] + "],";
                }
                // Removes the comma left after the last column name.
                sqlFields = sqlFields.TrimEnd(',');
            }
            // The id is a long, so it is written into the SQL as plain digits, such as "WHERE
            // id=42".
            string sqlSelect = ("SELECT " + sqlFields + " FROM [npc_cross_actions] WHERE id=" + id);
            var conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqlSelect;
                cmd.Connection = conn;

                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // This exception is raised inside the try, so the catch below wraps it.
                        // Callers see an Exception whose InnerException is the
                        // RowNotFoundException.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("npc_cross_actions: Could not find row with id of " + id);

                        // If more than one row came back, each pass overwrites the fields, and the
                        // last row's values remain.
                        while (reader.Read())
                        {
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Npc_cross_actions.Fields.Id);
                            // A column left out of a partial SELECT fails HasField and is flagged
                            // null, just like a NULL value.
                            if (HasField("action", reader) && !reader.IsDBNull(reader.GetOrdinal("action")))
                            {
                                Action = (long)reader["action"];
                                UnsetNull(DAO.Npc_cross_actions.Fields.Action);
                            }
                            else
                                SetNull(DAO.Npc_cross_actions.Fields.Action);
                            if (HasField("relation", reader) && !reader.IsDBNull(reader.GetOrdinal("relation")))
                            {
                                Relation = (long)reader["relation"];
                                UnsetNull(DAO.Npc_cross_actions.Fields.Relation);
                            }
                            else
                                SetNull(DAO.Npc_cross_actions.Fields.Relation);
                            if (HasField("via", reader) && !reader.IsDBNull(reader.GetOrdinal("via")))
                            {
                                Via = (long)reader["via"];
                                UnsetNull(DAO.Npc_cross_actions.Fields.Via);
                            }
                            else
                                SetNull(DAO.Npc_cross_actions.Fields.Via);
                            if (HasField("available", reader) && !reader.IsDBNull(reader.GetOrdinal("available")))
                            {
                                Available = (long)reader["available"];
                                UnsetNull(DAO.Npc_cross_actions.Fields.Available);
                            }
                            else
                                SetNull(DAO.Npc_cross_actions.Fields.Available);
                        }
                        // The SetNull calls above raise _isDirty, so clearing it here is what
                        // leaves a freshly loaded object clean.
                        _isDirty = false;
                        
                        if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every failure, including row-not-found and cast errors, is rethrown with the
                    // SQL text in the message and the original exception as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
        }

        private void Get(long id)
        {
            Get(id, null);
        }



        /// <summary>
        /// Does not touch _isDirty; the setters that call this have already set it.
        /// </summary>
        private void UnsetNull(DAO.Npc_cross_actions.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Flagging a field null counts as a change, so Save will write NULL for it.
        /// </summary>
        public void SetNull(DAO.Npc_cross_actions.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// A new object returns true for every field until a setter or load clears the flag.
        /// </summary>
        public bool IsNull(DAO.Npc_cross_actions.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Only the null flags are reset here. The stored values are kept, so an object marked
        /// dirty again and saved would insert them, or NULL for any field flagged null.
        /// </summary>
        private void ResetToDefault()
        {

            // The Id flag is not reset, and the stored values are kept.
            _nullDictionary[DAO.Npc_cross_actions.Fields.Action] = true;
            _nullDictionary[DAO.Npc_cross_actions.Fields.Relation] = true;
            _nullDictionary[DAO.Npc_cross_actions.Fields.Via] = true;
            _nullDictionary[DAO.Npc_cross_actions.Fields.Available] = true;

            // _id still holds the deleted row's key, because only the flags were reset.
            _oldPrimaryKeyValue = _id;
        }



        /// <summary>
        /// Removes the row with the current _id, then turns the object back into an unsaved record.
        /// After that, setting Action alone and saving inserts a new row with action set, the other
        /// three columns NULL, and a new key.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [npc_cross_actions] WHERE [id]=" + _id;
            var conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
            // These steps run only if the DELETE succeeded, because a failure above rethrows
            // first.
            ResetToDefault();

            _isDirty = false;

            _isUpdate = false;
        }

        /// <summary>
        /// Respects the read-only guard.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// forceSave only skips the read-only check. An object that is not dirty still returns at
        /// once, and the concurrency check still applies to updates.
        /// </summary>
        public void Save(bool forceSave)
        {
            // No changes have been made, don't save it.
            if (!_isDirty)
                return;

            if (!forceSave)
            {
                // The object was filled with a partial fill and cannot be saved
                if (_isReadOnly)
                    throw new DAO.ReadOnlyException("npc_cross_actions is in a read-only state because only partial fields have been loaded!");
            }

            // New record: INSERT, then read back the key SQLite assigned.
            if (!_isUpdate)
            {
                var conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Two statements in one command. ExecuteScalar returns the first column of
                        // the first row produced, here the value of last_insert_rowid().
                        cmd.CommandText = "INSERT INTO [npc_cross_actions] ([action],[available],[relation],[via]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
                        // A field flagged null is written as SQL NULL, so it is still null when it
                        // is read back.
                        cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Action) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _action });
                        // The parameters follow the alphabetical column order, not the property
                        // order: @val2 is available and @val3 is relation.
                        cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Available) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _available });
                        cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Relation) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _relation });
                        cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Via) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _via });
                        var identity = cmd.ExecuteScalar();
                        // The state is updated only after the INSERT succeeded. If an exception
                        // occurs, _isUpdate and _isDirty keep their old values.
                        _id = (long)identity;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from a fresh load by the new id, which costs one
                            // more SELECT. That load throws if the row cannot be read back.
                            _concurrencyArray = GetSerializedObject(new DAO.Npc_cross_actions(_id));
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors whose message contains "is full" are passed to the disk-full
                        // handler instead of being wrapped and rethrown here.
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
            }
            else
            {
                // Existing record: all four columns are written at once, not just the ones that
                // changed.
                var conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // The id column is never in the SET list, so the key itself is never changed
                    // by this statement.
                    cmd.CommandText = "UPDATE [npc_cross_actions] SET [action]=@val1,[available]=@val2,[relation]=@val3,[via]=@val4 WHERE id=@val5";
                    cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Action) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _action });
                    cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Available) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _available });
                    cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Relation) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _relation });
                    cmd.Parameters.Add(IsNull(DAO.Npc_cross_actions.Fields.Via) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _via });
                    
                    // The row is located by the key recorded at the last load or save, not by the
                    // current _id.
                    cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
                    
                    // The check runs before the try, so OutOfSyncException reaches the caller
                    // unwrapped. It reloads the row by Id, and that reload throws if the row has
                    // been deleted.
                    if(_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore && !IsDataEqual())
                        throw new DAO.OutOfSyncException("npc_cross_actions: Row is out of sync with database! Changes not written to database!");

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // The key that UPDATE matched on is moved to the current id for the next
                        // save.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != DAO.Npc_cross_actions.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is refreshed from the database so the next comparison
                            // starts from the values just written.
                            _concurrencyArray = GetSerializedObject(new DAO.Npc_cross_actions(_id));
                        }
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row of the table, or null if the adapter produced no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [npc_cross_actions]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int counter = 0;
            int sqlValCounter = 1;

            Dictionary<string, string> sqlValues = new Dictionary<string, string>();

            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form '{n}' is replaced first, so quotes written around a
                    // placeholder in the SQL are dropped along with it.
                    sql = sql.Replace("'{" + counter + "}'", "@val" + sqlValCounter);
                    sql = sql.Replace("{" + counter + "}", "@val" + sqlValCounter);
                    sqlValues.Add("@val" + sqlValCounter, (string)param);
                    sqlValCounter++;
                }
                else
                {
                    // Formattable values such as numbers use the invariant culture, so 1.5 becomes
                    // "1.5" even under a culture that writes a decimal comma.
                    sql = sql.Replace("{" + counter + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                counter++;
            }

            // The method is static, so it fetches its own connection string instead of using an
            // instance field.
            var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var param in sqlValues)
                {
                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                }

                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet set = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(set);
                            // A query that produces no table falls through to the null return
                            // below.
                            if (set.Tables.Count > 0)
                                return set.Tables[0];
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
            return null;
        }


        /// <summary>
        /// This method returns a storable byte array representing the class.
        /// Byte array looks like this:
        /// long	 value	(Id)
        /// long	 value	(Action)
        /// long	 value	(Relation)
        /// long	 value	(Via)
        /// long	 value	(Available)
        /// </summary>
        private byte[] GetSerializedObject(Npc_cross_actions cls)
        {
            byte[] nId = ObjectToByteArray(cls.Id);
            byte[] nAction = ObjectToByteArray(cls.Action);
            byte[] nRelation = ObjectToByteArray(cls.Relation);
            byte[] nVia = ObjectToByteArray(cls.Via);
            byte[] nAvailable = ObjectToByteArray(cls.Available);
            // Each long becomes 8 bytes, so the array is 40 bytes, with Id at offset 0, Action at
            // 8, Relation at 16, Via at 24 and Available at 32. Null flags are not included, so a
            // field flagged null contributes whatever value it holds.
            byte[] data = new byte[nId.Length +
                                   nAction.Length +
                                   nRelation.Length +
                                   nVia.Length +
                                   nAvailable.Length];
            Array.Copy(nId, 0, data, 0, nId.Length);
            Array.Copy(nAction, 0, data, nId.Length,
                           nAction.Length);
            Array.Copy(nRelation, 0, data, nId.Length + nAction.Length,
                           nRelation.Length);
            Array.Copy(nVia, 0, data, nId.Length + nAction.Length + nRelation.Length,
                           nVia.Length);
            Array.Copy(nAvailable, 0, data, nId.Length + nAction.Length + nRelation.Length + nVia.Length,
                           nAvailable.Length);
            return data;
        }

        /// <summary>
        /// Loads the current row by Id and compares its serialized bytes with the snapshot taken at
        /// the last load or save. It returns true only when every byte matches.
        /// </summary>
        protected bool IsDataEqual()
        {
            // This is a second database read. If the row no longer exists, its constructor throws
            // instead of returning false.
            Npc_cross_actions newer = new DAO.Npc_cross_actions(Id);
            byte[] newData = _concurrencyArray;
            byte[] currentData = GetSerializedObject(newer);
            // Both arrays are built the same way, so the lengths differ only if the serialization
            // changes.
            if (newData.Length != currentData.Length)
                return false;
            for (int i = 0; i < newData.Length; i++)
            {
                if (newData[i] != currentData[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a value into the 8 bytes of its Int64 form, in the machine's byte order as
        /// BitConverter uses. A null yields an empty array.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];
            // Convert.ToInt64 throws for values that cannot be converted to a 64-bit integer;
            // every caller here passes a long.
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
        #endregion
    }
}
