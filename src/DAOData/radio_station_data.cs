/*
 * Maps one row of the radio_station_data SQLite table onto an abstract object with one property
 * per column, and loads, inserts, updates and deletes that row through a connection obtained from
 * SingletonConnection. Constructors either start an unsaved object or load a row through Get (by
 * id, optionally only some columns) or Fill (from a DataRow); both record per-column null flags in
 * _nullDictionary and leave _isDirty false. Property setters mark the object dirty, and Save then
 * picks INSERT or UPDATE from _isUpdate. When a concurrency option other than Ignore is chosen, a
 * byte snapshot of the loaded values is kept and compared with a fresh read of the row before each
 * UPDATE.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Radio_station_data.Fields;
using ConcurrencyOptions = DAO.Radio_station_data.ConcurrencyOptions;

// The primary class that is responsible for retrieving and saving radio_station_data
// objects. It is important to keep track of the _isDirty field, because it must be set
// to true when new values are set to private fields that correspond to table
// columns. It must also be explicitly set to false once the value in the private
// variables is saved. 
//
// If the table name, field names, value names, or primary key are changed these fields must be updated:
//		LayerGenFieldNames
// 		LayerGenTableName
// 		LayerGenValueNames
//		LayerGenPrimaryKey


namespace DAOData {
 
	[Serializable]
	public abstract class Radio_station_data
	{
		#region Fields

		/// <summary>
		/// Read from Universal once per instance; every constructor copies it into
		/// _connectionString, which Get, Delete and Save pass to SingletonConnection.
		/// </summary>
		private readonly string             ConnectionString = Universal.GetConnectionString();
		private long                        _id;
		private string                      _name;
		private string                      _genres;
		private long                        _update_frequency;
		private float                       _launch_date;
		private string                      _image;
		private float                       _value;
		private float                       _limit_songs;
		/// <summary>
		/// Set by every property setter and by SetNull. Save returns at once while it is false, so
		/// a new object whose properties were never set is not inserted.
		/// </summary>
		private bool                        _isDirty;
		private readonly string             _connectionString;
		/// <summary>
		/// False means Save inserts a new row; true means it updates the row keyed by
		/// _oldPrimaryKeyValue. Loading constructors and a successful insert set it to true, and
		/// Delete sets it back to false.
		/// </summary>
		protected bool                      _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, either through a non-empty field list or a
		/// DataRow lacking a column; Save then throws unless forceSave is passed.
		/// </summary>
		private bool                        _isReadOnly;
		/// <summary>
		/// Snapshot built by GetSerializedObject from the values as last loaded or saved;
		/// IsDataEqual compares it with a fresh read of the row. It is only filled when
		/// _concurrency is not Ignore.
		/// </summary>
		private byte[]                      _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;


		// Don't forget that if the PrimaryKey is not an identity, that
		// the PrimaryKey for the new row MUST be set before Save() is called.
		protected const string LayerGenTableName = "radio_station_data";
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[genres],[image],[launch_date],[limit_songs],[name],[update_frequency],[value]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Every column starts flagged as null; a setter or a successful load clears the flag. Save
		/// writes DBNull for any column still flagged, whatever its private field holds.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
		{
			{Fields.Id, true},
			{Fields.Name, true},
			{Fields.Genres, true},
			{Fields.Update_frequency, true},
			{Fields.Launch_date, true},
			{Fields.Image, true},
			{Fields.Value, true},
			{Fields.Limit_songs, true},
		};

		/// <summary>
		/// Maps each Fields value to its column name; Fill and Get use it to find columns, and Get
		/// builds its SELECT list from it.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>
		{
			{Fields.Id, LayerGenPrimaryKey},
			{Fields.Name, "name"},
			{Fields.Genres, "genres"},
			{Fields.Update_frequency, "update_frequency"},
			{Fields.Launch_date, "launch_date"},
			{Fields.Image, "image"},
			{Fields.Value, "value"},
			{Fields.Limit_songs, "limit_songs"},
		};

		#endregion

		/// <summary>
		/// Key used in the UPDATE WHERE clause, so the update targets the row as it was loaded or
		/// last saved. It is copied from _id after each load, insert and update.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#region Constructors

		/// <summary>
		/// Starts an unsaved object: _id is still 0 here, every column is flagged null, and the
		/// first Save inserts.
		/// </summary>
		protected Radio_station_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Loads the row with all columns. If no row has this id, Get throws and the constructor
		/// fails. _oldPrimaryKeyValue is taken after Get so it holds the loaded key.
		/// </summary>
		protected Radio_station_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// A non-empty field list marks the object read-only even if it names every column, because
		/// Get then selects only the listed ones. A null or empty list loads all columns and leaves
		/// the object writable.
		/// </summary>
		protected Radio_station_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fill marks the object read-only when the row's table lacks any of the columns.
		/// </summary>
		protected Radio_station_data(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);
			_isDirty = false; // Will be set to true by the Fill method
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Like the parameterless constructor, but keeps the chosen concurrency option. No snapshot
		/// exists until the first insert takes one.
		/// </summary>
		protected Radio_station_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_oldPrimaryKeyValue = _id;
		}

		protected Radio_station_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Radio_station_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Radio_station_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);
			_isDirty = false; // Will be set to true by the Fill method
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter is protected, so only this class and derived classes change the key, which
		/// happens while loading. It leaves the null flag alone; the loading code clears it.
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
		/// Assigning null flags the column null, so Save writes NULL; any other value clears the
		/// flag. Every assignment marks the object dirty, even when the value is unchanged.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				_isDirty = true;
				if (value == null)
					SetNull(Fields.Name);
				else
					UnsetNull(Fields.Name);
			}
		}

		public virtual string Genres
		{
			get { return _genres; }
			set
			{
				_genres = value;
				_isDirty = true;
				if (value == null)
					SetNull(Fields.Genres);
				else
					UnsetNull(Fields.Genres);
			}
		}

		/// <summary>
		/// A value-typed property can't hold null, so assigning always clears the flag; only
		/// SetNull(Fields.Update_frequency) makes Save write NULL here. The float properties below
		/// work the same way.
		/// </summary>
		public virtual long Update_frequency
		{
			get { return _update_frequency; }
			set
			{
				_update_frequency = value;
				_isDirty = true;
				UnsetNull(Fields.Update_frequency);
			}
		}

		public virtual float Launch_date
		{
			get { return _launch_date; }
			set
			{
				_launch_date = value;
				_isDirty = true;
				UnsetNull(Fields.Launch_date);
			}
		}

		public virtual string Image
		{
			get { return _image; }
			set
			{
				_image = value;
				_isDirty = true;
				if (value == null)
					SetNull(Fields.Image);
				else
					UnsetNull(Fields.Image);
			}
		}

		public virtual float Value
		{
			get { return _value; }
			set
			{
				_value = value;
				_isDirty = true;
				UnsetNull(Fields.Value);
			}
		}

		public virtual float Limit_songs
		{
			get { return _limit_songs; }
			set
			{
				_limit_songs = value;
				_isDirty = true;
				UnsetNull(Fields.Limit_songs);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Copies each column present in the row into its property. Because it goes through the
		/// setters, _isDirty ends up true and the constructors reset it. A DBNull column only sets
		/// the null flag and leaves the private field at its earlier value. The three float columns
		/// go through Convert.ToSingle, so a double stored by SQLite becomes a float. The id, name,
		/// genres, image and update_frequency columns are unboxed by cast and must hold exactly a
		/// long or a string.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// Fill Primary Key
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing column can't be written back without storing NULL over it, hence
				// read-only.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					Name = (string) dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}

			if (HasField(_internalNameDictionary[Fields.Genres], dr))
			{
				if (dr[_internalNameDictionary[Fields.Genres]] == DBNull.Value)
				{
					SetNull(Fields.Genres);
				}
				else
				{
					Genres = (string) dr[_internalNameDictionary[Fields.Genres]];
					UnsetNull(Fields.Genres);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Genres);
			}

			if (HasField(_internalNameDictionary[Fields.Update_frequency], dr))
			{
				if (dr[_internalNameDictionary[Fields.Update_frequency]] == DBNull.Value)
				{
					SetNull(Fields.Update_frequency);
				}
				else
				{
					Update_frequency = (long) dr[_internalNameDictionary[Fields.Update_frequency]];
					UnsetNull(Fields.Update_frequency);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Update_frequency);
			}

			if (HasField(_internalNameDictionary[Fields.Launch_date], dr))
			{
				if (dr[_internalNameDictionary[Fields.Launch_date]] == DBNull.Value)
				{
					SetNull(Fields.Launch_date);
				}
				else
				{
					Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}

			if (HasField(_internalNameDictionary[Fields.Image], dr))
			{
				if (dr[_internalNameDictionary[Fields.Image]] == DBNull.Value)
				{
					SetNull(Fields.Image);
				}
				else
				{
					Image = (string) dr[_internalNameDictionary[Fields.Image]];
					UnsetNull(Fields.Image);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Image);
			}

			if (HasField(_internalNameDictionary[Fields.Value], dr))
			{
				if (dr[_internalNameDictionary[Fields.Value]] == DBNull.Value)
				{
					SetNull(Fields.Value);
				}
				else
				{
					Value = Convert.ToSingle(dr[_internalNameDictionary[Fields.Value]]);
					UnsetNull(Fields.Value);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Value);
			}

			if (HasField(_internalNameDictionary[Fields.Limit_songs], dr))
			{
				if (dr[_internalNameDictionary[Fields.Limit_songs]] == DBNull.Value)
				{
					SetNull(Fields.Limit_songs);
				}
				else
				{
					Limit_songs = Convert.ToSingle(dr[_internalNameDictionary[Fields.Limit_songs]]);
					UnsetNull(Fields.Limit_songs);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Limit_songs);
			}

			// Set the concurrency object
			if (_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}

		/// <summary>
		/// Scans the reader's column names with exact string comparison. Get needs it because a
		/// partial SELECT returns only some columns.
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
		/// Looks at the table's schema, not the row's values, so a column holding DBNull still
		/// counts as present.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		// This version gets specific fields instead of entire rows
		protected void Get(long id, List<Fields> fields)
		{
			// Example: fields {Name, Value} give "[id],[name],[value]" once the trailing comma is
			// trimmed; a null or empty list gives "*".
			string fieldList = "[id],"; // Always include the primary key
			if (fields == null || fields.Count < 1)
			{
				fieldList = "*"; // Explicitly include all the fields instead of pulling them out one by one
			}
			else
			{
				foreach (Fields field in fields)
				{
					fieldList = fieldList + "[" + _internalNameDictionary[field] + "],";
				}
				fieldList = fieldList.TrimEnd(',');
			}

			string sql = "SELECT " + fieldList + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;

			// Get a connection to the database
			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);

			// Create the Command and Parameter objects.
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = connection;

				try
				{
					// Execute the command
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// Thrown inside the try, so callers receive it as the inner exception of
						// the Exception built in the catch below.
						if (!reader.HasRows)
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);

						// Each row read overwrites the properties, so if several rows came back,
						// the last one would remain.
						while (reader.Read())
						{
							// Assign values from the data reader to the Radio_station_data instance
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// A column absent from a partial SELECT is handled like a NULL value:
							// only the flag is set, and the private field keeps what it held.
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
								SetNull(Fields.Name);
							else
							{
								Name = (string) reader["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("genres", reader) || reader.IsDBNull(reader.GetOrdinal("genres")))
								SetNull(Fields.Genres);
							else
							{
								Genres = (string) reader["genres"];
								UnsetNull(Fields.Genres);
							}
							if (!HasField("update_frequency", reader) || reader.IsDBNull(reader.GetOrdinal("update_frequency")))
								SetNull(Fields.Update_frequency);
							else
							{
								Update_frequency = (long) reader["update_frequency"];
								UnsetNull(Fields.Update_frequency);
							}
							if (!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date")))
								SetNull(Fields.Launch_date);
							else
							{
								// These use Convert.ToSingle, as Fill does, so any numeric boxed
								// type is accepted.
								Launch_date = Convert.ToSingle(reader["launch_date"]);
								UnsetNull(Fields.Launch_date);
							}
							if (!HasField("image", reader) || reader.IsDBNull(reader.GetOrdinal("image")))
								SetNull(Fields.Image);
							else
							{
								Image = (string) reader["image"];
								UnsetNull(Fields.Image);
							}
							if (!HasField("value", reader) || reader.IsDBNull(reader.GetOrdinal("value")))
								SetNull(Fields.Value);
							else
							{
								Value = Convert.ToSingle(reader["value"]);
								UnsetNull(Fields.Value);
							}
							if (!HasField("limit_songs", reader) || reader.IsDBNull(reader.GetOrdinal("limit_songs")))
								SetNull(Fields.Limit_songs);
							else
							{
								Limit_songs = Convert.ToSingle(reader["limit_songs"]);
								UnsetNull(Fields.Limit_songs);
							}
						}
						// Reset here because every setter call above set it to true.
						_isDirty = false;

						// Set the concurrency object
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception ex)
				{
					// Any failure, including RowNotFoundException and invalid casts, reaches the
					// caller as a plain Exception carrying the SQL text.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}

		// Private method called from the Set methods of the fields to indicate that they are not null.
		private void UnsetNull(Fields field)
		{
			// Unlike SetNull, this does not mark the object dirty; the setters that call it do
			// that themselves.
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Public so callers can store NULL in a value-typed column, whose property can't take
		/// null. It marks the object dirty so the next Save writes it.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(Fields field)
		{
			// Reads the flag kept by the setters, SetNull and the loading code.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every column except id as null and takes the current _id as the old key. The
		/// private fields keep their values, but Save ignores them while the flags are set.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Genres] = true;
			_nullDictionary[Fields.Update_frequency] = true;
			_nullDictionary[Fields.Launch_date] = true;
			_nullDictionary[Fields.Image] = true;
			_nullDictionary[Fields.Value] = true;
			_nullDictionary[Fields.Limit_songs] = true;
			_oldPrimaryKeyValue = _id;
		}

		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[id]=" + _id;

			// Get a connection to the database
			SqliteConnection connection = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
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

			// After a delete, the next Save inserts a new row. Each field must be set again first,
			// or it is written as NULL.
			this.ResetToDefault();
			// Cleared after ResetToDefault, so Save does nothing until a property is set again.
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Same as Save(false): a partially loaded object throws ReadOnlyException.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		public void Save(bool forceSave)
		{
			// A clean object writes nothing and runs no concurrency check.
			if (!_isDirty) return;
			// An object loaded with only some columns would overwrite the missing columns with
			// NULL. Only forceSave lets such a save through.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("radio_station_data is in a read-only state because only partial fields have been loaded!");

			#region INSERT

			if (!_isUpdate)
			{
				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);

				#region sqlcommand

				// Create the Command and Parameter objects.
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						// Specify connection
						cmd.Connection = connection;

						// The SQL to execute
						cmd.CommandType = CommandType.Text;
						// Both statements run in one command; ExecuteScalar is expected to yield
						// last_insert_rowid(), the key SQLite gave the new row, which is then cast
						// to long.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

						// Null fields are stored as SQL NULL. After a reload, IsNull is therefore
						// true for them.
						cmd.Parameters.Add(IsNull(Fields.Genres) ? new SqliteParameter("@val1", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.String) {Value = _genres});
						cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String) {Value = _image});
						cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single) {Value = _launch_date});
						cmd.Parameters.Add(IsNull(Fields.Limit_songs) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single) {Value = _limit_songs});
						cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val5", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.String) {Value = _name});
						cmd.Parameters.Add(IsNull(Fields.Update_frequency) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) {Value = _update_frequency});
						cmd.Parameters.Add(IsNull(Fields.Value) ? new SqliteParameter("@val7", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Single) {Value = _value});

						// Execute the query
						object val = cmd.ExecuteScalar();

						// Set the ID property of the object to the id in the database
						_id = (long) val;
						// From here on, Save takes the UPDATE branch and targets this key.
						_oldPrimaryKeyValue = _id;

						// The row exists in the database
						_isUpdate = true;
						// When concurrency is on, the snapshot after an insert comes from a fresh
						// DAO.Radio_station_data built from the new id, not from this object.
						_isDirty = false;

						// Set the concurrency object
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Radio_station_data(_id));
					}
					catch (Exception ex)
					{
						// A message containing "is full" goes to
						// SqliteDatabase.HandleDiskFullException instead of being wrapped. The
						// flags above are set only after ExecuteScalar and the cast succeed, so
						// after such a failure the object stays dirty and _isUpdate stays false.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}

				#endregion
			}

			#endregion

			#region UPDATE

			else
			{
				SqliteConnection connection = SingletonConnection.getConnection(_connectionString);

				#region sqlcommand

				using (SqliteCommand cmd = new SqliteCommand())
				{
					// Specify connection
					cmd.Connection = connection;

					// The SQL to execute
					cmd.CommandType = CommandType.Text;
					// Parameters follow the same order as the INSERT branch; @val8 carries the key
					// the row had when it was loaded or last saved.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET " + "[genres]=@val1," + "[image]=@val2," + "[launch_date]=@val3," + "[limit_songs]=@val4," + "[name]=@val5," + "[update_frequency]=@val6," + "[value]=@val7 " + "WHERE id=@val8";

					cmd.Parameters.Add(IsNull(Fields.Genres) ? new SqliteParameter("@val1", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.String) {Value = _genres});
					cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.String) {Value = _image});
					cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single) {Value = _launch_date});
					cmd.Parameters.Add(IsNull(Fields.Limit_songs) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single) {Value = _limit_songs});
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val5", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.String) {Value = _name});
					cmd.Parameters.Add(IsNull(Fields.Update_frequency) ? new SqliteParameter("@val6", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) {Value = _update_frequency});
					cmd.Parameters.Add(IsNull(Fields.Value) ? new SqliteParameter("@val7", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Single) {Value = _value});

					// The where clause for the update statement
					cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);

					// Check if row is out of sync.
					if ((_concurrency != ConcurrencyOptions.Ignore) && (!IsDataEqual()))
						throw new OutOfSyncException("radio_station_data: Row is out of sync with database! Changes not written to database!");

					// Execute query
					try
					{
						// The OutOfSyncException above is thrown before this try, so it reaches
						// the caller unwrapped, and nothing has been written at that point.
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id; // Primary key must have been updated. Storing new primary in _oldPrimaryKeyValue for subsequent updates.

						// The row exist in the database
						_isUpdate = true;
						_isDirty = false;

						// Set the concurrency object
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Radio_station_data(_id));
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}

				#endregion
			}

			#endregion
		}

		/// <summary>
		/// Returns every row with all columns; each DataRow matches what Fill reads.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
		}

		internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
		{
			int sqlParamCtr = 0;
			int paramCtr = 1;
			Dictionary<string, string> sqlDictionary = new Dictionary<string, string>();

			foreach (Object obj in sqlParams)
			{
				if (obj is String)
				{
					sql = sql.Replace("'{" + sqlParamCtr + "}'", "@val" + paramCtr);
					sql = sql.Replace("{" + sqlParamCtr + "}", "@val" + paramCtr);

					sqlDictionary.Add("@val" + paramCtr, (String) obj);
					paramCtr++;
				}
				else
					sql = sql.Replace("{" + sqlParamCtr + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());

				sqlParamCtr++;
			}

			// Create a connection object and the command
			SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				// Fill in the command object
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				// Add the parameters
				foreach (KeyValuePair<string, string> keyValuePair in sqlDictionary)
				{
					cmd.Parameters.AddWithValue(keyValuePair.Key, keyValuePair.Value);
				}

				try
				{
					// Create an instance of a DataAdapter
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						// Create an instance of a DataSet
						using (DataSet ds = new DataSet())
						{
							// Fill the DataSet using default values for DataTable names, etc.
							da.SelectCommand = cmd;
							da.Fill(ds);

							// Return the first table in a dataset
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
			// Reached when the adapter produced no table.
			return null;
		}

		/// <summary>
		/// Joins the byte forms of the eight property values in a fixed order. Example: id 7 (8
		/// bytes), name "Jazz" (5), genres null (1), update_frequency (8), launch_date (4), image
		/// null (1), value (4) and limit_songs (4) give 35 bytes. A NULL string and an empty string
		/// produce the same bytes and compare equal.
		/// </summary>
		private byte[] GetSerializedObject(Radio_station_data cls)
		{
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] name = ObjectToByteArray(cls.Name);
			byte[] genres = ObjectToByteArray(cls.Genres);
			byte[] update_frequency = ObjectToByteArray(cls.Update_frequency);
			byte[] launch_date = ObjectToByteArray(cls.Launch_date);
			byte[] image = ObjectToByteArray(cls.Image);
			byte[] value = ObjectToByteArray(cls.Value);
			byte[] limit_songs = ObjectToByteArray(cls.Limit_songs);

			// Each Array.Copy below starts at the sum of the lengths of the pieces before it, in
			// the order they were built above.
			byte[] array = new byte[id.Length + name.Length + genres.Length + update_frequency.Length + launch_date.Length + image.Length + value.Length + limit_songs.Length];
			Array.Copy(id, 0, array, 0, id.Length);
			Array.Copy(name, 0, array, id.Length, name.Length);
			Array.Copy(genres, 0, array, id.Length + name.Length, genres.Length);
			Array.Copy(update_frequency, 0, array, id.Length + name.Length + genres.Length, update_frequency.Length);
			Array.Copy(launch_date, 0, array, id.Length + name.Length + genres.Length + update_frequency.Length, launch_date.Length);
			Array.Copy(image, 0, array, id.Length + name.Length + genres.Length + update_frequency.Length + launch_date.Length, image.Length);
			Array.Copy(value, 0, array, id.Length + name.Length + genres.Length + update_frequency.Length + launch_date.Length + image.Length, value.Length);
			Array.Copy(limit_songs, 0, array, id.Length + name.Length + genres.Length + update_frequency.Length + launch_date.Length + image.Length + value.Length, limit_songs.Length);

			return array;
		}

		/// <summary>
		/// Reloads the row by the current Id, serializes it, and compares the result byte by byte
		/// with the snapshot from the last load or save. Any difference in length or in a byte
		/// means the stored row changed since then. Save calls it before an UPDATE only when
		/// concurrency is not Ignore.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Radio_station_data current = new DAO.Radio_station_data(Id);
			byte[] currentArray = _concurrencyArray;
			byte[] newArray = GetSerializedObject(current);

			// Check to see if the arrays are equal
			if (currentArray.Length != newArray.Length)
				return false;
			for (int i = 0; i < currentArray.Length; i++)
			{
				if (currentArray[i] != newArray[i])
					return false;
			}
			return true;
		}

		#endregion

		// Converts an object to a byte array for purposes of dirty checking
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
				obj = string.Empty;
			using (var ms = new System.IO.MemoryStream())
			using (var writer = new System.IO.BinaryWriter(ms))
			{
				// Longs are written as 8 bytes and floats as 4 bytes. Strings are written with a
				// length prefix, so "ab" gives 3 bytes. A null string, as a field loaded as NULL
				// holds, is written as "".
				if (obj is long)
					writer.Write((long) obj);
				else if (obj is float)
					writer.Write((float) obj);
				else
					writer.Write(obj.ToString());
				writer.Flush();
				// ToArray copies only the bytes written, not the stream's whole internal buffer.
				return ms.ToArray();
			}
		}
	}
}
