using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;
using Fields = DAO.Situation_card_discovery.Fields;
using ConcurrencyOptions = DAO.Situation_card_discovery.ConcurrencyOptions;

namespace DAOData
{
	/* Generated on Mon, 25 Jan 2021 08:07:48 */
	/// <summary>
	/// Provides base functionality for the Situation_card_discovery DTO class, and the Situation_card_discoverys DAO class.  These classes inherit from this class, and
	/// provide a place to write additional functionality that will not be overwritten by the code generator.
	/// </summary>
	[Serializable]
	public abstract class Situation_card_discovery
	{
		private System.Int64 _id_situation;
		private bool _isDirty;
		private readonly string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly;
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "situation_card_discovery";
		protected const string LayerGenTableNameDelimited = "[situation_card_discovery]";
		/// <summary>
		/// The insert statement is built without any column list, matching these empty
		/// names.
		/// </summary>
		private const string LayerGenFieldNames = "";
		private const string LayerGenValueNames = "";
		protected const string LayerGenPrimaryKey = "id_situation";
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private System.Int64 _oldPrimaryKeyValue;
		/// <summary>
		/// Read once per instance at construction, so every object keeps the connection string that
		/// was current when it was created.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

#region "Constructiors"
		/// <summary>
		/// The base constructor for Situation_card_discovery objects.
		/// </summary>
		protected Situation_card_discovery() : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			// A new object has a key of zero here, so the remembered old key starts at zero too.
			_oldPrimaryKeyValue = _id_situation;

		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class using a provided unique key, and will load all fields in the database back into properties.
		/// </summary>
		protected Situation_card_discovery(System.Int64 id) : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			// Throws RowNotFoundException when no row has this key, so the constructor never
			// returns a half-loaded object.
			Get(id);
			_oldPrimaryKeyValue = _id_situation;

		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class using a provided unique key, and a limited number of fields in the base datatable.
		/// </summary>
		protected Situation_card_discovery(System.Int64 id, List<Fields> fields) : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Loading a subset of columns marks the object read-only so that Save refuses to write
			// it back unless forced.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			Get(id, fields);
			_oldPrimaryKeyValue = _id_situation;

		}

		/// <summary>
		/// This type supports the Situation_card_discovery infrastructure and should not be used in your code.
		/// </summary>
		protected Situation_card_discovery(DataRow dr) : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			// Fill sets the property, which marks the object dirty, so the flag is reset
			// afterwards; moving this reset above Fill would leave every loaded row dirty.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id_situation;
		}

		/// <summary>
		/// Used internally to create a new object with the designated concurrency.
		/// </summary>
		protected Situation_card_discovery(ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			_oldPrimaryKeyValue = _id_situation;
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class using a provided unique key, and will load all fields in the database back into properties. This constructor allows you to specify the concurrency.
		/// </summary>
		protected Situation_card_discovery(System.Int64 id, ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			Get(id);
			_oldPrimaryKeyValue = _id_situation;
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class using a provided unique key, and a limited number of fields in the base datatable. This constructor allows you to specify the concurrency.
		/// </summary>
		protected Situation_card_discovery(System.Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			Get(id, fields);
			_oldPrimaryKeyValue = _id_situation;
		}

		/// <summary>
		/// This type supports the Situation_card_discovery infrastructure and should not be used in your code.
		/// </summary>
		protected Situation_card_discovery(DataRow dr, ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id_situation, true);
			_internalNameDictionary = new Dictionary<Fields,string>();
			_internalNameDictionary.Add(Fields.Id_situation, LayerGenPrimaryKey);
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id_situation;
		}
#endregion

#region "Public Properties"

		/// <summary>
		/// Gets or sets the value for the Id_situation property/field in the [situation_card_discovery] table.
		/// </summary>
		/// <remarks>
		/// No remarks.
		/// </remarks>
		public virtual System.Int64 Id_situation
		{
			get {return _id_situation;}
			protected set 
			{
				_id_situation = value;
				_isDirty = true;
			}
		}
#endregion
		
		#region "Public Methods"
		/// <summary>
		/// This member fills the object with a data from the DataRow,  and is used internallyby the framework.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id_situation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_situation]] == DBNull.Value)
				{
					SetNull(Fields.Id_situation);
				}
				else
				{
					Id_situation = (System.Int64)dr[_internalNameDictionary[Fields.Id_situation]];
					UnsetNull(Fields.Id_situation);
				}
			}
			else
			{
				// When the key column is absent from the row, the object cannot be written back
				// safely, so it is made read-only and the key is marked null.
				_isReadOnly = true;
				SetNull(Fields.Id_situation);
			}
			if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore)
			{
				// The snapshot is taken after the fields are filled so it holds the loaded values
				// that IsDataEqual later compares against.
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// This member checks to see if the IDataReader has a particular field.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i <= reader.FieldCount - 1; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// This member checks to see if the DataRow has a particular field.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// This member fills the dataset based on a SELECT statement.
		/// </summary>
		protected void Get(System.Int64 id, List<Fields> fields)
		{
			// The key column is always selected first so the object can still be identified when
			// only some fields are requested.
			string colList = "[id_situation],";
			if (fields != null && fields.Count > 0)
			{
				foreach(Fields field in fields)
				{
					colList += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the trailing comma left by the loop, e.g.
				// "[id_situation],[id_situation]," becomes "[id_situation],[id_situation]".
				colList = colList.TrimEnd( new char[] {','});
			}
			else
			{
				colList = "*";
			}

			// The key is a long, so it is written straight into the text; no quoting is needed for
			// a numeric value.
			string sqlStatement = "SELECT " + colList + " FROM [situation_card_discovery] WHERE id_situation=" + id;

            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;
				cmd.Connection = connection;

				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// An empty result is turned into RowNotFoundException, which the catch
						// below then wraps with the SQL text.
						if (!dr.HasRows)
						{
							throw new DAO.RowNotFoundException("situation_card_discovery: Could not find row with id of " + id);
						}
						while (dr.Read())
						{
							// The key is read from the reader by the primary key name, which is
							// present whether all columns or a chosen list were selected.
							Id_situation = (System.Int64)dr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id_situation);
						}
						_isDirty = false;

						// Taken after reading so the snapshot reflects the row as it stood in the
						// database at load time.
						if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}
		private void Get(System.Int64 id)
		{
			Get(id, null);
		}
		private void UnsetNull(Fields field)
        {
            // Unlike SetNull, this does not mark the object dirty, so loading a value does not by
            // itself force a save.
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Sets the specified Situation_card_discovery field to Null in the database.
        /// </summary>
        public void SetNull(Fields field)
        {
            // Setting a field to null counts as a change, so the next Save will write.
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Returns a boolean representing the Null state of the provided field.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }
		private void ResetToDefault()
		{
			_oldPrimaryKeyValue = _id_situation;
		}
		
		/// <summary>
		/// This method handles deleting a single [situation_card_discovery] record from the database based on the value of the `Id_situation` property.
		/// </summary>
		public void Delete()
		{
			// The delete uses the current key, not the remembered old key, so changing the key
			// before deleting targets the new value.
			string sqlStatement = "DELETE FROM [situation_card_discovery] WHERE [id_situation]=" + _id_situation;

            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlStatement;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(Exception exc)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
				
			}
			// After deletion the object is treated as new: a later Save would insert rather than
			// update.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// This method handles saving a single [situation_card_discovery] record to the database based on the value of the `Id_situation` property.
		/// </summary>
		public void Save()
		{
			Save(false);	
		}

		/// <summary>
		/// This method handles saving a single [situation_card_discovery] record to the database based on the value of the `Id_situation` property.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean object is never written, so Save on an unchanged object does nothing,
			// including with forceSave.
			if (!_isDirty)
			{
				return;
			}
			// forceSave only overrides the partial-load guard; it does not bypass the dirty check
			// above.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("situation_card_discovery is in a read-only state because only partial fields have been loaded!");
			}

			if (!_isUpdate)
			{
                SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
				{
				    try
					{
						cmd.Connection = connection;
                      	cmd.CommandType = CommandType.Text;

						// The insert and the key lookup run in one command so the scalar result is
						// the rowid just created on this connection.
						cmd.CommandText = "INSERT INTO [situation_card_discovery] DEFAULT VALUES; SELECT last_insert_rowid();";
						Object newID = cmd.ExecuteScalar();
						_id_situation = (System.Int64)newID;						
						// The new key becomes the old key as well, so the next update matches this
						// row.
						_oldPrimaryKeyValue = _id_situation;
						
						_isUpdate = true;
						_isDirty = false;						
						if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception exc)
					{
						// Disk-full errors are passed to the disk-full handler instead of being
						// rethrown.
						if (exc.Message.Contains("is full")) // Sqlite specific code for disk is full
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						else
							throw new Exception("SQL: " + cmd.CommandText, exc);
					}
				}
			}
			else
			{

                SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;


					string sqlStatement = "UPDATE [situation_card_discovery] SET "				
						 + "[id_situation]=@val2"
						 + " WHERE id_situation=@val1";					

					cmd.CommandText = sqlStatement;
					// The WHERE uses the key as loaded, so a row whose key changed in memory is
					// still found by its previous value.
					cmd.Parameters.AddWithValue("@val1", _oldPrimaryKeyValue);
					cmd.Parameters.AddWithValue("@val2", _id_situation);
					if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore)
					{
						// With concurrency on, the row is reloaded and compared before writing; a
						// mismatch throws and nothing is written.
						if (!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("situation_card_discovery: Row is out of sync with database! Changes not written to database!");
						}
					}
					try
					{
						cmd.ExecuteNonQuery();
						// After a successful write the current key becomes the reference for the
						// next update.
						_oldPrimaryKeyValue = _id_situation;
						_isUpdate = true;
						_isDirty = false;						
						if (_concurrency != DAO.Situation_card_discovery.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
					catch(Exception exc)
					{
						if (exc.Message.Contains("is full")) // Sqlite specific code for disk is full
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						else
							throw new Exception("SQL: " + cmd.CommandText, exc);
					}
				}
			}
		}
#endregion

#region "Static Methods"		
		internal static DataTable GetAll()
		{
			 return GetBySqlStatement("SELECT * FROM [situation_card_discovery]");
		}
		
		/// <summary>
		/// This member fills the dataset based on a SQL statement.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
		{

			// sqlParams are passed in like new Object[] {"Blah", 4, "Blah2"}
			// then the "Blah" and "Blah2" are changed to parameters,
			// and all other values are written into the sql as text
			int count = 0;
			// Parameter names count only string arguments, so with {"a", 4, "b"} the placeholders
			// {0} and {2} become @val1 and @val2 while {1} becomes the text 4.
			int paramCounter = 1;
			Dictionary<string, string> sqlParamsDic = new Dictionary<string, string>();
			foreach (object sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
                    // The quoted form is replaced first so that '{0}' loses its quotes; otherwise
                    // the second replace would leave '@val1' as a literal string.
                    sql = sql.Replace("'{" + count + "}'", "@val" + paramCounter);
					sql = sql.Replace("{" + count + "}", "@val" + paramCounter);
					sqlParamsDic.Add("@val" + paramCounter, (string)sqlParam);
					paramCounter += 1;
				}
				else
				{
					// Non-string values are pasted into the SQL as text through ToString, not
					// bound as parameters.
					sql = sql.Replace("{" + count + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
				}
				count += 1;
			}

            SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> sqlParam in sqlParamsDic)
				{
					cmd.Parameters.AddWithValue(sqlParam.Key, sqlParam.Value);
				}
				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// Only the first result table is returned; if the statement yields
							// none, null is returned below.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
			return null;
		}	
#endregion
#region "Concurrency stuffs"
#region "Serializing"
		private byte[] GetSerializedObject(Situation_card_discovery cls)
		{
			Byte[] byteArray = ObjectToByteArray(cls.Id_situation);

			// Copies the bytes into a separate array of the same length.
			Byte[] returnJaggedArray = new Byte[byteArray.Length];
			System.Array.Copy(byteArray, 0, returnJaggedArray, 0, byteArray.Length);
			return returnJaggedArray;
		}

		/// <summary>
		/// This function checks the underlying database.  The dataRow must have be loaded with the given primary key in the constructor.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Loading by key throws RowNotFoundException if the row was deleted since it was
			// loaded, so that case surfaces as an exception, not as false.
			DAO.Situation_card_discovery afterCls = new DAO.Situation_card_discovery(Id_situation);
			Byte[] before = _concurrencyArray;
			Byte[] after = GetSerializedObject(afterCls);

            // A length difference already proves the values differ, e.g. "9" is one byte and "10"
            // is two.
            if (before.Length != after.Length)
            {
                return false;
            }

			for (Int32 x = 0; x < before.Length; x += 1)
			{
				if (before[x] != after[x])
				{
					return false;
				}
			}
			return true;
		}

		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
			{
				return new byte[0];
			}

			// Invariant culture keeps the text form, and so the bytes compared, the same whatever
			// the device locale is.
			return Encoding.UTF8.GetBytes(Convert.ToString(obj, CultureInfo.InvariantCulture));
		}
#endregion
#endregion
	}
} // end namespace
