/*
 * Maps one row of the player_data SQLite table to an object: constructors load a row by id (all
 * columns or a chosen subset) or copy it from a DataRow, and the property setters record each
 * change in a dirty flag and a per-field null map. Save picks INSERT or UPDATE from _isUpdate and
 * writes only when the object is dirty, while Delete removes the row by key. The static GetAll and
 * GetBySqlStatement return DataTables, which the DAO collection class turns into objects through
 * the DataRow constructor. When the concurrency option is not Ignore, a byte snapshot of the
 * loaded values is kept and compared with a fresh read before each UPDATE, and a mismatch stops
 * the write. Partial loads mark the object read-only, and Save refuses it unless forced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using DAO;

namespace DAOData
{
	// ***********************************************************************
	// The DAOData class uses the data access layer to read and write to the database
	// ***********************************************************************
	[Serializable]
	public abstract class Player_data
	{
		// Primary key
		private Int64 _id;

		// Fields
		private String _name_field;
		/// <summary>
		/// A null field is stored as NULL on save, so after a reload it reads as null.
		/// </summary>
		private String _value_field;

		// This fields stores a flag that tells us it we should
		// save this object during a call to the Save() method
		private bool _isDirty;

		// Connection string
		private readonly string _connectionString;

		// tells whether the row already exists in the database (update instead of insert)
		protected Boolean _isUpdate;
		
		// this flag is to determine whether this object was selected from the db
		// as a partial row. This is determined by the user providing a list of 
		// fields when requesting the object
		private bool _isReadOnly;
		
		// this array stores the byte values of this object when it is filled
		// from the database. Later (during a Save()) it is compared to the current
		// value of the object to see if the object changed in the database between
		           // this time and the last time we read it out
		private Byte[] _concurrencyArray;
		
		/// <summary>
		/// Set once per object; any value other than Ignore makes Fill, Get and Save take a byte
		/// snapshot, and makes the update path compare that snapshot with the database before
		/// writing.
		/// </summary>
		private readonly DAO.Player_data.ConcurrencyOptions _concurrency;

		// Table information
		protected const string LayerGenTableName = "player_data";
		/// <summary>
		/// This bracket-quoted name is the one spliced into every SELECT, INSERT, UPDATE and DELETE
		/// built in this class.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[player_data]";

		// Table column defs
		private const string LayerGenFieldNames = "[name_field],[value_field]";
		private const string LayerGenValueNames = "@val1,@val2";

		protected const string LayerGenPrimaryKey = "id"; 

		/// <summary>
		/// Field initializers run before any constructor body, so each constructor can copy this
		/// value into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString(); 
		/// <summary>
		/// True means NULL; every constructor starts all three flags at true, and Save sends DBNull
		/// for any field whose flag is set, whatever its backing string holds.
		/// </summary>
		private readonly Dictionary<DAO.Player_data.Fields, bool> _nullDictionary;
		
		// this is for mapping enums to the appropriate database names
		private readonly Dictionary<DAO.Player_data.Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// Holds the key the row had when it was last loaded or saved; the UPDATE finds the row by
		/// this value rather than by the current Id.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#region Constructors
		// Constructors
		// Empty Constructor
		protected Player_data() : base()
		{
			// With _isUpdate false, the first Save takes the INSERT path; the dictionary setup is
			// repeated in all seven constructors and must stay identical across them.
			_concurrency = DAO.Player_data.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			_oldPrimaryKeyValue = _id;
		}

		// Primary key constructor
		protected Player_data( long id ) : base()
		{
			_concurrency = DAO.Player_data.ConcurrencyOptions.Ignore;
			// _isUpdate is true because the row is read from the database, so a later Save issues
			// an UPDATE; Get throws if no row has this id.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			this.Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Player_data( long id, List<DAO.Player_data.Fields> fields ) : base()
		{
			_concurrency = DAO.Player_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty list marks the object read-only, even one that names every column, so
			// Save refuses it unless forced.
			_isReadOnly = (fields != null && fields.Count > 0); 
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Player_data( DataRow dr ) : base()
		{
			_concurrency = DAO.Player_data.ConcurrencyOptions.Ignore;
			// _isDirty is left at its default here; Fill sets it through the property setters and
			// may also set _isReadOnly if the row's table lacks a column.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			// fill from a data row
			this.Fill( dr );
			this._isDirty = false;		//might have been set to true during a 'Fill'
			_oldPrimaryKeyValue = _id;
		}
		
		protected Player_data(DAO.Player_data.ConcurrencyOptions concurrencyOptions)
		{
			// With a non-Ignore option and nothing loaded, no snapshot exists until the first
			// successful insert builds one.
			_concurrency = concurrencyOptions;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			_oldPrimaryKeyValue = _id;
		}

		// Primary key constructor
		protected Player_data(long id, DAO.Player_data.ConcurrencyOptions concurrencyOptions)
		{
			_concurrency = concurrencyOptions;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			this.Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Player_data( long id, List<DAO.Player_data.Fields> fields, DAO.Player_data.ConcurrencyOptions concurrencyOptions)
		{
			_concurrency = concurrencyOptions;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0); 
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		protected Player_data( DataRow dr, DAO.Player_data.ConcurrencyOptions concurrencyOptions)
		{
			_concurrency = concurrencyOptions;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString; 
			_nullDictionary = new Dictionary<DAO.Player_data.Fields, bool>();
			_nullDictionary.Add(DAO.Player_data.Fields.Id, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Name_field, true);
			_nullDictionary.Add(DAO.Player_data.Fields.Value_field, true);
			_internalNameDictionary = new Dictionary<DAO.Player_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Player_data.Fields.Id, "id");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Name_field, "name_field");
			_internalNameDictionary.Add(DAO.Player_data.Fields.Value_field, "value_field");
			// fill from a data row
			this.Fill( dr );
			this._isDirty = false;		//might have been set to true during a 'Fill'
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Properties

		public virtual Int64 Id
		{
			get { return _id; }
			// Only this class and derived classes can change the key; setting it marks the object
			// dirty but leaves the Id null flag unchanged.
			protected set { _id = value; _isDirty = true;}
		}

		public virtual String Name_field
		{
			get { return _name_field; }
			// Every assignment marks the object dirty, even one that repeats the current value,
			// and a null value is recorded in the null map so Save writes NULL.
			set { _name_field = value; _isDirty = true; 
			if (value == null) 
				SetNull(DAO.Player_data.Fields.Name_field); 
			else 
				UnsetNull(DAO.Player_data.Fields.Name_field);}
		}

		public virtual String Value_field
		{
			get { return _value_field; }
			set { _value_field = value; _isDirty = true; 
			if (value == null) 
				SetNull(DAO.Player_data.Fields.Value_field); 
			else 
				UnsetNull(DAO.Player_data.Fields.Value_field);}
		}

		#endregion

		#region Methods
		// This method fills the object from a data row coming from the database.
		protected void Fill( DataRow dr )
		{
			// Each column is checked for presence first. A missing column marks the object
			// read-only and the field null; DBNull marks the field null; any other value goes
			// through the setter, which sets _isDirty. Example: a row from "SELECT id, name_field"
			// leaves Value_field null and the object read-only.
			if ( HasField(_internalNameDictionary[DAO.Player_data.Fields.Id], dr))
			{
				if ( dr[_internalNameDictionary[DAO.Player_data.Fields.Id]] == System.DBNull.Value)
				{
				SetNull(DAO.Player_data.Fields.Id);
				}
				else
				{
				this.Id = (System.Int64)dr[_internalNameDictionary[DAO.Player_data.Fields.Id]];
				UnsetNull(DAO.Player_data.Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Player_data.Fields.Id);
			}
			if ( HasField(_internalNameDictionary[DAO.Player_data.Fields.Name_field], dr))
			{
				if ( dr[_internalNameDictionary[DAO.Player_data.Fields.Name_field]] == System.DBNull.Value)
				{
				SetNull(DAO.Player_data.Fields.Name_field);
				}
				else
				{
				this.Name_field = (System.String)dr[_internalNameDictionary[DAO.Player_data.Fields.Name_field]];
				UnsetNull(DAO.Player_data.Fields.Name_field);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Player_data.Fields.Name_field);
			}
			if ( HasField(_internalNameDictionary[DAO.Player_data.Fields.Value_field], dr))
			{
				if ( dr[_internalNameDictionary[DAO.Player_data.Fields.Value_field]] == System.DBNull.Value)
				{
				SetNull(DAO.Player_data.Fields.Value_field);
				}
				else
				{
				this.Value_field = (System.String)dr[_internalNameDictionary[DAO.Player_data.Fields.Value_field]];
				UnsetNull(DAO.Player_data.Fields.Value_field);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Player_data.Fields.Value_field);
			}

			if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore)
			{
				// The snapshot is taken only after all three fields are assigned, so it matches
				// exactly what was read.
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		// I was trying to find a generic way to check if a reader or datarow contained a certain field name
		// in a way that could not possible fail
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			// Does a linear, case-sensitive scan of the result's column names; Get needs it
			// because a partial SELECT may leave out columns that GetOrdinal would fail to find.
			var i = 0;
			while( i < reader.FieldCount )
			{
				if (reader.GetName(i) == fieldName)
					return true;
				i++;
			}
			return false;
		}

		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			// check if column is there
			return row.Table.Columns.Contains(fieldName);
		}


		// This method retrieves the row from the database and 
		// fills the object with those field values
		protected void Get(long id, List<DAO.Player_data.Fields> fields)
		{
			// "[id]," always comes first, so a partial load still has the key that Save and Delete
			// need. Example: the list {Value_field} gives "[id],[value_field]" once the trailing
			// comma is trimmed; a null or empty list gives "*".
			string strFields = "[id],";
			if ( fields == null || fields.Count == 0 )
			{
				strFields = "*";
			}
			else
			{
				foreach( DAO.Player_data.Fields field in fields )
				{
					strFields += "[" + _internalNameDictionary[field] + "],";
				}
				strFields = strFields.TrimEnd(new char[]{','});
			}

			// The id is formatted straight into the command text, not bound as a parameter.
			string sqlString = "SELECT " + strFields + " FROM " + LayerGenTableNameDelimited +  " WHERE " + "id" + "=" + id;
			SqliteConnection conn = SingletonConnection.getConnection(this._connectionString);
			using ( SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlString;
				cmd.Connection = conn;
				try
				{
				
					using ( SqliteDataReader reader = cmd.ExecuteReader())
					{
						// We must have a populated row otherwise we through an exception
						// we can use this exception to test if we are properly generating read-only versions
						// of this class. We must also never allow read-only instances to be saved.
						if( !reader.HasRows )
						{
							// This is thrown inside the try, so callers receive it as the inner
							// exception of the general Exception thrown by the catch below.
							throw new RowNotFoundException( "player_data: Could not find row with id of " + id );
						}
						while(reader.Read())
						{
							this.Id = (System.Int64)reader["id"];
							UnsetNull(DAO.Player_data.Fields.Id);
							// Name and value are read only when the SELECT returned their columns,
							// which allows partial field lists; id needs no check because it is
							// always selected.
							if ( !HasField("name_field", reader) || reader.IsDBNull(reader.GetOrdinal("name_field")))
							{
								SetNull(DAO.Player_data.Fields.Name_field);
							}
							else
							{
							this.Name_field = (System.String)reader["name_field"];
							UnsetNull(DAO.Player_data.Fields.Name_field);
							}
							if ( !HasField("value_field", reader) || reader.IsDBNull(reader.GetOrdinal("value_field")))
							{
								SetNull(DAO.Player_data.Fields.Value_field);
							}
							else
							{
							this.Value_field = (System.String)reader["value_field"];
							UnsetNull(DAO.Player_data.Fields.Value_field);
							}

						}
						this._isDirty = false;		//set to true by the setters during the read
						if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					// Every failure, including the row-not-found case, is wrapped with the SQL
					// text.
					throw new Exception( "SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}

		private void UnsetNull( DAO.Player_data.Fields field )
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Public so callers can set a field to NULL without touching its string. It marks the
		/// object dirty so the next Save writes the change; UnsetNull does not, because its callers
		/// either go through a setter or clear the flag after loading.
		/// </summary>
		public void SetNull( DAO.Player_data.Fields field )
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull( DAO.Player_data.Fields field )
		{
			return _nullDictionary[ field ];
		}

		private void ResetToDefault()
		{
			// Only the name and value flags are reset; the backing strings and _id keep their old
			// contents, and _oldPrimaryKeyValue is aligned to _id.
			_nullDictionary[ DAO.Player_data.Fields.Name_field ] = true;
			_nullDictionary[ DAO.Player_data.Fields.Value_field ] = true;
			this._oldPrimaryKeyValue = _id;
		}

		// Deletes from database based on main key
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[id]" + "=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using ( SqliteCommand cmd = new SqliteCommand() )
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception( "SQL: " + cmd.CommandText, ex);
				}
			}
			// With _isUpdate false, a later Save inserts a new row with a new id, but only after a
			// setter or SetNull marks the object dirty; any field not set again is written as NULL
			// because its flag was reset.
			this.ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
				
		}

		public void Save()
		{
			Save(false);
		}

		public void Save(bool forceSave)
		{
			
			// A clean object is never written, even when forceSave is true.
			if (!this._isDirty) 
			{
				return;
			}
			// forceSave writes a partially loaded object anyway; columns that were never loaded go
			// out as NULL.
			if (_isReadOnly && !forceSave) 
			{
				throw new DAO.ReadOnlyException( "player_data is in a read-only state because only partial fields have been loaded!");
			}
			if ( !_isUpdate )
			{
				
				SqliteConnection conn = SingletonConnection.getConnection(this._connectionString);
				using ( SqliteCommand cmd = new SqliteCommand() )
				{
					try 
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The INSERT returns no result set, so ExecuteScalar yields the value of
						// the trailing SELECT, the rowid SQLite assigned, which becomes the new
						// _id.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited +" (" + LayerGenFieldNames + ") " +
							"VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						
						// Name_field
						if ( IsNull(DAO.Player_data.Fields.Name_field))
						{
							cmd.Parameters.Add(new SqliteParameter("@val1", DbType.String) 
							{ Value = DBNull.Value });
						}
						else
							cmd.Parameters.Add(new SqliteParameter("@val1", DbType.String) 
							{ Value = this._name_field });
						// Value_field
						if ( IsNull(DAO.Player_data.Fields.Value_field))
						{
							cmd.Parameters.Add(new SqliteParameter("@val2", DbType.String) 
							{ Value = DBNull.Value });
						}
						else
							cmd.Parameters.Add(new SqliteParameter("@val2", DbType.String) 
							{ Value = this._value_field });

						this._id = (Int64)cmd.ExecuteScalar();
						this._oldPrimaryKeyValue = this._id;
							this._isUpdate = true;
						this._isDirty = false;
						if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore)
						{
							// The snapshot is rebuilt from a fresh read of the saved row, not from
							// this object, so it reflects what the database holds.
							_concurrencyArray = GetSerializedObject(new DAO.Player_data(this._id));
						}
					}
					catch (Exception ex)
					{
						// A failure whose message contains "is full" is passed to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown; any
						// other failure is wrapped with the SQL text.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception( "SQL: " + cmd.CommandText, ex);
					}
				}
			}
			else
			{
				// update
				SqliteConnection conn = SingletonConnection.getConnection(this._connectionString);
				using ( SqliteCommand cmd = new SqliteCommand() )
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Only name and value are written; id is not in the SET list, so changing Id
					// does not change the row's key.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [name_field]=@val1,[value_field]=@val2 WHERE " + LayerGenPrimaryKey + "=@val3" ;
					// Name_field
					if ( IsNull(DAO.Player_data.Fields.Name_field))
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.String) 
						{ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.String) 
						{ Value = _name_field });
					// Value_field
					if ( IsNull(DAO.Player_data.Fields.Value_field))
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.String) 
						{ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.String) 
						{ Value = _value_field });
					// Bound to the key recorded at the last load or save, so the row is still
					// found after Id changes.
					cmd.Parameters.AddWithValue( "@val3", this._oldPrimaryKeyValue );

					// This check runs before the try, so OutOfSyncException reaches the caller
					// unwrapped and nothing is written.
					if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore)
					{
						if (!IsDataEqual())
						{
							throw new OutOfSyncException("player_data: Row is out of sync with database! Changes not written to database!");
						}
					}
					
					try
					{
						cmd.ExecuteNonQuery();
						this._oldPrimaryKeyValue = this._id;
						this._isUpdate = true;
						this._isDirty = false;
						if (_concurrency != DAO.Player_data.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Player_data(this._id));
						}
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception( "SQL: " + cmd.CommandText, ex);
					}

					
				}
			}

		}
		
		/// <summary>
		/// The collection class's GetAll passes each returned row to the DataRow constructor.
		/// </summary>
		internal static DataTable GetAll( ) 
		{
        return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
    }
	    
	    
	    internal static DataTable GetBySqlStatement( string sql, params object[] sqlParams )
	    {
		    int i = 0;
		    int nNumParams = 1;
		    var dicParams = new Dictionary<string, string> ();
		    
		    foreach ( object sqlParam in sqlParams )
		    {
			    // did they pass us a string?
			    if ( sqlParam is string )
			    {
				    // replace the token for this param
				    sql = sql.Replace("'{" + i.ToString() + "}'", "@val" + nNumParams);
				    // The quoted form is replaced first so its surrounding quotes are dropped;
				    // otherwise '{0}' would become the literal text '@val1' instead of a
				    // parameter.
				    sql = sql.Replace("{" + i.ToString() + "}", "@val" + nNumParams);
				    
				    dicParams.Add("@val" + nNumParams, (string)sqlParam);
				    // The counter advances only for strings, so @val numbers count string
				    // arguments, not positions: ("x", 5, "y") gives @val1 for {0}, an inline 5 for
				    // {1} and @val2 for {2}.
				    nNumParams++;
			    }
			    else
			    {
				    // Non-string values are written into the SQL text; IFormattable values use the
				    // invariant culture, so 1.5 is always written as "1.5".
				    sql = sql.Replace("{" + i.ToString() + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
			    }
			    i++;
		    }

		    SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
		    
		    using ( SqliteCommand cmd = new SqliteCommand() )
		    {
			    cmd.Connection = conn;
			    cmd.CommandType = CommandType.Text;
			    cmd.CommandText = sql;
			    
			    // load the params into the command
			    foreach ( KeyValuePair<string, string> entry in dicParams )
			    {
				    cmd.Parameters.AddWithValue(entry.Key, entry.Value);
			    }
			    
			    try
			    {
				    using ( SqliteDataAdapter sdr = new SqliteDataAdapter(cmd) )
				    {
					    using( DataSet ds = new DataSet() )
					    {
						    sdr.Fill( ds );
						    // Only the first result table is returned; null is returned below if
						    // the adapter produced no table.
						    if ( ds.Tables.Count > 0 )
						    { 
							    return ds.Tables[0];
						    }
					    }
				    }

			    }
			    catch (Exception ex)
			    {
				    throw new Exception( "SQL: " + cmd.CommandText, ex);
			    }
		    }
		    return null; 
	    }

		/// <summary>
		/// Concatenates the id, name and value bytes; a null string adds the bytes of an empty one,
		/// so a field loaded as NULL and an empty string compare equal.
		/// </summary>
		private Byte[] GetSerializedObject(Player_data cls)
		{
			// Fields are appended in a fixed order of id, name, value. Example: id 7, name "ab"
			// and a null value give 8 + 6 + 4 = 18 bytes.
			Byte[] id = ObjectToByteArray(cls.Id);
			Byte[] name_field = ObjectToByteArray(cls.Name_field);
			Byte[] value_field = ObjectToByteArray(cls.Value_field);

			Byte[] retVal = new Byte[id.Length + name_field.Length + value_field.Length];

			Array.Copy(id, 0, retVal, 0, id.Length);
			Array.Copy(name_field, 0, retVal, id.Length, name_field.Length);
			Array.Copy(value_field, 0, retVal, id.Length + name_field.Length, value_field.Length);			
			return retVal;
		}
		
		protected bool IsDataEqual()
		{
			// Reloads by the current Id with the constructor that uses Ignore, so the reload takes
			// no snapshot of its own; if the row is gone, that constructor throws.
			Player_data cls = new DAO.Player_data(this.Id);	//get a new copy and make sure it doesnt change

			Byte[] thisBytes = this._concurrencyArray;
			Byte[] dbBytes = GetSerializedObject(cls);
			
			// A length difference already means a string changed length; otherwise the bytes are
			// compared one by one.
			if (thisBytes.Length != dbBytes.Length)
				return false;
			
			for (var i=0; i<thisBytes.Length; i++)
			{
				if(thisBytes[i] != dbBytes[i])
					return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// An Int64 becomes its 8 bytes. Any other value becomes its UTF-8 text prefixed with its
		/// 4-byte length, so field boundaries stay distinct: "a" followed by "bc" gives different
		/// bytes from "ab" followed by "c". Example: "ab" gives 4 + 2 = 6 bytes.
		/// </summary>
		private Byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
			{
				obj = string.Empty;
			}
			
			if (obj is Int64)
			{
				return BitConverter.GetBytes((Int64)obj);
			}
			Byte[] text = Encoding.UTF8.GetBytes(obj.ToString());
			Byte[] length = BitConverter.GetBytes(text.Length);
			Byte[] retVal = new Byte[length.Length + text.Length];
			Array.Copy(length, 0, retVal, 0, length.Length);
			Array.Copy(text, 0, retVal, length.Length, text.Length);
			return retVal;
		}
		

		#endregion
	}
}
