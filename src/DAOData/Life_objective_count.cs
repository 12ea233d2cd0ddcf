/*
 * Maps one row of the SQLite table life_objective_count to an object and moves it between the
 * database and memory. A constructor either starts a blank object, whose first Save inserts, or
 * loads a row by key through Get or from a DataRow through Fill, after which Save updates. Each
 * public setter marks the object dirty and clears that field's null flag. Save writes only when
 * dirty and sends flagged fields as NULL, and Delete removes the row and turns the object back
 * into an insert. With concurrency on, a byte snapshot of all six values is taken after each load
 * or write and compared with a fresh copy of the row before an update, while static GetAll and
 * GetBySqlStatement return plain DataTables instead of objects.
 */
using System; using Mono.Data.Sqlite; using System.Data; using System.Collections; using System.Collections.Generic; using DAO; using Fields = DAO.Life_objective_count.Fields; using ConcurrencyOptions = DAO.Life_objective_count.ConcurrencyOptions; namespace DAOData {
[System.Serializable]
public abstract class Life_objective_count
{
	/// <summary>
	/// _id holds the row key; it stays 0 on a new object until an insert stores the rowid returned
	/// by SQLite.
	/// </summary>
	private long _id;
	private long _id_savegame;
	private long _id_objetivo;
	private long _tier;
	/// <summary>
	/// Progress is the only float column; it is bound as DbType.Single and read back with
	/// Convert.ToSingle.
	/// </summary>
	private float _progress;
	private long _complete;
	/// <summary>
	/// Gates Save: setters and SetNull raise it, and each successful load, insert, update or delete
	/// clears it.
	/// </summary>
	private bool _isDirty;
	/// <summary>
	/// Copied from ConnectionString, which as a field initializer is already set when any
	/// constructor body runs.
	/// </summary>
	private readonly string _connectionString;

	/// <summary>
	/// Chooses the statement in Save: false means insert, true means update of the row at
	/// _oldPrimaryKeyValue.
	/// </summary>
	protected bool _isUpdate;
	/// <summary>
	/// Raised when only part of the columns were loaded, either by a field list or by a DataRow
	/// lacking a column, and makes Save throw unless forced.
	/// </summary>
	private bool _isReadOnly;
	/// <summary>
	/// Byte snapshot from GetSerializedObject; it is assigned only when concurrency is not Ignore,
	/// so it stays null otherwise.
	/// </summary>
	private byte[] _concurrencyArray;
	/// <summary>
	/// Fixed for the object's lifetime; any value other than Ignore turns on snapshots and the
	/// comparison before each update.
	/// </summary>
	private readonly ConcurrencyOptions _concurrency;

	protected const string LayerGenTableName = "life_objective_count";
	protected const string LayerGenTableNameDelimited = "[life_objective_count]";
	private const string LayerGenFieldNames = "[complete],[id_objetivo],[id_savegame],[progress],[tier]";
	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
	protected const string LayerGenPrimaryKey = "id";

	/// <summary>
	/// Tells per field whether the value counts as NULL; every field starts true, so a new object
	/// inserts NULL for any column it never assigned.
	/// </summary>
	private readonly Dictionary<Fields, bool> _nullDictionary;
	/// <summary>
	/// Turns a Fields value into its column name, used by Fill and to build the column list in Get.
	/// </summary>
	private readonly Dictionary<Fields, string> _internalNameDictionary;
	/// <summary>
	/// The key the row was loaded or inserted with; it goes into the WHERE clause of the UPDATE.
	/// </summary>
	private long _oldPrimaryKeyValue;
	private readonly string ConnectionString = Universal.GetConnectionString();
	
	/// <summary>
	/// Blank object: _isUpdate is false, so the first Save inserts, and _id and _oldPrimaryKeyValue
	/// are both 0.
	/// </summary>
	protected Life_objective_count() 
	{
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Loads the full row through Get, which throws if no row has this key; the object then saves
	/// as an update.
	/// </summary>
	protected Life_objective_count(long id) {
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Loads only the listed columns plus id; every column not listed is flagged null.
	/// </summary>
	protected Life_objective_count(long id, List<Fields> fields) {
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		// Loading only some columns makes the object read-only, so a plain Save cannot write
		// NULL over the columns that were never read.
		_isReadOnly = fields != null && fields.Count > 0;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Builds from a row already fetched, e.g. one row of GetAll; Fill goes through the setters,
	/// which mark the object dirty, so _isDirty is cleared after it.
	/// </summary>
	protected Life_objective_count(DataRow dr) { 
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		Fill(dr);
		_isDirty = false;
	    _oldPrimaryKeyValue = _id;
	}
	
	//ConcurrencyOptions
	protected Life_objective_count(ConcurrencyOptions concurrency) 
	{
		_concurrency = concurrency;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// Same as the constructor taking only an id, but with the chosen concurrency mode, so Get also
	/// stores the first snapshot.
	/// </summary>
	protected Life_objective_count(long id, ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	protected Life_objective_count(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = fields != null && fields.Count > 0;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
		};
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	protected Life_objective_count(DataRow dr, ConcurrencyOptions concurrency) { 
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<Fields, bool> { {Fields.Id, true}
, {Fields.Id_savegame, true}
, {Fields.Id_objetivo, true}
, {Fields.Tier, true}
, {Fields.Progress, true}
, {Fields.Complete, true}
		};
		_internalNameDictionary = new Dictionary<Fields, string> { {Fields.Id, LayerGenPrimaryKey},
{Fields.Id_savegame,"id_savegame"},
{Fields.Id_objetivo,"id_objetivo"},
{Fields.Tier,"tier"},
{Fields.Progress,"progress"},
{Fields.Complete,"complete"}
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
		protected set { _id = value; _isDirty = true; }
	}

	public virtual long Id_savegame
	{
		get { return _id_savegame; }
		// Each public setter clears the field's null flag, so a value assigned in code is written
		// rather than replaced by NULL.
		set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame); }
	}

	public virtual long Id_objetivo
	{
		get { return _id_objetivo; }
		set { _id_objetivo = value; _isDirty = true; UnsetNull(Fields.Id_objetivo); }
	}

	public virtual long Tier
	{
		get { return _tier; }
		set { _tier = value; _isDirty = true; UnsetNull(Fields.Tier); }
	}

	public virtual float Progress
	{
		get { return _progress; }
		set { _progress = value; _isDirty = true; UnsetNull(Fields.Progress); }
	}

	public virtual long Complete
	{
		get { return _complete; }
		set { _complete = value; _isDirty = true; UnsetNull(Fields.Complete); }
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
			// Each column follows the same three cases: present and DBNull flags it null, present
			// with a value goes through the setter and clears the flag, absent flags it null and
			// makes the object read-only.
			if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
			{
				SetNull(Fields.Id);
			}
			else
			{
				// The unboxing cast needs an Int64 in the row; any other boxed type throws
				// InvalidCastException.
				Id = (long)dr[_internalNameDictionary[Fields.Id]];
				UnsetNull(Fields.Id);
			}
			
		}
		else
		{
			// A missing column, the key included, blocks a normal Save.
			_isReadOnly = true;
			SetNull(Fields.Id);
		}


		if(HasField(_internalNameDictionary[Fields.Id_savegame], dr))
		{
			if(dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
			{
				SetNull(Fields.Id_savegame);
			}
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

		if(HasField(_internalNameDictionary[Fields.Id_objetivo], dr))
		{
			if(dr[_internalNameDictionary[Fields.Id_objetivo]] == DBNull.Value)
			{
				SetNull(Fields.Id_objetivo);
			}
			else
			{	
				Id_objetivo = (long)dr[_internalNameDictionary[Fields.Id_objetivo]];
				UnsetNull(Fields.Id_objetivo);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_objetivo);
		}

		if(HasField(_internalNameDictionary[Fields.Tier], dr))
		{
			if(dr[_internalNameDictionary[Fields.Tier]] == DBNull.Value)
			{
				SetNull(Fields.Tier);
			}
			else
			{	
				Tier = (long)dr[_internalNameDictionary[Fields.Tier]];
				UnsetNull(Fields.Tier);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Tier);
		}

		if(HasField(_internalNameDictionary[Fields.Progress], dr))
		{
			if(dr[_internalNameDictionary[Fields.Progress]] == DBNull.Value)
			{
				SetNull(Fields.Progress);
			}
			else
			{	
				// Convert.ToSingle accepts any boxed numeric type, e.g. a double, where a direct
				// float cast would need an exact float.
				Progress = Convert.ToSingle(dr[_internalNameDictionary[Fields.Progress]]);
				UnsetNull(Fields.Progress);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Progress);
		}

		if(HasField(_internalNameDictionary[Fields.Complete], dr))
		{
			if(dr[_internalNameDictionary[Fields.Complete]] == DBNull.Value)
			{
				SetNull(Fields.Complete);
			}
			else
			{	
				Complete = (long)dr[_internalNameDictionary[Fields.Complete]];
				UnsetNull(Fields.Complete);
			}

		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Complete);
		}

		// Serialize
		if(_concurrency != ConcurrencyOptions.Ignore)
		{
			// The snapshot is taken from the values just filled into this object.
			_concurrencyArray = GetSerializedObject(this);
		}
	}
	
	protected bool HasField(string fieldName, SqliteDataReader reader)
	{
	    // Linear, case-sensitive scan of the reader's column names; Get uses it to tell a column
	    // that was not selected from one that is NULL.
	    for (var i = 0; i < reader.FieldCount; i++)
	    {
		if (reader.GetName(i) == fieldName)
		    return true;
	    }
	    return false;
	}
	
	protected bool HasField(string fieldName, DataRow row)
	{
		// For a DataRow the check goes through the column collection of the row's table.
		return row.Table.Columns.Contains(fieldName);
	}
	
	/// <param name="id"></param>
	/// <param name="fields">Loads a limited number of fields. Setting this parameter causes the object to become read-only.</param>
	protected void Get(long id, List<Fields> fields)
	{
		// build fieldnames
		var fieldNames = "[id],";
		// A null or empty list selects every column; otherwise id always comes first, e.g. [Tier,
		// Progress] gives "[id],[tier],[progress]" once the trailing comma is trimmed.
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
		
		var sql = @"SELECT {1} FROM [life_objective_count] WHERE id={0}";
		// The long key is inlined through ToString in place of {0}, and the column list replaces
		// {1}.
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
			// An empty result throws RowNotFoundException, but since this is inside the try it is
			// caught below and rethrown wrapped in an Exception carrying the SQL.
			if(!rdr.HasRows)
				throw new DAO.RowNotFoundException("life_objective_count: Could not find row with id of " + id);
				
			// Setters mark the object dirty while the row is read; _isDirty is cleared after the
			// loop.
			while (rdr.Read())
			{

				// Primary Key	
				Id = (long)rdr[LayerGenPrimaryKey];
				UnsetNull(Fields.Id);

				// HasField comes first so GetOrdinal is never asked for a column that was not
				// selected; an absent column and a NULL one both end in SetNull.
				if(HasField("id_savegame", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("id_savegame")))
				{
					Id_savegame = (long)rdr["id_savegame"];
					UnsetNull(Fields.Id_savegame);
				}
				else
				{
					SetNull(Fields.Id_savegame);
				}

				if(HasField("id_objetivo", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("id_objetivo")))
				{
					Id_objetivo = (long)rdr["id_objetivo"];
					UnsetNull(Fields.Id_objetivo);
				}
				else
				{
					SetNull(Fields.Id_objetivo);
				}

				if(HasField("tier", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("tier")))
				{
					Tier = (long)rdr["tier"];
					UnsetNull(Fields.Tier);
				}
				else
				{
					SetNull(Fields.Tier);
				}

				if(HasField("progress", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("progress")))
				{
					Progress = Convert.ToSingle(rdr["progress"]);
					UnsetNull(Fields.Progress);
				}
				else
				{
					SetNull(Fields.Progress);
				}

				if(HasField("complete", (SqliteDataReader)rdr) && !rdr.IsDBNull(rdr.GetOrdinal("complete")))
				{
					Complete = (long)rdr["complete"];
					UnsetNull(Fields.Complete);
				}
				else
				{
					SetNull(Fields.Complete);
				}
			}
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
		  // Every failure, including RowNotFoundException and cast errors, leaves as a plain
		  // Exception whose message is the SQL and whose inner exception is the cause.
		  throw(new Exception("SQL: " + cmd.CommandText, err));
		}
		} // using
	} // Get()
	
	/// <summary>
	/// Loads all fields (the default behavior).
	/// </summary>
	private void Get(long id) { Get(id, null); }
	
	/// <summary>
	/// Clearing a flag does not touch _isDirty; the setter that calls this does that.
	/// </summary>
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
	
	/// <summary>
	/// True for a field never assigned or loaded, and for one read as DBNull or missing from the
	/// load.
	/// </summary>
	public bool IsNull(Fields field)
	{
		return _nullDictionary[field];
	}
	
	/// <summary>
	/// Only the null flags and the stored key change: field values, _id included, keep their last
	/// contents, and the flag of Id is left as it was.
	/// </summary>
	private void ResetToDefault()
	{
		// set all member variables to default values
		_nullDictionary[Fields.Id_savegame] = true;
		_nullDictionary[Fields.Id_objetivo] = true;
		_nullDictionary[Fields.Tier] = true;
		_nullDictionary[Fields.Progress] = true;
		_nullDictionary[Fields.Complete] = true;
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Deletes a row from the DB and resets all properties to their default values.
	/// </summary>
	public void Delete()
	{
		// Targets the current _id, not _oldPrimaryKeyValue; a key with no row raises no error, as
		// ExecuteNonQuery simply affects nothing.
		var sql = @"DELETE FROM [life_objective_count] WHERE [id]=" + _id;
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
			// With _isDirty false, Save does nothing until a setter runs; _isUpdate false then
			// makes it an insert, and because the flags were reset, only fields assigned again are
			// written with values.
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
		// The dirty check comes first, so forceSave only matters for getting past this read-only
		// check.
		if(_isReadOnly && !forceSave) { throw new DAO.ReadOnlyException("life_objective_count is in a read-only state because only partial fields have been loaded!"); }

		// _isUpdate, not the value of Id, picks insert or update.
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
				// Fields flagged null are written as NULL, so a null field reads back as null. The
				// trailing SELECT returns the new rowid in the same call.
				cmd.CommandText = @"INSERT INTO [life_objective_count] ([complete],[id_objetivo],[id_savegame],[progress],[tier]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
				// add parameters
				cmd.Parameters.Add(IsNull(Fields.Complete) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_complete});
				// Parameter names follow the column order of the statement: @val1 complete, @val2
				// id_objetivo, @val3 id_savegame, @val4 progress, @val5 tier.
				cmd.Parameters.Add(IsNull(Fields.Id_objetivo) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_id_objetivo});
				cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_id_savegame});
				cmd.Parameters.Add(IsNull(Fields.Progress) ? new SqliteParameter("@val4", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Single){Value=_progress});
				cmd.Parameters.Add(IsNull(Fields.Tier) ? new SqliteParameter("@val5", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value=_tier});
		
				// return primary key value
				var newID = cmd.ExecuteScalar();
				// ExecuteScalar returns the result of the SELECT on last_insert_rowid() as a boxed
				// Int64, which becomes both the key and the target of later updates.
				_id = (long)newID;
				_oldPrimaryKeyValue = _id;
				_isUpdate = true;
				_isDirty = false;
				
				// Serialize
				if(_concurrency != ConcurrencyOptions.Ignore)
				{
					// The snapshot comes from a new DAO.Life_objective_count built from the new
					// key rather than from this object, the same kind of object IsDataEqual builds
					// later.
					_concurrencyArray = GetSerializedObject(new DAO.Life_objective_count(_id));
				}
				}
				catch (Exception err)
				{
					// An error whose message contains "is full" goes to
					// SqliteDatabase.HandleDiskFullException and is not rethrown here; any other
					// error is wrapped with the SQL text.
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
			cmd.CommandText = @"UPDATE [life_objective_count] SET [complete]=@val1,[id_objetivo]=@val2,[id_savegame]=@val3,[progress]=@val4,[tier]=@val5 WHERE id=@val6";
			
			// add parameters
			cmd.Parameters.Add(IsNull(Fields.Complete) ? new SqliteParameter("@val1", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value=_complete});
			cmd.Parameters.Add(IsNull(Fields.Id_objetivo) ? new SqliteParameter("@val2", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value=_id_objetivo});
			cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value=_id_savegame});
			cmd.Parameters.Add(IsNull(Fields.Progress) ? new SqliteParameter("@val4", DbType.Single){Value=DBNull.Value} : new SqliteParameter("@val4", DbType.Single){Value=_progress});
			cmd.Parameters.Add(IsNull(Fields.Tier) ? new SqliteParameter("@val5", DbType.Int64){Value=DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value=_tier});
			// primary key for where clause
			cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
			
				// check concurrency.
			if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
				{throw new DAO.OutOfSyncException("life_objective_count: Row is out of sync with database! Changes not written to database!"); }
			// The concurrency check above runs outside this try, so OutOfSyncException reaches the
			// caller unwrapped and nothing is written.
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
					_concurrencyArray = GetSerializedObject(new DAO.Life_objective_count(_id));
				}
			}
			catch (Exception err)
			  {
				// Disk-full errors are handled the same way as on insert.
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
	/// All rows as a DataTable, through GetBySqlStatement with no parameters.
	/// </summary>
	internal static DataTable GetAll() { return GetBySqlStatement(@"SELECT * FROM [life_objective_count]"); }
	
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
		var paramIndex = 0;
		var sqlParamCount = 1;
		var paramDic = new Dictionary<string, string>();
		foreach (var p in sqlParams)
		{
			if(p is string) // string aka VarChar
			{
				// For a string the quoted form '{n}' is replaced first, so the quotes around it
				// vanish, then any bare {n}; @val numbering counts strings only, so (3, "abc")
				// binds "abc" as @val1.
				sql = sql.Replace("'{" + paramIndex + "}'", "@val" + sqlParamCount.ToString());
				sql = sql.Replace("{" + paramIndex + "}", "@val" + sqlParamCount.ToString());
				paramDic.Add("@val" + sqlParamCount.ToString(), (string)p);
				sqlParamCount++;
			}
			else
			{
				// Other values are inlined as text, IFormattable ones in invariant culture, so
				// 0.5f gives "0.5" under any locale.
				sql = sql.Replace("{" + paramIndex + "}", p is IFormattable ? ((IFormattable)p).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : p.ToString());
			}
			paramIndex++;
		}
		
		// Being static, this reads the connection string directly rather than through an instance
		// field.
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
					// Returns the first table the adapter fills; if the DataSet ends up with no
					// table the method returns null.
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
	private byte[] GetSerializedObject(Life_objective_count cls)
	{
		// Each value is boxed as object, so ObjectToByteArray sees a long or a float: five longs
		// at 8 bytes and Progress at 4 bytes give a 44-byte array in field order. Null flags are
		// not part of the snapshot, only the field values.
		var data0 = ObjectToByteArray(cls.Id);
		var data1 = ObjectToByteArray(cls.Id_savegame);
		var data2 = ObjectToByteArray(cls.Id_objetivo);
		var data3 = ObjectToByteArray(cls.Tier);
		var data4 = ObjectToByteArray(cls.Progress);
		var data5 = ObjectToByteArray(cls.Complete);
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
		// Compares against a fresh DAO.Life_objective_count built from the current Id, not from
		// _oldPrimaryKeyValue.
		var tmp = new DAO.Life_objective_count(Id);
		var data1 = _concurrencyArray;
		var data2 = GetSerializedObject(tmp);
		
		// The lengths are compared first, then the bytes one by one; the first difference returns
		// false.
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
	
	private byte[] ObjectToByteArray(Object obj)
	{
		// null gives an empty array, adding nothing to the snapshot.
		if(obj == null)
		{
			return new byte[0];
		}

		// BitConverter writes in the machine's byte order, 8 bytes for a long and 4 for a float.
		if(obj is long)
		{
			return BitConverter.GetBytes((long)obj);
		}
		if(obj is float)
		{
			return BitConverter.GetBytes((float)obj);
		}
		// Any other type is compared through its invariant-culture text encoded as UTF-8.
		var text = Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture);
		return System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty);
	}

	#endregion

	#endregion
}
}
