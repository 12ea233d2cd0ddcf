using System;
using System.Collections.Generic;

using System.Data;

using Mono.Data.Sqlite;



namespace DAOData 
{
	/// <summary>
	/// The Video_adecuantion_hint class is a wrapper around the
	/// video_adecuantion_hint table.  This class allows for the 1-step creation, deletion,
	/// and manipulation of rows in the video_adecuantion_hint
	/// table.
	/// </summary>
     [Serializable]
    public abstract class Video_adecuantion_hint {
   	
		private long _id;
		private long _id_genre;
		private long _item_type;
		private long _id_channel;
		
		private bool _isDirty;
		private readonly string _connectionString;
		
		protected bool _isUpdate;
    	private bool _isReadOnly;
    	
		/* ----- Concurrency ----- */
		private byte[] _concurrencyArray;
		private readonly DAO.Video_adecuantion_hint.ConcurrencyOptions _concurrency;
		
    	/* ------ Table Name ----- */
		protected const string LayerGenTableName = "video_adecuantion_hint";
		protected const string LayerGenTableNameDelimited = "[video_adecuantion_hint]";
		
		private const string LayerGenFieldNames = 
			"[id_channel],[id_genre],[item_type]";
		
		private const string LayerGenValueNames = 
			"@val1,@val2,@val3";
		
		/* ------ Primary Key Info ------ */
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// null out dictionary for database write strategy (SQLITE)
		/// </summary>
		private readonly Dictionary<DAO.Video_adecuantion_hint.Fields, bool> _nullDictionary = new Dictionary<DAO.Video_adecuantion_hint.Fields, bool>() { 
								
								{DAO.Video_adecuantion_hint.Fields.Id, true},
		
								{DAO.Video_adecuantion_hint.Fields.Id_genre, true},
		
								{DAO.Video_adecuantion_hint.Fields.Item_type, true},
		
								{DAO.Video_adecuantion_hint.Fields.Id_channel, true}} ;
		
	   	/// <summary>
		/// An private dictionary that is used construct generically accessable objects
		/// </summary>
		private readonly Dictionary<DAO.Video_adecuantion_hint.Fields,string> _internalNameDictionary = new Dictionary<DAO.Video_adecuantion_hint.Fields,string>() { 
									{DAO.Video_adecuantion_hint.Fields.Id,							LayerGenPrimaryKey},
		
									{DAO.Video_adecuantion_hint.Fields.Id_genre,							"id_genre"},
		
									{DAO.Video_adecuantion_hint.Fields.Item_type,							"item_type"},
		
									{DAO.Video_adecuantion_hint.Fields.Id_channel,							"id_channel"}} ;
		
		private long _oldPrimaryKeyValue;
		
		/// <summary>
		/// Field initializers run before constructor bodies, so this value is ready when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

   		/// <summary>
		/// The base constructor for the Video_adecuantion_hint object.
		/// </summary>
		protected Video_adecuantion_hint() {
			_concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;
        	_isUpdate = false;
			_isDirty = false;
    		_isReadOnly = false;
			_connectionString = ConnectionString;
			// New objects keep key 0 until the insert assigns one.
			_oldPrimaryKeyValue = _id;
		}

   		/// <summary>
		/// Constructor accepting a primary key id column 
		/// </summary>
		protected Video_adecuantion_hint(long id) {
			_concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;
        	_isUpdate = true;
			_isDirty = false;
    		_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

   		/// <summary>
		/// Constructor accepting the fields for read and an primary key id column
		/// </summary>
		protected Video_adecuantion_hint(long id ,List<DAO.Video_adecuantion_hint.Fields> fields) {
			_concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;
        	_isUpdate = true;
			_isDirty = false;
    		// Loading only some columns makes the object read-only until Save is called with
    		// forceSave.
    		_isReadOnly = fields!=null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

   		/// <summary>
		/// Constructor accepting an already instantiated DataRow
		/// </summary>
		protected Video_adecuantion_hint(DataRow dr) {
			_concurrency = DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore;
        	_isUpdate = true;
    		_isReadOnly = false;
			_connectionString = ConnectionString;
			
			// Fill object from pre-instantiated dr
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
   		/// <summary>
		/// The base constructor for the Video_adecuantion_hint object with ConcurrencyOption constructor
		/// </summary>
		protected Video_adecuantion_hint(DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
        	_isUpdate = false;
			_isDirty = false;
    		_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}

   		/// <summary>
		/// Constructor accepting a primary key id column and ConcurrencyOption constructor
		/// </summary>
		protected Video_adecuantion_hint(long id , DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
        	_isUpdate = true;
			_isDirty = false;
    		_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

   		/// <summary>
		/// Constructor accepting the fields for read and an primary key id column and ConcurrencyOption constructor
		/// </summary>
		protected Video_adecuantion_hint(long id , List<DAO.Video_adecuantion_hint.Fields> fields , DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
        	_isUpdate = true;
			_isDirty = false;
    		_isReadOnly = fields!=null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

   		/// <summary>
		/// Constructor accepting an already instantiated DataRow and ConcurrencyOption constructor
		/// </summary>
		protected Video_adecuantion_hint(DataRow  dr , DAO.Video_adecuantion_hint.ConcurrencyOptions concurrency ) {
			_concurrency = concurrency;
        	_isUpdate = true;
    		_isReadOnly = false;
			_connectionString = ConnectionString;
			
			// Fill object from pre-instantiated dr
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}


    	/// <summary>
		/// Gets 'id'. This is the primary key of ' video_adecuantion_hint '.  
		/// </summary>
		/// <returns>A long representing 'id'</returns>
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

    	public virtual long Id_genre 
		{
			get
			{
				return _id_genre;
			}
			set
			{
				_id_genre = value;
				_isDirty = true;
			UnsetNull(DAO.Video_adecuantion_hint.Fields.Id_genre); 

			}
		}

    	public virtual long Item_type 
		{
			get
			{
				return _item_type;
			}
			set
			{
				_item_type = value;
				_isDirty = true;
			UnsetNull(DAO.Video_adecuantion_hint.Fields.Item_type); 

			}
		}

    	public virtual long Id_channel 
		{
			get
			{
				return _id_channel;
			}
			set
			{
				_id_channel = value;
				_isDirty = true;
			UnsetNull(DAO.Video_adecuantion_hint.Fields.Id_channel); 

			}
		}

    	/// <summary>
		/// Fills the object with values from the passed DataRow
		/// </summary>
		/// <param name="dr"></param>
		protected void Fill(DataRow dr)
		{
    			// Any column missing from the DataRow makes the object read-only. Save then
    			// refuses to write, so absent data cannot overwrite stored values.
    			if(HasField(_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id], dr)) 
    			{
    					if (dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id]] == DBNull.Value) SetNull(DAO.Video_adecuantion_hint.Fields.Id);
    					else {
    						Id = (long) dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id]];
    						UnsetNull(DAO.Video_adecuantion_hint.Fields.Id);
    					}

			}
			else 
			{
				_isReadOnly = true;
				SetNull(DAO.Video_adecuantion_hint.Fields.Id);
			}

    			if(HasField(_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id_genre], dr)) 
    			{
    					if (dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id_genre]] == DBNull.Value) SetNull(DAO.Video_adecuantion_hint.Fields.Id_genre);
    					else {
    						Id_genre = (long) dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id_genre]];
    						UnsetNull(DAO.Video_adecuantion_hint.Fields.Id_genre);
    					}

			}
			else 
			{
				_isReadOnly = true;
				SetNull(DAO.Video_adecuantion_hint.Fields.Id_genre);
			}

    			if(HasField(_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Item_type], dr)) 
    			{
    					if (dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Item_type]] == DBNull.Value) SetNull(DAO.Video_adecuantion_hint.Fields.Item_type);
    					else {
    						Item_type = (long) dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Item_type]];
    						UnsetNull(DAO.Video_adecuantion_hint.Fields.Item_type);
    					}

			}
			else 
			{
				_isReadOnly = true;
				SetNull(DAO.Video_adecuantion_hint.Fields.Item_type);
			}

    			if(HasField(_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id_channel], dr)) 
    			{
    					if (dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id_channel]] == DBNull.Value) SetNull(DAO.Video_adecuantion_hint.Fields.Id_channel);
    					else {
    						Id_channel = (long) dr[_internalNameDictionary[DAO.Video_adecuantion_hint.Fields.Id_channel]];
    						UnsetNull(DAO.Video_adecuantion_hint.Fields.Id_channel);
    					}

			}
			else 
			{
				_isReadOnly = true;
				SetNull(DAO.Video_adecuantion_hint.Fields.Id_channel);
			}

			// The concurrency snapshot is taken here because the DataRow constructors never call
			// Get.
			if (_concurrency != DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore )
				_concurrencyArray = GetSerializedObject( this );
		}

		protected bool HasField( string fieldName, SqliteDataReader reader ) {
			for ( int i = 0; i < reader.FieldCount; i ++ ) {
				if ( reader.GetName( i ) == fieldName ) {
					return true;
				}
			}

			return false;
		}
		
		protected bool HasField(string fieldName, DataRow row) {
			return (row.Table.Columns.Contains(fieldName));
		}
        /// <summary>
		/// Retreives a single row from the database, setting the fields in this object
		/// </summary>
    	protected void Get(long id, List<DAO.Video_adecuantion_hint.Fields> fields) {	
			
			string fieldsString;
			// The id column is always selected first, because the read loop casts reader["id"] and
			// would fail if it were missing.
			if(fields != null && fields.Count > 0) {
				fieldsString ="[id],";
				foreach(DAO.Video_adecuantion_hint.Fields field in fields) {
					fieldsString += "[" + _internalNameDictionary[field] + "],";
				}
				fieldsString = fieldsString.TrimEnd(',');
			}
			else
				fieldsString = "*";
						
	    	// id is a long, so building the SQL with concatenation here cannot inject text.
	    	string sql = "SELECT " + fieldsString + " FROM [video_adecuantion_hint] WHERE id=" + id;
	  
      		SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
      		using(SqliteCommand command = new SqliteCommand()) {
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = conn;
			
				try {
                    using(SqliteDataReader reader = command.ExecuteReader()) {

                        // A missing id throws RowNotFoundException. The catch below wraps it in a
                        // plain Exception, so callers see it as the inner exception.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("video_adecuantion_hint: Could not find row with id of " + id);

                        while (reader.Read()) {
                            // Assigning through the setters marks the object dirty, so Get
                            // resets _isDirty after the loop.
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Video_adecuantion_hint.Fields.Id);

                            // Columns left out of a partial SELECT are marked null, the same as
                            // stored NULLs.
                            if (!HasField("id_genre", reader) || reader.IsDBNull(reader.GetOrdinal("id_genre")))
                                SetNull(DAO.Video_adecuantion_hint.Fields.Id_genre);
                            else {
                                Id_genre = (long)reader["id_genre"];
                                UnsetNull(DAO.Video_adecuantion_hint.Fields.Id_genre);
                            }

                            if (!HasField("item_type", reader) || reader.IsDBNull(reader.GetOrdinal("item_type")))
                                SetNull(DAO.Video_adecuantion_hint.Fields.Item_type);
                            else {
                                Item_type = (long)reader["item_type"];
                                UnsetNull(DAO.Video_adecuantion_hint.Fields.Item_type);
                            }

                            if (!HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
                                SetNull(DAO.Video_adecuantion_hint.Fields.Id_channel);
                            else {
                                Id_channel = (long)reader["id_channel"];
                                UnsetNull(DAO.Video_adecuantion_hint.Fields.Id_channel);
                            }
                        }
                        _isDirty = false;

                        // The snapshot is taken only after every field is assigned, so it matches
                        // the row as loaded.
                        if (_concurrency != DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject( this );
                    }
				}
				catch (Exception e) {
					throw new Exception("SQL: " + command.CommandText, e);
				}
      		}
		}

		/// <summary>
		/// A simple private getter that can be called by the constructors
		/// </summary>
		/// <param name="id"></param>
		private void Get(long id) {
			Get(id,(List<DAO.Video_adecuantion_hint.Fields>)null);
		}

		/// <summary>
		/// Sets a field to be checked for NULL when saving it to the database
		/// </summary>
		/// <param name="field"></param>
		private void UnsetNull(DAO.Video_adecuantion_hint.Fields field) {
			// Clearing the null flag alone does not mark the object dirty. The setters that call
			// this mark it dirty themselves.
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Sets a field to be saved as NULL into the database, regardless of the value passed in.
		/// By default, all fields are ready to be written as their primitive value.  However, the
		/// database might require that some be saved as NULL - specifically when foreign-keys
		/// are involved, setting the foreign key to '0' should not be done.  This method provides
		/// that capability.  Think of it as an override that sets a field to NULL regardless of
		/// what it's value is.
		/// </summary>
		/// <param name="field"></param>
		public void SetNull(DAO.Video_adecuantion_hint.Fields field) {
			// Flagging a field null is treated as a change, so it makes Save write.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Returns a boolean value telling you if a field is NULL in the database.
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public bool IsNull(DAO.Video_adecuantion_hint.Fields field) {
			// Every Fields value is seeded in the dictionary, so the lookup cannot miss for known
			// fields.
			return _nullDictionary[field];
		}

		/// <summary>
		/// This method resets the values of the object back to their defaults.
		/// Identifies the object as new, sets various flags, and will cause a write
		/// to the database to perform an INSERT operation only.
		/// </summary>
		private void ResetToDefault () {
			_nullDictionary[DAO.Video_adecuantion_hint.Fields.Id_genre] = true;

			_nullDictionary[DAO.Video_adecuantion_hint.Fields.Item_type] = true;

			_nullDictionary[DAO.Video_adecuantion_hint.Fields.Id_channel] = true;

			_oldPrimaryKeyValue = _id;
		}	


		/// <summary>
		/// Deletes the row associated with this class instance from the database
		/// </summary>
		public void Delete() {
			// The delete uses the current _id, not _oldPrimaryKeyValue.
			string sql = "DELETE FROM [video_adecuantion_hint] WHERE [id]=" + _id;
      		
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
      		using(SqliteCommand command = new SqliteCommand()) {
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
			
				try {
					command.ExecuteNonQuery();
				}
				catch (Exception e) {
					throw new Exception("SQL: " + command.CommandText, e);
				}
      		}
		
			// After a delete the object counts as new, so the next Save inserts a fresh row with a
			// new key. The field values stay, but all non-key fields are flagged null.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// A wrapper for the Save(bool forceSave) method. This method assumes that
		/// the primary-key for this object is of type long(int64) and is set to auto-increment
		/// or have no default value.
		/// </summary>
		public void Save() {
			Save(false);
		}

		/// <summary>
		/// Performs a database save operation.
		/// </summary>
		/// <param name="forceSave"></param>
		public void Save(bool forceSave) {
      		// A clean object returns without touching the database. That includes a new object
      		// whose fields were never set.
      		if (!_isDirty) return; 
			// A partially loaded object would write its unloaded columns as NULL or 0 and
			// overwrite stored data, so saving it needs forceSave.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("video_adecuantion_hint is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate) //Insert
			{
      			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
      			using(SqliteCommand command = new SqliteCommand()) {
					try {
						command.Connection = conn;
						command.CommandType = CommandType.Text;
						// Both statements run in one command. ExecuteScalar returns the first
						// column of the first row, which is the new rowid, so the generated key
						// comes back without a second round trip.
						command.CommandText =  "INSERT INTO [video_adecuantion_hint] ([id_channel],[id_genre],[item_type]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
						
						// A field flagged null is written as DBNull whatever its value is. This
						// keeps a foreign key from being written as 0 when it was never set.
						command.Parameters.Add(IsNull(DAO.Video_adecuantion_hint.Fields.Id_channel)  ? new SqliteParameter("@val1",System.Data.DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1",System.Data.DbType.Int64){Value=_id_channel});
						
						command.Parameters.Add(IsNull(DAO.Video_adecuantion_hint.Fields.Id_genre)  ? new SqliteParameter("@val2",System.Data.DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2",System.Data.DbType.Int64){Value=_id_genre});
						
						command.Parameters.Add(IsNull(DAO.Video_adecuantion_hint.Fields.Item_type)  ? new SqliteParameter("@val3",System.Data.DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3",System.Data.DbType.Int64){Value=_item_type});

						object obj = command.ExecuteScalar();
							// The new key is written to the backing field, not through the Id
							// setter, so it does not mark the object dirty again.
							_id = (long)((long) obj);
						_oldPrimaryKeyValue = _id;


        				
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject( new DAO.Video_adecuantion_hint(_id) );
					}
					catch (Exception e) {
						// Only the storage-full error is routed to the disk-full handler, and then
						// no exception is rethrown, so Save returns with _isDirty still true.
						if (e.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
       					}
						else
						throw new Exception("SQL: " + command.CommandText, e);
					}
      			}
      		}
			else // UPDATE
			{	
      			
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
      			using(SqliteCommand command = new SqliteCommand()) {
					command.Connection = conn;
					command.CommandType = CommandType.Text;
					command.CommandText = "UPDATE [video_adecuantion_hint] SET [id_channel]=@val1,[id_genre]=@val2,[item_type]=@val3 WHERE id=@val4";
				
					command.Parameters.Add(IsNull(DAO.Video_adecuantion_hint.Fields.Id_channel)  ? new SqliteParameter("@val1",System.Data.DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1",System.Data.DbType.Int64){Value=_id_channel});
					
					command.Parameters.Add(IsNull(DAO.Video_adecuantion_hint.Fields.Id_genre)  ? new SqliteParameter("@val2",System.Data.DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2",System.Data.DbType.Int64){Value=_id_genre});
					
					command.Parameters.Add(IsNull(DAO.Video_adecuantion_hint.Fields.Item_type)  ? new SqliteParameter("@val3",System.Data.DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3",System.Data.DbType.Int64){Value=_item_type});

					// The WHERE clause uses the key captured at load time, not the current _id, so
					// the row that was loaded is the one that gets updated.
					command.Parameters.AddWithValue("@val4",_oldPrimaryKeyValue);

					// The staleness check runs before the UPDATE executes, so a stale row throws
					// and nothing is written. It costs one extra SELECT per save when concurrency
					// is enabled.
					if (_concurrency != DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore)
						if(!IsDataEqual())
							throw new DAO.OutOfSyncException("video_adecuantion_hint: Row is out of sync with database! Changes not written to database!");

					try {
						command.ExecuteNonQuery();

						// After a successful write the current key becomes the key used by the
						// next UPDATE.
						_oldPrimaryKeyValue = _id;

        			

						_isUpdate = true;
						_isDirty = false;
					
						if (_concurrency != DAO.Video_adecuantion_hint.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject( new DAO.Video_adecuantion_hint(_id) );
					}
					catch (Exception e) {
						if (e.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
       					}
						else
						throw new Exception("SQL: " + command.CommandText, e);
					}
      			}
      		}			
		}
		
		/// <summary>
		/// Retrieves all rows of the video_adecuantion_hint table.
		/// </summary>
		/// <returns>DataTable</returns>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [video_adecuantion_hint]");
		}




       	/// <summary>
		/// Retreives rows from the database using the passed SQL statement
		/// </summary>
		/// <returns>DataTable</returns>
    	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			int paramNum = 0;
			int sqlNum = 1;
			Dictionary<string,object> paramsDictionary = new Dictionary<string, object>();
			foreach(object param in sqlParams) {
				// The quoted form '{n}' is replaced first, so the quotes are dropped and the value
				// is sent as a parameter rather than a string literal. For example, "WHERE
				// id='{0}'" with one argument becomes "WHERE id=@val1".
				sql = sql.Replace("'{" + paramNum + "}'","@val" + sqlNum);
				sql = sql.Replace("{" + paramNum + "}",  "@val" + sqlNum);
				paramsDictionary.Add("@val" + sqlNum, param);
				sqlNum++;
				paramNum++;
			}
			
      		SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
      		using(SqliteCommand command = new SqliteCommand()) {	
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;

    			foreach(KeyValuePair<string,object> paramPair in paramsDictionary) {
					command.Parameters.AddWithValue(paramPair.Key,paramPair.Value);
				}

				try {
                    using(SqliteDataAdapter adapter = new SqliteDataAdapter()) {
                        using(DataSet dataSet = new DataSet()) {
                            adapter.SelectCommand = command;

                            adapter.Fill(dataSet);
                            // Only the first result table is returned. If the statement yields no
                            // table the method returns null, so callers must check for it.
                            if (dataSet.Tables.Count > 0) return dataSet.Tables[0];
                        }
                    }
				}
				catch (Exception e) {
					throw new Exception("SQL: " + command.CommandText, e);
				}
      		}
      		return null;
		}
		
		/// <summary>
		/// Builds a comparable snapshot by joining the raw bytes of each field in a fixed order:
		/// id, id_genre, item_type, id_channel. Each long gives 8 bytes, so a full snapshot is 32
		/// bytes, with id at offsets 0 to 7 and id_channel at 24 to 31.
		/// </summary>
		private byte[] GetSerializedObject( Video_adecuantion_hint cls ) {
   			byte[] id = ObjectToByteArray( cls.Id ); 
			byte[] id_genre = ObjectToByteArray( cls.Id_genre ); 
			byte[] item_type = ObjectToByteArray( cls.Item_type ); 
			byte[] id_channel = ObjectToByteArray( cls.Id_channel ); 

	
			byte[] serializedObjectArray = new byte[ id.Length + id_genre.Length + item_type.Length + id_channel.Length + 0]; 			Array.Copy( id, 0 , serializedObjectArray, 0, id.Length ); 
			Array.Copy( id_genre, 0 , serializedObjectArray, id.Length, id_genre.Length ); 
			Array.Copy( item_type, 0 , serializedObjectArray, id.Length + id_genre.Length, item_type.Length ); 
			Array.Copy( id_channel, 0 , serializedObjectArray, id.Length + id_genre.Length + item_type.Length, id_channel.Length ); 

	
			return serializedObjectArray;
		} 

		/// <summary>
		/// Loads the stored row again by the current Id and compares its byte snapshot with the one
		/// taken at the last load or save. Any length or byte mismatch means the stored row
		/// changed, and Save then throws OutOfSyncException instead of writing.
		/// </summary>
		protected bool IsDataEqual() {
			DAO.Video_adecuantion_hint currentDO = new  DAO.Video_adecuantion_hint(Id);
			// The snapshot is only assigned when concurrency is not Ignore, so this method relies
			// on Save calling it under that same condition; otherwise the array is still null
			// here.
			byte[] serializedCurrentDO = _concurrencyArray;
			byte[] serializedPreviousDO = GetSerializedObject( currentDO );

			if (serializedCurrentDO.Length != serializedPreviousDO.Length) return false;

			for ( int i = 0; i < serializedCurrentDO.Length; i ++ ) {
				if ( serializedCurrentDO[i] != serializedPreviousDO[i] ) {
					return false;				
				}
			}

			return true;
		} 

		/// <summary>
		/// Longs are converted with BitConverter, so they use the machine byte order. Other values
		/// fall back to their UTF8 text, and null becomes an empty array, so null and an empty
		/// string give the same bytes.
		/// </summary>
		private byte[] ObjectToByteArray( object obj ) {
			if( obj == null ) {
				return new byte[0];
			}
			if( obj is long ) {
				return BitConverter.GetBytes( (long) obj );
			}
			return System.Text.Encoding.UTF8.GetBytes( obj.ToString() );
		}
	}
} // end namespace
