/*
 * Maps rows of the life_objective SQLite table to objects and writes them back. A record is either
 * blank, so its first Save inserts, or filled from the table through Get (by id, optionally only
 * some columns) or Fill (from a DataRow); both assign through the setters and then have the dirty
 * flag cleared. Save reads the null flags to send NULL or a value, and updates against the key the
 * row was loaded with. With concurrency other than Ignore, a byte snapshot taken at load or save
 * is compared with a fresh read before each update. The static GetAll and GetBySqlStatement return
 * plain DataTables.
 */
using System; using Mono.Data.Sqlite; using System.Data; using System.Collections; using System.Collections.Generic; using DAO; using Fields = DAO.Life_objective.Fields; using ConcurrencyOptions = DAO.Life_objective.ConcurrencyOptions; namespace DAOData {
/// <summary>
/// Holds one life_objective row in memory. It tracks which columns are null, whether the
/// object has unsaved changes, and whether Save should insert or update.
/// </summary>
[System.Serializable]
public abstract class Life_objective
{
	/// <summary>
	/// Backing values keep whatever they last held even while the matching null flag says NULL;
	/// Save checks the flag before using the value.
	/// </summary>
	private long _id;
	private long _rasgo;
	private long _objetivo;
	private long _incremental;
	private long _milestone;
	private float _rewardxp_perc;
	/// <summary>
	/// Set by every property setter and by SetNull, cleared after a load, insert, update or delete;
	/// Save returns at once while it is false.
	/// </summary>
	private bool _isDirty;
	private readonly string _connectionString;

	/// <summary>
	/// Chooses UPDATE over INSERT in Save: false for the blank constructors and after Delete, true
	/// after a load or a successful insert.
	/// </summary>
	protected bool _isUpdate;
	/// <summary>
	/// Set when only some columns were requested or a DataRow lacks a column; Save then refuses
	/// unless forced.
	/// </summary>
	private bool _isReadOnly;
	/// <summary>
	/// Byte snapshot of the row as last read or written; filled only when concurrency is not
	/// Ignore, which is also the only case in which IsDataEqual reads it.
	/// </summary>
	private byte[] _concurrencyArray;
	private readonly ConcurrencyOptions _concurrency;

	protected const string LayerGenTableName = "life_objective";
	protected const string LayerGenTableNameDelimited = "[life_objective]";
	private const string LayerGenFieldNames = "[incremental],[milestone],[objetivo],[rasgo],[rewardxp_perc]";
	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
	protected const string LayerGenPrimaryKey = "id";

	/// <summary>
	/// One flag per Fields member, true meaning NULL; every constructor starts all six at true, Id
	/// included.
	/// </summary>
	private readonly Dictionary<Fields, bool> _nullDictionary;
	/// <summary>
	/// Maps each Fields member to its column name, with Id mapped to the key column; Fill and
	/// Get(id, fields) look names up here.
	/// </summary>
	private readonly Dictionary<Fields, string> _internalNameDictionary;
	/// <summary>
	/// The key the row is stored under; UPDATE targets this value rather than _id.
	/// </summary>
	private long _oldPrimaryKeyValue;
	/// <summary>
	/// Field initializers run before any constructor body, so this is already set when the
	/// constructors copy it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();
	
	/// <summary>
	/// Blank record: nothing is read and _isUpdate is false, so the first Save after setting a
	/// value inserts.
	/// </summary>
	protected Life_objective() 
	{
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Loads every column of the row with this id; Get resets _isDirty after its setters have
	/// marked it.
	/// </summary>
	protected Life_objective(long id) {
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	protected Life_objective(long id, List<Fields> fields) {
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		// Loading only some columns makes the object read-only, so a plain Save cannot write
		// NULL over the columns that were never read.
		_isReadOnly = fields != null && fields.Count > 0;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Starts from a fetched DataRow; any column missing from its table makes the object read-only
	/// inside Fill.
	/// </summary>
	protected Life_objective(DataRow dr) { 
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		// Fill assigns through the setters and SetNull, both of which mark the object dirty, hence
		// the reset right after.
		Fill(dr);
		_isDirty = false;
	    _oldPrimaryKeyValue = _id;
	}
	
	//ConcurrencyOptions
	protected Life_objective(ConcurrencyOptions concurrency) 
	{
		// Same as the blank constructor but with the given mode; any value other than Ignore makes
		// Save compare snapshots before each update.
		_concurrency = concurrency;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Loads by id; with concurrency other than Ignore, Get also stores the snapshot that later
	/// updates are checked against.
	/// </summary>
	protected Life_objective(long id, ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	protected Life_objective(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = fields != null && fields.Count > 0;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	protected Life_objective(DataRow dr, ConcurrencyOptions concurrency) { 
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Rasgo, true}
, {Fields.Objetivo, true}
, {Fields.Incremental, true}
, {Fields.Milestone, true}
, {Fields.Rewardxp_perc, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Rasgo,"rasgo"},
{Fields.Objetivo,"objetivo"},
{Fields.Incremental,"incremental"},
{Fields.Milestone,"milestone"},
{Fields.Rewardxp_perc,"rewardxp_perc"}
		};
		Fill(dr);
		_isDirty = false;
	    _oldPrimaryKeyValue = _id;
	}

#region "Properties"
	// Primary Key
	public virtual long Id
	{
		get { return _id; }
		// The setter is protected, marks the object dirty and leaves the null flag alone; Fill and
		// Get clear that flag themselves.
		protected set { _id = value; _isDirty = true; }
	}

	public virtual long Rasgo
	{
		get { return _rasgo; }
		// Each public setter clears the field's null flag, so a value assigned in code is written
		// rather than replaced by NULL.
		set { _rasgo = value; _isDirty = true; UnsetNull(Fields.Rasgo); }
	}

	public virtual long Objetivo
	{
		get { return _objetivo; }
		set { _objetivo = value; _isDirty = true; UnsetNull(Fields.Objetivo); }
	}

	public virtual long Incremental
	{
		get { return _incremental; }
		set { _incremental = value; _isDirty = true; UnsetNull(Fields.Incremental); }
	}

	public virtual long Milestone
	{
		get { return _milestone; }
		set { _milestone = value; _isDirty = true; UnsetNull(Fields.Milestone); }
	}

	public virtual float Rewardxp_perc
	{
		get { return _rewardxp_perc; }
		set { _rewardxp_perc = value; _isDirty = true; UnsetNull(Fields.Rewardxp_perc); }
	}
#endregion

#region "Methods"
	/// <summary>
	/// Fill object properties with a DataRow
	/// </summary>
	/// <param name="dr"></param>
	protected void Fill(DataRow dr)
	{
		// Primary Key
		if(HasField(_internalNameDictionary[Fields.Id], dr))
		{
			// DBNull only sets the flag; the backing field keeps its prior value, 0 for a new
			// object.
			if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
			{
				SetNull(Fields.Id);
			}
			else
			{
				// The cast unboxes, so the column value must already be a boxed long; any other
				// numeric type throws.
				Id = (long)dr[_internalNameDictionary[Fields.Id]];
				UnsetNull(Fields.Id);
			}
			
		}
		else
		{
			// A missing column is flagged null and makes the object read-only, so a plain Save
			// cannot overwrite the unread column with NULL.
			_isReadOnly = true;
			SetNull(Fields.Id);
		}


		if(HasField(_internalNameDictionary[Fields.Rasgo], dr))
		{
			if(dr[_internalNameDictionary[Fields.Rasgo]] == DBNull.Value)
			{
				SetNull(Fields.Rasgo);
			}
			else
			{	
				Rasgo = (long)dr[_internalNameDictionary[Fields.Rasgo]];
				UnsetNull(Fields.Rasgo);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Rasgo);
		}

		if(HasField(_internalNameDictionary[Fields.Objetivo], dr))
		{
			if(dr[_internalNameDictionary[Fields.Objetivo]] == DBNull.Value)
			{
				SetNull(Fields.Objetivo);
			}
			else
			{	
				Objetivo = (long)dr[_internalNameDictionary[Fields.Objetivo]];
				UnsetNull(Fields.Objetivo);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Objetivo);
		}

		if(HasField(_internalNameDictionary[Fields.Incremental], dr))
		{
			if(dr[_internalNameDictionary[Fields.Incremental]] == DBNull.Value)
			{
				SetNull(Fields.Incremental);
			}
			else
			{	
				Incremental = (long)dr[_internalNameDictionary[Fields.Incremental]];
				UnsetNull(Fields.Incremental);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Incremental);
		}

		if(HasField(_internalNameDictionary[Fields.Milestone], dr))
		{
			if(dr[_internalNameDictionary[Fields.Milestone]] == DBNull.Value)
			{
				SetNull(Fields.Milestone);
			}
			else
			{	
				Milestone = (long)dr[_internalNameDictionary[Fields.Milestone]];
				UnsetNull(Fields.Milestone);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Milestone);
		}

		if(HasField(_internalNameDictionary[Fields.Rewardxp_perc], dr))
		{
			if(dr[_internalNameDictionary[Fields.Rewardxp_perc]] == DBNull.Value)
			{
				SetNull(Fields.Rewardxp_perc);
			}
			else
			{	
				// Unlike the unboxing casts above, Convert.ToSingle accepts any convertible
				// numeric, such as a double, and narrows it to float.
				Rewardxp_perc = Convert.ToSingle(dr[_internalNameDictionary[Fields.Rewardxp_perc]]);
				UnsetNull(Fields.Rewardxp_perc);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Rewardxp_perc);
		}

		// Serialize
		if(_concurrency != ConcurrencyOptions.Ignore)
		{
			// Taken after every column is set, so the snapshot records the row exactly as filled.
			_concurrencyArray = GetSerializedObject(this);
		}
	}
	
	/// <summary>
	/// Linear scan of the result's column names with an exact string compare; Get needs it because
	/// a partial SELECT leaves some columns out.
	/// </summary>
	protected bool HasField(string fieldName, SqliteDataReader reader)
	{
	    for (var i = 0; i < reader.FieldCount; i++)
	    {
		if (reader.GetName(i) == fieldName)
		    return true;
	    }
	    return false;
	}
	
	/// <summary>
	/// Asks the row's table schema, so the answer depends on which columns the query returned, not
	/// on the values.
	/// </summary>
	protected bool HasField(string fieldName, DataRow row)
	{
		return row.Table.Columns.Contains(fieldName);
	}
	
	/// <param name="id"></param>
	/// <param name="fields">Loads a limited number of fields. Setting this parameter causes the object to become read-only.</param>
	protected void Get(long id, List<Fields> fields)
	{
		// build fieldnames
		var fieldNames = "[id],";
		// No list or an empty one selects every column; otherwise the key is always selected
		// first, since the reader loop reads it unconditionally. For fields Rasgo and Milestone
		// the list becomes [id],[rasgo],[milestone].
		if(fields == null  || fields.Count == 0)
		{
			fieldNames = "*";
		}
		else
		{
			foreach(var f in fields)
			{
				fieldNames += "[" + _internalNameDictionary[f] + "],";
			}
			fieldNames = fieldNames.TrimEnd(',');
		}
		
		var sql = @"SELECT {1} FROM [life_objective] WHERE id={0}";
		// The id is a long, so its text is digits and an optional minus sign; with id 5 and no
		// field list the command is SELECT * FROM [life_objective] WHERE id=5.
		sql = sql.Replace("{0}", id.ToString()).Replace("{1}", fieldNames);
		var cnn = SingletonConnection.getConnection(_connectionString);
		
		using (var cmd = new SqliteCommand())
		{
		  cmd.CommandType = CommandType.Text;
		  cmd.CommandText = sql;
		  cmd.Connection = cnn;
	
		try
		{	  
		  using (SqliteDataReader rdr = cmd.ExecuteReader())
		  {
			// This throw sits inside the try, so the caller receives an Exception whose message
			// starts with SQL: and whose InnerException is the RowNotFoundException.
			if(!rdr.HasRows)
				throw new DAO.RowNotFoundException("life_objective: Could not find row with id of " + id);
				
			// The key normally matches one row; if several were returned, the values of the last
			// one read would remain.
			while (rdr.Read())
			{

				// Primary Key	
				Id = (long)rdr[LayerGenPrimaryKey];
				UnsetNull(Fields.Id);

				// A column is read only if the SELECT returned it and it is not NULL; otherwise
				// its flag is set, which covers both unrequested and NULL columns.
				if(HasField("rasgo", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("rasgo")))
				{
					Rasgo = (long)rdr["rasgo"];
					UnsetNull(Fields.Rasgo);
				}
				else
				{
					SetNull(Fields.Rasgo);
				}

				if(HasField("objetivo", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("objetivo")))
				{
					Objetivo = (long)rdr["objetivo"];
					UnsetNull(Fields.Objetivo);
				}
				else
				{
					SetNull(Fields.Objetivo);
				}

				if(HasField("incremental", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("incremental")))
				{
					Incremental = (long)rdr["incremental"];
					UnsetNull(Fields.Incremental);
				}
				else
				{
					SetNull(Fields.Incremental);
				}

				if(HasField("milestone", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("milestone")))
				{
					Milestone = (long)rdr["milestone"];
					UnsetNull(Fields.Milestone);
				}
				else
				{
					SetNull(Fields.Milestone);
				}

				if(HasField("rewardxp_perc", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("rewardxp_perc")))
				{
					Rewardxp_perc = Convert.ToSingle(rdr["rewardxp_perc"]);
					UnsetNull(Fields.Rewardxp_perc);
				}
				else
				{
					SetNull(Fields.Rewardxp_perc);
				}
			}
			// The setters and SetNull above marked the object dirty; a fresh load must start
			// clean.
			_isDirty = false;

			// Serialize
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		  }
		}
		catch (Exception err)
		{
		  // Wrapping keeps the failing SQL text in the message and the original error as
		  // InnerException.
		  throw(new Exception("SQL: " + cmd.CommandText, err));
		}
		} // using
	} // Get()
	
	/// <summary>
	/// Loads all fields (the default behavior).
	/// </summary>
	private void Get(long id) { Get(id, null); }
	
	private void UnsetNull(Fields field)
	{
		_nullDictionary[field] = false;
	}
	
	/// <summary>
	/// Flagging a field null also marks the object dirty, so Save will write it, as NULL.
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
	/// Only the five data columns' null flags are reset; backing values and _id stay, so
	/// _oldPrimaryKeyValue still equals the deleted key.
	/// </summary>
	private void ResetToDefault()
	{
		// set all member variables to default values
		_nullDictionary[Fields.Rasgo] = true;
		_nullDictionary[Fields.Objetivo] = true;
		_nullDictionary[Fields.Incremental] = true;
		_nullDictionary[Fields.Milestone] = true;
		_nullDictionary[Fields.Rewardxp_perc] = true;
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Deletes a row from the DB and resets all properties to their default values.
	/// </summary>
	public void Delete()
	{
		// The key comes from _id, not _oldPrimaryKeyValue.
		var sql = @"DELETE FROM [life_objective] WHERE [id]=" + _id;
		var cnn = SingletonConnection.getConnection(_connectionString);
		
		using (var cmd = new SqliteCommand())
		{
		cmd.Connection = cnn;
		cmd.CommandType = CommandType.Text;
		cmd.CommandText = sql;		  
			
		try
		{
			cmd.ExecuteNonQuery();

			// set all member variables to default value
			ResetToDefault();
			// After a successful delete the object is clean and in insert mode: setting Rasgo to 3
			// and saving inserts a new row with rasgo 3 and NULL in the other four columns, and
			// _id takes the new rowid.
			_isDirty = false;
			_isUpdate = false;
		}
		catch (Exception err)
		  {
			throw(new Exception("SQL: " + cmd.CommandText, err));
		  }
		} // using
	}

	/// <summary>
	/// Persists the values of this object to the database. If the primary key (ID) is set to 0 then it performs an Insert and updates the ID field; otherwise it performs an Update.
	/// </summary>
	public void Save() { Save(false); }

	/// <summary>
	/// Persists the values of this object to the database. If the primary key (ID) is set to 0 then it performs an Insert and updates the ID field; otherwise it performs an Update.
	/// </summary>
	/// <param name="forceSave">Forces an Update to occur even if the fields are not dirty.</param>
	public void Save(bool forceSave)
	{
		// only persist if the object has changed or is forced
		if(!_isDirty) {return;}
		// forceSave only lifts this read-only check; a clean object has already returned above,
		// forced or not.
		if(_isReadOnly && !forceSave) { throw new DAO.ReadOnlyException("life_objective is in a read-only state because only partial fields have been loaded!"); }

		// _isUpdate, not the value of Id, decides between INSERT and UPDATE.
		if(!_isUpdate)
		{
			// insert
			var cnn1 = SingletonConnection.getConnection(_connectionString);
			
			using (var cmd = new SqliteCommand())
			{
				try
				{
					cmd.Connection = cnn1;
					cmd.CommandType = CommandType.Text;
				// Fields flagged null are written as NULL. The trailing SELECT returns the new
				// rowid in the same call.
				cmd.CommandText = @"INSERT INTO [life_objective] ([incremental],[milestone],[objetivo],[rasgo],[rewardxp_perc]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
				// add parameters
				cmd.Parameters.Add(IsNull(Fields.Incremental) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_incremental});
				// The @valN numbers follow the alphabetical column order of the INSERT, not the
				// order of the Fields enum.
				cmd.Parameters.Add(IsNull(Fields.Milestone) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_milestone});
				cmd.Parameters.Add(IsNull(Fields.Objetivo) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_objetivo});
				cmd.Parameters.Add(IsNull(Fields.Rasgo) ? new SqliteParameter("@val4", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value=_rasgo});
				cmd.Parameters.Add(IsNull(Fields.Rewardxp_perc) ? new SqliteParameter("@val5", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val5", DbType.Single){Value=_rewardxp_perc});
		
				// return primary key value
				var newID = cmd.ExecuteScalar();
				// The cast unboxes, so the scalar must arrive as a long; the new key becomes both
				// _id and the key later updates target.
				_id = (long)newID;
				_oldPrimaryKeyValue = _id;
				_isUpdate = true;
				_isDirty = false;
				
				// Serialize
				if(_concurrency != ConcurrencyOptions.Ignore)
				{
					// The snapshot is read back from the database rather than taken from this
					// object, so it holds the values as stored.
					_concurrencyArray = GetSerializedObject(new DAO.Life_objective(_id));
				}
				}
				catch (Exception err)
				{
					// A message containing is full goes to the disk-full handler instead of being
					// rethrown; any other failure is wrapped with the SQL text.
					if(err.Message.Contains("is full"))
					{
						SqliteDatabase.HandleDiskFullException((SqliteException)err);
					}
					else
					{
						throw(new Exception("SQL: " + cmd.CommandText, err));
					}
				}
				}
			} // insert
		else
		{
			// update
			var cnn1 = SingletonConnection.getConnection(_connectionString);
			
			using (var cmd = new SqliteCommand())
			{
		
			cmd.Connection = cnn1;
			cmd.CommandType = CommandType.Text;
			// The row is found by _oldPrimaryKeyValue, the key it was loaded or inserted with, so
			// a changed _id cannot redirect the update. Nulls are written as NULL, the same as on
			// insert.
			cmd.CommandText = @"UPDATE [life_objective] SET [incremental]=@val1,[milestone]=@val2,[objetivo]=@val3,[rasgo]=@val4,[rewardxp_perc]=@val5 WHERE id=@val6";
			
			// add parameters
			cmd.Parameters.Add(IsNull(Fields.Incremental) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_incremental});
			cmd.Parameters.Add(IsNull(Fields.Milestone) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_milestone});
			cmd.Parameters.Add(IsNull(Fields.Objetivo) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_objetivo});
			cmd.Parameters.Add(IsNull(Fields.Rasgo) ? new SqliteParameter("@val4", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value=_rasgo});
			cmd.Parameters.Add(IsNull(Fields.Rewardxp_perc) ? new SqliteParameter("@val5", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val5", DbType.Single){Value=_rewardxp_perc});
			// primary key for where clause
			cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
			
				// check concurrency.
			if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
				{throw new DAO.OutOfSyncException("life_objective: Row is out of sync with database! Changes not written to database!"); }
			// The concurrency check above runs outside this try, so an OutOfSyncException reaches
			// the caller unwrapped, before anything is written, and the object stays dirty.
			try{
				cmd.ExecuteNonQuery();
				// The stored key and the snapshot are refreshed only after a successful write, so
				// the next check compares against the row as stored.
				_oldPrimaryKeyValue = _id;
				_isUpdate = true;
				_isDirty = false;
				
				// Serialize
				if(_concurrency != ConcurrencyOptions.Ignore)
				{
					// Re-read from the row just written, as after an insert.
					_concurrencyArray = GetSerializedObject(new DAO.Life_objective(_id));
				}
			}
			catch (Exception err)
			  {
				if(err.Message.Contains("is full"))
				{
					SqliteDatabase.HandleDiskFullException((SqliteException)err);
				}
				else
				{
					throw(new Exception("SQL: " + cmd.CommandText, err));
				}
			  }
			}
			}
	}
	
	
	/// <summary>
	/// Every column is present in the result, so DataRow-built records from it are not made
	/// read-only.
	/// </summary>
	internal static DataTable GetAll() { return GetBySqlStatement(@"SELECT * FROM [life_objective]"); }
	
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
		// Each {n} placeholder indexes sqlParams by position, while @valN numbers only the
		// strings. With rasgo={0} AND tag='{1}' AND x={2} and values 7, "a", 2.5, the text becomes
		// rasgo=7 AND tag=@val1 AND x=2.5 with @val1 bound to a. The quoted form is replaced first
		// so the quotes go with it.
		var paramIndex = 0;
		var sqlParamCount = 1;
		var paramDic = new Dictionary<string, string>();
		foreach (var p in sqlParams)
		{
			if(p is string) // string aka VarChar
			{
				sql = sql.Replace("'{" + paramIndex + "}'", "@val" + sqlParamCount.ToString());
				sql = sql.Replace("{" + paramIndex + "}", "@val" + sqlParamCount.ToString());
				paramDic.Add("@val" + sqlParamCount.ToString(), (string)p);
				sqlParamCount++;
			}
			else
			{
				// Invariant culture keeps a decimal point whatever the machine's locale, so 2.5 is
				// written as 2.5, never 2,5.
				sql = sql.Replace("{" + paramIndex + "}", p is IFormattable ? ((IFormattable)p).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : p.ToString());
			}
			paramIndex++;
		}
		
		// Uses the static connection string, since this method has no instance to take one from.
		var cnn = SingletonConnection.getConnection(Universal.GetConnectionString());
		
		using (var cmd = new SqliteCommand())
		{
		
		  cmd.Connection = cnn;
		  cmd.CommandType = CommandType.Text;
		  cmd.CommandText = sql;
		  foreach(var v in paramDic)
		  {
			cmd.Parameters.AddWithValue(v.Key, v.Value);
		  }
		
		  try
		  {
			using (var da = new SqliteDataAdapter())
			{
				using (var ds = new DataSet())
				{
					da.SelectCommand = cmd;
					da.Fill(ds);
					// Only the first result table is returned; with none, control falls through to
					// return null, which callers must check for.
					if(ds.Tables.Count > 0)
						return ds.Tables[0];
				}
			}
		  }
		  catch (Exception err)
		  {
			throw(new Exception("SQL: " + cmd.CommandText, err));
		  }
		  }
		return null;
	}

	#region "Concurrency"
	// when concurrency is on it automatically ensures that the record you are about to write to has
	// not been changed or deleted by another user. It does this comparison by creating an array
	// of bytes for the entire object (itself) and comparing it to the row in the database byte for byte. 
	// This method of concurrency is called OPTIMISTIC.
	private byte[] GetSerializedObject(Life_objective cls)
	{
		// Six values are joined in a fixed order: five longs of 8 bytes and one float of 4, 44
		// bytes in all. Null flags are not included, so a NULL column and one holding 0 give the
		// same bytes when loaded fresh.
		var data0 = ObjectToByteArray(cls.Id);
		var data1 = ObjectToByteArray(cls.Rasgo);
		var data2 = ObjectToByteArray(cls.Objetivo);
		var data3 = ObjectToByteArray(cls.Incremental);
		var data4 = ObjectToByteArray(cls.Milestone);
		var data5 = ObjectToByteArray(cls.Rewardxp_perc);
		var retVal = new byte[data0.Length + data1.Length + data2.Length + data3.Length + data4.Length + data5.Length];
		Array.Copy(data0, 0, retVal, 0, data0.Length);
		Array.Copy(data1, 0, retVal, data0.Length, data1.Length);
		Array.Copy(data2, 0, retVal, data0.Length + data1.Length, data2.Length);
		Array.Copy(data3, 0, retVal, data0.Length + data1.Length + data2.Length, data3.Length);
		Array.Copy(data4, 0, retVal, data0.Length + data1.Length + data2.Length + data3.Length, data4.Length);
		Array.Copy(data5, 0, retVal, data0.Length + data1.Length + data2.Length + data3.Length + data4.Length, data5.Length);
		
		return retVal;
	}
	
	protected bool IsDataEqual()
	{
		// Reads the current row by Id through the DAO.Life_objective subclass and serializes it
		// the same way as the stored snapshot.
		var tmp = new DAO.Life_objective(Id);
		var data1 = _concurrencyArray;
		var data2 = GetSerializedObject(tmp);
		
		// Lengths are fixed by the field types, so the byte-by-byte loop below is what normally
		// decides.
		if (data1.Length != data2.Length) 
		{
			return false;
		}
		
		for (var i = 0; i < data1.Length; i++)
		    {
		        if (data1[i] != data2[i])
		            return false;
		    }
		    return true;
	}
	
	/// <summary>
	/// Longs give 8 bytes and floats 4, in the machine's byte order; both snapshots are made in the
	/// same process, so their order matches.
	/// </summary>
	private byte[] ObjectToByteArray(Object obj)
	{
		if(obj == null)
		{
			return new byte[0];
		}

		if(obj is long)
		{
			return BitConverter.GetBytes((long)obj);
		}
		if(obj is float)
		{
			return BitConverter.GetBytes((float)obj);
		}
		var text = Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture);
		return System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty);
	}

	#endregion

	#endregion
}
}
