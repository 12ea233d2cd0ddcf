/*
 * Maps one row of the SQLite table [mission] to an object and reads, inserts, updates and deletes
 * that row. A constructor either leaves the object new or loads it by primary key or from a
 * DataRow, and that choice sets whether Save runs an INSERT or an UPDATE. Property setters mark
 * the object dirty and clear the field's null flag. Save writes a flagged-null field as SQL NULL.
 * When a concurrency option other than Ignore is chosen, a byte snapshot of the values is taken
 * after each load or save. Before an UPDATE, that snapshot is compared against a fresh copy of the
 * row to detect changes made elsewhere. Static helpers run free-form SELECTs that return a
 * DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using System.Data.SqlTypes;

namespace DAOData
{
    /// <summary>
    ///  Data access class for table/view [mission]
    /// </summary>
    [Serializable]
    public abstract class Mission
    {
        #region Members
        /// <summary>
        /// Backing fields for the seven columns; Save reads them directly when it builds its
        /// parameters, so they must hold the values to be written.
        /// </summary>
        private long	_id;
        private long	_id_mission;
        private long	_id_savegame;
        private long	_progress;
        private long	_progress_extra;
        private long	_completed;
        private long	_claimed;
        /// <summary>
        /// True once any setter or SetNull runs; Save does nothing while it is false, and loading
        /// clears it again after the setters have fired.
        /// </summary>
        private bool	_isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Chooses between INSERT (false) and UPDATE (true) in Save. Loading constructors set it, a
        /// successful insert sets it, and Delete clears it.
        /// </summary>
        protected bool	_isUpdate;
        /// <summary>
        /// Set when a load did not bring back every column; Save then refuses to write unless
        /// forceSave is passed.
        /// </summary>
        private bool 	_isReadOnly;

        /// <summary>
        /// Snapshot of the seven values as of the last load or save, produced by
        /// GetSerializedObject. It is only filled when _concurrency is not Ignore.
        /// </summary>
        private byte[]	_concurrencyArray = null;
        /// <summary>
        /// Readonly, so it can only be chosen in a constructor; Ignore skips every snapshot and the
        /// out-of-sync check in Save.
        /// </summary>
        private readonly DAO.Mission.ConcurrencyOptions _concurrency = DAO.Mission.ConcurrencyOptions.Ignore;

        protected const String LayerGenTableName 			    = "mission";
        protected const String LayerGenTableNameDelimited 	    = "[mission]";
        private const String LayerGenFieldNames   = "[claimed],[completed],[id_mission],[id_savegame],[progress],[progress_extra]";
        private const String LayerGenValueNames   = "@val1,@val2,@val3,@val4,@val5,@val6";
        protected const String LayerGenPrimaryKey   = "id";
        /// <summary>
        /// Key used in the UPDATE's WHERE clause, so the stored row is still found if Id was
        /// changed in memory; it is refreshed after each load, insert and update.
        /// </summary>
        private long	_oldPrimaryKeyValue;
        #endregion

        /// <summary>
        /// Field initializers run before constructor bodies, so this is already set when each
        /// constructor copies it into _connectionString.
        /// </summary>
        private readonly String ConnectionString = DAOData.Universal.GetConnectionString();

        #region Enums
        /// <summary>
        /// Every field starts flagged as null, so a new object that is saved without setting a
        /// property writes NULL into that column.
        /// </summary>
        private readonly Dictionary<DAO.Mission.Fields, bool> _nullDictionary = new Dictionary<DAO.Mission.Fields, bool> { { DAO.Mission.Fields.Id, true }, { DAO.Mission.Fields.Id_mission, true }, { DAO.Mission.Fields.Id_savegame, true }, { DAO.Mission.Fields.Progress, true }, { DAO.Mission.Fields.Progress_extra, true }, { DAO.Mission.Fields.Completed, true }, { DAO.Mission.Fields.Claimed, true } };

        /// <summary>
        /// Get the internal field name using an enum.
        /// 
        /// This is used to allow for changes to the database table, while code 
        /// dependent on it's structure does not need to be altered.
        /// </summary>
        private readonly Dictionary<DAO.Mission.Fields, string> _internalNameDictionary = new Dictionary<DAO.Mission.Fields, string> 
		{
			{ DAO.Mission.Fields.Id, LayerGenPrimaryKey },
			{ DAO.Mission.Fields.Id_mission, "id_mission" },
			{ DAO.Mission.Fields.Id_savegame, "id_savegame" },
			{ DAO.Mission.Fields.Progress, "progress" },
			{ DAO.Mission.Fields.Progress_extra, "progress_extra" },
			{ DAO.Mission.Fields.Completed, "completed" },
			{ DAO.Mission.Fields.Claimed, "claimed" }
		};
        #endregion
	
        #region Constructors

        /// <summary>
        ///  Creates an empty table object.
        /// </summary>
        protected Mission()
        {
            // The parameterless constructor leaves the object new: nothing is loaded, and the
            // first Save inserts.
            _concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // _id is still 0 here; it is replaced by the generated key after the first insert.
            _oldPrimaryKeyValue = _id;
        }
		
        /// <summary>
        ///  Creates a table object which matches the primary key value passed in.
        /// </summary>
        protected Mission(long id)
        {
            _concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Loads every column by key; if no row has this id, Get throws and the object is never
			// handed out.
			Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        ///  Creates a table object which matches the primary key value passed in with a filled field list.
        /// </summary>
        protected Mission(long id, List<DAO.Mission.Fields> fields)
        {
            _concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            // Loading only some fields makes the object read-only. Save then throws unless
            // forceSave is passed, because unloaded fields would be written as NULL.
            _isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			// With a null or empty list, Get selects every column and _isReadOnly stays false.
			Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
		
        /// <summary>
        ///  Creates a Mission object using the DataRow.
        /// </summary>
        protected Mission(DataRow dr)
        {
            _concurrency = DAO.Mission.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fill assigns through the property setters, which mark the object dirty, so _isDirty
			// is cleared only after it returns.
			Fill(dr);
			_isDirty = false;
            // _id now holds the row's key, or 0 if the DataRow had no id column or it was DBNull.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        ///  Creates an empty table object.
        /// </summary>
        protected Mission(DAO.Mission.ConcurrencyOptions concurrency)
        {
            // Same as the parameterless constructor, except that a non-Ignore option makes later
            // loads and saves take snapshots.
            _concurrency = concurrency;
			_isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _oldPrimaryKeyValue = _id;
        }
		
        /// <summary>
        ///  Creates a table object which matches the primary key value passed in.
        /// </summary>
        protected Mission(long id, DAO.Mission.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			
			// Captured after Get so the UPDATE targets the row that was just loaded.
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        ///  Creates a table object which matches the primary key value passed in with a filled field list.
        /// </summary>
        protected Mission(long id, List<DAO.Mission.Fields> fields, DAO.Mission.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);
			
			// Same as the field-list constructor above, with concurrency snapshots taken when the
			// option is not Ignore.
			_oldPrimaryKeyValue = _id;
        }
		
        /// <summary>
        ///  Creates a Mission object using the DataRow.
        /// </summary>
        protected Mission(DataRow dr, DAO.Mission.ConcurrencyOptions concurrency)
		{
            _concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion
		
        #region Public Methods

        /// <summary>
        /// The setter is protected, so only derived classes can change the key; unlike the other
        /// setters, it does not clear the null flag.
        /// </summary>
        public virtual long Id 
        {
            get
            {
                return _id;
            }
            protected set
            {
                _id =  value;
                _isDirty = true;			
            }
        }
		
        public virtual long Id_mission 
        {
            get
            {
                return _id_mission;
            }
            // Any assignment, including 0, clears the null flag, so Save writes the value instead
            // of NULL.
            set
            {
                _id_mission =  value;
                _isDirty = true;			
                UnsetNull(DAO.Mission.Fields.Id_mission);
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
                _id_savegame =  value;
                _isDirty = true;			
                UnsetNull(DAO.Mission.Fields.Id_savegame);
            }
        }
		
        public virtual long Progress 
        {
            get
            {
                return _progress;
            }
            set
            {
                _progress =  value;
                _isDirty = true;			
                UnsetNull(DAO.Mission.Fields.Progress);
            }
        }
		
        public virtual long Progress_extra 
        {
            get
            {
                return _progress_extra;
            }
            set
            {
                _progress_extra =  value;
                _isDirty = true;			
                UnsetNull(DAO.Mission.Fields.Progress_extra);
            }
        }
		
        public virtual long Completed 
        {
            get
            {
                return _completed;
            }
            set
            {
                _completed =  value;
                _isDirty = true;			
                UnsetNull(DAO.Mission.Fields.Completed);
            }
        }
		
        public virtual long Claimed 
        {
            get
            {
                return _claimed;
            }
            set
            {
                _claimed =  value;
                _isDirty = true;			
                UnsetNull(DAO.Mission.Fields.Claimed);
            }
        }
        #endregion
		
        #region Protected Internal Methods
        /// <summary>
        /// Fill this object with values from a populated datarow
        /// </summary>
        /// <param name="dr">Populated datarow from a query</param>
        protected void Fill(DataRow dr)
        {
            // Each column goes through one of three cases: present with a value (assigned and
            // flagged non-null), present but DBNull (flagged null), or absent (flagged null and
            // object made read-only).
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Id], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Id]] != System.DBNull.Value)
                {
                    // Unboxing with (long) requires the column to hold an Int64; a column typed
                    // any other way throws InvalidCastException here.
                    Id = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Id]];
                    UnsetNull(DAO.Mission.Fields.Id);
                }
                else
                {
                    SetNull(DAO.Mission.Fields.Id);
                }
            }
            else
            {
                // A DataRow lacking a column cannot supply its value, so saving it back would
                // overwrite that column with NULL; read-only blocks that.
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Id);
            }
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Id_mission], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Id_mission]] != System.DBNull.Value)
                {
                    Id_mission = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Id_mission]];
                    UnsetNull(DAO.Mission.Fields.Id_mission);
                }
                else
                {
                    // The in-memory value is left as it was; only the null flag changes, and
                    // SetNull also marks the object dirty.
                    SetNull(DAO.Mission.Fields.Id_mission);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Id_mission);
            }
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Id_savegame], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Id_savegame]] != System.DBNull.Value)
                {
                    Id_savegame = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Id_savegame]];
                    UnsetNull(DAO.Mission.Fields.Id_savegame);
                }
                else
                {
                    SetNull(DAO.Mission.Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Id_savegame);
            }
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Progress], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Progress]] != System.DBNull.Value)
                {
                    Progress = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Progress]];
                    UnsetNull(DAO.Mission.Fields.Progress);
                }
                else
                {
                    SetNull(DAO.Mission.Fields.Progress);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Progress);
            }
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Progress_extra], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Progress_extra]] != System.DBNull.Value)
                {
                    Progress_extra = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Progress_extra]];
                    UnsetNull(DAO.Mission.Fields.Progress_extra);
                }
                else
                {
                    SetNull(DAO.Mission.Fields.Progress_extra);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Progress_extra);
            }
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Completed], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Completed]] != System.DBNull.Value)
                {
                    Completed = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Completed]];
                    UnsetNull(DAO.Mission.Fields.Completed);
                }
                else
                {
                    SetNull(DAO.Mission.Fields.Completed);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Completed);
            }
            if(HasField(_internalNameDictionary[DAO.Mission.Fields.Claimed], dr))
            {
                if(dr[_internalNameDictionary[DAO.Mission.Fields.Claimed]] != System.DBNull.Value)
                {
                    Claimed = (long)dr[_internalNameDictionary[DAO.Mission.Fields.Claimed]];
                    UnsetNull(DAO.Mission.Fields.Claimed);
                }
                else
                {
                    SetNull(DAO.Mission.Fields.Claimed);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission.Fields.Claimed);
            }
			// The snapshot is taken only after all seven fields are filled, so it reflects the
			// whole loaded row.
			if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
        }
		
        /// <summary>
        ///  Check if the reader has the given field.
        /// </summary>
        protected bool HasField(String fieldName, SqliteDataReader reader)
        {
            // Scans the columns in order and compares with exact string equality, so a name
            // differing only in case is not matched.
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
        ///  Check if the datarow has the given field.
        /// </summary>
        protected bool HasField(String fieldName, DataRow row)
        {
            // Used by Fill to tell a column absent from the row's table apart from a column that
            // holds DBNull.
            return row.Table.Columns.Contains(fieldName);
        }
		
        /// <summary>
        /// Fills the object with a specified id.  Overrides any current data contained in the object without saving.
        /// This used the primary key (id).
        /// </summary>
        protected void Get(long id, List<DAO.Mission.Fields> fields)
        {
            // [id] always leads the list because the read loop below reads the key
            // unconditionally. Example: fields {Progress, Claimed} gives "SELECT
            // [id],[progress],[claimed] FROM [mission] WHERE id=5".
            string query = "[id],";
			if (fields == null || fields.Count == 0)
			{
				query = "*";
			}
			else
			{
				foreach (var field in fields)
				{
					query += "[" + _internalNameDictionary[field] + "],";
				}
				
				// Removes the comma left after the last column name.
				query = query.TrimEnd(',');
			}
            // id is a long, so the concatenation can only insert a numeric literal.
            string sql = "SELECT " + query + " FROM [mission] WHERE id=" + id;
			
            // The shared connection comes from DAO.SingletonConnection and is not closed here;
            // only the command and the reader are disposed.
            SqliteConnection OpenConnection = DAO.SingletonConnection.getConnection(_connectionString);
			
            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = OpenConnection;
                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        if (!dr.HasRows)
                        {
                            // Thrown inside the try, so the caller receives the general Exception
                            // from the catch below, with this one as its InnerException.
                            throw new DAO.RowNotFoundException("mission: Could not find row with id of " + id);
                        }
                        while (dr.Read())
                        {
                            Id = (long)dr[LayerGenPrimaryKey];
                            UnsetNull(DAO.Mission.Fields.Id);
                            
                            // The HasField check must come first: with a partial select the column
                            // may be missing, and GetOrdinal would fail. A missing column is
                            // flagged null.
                            if(HasField("id_mission", dr) && dr.IsDBNull(dr.GetOrdinal("id_mission")) == false)
                            {
                                Id_mission = (long)dr["id_mission"];
                                UnsetNull(DAO.Mission.Fields.Id_mission);
                            }
                            else
                            {
                                SetNull(DAO.Mission.Fields.Id_mission);
                            }
                            if(HasField("id_savegame", dr) && dr.IsDBNull(dr.GetOrdinal("id_savegame")) == false)
                            {
                                Id_savegame = (long)dr["id_savegame"];
                                UnsetNull(DAO.Mission.Fields.Id_savegame);
                            }
                            else
                            {
                                SetNull(DAO.Mission.Fields.Id_savegame);
                            }
                            if(HasField("progress", dr) && dr.IsDBNull(dr.GetOrdinal("progress")) == false)
                            {
                                Progress = (long)dr["progress"];
                                UnsetNull(DAO.Mission.Fields.Progress);
                            }
                            else
                            {
                                SetNull(DAO.Mission.Fields.Progress);
                            }
                            if(HasField("progress_extra", dr) && dr.IsDBNull(dr.GetOrdinal("progress_extra")) == false)
                            {
                                Progress_extra = (long)dr["progress_extra"];
                                UnsetNull(DAO.Mission.Fields.Progress_extra);
                            }
                            else
                            {
                                SetNull(DAO.Mission.Fields.Progress_extra);
                            }
                            if(HasField("completed", dr) && dr.IsDBNull(dr.GetOrdinal("completed")) == false)
                            {
                                Completed = (long)dr["completed"];
                                UnsetNull(DAO.Mission.Fields.Completed);
                            }
                            else
                            {
                                SetNull(DAO.Mission.Fields.Completed);
                            }
                            if(HasField("claimed", dr) && dr.IsDBNull(dr.GetOrdinal("claimed")) == false)
                            {
                                Claimed = (long)dr["claimed"];
                                UnsetNull(DAO.Mission.Fields.Claimed);
                            }
                            else
                            {
                                SetNull(DAO.Mission.Fields.Claimed);
                            }
						}
						// The setters and SetNull calls above marked the object dirty; clearing it
						// means a freshly loaded object is not rewritten by Save.
						_isDirty = false;
						if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
						{
							// The snapshot is taken after the read loop, so a later IsDataEqual
							// compares against the values as loaded.
							_concurrencyArray = GetSerializedObject(this);
						}
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including a missing row, is rethrown with the SQL text
                    // attached to its message.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }
		
        /// <summary>
        /// Fills the object with a specified id.  Overrides any current data contained in the object without saving.
        /// This used the primary key (id).
        /// </summary>
        private void Get(long id)
        {
			Get(id, null);
        }
		
        /// <summary>
        ///  Marks a field as NOT null.
        /// </summary>
        private void UnsetNull(DAO.Mission.Fields field)
        {
            // Called by every public setter and by the load methods; it does not touch _isDirty.
            _nullDictionary[field] = false;
        }
		
        /// <summary>
        ///  Marks the specified field as NULL
        /// </summary>
        public void SetNull(DAO.Mission.Fields field)
        {
            // Making a field empty counts as a change, so Save will write NULL for that field.
            _isDirty = true;
            _nullDictionary[field] = true;
        }
		
        /// <summary>
        ///  Returns True if the specified field is null.
        /// </summary>
        public bool IsNull(DAO.Mission.Fields field)
        {
            // Reads the flag only; a field flagged null still returns its last in-memory value
            // through its property.
            return _nullDictionary[field];
        }
		
        /// <summary>
        ///  Resets all internal variables to their default values as defined in the database.
        /// </summary>
        private void ResetToDefault()
        {
            // Id is not flagged here and the backing fields keep their values; only the null flags
            // change, so a later Save writes NULL for any field not set again.
            _nullDictionary[DAO.Mission.Fields.Id_mission] = true;
            _nullDictionary[DAO.Mission.Fields.Id_savegame] = true;
            _nullDictionary[DAO.Mission.Fields.Progress] = true;
            _nullDictionary[DAO.Mission.Fields.Progress_extra] = true;
            _nullDictionary[DAO.Mission.Fields.Completed] = true;
            _nullDictionary[DAO.Mission.Fields.Claimed] = true;

            _oldPrimaryKeyValue = _id;
        }
		
        /// <summary>
        ///  Deletes the current object from the database.
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue.
            string sql = "DELETE FROM [mission] WHERE [id]=" + _id;
			
            SqliteConnection OpenConnection = DAO.SingletonConnection.getConnection(_connectionString);
			
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = OpenConnection;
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
			
            // After this the object counts as new: once a property is set, Save inserts a fresh
            // row with a newly generated id instead of updating the deleted one.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
		
        /// <summary>
        /// Saves all data to the database
        /// </summary>
		public void Save()
		{
			Save(false);
		}
		
        /// <summary>
        /// Saves all data to the database with the option to force a save even when IsReadOnly == true
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object returns before the read-only check, so saving an unchanged partial
            // load does not throw.
            if (!_isDirty)
            {
                return;
            }

            if(_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("mission is in a read-only state because only partial fields have been loaded!");
            }
			
            if (!_isUpdate)
            {
                var OpenConnection = DAO.SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                	try
                	{
	                    cmd.Connection = OpenConnection;
	                    cmd.CommandType = CommandType.Text;
	                    // The trailing SELECT last_insert_rowid() runs on the same connection, so
	                    // ExecuteScalar returns the rowid SQLite gave the inserted row.
	                    cmd.CommandText = "INSERT INTO [mission] ([claimed],[completed],[id_mission],[id_savegame],[progress],[progress_extra]) VALUES (" + "@val" + 1 + "," + "@val" + 2 + "," + "@val" + 3 + "," + "@val" + 4 + "," + "@val" + 5 + "," + "@val" + 6 + ")" + "; SELECT last_insert_rowid();";
	                    // An empty field is written as SQL NULL. A record saved with empty
	                    // fields therefore reads back with those fields still empty.
	                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Claimed] ? new SqliteParameter("@val" + 1, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 1, DbType.Int64) {Value = _claimed});
	                    // Parameter numbers follow the column order of the INSERT: 2 is completed,
	                    // 3 id_mission, 4 id_savegame, 5 progress, 6 progress_extra.
	                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Completed] ? new SqliteParameter("@val" + 2, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 2, DbType.Int64) {Value = _completed});
	                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Id_mission] ? new SqliteParameter("@val" + 3, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 3, DbType.Int64) {Value = _id_mission});
	                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Id_savegame] ? new SqliteParameter("@val" + 4, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 4, DbType.Int64) {Value = _id_savegame});
	                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Progress] ? new SqliteParameter("@val" + 5, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 5, DbType.Int64) {Value = _progress});
	                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Progress_extra] ? new SqliteParameter("@val" + 6, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 6, DbType.Int64) {Value = _progress_extra});

						object result = cmd.ExecuteScalar();
						// The new key replaces _id directly, bypassing the Id setter, so _isDirty
						// is not raised again before it is cleared below.
						_id = (long)result;
                        _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from a DAO.Mission built for the new id rather
							// than from this object.
							_concurrencyArray = GetSerializedObject(new DAO.Mission(_id));
						}
		
					}
                    catch (Exception ex)
                    {
                        // Errors whose message mentions a full database go to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown here.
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
                SqliteConnection OpenConnection = DAO.SingletonConnection.getConnection(_connectionString);

                using (var cmd = new SqliteCommand())
                {
                    cmd.Connection = OpenConnection;
                    cmd.CommandType = CommandType.Text;
                    // @val7 carries _oldPrimaryKeyValue, so the row found is the one last loaded
                    // or inserted, even if Id has since changed.
                    cmd.CommandText = "UPDATE [mission] SET [claimed]=@val1,[completed]=@val2,[id_mission]=@val3,[id_savegame]=@val4,[progress]=@val5,[progress_extra]=@val6 WHERE id=@val7";
                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Claimed] ? new SqliteParameter("@val" + 1, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 1, DbType.Int64) {Value = _claimed});
                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Completed] ? new SqliteParameter("@val" + 2, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 2, DbType.Int64) {Value = _completed});
                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Id_mission] ? new SqliteParameter("@val" + 3, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 3, DbType.Int64) {Value = _id_mission});
                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Id_savegame] ? new SqliteParameter("@val" + 4, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 4, DbType.Int64) {Value = _id_savegame});
                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Progress] ? new SqliteParameter("@val" + 5, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 5, DbType.Int64) {Value = _progress});
                    cmd.Parameters.Add(_nullDictionary[DAO.Mission.Fields.Progress_extra] ? new SqliteParameter("@val" + 6, DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val" + 6, DbType.Int64) {Value = _progress_extra});
					// AddWithValue infers the parameter type from the long, unlike the explicit
					// Int64 parameters above.
					cmd.Parameters.AddWithValue("@val" + 7, _oldPrimaryKeyValue);

					// The check runs before the write and outside the try, so OutOfSyncException
					// reaches the caller unwrapped and no columns are changed.
					if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore && IsDataEqual() == false)
					{
						throw new DAO.OutOfSyncException("mission: Row is out of sync with database! Changes not written to database!");
					}
					
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // Brings the WHERE key up to date so the next UPDATE targets the row under
                        // its current id.
                        _oldPrimaryKeyValue = _id;
						
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != DAO.Mission.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is rebuilt from a freshly constructed DAO.Mission, so
                            // the next Save compares against the row as it stands after this
                            // write.
                            _concurrencyArray = GetSerializedObject(new DAO.Mission(_id));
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

        #region Internal Static/Shared Methods

        /// <summary>
        ///  Get all rows of the table.
        /// </summary>
        internal static DataTable GetAll()
        {
            // Unlike the constructors, returns raw rows; callers can pass each DataRow to the
            // DataRow constructor.
            return GetBySqlStatement("SELECT * FROM [mission]");
        }
		
        /// <summary>
        ///  Returns a populated DataTable using just the sql statement and paramaters.
        /// </summary>
        internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
        {
            // c counts every argument to match {c} placeholders, and i numbers only the string
            // arguments that become @val parameters.
            int c = 0;
            int i = 1;

            Dictionary<string, string> paramDictionary = new Dictionary<string, string>();
            
            foreach (object sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    // The quoted form is replaced first so the surrounding quotes disappear.
                    // Example: "x='{0}'" with "abc" becomes "x=@val1", with @val1 bound to "abc".
                    sql = sql.Replace("'{" + c + "}'", "@val" + i);
                    sql = sql.Replace("{" + c + "}", "@val" + i);
                    paramDictionary.Add("@val" + i, (String)sqlParam);
                    ++i;
                }
                else
                {
                    // Other values are written straight into the SQL text; IFormattable values use
                    // the invariant culture, so 1.5 stays "1.5" in any locale.
                    sql = sql.Replace("{" + c + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
                }
                c++;
            }
            
            // Static, so it reads the connection string directly instead of using an instance
            // field.
            var OpenConnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = OpenConnection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                
                foreach (var pair in paramDictionary)
                {
                    cmd.Parameters.AddWithValue(pair.Key, pair.Value);
                }
                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);

                            // Only the first result table is returned; if the statement yields no
                            // table, execution falls through to return null.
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
		/// Concatenates the seven values as 8-byte blocks in a fixed order: Id at offset 0,
		/// Id_mission at 8, and so on to Claimed at 48, for 56 bytes in all. Null flags are not
		/// included.
		/// </summary>
		private byte[] GetSerializedObject(Mission cls)
		{
			byte[] field1 = ObjectToByteArray(cls.Id);
			byte[] field2 = ObjectToByteArray(cls.Id_mission);
			byte[] field3 = ObjectToByteArray(cls.Id_savegame);
			byte[] field4 = ObjectToByteArray(cls.Progress);
			byte[] field5 = ObjectToByteArray(cls.Progress_extra);
			byte[] field6 = ObjectToByteArray(cls.Completed);
			byte[] field7 = ObjectToByteArray(cls.Claimed);

			// Each block's offset is the sum of the lengths before it, so segments are laid end to
			// end without gaps.
			byte[] retVal = new byte[field1.Length + field2.Length + field3.Length + field4.Length + field5.Length + field6.Length + field7.Length];

			Array.Copy(field1, 0, retVal, 0, field1.Length);
			Array.Copy(field2, 0, retVal, field1.Length, field2.Length);
			Array.Copy(field3, 0, retVal, field1.Length + field2.Length, field3.Length);
			Array.Copy(field4, 0, retVal, field1.Length + field2.Length + field3.Length, field4.Length);
			Array.Copy(field5, 0, retVal, field1.Length + field2.Length + field3.Length + field4.Length, field5.Length);
			Array.Copy(field6, 0, retVal, field1.Length + field2.Length + field3.Length + field4.Length + field5.Length, field6.Length);
			Array.Copy(field7, 0, retVal, field1.Length + field2.Length + field3.Length + field4.Length + field5.Length + field6.Length, field7.Length);
			
			return retVal;
		}
		
		
        /// <summary>
        /// Builds a DAO.Mission for the current Id, serializes it, and compares it byte by byte
        /// with the stored snapshot. Any difference in length or content returns false.
        /// </summary>
        protected bool IsDataEqual()
		{
            DAO.Mission objFromDB = new DAO.Mission(this.Id);

			byte[] array1 = _concurrencyArray;
			byte[] array2 = GetSerializedObject(objFromDB);
			
			if(array1.Length != array2.Length)
			{
				return false;
			}
			
			for(int c = 0; c < array1.Length; c++)
			{
				if(array1[c] != array2[c])
				{
					return false;
				}
			}
			
			return true;
		}
		
		private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
			{
                return new byte[0];
			}
            // Converts through Convert.ToInt64 and BitConverter, so each value becomes 8 bytes in
            // the machine's byte order; a null argument yields an empty array.
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
        #endregion
    }
}
