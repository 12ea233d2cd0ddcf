using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.Runtime.Serialization.Formatters.Binary;
using DAO;

namespace DAOData
{
	/// <summary>
	/// Class which represents the cloth_owned table in the database and wraps
	/// all the logic around interacting with it.
	/// </summary>
	[Serializable()]
	abstract public class Cloth_owned
	{
		private long _id;
		private long _id_savegame;
		private long _id_cloth;
		private bool _isDirty;
		private readonly string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly;
		/// <summary>
		/// Used to hold all the data in a serialized type in memory for concurrency purposes.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// This is also used as a way to track concurrency, it just needs to be set
		/// in the constructor of the inherited class to ConcurrencyState.Strict to
		/// engage.
		/// </summary>
		private readonly DAO.Cloth_owned.ConcurrencyOptions _concurrency;
		
		/**
		* Layer Gen Table Name Constant
		*/
		protected const string LayerGenTableName = "cloth_owned";
		
		/**
		* Layer Gen Delimited Table Name Constant
		*/
		protected const string LayerGenTableNameDelimited = "[cloth_owned]";

		/**
		* Layer Gen Field Names Constant
		*/	
		private const string LayerGenFieldNames = "[id_cloth],[id_savegame]";
			
		/**
		* Layer Gen Value Names Constant
		*/	
		private const string LayerGenValueNames = "@val1,@val2";
		
		/**
		* Layer Gen Primary Key Constant
		*/	
		protected const string LayerGenPrimaryKey = "id";	
		
		private readonly Dictionary<DAO.Cloth_owned.Fields, bool> _nullDictionary = new Dictionary<DAO.Cloth_owned.Fields, bool>{{DAO.Cloth_owned.Fields.Id, true}, {DAO.Cloth_owned.Fields.Id_savegame, true}, {DAO.Cloth_owned.Fields.Id_cloth, true}};
		
		private readonly Dictionary<DAO.Cloth_owned.Fields, string> _internalNameDictionary = new Dictionary<DAO.Cloth_owned.Fields, string>{{DAO.Cloth_owned.Fields.Id, LayerGenPrimaryKey}, {DAO.Cloth_owned.Fields.Id_savegame, "id_savegame"}, {DAO.Cloth_owned.Fields.Id_cloth, "id_cloth"}};

		private long _oldPrimaryKeyValue;

		private readonly string ConnectionString = Universal.GetConnectionString();
		#region Constructors
		/// <summary>
		/// Standard constructor, which does not specify particular fields.
		/// </summary>
		protected Cloth_owned()
		{
			_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Constructor that loads object based on specific primary key(s).
		/// </summary>
		/// <param name="id"></param>		
		protected Cloth_owned(long id)
		{
			_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// call the internal method Get to setup the object
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Constructor that loads object based on specific primary key(s).
		/// </summary>
		/// <param name="id"></param>		
		protected Cloth_owned(long id, List<DAO.Cloth_owned.Fields> fields)
		{
			_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			// call the internal method Get to setup the object
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Standard constructor, which sets the row state with the correct data.
		/// </summary>
		/// <param name="dr">Set to a row of data from the database</param>
		protected Cloth_owned(DataRow dr)
		{
			_concurrency = DAO.Cloth_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// This constructor enables concurrency state to be passed in at
		/// object instantiation.
		/// </summary>
		/// <param name="concurrency"></param>
		protected Cloth_owned(DAO.Cloth_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This constructor enables concurrency state to be passed in 
		/// at object instantiation and also loads a specific object
		/// based on it's primary key(s).
		/// </summary>
		/// <param name="id"></param>
		/// <param name="concurrency"></param>
		protected Cloth_owned(long id, DAO.Cloth_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// call the internal method Get to setup the object
			Get(id);
			_oldPrimaryKeyValue = _id;	
		}

		/// <summary>
		/// This constructor enables concurrency state to be passed in 
		/// at object instantiation and also loads a specific object
		/// based on it's primary key(s).
		/// </summary>
		/// <param name="id"></param>
		/// <param name="concurrency"></param>
		protected Cloth_owned(long id, List<DAO.Cloth_owned.Fields> fields, DAO.Cloth_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			// call the internal method Get to setup the object
			Get(id, fields);
			_oldPrimaryKeyValue = _id;	
		}
		
		/// <summary>
		/// This constructor passes through the concurrency state on instantiation
		/// and also sets the row state with the correct data.
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="concurrency"></param>
		protected Cloth_owned(DataRow dr, DAO.Cloth_owned.ConcurrencyOptions concurrency)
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

		#region Public Properties

		virtual public long Id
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
		virtual public long Id_savegame
		{
			get
			{
				return _id_savegame;
			}
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Cloth_owned.Fields.Id_savegame);
			}
		}
		virtual public long Id_cloth
		{
			get
			{
				return _id_cloth;
			}
			set
			{
				_id_cloth = value;
				_isDirty = true;
				UnsetNull(DAO.Cloth_owned.Fields.Id_cloth);
			}
		}
		#endregion

		#region Custom Methods

		/// <summary>
		/// This will fill the object from a DataRow.  This is very useful in instances where
		/// you don't need to requery the database for information you already have.
		/// </summary>
		/// <param name="dr">A Populated Data Row (with data from all the fields of the row)*</param>
		protected void Fill(DataRow dr)
		{
			// A column missing from the row makes the object read-only, since a later Save would
			// write NULL over the stored value.
			if (HasField(_internalNameDictionary[DAO.Cloth_owned.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Cloth_owned.Fields.Id);
				}
				else
				{
					// Assigning through the property marks the object dirty; the constructors
					// reset _isDirty after Fill for that reason.
					Id = (long)dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id]];
					UnsetNull(DAO.Cloth_owned.Fields.Id);
				}
			}
			else
			{
				// field not found on data row, set read-only to true
				_isReadOnly = true;
				SetNull(DAO.Cloth_owned.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Cloth_owned.Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(DAO.Cloth_owned.Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (long)dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_savegame]];
					UnsetNull(DAO.Cloth_owned.Fields.Id_savegame);
				}
			}
			else
			{
				// field not found on data row, set read-only to true
				_isReadOnly = true;
				SetNull(DAO.Cloth_owned.Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[DAO.Cloth_owned.Fields.Id_cloth], dr))
			{
				if (dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_cloth]] == DBNull.Value)
				{
					SetNull(DAO.Cloth_owned.Fields.Id_cloth);
				}
				else
				{
					Id_cloth = (long)dr[_internalNameDictionary[DAO.Cloth_owned.Fields.Id_cloth]];
					UnsetNull(DAO.Cloth_owned.Fields.Id_cloth);
				}
			}
			else
			{
				// field not found on data row, set read-only to true
				_isReadOnly = true;
				SetNull(DAO.Cloth_owned.Fields.Id_cloth);
			}

			// Snapshot taken only in Strict mode; in Ignore mode _concurrencyArray stays null and
			// is never read.
			if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}

		}

		/// <summary>
		/// Allows you to determine whether or not a field is in a specific <see cref="SqliteDataReader"/>
		/// during FillReader(). More of an internal method, but could have use when dynamicly loading datareaders
		/// at runtime and checking to see what fields are available.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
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
		/// Allows you to determine whether or not a field is in a specific <see cref="DataRow"/>
		/// during Fill(). More of an internal method, but could have use when dynamicly loading
		/// datarows at runtime and checking to see what fields are available.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Retrieves data from database, called by constructor with primary key(s) as input parameters.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields"></param>
		protected void Get(long id, List<DAO.Cloth_owned.Fields> fields)
		{
// With no field list every column is selected; with one, only id plus the named columns, and the
// object becomes read-only.
string sql="SELECT ";
			if (fields == null || fields.Count == 0)
			{
				sql += "*";
			}
			else
			{
				// primary key is always returned from queries
				sql += "[id],";
				foreach (DAO.Cloth_owned.Fields field in fields)
				{
					sql += "[" + _internalNameDictionary[field] + "],";
				}
				// strip trailing comma
				sql = sql.TrimEnd(new char[] { ',' });
			}

			// id is a long, so concatenating it here cannot inject text into the query.
			sql += " FROM [cloth_owned] WHERE id=" + id;

			// get an instance of the connection
			SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// A missing row throws here, and the catch below wraps it, so callers see
						// a plain Exception with the SQL and this as inner exception.
						if (!dr.HasRows)
						{
							throw new RowNotFoundException("cloth_owned: Could not find row with id of " + id);
						}
						while (dr.Read())
						{
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Cloth_owned.Fields.Id);
							if (HasField("id_savegame", dr) && !dr.IsDBNull(dr.GetOrdinal("id_savegame")))
							{
								Id_savegame = (long)dr["id_savegame"];
							UnsetNull(DAO.Cloth_owned.Fields.Id_savegame);
							}
							else
							{
								SetNull(DAO.Cloth_owned.Fields.Id_savegame);
							}
							if (HasField("id_cloth", dr) && !dr.IsDBNull(dr.GetOrdinal("id_cloth")))
							{
								Id_cloth = (long)dr["id_cloth"];
							UnsetNull(DAO.Cloth_owned.Fields.Id_cloth);
							}
							else
							{
								SetNull(DAO.Cloth_owned.Fields.Id_cloth);
							}
						}
						_isDirty = false;
						// The snapshot is taken after all fields are set, so it matches what
						// IsDataEqual later rebuilds from a fresh load.
						if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}							}

				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		/// <summary>
		/// Retrieves data from database, called by constructor with primary key(s) as input parameters.
		/// </summary>
		/// <param name="id"></param>
		private void Get(long id)
		{
			Get(id, null);
		}
		
		/// <summary>
		/// This unsets a NULL flag on the field.
		/// </summary>
		/// <param name="field"></param>
		private void UnsetNull(DAO.Cloth_owned.Fields field)
		{
			_nullDictionary[field] = false;
		}


		/// <summary>
		/// Sets the specific field to a null value.  This means that it has nothing to do with the underlying 
		/// value the object has.  A CLR type object cannot be null, therefore we set a flag to indicate that
		/// it indeed is.
		/// </summary>
		/// <param name="field">The field to set to null.</param>
		public void SetNull(DAO.Cloth_owned.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull(DAO.Cloth_owned.Fields field)
		{
			return _nullDictionary[field];
		}

		private void ResetToDefault()
		{
			_nullDictionary[DAO.Cloth_owned.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Cloth_owned.Fields.Id_cloth] = true;
			_oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Deletes current object from the database.
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id, while Save updates by _oldPrimaryKeyValue; the two match
			// after any load or save.
			string sql = "DELETE FROM [cloth_owned] WHERE [id]=" + _id;

			SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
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
			// After delete the object counts as new, so the next Save inserts a fresh row with a
			// new id instead of updating the deleted one.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// This method saves the current object to the database by doing the following:
		/// ~ Inserting a new record if the primary key is null or if it doesn't exist in the table.
		/// ~ Updating the record in the table if the primary key does exist.
		/// </summary>
		public void Save()
		{
			// makes sure the save only saves when needed and allows the 
			// user to pass parameters to save.
			Save(false);
		}
		
		public void Save(bool forceSave)
		{
			// A clean object is never written, even with forceSave; forceSave only bypasses the
			// read-only check.
			if (!_isDirty) return;
			if (!forceSave && _isReadOnly)
				throw new DAO.ReadOnlyException("cloth_owned is in a read-only state because only partial fields have been loaded!");
			// _isUpdate is false only for objects built without loading, or after Delete.
			if (!_isUpdate)
			{
				SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// The insert and last_insert_rowid run as one command on the shared
						// connection, so the scalar returned is the new row's id.
						cmd.CommandText = "INSERT INTO [cloth_owned] ([id_cloth],[id_savegame]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
						// A field flagged null is written as SQL NULL, so reloading keeps the null
						// flag.
						cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_cloth) ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _id_cloth });
						cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _id_savegame });
						object obj = cmd.ExecuteScalar();
						_id = (long)obj;
						_oldPrimaryKeyValue = _id; // this is needed so that your OldPrimaryKeyValue is in sync with the new ID.
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Cloth_owned(_id));
						}					
					}
					catch (Exception ex)
					{
						// Disk-full errors go to the handler instead of being rethrown; the object
						// then stays dirty and can be saved again.
						if(ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
			else
			{
				SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [cloth_owned] SET [id_cloth]=@val1,[id_savegame]=@val2 WHERE id=@val3";
					cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_cloth) ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _id_cloth });
					cmd.Parameters.Add(IsNull(DAO.Cloth_owned.Fields.Id_savegame) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _id_savegame });
					// The WHERE uses the key the row was loaded or last saved with, so the right
					// row is updated even if Id changed since.
					cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);
					// check for concurrency
					if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore)
					{
						// The check runs before the write, so on mismatch nothing is written and
						// the object stays dirty.
						if (!IsDataEqual())
						{
							throw new OutOfSyncException("cloth_owned: Row is out of sync with database! Changes not written to database!");
						}
					}
					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Cloth_owned.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Cloth_owned(_id));
						}					
					}
					catch (Exception ex)
					{
						if(ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
		}

		/// <summary>
		/// This method is used by the Cloth_owneds class and is exposed here in the event that someone would like
		/// to make use of it themselves. It simply returns a DataTable containing all the returns of a
		/// SELECT * FROM table_name on a specified SQL statement.
		/// </summary>
		/// <returns>Results in a SQL DataSet</returns>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement($"SELECT * FROM {LayerGenTableNameDelimited}");
		}

		/// <summary>
		/// This method is used by the classes and is exposed here in the event that someone would like
		/// to make use of it themselves. It simply returns a DataTable containing all the returns of a
		/// SELECT * FROM table_name on a specified SQL statement.
		/// </summary>
		/// <returns>Results in a SQL DataSet</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// We don't need to specify parameters @val for legacy reasons so this method will plug them in for us.
			int counter = 0;
			// Only string arguments become parameters, numbered from 1 separately from the
			// placeholder index. Example: args (5, "a") turn "{0}" into 5 and "'{1}'" into @val1.
			int formatCounter = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			// Go through each parameter and build the proper SQL where we specify @val1...@valN
			foreach (object param in sqlParams)
			{
				// Strings or chars need to be escaped
				if (param is string)
				{
					// Quoted form is replaced first so the quotes around the placeholder are
					// removed along with it.
					sql = sql.Replace("'{" + counter + "}'", "@val" + formatCounter);
					sql = sql.Replace("{" + counter + "}", "@val" + formatCounter);
					parameters.Add("@val" + formatCounter, (string)param);
					formatCounter++;
				}
				// If it's none of the above just convert the value to a string
				else
				{
					// Non-string values are pasted into the SQL as text via ToString; a null
					// argument throws here.
					sql = sql.Replace("{" + counter + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				counter++;
			}

			// get an instance of the connection
			SqliteConnection cn = SingletonConnection.getConnection(Universal.GetConnectionString());

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				// Loop through and add the parameters+values to the sql command, this is what protects against sql injection.
				foreach (KeyValuePair<string, string> entry in parameters)
				{
					cmd.Parameters.AddWithValue(entry.Key, entry.Value);
				}

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					using (DataSet ds = new DataSet())
					{
						da.SelectCommand = cmd;
						da.Fill(ds);
						// if something was found, return the table
						if (ds.Tables.Count > 0)
							return ds.Tables[0];
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			// This should never be reached since the method above should have returned if something worked correctly
			return null;
		}

        /// <summary>
		/// Gets the serialized object.
		/// </summary>
		/// <returns>
		/// The serialized object.
		/// </returns>
		/// <param name='cls'>
		/// Cls.
		/// </param>
		private byte[] GetSerializedObject(Cloth_owned cls)
		{
			// Each value is turned to decimal text ended by ';', so the snapshot is the three
			// numbers one after another, e.g. 12, 3, 45 gives the bytes of "12;3;45;", and 1, 23, 45
			// ("1;23;45;") stays apart from it.
			byte[] val1 = ObjectToByteArray(cls.Id);
			byte[] val2 = ObjectToByteArray(cls.Id_savegame);
			byte[] val3 = ObjectToByteArray(cls.Id_cloth);
			byte[] serializedObject = new byte[val1.Length + val2.Length + val3.Length];
			Array.Copy(val1, 0, serializedObject, 0, val1.Length);
			Array.Copy(val2, 0, serializedObject, val1.Length, val2.Length);
			Array.Copy(val3, 0, serializedObject, val1.Length + val2.Length, val3.Length);
			return serializedObject;
		}

		/// <summary>
		/// This will check to make sure the data in the database is the same as what
		/// was serialized and placed in the _concurrencyString
		/// </summary>
		/// <returns></returns>
		protected bool IsDataEqual()
		{
 			// Loads the row again by the current Id; if the row is gone the loading constructor
 			// throws instead of returning false.
 			DAO.Cloth_owned current = new DAO.Cloth_owned(Id);
			byte[] slapshot = this._concurrencyArray;
			byte[] latest = GetSerializedObject(current);
			// Differing lengths mean a value changed its number of digits, so byte comparison can
			// stop early.
			if (slapshot.Length != latest.Length)
			{
				return false;
			}
			for (int i = 0; i < slapshot.Length; i++)
			{
				if (slapshot[i] != latest[i])
				{
					return false;
				}
			}
			return true;
        }


		/// <summary>
		/// Converts an object to a byte array.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
			{
				return new byte[0];
			}
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString() + ";");
		}		
		#endregion

	}
}
