using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using Fields = DAO.Cocina_utensilio_owned.Fields;
using ConcurrencyOptions = DAO.Cocina_utensilio_owned.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Object representation of the Cocina_utensilio_owned Table
	/// </summary>
	[Serializable]
	public abstract class Cocina_utensilio_owned
	{
		#region Member Variables
		private long _id;
		private long _id_utensilio;
		private long _purchase_state;
		private long _id_savegame;
		private long _id_group;

		private bool _isDirty;
		private readonly string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly;
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// All fields start flagged as null. Only a load or a setter clears a flag.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before the constructor body, so this value is ready when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion
		#region Constants
		///<summary>
		/// The name of the Cocina_utensilio_owned Table in the database.
		/// </summary>
		protected const string LayerGenTableName = "cocina_utensilio_owned";

		///<summary>
		/// The name of the Cocina_utensilio_owned Table in the database in delimited format.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[cocina_utensilio_owned]";

		/// <summary>
		/// The names of the fields in the Cocina_utensilio_owned table (delimited with [] and separated by ,)
		/// </summary>
        private const string LayerGenFieldNames = "[id_group],[id_savegame],[id_utensilio],[purchase_state]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		
		/// <summary>
		/// Name of the Primary Key in the database
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion
		#region Constructors
		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string.
		/// </summary>
		protected Cocina_utensilio_owned()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			#region Initialize oldPrimaryKeyValue.
			// A new object has id 0 until its first insert assigns the rowid.
			_oldPrimaryKeyValue = _id;
			#endregion
		}

		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string, 
		/// and loads with specified primary key.
		/// </summary>
		protected Cocina_utensilio_owned(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			Get(id);
			#region Initialize oldPrimaryKeyValue.
			// The key is recorded after Get so it matches the loaded row, not the default of 0.
			_oldPrimaryKeyValue = _id;
			#endregion		
		}
		
		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string, 
		/// and creates with specified primary key and against only the specified fields.
		/// </summary>
		protected Cocina_utensilio_owned(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Loading only selected fields makes the object read-only. A null or empty list loads
			// every column and leaves it writable.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			Get(id, fields);
			#region Initialize oldPrimaryKeyValue.
			_oldPrimaryKeyValue = _id;
			#endregion
		}

		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string, 
		/// and fills it with the values from a DataRow.
		/// </summary>
		/// <param name="dr">DataRow with the database information to load from.</param>
		protected Cocina_utensilio_owned(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			Fill(dr);
			// Fill assigns through the property setters, which set the dirty flag. It is cleared
			// here so a freshly filled object does not count as changed.
			_isDirty = false;
			#region Initialize oldPrimaryKeyValue.
			_oldPrimaryKeyValue = _id;
			#endregion

		}
		#region Concurrency Constructors
		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string.
		/// </summary>
		protected Cocina_utensilio_owned(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			#region Initialize oldPrimaryKeyValue.
			_oldPrimaryKeyValue = _id;
			#endregion
		}

		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string, 
		/// and loads with specified primary key.
		/// </summary>
		protected Cocina_utensilio_owned(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			Get(id);
			#region Initialize oldPrimaryKeyValue.
			_oldPrimaryKeyValue = _id;
			#endregion		
		}
		
		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string, 
		/// and creates with specified primary key and against only the specified fields.
		/// </summary>
		protected Cocina_utensilio_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			Get(id, fields);
			#region Initialize oldPrimaryKeyValue.
			_oldPrimaryKeyValue = _id;
			#endregion
		}

		/// <summary>
		/// Creates a new Cocina_utensilio_owned object using the default connection string, 
		/// and fills it with the values from a DataRow.
		/// </summary>
		/// <param name="dr">DataRow with the database information to load from.</param>
		protected Cocina_utensilio_owned(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			#region Initialize nullDictionary
			Dictionary<Fields, bool> fieldDictionary = new Dictionary<Fields, bool>();
			fieldDictionary.Add(Fields.Id, true);
			fieldDictionary.Add(Fields.Id_utensilio, true);
			fieldDictionary.Add(Fields.Purchase_state, true);
			fieldDictionary.Add(Fields.Id_savegame, true);
			fieldDictionary.Add(Fields.Id_group, true);
			_nullDictionary = fieldDictionary;
			#endregion
			#region Initialize internalNameDictionary
			Dictionary<Fields, string> fieldDictionary2 = new Dictionary<Fields, string>();
			fieldDictionary2.Add(Fields.Id, "id");
			fieldDictionary2.Add(Fields.Id_utensilio, "id_utensilio");
			fieldDictionary2.Add(Fields.Purchase_state, "purchase_state");
			fieldDictionary2.Add(Fields.Id_savegame, "id_savegame");
			fieldDictionary2.Add(Fields.Id_group, "id_group");
			_internalNameDictionary = fieldDictionary2;
			#endregion
			Fill(dr);
			// This clears the dirty flag for the same reason as in the constructor that takes only
			// a row: Fill's setters mark the object changed.
			_isDirty = false;
			#region Initialize oldPrimaryKeyValue.
			_oldPrimaryKeyValue = _id;
			#endregion

		}
		#endregion
		#endregion
		
		#region Public Properties
		public virtual long Id{
			get
			{ return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		public virtual long Id_utensilio{
			get
			{ return _id_utensilio; }
			set
			{
				_id_utensilio = value;
				_isDirty = true;
				UnsetNull(Fields.Id_utensilio);
			}
		}
		public virtual long Purchase_state{
			get
			{ return _purchase_state; }
			set
			{
				_purchase_state = value;
				_isDirty = true;
				UnsetNull(Fields.Purchase_state);
			}
		}
		public virtual long Id_savegame{
			get
			{ return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}
		public virtual long Id_group{
			get
			{ return _id_group; }
			set
			{
				_id_group = value;
				_isDirty = true;
				UnsetNull(Fields.Id_group);
			}
		}
		#endregion
		
		#region Members
		
		/// <summary>
		/// Loads whatever fields are necessary from the DataRow.
		/// </summary>
		/// <param name="dr">DataRow containing the fields necessary to build this object.</param>
		protected void Fill(DataRow dr)
		{
			// Only Load fields that are present and not null (IsNull is false)
			#region Fill memeber variables
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A column missing from the row means only part of the record was loaded. The
				// object is then marked read-only, and Save(false) refuses to write it, so absent
				// columns are not stored as NULL.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Id_utensilio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_utensilio]] == System.DBNull.Value)
					SetNull(Fields.Id_utensilio);
				else
				{
					Id_utensilio = (long)dr[_internalNameDictionary[Fields.Id_utensilio]];
					UnsetNull(Fields.Id_utensilio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_utensilio);
			}
			if (HasField(_internalNameDictionary[Fields.Purchase_state], dr))
			{
				if (dr[_internalNameDictionary[Fields.Purchase_state]] == System.DBNull.Value)
					SetNull(Fields.Purchase_state);
				else
				{
					Purchase_state = (long)dr[_internalNameDictionary[Fields.Purchase_state]];
					UnsetNull(Fields.Purchase_state);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Purchase_state);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value)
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
			if (HasField(_internalNameDictionary[Fields.Id_group], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_group]] == System.DBNull.Value)
					SetNull(Fields.Id_group);
				else
				{
					Id_group = (long)dr[_internalNameDictionary[Fields.Id_group]];
					UnsetNull(Fields.Id_group);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_group);
			}
			if(_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
			#endregion
		}

		/// <summary>
		/// Determines if the field is present in the reader.
		/// </summary>
		/// <param name="fieldName">String field name being tested.</param>
		/// <param name="reader">IDataReader being tested for the supplied field.</param>
		/// <returns>Returns true if the field is present.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// The column name must match exactly as written; the reader's names are compared with
			// ordinal string equality.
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
		/// Determines if the field is present in the <see cref="DataRow"/>.
		/// </summary>
		/// <param name="fieldName">String field name being tested.</param>
		/// <param name="row">Row of data being tested for the supplied field.</param>
		/// <returns>Returns true if the field is present.</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// DataColumnCollection.Contains ignores case, so this lookup is less strict than the
			// reader version above.
			return row.Table.Columns.Contains(fieldName);
		}

		protected void Get(long id, List<Fields> fields)
		{
			// The id column is always selected because Get reads the primary key from every row
			// without checking for it.
			string sql = "[id],";
			if (fields == null || fields.Count == 0)
				sql = "*";
			else
			{
				foreach (Fields field in fields)
				{
					sql += "[" + _internalNameDictionary[field] + "],";
				}
				sql = sql.TrimEnd(new char[] { ',' });
			}
			// The id is a long, so concatenating it can only produce digits and a possible minus
			// sign.
			string sqlCommand = "SELECT " + sql + " FROM [cocina_utensilio_owned] WHERE id=" + id;
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				cmd.Connection = conn;
				
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// With no matching row this throws, and the catch below wraps it. A
						// constructor that loads by key therefore never yields an empty object.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("cocina_utensilio_owned: Could not find row with id of " + id);
						while (reader.Read())
						{
							// Id is the primary key, so at most one row is read. The setters used
							// here also set the dirty flag.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							if (!HasField("id_utensilio", reader) || reader.IsDBNull(reader.GetOrdinal("id_utensilio")))
								SetNull(Fields.Id_utensilio);
							else
							{
								Id_utensilio = (long)reader["id_utensilio"];
								UnsetNull(Fields.Id_utensilio);
							}
							if (!HasField("purchase_state", reader) || reader.IsDBNull(reader.GetOrdinal("purchase_state")))
								SetNull(Fields.Purchase_state);
							else
							{
								Purchase_state = (long)reader["purchase_state"];
								UnsetNull(Fields.Purchase_state);
							}
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
								SetNull(Fields.Id_savegame);
							else
							{
								Id_savegame = (long)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							if (!HasField("id_group", reader) || reader.IsDBNull(reader.GetOrdinal("id_group")))
								SetNull(Fields.Id_group);
							else
							{
								Id_group = (long)reader["id_group"];
								UnsetNull(Fields.Id_group);
							}
						}
						_isDirty = false;
						// The snapshot is taken after all fields are assigned, so it reflects the
						// row as read.
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
		
		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Clearing a null flag does not set the dirty flag; only a value change or SetNull does.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Setting a field to null counts as a change, so a later Save writes it, stored as NULL.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Sets the object to its default values.
		/// </summary>
		private void ResetToDefault()
		{
			// Only the null flags are reset. The field values and _id keep their old contents, and
			// the Id flag is left as it was.
			_nullDictionary[Fields.Id_utensilio] = true;
			_nullDictionary[Fields.Purchase_state] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Id_group] = true;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Deletes the Save data of this object from the database.
		/// </summary>
		public void Delete()
		{
			string sqlCommand = "DELETE FROM [cocina_utensilio_owned] WHERE [id]=" + _id;
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// After a delete the object counts as new and clean. Changing a value and saving
			// afterwards inserts a new row with a new id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Saves the Save data on this object from the database if IsDirty is true.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Saves the Save data on this object from the database if IsDirty is true.
		/// </summary>
		/// <param name="forceSave">Saves even if the object is in a read-only state.</param>
		public void Save(bool forceSave)
		{
			// Save does nothing when no setter or SetNull has run since the last load or save. It
			// returns without error.
			if (!_isDirty)
			{
				return; // there is nothing to save
			}
			// forceSave bypasses only the read-only guard. Columns that were never loaded are
			// still written, as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cocina_utensilio_owned is in a read-only state because only partial fields have been loaded!");
			}
				
			if (_isUpdate == false)
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
                        // The INSERT and the SELECT run as one command, so ExecuteScalar returns
                        // the rowid SQLite just gave the new row, and that value becomes the id.
                        cmd.CommandText = "INSERT INTO [cocina_utensilio_owned] ([id_group],[id_savegame],[id_utensilio],[purchase_state]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
                        // A field flagged as null is written as DBNull. After a reload it reads
                        // back with its null flag set, so the null state survives a save.
                        cmd.Parameters.Add(IsNull(Fields.Id_group) ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_group});
                        cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_savegame});
                        cmd.Parameters.Add(IsNull(Fields.Id_utensilio) ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_utensilio});
                        cmd.Parameters.Add(IsNull(Fields.Purchase_state) ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _purchase_state});

						object objectValue = cmd.ExecuteScalar();
						// The new id is assigned to the field, not through the setter, so the
						// object does not become dirty again.
						_id = (long)objectValue;
						#region Update oldPrimaryKeyValue.
						_oldPrimaryKeyValue = _id;
						#endregion
						
						// set the flags back to false
						_isUpdate = true;
						_isDirty = false;
						// Re-taking the snapshot after the write makes the next concurrency check
						// compare against what was just stored.
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_owned(_id));
					}
					catch (Exception e)
					{
						// check if error was due to full disk
						if (e.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						else
							throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			} //end of insert
			
			else //its an update
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
                    // The WHERE clause takes its key from @val5, not from the current Id, so the
                    // row is found by the key it was loaded or inserted under.
                    cmd.CommandText = "UPDATE [cocina_utensilio_owned] SET [id_group]=@val1,[id_savegame]=@val2,[id_utensilio]=@val3,[purchase_state]=@val4 WHERE id=@val5";
                    cmd.Parameters.Add(IsNull(Fields.Id_group) ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_group});
                    cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_savegame});
                    cmd.Parameters.Add(IsNull(Fields.Id_utensilio) ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_utensilio});
                    cmd.Parameters.Add(IsNull(Fields.Purchase_state) ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _purchase_state});
					// _oldPrimaryKeyValue holds the id the row had when it was last loaded or
					// saved. For an object that was never loaded it keeps its initial value of 0.
					cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
					// This check runs before the UPDATE. If it fails, nothing is written and the
					// dirty flag stays set. It compares the snapshot taken at load or last save
					// against a fresh read of the row.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new DAO.OutOfSyncException("cocina_utensilio_owned: Row is out of sync with database! Changes not written to database!");
					try
					{
						cmd.ExecuteNonQuery();
						#region Update oldPrimaryKeyValue.
						// After a successful update the current id becomes the key for the next
						// UPDATE.
						_oldPrimaryKeyValue = _id;
						#endregion
						
						// set the flags back to false
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_owned(_id));
					}
					catch (Exception e)
					{
						// check if error was due to full disk
						if (e.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						else
							throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			}
		}
		
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_utensilio_owned]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int currentParam = 0;
			// The @val numbering counts only string arguments. The placeholder index counts every
			// argument.
			int sqlParamCount = 1;
			Dictionary<string, string> paramDict = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is String)
				{
					// The quoted form is replaced first so the quotes disappear along with the
					// placeholder. Only string arguments become parameters.
					sql = sql.Replace("'{" + currentParam + "}'", "@val" + sqlParamCount);
					// For example, "WHERE a='{0}' AND b={1}" with ("x", 3) becomes "WHERE a=@val1
					// AND b=3", and @val1 is bound to "x".
					sql = sql.Replace("{" + currentParam + "}", "@val" + sqlParamCount);
					paramDict.Add("@val" + sqlParamCount, (string)param);
					sqlParamCount++;
				}
				else
					sql = sql.Replace("{" + currentParam + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				currentParam++;
			}
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
	
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> keyValue in paramDict)
				{
					cmd.Parameters.AddWithValue(keyValue.Key, keyValue.Value);
				}
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// If the query yields no result set, the method falls through and
							// returns null rather than an empty table.
							if (ds.Tables.Count > 0)
								return ds.Tables[0];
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
		/// The snapshot is the five values in a fixed order: id, id_utensilio, purchase_state,
		/// id_savegame, id_group. Each one is encoded as its type name followed by its
		/// invariant-culture text. Any change to this order or encoding changes the comparison in
		/// IsDataEqual.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_utensilio_owned cls)
		{
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] id_utensilio = ObjectToByteArray(cls.Id_utensilio);
			byte[] purchase_state = ObjectToByteArray(cls.Purchase_state);
			byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] id_group = ObjectToByteArray(cls.Id_group);
			byte[] retVal = new byte[id.Length + id_utensilio.Length + purchase_state.Length + id_savegame.Length + id_group.Length];
			Array.Copy(id, 0, retVal, 0, id.Length);
			Array.Copy(id_utensilio, 0, retVal, id.Length, id_utensilio.Length);
			Array.Copy(purchase_state, 0, retVal, id.Length + id_utensilio.Length, purchase_state.Length);
			Array.Copy(id_savegame, 0, retVal, id.Length + id_utensilio.Length + purchase_state.Length, id_savegame.Length);
			Array.Copy(id_group, 0, retVal, id.Length + id_utensilio.Length + purchase_state.Length + id_savegame.Length, id_group.Length);
			return retVal;
		}

		#region Concurrency Members
		/// <summary>
		/// Determines whether the values in the object match the data store.
		/// </summary>
		/// <returns>Returns true if the data is the same.</returns>
		protected bool IsDataEqual()
		{
			// This reads the current row through a new instance using the same Id. If the row is
			// gone, Get throws RowNotFoundException, and it reaches the caller wrapped in an
			// Exception that carries the SQL text.
			DAO.Cocina_utensilio_owned dbVal = new DAO.Cocina_utensilio_owned(Id);
			// The snapshot is set only by Fill, Get or Save when concurrency is not Ignore. Save
			// calls this method only under that same condition.
			byte[] oldData = _concurrencyArray;
			byte[] newData = GetSerializedObject(dbVal);
			// When the lengths differ the data differs, and this also keeps the byte loop inside
			// the bounds of newData.
			if(oldData.Length != newData.Length)
				return false;
			for(int i = 0; i < oldData.Length; i++)
			{
				if (oldData[i] != newData[i])
					return false;
			}
			return true;
		}

		private byte[] ObjectToByteArray(Object obj)
		{
			// The callers pass boxed longs, which are never null, so this branch does not run for
			// them.
			if(obj == null)
				return new byte[0];
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					// BinaryWriter writes each string with a length prefix. For a long of 5,
					// "System.Int64" takes 13 bytes and "5" takes 2, so the entry is 15 bytes.
					// Values with different digit counts give arrays of different lengths, and the
					// length check in IsDataEqual catches that.
					bw.Write(obj.GetType().FullName);
					bw.Write(Convert.ToString(obj, CultureInfo.InvariantCulture));
				}
				return ms.ToArray();
			}
		}
		#endregion
		#endregion
	}
}
