/*
 * Maps one row of the course_state SQLite table onto an object holding an integer id and five
 * nullable columns. The object is loaded by id or from a DataRow, written back with Save, or
 * removed with Delete. A per-field null dictionary sits beside the backing fields: loading and
 * SetNull set the flags, property setters clear them and mark the object dirty, and Save writes
 * DBNull for every flagged column. Save chooses INSERT or UPDATE from _isUpdate, which the id and
 * DataRow constructors set and a successful insert turns on. When the concurrency mode is not
 * Ignore, a byte snapshot taken at load and save is compared with a freshly constructed object
 * before each UPDATE.
 */
namespace DAOData
{
    using System;
    using System.Data;
    using Mono.Data.Sqlite;
    using System.Collections.Generic;
    using Fields = DAO.Course_state.Fields;

    [Serializable()]

    public abstract class Course_state
    {
        #region Declarations

        /// <summary>
        /// Backing fields for the six columns. Whether a column is null is tracked separately in
        /// _nullDictionary, so a field can keep a value while its flag says null, as ResetToDefault
        /// leaves it.
        /// </summary>
        private long _id;
        private long _id_savegame;
        private long _course_type;
        /// <summary>
        /// Held as float but bound as DbType.Double on save and read back through Convert.ToSingle,
        /// so the value narrows to single precision on each load.
        /// </summary>
        private float _progress;
        private long _done;
        private long _id_youtuber;
        /// <summary>
        /// Set by every column setter and by SetNull. Save returns without touching the database
        /// while it is false, so the loaders clear it once filling is done.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Taken in each constructor from the ConnectionString field, whose initializer runs before
        /// the constructor body. Every instance method passes it to
        /// DAO.SingletonConnection.getConnection.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// True means the row exists and Save issues UPDATE; false means INSERT. The loading
        /// constructors and a successful insert set it true, and Delete sets it false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when the object holds only some of the columns, either from a non-empty field list
        /// or from a DataRow lacking a column. Save then refuses to write unless it is forced.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot built by GetSerializedObject and compared by IsDataEqual before an UPDATE.
        /// It is filled only when _concurrency is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction. The constructors without a concurrency argument use Ignore, which
        /// skips the snapshots and the out-of-sync check.
        /// </summary>
        private readonly DAO.Course_state.ConcurrencyOptions _concurrency;

        // Layer Generator Settings
        protected const string LayerGenTableName = "course_state";
        protected const string LayerGenTableNameDelimited = "[course_state]";
        private const string LayerGenFieldNames = "[course_type],[done],[id_savegame],[id_youtuber],[progress]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";
		/// <summary>
		/// Primary key column name. Get reads the id through it, and the constructors map Fields.Id
		/// to it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
        #endregion
        #region Member Variables

        /// <summary>
        /// Flags every non-key column null and records the current id as the old key. The backing
        /// values themselves are not cleared, and the Fields.Id flag is left unchanged.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Course_type] = true;
            _nullDictionary[Fields.Progress] = true;
            _nullDictionary[Fields.Done] = true;
            _nullDictionary[Fields.Id_youtuber] = true;
            _oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Removes the row whose id equals _id, with the id written into the SQL text. Afterwards
        /// the non-key fields read as null, the object is clean and _isUpdate is false. A Save
        /// after a later property change therefore inserts a new row instead of updating one.
        /// Errors are rethrown wrapped with the SQL text.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [course_state] WHERE [id]=" + _id;
            SqliteConnection connection = DAO.SingletonConnection.getConnection(this._connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                try
                {
                    int rowCount = command.ExecuteNonQuery();

                    //clear any previous state
                    this.ResetToDefault();
                    // Because the dirty flag is cleared, a plain Save straight after Delete does
                    // nothing.
                    this._isDirty = false;
                    this._isUpdate = false;

                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
        }

        #endregion
        #region Saving

        /// <summary>
        /// Same as Save(false): an object that is dirty and read-only throws ReadOnlyException.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Returns at once when nothing has changed. Otherwise it INSERTs when _isUpdate is false
        /// and UPDATEs the row at _oldPrimaryKeyValue when it is true. Both paths bind all five
        /// columns, so every column is rewritten, not only the changed ones.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty) return;
            // A partially loaded object would overwrite unloaded columns with NULL; forceSave is
            // the only way past this guard.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("course_state is in a read-only state because only partial fields have been loaded!");
            }
            // Insert path: the batch ends with SELECT last_insert_rowid(), so ExecuteScalar yields
            // the new key. That key becomes _id and also the old key for later updates.
            if (!( this._isUpdate ))
            {
                SqliteConnection connection = DAO.SingletonConnection.getConnection(this._connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        command.CommandText = "INSERT INTO [course_state] ([course_type],[done],[id_savegame],[id_youtuber],[progress]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";

                        // A field flagged null is written as DBNull, so reloading such a row
                        // gives a field that reads as null.
                        command.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = this.IsNull(Fields.Course_type) ? (object)DBNull.Value : this._course_type });
                        command.Parameters.Add(new SqliteParameter("@val2", DbType.Int64)
                    {
                        Value = this.IsNull(Fields.Done)
                            ? (object) DBNull.Value
                            : this._done });
                        command.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = this.IsNull(Fields.Id_savegame) ? (object)DBNull.Value : this._id_savegame });
                        command.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = this.IsNull(Fields.Id_youtuber) ? (object)DBNull.Value : this._id_youtuber });
                        command.Parameters.Add(new SqliteParameter("@val5", DbType.Double) { Value = this.IsNull(Fields.Progress) ? (object)DBNull.Value : this._progress });

                        // SQLite rowids are 64-bit integers, and the cast below expects the scalar
                        // as a boxed long.
                        object entry = command.ExecuteScalar();
                        this._id = (long)entry;

                        this._oldPrimaryKeyValue = this._id;
                        this._isUpdate = true;
                        this._isDirty = false;

                        // The snapshot comes from a DAO.Course_state constructed from the new id,
                        // not from this object.
                        if (_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore)
                        {
                            this._concurrencyArray = this.GetSerializedObject(new DAO.Course_state(this._id));
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failure whose message contains "is full" is passed to
                        // SqliteDatabase.HandleDiskFullException and is not rethrown here. Every
                        // other failure is wrapped with the SQL text.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + command.CommandText, ex);
                    }
                }
            }
            else
            {
                SqliteConnection connection = DAO.SingletonConnection.getConnection(this._connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    // The WHERE clause uses @val6, which is bound to _oldPrimaryKeyValue rather
                    // than _id. The row addressed is therefore the one recorded at the last load,
                    // save or reset.
                    command.CommandText = "UPDATE [course_state] SET [course_type]=@val1,[done]=@val2,[id_savegame]=@val3,[id_youtuber]=@val4,[progress]=@val5 WHERE id=@val6";

                    command.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = this.IsNull(Fields.Course_type) ? (object)DBNull.Value : this._course_type });
                    command.Parameters.Add(new SqliteParameter("@val2", DbType.Int64)
                    {
                        Value = this.IsNull(Fields.Done)
                            ? (object) DBNull.Value
                            : this._done });
                    command.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = this.IsNull(Fields.Id_savegame) ? (object)DBNull.Value : this._id_savegame });
                    command.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = this.IsNull(Fields.Id_youtuber) ? (object)DBNull.Value : this._id_youtuber });
                    command.Parameters.Add(new SqliteParameter("@val5", DbType.Double) { Value = this.IsNull(Fields.Progress) ? (object)DBNull.Value : this._progress });

                    command.Parameters.AddWithValue("@val6", this._oldPrimaryKeyValue);

                    // This check runs outside the try block, so OutOfSyncException reaches the
                    // caller unwrapped and nothing is written. With Ignore the check is skipped
                    // entirely.
                    if (this._concurrency != DAO.Course_state.ConcurrencyOptions.Ignore && !this.IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException("course_state: Row is out of sync with database! Changes not written to database!");
                    }

                    try
                    {
                        command.ExecuteNonQuery();

                        // Key and flags change only after ExecuteNonQuery succeeds, so a failed
                        // update leaves the object dirty.
                        this._oldPrimaryKeyValue = this._id;
                        this._isUpdate = true;
                        this._isDirty = false;
                        if (_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is refreshed so the next concurrency check compares
                            // against what was just stored.
                            this._concurrencyArray = this.GetSerializedObject(new DAO.Course_state(this._id));
                        }
                    }
                    catch(Exception ex)
                    {
                        // Same disk-full handling as on the insert path.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + command.CommandText, ex);
                    }
                }
            }
        }

        #endregion
        #region GetAll

        /// <summary>
        /// Returns every row of the table through the shared statement runner, or null if the query
        /// yields no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [course_state]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int paramNum = 1;
            Dictionary<string, string> replaceableParams = new Dictionary<string, string>();
            foreach (object field in sqlParams)
            {
                if ((field is string))
                {
                    // The quoted form is replaced first. Otherwise the bare "{i}" inside the
                    // quotes would be replaced, leaving '@valN' as a string literal instead of a
                    // parameter.
                    sql = sql.Replace("'{" + i + "}'", "@val" + paramNum);
                    sql = sql.Replace("{" + i + "}", "@val" + paramNum);
                    replaceableParams.Add("@val" + paramNum, (string)field);
                    paramNum++;
                }
                else
                {
                    // IFormattable values use InvariantCulture, so a float such as 0.5 is written
                    // with a dot whatever the machine's locale.
                    sql = sql.Replace("{" + i + "}", field is IFormattable ? ((IFormattable)field).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : field.ToString());
                }
                i++;
            }

            // The method is static, so it takes its connection string from
            // Universal.GetConnectionString() instead of from an instance.
            SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;

                foreach (KeyValuePair<string,string> replaceableField in replaceableParams)
                {
                    command.Parameters.AddWithValue(replaceableField.Key, replaceableField.Value);
                }

                try
                {
                    using (SqliteDataAdapter myAdapter = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            myAdapter.SelectCommand = command;
                            myAdapter.Fill(ds);
                            // Returns the first result table; null is returned only when the
                            // adapter produced no table.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }

                return null;
            }

        }

        #endregion


        /// <summary>
        /// Scans the reader's column names with exact string comparison. This lets Get treat
        /// columns left out of a partial SELECT as null.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for(int i = 0; i < reader.FieldCount; i++)
            {
                if(reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// DataRow counterpart used by Fill, where a missing column also makes the object
        /// read-only.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Loads the row with the given id into this object. A null or empty field list selects
        /// every column; otherwise the SELECT lists the id column plus each listed column. For
        /// example, [Progress, Done] with id 5 gives "SELECT [id],[progress],[done] FROM
        /// [course_state] WHERE id=5". Columns absent from the result are flagged null.
        /// </summary>
        protected void Get(long id, System.Collections.Generic.List<Fields> fields)
        {
            string sqlFields = "[id],";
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
                // Removes the trailing comma left by the loop. In this branch the id column is
                // always included, so the key can be read back.
                sqlFields = sqlFields.TrimEnd(',');
            }

            const string sql = "SELECT {0} FROM [course_state] WHERE id={1}";
            string formattedSql = sql;
            formattedSql = formattedSql.Replace("{0}", sqlFields);
            formattedSql = formattedSql.Replace("{1}", id.ToString());
            SqliteConnection connection = DAO.SingletonConnection.getConnection(this._connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = formattedSql;
                command.Connection = connection;

                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        // A missing row raises RowNotFoundException inside the try block. Callers
                        // therefore receive it as the inner exception of the wrapping "SQL:"
                        // exception.
                        if (!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("course_state: Could not find row with id of " + id);
                        }
                        // Assignments go through the property setters, which mark the object
                        // dirty; the flag is reset right after the loop.
                        while (reader.Read())
                        {
                            //id
                            Id = (long)reader[LayerGenPrimaryKey];
                            // The Id setter does not clear the null flag, so it is cleared here by
                            // hand.
                            UnsetNull(Fields.Id);
                            //id_savegame
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
                            {
                                SetNull(Fields.Id_savegame);
                            }
                            else
                            {
                                Id_savegame = (long)reader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }
                            //course_type
                            if (!HasField("course_type", reader) || reader.IsDBNull(reader.GetOrdinal("course_type")))
                            {
                                SetNull(Fields.Course_type);
                            }
                            else
                            {
                                Course_type = (long)reader["course_type"];
                                UnsetNull(Fields.Course_type);
                            }
                            //progress
                            if (!HasField("progress", reader) || reader.IsDBNull(reader.GetOrdinal("progress")))
                            {
                                SetNull(Fields.Progress);
                            }
                            else
                            {
                                // The column is bound as Double on save, and Convert.ToSingle
                                // narrows whatever numeric type the reader returns.
                                Progress = Convert.ToSingle(reader["progress"]);
                                UnsetNull(Fields.Progress);
                            }
                            //done
                            if (!HasField("done", reader) || reader.IsDBNull(reader.GetOrdinal("done")))
                            {
                                SetNull(Fields.Done);
                            }
                            else
                            {
                                Done = (long)reader["done"];
                                UnsetNull(Fields.Done);
                            }
                            //id_youtuber
                            if (!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
                            {
                                SetNull(Fields.Id_youtuber);
                            }
                            else
                            {
                                Id_youtuber = (long)reader["id_youtuber"];
                                UnsetNull(Fields.Id_youtuber);
                            }
                        }
                        // This must follow the loop, because the setters and SetNull calls above
                        // have all marked the object dirty.
                        this._isDirty = false;

                        if (_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore)
                        {
                            // Snapshot of this object right after loading; IsDataEqual compares
                            // against it before the next UPDATE.
                            this._concurrencyArray = this.GetSerializedObject(this);
                        }

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + command.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full load of every column.
        /// </summary>
        private void Get(long id)
        {
            this.Get(id, null);
        }

        #region Properties

        /// <summary>
        /// The setter is protected, so only this class and its subclasses assign the key. Unlike
        /// the other setters, it leaves the Fields.Id null flag alone.
        /// </summary>
        public virtual long Id
        {
            get { return this._id; }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }
        //------------------------------------

        public virtual long Id_savegame
        {
            get { return this._id_savegame; }
            // Each column setter stores the value, marks the object dirty and clears that column's
            // null flag. Assigning any value, 0 included, makes Save write it instead of NULL.
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(Fields.Id_savegame);
            }
        }
        //------------------------------------

        public virtual long Course_type
        {
            get { return this._course_type; }
            set
            {
                _course_type = value;
                _isDirty = true;
                UnsetNull(Fields.Course_type);
            }
        }
        //------------------------------------

        public virtual float Progress
        {
            get { return this._progress; }
            set
            {
                // No range is enforced; any float is stored and later bound as Double.
                _progress = value;
                _isDirty = true;
                UnsetNull(Fields.Progress);
            }
        }
        //------------------------------------

        public virtual long Done
        {
            get { return this._done; }
            set
            {
                _done = value;
                _isDirty = true;
                UnsetNull(Fields.Done);
            }
        }
        //------------------------------------

        public virtual long Id_youtuber
        {
            get { return this._id_youtuber; }
            set
            {
                _id_youtuber = value;
                _isDirty = true;
                UnsetNull(Fields.Id_youtuber);
            }
        }
        //------------------------------------

        #endregion
        #region Methods

        protected void Fill(DataRow dr)
        {
            // Each column follows the same pattern. A present value is assigned through its
            // property, and DBNull is flagged null. An absent column is flagged null and makes the
            // object read-only, so a plain Save cannot overwrite that column with NULL.
            if (this.HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
                {
                    this.SetNull(Fields.Id);
                }
                else
                {
                    // The cast requires the row to hold an Int64 in this column.
                    this.Id = ((System.Int64)dr[_internalNameDictionary[Fields.Id]]);
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Id);
            }
            if (this.HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value)
                {
                    this.SetNull(Fields.Id_savegame);
                }
                else
                {
                    this.Id_savegame = ((System.Int64)dr[_internalNameDictionary[Fields.Id_savegame]]);
                    UnsetNull(Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Id_savegame);
            }
            if (this.HasField(_internalNameDictionary[Fields.Course_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Course_type]] == System.DBNull.Value)
                {
                    this.SetNull(Fields.Course_type);
                }
                else
                {
                    this.Course_type = ((System.Int64)dr[_internalNameDictionary[Fields.Course_type]]);
                    UnsetNull(Fields.Course_type);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Course_type);
            }
            if (this.HasField(_internalNameDictionary[Fields.Progress], dr))
            {
                if (dr[_internalNameDictionary[Fields.Progress]] == System.DBNull.Value)
                {
                    this.SetNull(Fields.Progress);
                }
                else
                {
                    // Progress goes through Convert.ToSingle, so any numeric type the row holds is
                    // accepted.
                    this.Progress = Convert.ToSingle(dr[_internalNameDictionary[Fields.Progress]]);
                    UnsetNull(Fields.Progress);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Progress);
            }
            if (this.HasField(_internalNameDictionary[Fields.Done], dr))
            {
                if (dr[_internalNameDictionary[Fields.Done]] == System.DBNull.Value)
                {
                    this.SetNull(Fields.Done);
                }
                else
                {
                    this.Done = ((System.Int64)dr[_internalNameDictionary[Fields.Done]]);
                    UnsetNull(Fields.Done);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Done);
            }
            if (this.HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_youtuber]] == System.DBNull.Value)
                {
                    this.SetNull(Fields.Id_youtuber);
                }
                else
                {
                    this.Id_youtuber = ((System.Int64)dr[_internalNameDictionary[Fields.Id_youtuber]]);
                    UnsetNull(Fields.Id_youtuber);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Id_youtuber);
            }

            // The snapshot is taken from the filled object. The DataRow constructors clear
            // _isDirty afterwards, because the setters above set it.
            if (_concurrency != DAO.Course_state.ConcurrencyOptions.Ignore)
            {
                this._concurrencyArray = this.GetSerializedObject(this);
            }
        }

        #endregion


        //Layergen ConcurrencyOptions block start
        protected Course_state()
        {
            //Defaults
            this._concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
            // A new object meant for inserting. Every field starts flagged null and _isUpdate is
            // false, so the first Save after setting properties INSERTs, writing NULL for any
            // column never set. Concurrency is Ignore.
            this._isUpdate = false;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            // Both dictionaries hold a key for each of the six columns. IsNull and the SQL
            // builders index them directly, so a new column must be added in every constructor.
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };
            _oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Loads every column of the row with the given id. If the row is absent, Get throws.
        /// </summary>
        protected Course_state(long id)
        {
            // Setup the objects concurrency mode
            this._concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
            //We are loading this from the database:  
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };

            this.Get(id);
            // Recorded after Get, so a later UPDATE addresses the loaded row.
            this._oldPrimaryKeyValue = this._id;

        }

        /// <summary>
        /// Loads only the listed columns. A non-empty list marks the object read-only, so a plain
        /// Save will not null the columns that were not loaded.
        /// </summary>
        protected Course_state(long id, List<Fields> fields)
        {
            this._concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
            //We are loading this from the database:  
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = fields != null && fields.Count > 0;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };

            this.Get(id, fields);
            this._isDirty = false;

            this._oldPrimaryKeyValue = this._id;

        }

        protected Course_state(DataRow dr)
        {
            // Setup the objects concurrency mode
            this._concurrency = DAO.Course_state.ConcurrencyOptions.Ignore;
            //We are loading this from the database:  
            this._isUpdate = true;
            // This must precede Fill, which may switch it to true when the row lacks columns.
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };
            this.Fill(dr);
            this._isDirty = false;

            this._oldPrimaryKeyValue = this._id;

        }

        /// <summary>
        /// Same as the default constructor but with a chosen concurrency mode. No snapshot exists
        /// until the first insert takes one.
        /// </summary>
        protected Course_state(DAO.Course_state.ConcurrencyOptions concurrency)
        {
            // Setup the objects concurrency mode
            this._concurrency = concurrency;
            //Defaults
            this._isUpdate = false;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };

            this._oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Same as the id constructor but with the given mode. When the mode is not Ignore, Get
        /// stores the snapshot used by the UPDATE check.
        /// </summary>
        protected Course_state(long id, DAO.Course_state.ConcurrencyOptions concurrency)
        {
            // Setup the objects concurrency mode
            this._concurrency = concurrency;
            //We are loading this from the database:  
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };

            this.Get(id);

            this._oldPrimaryKeyValue = this._id;

        }

        /// <summary>
        /// Partial load with a concurrency mode; it is read-only under the same rule as the
        /// field-list constructor.
        /// </summary>
        protected Course_state(long id, List<Fields> fields, DAO.Course_state.ConcurrencyOptions concurrency)
        {
            // Setup the objects concurrency mode
            this._concurrency = concurrency;
            //We are loading this from the database:  
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = fields != null && fields.Count > 0;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };

            this.Get(id, fields);
            this._isDirty = false;

            this._oldPrimaryKeyValue = this._id;

        }

        /// <summary>
        /// DataRow load with a concurrency mode; Fill takes the snapshot after filling.
        /// </summary>
        protected Course_state(DataRow dr, DAO.Course_state.ConcurrencyOptions concurrency)
        {
            // Setup the objects concurrency mode
            this._concurrency = concurrency;

            //We are loading this from the database:  
            this._isUpdate = true;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>() { { Fields.Id, true }, { Fields.Id_savegame, true }, { Fields.Course_type, true }, { Fields.Progress, true }, { Fields.Done, true }, { Fields.Id_youtuber, true },  };
            _internalNameDictionary = new Dictionary<Fields, string>() { { Fields.Id, LayerGenPrimaryKey }, { Fields.Id_savegame, "id_savegame" }, { Fields.Course_type, "course_type" }, { Fields.Progress, "progress" }, { Fields.Done, "done" }, { Fields.Id_youtuber, "id_youtuber" },  };
            this.Fill(dr);
            this._isDirty = false;

            this._oldPrimaryKeyValue = this._id;

        }
        //Layergen ConcurrencyOptions block end

        private void UnsetNull(Fields field)
        {
            // Clears the flag without marking the object dirty; callers that change a value set
            // _isDirty themselves.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public way to null a column. The backing value stays in place but is not written by
        /// Save.
        /// </summary>
        public void SetNull(Fields field)
        {
            // Setting a field to null marks the object dirty, so the next Save writes NULL for
            // that column.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a missing key. The constructors
        /// add all six columns.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        //Layergen ObjectSync block  start

        private byte[] GetSerializedObject(Course_state cls) {

            // Concatenates the raw bytes of all six properties in a fixed order: five longs of 8
            // bytes and one float of 4, 44 bytes in all. Null flags are not part of the snapshot,
            // only the stored values.
            byte[] Id = this.ObjectToByteArray(cls.Id);
            byte[] Id_savegame = this.ObjectToByteArray(cls.Id_savegame);
            byte[] Course_type = this.ObjectToByteArray(cls.Course_type);
            byte[] Progress = this.ObjectToByteArray(cls.Progress);
            byte[] Done = this.ObjectToByteArray(cls.Done);
            byte[] Id_youtuber = this.ObjectToByteArray(cls.Id_youtuber);
            // Each offset is the sum of the lengths before it. For example, Progress starts at
            // 8+8+8 = 24, Done at 24+4 = 28 and Id_youtuber at 36.
            byte[] buf = new byte[Id.Length + Id_savegame.Length + Course_type.Length + Progress.Length + Done.Length + Id_youtuber.Length];
            System.Array.Copy(Id, 0, buf, 0, Id.Length);
            System.Array.Copy(Id_savegame, 0, buf, Id.Length, Id_savegame.Length);
            System.Array.Copy(Course_type, 0, buf, Id.Length + Id_savegame.Length, Course_type.Length);
            System.Array.Copy(Progress, 0, buf, Id.Length + Id_savegame.Length + Course_type.Length, Progress.Length);
            System.Array.Copy(Done, 0, buf, Id.Length + Id_savegame.Length + Course_type.Length + Progress.Length, Done.Length);
            System.Array.Copy(Id_youtuber, 0, buf, Id.Length + Id_savegame.Length + Course_type.Length + Progress.Length + Done.Length, Id_youtuber.Length);
            return buf;
        }

        /// <summary>
        /// Returns true when the snapshot taken at load or last save matches, byte for byte, a
        /// DAO.Course_state constructed from the current Id. Save calls it only when the
        /// concurrency mode is not Ignore. It uses Id, while the UPDATE targets
        /// _oldPrimaryKeyValue.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Course_state savedState = new DAO.Course_state(this.Id);
            byte[] buf1 = this._concurrencyArray;
            byte[] buf2 = this.GetSerializedObject(savedState);
            // Both buffers come from the same long and float properties, so for this class each is
            // 44 bytes long.
            if (buf1.Length != buf2.Length) return false;
            for (int i = 0; i < buf1.Length; i++)
            {
                if (buf1[i] != buf2[i]) return false;
            }
            return true;
        }

        //Layergen ObjectSync block  end

        //Layergen Conversion block start

        private byte[] ObjectToByteArray(object obj)
        {
            // Boxed long and float values go through BitConverter, which uses the machine's byte
            // order. Both compared buffers are built the same way in the same process. Other types
            // fall back to UTF-8 text in the invariant culture.
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
        }

        //Layergen Conversion block end

        #region Dictionaries
        Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields key to its column name. Get uses it to build partial SELECT lists, and
        /// Fill uses it to look up DataRow columns.
        /// </summary>
        Dictionary<Fields, string> _internalNameDictionary;
        #endregion

		//ConnectionString Code
		        /// <summary>
        ///     Gets the connection string to use for connecting to the database.
        /// </summary>
        /// <value>The default value from 'Universal.GetConnectionString()'.</value>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Key used in the UPDATE WHERE clause. It is set from _id after each load, insert, update
        /// and ResetToDefault, so the row addressed is the one known at the last of those steps,
        /// even if Id was reassigned since.
        /// </summary>
        private long _oldPrimaryKeyValue;
    }
}
