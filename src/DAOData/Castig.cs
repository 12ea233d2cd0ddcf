using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;
using Fields = DAO.Castig.Fields;
using ConcurrencyOptions = DAO.Castig.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// This object represents the properties and methods of a Castig.
	/// </summary>
	[Serializable]
	public abstract class Castig
	{
		#region Private Fields

		private long _id;
		private long _enum_type;
		private long _id_savegame;
		private float _end_date;
		private bool _isDirty;
		private readonly string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly;
		private byte[] _concurrencyArray;
		private readonly DAO.Castig.ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "castig";
		protected const string LayerGenTableNameDelimited = "[castig]";
		private const string LayerGenFieldNames = "[end_date],[enum_type],[id_savegame]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
		#endregion

		readonly string ConnectionString = Universal.GetConnectionString();
		
		#region Constructors

		protected Castig()
		{
			_concurrency = DAO.Castig.ConcurrencyOptions.Ignore;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			// _id is still 0 here, so a new object's old-key value is 0 until an insert assigns
			// the real rowid.
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(long id)
		{
			_concurrency = DAO.Castig.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(long id, List<Fields> fields)
		{
			_concurrency = DAO.Castig.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
			// Loading only some fields makes the object read-only. A null or empty list loads
			// every column and stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(DataRow dr)
		{
			_concurrency = DAO.Castig.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(DAO.Castig.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(long id, DAO.Castig.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(long id, List<Fields> fields, DAO.Castig.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Castig(DataRow dr, DAO.Castig.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Enum_type, true },
				{ Fields.Id_savegame, true },
				{ Fields.End_date, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Enum_type, "enum_type" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.End_date, "end_date" }
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Public Properties

		        /// <summary>
        /// Gets the Id value from the castig table
        /// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set { _id = value; _isDirty = true; } // Is Primary Key
		}

        /// <summary>
        /// Gets or sets the Enum_type value for the castig table
        /// </summary>
		public virtual long Enum_type
		{
			get { return _enum_type; }
			set
			{
				_enum_type = value; _isDirty = true;
				UnsetNull(Fields.Enum_type);
			}
		}

        /// <summary>
        /// Gets or sets the Id_savegame value for the castig table
        /// </summary>
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value; _isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}

        /// <summary>
        /// Gets or sets the End_date value for the castig table
        /// </summary>
		public virtual float End_date
		{
			get { return _end_date; }
			set
			{
				_end_date = value; _isDirty = true;
				UnsetNull(Fields.End_date);
			}
		}
		#endregion

		#region Methods
		
		/// <summary>
		/// Fills an castig with values from the supplied DataRow.
		/// </summary>
		/// <param name="dr">DataRow</param>
		protected void Fill(DataRow dr)
		{
			// A column missing from the row's table marks the object read-only, since a Save would
			// otherwise write NULL over data it never loaded.
			if (HasField(_internalNameDictionary[Fields.Id], dr)) // Check for Nulls
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					// Assigning through the property sets _isDirty. Constructors that call Fill
					// clear it afterwards so a freshly filled row does not count as changed.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else 
			{
				_isReadOnly = true; // This is partial object, set it to readonly
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Enum_type], dr)) // Check for Nulls
			{
				if (dr[_internalNameDictionary[Fields.Enum_type]] == DBNull.Value)
					SetNull(Fields.Enum_type);
				else
				{
					Enum_type = (long)dr[_internalNameDictionary[Fields.Enum_type]];
					UnsetNull(Fields.Enum_type);
				}
			}
			else 
			{
				_isReadOnly = true; // This is partial object, set it to readonly
				SetNull(Fields.Enum_type);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr)) // Check for Nulls
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
					SetNull(Fields.Id_savegame);
				else
				{
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else 
			{
				_isReadOnly = true; // This is partial object, set it to readonly
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.End_date], dr)) // Check for Nulls
			{
				if (dr[_internalNameDictionary[Fields.End_date]] == DBNull.Value)
					SetNull(Fields.End_date);
				else
				{
					// Convert.ToSingle accepts whatever numeric type the column yields, such as
					// double, whereas the direct (long) casts above need the value to already be a
					// boxed Int64.
					End_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.End_date]]);
					UnsetNull(Fields.End_date);
				}
			}
			else 
			{
				_isReadOnly = true; // This is partial object, set it to readonly
				SetNull(Fields.End_date);
			}
			// The snapshot comes after every field is filled so the later concurrency check
			// compares against the row as loaded.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Determines whether the reader has the specified field.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="reader">The reader.</param>
		/// <returns>
		/// 	<c>true</c> if the reader has the specified field; otherwise, <c>false</c>.
		/// </returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
				if (reader.GetName(i) == fieldName)
					return true;
			return false;
		}
		
				/// <summary>
		/// Determines whether the row has the specified field.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="row">The row.</param>
		/// <returns>
		/// 	<c>true</c> if the row has the specified field; otherwise, <c>false</c>.
		/// </returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		
		/// <summary>
		/// Gets the Castig object matching the specified id.
		/// </summary>
		/// <param name="id">The primary key value.</param>
		protected void Get(long id, List<Fields> fields)
		{
			string sql;
			
			// The id column is always selected first, because the reader loop below casts
			// reader["id"] unconditionally. If the caller's list also contains Fields.Id, the
			// column is selected twice.
			string strSelectFields = "[id],";
			
			if (fields == null || fields.Count == 0)
			{
				strSelectFields = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					strSelectFields = strSelectFields + "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the trailing comma, so a list of two fields gives
				// "[id],[enum_type],[id_savegame]".
				strSelectFields = strSelectFields.TrimEnd(',');
			}
		
			sql = "SELECT " + strSelectFields + " FROM [castig] WHERE id=" + id;
		  
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = connection;

				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// An id with no row throws here. The RowNotFoundException is then wrapped
						// by the catch below into a plain Exception that carries the SQL text.
						if (reader.HasRows == false)
							throw new DAO.RowNotFoundException("castig: Could not find row with id of " + id);
						while (reader.Read())
						{
							Id = (long)reader["id"];
							UnsetNull(Fields.Id);
							
							// Columns left out of a partial select are flagged null rather than
							// read, so IsNull can't tell "not loaded" from "stored NULL".
							if (HasField("enum_type", reader) == false || reader.IsDBNull(reader.GetOrdinal("enum_type")))
								SetNull(Fields.Enum_type);
							else
							{
								Enum_type = (long)reader["enum_type"];
								UnsetNull(Fields.Enum_type);
							}
							
							if (HasField("id_savegame", reader) == false || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
								SetNull(Fields.Id_savegame);
							else
							{
								Id_savegame = (long)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							
							if (HasField("end_date", reader) == false || reader.IsDBNull(reader.GetOrdinal("end_date")))
								SetNull(Fields.End_date);
							else
							{
								End_date = Convert.ToSingle(reader["end_date"]);
								UnsetNull(Fields.End_date);
							}
						}
						_isDirty = false;
						// The snapshot is taken after every field is set, so it mirrors the row as
						// loaded.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}

		/// <summary>
		/// Gets the Castig object matching the specified id.
		/// </summary>
		/// <param name="id">The primary key value.</param>
		private void Get(long id)
		{
			Get(id, null);
		}
		#endregion



		#region NULL Members

		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

        /// <summary>
        /// Sets the specified field's value to null.
        /// </summary>
        /// <param name="field">The field.</param>
		public void SetNull(Fields field)
		{
			// Marking a field null also makes the object dirty, so the change is written on the
			// next Save, as NULL.
			_isDirty = true; // So the new value will get saved
			_nullDictionary[field] = true;
		}
		
        /// <summary>
        /// Returns True if the specified field is null.
        /// </summary>
        /// <param name="field">The field.</param>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		#endregion

		#region Database Members
		
		/// <summary>
		/// Resets the object in preparation for inserting a new row.
		/// </summary>
		private void ResetToDefault()
		{
			// Id's null flag and value are kept, so _oldPrimaryKeyValue still refers to the
			// deleted row's key.
			_nullDictionary[Fields.Enum_type] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.End_date] = true;
			_oldPrimaryKeyValue = _id;
		}
			
		/// <summary>
		/// Delete this Castig from the database.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [castig] WHERE " + "[id]=" + _id;

			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			
			// After a delete the object counts as new and clean. Setting a field and saving then
			// inserts a fresh row with a new id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Save the changes you have made to the SqliteDatabase.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Save the changes you have made to the SqliteDatabase.
		/// </summary>
		/// <param name="forceSave">true to save all values. Normally, only changed values are saved.</param>
		public void Save(bool forceSave)
		{
			// A clean object returns here even when forceSave is true. forceSave only bypasses the
			// read-only check below.
			if (_isDirty == false) 
				return; // Return if there are no changed to be saved

			// A partly loaded object would overwrite the columns it never read with NULL, so saving
			// it needs an explicit forceSave.
			if (_isReadOnly && forceSave == false)
				throw new DAO.ReadOnlyException("castig is in a read-only state because only partial fields have been loaded!");

			if (_isUpdate == false)
			{ // This is a New Record, so do an INSERT

				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = connection;
						cmd.CommandType = CommandType.Text;

						cmd.CommandText = "INSERT INTO [castig] ([end_date],[enum_type],[id_savegame]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
						// A field flagged null is written as SQL NULL.
						cmd.Parameters.Add( IsNull(Fields.End_date)  ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single) {Value = _end_date});
						cmd.Parameters.Add( IsNull(Fields.Enum_type)  ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _enum_type});
						cmd.Parameters.Add( IsNull(Fields.Id_savegame)  ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_savegame});
						// The trailing SELECT last_insert_rowid() makes ExecuteScalar return the
						// new rowid. It must run on the same connection as the insert for the
						// value to belong to this row.
						object result = cmd.ExecuteScalar();
						_id = (long)result;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Castig(_id));
						}
					}
					catch (Exception e)
					{
						// Only a message containing "is full" is passed to the disk-full handler.
						// The error is then not rethrown, so the record stays dirty and unsaved
						// with _isUpdate still false.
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
			{ // This is an Existing Record, so do an UPDATE
				
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;

					cmd.CommandText = "UPDATE [castig] SET [end_date]=@val1,[enum_type]=@val2,[id_savegame]=@val3 WHERE " + "id=@val4";;
					cmd.Parameters.Add( IsNull(Fields.End_date)  ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single) {Value = _end_date});
					cmd.Parameters.Add( IsNull(Fields.Enum_type)  ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _enum_type});
					cmd.Parameters.Add( IsNull(Fields.Id_savegame)  ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_savegame});
					// The WHERE clause uses the key as it was when the row was loaded or last
					// saved, so a changed Id is written to the row it came from rather than to a
					// new row.
					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

					// The check runs before the write. A mismatch throws with nothing written, and
					// the object stays dirty so the caller can reload or retry.
					if ((_concurrency != ConcurrencyOptions.Ignore) && IsDataEqual() == false)
					{
						throw new DAO.OutOfSyncException("castig: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Castig(_id));
						}
					}
					catch (Exception e)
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

		#region Table/Stored Procedure Methods


		/// <summary>
		/// Gets all records from the castig table.
		/// </summary>
		/// <returns>DataTable</returns>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [castig]");
		}

		/// <summary>
		/// Retrieves data from the database using the supplied SELECT statement.
		/// </summary>
		/// <param name="sql">SELECT SQL Statement</param>
		/// <returns>DataTable</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// p is the index of the {n} placeholder. valCounter numbers only the string
			// parameters, so {0} as a number and {1} as a string gives @val1 for {1}.
			int p = 0;
			int valCounter = 1;
			Dictionary<string,string> strings = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form '{n}' is replaced first so that its quotes are consumed and
					// the bound parameter is not wrapped inside a string literal.
					sql = sql.Replace("'{" + p + "}'", "@val" + valCounter);
					sql = sql.Replace("{" + p + "}", "@val" + valCounter);
					strings.Add("@val" + valCounter, (string)param);
					valCounter++;
				}
				else
				{
					// Non-string values are pasted into the SQL as text with ToString and are not
					// bound as parameters. A null param throws here.
					sql = sql.Replace("{" + p + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				p++;
			}
		
			SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> kvp in strings)
				{
					cmd.Parameters.AddWithValue(kvp.Key,kvp.Value);
				}
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							// Returns only the first result table. The method returns null when
							// the statement yields no table at all.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch(Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			return null;
		}
		#endregion
		




		#region Concurrency

		private byte[] GetSerializedObject(Castig cls)
		{
			byte[] ret;

			byte[] value1 = ObjectToByteArray(cls.Id);
			byte[] value2 = ObjectToByteArray(cls.Enum_type);
			byte[] value3 = ObjectToByteArray(cls.Id_savegame);
			byte[] value4 = ObjectToByteArray(cls.End_date);

			// Copy the bytes into the result
			ret = new byte[value1.Length + value2.Length + value3.Length + value4.Length];
			System.Array.Copy(value1, 0, ret, 0, value1.Length);
			System.Array.Copy(value2, 0, ret, value1.Length, value2.Length);
			System.Array.Copy(value3, 0, ret, value1.Length + value2.Length, value3.Length);
			System.Array.Copy(value4, 0, ret, value1.Length + value2.Length + value3.Length, value4.Length);
			return ret;
		}
		
		/// <summary>
		/// Returns true if the row in the database is the same as this object.
		/// </summary>
		/// <returns>bool</returns>
		protected bool IsDataEqual()
		{
			// Reloads the row by the current Id through a fresh object, then compares its snapshot
			// byte for byte with the one taken at the last load or save. If the row is gone, that
			// constructor's Get throws before any comparison is made.
			DAO.Castig tempItem = new DAO.Castig(this.Id);
			byte[] original = _concurrencyArray;
			byte[] database = GetSerializedObject(tempItem);
			if (original.Length != database.Length)
			{
				return false;
			}
			for (int i = 0; i < original.Length; i++)
			{
				if (original[i] != database[i])
				{
					return false;
				}
			}

			return true;
		}

		#region Serialization

		/// <summary>
		/// The fixed-width encoding keeps the snapshot layout stable. long gives 8 bytes and float
		/// gives 4, in machine byte order, and any other type becomes UTF-8 text.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
				return new byte[] {};
			
			if (obj is long)
				return BitConverter.GetBytes((long)obj);
			if (obj is float)
				return BitConverter.GetBytes((float)obj);
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}

		#endregion

		#endregion
	}
}
