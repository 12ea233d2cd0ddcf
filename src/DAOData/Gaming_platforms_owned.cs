/*
 * Maps one row of the gaming_platforms_owned SQLite table onto an abstract object with a long
 * primary key and five long columns, tracking a per-field null flag, a dirty flag and whether the
 * row already exists in the database. Constructors either start an empty object, which Save
 * inserts, or load a row by id or from a DataRow through Get or Fill, after which Save updates it.
 * Save picks INSERT or UPDATE from _isUpdate and targets the row by _oldPrimaryKeyValue. When the
 * concurrency option is not Ignore, a byte snapshot is taken after each load or write and compared
 * with a fresh read before an UPDATE. The static GetAll and GetBySqlStatement return rows as
 * DataTables instead of objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;
using Fields = DAO.Gaming_platforms_owned.Fields;
using ConcurrencyOptions = DAO.Gaming_platforms_owned.ConcurrencyOptions;

namespace DAOData
{	
		/// <summary>
		/// Abstract base holding column values and load/save state for a row; the loaded-row
		/// constructors call Get or Fill, so the name and null dictionaries must be built before
		/// those calls.
		/// </summary>
		[ System.Serializable() ]
		public abstract class Gaming_platforms_owned
		{
			/// <summary>
			/// Field initializers run before any constructor body, so this value is ready when each
			/// constructor copies it into _connectionString.
			/// </summary>
			readonly string ConnectionString = Universal.GetConnectionString();
			#region Public Properties
			private long _id;
			/// <summary>
			/// The table's primary key.
			/// </summary>
			public virtual long Id
			{
				get { return _id; }
				// Unlike the column setters, this one does not clear the null flag, so Get and
				// Fill call UnsetNull(Fields.Id) themselves.
				protected set { _id = value; _isDirty = true; }
			}
			private long _id_savegame;
			/// <summary>
			/// The Id_savegame column in the database.
			/// </summary>
			public virtual long Id_savegame
			{
				get { return _id_savegame; }
				// Assigning any value, including 0, marks the object dirty and clears the null
				// flag, so the next Save writes that value instead of NULL; the other column
				// setters follow the same pattern.
				set 
				{
					_id_savegame = value;
					_isDirty = true;
					UnsetNull(Fields.Id_savegame);
				}
			}
			private long _id_platform;
			/// <summary>
			/// The Id_platform column in the database.
			/// </summary>
			public virtual long Id_platform
			{
				get { return _id_platform; }
				set 
				{
					_id_platform = value;
					_isDirty = true;
					UnsetNull(Fields.Id_platform);
				}
			}
			private long _id_group;
			/// <summary>
			/// The Id_group column in the database.
			/// </summary>
			public virtual long Id_group
			{
				get { return _id_group; }
				set 
				{
					_id_group = value;
					_isDirty = true;
					UnsetNull(Fields.Id_group);
				}
			}
			private long _purchasestate;
			/// <summary>
			/// The Purchasestate column in the database.
			/// </summary>
			public virtual long Purchasestate
			{
				get { return _purchasestate; }
				set 
				{
					_purchasestate = value;
					_isDirty = true;
					UnsetNull(Fields.Purchasestate);
				}
			}
			private long _active;
			/// <summary>
			/// The Active column in the database.
			/// </summary>
			public virtual long Active
			{
				get { return _active; }
				set 
				{
					_active = value;
					_isDirty = true;
					UnsetNull(Fields.Active);
				}
			}
			#endregion
			#region Protected Fields
			/// <summary>
			/// True if a save will make a change to the database ( used by 'Save' and 'Delete' ).
			/// </summary>
			private bool _isDirty;
			/// <summary>
			/// Copied from ConnectionString by every constructor and used for every instance
			/// command; the static query method reads the connection string itself.
			/// </summary>
			private readonly string _connectionString;
			/// <summary>
			/// True if the row is a duplicate of a database row.
			/// </summary>
			protected bool _isUpdate;
			/// <summary>
			/// Set when only some columns were loaded, either from a non-empty field list or from a
			/// DataRow lacking a column; Save then throws unless forceSave is true.
			/// </summary>
			private bool _isReadOnly;
			/// <summary>
			/// Byte snapshot from GetSerializedObject, taken only when the concurrency option is
			/// not Ignore, after a load or a successful write.
			/// </summary>
			private byte[] _concurrencyArray;
			/// <summary>
			/// Fixed at construction; anything other than Ignore turns on the snapshot and the
			/// pre-UPDATE comparison.
			/// </summary>
			private readonly DAO.Gaming_platforms_owned.ConcurrencyOptions _concurrency;
			#endregion
			#region Constructors
			/// <summary>
			/// New unsaved row: nothing is read, every field is flagged null, and the first Save
			/// inserts.
			/// </summary>
			protected Gaming_platforms_owned()
			{
				_concurrency = ConcurrencyOptions.Ignore;
				_isUpdate = false;
				_isDirty = false;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				// All six fields, Id included, begin flagged null, so a Save before any setter
				// call would write NULL to every column.
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				// Maps each field to its column name; Fill, Get(id, fields) and the field-list
				// query all look names up here.
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				// Still 0 here, since no row has been read; the INSERT path replaces it with the
				// generated id.
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// Loads every column of the row with this id. A missing row raises a
			/// RowNotFoundException, which Get wraps in an Exception carrying the SQL text.
			/// </summary>
			protected Gaming_platforms_owned( long id )
			{
				_concurrency = ConcurrencyOptions.Ignore;
				_isUpdate = true;
				_isDirty = false;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				// Get needs both dictionaries, so it must follow their construction.
				Get( id );
				// Records the loaded key so a later UPDATE targets this row.
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// Loads only the listed columns plus id; the others stay flagged null.
			/// </summary>
			protected Gaming_platforms_owned( long id, List<Fields> fields )
			{
				_concurrency = ConcurrencyOptions.Ignore;
				_isUpdate = true;
				_isDirty = false;
				// A null or empty list loads all columns and leaves the object writable; a
				// non-empty list makes it read-only, because Save would overwrite unloaded columns
				// with NULL.
				_isReadOnly = fields != null && fields.Count > 0;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				Get( id, fields );
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// Builds the object from an existing DataRow, such as one from GetAll or
			/// GetBySqlStatement, without querying the database.
			/// </summary>
			protected Gaming_platforms_owned( DataRow dr )
			{
				_concurrency = ConcurrencyOptions.Ignore;
				_isUpdate = true;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				// Fill goes through the setters and SetNull, which mark the object dirty; it can
				// also set _isReadOnly when a column is absent.
				Fill( dr );
				// Cleared after Fill so that a freshly filled row does not count as changed.
				_isDirty = false;
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// Like the parameterless constructor but keeps the concurrency option; no snapshot
			/// exists until the first Save or load.
			/// </summary>
			protected Gaming_platforms_owned( DAO.Gaming_platforms_owned.ConcurrencyOptions concurrency )
			{
				_concurrency = concurrency;
				_isUpdate = false;
				_isDirty = false;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// Full load by id with the given concurrency option; the snapshot is taken inside Get.
			/// </summary>
			protected Gaming_platforms_owned( long id, DAO.Gaming_platforms_owned.ConcurrencyOptions concurrency )
			{
				_concurrency = concurrency;
				_isUpdate = true;
				_isDirty = false;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				Get( id );
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// Partial load by id with the given concurrency option; read-only follows the same
			/// rule as the constructor without one.
			/// </summary>
			protected Gaming_platforms_owned( long id, List<Fields> fields, DAO.Gaming_platforms_owned.ConcurrencyOptions concurrency )
			{
				_concurrency = concurrency;
				_isUpdate = true;
				_isDirty = false;
				_isReadOnly = fields != null && fields.Count > 0;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				Get( id, fields );
				_oldPrimaryKeyValue = _id;
			}
			
			/// <summary>
			/// DataRow fill with the given concurrency option; Fill takes the snapshot at its end.
			/// </summary>
			protected Gaming_platforms_owned( DataRow dr, DAO.Gaming_platforms_owned.ConcurrencyOptions concurrency )
			{
				_concurrency = concurrency;
				_isUpdate = true;
				_isReadOnly = false;
				_connectionString = ConnectionString;
				_nullDictionary = new Dictionary<Fields, bool>{{Fields.Id, true}, {Fields.Id_savegame, true}, {Fields.Id_platform, true}, {Fields.Id_group, true}, {Fields.Purchasestate, true}, {Fields.Active, true}};
				_internalNameDictionary = new Dictionary<Fields, string>{{Fields.Id, "id"}, {Fields.Id_savegame, "id_savegame"}, {Fields.Id_platform, "id_platform"}, {Fields.Id_group, "id_group"}, {Fields.Purchasestate, "purchasestate"}, {Fields.Active, "active"}};
				Fill( dr );
				_isDirty = false;
				_oldPrimaryKeyValue = _id;
			}
			
			#endregion
			#region Public Methods
			/// <summary>
			/// Deletes the row from the database.
			/// </summary>
			public void Delete()
			{
				// The key is a long, so only digits and a minus sign can enter the text. The row
				// is chosen by the current _id.
				string sql = "DELETE FROM [gaming_platforms_owned] WHERE [id]=" + _id;
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using( SqliteCommand cmd = new SqliteCommand() )
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch(Exception e)
					{
						// Wrapping keeps the failing SQL text in the message while the inner
						// exception holds the cause.
						throw new Exception( "SQL: " + cmd.CommandText, e );
					}
				}
				
				// Flags the five data columns null but leaves their values and Id as they were.
				// With _isUpdate cleared, the next Save after a change inserts a new row: after
				// Delete, setting Active = 1 and saving inserts active 1 with the other four
				// columns NULL.
				ResetToDefault();
				_isDirty = false;
				_isUpdate = false;
			}
			
			/// <summary>
			/// Saves the row to the database if a change has been made to the row.
			/// </summary>
			public void Save()
			{
				// Without forcing, a read-only object throws instead of saving.
				Save( false );
			}
			
			/// <summary>
			/// Saves the row to the database if a change has been made to the row.
			/// </summary>
			/// <param name="forceSave">If set to <b>true</b> then the row will be saved even if only partial fields have been loaded.</param>
			public void Save( bool forceSave )
			{
				// A clean object returns before any database work, so saving an unchanged loaded
				// row costs nothing.
				if( !_isDirty )
					return;
				
				// An object loaded with a partial field list, or filled from a DataRow missing a
				// column, would overwrite the unloaded columns with NULL. forceSave accepts that
				// outcome.
				if( _isReadOnly && !forceSave )
					throw new DAO.ReadOnlyException( "gaming_platforms_owned is in a read-only state because only partial fields have been loaded!" );
				
				// _isUpdate is false for objects that were never loaded or saved, and after
				// Delete.
				if( !_isUpdate )
				{
					var conn = DAO.SingletonConnection.getConnection(_connectionString);
					using( SqliteCommand cmd = new SqliteCommand() )
					{
						try
						{
							cmd.Connection = conn;
							cmd.CommandType = CommandType.Text;
							// Two statements in one command: ExecuteScalar returns the result of
							// the last one, the rowid SQLite assigned to the inserted row.
							// Parameters @val1 to @val5 follow the alphabetical column order of
							// LayerGenFieldNames.
							cmd.CommandText = "INSERT INTO [gaming_platforms_owned] ([active],[id_group],[id_platform],[id_savegame],[purchasestate]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
							// A field flagged null is written as SQL NULL. Reloading such a row
							// therefore keeps the flag set.
							cmd.Parameters.Add( IsNull(Fields.Active) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _active}  );
							cmd.Parameters.Add( IsNull(Fields.Id_group) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_group}  );
							cmd.Parameters.Add( IsNull(Fields.Id_platform) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_platform}  );
							cmd.Parameters.Add( IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _id_savegame}  );
							cmd.Parameters.Add( IsNull(Fields.Purchasestate) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _purchasestate}  );
							// The INSERT and the rowid query run on the same connection, which
							// last_insert_rowid depends on.
							object obj = cmd.ExecuteScalar();
							// SQLite returns the rowid as a 64-bit integer, which matches the long
							// key.
							_id = (long)obj;
							// From here on the object is an existing row, and a later UPDATE
							// targets the new id.
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;
							// The snapshot is refreshed after each successful write. The next
							// concurrency check compares against the row as stored.
							if( _concurrency != ConcurrencyOptions.Ignore )
								_concurrencyArray = GetSerializedObject( new DAO.Gaming_platforms_owned(_id) );
						}
						catch(Exception e)
						{
                            // A disk-full error is passed to
                            // SqliteDatabase.HandleDiskFullException instead of being rethrown.
                            // The flags above are not reached in that case, so the object stays
                            // dirty and a later Save tries again.
                            if (e.Message.Contains("is full"))
                                SqliteDatabase.HandleDiskFullException((SqliteException)e);
                            else
                                throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}
				}
				else
				{
					// Update path for rows that were loaded or inserted earlier.
					var conn = DAO.SingletonConnection.getConnection(_connectionString);
					using( SqliteCommand cmd = new SqliteCommand() )
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// All five columns are written, changed or not, so a field flagged null
						// becomes NULL in the database.
						cmd.CommandText = "UPDATE [gaming_platforms_owned] SET [active]=@val1,[id_group]=@val2,[id_platform]=@val3,[id_savegame]=@val4,[purchasestate]=@val5 WHERE id=@val6";
						cmd.Parameters.Add( IsNull(Fields.Active) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _active}  );
						cmd.Parameters.Add( IsNull(Fields.Id_group) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_group}  );
						cmd.Parameters.Add( IsNull(Fields.Id_platform) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_platform}  );
						cmd.Parameters.Add( IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _id_savegame}  );
						cmd.Parameters.Add( IsNull(Fields.Purchasestate) ? new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _purchasestate}  );
						// Targets the key recorded at load or at the last save.
						cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue );
						// The check sits outside the try, so an OutOfSyncException reaches the
						// caller unwrapped and nothing is written. IsDataEqual costs an extra read
						// of the row.
						if( _concurrency != ConcurrencyOptions.Ignore && !IsDataEqual() )
							throw new DAO.OutOfSyncException( "gaming_platforms_owned: Row is out of sync with database! Changes not written to database!" );
						try
						{
							// A WHERE clause that matches no row is not treated as an error here.
							cmd.ExecuteNonQuery();
							// Refreshes the recorded key to the current one after the write.
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;
							if( _concurrency != ConcurrencyOptions.Ignore )
								_concurrencyArray = GetSerializedObject( new DAO.Gaming_platforms_owned(_id) );
						}
						catch(Exception e)
						{
                            // Same disk-full handling as the insert path; the object stays dirty
                            // when this branch is taken.
                            if (e.Message.Contains("is full"))
                                SqliteDatabase.HandleDiskFullException((SqliteException)e);
                            else
                                throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}
				}
			}
			
			#endregion
			#region Public Static Methods
			/// <summary>
			/// Returns all rows from the gaming_platforms_owned table.
			/// </summary>
			internal static DataTable GetAll()
			{
				// Unfiltered query, with no placeholders to substitute.
				string sql = "SELECT * FROM [gaming_platforms_owned]";
				return GetBySqlStatement( sql );
			}

			/// <summary>
			/// Executes a sql query against the database and returns the gaming_platforms_owned rows as a DataTable.
			/// </summary>
			/// <param name="sql">The query; the placeholders {0}, {1}... are replaced by the matching values, string values being bound as parameters.</param>
			/// <param name="sqlParams">The values for the placeholders.</param>
			internal static DataTable GetBySqlStatement( string sql, params object[] sqlParams )
            {
                // Placeholders are replaced in order. For "WHERE id={0} AND x='{1}'" with (5,
                // "a"), {0} becomes the text 5 and '{1}' becomes @val1 bound to "a", giving "WHERE
                // id=5 AND x=@val1".
                int paramCount = 0; // start here for user parameters
                int newParamCount = 1; // start here for bound parameters built in this method
                var namedParams = new Dictionary<string, string>();
                foreach( var param in sqlParams ){
                    if( param is string ){
                        // The quoted form is replaced first so its quotes vanish; otherwise @valN
                        // would sit inside a string literal and be read as text.
                        sql = sql.Replace("'{" + paramCount + "}'", "@val" + newParamCount );
                        // Also covers a string placeholder written without quotes.
                        sql = sql.Replace("{" + paramCount + "}", "@val" + newParamCount );
                        // Each distinct string gets its own name, so duplicate string values still
                        // get separate parameters.
                        namedParams.Add("@val" + newParamCount, (string)param);
                        ++newParamCount;
                    }
                    else {
                        // Non-string values are written into the SQL text. IFormattable values use
                        // the invariant culture, so 1.5 becomes "1.5" whatever the current
                        // culture.
                        sql = sql.Replace("{" + paramCount + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                    }
                    // Counts every argument, string or not, so {n} always refers to the n-th
                    // argument.
                    ++paramCount;
                }
                // The method is static and has no instance field, so it reads the connection
                // string directly.
                var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
                using( SqliteCommand cmd = new SqliteCommand() )
                {
                    cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
                    // Binds only the string values collected above; the other values are already
                    // inside the SQL text.
                    foreach (var kv in namedParams)
                    {
                        cmd.Parameters.AddWithValue(kv.Key, kv.Value);
                    }
                    try
					{
                        using( SqliteDataAdapter adapter = new SqliteDataAdapter() )
						{
                            using( DataSet ds = new DataSet() )
							{
                                adapter.SelectCommand = cmd;
								// Fill runs the select and loads its results into the DataSet.
								adapter.Fill( ds );
                                // Only the first result table is returned; any further tables are
                                // dropped.
                                if( ds.Tables.Count > 0)
                                    return ds.Tables[0];
							}
						}
					}
					catch(Exception e)
					{
						throw new Exception( "SQL: " + cmd.CommandText, e );
					}
				}
				// Reached when the query produced no result table.
				return null;
			}
			
			#endregion
			#region Private Methods
			/// <summary>
			/// Each column is checked in turn: a present value goes through its setter and clears
			/// the null flag, DBNull sets the flag, and an absent column sets the flag and makes
			/// the object read-only. The (long) casts need the values boxed as Int64; any other
			/// stored type throws InvalidCastException.
			/// </summary>
			protected void Fill( DataRow dr )
			{
				// Column names come from _internalNameDictionary, so the DataRow must use the
				// database column names.
				if( HasField(_internalNameDictionary[Fields.Id], dr) )
				{
					if( dr[_internalNameDictionary[Fields.Id]] == DBNull.Value )
						SetNull( Fields.Id );
					else
					{
						// The protected Id setter is callable here; the dirty flag it sets is
						// cleared by the DataRow constructors after Fill.
						Id = (long)dr[_internalNameDictionary[Fields.Id]];
						UnsetNull( Fields.Id );
					}
				}
				else
				{
					// With id absent the object cannot be saved without forcing, because Save
					// would overwrite the missing columns.
					_isReadOnly = true;
					SetNull( Fields.Id );
				}
				
				if( HasField(_internalNameDictionary[Fields.Id_savegame], dr) )
				{
					if( dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value )
						SetNull( Fields.Id_savegame );
					else
					{
						Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
						UnsetNull( Fields.Id_savegame );
					}
				}
				else
				{
					_isReadOnly = true;
					SetNull( Fields.Id_savegame );
				}
				
				if( HasField(_internalNameDictionary[Fields.Id_platform], dr) )
				{
					if( dr[_internalNameDictionary[Fields.Id_platform]] == DBNull.Value )
						SetNull( Fields.Id_platform );
					else
					{
						Id_platform = (long)dr[_internalNameDictionary[Fields.Id_platform]];
						UnsetNull( Fields.Id_platform );
					}
				}
				else
				{
					_isReadOnly = true;
					SetNull( Fields.Id_platform );
				}
				
				if( HasField(_internalNameDictionary[Fields.Id_group], dr) )
				{
					if( dr[_internalNameDictionary[Fields.Id_group]] == DBNull.Value )
						SetNull( Fields.Id_group );
					else
					{
						Id_group = (long)dr[_internalNameDictionary[Fields.Id_group]];
						UnsetNull( Fields.Id_group );
					}
				}
				else
				{
					_isReadOnly = true;
					SetNull( Fields.Id_group );
				}
				
				if( HasField(_internalNameDictionary[Fields.Purchasestate], dr) )
				{
					if( dr[_internalNameDictionary[Fields.Purchasestate]] == DBNull.Value )
						SetNull( Fields.Purchasestate );
					else
					{
						Purchasestate = (long)dr[_internalNameDictionary[Fields.Purchasestate]];
						UnsetNull( Fields.Purchasestate );
					}
				}
				else
				{
					_isReadOnly = true;
					SetNull( Fields.Purchasestate );
				}
				
				if( HasField(_internalNameDictionary[Fields.Active], dr) )
				{
					if( dr[_internalNameDictionary[Fields.Active]] == DBNull.Value )
						SetNull( Fields.Active );
					else
					{
						Active = (long)dr[_internalNameDictionary[Fields.Active]];
						UnsetNull( Fields.Active );
					}
				}
				else
				{
					_isReadOnly = true;
					SetNull( Fields.Active );
				}
				// The snapshot records the values just filled; columns flagged null serialize
				// their current property value.
				if( _concurrency != ConcurrencyOptions.Ignore )
					_concurrencyArray = GetSerializedObject( this );
			}
			
			/// <summary>
			/// Linear scan over the reader's columns with an exact string comparison, run once per
			/// column per row read.
			/// </summary>
			protected bool HasField( string fieldName, SqliteDataReader reader )
			{
				for( int i = 0; i < reader.FieldCount; i++ )
					if( reader.GetName( i ) == fieldName )
						return true;
				return false;
			}
	
			/// <summary>
			/// Used by Fill; a DataRow exposes its columns through its parent table.
			/// </summary>
			protected bool HasField( string fieldName, DataRow row )
			{
				return row.Table.Columns.Contains(fieldName);
			}
			
			/// <summary>
			/// Selects the listed columns or all of them, then copies the first result row into the
			/// properties and null flags.
			/// </summary>
			protected void Get( long id, List<Fields> fields )
			{
				// id is always selected because the read loop takes the key from it.
				string fieldString = "[id],";
					
				// A null or empty list becomes "*", a full load.
				if( fields == null || fields.Count == 0 )
					fieldString = "*";
				else
				{
					// Example: [Active, Id_group] gives "[id],[active],[id_group],", and the trim
					// below drops the final comma.
					foreach( Fields field in fields )
						fieldString += "[" + _internalNameDictionary[field] + "],";
					fieldString = fieldString.TrimEnd( new char[] { ',' } );
				}
				
				// The id is a long, so only a number is placed in the text.
				string sql = "SELECT " + fieldString + " FROM [gaming_platforms_owned] WHERE id=" + id;
				var conn1 = DAO.SingletonConnection.getConnection(_connectionString);
				using( SqliteCommand cmd = new SqliteCommand() )
				{
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					cmd.Connection = conn1;
					try
					{
						using( SqliteDataReader reader = cmd.ExecuteReader() )
						{
							// Thrown inside the try, so callers get it as the inner exception of
							// the "SQL:" wrapper.
							if( !reader.HasRows )
								throw new DAO.RowNotFoundException( "gaming_platforms_owned: Could not find row with id of " + id );
							// id is the primary key, so this loop sees at most one row.
							while( reader.Read() )
							{
								
                                // LayerGenPrimaryKey is "id", which is always in the select list.
                                Id = (long)reader[LayerGenPrimaryKey];
                                UnsetNull( Fields.Id );
                                
								// Columns left out of the select list get their null flag set, so
								// after a partial load only the requested fields carry values.
								if( !HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")) )
									SetNull( Fields.Id_savegame );
								else
								{
									Id_savegame = (long)reader["id_savegame"];
									UnsetNull( Fields.Id_savegame );
								}
								
								if( !HasField("id_platform", reader) || reader.IsDBNull(reader.GetOrdinal("id_platform")) )
									SetNull( Fields.Id_platform );
								else
								{
									Id_platform = (long)reader["id_platform"];
									UnsetNull( Fields.Id_platform );
								}
								
								if( !HasField("id_group", reader) || reader.IsDBNull(reader.GetOrdinal("id_group")) )
									SetNull( Fields.Id_group );
								else
								{
									Id_group = (long)reader["id_group"];
									UnsetNull( Fields.Id_group );
								}
								
								if( !HasField("purchasestate", reader) || reader.IsDBNull(reader.GetOrdinal("purchasestate")) )
									SetNull( Fields.Purchasestate );
								else
								{
									Purchasestate = (long)reader["purchasestate"];
									UnsetNull( Fields.Purchasestate );
								}
								
								if( !HasField("active", reader) || reader.IsDBNull(reader.GetOrdinal("active")) )
									SetNull( Fields.Active );
								else
								{
									Active = (long)reader["active"];
									UnsetNull( Fields.Active );
								}
							}
							// The setters above marked the object dirty; a fresh load is not a
							// pending change.
							_isDirty = false;
							// Snapshot of the loaded state, compared later by IsDataEqual before
							// an UPDATE.
							if( _concurrency != ConcurrencyOptions.Ignore )
								_concurrencyArray = GetSerializedObject( this );
						}
					}
					catch(Exception e)
					{
						throw new Exception( "SQL: " + cmd.CommandText, e );
					}
				}
			}
			
			/// <summary>
			/// Full load; the null list selects every column.
			/// </summary>
			private void Get( long id )
			{
				Get( id, null );
			}
			
			/// <summary>
			/// Marks the specified field as holding a value.
			/// </summary>
			private void UnsetNull( Fields field )
			{
				// Does not touch _isDirty; the column setters set it themselves.
				_nullDictionary[field] = false;
			}
			
			/// <summary>
			/// Marks the specified field as null.
			/// </summary>
			public void SetNull( Fields field )
			{
				// Nulling a field counts as a change, so the next Save writes it as NULL.
				_isDirty = true;
				// Existing entries are overwritten; the constructors seed all six fields.
				_nullDictionary[field] = true;
			}
			
			/// <summary>
			/// Performs checks on the specified field to determine if it is null or not.
			/// </summary>
			public bool IsNull( Fields field )
			{
				// Lookups work for the six fields the constructors add to the dictionary.
				return _nullDictionary[field];
			}
			
			/// <summary>
			/// Resets all fields back to their default values.
			/// </summary>
			private void ResetToDefault()
			{
				// Id keeps its flag and value; only the five data columns are reset.
				_nullDictionary[Fields.Id_savegame] = true;
				_nullDictionary[Fields.Id_platform] = true;
				_nullDictionary[Fields.Id_group] = true;
				_nullDictionary[Fields.Purchasestate] = true;
				_nullDictionary[Fields.Active] = true;
				// Points the recorded key at the current id, the id of the row just deleted.
				_oldPrimaryKeyValue = _id;
			}
			#endregion
			
			#region Optimistic Concurrency Checking
			/// <summary>
			/// Reads the stored row again through the DAO type and compares its serialized bytes
			/// with the snapshot; true only when every byte matches.
			/// </summary>
			protected bool IsDataEqual()
			{
				// Reads by the current Id, which normally matches _oldPrimaryKeyValue.
				DAO.Gaming_platforms_owned obj = new DAO.Gaming_platforms_owned( this.Id );
				byte[] byteArray = _concurrencyArray;
				byte[] newByteArray = GetSerializedObject( obj );
				// Different lengths mean some value's text changed length, for example 9 against
				// 10, so the bytes cannot match.
				if( byteArray.Length != newByteArray.Length )
					return false;
				// Example: snapshot Active 1 gives "1;" and a stored 0 gives "0;". Same length,
				// but the bytes differ, so the result is false and Save throws OutOfSyncException.
				for( int i = 0; i < byteArray.Length; i++ )
					if( byteArray[i] != newByteArray[i] )
						return false;
				return true;
			}

            /// <summary>
            /// Each column is turned into invariant-culture text ended by ';', and the texts are
            /// concatenated in a fixed order. For example, Id 12 and Id_savegame 3 contribute
            /// "12;" then "3;". The order must stay the same in both snapshots being compared.
            /// </summary>
            private byte[] GetSerializedObject(Gaming_platforms_owned cls)
			{
				// Reads property values only, not the null flags, so NULL and a set value
				// serialize the same when their property values are equal.
				byte[] id = ObjectToByteArray( cls.Id );
				byte[] id_savegame = ObjectToByteArray( cls.Id_savegame );
				byte[] id_platform = ObjectToByteArray( cls.Id_platform );
				byte[] id_group = ObjectToByteArray( cls.Id_group );
				byte[] purchasestate = ObjectToByteArray( cls.Purchasestate );
				byte[] active = ObjectToByteArray( cls.Active );
				// The total is the sum of the parts; each BlockCopy below starts at the running
				// sum of the lengths before it.
				byte[] merged = new byte[id.Length + id_savegame.Length + id_platform.Length + id_group.Length + purchasestate.Length + active.Length];
				System.Buffer.BlockCopy( id, 0, merged, 0, id.Length );
				System.Buffer.BlockCopy( id_savegame, 0, merged, id.Length, id_savegame.Length );
				System.Buffer.BlockCopy( id_platform, 0, merged, id.Length + id_savegame.Length, id_platform.Length );
				System.Buffer.BlockCopy( id_group, 0, merged, id.Length + id_savegame.Length + id_platform.Length, id_group.Length );
				System.Buffer.BlockCopy( purchasestate, 0, merged, id.Length + id_savegame.Length + id_platform.Length + id_group.Length, purchasestate.Length );
				System.Buffer.BlockCopy( active, 0, merged, id.Length + id_savegame.Length + id_platform.Length + id_group.Length + purchasestate.Length, active.Length );
				return merged;
			}
			
			/// <summary>
			/// A null yields no bytes; the boxed longs passed here are never null.
			/// </summary>
			private byte[] ObjectToByteArray( object obj )
			{
				if( obj == null )
					return new byte[0];
				// The ';' terminator keeps neighbouring values apart: 1 then 23 gives "1;23;",
				// whereas 12 then 3 gives "12;3;".
				return Encoding.UTF8.GetBytes( Convert.ToString( obj, CultureInfo.InvariantCulture ) + ";" );
			}
			#endregion
			#region Protected Constants
			protected const string LayerGenTableName = "gaming_platforms_owned";
			protected const string LayerGenTableNameDelimited = "[gaming_platforms_owned]";
			/// <summary>
			/// Same column order as the INSERT statement in Save, paired one to one with
			/// LayerGenValueNames.
			/// </summary>
			private const string LayerGenFieldNames = "[active],[id_group],[id_platform],[id_savegame],[purchasestate]";
			private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
			/// <summary>
			/// Column that Get reads the key from.
			/// </summary>
			protected const string LayerGenPrimaryKey = "id";
			#endregion
			
			#region Private Fields
			/// <summary>
			/// One entry per field; true means Save writes NULL for it.
			/// </summary>
			private readonly Dictionary<DAO.Gaming_platforms_owned.Fields, bool> _nullDictionary;
			/// <summary>
			/// Field-to-column mapping; the names must match the table exactly for Fill and Get to
			/// find them.
			/// </summary>
			private readonly Dictionary<DAO.Gaming_platforms_owned.Fields, string> _internalNameDictionary;
			/// <summary>
			/// Key the UPDATE's WHERE clause targets, refreshed by every constructor, every save
			/// and ResetToDefault.
			/// </summary>
			private long _oldPrimaryKeyValue;
			#endregion
		}
}
