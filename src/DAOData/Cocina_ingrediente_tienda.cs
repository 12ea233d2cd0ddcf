/*
 * Maps one row of the SQLite table cocina_ingrediente_tienda, which has the four integer columns
 * id, id_ingrediente, stock and id_savegame, to an object that subclasses build on. Constructors
 * either start a new unsaved row, load a row by id through Get, or copy one from a DataRow through
 * Fill, after first setting up the per-field null flags and the column-name map. Property setters
 * mark the object dirty, and Save then issues an INSERT or an UPDATE depending on _isUpdate. An
 * optional concurrency check compares a byte snapshot taken at load or save time against a fresh
 * read of the row. Delete removes the row and returns the object to the insert state, and the
 * static GetBySqlStatement runs a caller-supplied query with placeholder substitution into a
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Cocina_ingrediente_tienda.Fields;
using ConcurrencyOptions = DAO.Cocina_ingrediente_tienda.ConcurrencyOptions;

namespace DAOData
{
	[Serializable]
	public abstract class Cocina_ingrediente_tienda
	{
		#region Constructors

		/// <summary>
		/// Starts a new, unsaved row: _isUpdate is false, so the first Save inserts, and every
		/// field starts flagged null, so any field never set is stored as NULL. _oldPrimaryKeyValue
		/// takes the default 0 of _id.
		/// </summary>
		protected Cocina_ingrediente_tienda()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};

			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads every column of the row with this id through Get, so the object stays writable.
		/// _oldPrimaryKeyValue is captured after loading so that a later UPDATE targets this row.
		/// </summary>
		protected Cocina_ingrediente_tienda(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};
			
			Get(id);
			
			_oldPrimaryKeyValue = _id;
		}

		protected Cocina_ingrediente_tienda(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A field list means only some columns are read. Save would then write NULL for the
			// columns that were not loaded, so Save refuses unless forceSave is passed.
			_isReadOnly = fields != null && fields.Count > 0; // If not all fields were loaded, we are read only
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};

			Get(id, fields);
			
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fill goes through the property setters, which mark the object dirty, so _isDirty can
		/// only be cleared after it. Fill also turns _isReadOnly on when the row lacks any of the
		/// four columns.
		/// </summary>
		protected Cocina_ingrediente_tienda(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};
	
			Fill(dr);

			_isDirty = false;
			
			_oldPrimaryKeyValue = _id;
		}
		
		
		/// <summary>
		/// Like the parameterless constructor but with a chosen concurrency mode. No snapshot
		/// exists until the first Save inserts the row and takes one.
		/// </summary>
		protected Cocina_ingrediente_tienda(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};

			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// With a mode other than Ignore, Get also stores the snapshot that Save later compares
		/// against, because _concurrency is assigned before Get runs.
		/// </summary>
		protected Cocina_ingrediente_tienda(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};
			
			Get(id);
			
			_oldPrimaryKeyValue = _id;
		}

		protected Cocina_ingrediente_tienda(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0; // If not all fields were loaded, we are read only
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};

			Get(id, fields);
			
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// _concurrency is assigned before Fill so that Fill takes the concurrency snapshot when
		/// the mode is not Ignore.
		/// </summary>
		protected Cocina_ingrediente_tienda(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>() {{ Fields.Id, true }, {Fields.Id_ingrediente, true}, {Fields.Stock, true}, {Fields.Id_savegame, true}};
			_internalNameDictionary = new Dictionary<Fields, string>() {{ Fields.Id, LayerGenPrimaryKey }, {Fields.Id_ingrediente, "id_ingrediente"}, {Fields.Stock, "stock"}, {Fields.Id_savegame, "id_savegame"}};
			
			Fill(dr);

			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion Constructors
		
		#region Public Properties
		/// <summary>
		/// The setter is protected and, unlike the other setters, leaves the null flag alone. The
		/// UPDATE statement never writes this column.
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
		/// Each public setter marks the object dirty and clears the field's null flag, so the next
		/// Save writes the value.
		/// </summary>
		public virtual long Id_ingrediente
		{
			get { return _id_ingrediente; }
			set
			{ 
				_id_ingrediente = value; 
				_isDirty = true;
				UnsetNull(Fields.Id_ingrediente);
			}
		}

		public virtual long Stock
		{
			get { return _stock; }
			set
			{ 
				_stock = value; 
				_isDirty = true;
				UnsetNull(Fields.Stock);
			}
		}

		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{ 
				_id_savegame = value; 
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}

		#endregion Public Properties
		
		#region Public Methods		
		/// <summary>
		/// Handles each of the four columns in the same way. A DBNull value sets the null flag, and
		/// a present value goes through the setter. A missing column sets the null flag and makes
		/// the object read-only, since Save would otherwise write NULL over it. The Int64 casts
		/// throw InvalidCastException if a column holds another type.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// Primary Key(s)
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					Id = (Int64) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
				
			if (HasField(_internalNameDictionary[Fields.Id_ingrediente], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_ingrediente]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente);
				}
				else
				{
					Id_ingrediente = (Int64) dr[_internalNameDictionary[Fields.Id_ingrediente]];
					UnsetNull(Fields.Id_ingrediente);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente);
			}

			if (HasField(_internalNameDictionary[Fields.Stock], dr))
			{
				if (dr[_internalNameDictionary[Fields.Stock]] == System.DBNull.Value)
				{
					SetNull(Fields.Stock);
				}
				else
				{
					Stock = (Int64) dr[_internalNameDictionary[Fields.Stock]];
					UnsetNull(Fields.Stock);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Stock);
			}

			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
				else
				{
					Id_savegame = (Int64) dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}			
			
			// The snapshot is taken after all four fields are set, so it reflects the row just
			// read.
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Scans the reader's columns one by one with an exact string comparison. Get uses it to
		/// tell a column left out of a partial SELECT from one that is NULL.
		/// </summary>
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
		
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// The id column is always selected first, so the key can be read even when the other
		/// columns are left out.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// Build sql fields
			string sqlFields = "[" + LayerGenPrimaryKey + "],";
			// Example: id 5 with fields [Stock] gives SELECT [id],[stock] FROM
			// [cocina_ingrediente_tienda] WHERE id=5, while a null or empty list gives SELECT *.
			if (fields == null || fields.Count == 0)
			{
				sqlFields = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					sqlFields += "[" + _internalNameDictionary[field] + "],";
				}
				sqlFields = sqlFields.TrimEnd(',');
			}
			
			string strSQL = "SELECT " + sqlFields + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;
			
			// The connection comes from SingletonConnection and is not disposed here; only the
			// command is.
			SqliteConnection sqliteConnection = SingletonConnection.getConnection(_connectionString);
            using(SqliteCommand command = new SqliteCommand()) { 
			command.CommandType = CommandType.Text;
			command.CommandText = strSQL;
			command.Connection = sqliteConnection;

			try
			{
				using(SqliteDataReader reader = command.ExecuteReader())
				{
					if (reader.HasRows == false)
					{
						// This throw happens inside the try, so the catch below wraps it: callers
						// get a plain Exception carrying the SQL text, with the
						// RowNotFoundException as its InnerException.
						throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
					}
					else
					{
						// If several rows matched, each pass overwrites the fields and the last
						// row wins. A column missing from a partial SELECT is treated exactly like
						// a NULL one.
						while (reader.Read())
						{
							Id = (Int64) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
						
							if (HasField(_internalNameDictionary[Fields.Id_ingrediente], reader) && !reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Id_ingrediente])))
							{
								Id_ingrediente = (Int64) reader[_internalNameDictionary[Fields.Id_ingrediente]];
								UnsetNull(Fields.Id_ingrediente);
							}
							else
							{
								SetNull(Fields.Id_ingrediente);
							}
							if (HasField(_internalNameDictionary[Fields.Stock], reader) && !reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Stock])))
							{
								Stock = (Int64) reader[_internalNameDictionary[Fields.Stock]];
								UnsetNull(Fields.Stock);
							}
							else
							{
								SetNull(Fields.Stock);
							}
							if (HasField(_internalNameDictionary[Fields.Id_savegame], reader) && !reader.IsDBNull(reader.GetOrdinal(_internalNameDictionary[Fields.Id_savegame])))
							{
								Id_savegame = (Int64) reader[_internalNameDictionary[Fields.Id_savegame]];
								UnsetNull(Fields.Id_savegame);
							}
							else
							{
								SetNull(Fields.Id_savegame);
							}
						  }
						// The setters and SetNull above marked the object dirty. Clearing the flag
						// makes a freshly loaded object count as unchanged, so Save does nothing
						// until a setter is called.
						_isDirty = false;
					}
					
					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(this);
					}
				}
			}
			catch(Exception e)
			{
				throw new Exception("SQL: " + command.CommandText, e);
			}
			}
		}

		void Get(long id)
		{
			Get(id, null);
		}
		
		/// <summary>
		/// Clears the flag without touching _isDirty, because the setters set dirtiness themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Lets callers store NULL. It flags the field and marks the object dirty but keeps the old
		/// value in the backing field, and Save binds DBNull in its place.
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

		/// <summary>
		/// Marks the three data fields null but leaves their values and the Id flag unchanged.
		/// After Delete, a new insert therefore writes NULL for any field not set again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_ingrediente] = true;
			_nullDictionary[Fields.Stock] = true;
			_nullDictionary[Fields.Id_savegame] = true;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id. Afterwards _isUpdate and _isDirty are both false, so Save
		/// does nothing until a setter runs, and then inserts a new row under a new key.
		/// </summary>
		public void Delete()
		{
			string strSQL = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			
			SqliteConnection sqliteConnection = SingletonConnection.getConnection(_connectionString);
            using(SqliteCommand command = new SqliteCommand()) { 
			command.Connection = sqliteConnection;
			command.CommandType = CommandType.Text;
			command.CommandText = strSQL;
			
			try
			{
				command.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				throw new Exception("SQL: " + command.CommandText, e);
			}
			}
			
			ResetToDefault();
			
			_isDirty = false;
			_isUpdate = false;
		}
		
		
		public void Save()
		{
			Save(false);
		}
		
		public void Save(bool forceSave)
		{
			// A clean object makes no database call, even a new row whose fields were never set.
			if (!_isDirty)
			{
				return;
			}
			
			// forceSave skips the partial-load check, and any unloaded field is then written as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			}
			
			SqliteConnection sqliteConnection;
			
			if (!_isUpdate)
			{				
				sqliteConnection = SingletonConnection.getConnection(_connectionString);
                using(SqliteCommand command = new SqliteCommand()) { 
				try
				{
					command.Connection = sqliteConnection;
					command.CommandType = CommandType.Text;
					command.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
					// Null fields are stored as DBNull. The parameter order @val1,
					// @val2, @val3 must match LayerGenFieldNames, which lists id_ingrediente,
					// id_savegame and stock, not the order of the properties.
					command.Parameters.Add(IsNull(Fields.Id_ingrediente) ? new SqliteParameter("@val1", DbType.Int64){ Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){ Value = _id_ingrediente});
					command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){ Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){ Value = _id_savegame});
					command.Parameters.Add(IsNull(Fields.Stock) ? new SqliteParameter("@val3", DbType.Int64){ Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){ Value = _stock});
	
					// The value comes from the trailing SELECT last_insert_rowid() in the same
					// command text. It becomes both _id and the key that later UPDATEs match on.
					object idobj = command.ExecuteScalar();
					_id = (Int64) idobj;
					_oldPrimaryKeyValue = _id;
					
					_isUpdate = true;
					_isDirty = false;
						
					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						// The snapshot is built from a fresh load of the inserted row rather than
						// from this object, so it matches what IsDataEqual will read back.
						_concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_tienda(_id));
					}
				}
				catch(Exception ex)
				{
					// A disk-full error is handed to SqliteDatabase.HandleDiskFullException. Every
					// other error is rethrown wrapped with the SQL text.
					if(ex.Message.Contains ("is full"))
					{
						// If HandleDiskFullException returns instead of throwing, Save returns
						// normally with _isDirty still true and _isUpdate unchanged, so a later
						// Save retries the same INSERT.
						SqliteDatabase.HandleDiskFullException ((SqliteException)ex);
					}
					else
					{
						throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
				}
			}
			else
			{
				sqliteConnection = SingletonConnection.getConnection(_connectionString);
                using(SqliteCommand command = new SqliteCommand()) { 
				command.Connection = sqliteConnection;
				command.CommandType = CommandType.Text;
				// SET binds the three data columns as @val1 to @val3 in the same order as the
				// INSERT, and @val4 matches the key the row was loaded or inserted with.
				command.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [id_ingrediente]=@val1,[id_savegame]=@val2,[stock]=@val3" + " WHERE " + LayerGenPrimaryKey + "=@val4";
				command.Parameters.Add(IsNull(Fields.Id_ingrediente) ? new SqliteParameter("@val1", DbType.Int64){ Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){ Value = _id_ingrediente});
				command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64){ Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){ Value = _id_savegame});
				command.Parameters.Add(IsNull(Fields.Stock) ? new SqliteParameter("@val3", DbType.Int64){ Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){ Value = _stock});
				
				command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

					// The check runs before the try, so OutOfSyncException reaches the caller
					// unwrapped and nothing is written.
					if(_concurrency != ConcurrencyOptions.Ignore && ! IsDataEqual())
					{
						throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");					
					}
					
				try
				{
					command.ExecuteNonQuery();
					
					// On success the old key is refreshed and a new snapshot is taken, so the next
					// concurrency check compares against the values just written.
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;

					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_tienda(_id));
					}
				}
				catch(Exception ex)
				{
					if(ex.Message.Contains ("is full"))
					{
						SqliteDatabase.HandleDiskFullException ((SqliteException)ex);
					}
					else
					{
						throw new Exception("SQL: " + command.CommandText, ex);
					}
				}
				}
			}
		}

		#endregion Public Methods
		
		#region Public Static Methods
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int j = 1;
			Dictionary <string,string> dict = new Dictionary <string,string> ();

			// A null element is neither string nor IFormattable, so x.ToString() throws
			// NullReferenceException.
			foreach (var x in sqlParams)
			{
				if (x is string)
				{
					sql = sql.Replace("'{" + i + "}'", "@val" + j );
					sql = sql.Replace("{" + i + "}", "@val" + j );
					dict.Add("@val" + j, (string)x);
					j = j+1;
				}
				else
				{
					sql = sql.Replace("{" + i + "}", x is IFormattable ? ((IFormattable)x).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : x.ToString());
				}
				
				i = i + 1;
			}

			// The method is static, so it reads the connection string from
			// Universal.GetConnectionString() rather than from an instance field.
			SqliteConnection sqliteConnection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using(SqliteCommand command = new SqliteCommand()) { 
			command.Connection = sqliteConnection;
			command.CommandType = CommandType.Text;
			command.CommandText = sql;

			foreach (var entry in dict)
			{
				command.Parameters.AddWithValue(entry.Key, entry.Value);
			}

			try
			{
				using(SqliteDataAdapter da = new SqliteDataAdapter())
				{
					using(DataSet ds = new DataSet())
					{
						da.SelectCommand = command;
						da.Fill(ds);
						// Only the first result table is returned, and a statement that yields no
						// result set returns null.
						return ds.Tables.Count > 0 ? ds.Tables[0] : null;					
					}					
				}
			}
			catch(Exception e)
			{
				throw new Exception("SQL: " + command.CommandText, e);
			}
			}
		}
		#endregion
		
		#region private Static Methods
		/// <summary>
		/// Packs Id, Id_ingrediente, Stock and Id_savegame in that order, eight bytes each through
		/// BitConverter, into 32 bytes. Null flags are not included, so only the four long values
		/// are compared.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_ingrediente_tienda cls)
		{
			byte[] bId = ObjectToByteArray(cls.Id);
			byte[] b_id_ingrediente = ObjectToByteArray(cls.Id_ingrediente);
			byte[] b_stock = ObjectToByteArray(cls.Stock);
			byte[] b_id_savegame = ObjectToByteArray(cls.Id_savegame);
			
	        byte[]  rv = new byte[bId.Length + b_id_ingrediente.Length + b_stock.Length + b_id_savegame.Length];
	        System.Array.Copy(bId, 0, rv, 0, bId.Length);
	        System.Array.Copy(b_id_ingrediente, 0, rv, bId.Length, b_id_ingrediente.Length);
	        System.Array.Copy(b_stock, 0, rv, bId.Length + b_id_ingrediente.Length, b_stock.Length);
	        System.Array.Copy(b_id_savegame, 0, rv, bId.Length + b_id_ingrediente.Length + b_stock.Length, b_id_savegame.Length);
	        
	      	return rv;
		}
		
		/// <summary>
		/// Reads the row again by the current Id and compares its snapshot byte by byte with the
		/// one stored at the last load or save. Any difference means the row changed in the
		/// database in the meantime.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_ingrediente_tienda tmpData = new DAO.Cocina_ingrediente_tienda(Id);
			
			byte[] tmpByte1 = _concurrencyArray;
			byte[] tmpByte2 = GetSerializedObject(tmpData);
			
			if (tmpByte1.Length != tmpByte2.Length)
			{
				return false;
			}
			
			for (int i = 0; i < tmpByte1.Length; i ++)
			{
				if (tmpByte1[i] != tmpByte2[i])
				{
					return false;
				}
			}
			
			return true;
		}
		
	    /// <summary>
	    /// Every caller here passes a boxed long, so the null branch is not reached from this class
	    /// and Convert.ToInt64 just unboxes the value.
	    /// </summary>
	    private byte[] ObjectToByteArray(object obj)
	    {
	        if(obj == null)
	        {
	            return new byte[0];
	        }

	        return BitConverter.GetBytes(Convert.ToInt64(obj));
	    }
		#endregion

		#region Private Variables

		long _id;
		long _id_ingrediente;
		long _stock;
		long _id_savegame;
		/// <summary>
		/// Set by every setter and by SetNull, and cleared after a load, a save or a delete. Save
		/// does nothing while it is false.
		/// </summary>
		bool _isDirty;
		readonly string _connectionString;
        /// <summary>
        /// True once the row exists in the database, which makes Save use UPDATE instead of INSERT.
        /// </summary>
        protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded; Save then refuses to run without forceSave.
		/// </summary>
		bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the four values, stored only when _concurrency is not Ignore.
		/// </summary>
		byte[] _concurrencyArray;

		private readonly ConcurrencyOptions _concurrency;

		protected const string LayerGenTableName = "cocina_ingrediente_tienda";
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[id_ingrediente],[id_savegame],[stock]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";
		protected const string LayerGenPrimaryKey = "id";
		
		/// <summary>
		/// True means the field is NULL, and Save then binds DBNull instead of the backing value.
		/// </summary>
		readonly Dictionary<Fields, bool> _nullDictionary;
		readonly Dictionary<Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// The key that the UPDATE's WHERE clause matches.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Instance field initializers run before any constructor body, which is why every
		/// constructor can copy this value into _connectionString.
		/// </summary>
		readonly string ConnectionString = Universal.GetConnectionString();
		#endregion Private Variables
		
	} //End Abstract Class
} //End Namespace
