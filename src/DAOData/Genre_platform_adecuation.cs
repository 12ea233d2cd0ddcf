/*
 * Maps one row of the genre_platform_adecuation SQLite table to an object with an id and four long
 * columns, loading it by id or from a DataRow, tracking a null flag per field and a dirty flag,
 * and writing it back with INSERT, UPDATE or DELETE. Constructors that take an id or a DataRow
 * call Get or Fill. Setters mark the object dirty and clear the field's null flag. Save then
 * inserts while _isUpdate is false and otherwise updates the row keyed by _oldPrimaryKeyValue.
 * When concurrency is not Ignore, loads and saves store a byte snapshot of the fields, and an
 * update first reloads the row and refuses to write if its snapshot differs. GetBySqlStatement and
 * GetAll are static queries that return a DataTable rather than objects.
 */
namespace DAOData
{
///<summary>
///Genre_platform_adecuation
///</summary>
[System.Serializable]
public abstract class Genre_platform_adecuation
{

	protected const string LayerGenTableName = "genre_platform_adecuation";

	protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";

	private const string LayerGenFieldNames = "[channel_type],[genre],[platform],[score]" +
	  ""; 

	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4" +
	  ""; 

	/// <summary>
	/// Key column name, used for the Id entry of _internalNameDictionary, for reading the id in Get
	/// and in Delete's WHERE clause.
	/// </summary>
	protected const string LayerGenPrimaryKey = "id"; 

	private long _id;

	private long _genre;

	private long _platform;

	private long _channel_type;

	private long _score;

	/// <summary>
	/// Raised by every property setter and by SetNull. Save does nothing while it is false, and the
	/// loading paths clear it after filling because their setters raise it.
	/// </summary>
	private bool _isDirty = false;

	private readonly string _connectionString;

	/// <summary>
	/// Chooses UPDATE over INSERT in Save. It becomes true once a row is loaded or inserted, and
	/// false again after Delete.
	/// </summary>
	protected bool _isUpdate = false;

	/// <summary>
	/// Set when only some columns were loaded. Nothing in this class clears it, so Save(false)
	/// keeps throwing ReadOnlyException for the life of the object.
	/// </summary>
	private bool _isReadOnly = false;

	/// <summary>
	/// Snapshot from GetSerializedObject, taken after loads and saves when concurrency is not
	/// Ignore. It is only assigned inside those branches, so under Ignore it stays null.
	/// </summary>
	private byte[] _concurrencyArray;

	private readonly DAO.Genre_platform_adecuation.ConcurrencyOptions _concurrency;

	private long _oldPrimaryKeyValue;

	/// <summary>
	/// Every field starts flagged null, so a new object's unset columns are saved as SQL NULL until
	/// a setter or Fill clears the flag.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<DAO.Genre_platform_adecuation.Fields, bool> _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Genre_platform_adecuation.Fields, bool>()
  {
    { DAO.Genre_platform_adecuation.Fields.Id, true }, 
    { DAO.Genre_platform_adecuation.Fields.Genre, true }, 
    { DAO.Genre_platform_adecuation.Fields.Platform, true }, 
    { DAO.Genre_platform_adecuation.Fields.Channel_type, true }, 
    { DAO.Genre_platform_adecuation.Fields.Score, true }
  };

	/// <summary>
	/// Contains the names of the columns used in the DB layer.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<DAO.Genre_platform_adecuation.Fields, string> _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Genre_platform_adecuation.Fields, string>()
  { 
    { DAO.Genre_platform_adecuation.Fields.Id, LayerGenPrimaryKey }, 
    { DAO.Genre_platform_adecuation.Fields.Genre, "genre" }, 
    { DAO.Genre_platform_adecuation.Fields.Platform, "platform" }, 
    { DAO.Genre_platform_adecuation.Fields.Channel_type, "channel_type" }, 
    { DAO.Genre_platform_adecuation.Fields.Score, "score" }
  };

	/// <summary>
	/// Field initializers run before any constructor body, so this is already set when each
	/// constructor copies it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();

  /// <summary>
  /// Blank object for inserting: _isUpdate stays false, all fields are flagged null and _id is 0,
  /// so the first Save after a setter inserts.
  /// </summary>
  protected Genre_platform_adecuation()
  {
    _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
    _connectionString = ConnectionString;
    _oldPrimaryKeyValue = _id;
  }

  protected Genre_platform_adecuation(long id)
  {
    _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
    _connectionString = ConnectionString;
    // Get throws RowNotFoundException when the id has no row, so construction fails in that case.
    // _isUpdate is set only after a successful load.
    Get(id);
    _isUpdate = true;
    _oldPrimaryKeyValue = _id;
  }

  protected Genre_platform_adecuation(long id, System.Collections.Generic.List<DAO.Genre_platform_adecuation.Fields> fields)
  {
    _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
    _connectionString = ConnectionString;
    Get(id, fields);
    _isUpdate = true;

	// Only a non-empty list gives a partial load. A null or empty list selects every column in
	// Get, so the object stays writable.
	if(fields != null && fields.Count > 0)
		_isReadOnly = true;
    _oldPrimaryKeyValue = _id;
  }

  protected Genre_platform_adecuation(System.Data.DataRow dr)
  {
    _concurrency = DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore;
    _connectionString = ConnectionString;

    Fill(dr);
    _isUpdate = true;
    // Fill assigns through the property setters, which raise _isDirty, so it is cleared here to
    // show that the object matches the row.
    _isDirty = false;
    _oldPrimaryKeyValue = _id;
  }

  /// <summary>
  /// Like the parameterless constructor but with a chosen concurrency mode. No row is read and no
  /// snapshot exists until Save inserts.
  /// </summary>
  protected Genre_platform_adecuation(DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
  {
    _concurrency = concurrency;
    _connectionString = ConnectionString;
    _oldPrimaryKeyValue = _id;
  }

  protected Genre_platform_adecuation(long id, DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
  {
    _concurrency = concurrency;
    _connectionString = ConnectionString;
    Get(id);
    _isUpdate = true;
    _oldPrimaryKeyValue = _id;
  }

  protected Genre_platform_adecuation(long id, System.Collections.Generic.List<DAO.Genre_platform_adecuation.Fields> fields, DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
  {
    _concurrency = concurrency;
    _connectionString = ConnectionString;
    Get(id, fields);
    _isUpdate = true;
	if(fields != null && fields.Count > 0)
		_isReadOnly = true;
    _oldPrimaryKeyValue = _id;
  }

  protected Genre_platform_adecuation(System.Data.DataRow dr, DAO.Genre_platform_adecuation.ConcurrencyOptions concurrency)
  {
    _concurrency = concurrency;
    _connectionString = ConnectionString;
    _isUpdate = true;
    // Fill runs after _concurrency is assigned, so its snapshot check sees the mode passed in.
    Fill(dr);
    _isDirty = false;
    _oldPrimaryKeyValue = _id;
  }

  public virtual long Id
  {
    get
    {
      return _id;
    }
    // Outside code cannot change the key. Save's UPDATE targets _oldPrimaryKeyValue rather than
    // the current Id.
    protected set
    {
      _id = value;
      _isDirty = true;
    }
  }
  
  public virtual long Genre
  {
    get
    {
      return _genre;
    }
    // Assigning any value, even the current one, marks the object dirty and clears the null flag,
    // so Save will write it.
    set
    {
      _genre = value;
      _isDirty = true;
      UnsetNull(DAO.Genre_platform_adecuation.Fields.Genre);
    }
  }
  
  public virtual long Platform
  {
    get
    {
      return _platform;
    }
    set
    {
      _platform = value;
      _isDirty = true;
      UnsetNull(DAO.Genre_platform_adecuation.Fields.Platform);
    }
  }
  
  public virtual long Channel_type
  {
    get
    {
      return _channel_type;
    }
    set
    {
      _channel_type = value;
      _isDirty = true;
      UnsetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
    }
  }
  
  public virtual long Score
  {
    get
    {
      return _score;
    }
    set
    {
      _score = value;
      _isDirty = true;
      UnsetNull(DAO.Genre_platform_adecuation.Fields.Score);
    }
  }

  /// <summary>
  /// Copies each known column from the row. A missing column marks the object read-only, because
  /// saving would write NULL over data that was never loaded. A DBNull value only marks that field
  /// null.
  /// </summary>
  protected void Fill(System.Data.DataRow dr)
  {

    if (HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id], dr))
    {
      if (dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id]] == System.DBNull.Value)
      {
        SetNull(DAO.Genre_platform_adecuation.Fields.Id);
      }
      else
      {
        // The unboxing cast needs the cell to hold a boxed long. A column typed as Int32 would
        // throw InvalidCastException here.
        Id = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id]];
        UnsetNull(DAO.Genre_platform_adecuation.Fields.Id);
      }
    }
    else
    {
      _isReadOnly = true;
      SetNull(DAO.Genre_platform_adecuation.Fields.Id);
    }

    if (HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Genre], dr))
    {
      if (dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Genre]] == System.DBNull.Value)
      {
        SetNull(DAO.Genre_platform_adecuation.Fields.Genre);
      }
      else
      {
        Genre = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Genre]];
        UnsetNull(DAO.Genre_platform_adecuation.Fields.Genre);
      }
    }
    else
    {
      _isReadOnly = true;
      SetNull(DAO.Genre_platform_adecuation.Fields.Genre);
    }

    if (HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Platform], dr))
    {
      if (dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Platform]] == System.DBNull.Value)
      {
        SetNull(DAO.Genre_platform_adecuation.Fields.Platform);
      }
      else
      {
        Platform = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Platform]];
        UnsetNull(DAO.Genre_platform_adecuation.Fields.Platform);
      }
    }
    else
    {
      _isReadOnly = true;
      SetNull(DAO.Genre_platform_adecuation.Fields.Platform);
    }

    if (HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type], dr))
    {
      if (dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type]] == System.DBNull.Value)
      {
        SetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
      }
      else
      {
        Channel_type = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type]];
        UnsetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
      }
    }
    else
    {
      _isReadOnly = true;
      SetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
    }

    if (HasField(_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Score], dr))
    {
      if (dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Score]] == System.DBNull.Value)
      {
        SetNull(DAO.Genre_platform_adecuation.Fields.Score);
      }
      else
      {
        Score = (long)dr[_internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Score]];
        UnsetNull(DAO.Genre_platform_adecuation.Fields.Score);
      }
    }
    else
    {
      _isReadOnly = true;
      SetNull(DAO.Genre_platform_adecuation.Fields.Score);
    }


    // The snapshot is built from the values just filled, so a later IsDataEqual compares the
    // database against what this row held when loaded.
    if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
    {
      _concurrencyArray = GetSerializedObject(this);
    }

  }

  /// <summary>
  /// Determines whether the reader has a column.
  /// </summary>
  /// <param name="fieldName">Name of the field.</param>
  /// <param name="reader">The reader.</param>
  protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
  {
    // Exact, case-sensitive name comparison over every column of the current result. A reader with
    // no columns gives false.
    for (int i = 0; i < reader.FieldCount; i++)
    {
      if (reader.GetName(i) == fieldName)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Determines whether the row object has a column.
  /// </summary>
  /// <param name="fieldName">Name of the field.</param>
  /// <param name="row">The row.</param>
  protected bool HasField(string fieldName, System.Data.DataRow row)
  {
    return row.Table.Columns.Contains(fieldName);
  }
  
  /// <summary>
  /// Loads the row with the given id, limited to the given fields.
  /// </summary>
  protected void Get(long id, System.Collections.Generic.List<DAO.Genre_platform_adecuation.Fields> fields)
  {
    //Build Column names out of DataLayerFields
    string colNames = "[" + _internalNameDictionary[DAO.Genre_platform_adecuation.Fields.Id] + "],";
    // Example: fields Genre and Score give "[id],[genre],[score]". The id column is always
    // included because the loop below reads it unconditionally. A null or empty list discards that
    // start and selects every column.
    if (fields == null || fields.Count == 0)
    {
      colNames = "*";
    }
    else
    {
      foreach (DAO.Genre_platform_adecuation.Fields field in fields)
      {
        colNames += "[" + _internalNameDictionary[field] + "],";
      }
      colNames = colNames.TrimEnd(',');
    }
    string sql = "SELECT " + colNames + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
    Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
    {
      using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
      {
        cmd.CommandType = System.Data.CommandType.Text;
        cmd.CommandText = sql;
        cmd.Connection = cn;
        using (Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader())
        {
          // An id with no row throws before any field is touched, so the object keeps its previous
          // state.
          if (!reader.HasRows)
          {
            throw new DAO.RowNotFoundException("genre_platform_adecuation: Could not find row with id of " + id);
          }
          while (reader.Read())
          {

            Id = (long)reader[LayerGenPrimaryKey];
            UnsetNull(DAO.Genre_platform_adecuation.Fields.Id);

            // A column left out of a partial SELECT fails HasField and is flagged null, just like
            // a stored NULL. The read-only flag set by the constructor is what keeps that null
            // from being saved.
            if (HasField("genre", reader) && !reader.IsDBNull(reader.GetOrdinal("genre")))
            {
              Genre = (long)reader["genre"];
              UnsetNull(DAO.Genre_platform_adecuation.Fields.Genre);
            }
            else
            {
              SetNull(DAO.Genre_platform_adecuation.Fields.Genre);
            }

            if (HasField("platform", reader) && !reader.IsDBNull(reader.GetOrdinal("platform")))
            {
              Platform = (long)reader["platform"];
              UnsetNull(DAO.Genre_platform_adecuation.Fields.Platform);
            }
            else
            {
              SetNull(DAO.Genre_platform_adecuation.Fields.Platform);
            }

            if (HasField("channel_type", reader) && !reader.IsDBNull(reader.GetOrdinal("channel_type")))
            {
              Channel_type = (long)reader["channel_type"];
              UnsetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
            }
            else
            {
              SetNull(DAO.Genre_platform_adecuation.Fields.Channel_type);
            }

            if (HasField("score", reader) && !reader.IsDBNull(reader.GetOrdinal("score")))
            {
              Score = (long)reader["score"];
              UnsetNull(DAO.Genre_platform_adecuation.Fields.Score);
            }
            else
            {
              SetNull(DAO.Genre_platform_adecuation.Fields.Score);
            }


          }
          // The setters and SetNull calls above raise _isDirty, so it is reset once the row is
          // copied.
          _isDirty = false;

          if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
          {
            _concurrencyArray = GetSerializedObject(this);
          }
        }

      }

    }

  }

  /// <summary>
  /// Simple get statement.
  /// </summary>
  private void Get(long id)
  {
    // A null field list makes Get select every column.
    Get(id, null);
  }

  private void UnsetNull(DAO.Genre_platform_adecuation.Fields field)
  {
    _nullDictionary[field] = false;
  }

  public void SetNull(DAO.Genre_platform_adecuation.Fields field)
  {
    // Setting a field to null counts as a change, so Save will write it. Null is written as SQL NULL.
    _isDirty = true;
    _nullDictionary[field] = true;
  }

  public bool IsNull(DAO.Genre_platform_adecuation.Fields field)
  {
    return _nullDictionary[field];
  }

  /// <summary>
  /// Marks all non-auto-increment fields as null.
  /// </summary>
  private void ResetToDefault()
  {

    // Id and the backing values are left as they are. Only the null flags change, so a later Save
    // writes NULL for any field that is not set again.
    _nullDictionary[DAO.Genre_platform_adecuation.Fields.Genre] = true;
    _nullDictionary[DAO.Genre_platform_adecuation.Fields.Platform] = true;
    _nullDictionary[DAO.Genre_platform_adecuation.Fields.Channel_type] = true;
    _nullDictionary[DAO.Genre_platform_adecuation.Fields.Score] = true;
    _oldPrimaryKeyValue = _id;

  }

  public void Delete()
  {
    // The current _id is written into the SQL text as digits.
    System.String sql = "DELETE FROM "+LayerGenTableNameDelimited+" WHERE [" + LayerGenPrimaryKey + "]=" + _id;
    Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
    {
      using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
      {
        cmd.Connection = cn;
        cmd.CommandType = System.Data.CommandType.Text;
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
      }
    }
    // After deleting, the object returns to an unsaved state: fields flagged null, not dirty, and
    // _isUpdate false. The next Save after a setter therefore runs an INSERT that gets a new id.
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
    // An object with no changes never touches the database, so Save on a freshly loaded row
    // returns at once.
    if (!_isDirty)
    {
      return;
    }

    // forceSave lets a partly loaded row be written. Columns that were not loaded are then stored
    // as NULL.
    if (_isReadOnly && !forceSave)
    {
      throw new DAO.ReadOnlyException("genre_platform_adecuation is in a read-only state because only partial fields have been loaded!");
    }

    if (_isUpdate == false)
    {
      Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
      {
        using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
        {
          cmd.Connection = cn;
          cmd.CommandType = System.Data.CommandType.Text;
          cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited +
            " ("+LayerGenFieldNames +") VALUES ("+LayerGenValueNames +"); SELECT last_insert_rowid();";
          // Parameter names follow LayerGenValueNames. Null fields are stored as SQL NULL.
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Channel_type) ? (object)System.DBNull.Value : _channel_type });
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Genre) ? (object)System.DBNull.Value : _genre });
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Platform) ? (object)System.DBNull.Value : _platform });
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Score) ? (object)System.DBNull.Value : _score });

        // The command runs the INSERT and then SELECT last_insert_rowid(). ExecuteScalar returns
        // that single value, the new row's id.
        object retVal = cmd.ExecuteScalar();
          // _id is assigned directly rather than through Id, so this does not raise _isDirty.
          _id = (long)retVal;
		_oldPrimaryKeyValue = _id;
          _isUpdate = true;
          _isDirty = false;
            if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
            {
              // The snapshot is taken from a new object loaded by the new id, so it reflects what
              // the database now holds for the row.
              _concurrencyArray = GetSerializedObject(new DAO.Genre_platform_adecuation(_id));
            }
        }
      }
    }
    else
    {
      Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
      {
        using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
        {
          cmd.Connection = cn;
          cmd.CommandType = System.Data.CommandType.Text;
          cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET " +
              "[channel_type]=@val1,[genre]=@val2,[platform]=@val3,[score]=@val4 WHERE id=@val5";
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Channel_type) ? (object)System.DBNull.Value : _channel_type } );
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Genre) ? (object)System.DBNull.Value : _genre } );
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Platform) ? (object)System.DBNull.Value : _platform } );
          cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = IsNull(DAO.Genre_platform_adecuation.Fields.Score) ? (object)System.DBNull.Value : _score } );
          // @val5 uses the key captured at load, so the UPDATE finds the stored row even if _id
          // differs from it.
          cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
          if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
            {
              // Compares the row as it now stands in the database with the snapshot from the last
              // load or save. Any difference throws before ExecuteNonQuery, so nothing is written.
              if (!IsDataEqual())
                throw new DAO.OutOfSyncException("genre_platform_adecuation: Row is out of sync with database! Changes not written to database!");
            }
            // The affected-row count is not read, so an UPDATE that matches no row completes
            // without an error.
            cmd.ExecuteNonQuery();
			
			_oldPrimaryKeyValue = _id;
		_isUpdate = true;
          _isDirty = false;
            if (_concurrency != DAO.Genre_platform_adecuation.ConcurrencyOptions.Ignore)
            {
              // Refreshing the snapshot after writing lets a second Save on the same object pass
              // the equality check.
              _concurrencyArray = GetSerializedObject(new DAO.Genre_platform_adecuation(_id));
            }
        }
      }
    }

  }

  internal static System.Data.DataTable GetAll()
  {
    // Returns every row and column as a DataTable, not as objects.
    return GetBySqlStatement("SELECT * FROM "+LayerGenTableNameDelimited);
  }

  internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
  {
    // paramIndex counts every argument to find its {n} placeholder, while valIndex counts only
    // strings. Example: WHERE genre={0} AND name='{1}' with arguments 5 and "x" becomes WHERE
    // genre=5 AND name=@val1, with @val1 bound to "x".
    int paramIndex = 0;
    int valIndex = 1;
    System.Collections.Generic.Dictionary<string, string> stringParams = new System.Collections.Generic.Dictionary<string, string>();
    foreach (object o in sqlParams)
    {
      if (o is string)
      {
        // The quoted form is replaced first, so the surrounding quotes are dropped and the
        // parameter name does not end up inside a string literal.
        sql = sql.Replace("'{" + paramIndex + "}'", "@val" + valIndex);
        sql = sql.Replace("{" + paramIndex + "}", "@val" + valIndex);
        stringParams.Add("@val" + valIndex, o.ToString());
        valIndex++;
      }
      else
      {
        // Non-string values are pasted into the SQL text. IFormattable values use the invariant
        // culture, so 1.5 is written with a period whatever the current culture.
        sql = sql.Replace("{" + paramIndex + "}", o is System.IFormattable ? ((System.IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
      }
      paramIndex++;
    }
    Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
    {
      using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
      {
        cmd.Connection = cn;
        cmd.CommandType = System.Data.CommandType.Text;
        cmd.CommandText = sql;

        foreach (var pair in stringParams)
        {
          cmd.Parameters.AddWithValue(pair.Key, pair.Value);
        }
        
        using (Mono.Data.Sqlite.SqliteDataAdapter adapter = new Mono.Data.Sqlite.SqliteDataAdapter())
        {
          using (System.Data.DataSet ds = new System.Data.DataSet())
          {
            adapter.SelectCommand = cmd;
            adapter.Fill(ds);
            // A statement that returns no result set leaves ds empty, and the method falls through
            // to return null.
            if (ds.Tables.Count > 0)
            {
              return ds.Tables[0];
            }
          }
        }
      }
    }
    return null;
  }

  /// <summary>
  /// Joins the invariant-culture text of each field, ended by ';', in a fixed order: Id, Genre,
  /// Platform, Channel_type, Score. Example: 12, 3, 4, 1, 80 give the UTF-8 bytes of
  /// "12;3;4;1;80;", which 1, 23, 4, 1, 80 ("1;23;4;1;80;") cannot match.
  /// </summary>
  private byte[] GetSerializedObject(Genre_platform_adecuation cls)
  {
    // Properties are read, not null flags, so a field flagged null contributes its backing value
    // to the bytes.
    byte[] Id = ObjectToByteArray(cls.Id);
    byte[] Genre = ObjectToByteArray(cls.Genre);
    byte[] Platform = ObjectToByteArray(cls.Platform);
    byte[] Channel_type = ObjectToByteArray(cls.Channel_type);
    byte[] Score = ObjectToByteArray(cls.Score);
    byte[] retVal = new byte[Id.Length + Genre.Length + Platform.Length + Channel_type.Length + Score.Length ];
    System.Array.Copy(Id, 0, retVal, 0, Id.Length);
    System.Array.Copy(Genre, 0, retVal, Id.Length, Genre.Length);
    System.Array.Copy(Platform, 0, retVal, Id.Length + Genre.Length, Platform.Length);
    System.Array.Copy(Channel_type, 0, retVal, Id.Length + Genre.Length + Platform.Length, Channel_type.Length);
    System.Array.Copy(Score, 0, retVal, Id.Length + Genre.Length + Platform.Length + Channel_type.Length, Score.Length);
    return retVal;
  }

  /// <summary>
  /// Checks to see if the data on the database and memory are identical. Used for Optimistic concurrency. Serializes every field.
  /// </summary>
  protected bool IsDataEqual()
  {
    // Reloads the row by Id into a new object and serializes it the same way as the stored
    // snapshot.
    DAO.Genre_platform_adecuation tmpRow = new DAO.Genre_platform_adecuation(Id);
    byte[] inst1 = _concurrencyArray;
    byte[] inst2 = GetSerializedObject(tmpRow);
    // A length check first lets differing digit counts fail fast. Equal lengths then need every
    // byte to match.
    if (inst1.Length != inst2.Length)
      return false;
    for (int x = 0; x < inst1.Length; x++)
    {
      if (inst1[x] != inst2[x])
        return false;
    }
    return true;
  }

  /// <summary>
  /// Turns an object to a byte []
  /// </summary>
  private byte[] ObjectToByteArray(object obj)
  {
    // Null gives an empty array, which adds nothing to the snapshot. The long fields passed here
    // are boxed values, so they never take that path.
    if (obj == null)
      return new byte[0];
    // The invariant culture keeps the text independent of the current culture, so the snapshot and
    // a later reload produce comparable bytes.
    return System.Text.Encoding.UTF8.GetBytes(System.Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture) + ";");
  }
}
}
