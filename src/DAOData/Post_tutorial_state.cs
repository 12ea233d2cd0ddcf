/*
 * Maps one row of the post_tutorial_state table, with columns id, id_savegame and step, onto an
 * object that can load, track, insert, update and delete that row over the shared SQLite
 * connection from SingletonConnection. Each constructor fills the null flags and the column-name
 * map, then may load by primary key through Get or copy a DataRow through Fill. Setters mark the
 * object dirty and clear the field's null flag. Save does nothing unless the object is dirty; it
 * inserts while _isUpdate is false and otherwise updates by the old key. With a concurrency option
 * other than Ignore, a byte snapshot of the loaded values is compared with a fresh read before
 * each update.
 */
using System; 
using System.Data; 
using Mono.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Text; 
using DAOData;
using DAO;

namespace DAOData {
#region Post_tutorial_state

[Serializable]
public abstract class Post_tutorial_state
{
    /// <summary>
    /// These hold the column values. Whether each one counts as NULL is kept separately in
    /// _nullDictionary, so a value of 0 with its flag set is saved as NULL.
    /// </summary>
    private long _id;
    private long _id_savegame;
    private long _step;
    /// <summary>
    /// Every setter and SetNull set this flag. Save returns at once while it is false.
    /// </summary>
    private bool _isDirty;
    /// <summary>
    /// Each constructor copies ConnectionString here. Every instance query passes this value to
    /// SingletonConnection.getConnection.
    /// </summary>
    private readonly string _connectionString;
    /// <summary>
    /// This field initializer runs before every constructor body, reading
    /// Universal.GetConnectionString() once per instance.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();

    /// <summary>
    /// True when the object stands for an existing row, so Save issues an UPDATE; false makes Save
    /// INSERT. Loading constructors set it, Delete clears it and a successful insert sets it again.
    /// </summary>
    protected bool _isUpdate;
    /// <summary>
    /// Set by a partial load or by a DataRow that lacks a column. Save then throws
    /// ReadOnlyException unless forceSave is passed.
    /// </summary>
    private bool _isReadOnly;

    /// <summary>
    /// A snapshot from GetSerializedObject, taken after a load or save when concurrency is not
    /// Ignore. IsDataEqual compares it with a fresh read of the row.
    /// </summary>
    private byte[] _concurrencyArray;
    private readonly DAO.Post_tutorial_state.ConcurrencyOptions _concurrency;
    
    protected const string LayerGenTableName = "post_tutorial_state";
    protected const string LayerGenTableNameDelimited = "[post_tutorial_state]";
    private const string LayerGenFieldNames = "[id_savegame],[step]";
    private const string LayerGenValueNames = "@val1,@val2";
    protected const string LayerGenPrimaryKey = "id";
    
    /// <summary>
    /// Per-field null flags for the three Fields members the class uses. IsNull reads them; SetNull
    /// and UnsetNull write them.
    /// </summary>
    private readonly Dictionary<DAO.Post_tutorial_state.Fields, bool> _nullDictionary;
    /// <summary>
    /// Maps each field to its column name, used to build partial SELECT lists and to index
    /// DataRows.
    /// </summary>
    private readonly Dictionary<DAO.Post_tutorial_state.Fields, string> _internalNameDictionary;
    /// <summary>
    /// The key used in the UPDATE's WHERE clause. Each constructor and each successful save copies
    /// _id into it.
    /// </summary>
    private long _oldPrimaryKeyValue;
    
    /// <summary>
    /// Starts a new, unloaded record. Because _isUpdate is false, the first Save after a change
    /// inserts a row.
    /// </summary>
    protected Post_tutorial_state()
    {
        _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
        _isUpdate = false;
        _isDirty = false;
        _isReadOnly = false;
        _connectionString = ConnectionString;
        // Every field starts flagged null until a load or a setter clears the flag; Save writes a
        // null field as NULL.
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Loads the full row for id through Get. A missing id makes Get throw, so no object is
    /// returned.
    /// </summary>
    protected Post_tutorial_state(long id)
    {
        _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
        _isUpdate = true;
        _isDirty = false;
        _isReadOnly = false;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        Get(id);
        _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Loads only the listed fields. A non-empty list marks the instance read-only, because saving
    /// would write NULL into the columns that were not read. A null or empty list loads every
    /// column and the instance stays writable.
    /// </summary>
    protected Post_tutorial_state(long id, List<DAO.Post_tutorial_state.Fields> fields)
    {
        _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
        _isUpdate = true;
        _isDirty = false;
        _isReadOnly = fields != null && fields.Count > 0;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        Get(id, fields);
        _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Builds a record from an already fetched row, without querying the database.
    /// </summary>
    protected Post_tutorial_state(DataRow dr)
    {
        _concurrency = DAO.Post_tutorial_state.ConcurrencyOptions.Ignore;
        _isUpdate = true;
        _isReadOnly = false;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        Fill(dr);
        // Fill goes through the setters, which mark the object dirty, so the flag is cleared after
        // it.
        _isDirty = false;
        _oldPrimaryKeyValue = _id;
    }



    /// <summary>
    /// Same as the parameterless constructor, but keeps the given concurrency option so that a
    /// later insert takes a snapshot.
    /// </summary>
    protected Post_tutorial_state(DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
    {
        _concurrency = concurrency;
        _isUpdate = false;
        _isDirty = false;
        _isReadOnly = false;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// The concurrency option is stored before Get runs, so Get can take the snapshot at the end of
    /// the load.
    /// </summary>
    protected Post_tutorial_state(long id, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
    {
        _concurrency = concurrency;
        _isUpdate = true;
        _isDirty = false;
        _isReadOnly = false;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        Get(id);
        _oldPrimaryKeyValue = _id;
    }


    /// <summary>
    /// A partial load with a concurrency option, following the same read-only rule as the other
    /// field-list constructor.
    /// </summary>
    protected Post_tutorial_state(long id, List<DAO.Post_tutorial_state.Fields> fields, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
    {
        _concurrency = concurrency;
        _isUpdate = true;
        _isDirty = false;
        _isReadOnly = fields != null && fields.Count > 0;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        Get(id, fields);
        _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// A DataRow variant that keeps the concurrency option. Fill takes the snapshot at its end when
    /// the option is not Ignore.
    /// </summary>
    protected Post_tutorial_state(DataRow dr, DAO.Post_tutorial_state.ConcurrencyOptions concurrency)
    {
        _concurrency = concurrency;
        _isUpdate = true;
        _isReadOnly = false;
        _connectionString = ConnectionString;
        _nullDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, bool>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, true }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, true }, 
                    { DAO.Post_tutorial_state.Fields.Step, true }, 
                };
        _internalNameDictionary = new Dictionary<DAO.Post_tutorial_state.Fields, string>()
                {
                    { DAO.Post_tutorial_state.Fields.Id, "id" }, 
                    { DAO.Post_tutorial_state.Fields.Id_savegame, "id_savegame" }, 
                    { DAO.Post_tutorial_state.Fields.Step, "step" }, 
                };
        Fill(dr);
        _isDirty = false;
        _oldPrimaryKeyValue = _id;
    }



    /// <summary>
    /// Only code inside the class hierarchy can set the key. Outside code gets it from a load or an
    /// insert.
    /// </summary>
    public virtual long Id
    {
        get
        {
            return _id;
        }
        // Unlike the other setters, this one leaves the null flag alone. Fill and Get clear that
        // flag themselves.
        protected set
        {
            _id = value;
            _isDirty = true;
        }
    }

    public virtual long Id_savegame
    {
        get
        {
            return _id_savegame;
        }
        // Assigning any value, 0 included, clears the null flag, so the column is saved as that
        // value.
        set
        {
            _id_savegame = value;
            _isDirty = true;
            UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
        }
    }

    public virtual long Step
    {
        get
        {
            return _step;
        }
        set
        {
            _step = value;
            _isDirty = true;
            UnsetNull(DAO.Post_tutorial_state.Fields.Step);
        }
    }



    /// <summary>
    /// Copies a DataRow into the fields. A column missing from the row's table makes the instance
    /// read-only, because saving would overwrite that column with NULL.
    /// </summary>
    protected void Fill(DataRow dr)
    {
        // For each field, a missing column sets read-only plus the null flag, and DBNull sets only
        // the null flag. Any other value is unboxed to long and assigned, which throws
        // InvalidCastException unless the stored object is a long.
        if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id], dr))
        {
            if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id]] == DBNull.Value)
            {
                SetNull(DAO.Post_tutorial_state.Fields.Id);
            }
            else
            {
                Id = (long)dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id]];
                UnsetNull(DAO.Post_tutorial_state.Fields.Id);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(DAO.Post_tutorial_state.Fields.Id);
        }
        if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame], dr))
        {
            if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame]] == DBNull.Value)
            {
                SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
            }
            else
            {
                Id_savegame = (long)dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Id_savegame]];
                UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
        }
        if (HasField(_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step], dr))
        {
            if (dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step]] == DBNull.Value)
            {
                SetNull(DAO.Post_tutorial_state.Fields.Step);
            }
            else
            {
                Step = (long)dr[_internalNameDictionary[DAO.Post_tutorial_state.Fields.Step]];
                UnsetNull(DAO.Post_tutorial_state.Fields.Step);
            }
        }
        else
        {
            _isReadOnly = true;
            SetNull(DAO.Post_tutorial_state.Fields.Step);
        }
        // The snapshot holds the values just read, so a later update can tell whether the row
        // changed in between.
        if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
        {
            _concurrencyArray = GetSerializedObject(this);
        }
    }



    /// <summary>
    /// The reader variant scans the result's column names with an exact string comparison. Get uses
    /// it because a partial SELECT leaves columns out.
    /// </summary>
    protected bool HasField(string fieldName, SqliteDataReader reader)
    {
        for (var a = 0; a < reader.FieldCount; a++)
        {
            if (reader.GetName(a) == fieldName)
                return true;
        }
        return false;
    }

    /// <summary>
    /// The DataRow variant asks the row's table whether the column exists.
    /// </summary>
    protected bool HasField(string fieldName, DataRow row)
    {
        return row.Table.Columns.Contains(fieldName);
    }



    /// <summary>
    /// This method takes a reference to a list of fields that have been set by a
    /// second constructor as methods of partial instantiation.  It populates only
    /// the specified fields out of the database.  This is useful for speeding up queries
    /// and for working with extremely large datasets
    /// </summary>
    protected void Get(long id, List<DAO.Post_tutorial_state.Fields> fields)
    {
        //  Here we build the select statement based on the specified field list
        var fieldNames = "[id],";
        // A null or empty list selects every column. Otherwise the listed columns follow the
        // always-present [id]. For example, [Step] with id 5 gives SELECT [id],[step] FROM
        // [post_tutorial_state] WHERE id=5.
        if (fields == null || fields.Count == 0)
        {
            fieldNames = "*";
        }
        else
        {
            foreach (var fld in fields)
            {
                fieldNames += "[" + _internalNameDictionary[fld] + "],";
            }
            fieldNames = fieldNames.TrimEnd(new[] { ',' });
        }
        // The id is a long written into the SQL text directly, so no parameter is bound.
        var sql = "SELECT " + fieldNames + " FROM [post_tutorial_state] WHERE id=" + id;
        // The connection comes from SingletonConnection and is not disposed here; only the command
        // is.
        SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
        using (var myCommand = new SqliteCommand())
        {
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandText = sql;
            myCommand.Connection = conn;
            // Every exception inside this try, RowNotFoundException included, reaches the catch
            // below. It is rethrown wrapped in an Exception whose message carries the SQL, with
            // the original as InnerException.
            try
            {
                using (var dr = myCommand.ExecuteReader())
                {
                    if (!dr.HasRows)
                    {
                        throw new DAO.RowNotFoundException("post_tutorial_state: Could not find row with id of " + id);
                    }
                    while (dr.Read())
                    {
                        // Id is always selected, so it is read without a check. Columns left out
                        // of a partial SELECT are flagged null.
                        this.Id = (long)dr[LayerGenPrimaryKey];
                        UnsetNull(DAO.Post_tutorial_state.Fields.Id);
                        if (!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame")))
                        {
                            SetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
                        }
                        else
                        {
                            this.Id_savegame = (long)dr["id_savegame"];
                            UnsetNull(DAO.Post_tutorial_state.Fields.Id_savegame);
                        }
                        if (!HasField("step", dr) || dr.IsDBNull(dr.GetOrdinal("step")))
                        {
                            SetNull(DAO.Post_tutorial_state.Fields.Step);
                        }
                        else
                        {
                            this.Step = (long)dr["step"];
                            UnsetNull(DAO.Post_tutorial_state.Fields.Step);
                        }
                    }
                    // The setters above marked the object dirty, but a fresh load counts as clean.
                    _isDirty = false;
                    if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("SQL: " + myCommand.CommandText, e);
            }
        }
    }

    /// <summary>
    /// A full load: the null field list makes Get select every column.
    /// </summary>
    private void Get(long id)
    {
        Get(id, null);
    }




    /// <summary>
    /// Clears a flag without touching _isDirty, because the setters that call it already mark the
    /// object dirty.
    /// </summary>
    private void UnsetNull(DAO.Post_tutorial_state.Fields field)
    {
        _nullDictionary[field] = false;
    }
    
    /// <summary>
    /// Public so callers can clear a field. Counts as a change, so the next Save writes NULL for it.
    /// </summary>
    public void SetNull(DAO.Post_tutorial_state.Fields field)
    {
        _isDirty = true;
        _nullDictionary[field] = true;
    }
    
    /// <summary>
    /// True for a field that was never loaded, was loaded as DBNull, was left out of a partial load
    /// or was cleared with SetNull.
    /// </summary>
    public bool IsNull(DAO.Post_tutorial_state.Fields field)
    {
        return _nullDictionary[field];
    }



    /// <summary>
    /// Runs after Delete and flags the data columns null, so a later insert writes NULL unless
    /// setters assign new values. The field values, Id and its null flag are kept.
    /// </summary>
    private void ResetToDefault()
    {
        _nullDictionary[DAO.Post_tutorial_state.Fields.Id_savegame] = true;
        _nullDictionary[DAO.Post_tutorial_state.Fields.Step] = true;
        _oldPrimaryKeyValue = _id;
    }




    /// <summary>
    /// Removes the row for the current _id, then turns the object back into an unsaved record. Save
    /// writes nothing until a setter or SetNull marks it dirty, and the next save then inserts a
    /// new row with a new key.
    /// </summary>
    public void Delete()
    {
        string sql = "DELETE FROM [post_tutorial_state] WHERE [id]=" + _id;
        SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
        using (var myCommand = new SqliteCommand())
        {
            myCommand.Connection = conn;
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandText = sql;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception("SQL: " + myCommand.CommandText, e);
            }
        }
        // The reset runs only after the DELETE succeeds. A failed delete throws above and leaves
        // the state unchanged.
        ResetToDefault();
        _isDirty = false;
        _isUpdate = false;
    }




    public void Save()
        { Save(false); }

    /// <summary>
    /// forceSave only bypasses the read-only check. A clean object is still skipped, and columns
    /// that were never loaded are written as NULL.
    /// </summary>
    public void Save(bool forceSave)
    {
        if (!_isDirty)
        {
            return;
        }
        if (_isReadOnly && !forceSave)
        {
            throw new DAO.ReadOnlyException("post_tutorial_state is in a read-only state because only partial fields have been loaded!");
        }
        if (!_isUpdate)
        {
            // This is a new record...we need to insert it and get the primary key back
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (var myCommand = new SqliteCommand())
            {
                try
                {
                    myCommand.Connection = conn;
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = "INSERT INTO [post_tutorial_state] ([id_savegame],[step]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
                    // A field flagged null is stored as SQL NULL, so a NULL read back stays NULL
                    // after the next save.
                    myCommand.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
                    myCommand.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Step) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _step });
                
                    // The batch returns the new rowid from last_insert_rowid(). That rowid becomes
                    // _id and the key for later updates.
                    var scalar = myCommand.ExecuteScalar();
                    _id = (long)scalar;
                    _oldPrimaryKeyValue = _id;

                    _isUpdate = true;
                    _isDirty = false;
                    // The snapshot is refreshed so the next concurrency check compares against
                    // the row as stored.
                    if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(new DAO.Post_tutorial_state(_id));
                    }
                }
                catch (Exception e)
                {
                    // Disk-full errors are detected by message text and handed to SqliteDatabase.
                    // Other errors are rethrown with the SQL text.
                    if (e.Message.Contains("is full"))
                    {
                        // If the handler returns, Save returns too, with _isDirty still true and
                        // _isUpdate false, so a later Save retries the insert.
                        SqliteDatabase.HandleDiskFullException((SqliteException) e);
                    }
                    else
                    {
                        throw new Exception("SQL: " + myCommand.CommandText, e);
                    }
                }
            }
            return;
        }
        // On the update path, both data columns are always written. The row is matched by the key
        // the object was loaded or last saved with.
        SqliteConnection conn2 = SingletonConnection.getConnection(_connectionString);
        using (var myCommand = new SqliteCommand())
        {
            myCommand.Connection = conn2;
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandText = "UPDATE [post_tutorial_state] SET [id_savegame]=@val1,[step]=@val2 WHERE id=@val3";
            myCommand.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
            myCommand.Parameters.Add(IsNull(DAO.Post_tutorial_state.Fields.Step) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _step });
            // AddWithValue infers the parameter type from the long it is given.
            myCommand.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);
            // The concurrency check runs before the try, so OutOfSyncException reaches the caller
            // unwrapped and nothing is written.
            if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore && !IsDataEqual())
            {
                throw new OutOfSyncException("post_tutorial_state: Row is out of sync with database! Changes not written to database!");
            }
            try
            {
                myCommand.ExecuteNonQuery();
                _oldPrimaryKeyValue = _id;

                _isUpdate = true;
                _isDirty = false;
                if (_concurrency != DAO.Post_tutorial_state.ConcurrencyOptions.Ignore)
                {
                    // After a successful update, the snapshot is rebuilt from a fresh read of the
                    // row.
                    _concurrencyArray = GetSerializedObject(new DAO.Post_tutorial_state(_id));
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("is full"))
                {
                    // Disk-full errors are handled as on the insert path. The object stays dirty
                    // if the handler returns.
                    SqliteDatabase.HandleDiskFullException((SqliteException)e);
                }
                else
                {
                    throw new Exception("SQL: " + myCommand.CommandText, e);
                }
            }
        }
    }

    /// <summary>
    /// Returns every row as a DataTable, or null when the query yields no table.
    /// </summary>
    internal static DataTable GetAll()
    {
        return GetBySqlStatement("SELECT * FROM [post_tutorial_state]");
    }

    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
    {
        // The user has supplied a SQL statement with {#} in it which we need to serialize to @val#
        var j = 0;
        var i = 1;
        var final = new Dictionary<string, string>();
        // j counts every argument, while i counts only strings. A string becomes a bound @val
        // parameter, and quotes around its placeholder are removed; any other argument is written
        // into the SQL as text. Example: WHERE a='{0}' AND b={1} with ("x", 3) gives WHERE a=@val1
        // AND b=3, with @val1 bound to x.
        foreach (var objParam in sqlParams)
        {
            if (objParam is string)
            {
                sql = sql.Replace("\'{" + j + "}\'", "@val" + i);
                sql = sql.Replace("{" + j + "}", "@val" + i);
                final.Add("@val" + i, (string) objParam);
                i += 1;
            }
            else
            {
                // IFormattable values use the invariant culture, so 1.5 stays 1.5 and never
                // becomes 1,5. A null argument reaches objParam.ToString() and throws
                // NullReferenceException.
                sql = sql.Replace("{" + j + "}", objParam is IFormattable ? ((IFormattable)objParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : objParam.ToString());
            }
            j = j + 1;
        }
        SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
        using (var myCommand = new SqliteCommand())
        {
            myCommand.Connection = conn;
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandText = sql;
            foreach (var arg in final)
            {
                myCommand.Parameters.AddWithValue(arg.Key, arg.Value);
            }
            try
            {
                using (SqliteDataAdapter da = new SqliteDataAdapter())
                {
                    using (var ds = new DataSet())
                    {
                        // The adapter runs the command and loads the result, and only the first
                        // table is returned.
                        da.SelectCommand = myCommand;
                        da.Fill(ds);
                        if (ds.Tables.Count > 0)
                        {	
                            return ds.Tables[0];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("SQL: " + myCommand.CommandText, e);
            }
        }
        // Reached when the statement produced no result table.
        return null;
    }

    /// <summary>
    /// Concatenates the bytes of Id, Id_savegame and Step. Each value is a long giving 8
    /// BitConverter bytes, so the snapshot is 24 bytes. Null flags are not included, so only the
    /// stored numbers are compared.
    /// </summary>
    private byte[] GetSerializedObject(Post_tutorial_state cls)
    {
        var arr1 = ObjectToByteArray(cls.Id);
        var arr2 = ObjectToByteArray(cls.Id_savegame);
        var arr3 = ObjectToByteArray(cls.Step);
        var combinedLength = arr1.Length + arr2.Length + arr3.Length;
        var arr = new byte[combinedLength];
        Buffer.BlockCopy(arr1, 0, arr, 0, arr1.Length);
        Buffer.BlockCopy(arr2, 0, arr, arr1.Length, arr2.Length);
        Buffer.BlockCopy(arr3, 0, arr, arr1.Length + arr2.Length, arr3.Length);
        return arr;
    }

    /// <summary>
    /// Reads the row again by Id into a new DAO.Post_tutorial_state and compares its bytes with the
    /// snapshot. A different length or any differing byte means the row changed since the last load
    /// or save.
    /// </summary>
    protected bool IsDataEqual()
    {
        var clean = new DAO.Post_tutorial_state(Id);
        var arr1 = _concurrencyArray;
        var arr2 = GetSerializedObject(clean);
        if (arr1.Length != arr2.Length)
        {
            return false;
        }
        for (var i = 0; i < arr1.Length; i++)
        {
            if (arr1[i] != arr2[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Null gives an empty array and a boxed long gives its 8 BitConverter bytes in machine byte
    /// order. Any other object gives the UTF-8 bytes of its ToString text.
    /// </summary>
    private byte[] ObjectToByteArray(Object obj)
    {
        if (obj == null)
            return new byte[] { };
        if (obj is long)
            return BitConverter.GetBytes((long)obj);
        return Encoding.UTF8.GetBytes(obj.ToString());
    }
}
#endregion
}
