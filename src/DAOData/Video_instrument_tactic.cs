/*
 * Maps one row of the SQLite table video_instrument_tactic onto an object that holds an integer
 * key and three integer columns, each with its own null flag. Every constructor first registers
 * all four fields as null along with their column names. It then leaves the object blank for an
 * insert, loads a row by id through Get, or copies a DataRow through Fill. Property setters mark
 * the object dirty and clear null flags. Save then runs an INSERT or an UPDATE depending on
 * _isUpdate, and Delete removes the row and returns the object to insert mode. Unless concurrency
 * is Ignore, a byte snapshot of the four values is taken on load and save and checked against a
 * fresh read before each update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

using DAOData;


namespace DAOData
{
	[System.SerializableAttribute()]
	public abstract class Video_instrument_tactic
	{
		#region Variables
		/// <summary>
		/// Row key; on insert it is taken from last_insert_rowid rather than from the property
		/// setter.
		/// </summary>
		private long _id;
		private long _id_instrument_family;
		private long _tecnica_num;
		private long _recording_order;
		/// <summary>
		/// Set by every public setter and by SetNull; cleared after a load, save or delete. Save
		/// does nothing while it is false.
		/// </summary>
		private bool _isDirty = false;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses UPDATE (true) or INSERT (false) in Save; set by the loading constructors and
		/// after an insert, cleared by Delete.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// Set by a non-empty field list or by Fill meeting a missing column; blocks Save(false).
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Key used in the UPDATE WHERE clause; it is refreshed to _id after every load and save.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so every constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		/// <summary>
		/// Snapshot of the four values as GetSerializedObject produced them at the last load or
		/// save; IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Stays Ignore unless a constructor taking ConcurrencyOptions overrides it; Ignore skips
		/// every snapshot and the out-of-sync check.
		/// </summary>
		private readonly DAO.Video_instrument_tactic.ConcurrencyOptions _concurrency = DAO.Video_instrument_tactic.ConcurrencyOptions.Ignore;
		#endregion
		
		#region Layer Generated Constants
		protected const string LayerGenTableName               = "video_instrument_tactic";
		protected const string LayerGenTableNameDelimited      = "[video_instrument_tactic]";
		private const string LayerGenFieldNames                = "[id_instrument_family],[recording_order],[tecnica_num]";
		private const string LayerGenValueNames                = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey              = "id";
		#endregion
		
		#region Constructors
		/// <summary>
		/// Builds an unsaved object: _isUpdate is false and every field is null, so Save inserts
		/// NULL for any property left unset and _oldPrimaryKeyValue starts at 0.
		/// </summary>
		protected Video_instrument_tactic()
		{
			_connectionString = ConnectionString;
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, true);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, "id_instrument_family");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, "tecnica_num");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, "recording_order");
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads every column of the row with this id; a missing row ends in an exception wrapping
		/// RowNotFoundException.
		/// </summary>
		protected Video_instrument_tactic(long id):this()
		{
			_isUpdate = true;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Video_instrument_tactic(long id, List<DAO.Video_instrument_tactic.Fields> fields):this()
		{
			_isUpdate = true;
			// A non-empty field list makes the object read-only, so Save(false) throws rather than
			// write unloaded columns as NULL.
			_isReadOnly = fields != null && fields.Count > 0; // If fields are specified then object is read only
			// Get selects [id] plus the listed columns; columns not selected are marked null.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Fill assigns through the property setters, which mark the object dirty, so the flag is
		/// cleared afterwards.
		/// </summary>
		protected Video_instrument_tactic(DataRow dr):this()
		{
			_isUpdate = true;
			_isReadOnly = false; // No fields are specified so object is NOT considered read only.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// The concurrency constructors repeat the parameterless constructor's registration instead
		/// of chaining to it. A field added to the class must therefore be registered in all of
		/// them, or IsNull and Fill will throw KeyNotFoundException.
		/// </summary>
		protected Video_instrument_tactic(DAO.Video_instrument_tactic.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_connectionString = ConnectionString;
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, true);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, "id_instrument_family");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, "tecnica_num");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, "recording_order");
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the id constructor, with a chosen concurrency mode; the mode is set before Get
		/// so that Get takes the snapshot.
		/// </summary>
		protected Video_instrument_tactic(long id, DAO.Video_instrument_tactic.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_connectionString = ConnectionString;
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, true);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, "id_instrument_family");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, "tecnica_num");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, "recording_order");
			Get(id);	
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the partial-field constructor, with a chosen concurrency mode set before
		/// loading.
		/// </summary>
		protected Video_instrument_tactic(long id, List<DAO.Video_instrument_tactic.Fields> fields, DAO.Video_instrument_tactic.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = fields != null && fields.Count > 0; // If fields are specified then object is read only	
			_connectionString = ConnectionString;
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, true);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, "id_instrument_family");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, "tecnica_num");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, "recording_order");
			Get(id, fields);		
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the DataRow constructor, with a concurrency mode set before Fill so that Fill
		/// takes the snapshot.
		/// </summary>
		protected Video_instrument_tactic(DataRow dr, DAO.Video_instrument_tactic.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false; // No fields are specified so object is NOT considered read only.
			_connectionString = ConnectionString;
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, true);
			_nullDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, true);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Id_instrument_family, "id_instrument_family");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Tecnica_num, "tecnica_num");
			_internalNameDictionary.Add(DAO.Video_instrument_tactic.Fields.Recording_order, "recording_order");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// The setter is protected and used only while loading. Because it marks the object dirty,
		/// loaders clear _isDirty afterwards.
		/// </summary>
		public virtual long Id
		{
			get {return _id;}
			protected set {_id = value; _isDirty = true;}
		}
		
		/// <summary>
		/// Any assignment, including 0, clears the null flag, so the value is written on the next
		/// Save.
		/// </summary>
		public virtual long Id_instrument_family
		{
			get {return _id_instrument_family;}
			set 
			{
				_id_instrument_family = value; 
				_isDirty = true;
				UnsetNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family);
			}	
		}
		public virtual long Tecnica_num
		{
			get {return _tecnica_num;}
			set 
			{
				_tecnica_num = value; 
				_isDirty = true;
				UnsetNull(DAO.Video_instrument_tactic.Fields.Tecnica_num);
			}	
		}
		public virtual long Recording_order
		{
			get {return _recording_order;}
			set 
			{
				_recording_order = value; 
				_isDirty = true;
				UnsetNull(DAO.Video_instrument_tactic.Fields.Recording_order);
			}	
		}
		#endregion
		
		#region Get By Helper Functions
		/// <summary>
		/// For each column, a column absent from the row's table makes the object read-only and
		/// sets the field null, DBNull sets it null, and any other value is unboxed as long. An
		/// unboxing cast throws InvalidCastException if the column holds a type other than Int64.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Id]] == System.DBNull.Value) SetNull(DAO.Video_instrument_tactic.Fields.Id);
				else
				{
					Id = (long)dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Id]];
					UnsetNull(DAO.Video_instrument_tactic.Fields.Id);
				}
			}
			else
			{
				// A DataRow lacking a column is treated like a partial field load, so Save(false)
				// will refuse to write.
				_isReadOnly = true;
				SetNull(DAO.Video_instrument_tactic.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Id_instrument_family], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Id_instrument_family]] == System.DBNull.Value) SetNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family);
				else
				{
					Id_instrument_family = (long)dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Id_instrument_family]];
					UnsetNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family);
			}
			if (HasField(_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Tecnica_num], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Tecnica_num]] == System.DBNull.Value) SetNull(DAO.Video_instrument_tactic.Fields.Tecnica_num);
				else
				{
					Tecnica_num = (long)dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Tecnica_num]];
					UnsetNull(DAO.Video_instrument_tactic.Fields.Tecnica_num);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video_instrument_tactic.Fields.Tecnica_num);
			}
			if (HasField(_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Recording_order], dr))
			{
				if (dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Recording_order]] == System.DBNull.Value) SetNull(DAO.Video_instrument_tactic.Fields.Recording_order);
				else
				{
					Recording_order = (long)dr[_internalNameDictionary[DAO.Video_instrument_tactic.Fields.Recording_order]];
					UnsetNull(DAO.Video_instrument_tactic.Fields.Recording_order);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Video_instrument_tactic.Fields.Recording_order);
			}
			
			// The snapshot is taken after all four values are set, so it reflects the row as read.
			if (_concurrency != DAO.Video_instrument_tactic.ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}
		
		/// <summary>
		/// Scans the reader's column names with case-sensitive ordinal comparison; this is needed
		/// because a partial SELECT returns only some columns.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for(int i=0; i<reader.FieldCount; i++)
			{
				if(string.Equals(reader.GetName(i), fieldName)) return true;
			}
			return false;
		}
		
		/// <summary>
		/// A DataRow answers through its table's column collection rather than by scanning names.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Builds the column list from the field enum. For example, fields [Tecnica_num] with id 5
		/// gives "SELECT [id],[tecnica_num] FROM [video_instrument_tactic] WHERE id=5", while null
		/// or an empty list gives SELECT *. [id] is always included because the read loop reads it
		/// without checking.
		/// </summary>
		protected void Get(long id,List<DAO.Video_instrument_tactic.Fields> fields)
		{
			string fieldString = "[id],";
			if(fields == null || fields.Count < 1) fieldString = "*";
			else
			{
				foreach(DAO.Video_instrument_tactic.Fields field in fields)
				{
					fieldString += "[" + _internalNameDictionary[field] + "],";
				}
				fieldString = fieldString.TrimEnd(',');
			}
			string sql = @"SELECT " + fieldString + @" FROM [video_instrument_tactic] WHERE " + LayerGenPrimaryKey + "=" + id;
			// Only the command is disposed here; the connection comes from SingletonConnection and
			// is left as it is.
			SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = myConnection;
				
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// A missing row is thrown inside the try, so callers receive it as the
						// InnerException of the wrapping Exception below.
						if (!reader.HasRows)
							throw  new DAO.RowNotFoundException("video_instrument_tactic: Could not find row with id of " + id);
						
						// The WHERE clause matches the primary key, so at most one row is
						// expected; if several came back, the last one would win.
						while (reader.Read())
						{
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Video_instrument_tactic.Fields.Id);
							// A column left out of a partial select is marked null, just like a
							// stored NULL.
							if (!HasField("id_instrument_family", reader) || reader.IsDBNull(reader.GetOrdinal("id_instrument_family"))) SetNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family);
							else 
							{
								Id_instrument_family = (long)reader["id_instrument_family"];
								UnsetNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family);
							}
							if (!HasField("tecnica_num", reader) || reader.IsDBNull(reader.GetOrdinal("tecnica_num"))) SetNull(DAO.Video_instrument_tactic.Fields.Tecnica_num);
							else 
							{
								Tecnica_num = (long)reader["tecnica_num"];
								UnsetNull(DAO.Video_instrument_tactic.Fields.Tecnica_num);
							}
							if (!HasField("recording_order", reader) || reader.IsDBNull(reader.GetOrdinal("recording_order"))) SetNull(DAO.Video_instrument_tactic.Fields.Recording_order);
							else 
							{
								Recording_order = (long)reader["recording_order"];
								UnsetNull(DAO.Video_instrument_tactic.Fields.Recording_order);
							}
						}	
						// Cleared after the loop because the setters used while reading marked the
						// object dirty.
						_isDirty = false;
						
						if (_concurrency != DAO.Video_instrument_tactic.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch(Exception e)
				{
					// Every failure, including a missing row, is rewrapped with the SQL text
					// attached.
					throw new Exception("SQL: " + cmd.CommandText,e);
				}
			}
		}
		
		private void Get(long id)
		{
			Get(id, null);
		}
		#endregion
		
		#region Get Helpers
		/// <summary>
		/// Field initializers fill both dictionaries before the constructors run. Add throws on a
		/// duplicate key, so each constructor registers each field exactly once.
		/// </summary>
		private readonly Dictionary<DAO.Video_instrument_tactic.Fields, bool> _nullDictionary = new Dictionary<DAO.Video_instrument_tactic.Fields, bool>();
		/// <summary>
		/// Maps the field enum to column names for Fill and Get.
		/// </summary>
		private readonly Dictionary<DAO.Video_instrument_tactic.Fields, string> _internalNameDictionary = new Dictionary<DAO.Video_instrument_tactic.Fields, string>();
		
		/// <summary>
		/// Does not mark the object dirty; the setters that call it already do.
		/// </summary>
		private void UnsetNull(DAO.Video_instrument_tactic.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		public void SetNull(DAO.Video_instrument_tactic.Fields field)
		{
			// Marking a field null makes the object dirty, so the next Save writes NULL for that
			// field.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Returns the flag the constructors registered; it throws KeyNotFoundException for a field
		/// never added.
		/// </summary>
		public bool IsNull(DAO.Video_instrument_tactic.Fields field)
		{
			return _nullDictionary[field];
		}
		#endregion

		/// <summary>
		/// Sets the three data columns to null so that a later insert writes NULL for any column
		/// not reassigned. The Id flag and the in-memory values stay as they are.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Video_instrument_tactic.Fields.Id_instrument_family] = true;
			_nullDictionary[DAO.Video_instrument_tactic.Fields.Tecnica_num] = true;
			_nullDictionary[DAO.Video_instrument_tactic.Fields.Recording_order] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		#region Delete
		/// <summary>
		/// Deletes by the current _id. Zero matching rows raises no error. Afterwards the object is
		/// in insert mode, so setting a property and calling Save inserts a new row with a new key.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [video_instrument_tactic] WHERE [id]=" + _id;
			SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = myConnection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
                try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText,e);
				}
			}
			
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion
		
		#region Save
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Save the record, but only if something has changed
		/// </summary>
		/// <param name="forceSave"> Force the save to happen even if the underlying object is considered clean</param>
		public void Save(bool forceSave)
		{
			if (!_isDirty) return;
			// Objects loaded with a partial field list are read-only, so their unloaded columns
			// cannot overwrite stored values with NULL.
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("video_instrument_tactic is in a read-only state because only partial fields have been loaded!");
			
			if (!_isUpdate)
			{
				SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = myConnection;
						cmd.CommandType = CommandType.Text;
						// ExecuteScalar returns the first column of the first result row, which is
						// the SELECT last_insert_rowid() output.
						cmd.CommandText = @"INSERT INTO [video_instrument_tactic] ([id_instrument_family],[recording_order],[tecnica_num]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
						// A null field is written as a database NULL, so a later load reads that
						// field back as null.
						cmd.Parameters.Add(IsNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family) ? new SqliteParameter("@val1", DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_instrument_family });
						cmd.Parameters.Add(IsNull(DAO.Video_instrument_tactic.Fields.Recording_order) ? new SqliteParameter("@val2", DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _recording_order });
						cmd.Parameters.Add(IsNull(DAO.Video_instrument_tactic.Fields.Tecnica_num) ? new SqliteParameter("@val3", DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _tecnica_num });
						
						object newID = cmd.ExecuteScalar();
						// SQLite returns the rowid as Int64, so it is unboxed directly.
						_id = (long)newID;

						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						// If using a concurrency filter then write new concurrency record
						if (_concurrency != DAO.Video_instrument_tactic.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Video_instrument_tactic(_id));
					}
					catch(Exception e)
					{
                        // A full-disk failure is matched by message text and handed to
                        // HandleDiskFullException, not rethrown, and after it the object stays
                        // dirty and unsaved.
                        if (e.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, e);
                        }
					}
				}
			}
			else
			{	
				SqliteConnection myConnection = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = myConnection;
					cmd.CommandType = CommandType.Text;
					// WHERE matches @val4, the key recorded at the last load or save, rather than
					// the current _id.
					cmd.CommandText = @"UPDATE [video_instrument_tactic] SET [id_instrument_family]=@val1,[recording_order]=@val2,[tecnica_num]=@val3 WHERE " + LayerGenPrimaryKey + "=@val4";
					cmd.Parameters.Add(IsNull(DAO.Video_instrument_tactic.Fields.Id_instrument_family) ? new SqliteParameter("@val1", DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_instrument_family });
					cmd.Parameters.Add(IsNull(DAO.Video_instrument_tactic.Fields.Recording_order) ? new SqliteParameter("@val2", DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _recording_order });
					cmd.Parameters.Add(IsNull(DAO.Video_instrument_tactic.Fields.Tecnica_num) ? new SqliteParameter("@val3", DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _tecnica_num });

					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
					
					// If using a concurrency filter then check concurrency for out of sync error
					if(_concurrency != DAO.Video_instrument_tactic.ConcurrencyOptions.Ignore && !IsDataEqual())
													throw new DAO.OutOfSyncException("video_instrument_tactic: Row is out of sync with database! Changes not written to database!");
					
					try
					{
						// An update that matches no row raises no error, and the object is still
						// marked clean below.
						cmd.ExecuteNonQuery();
						
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						// If using a concurrency filter then write new concurrency record
						if (_concurrency != DAO.Video_instrument_tactic.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Video_instrument_tactic(_id));
					}
					catch(Exception e)
					{
                        if (e.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, e);
                        }
					}
				}
			}
		}
		#endregion

		#region Get Row as Dataset
		internal static DataTable GetAll()
		{
			// Returns every row; callers can pass each DataRow to the DataRow constructor.
			return GetBySqlStatement("SELECT * FROM [video_instrument_tactic]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int count = 1;
			Dictionary<string, string> myParams = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first so the quotes disappear with the
					// placeholder; otherwise the next line would leave '@val1' as a literal
					// string.
					sql = sql.Replace("\'{" + i + "}\'", "@val" + count);
					sql = sql.Replace("{" + i + "}", "@val" + count);
					myParams.Add("@val" + count, (string)param);
					count++;
				}
				else
				{
					// IFormattable values use the invariant culture, so 1.5 is written as "1.5"
					// whatever the locale.
					sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				i++;
			}

			// A static method has no instance connection string, so it asks Universal directly.
			SqliteConnection myConnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = myConnection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> pair in myParams)
				{
					cmd.Parameters.AddWithValue(pair.Key, pair.Value);
				}

				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet myDataSet = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(myDataSet);

							if (myDataSet.Tables.Count > 0) return myDataSet.Tables[0];
						}
					}
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}

			// Reached only when the query fills no table.
			return null;
		}
		#endregion
		
		#region Concurrency Serialization
		/// <summary>
		/// Concatenates four 8-byte values in the order Id, Id_instrument_family, Tecnica_num,
		/// Recording_order, giving 32 bytes. Null flags are not included, so a null field and a
		/// field holding 0 produce the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Video_instrument_tactic cls)
		{
			byte[] byteArray1 = ObjectToByteArray(cls.Id);
			byte[] byteArray2 = ObjectToByteArray(cls.Id_instrument_family);
			byte[] byteArray3 = ObjectToByteArray(cls.Tecnica_num);
			byte[] byteArray4 = ObjectToByteArray(cls.Recording_order);
			byte[] byteArrayAll= new byte[byteArray1.Length + byteArray2.Length + byteArray3.Length + byteArray4.Length];
			System.Array.Copy(byteArray1, 0, byteArrayAll, 0, byteArray1.Length);
			System.Array.Copy(byteArray2, 0, byteArrayAll, byteArray1.Length, byteArray2.Length);
			System.Array.Copy(byteArray3, 0, byteArrayAll, byteArray1.Length + byteArray2.Length, byteArray3.Length);
			System.Array.Copy(byteArray4, 0, byteArrayAll, byteArray1.Length + byteArray2.Length + byteArray3.Length, byteArray4.Length);
			return byteArrayAll;
		}
		
		/// <summary>
		/// Loads the stored row by Id and compares its snapshot byte by byte with the one taken at
		/// the last load or save. A length mismatch or any differing byte returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Video_instrument_tactic lastData = new DAO.Video_instrument_tactic(this.Id);
			byte[] copyOfOriginalConcurrency = _concurrencyArray;
			byte[] copyOfCurrentData = GetSerializedObject(lastData);
			
			if(copyOfOriginalConcurrency.Length != copyOfCurrentData.Length)
				return false;
			
			for(int i = 0; i < copyOfOriginalConcurrency.Length; i++)
			{
				if(copyOfOriginalConcurrency[i] != copyOfCurrentData[i])
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Each value is converted to Int64 and laid out in machine byte order. For example, 5
		/// becomes 05 00 00 00 00 00 00 00 on a little-endian machine. Null gives an empty array,
		/// though every caller here passes a long.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj) 
		{
			if(obj == null)
				return new byte[0];
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}
		#endregion
	}
}
