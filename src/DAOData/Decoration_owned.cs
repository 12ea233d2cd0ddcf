/*
 * Maps one row of the decoration_owned SQLite table onto an object holding an id, a savegame id, a
 * decoration id and a purchase state. Constructors load the row in one of two ways: Get queries it
 * by id, and Fill copies it from a DataRow. Both record per-field null flags, clear the dirty flag
 * and remember the loaded id for later updates. Property setters mark the object dirty, and Save
 * then issues an INSERT that reads back the new rowid, or an UPDATE keyed on the remembered id.
 * Delete removes the row and switches the object back to insert mode. With any concurrency option
 * other than Ignore, a byte snapshot of the field values is taken on load and compared against a
 * fresh read before each UPDATE.
 */
namespace DAOData
{
    #region using

    using System;
    using System.Data;
    using System.Collections.Generic;
    using Mono.Data.Sqlite;
    using Fields = DAO.Decoration_owned.Fields;
    using ConcurrencyOptions = DAO.Decoration_owned.ConcurrencyOptions;

    #endregion

	[System.Serializable]
	public abstract class Decoration_owned
	{
	#region internal members

		/// <summary>
		/// Backing values for the four columns. Whether a column counts as NULL is tracked
		/// separately in _nullDictionary, so a field can hold 0 while it is flagged null, as it
		/// does on a freshly constructed object.
		/// </summary>
		private long _id;
		private long _id_savegame;
		private long _id_decoration;
		private long _purchasestate;

		// Denotes whether the row needs to be saved to the database
		private bool _isDirty;		
		
        /// <summary>
        /// Read per instance from Universal.GetConnectionString and copied into _connectionString
        /// by every constructor. Get, Delete and Save all pass that string to
        /// DAO.SingletonConnection.getConnection.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;

		// Denotes whether an UPDATE or INSERT will be performed on save
		protected bool _isUpdate;
		
		// Denotes whether only partial fields are loaded
		private bool _isReadOnly;	

		// Stores a copy of the underlying data structure for detecting concurrency issues	
		private byte[] _concurrencyArray;
		
		// Specifies the desired concurrency behavior
		private readonly ConcurrencyOptions _concurrency;

		// constants
		protected const string LayerGenTableName = "decoration_owned";
		protected const string LayerGenTableNameDelimited = "[decoration_owned]";
		private const string LayerGenFieldNames = "[id_decoration],[id_savegame],[purchasestate]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		
		// constants to match database LayerGenPrimaryKey		
		protected const string LayerGenPrimaryKey = "id";
		
		// Denotes columns possessing a null value
		private readonly Dictionary<Fields, bool> _nullDictionary;
		
		// Denotes internal name of each field
		private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// The id the row had when it was loaded or last saved. The UPDATE puts this value in its
        /// WHERE clause. Each constructor sets it only after loading, so it matches the stored row,
        /// or is 0 for a new object.
        /// </summary>
        private long _oldPrimaryKeyValue;

	#endregion


	#region constructors

		/// <summary>
		/// Creates an unsaved object with every field flagged null and the dirty flag clear. Save
		/// does nothing until a setter is called, and then takes the INSERT path.
		/// </summary>
		protected Decoration_owned()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;	
			_isDirty = false;
			_isReadOnly = false;			
			_connectionString = ConnectionString;

			// Every field starts flagged null. Setters and the load paths clear the flag field by
			// field, so any column never assigned is written as NULL on save.
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			// Maps each field to its column name. Fill and Get look column names up here, so this
			// dictionary must be filled before either runs, which is why every constructor loads
			// only after building it.
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
        	_oldPrimaryKeyValue = this._id;	                    
		}
		
		/// <summary>
		/// Load by _id
		/// </summary>
		protected Decoration_owned( long id )
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;			
			_isReadOnly = false;	
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
						
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
			
			// Get throws a plain Exception wrapping the not-found error if no row has this id, so
			// construction fails instead of leaving an empty object.
			Get(id);	
			_oldPrimaryKeyValue = this._id;	                    
		}
		
		/// <summary>
		/// Load by _id with only the specific named fields being loaded. Fields will be set internally.
		/// This makes it a readonly object!
		/// </summary>
		protected Decoration_owned( long id, List<Fields> fields )
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;			
			// A null or empty list loads every column and the object stays writable. Any non-empty
			// list makes it read-only, even one that names all four fields.
			_isReadOnly = fields != null && fields.Count != 0; 	
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
			
			Get(id, fields); 
			_oldPrimaryKeyValue = this._id;	                    
        }
            
        /// <summary>
        /// handle the data from the datarow
        /// </summary>
        protected Decoration_owned( DataRow dr )
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;	
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");

            // Fill assigns through the property setters, which mark the object dirty, so the flag
            // is cleared right after. A column absent from the row leaves the object read-only.
            Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;	                    
		}
		
		/// <summary>
		/// Used for FindAll() and GetBySql().
		/// </summary>
		protected Decoration_owned(ConcurrencyOptions concurrency)
		{
			// Loads nothing: the fields stay flagged null and no concurrency snapshot exists until
			// Fill runs or an INSERT completes.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Load by _id and concurrency options
		/// </summary>
		protected Decoration_owned( long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;			
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
						
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
			
			Get(id);	
			_oldPrimaryKeyValue = this._id;	                    
		}
		
		/// <summary>
		/// Load by _id, concurrency options, and fields.
		/// This makes it a readonly object!
		/// </summary>
		protected Decoration_owned( long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;			
			_isReadOnly = fields != null && fields.Count != 0; 
			_connectionString = ConnectionString;
						
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
			
			Get(id, fields);
			_oldPrimaryKeyValue = this._id;	                    
        }

        /// <summary>
        /// Handle the data from the datarow and concurrency options.
        /// </summary>
        protected Decoration_owned( DataRow dr, ConcurrencyOptions concurrency )
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id,true);
			_nullDictionary.Add(Fields.Id_savegame,true);
			_nullDictionary.Add(Fields.Id_decoration,true);
			_nullDictionary.Add(Fields.Purchasestate,true);
			
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id,"id");
			_internalNameDictionary.Add(Fields.Id_savegame,"id_savegame");
			_internalNameDictionary.Add(Fields.Id_decoration,"id_decoration");
			_internalNameDictionary.Add(Fields.Purchasestate,"purchasestate");
			
			Fill(dr);			
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;	                    
		}
		
		#endregion

	#region public properties

		// long
		public virtual long Id
		{
			get { return _id; }
			// The protected setter marks the object dirty but leaves the null flag alone, so Fill
			// and Get clear that flag themselves. Save's INSERT path writes _id directly instead
			// of going through this setter.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		
		// System.Int64
		public virtual long Id_savegame
		{
			get {  return _id_savegame; }
			// Assigning any value, even the current one, marks the object dirty and clears the
			// null flag, so the next Save writes this column. The other two public setters behave
			// the same way.
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}
		
		// System.Int64
		public virtual long Id_decoration
		{
			get {  return _id_decoration; }
			set
			{
				_id_decoration = value;
				_isDirty = true;
				UnsetNull(Fields.Id_decoration);
			}
		}
		
		// System.Int64
		public virtual long Purchasestate
		{
			get {  return _purchasestate; }
			set
			{
				_purchasestate = value;
				_isDirty = true;
				UnsetNull(Fields.Purchasestate);
			}
		}
					
	#endregion

	#region public methods	
	
		// handle data from datarow
		protected void Fill( DataRow dr )
		{
			// Each column is handled the same way. A DBNull value sets the null flag; any other
			// value is cast to long and stored. A column missing from the row flags the field null
			// and makes the object read-only, so Save will refuse to overwrite columns that were
			// never read.
			if( HasField(_internalNameDictionary[Fields.Id],dr) ) {
				if( dr[_internalNameDictionary[Fields.Id]] == DBNull.Value ) 
					SetNull(Fields.Id);
				else {
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else {
				_isReadOnly = true;	
				SetNull(Fields.Id);
			}
			
			if( HasField(_internalNameDictionary[Fields.Id_savegame],dr) ) {
				if( dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value ) 
					SetNull(Fields.Id_savegame);
				else {
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else {
				_isReadOnly = true;	
				SetNull(Fields.Id_savegame);
			}
			
			if( HasField(_internalNameDictionary[Fields.Id_decoration],dr) ) {
				if( dr[_internalNameDictionary[Fields.Id_decoration]] == DBNull.Value ) 
					SetNull(Fields.Id_decoration);
				else {
					Id_decoration = (long)dr[_internalNameDictionary[Fields.Id_decoration]];
					UnsetNull(Fields.Id_decoration);
				}
			}
			else {
				_isReadOnly = true;	
				SetNull(Fields.Id_decoration);
			}
			
			if( HasField(_internalNameDictionary[Fields.Purchasestate],dr) ) {
				if( dr[_internalNameDictionary[Fields.Purchasestate]] == DBNull.Value ) 
					SetNull(Fields.Purchasestate);
				else {
					Purchasestate = (long)dr[_internalNameDictionary[Fields.Purchasestate]];
					UnsetNull(Fields.Purchasestate);
				}
			}
			else {
				_isReadOnly = true;	
				SetNull(Fields.Purchasestate);
			}
			
			// The snapshot is taken after all four fields are assigned, so it reflects the row
			// exactly as it was loaded.
			if( _concurrency != ConcurrencyOptions.Ignore )
				_concurrencyArray = GetSerializedObject( this );


		}
		
		/// <summary>
		/// Helper function to determine if a field is available in a given SqliteReader.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader )
		{
    		// Scans the reader's column names one by one and compares each with an exact string
    		// match.
    		for(int i = 0; i < reader.FieldCount; i++)
        		if( reader.GetName(i) == fieldName )
            		return true;
			return false;
		}
		
		/// <summary>
		/// Helper function to determine if a field is available in a given Row.
		/// </summary>
		protected bool HasField( string fieldName, DataRow row )
		{
    		return row.Table.Columns.Contains(fieldName);
		}			
		
		/// <summary>
		/// Get by _id and fields.
		/// This makes the object readonly!
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// The select list always starts with [id] so the primary key is read back even on a
			// partial load. For example, fields {Purchasestate} with id 7 gives SELECT
			// [id],[purchasestate] FROM [decoration_owned] WHERE id=7.
			string sql = "[id],";
						
			if( fields == null || fields.Count == 0 )
				sql = "*";
			else {			
				foreach( Fields field in fields ) 
					sql += "[" + _internalNameDictionary[field] + "],";

				sql = sql.TrimEnd(',');
			}
			
			string sql2 = "SELECT " + sql + 
				" FROM [decoration_owned] WHERE id=" + id;

			// The connection comes from the shared provider and is not disposed here; only the
			// command is.
			SqliteConnection cnn = DAO.SingletonConnection.getConnection( _connectionString );
			using (SqliteCommand cmd = new SqliteCommand())	{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql2;
				cmd.Connection = cnn;

				try {
					using(SqliteDataReader reader = cmd.ExecuteReader()) {
						// An empty result throws RowNotFoundException inside the try. The catch
						// below wraps it, so callers receive a plain Exception whose
						// InnerException is the RowNotFoundException.
						if(!reader.HasRows)
							throw new DAO.RowNotFoundException("decoration_owned: Could not find row with id of " + id );
						
						// Columns left out of a partial SELECT are detected with HasField and
						// flagged null instead of making the cast or GetOrdinal fail.
						while(reader.Read()) {
					   		Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);

							if( !HasField("id_savegame",reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame"))) SetNull(Fields.Id_savegame);
							else {
								Id_savegame = (long)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
					   		
							if( !HasField("id_decoration",reader) || reader.IsDBNull(reader.GetOrdinal("id_decoration"))) SetNull(Fields.Id_decoration);
							else {
								Id_decoration = (long)reader["id_decoration"];
								UnsetNull(Fields.Id_decoration);
							}
					   		
							if( !HasField("purchasestate",reader) || reader.IsDBNull(reader.GetOrdinal("purchasestate"))) SetNull(Fields.Purchasestate);
							else {
								Purchasestate = (long)reader["purchasestate"];
								UnsetNull(Fields.Purchasestate);
							}
					   		
						}					
						// SetNull marks the object dirty during loading, so the flag is cleared
						// once all columns have been read.
						_isDirty = false;
						
						if( _concurrency != ConcurrencyOptions.Ignore )
							_concurrencyArray = GetSerializedObject( this );
					}
				}
				catch(Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}	
			}
		}

		///<summary>
		/// Retrieve by primary key/id
		///</summary>
		private void Get(long id)
		{
			// A null field list makes Get select every column with *.
			Get( id, null);
		}
		
		/// <summary>
		/// Marks a field as holding a value.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			// Leaves _isDirty untouched; every setter that calls this sets the dirty flag itself.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Sets a field to a NULL value. _isDirty will be set to true if this method is called.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Marking a field null also marks the object dirty, so the next Save writes it as NULL.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Returns true of a field is set to null, false otherwise.
		/// </summary>
		public bool IsNull(Fields field)
		{
			// Reads the flag maintained by SetNull, UnsetNull, the setters and the load paths.
			// Save consults it to decide whether to bind NULL or the stored value for each column.
			return _nullDictionary[field];
		}
			
		/// <summary>
		/// Sets object to have original default values.
		/// Used internally when _id is deleted to prevent subsequent updates to database table.
		/// </summary>
		private void ResetToDefault()
		{
			 // Only the three non-key null flags are reset. The backing values and _id are kept,
			 // and _oldPrimaryKeyValue is synced to _id.
			 _nullDictionary[Fields.Id_savegame] = true; 
			 _nullDictionary[Fields.Id_decoration] = true; 
			 _nullDictionary[Fields.Purchasestate] = true; 
			_oldPrimaryKeyValue = this._id;
		}
			
		/// <summary>
		/// This will delete specific row from table based on primary key.
		/// The object will then be reset to default values.
		/// </summary>
		public void Delete()
		{
			// The row is chosen by the current _id.
			string sql2 = "DELETE FROM [decoration_owned]" +
				" WHERE [id]="+this._id;
				
			SqliteConnection cnn = DAO.SingletonConnection.getConnection( _connectionString );
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql2;

				try	{
					cmd.ExecuteNonQuery();
				}
				catch(Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}	
			}
			
			// These steps run only if the DELETE succeeded. The object becomes clean and returns
			// to insert mode, so the next Save does nothing until a setter marks it dirty, and
			// then inserts a new row that gets a new id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Persists any changes made back to database table.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		///<summary>
		/// Persists any changes made back to database table.
		///</summary>
		///<param name="forceSave">True to bypass any read only checks</param>
		public void Save(bool forceSave)
		{
			// A clean object returns without touching the database, so two Save calls in a row
			// issue only one statement.
			if( !_isDirty )
				return;

			// forceSave skips this check; columns that were never loaded are then written as NULL.
			if( _isReadOnly && !forceSave )
				throw new DAO.ReadOnlyException("decoration_owned is in a read-only state because only partial fields have been loaded!");

			// update
			if (_isUpdate)
			{
				SqliteConnection cnn = DAO.SingletonConnection.getConnection( _connectionString );
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.Text;
					// The SET list binds @val1 to id_decoration, @val2 to id_savegame and @val3 to
					// purchasestate. @val4 is the id the row was loaded or last saved under.
					cmd.CommandText = "UPDATE [decoration_owned] SET [id_decoration]=@val1,[id_savegame]=@val2,[purchasestate]=@val3 WHERE id=@val4";
					// A null field is written as SQL NULL, so a later load reads it back with
					// IsNull true.
					cmd.Parameters.Add(IsNull(Fields.Id_decoration) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_id_decoration});
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_id_savegame});
					cmd.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_purchasestate});

					cmd.Parameters.AddWithValue("@val4",_oldPrimaryKeyValue);
					
					// This check runs before execution and outside the try, so an
					// OutOfSyncException reaches the caller unwrapped and nothing is written.
					// IsDataEqual compares a fresh read of the row against the snapshot from the
					// load or the last save.
					if( _concurrency != ConcurrencyOptions.Ignore )
					{
						if( IsDataEqual() == false )
							throw new DAO.OutOfSyncException("decoration_owned: Row is out of sync with database! Changes not written to database!");
					}
					
				    try
				    {
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = this._id;
						
						//update concurrency array
						_isUpdate = true;
						_isDirty = false;
						// The snapshot is rebuilt from a fresh read of the row rather than from
						// this object, so it matches what the database now holds.
						if( _concurrency != ConcurrencyOptions.Ignore ) 
							_concurrencyArray = GetSerializedObject(new DAO.Decoration_owned(this._id));
    				}
        		  	catch (Exception e)
                    {
						// An error whose message contains "is full" goes to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown here.
						// The object then stays dirty, because the flag updates after
						// ExecuteNonQuery were skipped.
						if( e.Message.Contains("is full") )
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						else
							throw new Exception("SQL: " + cmd.CommandText, e);
					} // try/catch
				} // using
			} // if insert/update
			// insert
			else
			{
				SqliteConnection cnn = DAO.SingletonConnection.getConnection( _connectionString );
			  using (SqliteCommand cmd = new SqliteCommand())
				{
				 	cmd.Connection = cnn;
					cmd.CommandType = CommandType.Text;
					// Both statements run in one command, and ExecuteScalar returns the rowid
					// produced by the INSERT.
					cmd.CommandText = "INSERT INTO [decoration_owned] ([id_decoration],[id_savegame],[purchasestate]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
					// Null-flagged fields are bound as NULL. For example, a new object with only
					// Purchasestate set to 2 inserts NULL, NULL and 2.
					cmd.Parameters.Add(IsNull(Fields.Id_decoration) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_id_decoration});
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_id_savegame});
					cmd.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_purchasestate});

					try
				    {
						object objID = cmd.ExecuteScalar();
						// The new id is assigned to the field rather than the Id property, so the
						// object is not marked dirty again and the Id null flag is left as it was.
						_id = (long)objID;
						_oldPrimaryKeyValue = this._id;

						// Switch to an update command
						_isUpdate = true;
						_isDirty = false;
						
						// update concurrency array
						if( _concurrency != ConcurrencyOptions.Ignore ) 
							_concurrencyArray = GetSerializedObject(new DAO.Decoration_owned(this._id));
    				}
        		  	catch (Exception e)
                    {
						if( e.Message.Contains("is full") )
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						else
							throw new Exception("SQL: " + cmd.CommandText, e);
					} // try/catch
				} // using	
			} // else
		}

		/// <summary>
		///  User for internal testing only - DO NOT USE.
		/// </summary>
			internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [decoration_owned]");
		}

		/// <summary>
		///  Used for internal testing only - DO NOT USE.
		/// </summary>
			internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// Create custom sql parameters
			var i = 0;
			// i numbers every argument for placeholder matching; p counts only string arguments
			// and names their parameters.
			var p = 1;
			Dictionary<string,string> sqlParamList = new Dictionary<string,string>();
			foreach(var obj in sqlParams)
			{
				// Strings become bound parameters, and a quoted placeholder is replaced first so
				// its quotes are dropped. Other values are written into the text with invariant
				// formatting. For example, "WHERE a={0} AND b='{1}'" with (3, "x") becomes "WHERE
				// a=3 AND b=@val1" with @val1 bound to "x".
				if(obj is string) {
					sql = sql.Replace("'{" + i + "}'", "@val" + p);
					sql = sql.Replace("{" + i + "}", "@val" + p);	
					sqlParamList.Add("@val" + p, (string)obj);
					p++;
				}
				else
					sql = sql.Replace("{" + i + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());

				i++;
			}

			// The method is static and has no instance connection string, so it reads
			// Universal.GetConnectionString directly.
			SqliteConnection cnn = DAO.SingletonConnection.getConnection( Universal.GetConnectionString() );
			using (SqliteCommand cmd = new SqliteCommand())	{
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach( var key in sqlParamList )
					cmd.Parameters.AddWithValue(key.Key,key.Value);

				try {
		 			using (SqliteDataAdapter cmdAdapter = new SqliteDataAdapter()) {
						using (DataSet ds = new DataSet()) {
							cmdAdapter.SelectCommand = cmd;
							cmdAdapter.Fill(ds);
							// Returns the first result table, or null when the statement produced
							// no table at all.
							if( ds.Tables.Count > 0 )
								return ds.Tables[0];
							else 
								return null;
						}
					}
				}
				catch(Exception e) {
					throw new Exception("SQL: " + cmd.CommandText, e);
				}	
			}
		}

	#endregion

	#region concurrency

		/// <summary>
		/// Retrieves a byte[] representation of the object in question.
		/// </summary>
		private byte[] GetSerializedObject( Decoration_owned cls )
		{
			// Concatenates the four values as 8-byte longs in the order id, id_savegame,
			// id_decoration, purchasestate, giving 32 bytes. Null flags are not included, so a
			// null field is compared by the value stored behind it.
			byte[] id = ObjectToByteArray( cls.Id );
			byte[] id_savegame = ObjectToByteArray( cls.Id_savegame );
			byte[] id_decoration = ObjectToByteArray( cls.Id_decoration );
			byte[] purchasestate = ObjectToByteArray( cls.Purchasestate );

			byte[] objSer = new byte[id.Length+id_savegame.Length+id_decoration.Length+purchasestate.Length];
			Array.Copy(id, 0, objSer, 0, id.Length);
			Array.Copy(id_savegame, 0, objSer, id.Length, id_savegame.Length);
			Array.Copy(id_decoration, 0, objSer, id.Length + id_savegame.Length, id_decoration.Length);
			Array.Copy(purchasestate, 0, objSer, id.Length + id_savegame.Length + id_decoration.Length, purchasestate.Length);
			return objSer;
		}

		/// <summary>
		/// Compare one object against another.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Reloads the row by this.Id through DAO.Decoration_owned and serializes it the same
			// way as the stored snapshot.
			DAO.Decoration_owned clsDB = new DAO.Decoration_owned(this.Id);
			byte[] source = _concurrencyArray;

			byte[] destination = GetSerializedObject( clsDB );
			
			// Both arrays come from GetSerializedObject and are 32 bytes long, so the byte-by-byte
			// loop is what decides the result.
			if( source.Length != destination.Length ) 
				return false;
						
			for(int i = 0; i < source.Length; ++i ) {
				if( source[i] != destination[i] )
					return false;
			}
					
			return true;
		}
		
		/// <summary>
		/// Retrieves the byte array of a given object.
		/// </summary>
		byte[] ObjectToByteArray( object obj )
		{
			if(obj == null) {
				return new byte[0];
			}
			
			// Converts the value with Convert.ToInt64 and emits the eight bytes of that long in
			// the machine's byte order. The snapshot and the comparison both use this same method,
			// so they match.
			return BitConverter.GetBytes( Convert.ToInt64( obj ) );
		}
		
	#endregion	
	}
}
