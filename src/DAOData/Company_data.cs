/*
 * Maps one row of the company_data SQLite table onto an abstract record with eight fields, each
 * paired with a null flag in a dictionary. Constructors load a row in one of two ways: by id
 * through Get, which runs a SELECT, or from a DataRow through Fill. Both then clear the dirty flag
 * that the property setters raise. Save writes the fields back as an INSERT while _isUpdate is
 * false, or otherwise as an UPDATE keyed by the id seen at load time; Delete removes the row and
 * puts the object back in insert mode. When a concurrency option other than Ignore is chosen, a
 * byte snapshot of the loaded values is kept and compared with a fresh read before each UPDATE.
 * The static GetAll and GetBySqlStatement return whole DataTables rather than records.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DAO;
using Fields = DAO.Company_data.Fields;
using ConcurrencyOptions = DAO.Company_data.ConcurrencyOptions;

namespace DAOData
{
    [Serializable()]
    public abstract class Company_data
	{
		/// <summary>
		/// Read once per instance as a field initializer, before any constructor body runs; each
		/// constructor then copies it into _connectionString, which the query methods use.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		//Get Fields
        #region Fields

        private bool _isDirty;

        /// <summary>
        /// Row id. An insert replaces it with the value SQLite returns, because the INSERT leaves
        /// the id column out.
        /// </summary>
        private long _id;

		private string _name;

		private long _channel_type;

		private long _popularity;

		private long _id_npc;

		private long _company_type;

		private long _delivery_delay;

		private string _id_competency;

		#endregion

		#region Nulls

        /// <summary>
        /// Dictionary of nulls. Contains entries for all fields.
        /// Searching dictionary should be fast time O(1).
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
            {
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Channel_type, true },
				{ Fields.Popularity, true },
				{ Fields.Id_npc, true },
				{ Fields.Company_type, true },
				{ Fields.Delivery_delay, true },
				{ Fields.Id_competency, true }
            };

		#endregion

        /// <summary>
        /// Connection string passed to SingletonConnection.getConnection by Get, Delete and Save;
        /// GetBySqlStatement is static and fetches its own.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// False means the next Save inserts a new row; true means it updates the row keyed by
        /// _oldPrimaryKeyValue. The loading constructors and a successful insert set it, and Delete
        /// clears it.
        /// </summary>
        protected bool _isUpdate;
        // <summary>
        /// This flag indicates whether or not the row is readonly because it only contains a partial set of fields.
        /// In other words, it was loaded with a specific set of fields and not all of the values are available.
        /// If this is the case, you should not be able to save as it will result in data loss.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of the field values, made by GetSerializedObject after a load or save, and
        /// only when _concurrency is not Ignore; IsDataEqual compares it with a fresh read of the
        /// row.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed for the object's lifetime. The constructors without a ConcurrencyOptions argument
        /// pass Ignore, which turns off both the snapshots and the out-of-sync check.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        /// <summary>
        /// Strict access - this represents the actual database name and cannot change.
        /// </summary>
        protected const string LayerGenTableName = "company_data";
        protected const string LayerGenTableNameDelimited = "[company_data]";
        private const string LayerGenFieldNames = @"[channel_type],[company_type],[delivery_delay],[id_competency],[id_npc],[name],[popularity]";
        private const string LayerGenValueNames = @"@val1,@val2,@val3,@val4,@val5,@val6,@val7";
        /// <summary>
        /// Key column name; Get reads the key through it, and _internalNameDictionary maps
        /// Fields.Id to it.
        /// </summary>
        protected const string LayerGenPrimaryKey = @"id";

        #region "Internal Db and Names"

        /// <summary>
        /// Strict access - this property should be used during database calls and only set within the constructor
        /// Case sensitive representation of column names to be used during database calls.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>

            {
				{ Fields.Id, LayerGenPrimaryKey }, 
				{ Fields.Name, "name" }, 
				{ Fields.Channel_type, "channel_type" }, 
				{ Fields.Popularity, "popularity" }, 
				{ Fields.Id_npc, "id_npc" }, 
				{ Fields.Company_type, "company_type" }, 
				{ Fields.Delivery_delay, "delivery_delay" }, 
				{ Fields.Id_competency, "id_competency" }
            };

		#endregion

        /// <summary>
        /// This is a utility member that is used when updating.  We store the original primary key so that if it is somehow updated, we are
        /// still able to hit the row in the database with the original primary key, which can be obtained by using this value.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Creates an empty record for inserting: no row is read, and every field starts flagged
        /// null.
        /// </summary>
        protected Company_data()
            : this(ConcurrencyOptions.Ignore)
        {
        }

        /// <summary>
        /// Loads the row with this id at once; a missing row ends in an exception thrown out of
        /// Get.
        /// </summary>
        protected Company_data(long id)
            : this(id, ConcurrencyOptions.Ignore)
        {
        }

        /// <summary>
        /// Loads only the listed columns and, for a non-empty list, makes the record read-only.
        /// </summary>
        protected Company_data(long id, List<Fields> fields)
            : this(id, fields, ConcurrencyOptions.Ignore)
        {
        }

        /// <summary>
        /// Builds the record from a row already held in memory, with no database call.
        /// </summary>
        protected Company_data(DataRow dr)
            : this(dr, ConcurrencyOptions.Ignore)
        {
        }

        /// <summary>
        /// Insert-mode constructor. _id is still 0 here, so _oldPrimaryKeyValue stays 0 until an
        /// insert returns the real id.
        /// </summary>
        protected Company_data(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _oldPrimaryKeyValue = _id;
        }

        protected Company_data(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // Get runs the property setters and SetNull, each of which marks the record dirty. The
            // flag is cleared again afterward; otherwise a record just loaded and never changed
            // would be written back by Save.
            this.Get(id);
            _isDirty = false;

            // Remembers the loaded key so that an UPDATE still targets this row if Id is changed
            // later through the protected setter.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// A non-empty field list marks the record read-only. A row missing columns could otherwise
        /// overwrite them with NULL on save. A null or empty list loads every column and stays
        /// writable.
        /// </summary>
        protected Company_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            // Set before Get, so the flag follows the requested field list rather than which
            // columns came back.
            _isReadOnly = (fields == null || fields.Count == 0) ? false : true;
            _connectionString = ConnectionString;

            this.Get(id, fields);
            // Cleared after the load for the same reason as in the id-only constructor.
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }

        protected Company_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            // Starts writable, but Fill sets _isReadOnly whenever one of the eight columns is
            // missing from the row's table.
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // Fill also goes through the setters and SetNull, so _isDirty is reset right after it.
            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }
		// Get Properties

		public virtual long Id
		{
			get { return this._id; }
            // The protected setter leaves the null flag for Id untouched; Fill and Get set that
            // flag themselves.
            protected set { this._id = value; _isDirty = true; }
		}
		public virtual string Name
		{
			get { return this._name; }
			// A null string is recorded in the null dictionary so Save writes NULL, and any other
			// value clears the flag. The long setters below can only clear their flag because a
			// long cannot be null, so SetNull is the way to blank them.
			set { this._name = value; _isDirty = true; if (value == null) { this.SetNull(Fields.Name); } else { this.UnsetNull(Fields.Name);} }
		}
		public virtual long Channel_type
		{
			get { return this._channel_type; }
			set { this._channel_type = value; _isDirty = true; this.UnsetNull(Fields.Channel_type); }
		}
		public virtual long Popularity
		{
			get { return this._popularity; }
			set { this._popularity = value; _isDirty = true; this.UnsetNull(Fields.Popularity); }
		}
		public virtual long Id_npc
		{
			get { return this._id_npc; }
			set { this._id_npc = value; _isDirty = true; this.UnsetNull(Fields.Id_npc); }
		}
		public virtual long Company_type
		{
			get { return this._company_type; }
			set { this._company_type = value; _isDirty = true; this.UnsetNull(Fields.Company_type); }
		}
		public virtual long Delivery_delay
		{
			get { return this._delivery_delay; }
			set { this._delivery_delay = value; _isDirty = true; this.UnsetNull(Fields.Delivery_delay); }
		}
		public virtual string Id_competency
		{
			get { return this._id_competency; }
			set { this._id_competency = value; _isDirty = true; if (value == null) { this.SetNull(Fields.Id_competency); } else { this.UnsetNull(Fields.Id_competency);} }
		}

		#region Methods

		/// <summary>
		/// Copies a DataRow into the fields, one column at a time. A column that is missing from
		/// the row's table, unlike one holding DBNull, sets the read-only flag. A later Save would
		/// otherwise write NULL over data that was never loaded.
		/// </summary>
		protected void Fill(DataRow dr)
		{
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
                    // DBNull only sets the flag; _id keeps whatever value it already held.
                    this.SetNull(Fields.Id);
                }
                else
                {
                    // The unboxing casts here and below require the column to hold exactly an
                    // Int64 or a string; a boxed value of another type throws
                    // InvalidCastException.
                    this.Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    this.UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
                {
                    this.SetNull(Fields.Name);
                }
                else
                {
                    this.Name = (string)dr[_internalNameDictionary[Fields.Name]];
                    this.UnsetNull(Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Name);
            }
            if (HasField(_internalNameDictionary[Fields.Channel_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Channel_type]] == DBNull.Value)
                {
                    this.SetNull(Fields.Channel_type);
                }
                else
                {
                    this.Channel_type = (long)dr[_internalNameDictionary[Fields.Channel_type]];
                    this.UnsetNull(Fields.Channel_type);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Channel_type);
            }
            if (HasField(_internalNameDictionary[Fields.Popularity], dr))
            {
                if (dr[_internalNameDictionary[Fields.Popularity]] == DBNull.Value)
                {
                    this.SetNull(Fields.Popularity);
                }
                else
                {
                    this.Popularity = (long)dr[_internalNameDictionary[Fields.Popularity]];
                    this.UnsetNull(Fields.Popularity);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Popularity);
            }
            if (HasField(_internalNameDictionary[Fields.Id_npc], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_npc]] == DBNull.Value)
                {
                    this.SetNull(Fields.Id_npc);
                }
                else
                {
                    this.Id_npc = (long)dr[_internalNameDictionary[Fields.Id_npc]];
                    this.UnsetNull(Fields.Id_npc);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Id_npc);
            }
            if (HasField(_internalNameDictionary[Fields.Company_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Company_type]] == DBNull.Value)
                {
                    this.SetNull(Fields.Company_type);
                }
                else
                {
                    this.Company_type = (long)dr[_internalNameDictionary[Fields.Company_type]];
                    this.UnsetNull(Fields.Company_type);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Company_type);
            }
            if (HasField(_internalNameDictionary[Fields.Delivery_delay], dr))
            {
                if (dr[_internalNameDictionary[Fields.Delivery_delay]] == DBNull.Value)
                {
                    this.SetNull(Fields.Delivery_delay);
                }
                else
                {
                    this.Delivery_delay = (long)dr[_internalNameDictionary[Fields.Delivery_delay]];
                    this.UnsetNull(Fields.Delivery_delay);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Delivery_delay);
            }
            if (HasField(_internalNameDictionary[Fields.Id_competency], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_competency]] == DBNull.Value)
                {
                    this.SetNull(Fields.Id_competency);
                }
                else
                {
                    this.Id_competency = (string)dr[_internalNameDictionary[Fields.Id_competency]];
                    this.UnsetNull(Fields.Id_competency);
                }
            }
            else
            {
                _isReadOnly = true;
                this.SetNull(Fields.Id_competency);
            }
            // The snapshot is taken after every column is copied, so it reflects exactly what was
            // loaded; with Ignore no snapshot exists.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                this._concurrencyArray = this.GetSerializedObject(this);
            }

		}

        /// <summary>
        /// Linear scan of the reader's column names using ordinal, case-sensitive string equality;
        /// Get calls it once per optional column for each row read.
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

        /// <summary>
        /// DataRow variant that asks the row's table whether the column exists; Fill uses it to
        /// tell a missing column apart from a DBNull value.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

		
		/// <summary>
		/// Get the row by GetById, and populate the BusinessObject data bound
		/// properties with the data from the database.  This is called
		/// from within the constructor, so directly invoking it should be done
		/// only where a new data load is desired.
		/// </summary>
		/// <returns>
		/// no return value
		/// </returns>
		// Get by Unique Index
		protected void Get(long id, List<Fields> fields)
		{
			// build sql string getting explicit fields if fields are passed in
            string strFields = "[id],";
            // A null or empty list selects every column with *. Otherwise [id] always comes first
            // because the loop below reads the key without checking for it. For example, fields
            // [Name, Popularity] with id 5 give SELECT [id],[name],[popularity] FROM
            // [company_data] WHERE id=5.
            if (fields == null || fields.Count == 0)
            {
                strFields = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
					strFields += "[" + _internalNameDictionary[field] + "],";
                }

                // Drops the comma after the last column name.
                strFields = strFields.TrimEnd(',');
            }

			// The id is a long, so concatenating it adds only digits and an optional minus sign to
			// the statement.
			string strSQL = "SELECT " + strFields + " FROM [company_data] WHERE id=" + id;
            // The shared connection is not disposed here; only the command is.
            SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
			{
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSQL;
                cmd.Connection = cnn;

				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This RowNotFoundException is thrown inside the try below, so the caller
						// receives it as the InnerException of the generic Exception that carries
						// the SQL text.
						if (reader.HasRows == false)
						{
                            throw new RowNotFoundException("company_data: Could not find row with id of " + id);
                        }
                        // A column left out of a partial SELECT, or holding DBNull, is flagged
                        // null, which also raises _isDirty for the constructors to clear. If
                        // several rows matched, the values of the last one read would remain.
                        while (reader.Read())
                        {
                            // Read unconditionally, which is why the partial field list always
                            // begins with [id].
                            Id = (long)reader[LayerGenPrimaryKey];
                            this.UnsetNull(Fields.Id);
                            if (HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name")))
                            {
                                this.Name = (string)reader["name"];
                                this.UnsetNull(Fields.Name);
                            }
                            else
                            {
                                this.SetNull(Fields.Name);
                            }
                            if (HasField("channel_type", reader) && !reader.IsDBNull(reader.GetOrdinal("channel_type")))
                            {
                                this.Channel_type = (long)reader["channel_type"];
                                this.UnsetNull(Fields.Channel_type);
                            }
                            else
                            {
                                this.SetNull(Fields.Channel_type);
                            }
                            if (HasField("popularity", reader) && !reader.IsDBNull(reader.GetOrdinal("popularity")))
                            {
                                this.Popularity = (long)reader["popularity"];
                                this.UnsetNull(Fields.Popularity);
                            }
                            else
                            {
                                this.SetNull(Fields.Popularity);
                            }
                            if (HasField("id_npc", reader) && !reader.IsDBNull(reader.GetOrdinal("id_npc")))
                            {
                                this.Id_npc = (long)reader["id_npc"];
                                this.UnsetNull(Fields.Id_npc);
                            }
                            else
                            {
                                this.SetNull(Fields.Id_npc);
                            }
                            if (HasField("company_type", reader) && !reader.IsDBNull(reader.GetOrdinal("company_type")))
                            {
                                this.Company_type = (long)reader["company_type"];
                                this.UnsetNull(Fields.Company_type);
                            }
                            else
                            {
                                this.SetNull(Fields.Company_type);
                            }
                            if (HasField("delivery_delay", reader) && !reader.IsDBNull(reader.GetOrdinal("delivery_delay")))
                            {
                                this.Delivery_delay = (long)reader["delivery_delay"];
                                this.UnsetNull(Fields.Delivery_delay);
                            }
                            else
                            {
                                this.SetNull(Fields.Delivery_delay);
                            }
                            if (HasField("id_competency", reader) && !reader.IsDBNull(reader.GetOrdinal("id_competency")))
                            {
                                this.Id_competency = (string)reader["id_competency"];
                                this.UnsetNull(Fields.Id_competency);
                            }
                            else
                            {
                                this.SetNull(Fields.Id_competency);
                            }
						}
                        // The snapshot is taken after the loop, from the values now held.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            this._concurrencyArray = this.GetSerializedObject(this);
                        }
						
					}
				}
				catch (Exception ex)
				{
                    // Every failure, including a missing row or a failed cast, is wrapped with the
                    // statement text.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		

		/// <summary>
		/// Full-column load used by the id-only constructor.
		/// </summary>
		private void Get(long id)
		{
			this.Get(id, null);
        }

        /// <summary>
        /// Private, and it does not touch _isDirty; only the setters and SetNull mark changes.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public so callers can blank a field. It marks the record dirty so the null is saved,
        /// stored as NULL.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Returns the stored flag. All eight fields are seeded as true, so a new record reports
        /// null until a setter runs.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

		/// <summary>
		/// Marks every field except Id as null after a delete. The field values and _id stay in
		/// memory, and _oldPrimaryKeyValue is resynced to _id.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Channel_type] = true;
			_nullDictionary[Fields.Popularity] = true;
			_nullDictionary[Fields.Id_npc] = true;
			_nullDictionary[Fields.Company_type] = true;
			_nullDictionary[Fields.Delivery_delay] = true;
			_nullDictionary[Fields.Id_competency] = true;
			_oldPrimaryKeyValue = _id;
        }

		public void Delete()
		{
            const string strSQL = "DELETE FROM [company_data] WHERE [id]=";
			string sqlPrimaryKeyValue;
			{
				// Deletes by the current _id, whereas the UPDATE in Save targets
				// _oldPrimaryKeyValue.
				sqlPrimaryKeyValue = _id.ToString();
			}
            SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				// The key is a long, so the appended text holds only digits and an optional minus
				// sign.
				cmd.CommandText = strSQL + sqlPrimaryKeyValue;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
			}

			// Once the row is gone the object is clean and in insert mode. A later Save runs only
			// after a setter or SetNull marks it dirty, and then it issues an INSERT that receives
			// a new id.
			this.ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
        }

		public void Save()
		{
			Save(false);
		}

        /// <summary>
        /// The order of checks matters. An unchanged record returns before the read-only test, so a
        /// partial load that was never modified can call Save without an exception. forceSave skips
        /// only the read-only test.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (_isDirty == false)
            {
                return;
            }

            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("company_data is in a read-only state because only partial fields have been loaded!");
            }

            if (_isUpdate == false)
            {
				SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
				{
                    try
                    {
                        SqliteParameter parameter;
                        // The id column is left out so SQLite assigns it, and the trailing SELECT
                        // last_insert_rowid() makes ExecuteScalar return the new key from the same
                        // connection.
                        const string strSQL = @"INSERT INTO [company_data] ([channel_type],[company_type],[delivery_delay],[id_competency],[id_npc],[name],[popularity]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = strSQL;
                        // A null flag writes DBNull, so a reload reads the field back as null.
                        cmd.Parameters.Add(IsNull(Fields.Channel_type) ? parameter = new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val1", DbType.Int64){Value = this._channel_type});
                        cmd.Parameters.Add(IsNull(Fields.Company_type) ? parameter = new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val2", DbType.Int64){Value = this._company_type});
                        cmd.Parameters.Add(IsNull(Fields.Delivery_delay) ? parameter = new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val3", DbType.Int64){Value = this._delivery_delay});
                        cmd.Parameters.Add(IsNull(Fields.Id_competency) ? parameter = new SqliteParameter("@val4", DbType.String) {Value = DBNull.Value} : parameter = new SqliteParameter("@val4", DbType.String){Value = this._id_competency});
                        cmd.Parameters.Add(IsNull(Fields.Id_npc) ? parameter = new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val5", DbType.Int64){Value = this._id_npc});
                        cmd.Parameters.Add(IsNull(Fields.Name) ? parameter = new SqliteParameter("@val6", DbType.String) {Value = DBNull.Value} : parameter = new SqliteParameter("@val6", DbType.String){Value = this._name});
                        cmd.Parameters.Add(IsNull(Fields.Popularity) ? parameter = new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val7", DbType.Int64){Value = this._popularity});

                        object result = cmd.ExecuteScalar();
                        // The result is unboxed as a long, and the object switches to update mode
                        // keyed by this id.
                        _id = (long)result;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from a new DAO.Company_data built with the new id
                            // rather than from this object, so it is based on a separate object
                            // for the stored row.
                            _concurrencyArray = this.GetSerializedObject(new DAO.Company_data(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors whose message contains "is full" are passed to the disk-full
                        // handler instead of being wrapped.
                        if (ex.Message.Contains("is full"))
                        {
                            // Whatever the handler does decides what the caller sees; this branch
                            // does not rethrow.
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
				}
			}
            else
            {
				SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
				{
                    cmd.Connection = cnn;
					cmd.CommandType = CommandType.Text;
                    // The WHERE uses @val8, the key remembered at load or insert, so an Id changed
                    // since then still updates the original row.
                    cmd.CommandText = "UPDATE [company_data] SET [channel_type]=@val1,[company_type]=@val2,[delivery_delay]=@val3,[id_competency]=@val4,[id_npc]=@val5,[name]=@val6,[popularity]=@val7 WHERE id=@val8";
                    SqliteParameter parameter;
                    cmd.Parameters.Add(IsNull(Fields.Channel_type) ? parameter = new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val1", DbType.Int64){Value = this._channel_type});
                    cmd.Parameters.Add(IsNull(Fields.Company_type) ? parameter = new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val2", DbType.Int64){Value = this._company_type});
                    cmd.Parameters.Add(IsNull(Fields.Delivery_delay) ? parameter = new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val3", DbType.Int64){Value = this._delivery_delay});
                    cmd.Parameters.Add(IsNull(Fields.Id_competency) ? parameter = new SqliteParameter("@val4", DbType.String) {Value = DBNull.Value} : parameter = new SqliteParameter("@val4", DbType.String){Value = this._id_competency});
                    cmd.Parameters.Add(IsNull(Fields.Id_npc) ? parameter = new SqliteParameter("@val5", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val5", DbType.Int64){Value = this._id_npc});
                    cmd.Parameters.Add(IsNull(Fields.Name) ? parameter = new SqliteParameter("@val6", DbType.String) {Value = DBNull.Value} : parameter = new SqliteParameter("@val6", DbType.String){Value = this._name});
                    cmd.Parameters.Add(IsNull(Fields.Popularity) ? parameter = new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : parameter = new SqliteParameter("@val7", DbType.Int64){Value = this._popularity});
                    cmd.Parameters.AddWithValue("@val8", this._oldPrimaryKeyValue);
					// The concurrency check runs before the try, so OutOfSyncException reaches the
					// caller unwrapped and nothing is written. IsDataEqual looks up the row by the
					// current Id.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("company_data: Row is out of sync with database! Changes not written to database!");
					}
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful update, the current Id becomes the key for later
                        // updates.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // A new snapshot, built the same way as after an insert, so the next
                            // Save compares against this write.
                            _concurrencyArray = this.GetSerializedObject(new DAO.Company_data(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
				}
			}

		}

        /// <summary>
        /// Returns every row and column as a DataTable, or null if the adapter fills no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [company_data]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int index = 0;
            // Counts string arguments only, so parameter numbers skip non-string arguments, while
            // index advances for every argument.
            int valIndex = 1;
            Dictionary<string, string> setValues = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    sql = sql.Replace("'{" + index + "}'", "@val" + valIndex);
                    // The braces are part of the search text, so replacing {1} leaves {10} and
                    // {11} untouched.
                    sql = sql.Replace("{" + index + "}", "@val" + valIndex);
                    setValues.Add("@val" + valIndex, (string) param);
                    valIndex++;
                }
                else
                {
                    sql = sql.Replace("{" + index + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                index++;
            }
            // Static method, so it fetches the connection string itself instead of using the
            // instance field.
            SqliteConnection cnn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
                foreach (KeyValuePair<string, string> kvp in setValues)
                {
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet dt = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(dt);
                            // A statement that returns no result set leaves the DataSet without
                            // tables, and null is returned.
                            if (dt.Tables.Count > 0)
                            {
                                return dt.Tables[0];
                            }
                            return null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
			}
        }

        /// <summary>
        /// Concatenates length-prefixed encodings of the eight values in a fixed order. The prefix
        /// keeps boundaries distinct: Name "ab" followed by Id_competency "c" differs from "a"
        /// followed by "bc". A null string is encoded as an empty one, so null and "" compare
        /// equal, and a long flagged null is encoded by its in-memory value.
        /// </summary>
        private byte[] GetSerializedObject(Company_data cls)
        {
            byte[] arrId = ObjectToByteArray(cls.Id);
			byte[] arrName = ObjectToByteArray(cls.Name ?? string.Empty);
			byte[] arrChannel_type = ObjectToByteArray(cls.Channel_type);
			byte[] arrPopularity = ObjectToByteArray(cls.Popularity);
			byte[] arrId_npc = ObjectToByteArray(cls.Id_npc);
			byte[] arrCompany_type = ObjectToByteArray(cls.Company_type);
			byte[] arrDelivery_delay = ObjectToByteArray(cls.Delivery_delay);
			byte[] arrId_competency = ObjectToByteArray(cls.Id_competency ?? string.Empty);
			// The total length is the sum of the eight parts; each Array.Copy offset below is the
			// sum of the lengths before that part.
			byte[] retval = new byte[arrId.Length + arrName.Length + arrChannel_type.Length + arrPopularity.Length + arrId_npc.Length + arrCompany_type.Length + arrDelivery_delay.Length + arrId_competency.Length];
			System.Array.Copy(arrId, 0, retval, 0, arrId.Length);
			System.Array.Copy(arrName, 0, retval, arrId.Length, arrName.Length);
			System.Array.Copy(arrChannel_type, 0, retval, arrId.Length + arrName.Length, arrChannel_type.Length);
			System.Array.Copy(arrPopularity, 0, retval, arrId.Length + arrName.Length + arrChannel_type.Length, arrPopularity.Length);
			System.Array.Copy(arrId_npc, 0, retval, arrId.Length + arrName.Length + arrChannel_type.Length + arrPopularity.Length, arrId_npc.Length);
			System.Array.Copy(arrCompany_type, 0, retval, arrId.Length + arrName.Length + arrChannel_type.Length + arrPopularity.Length + arrId_npc.Length, arrCompany_type.Length);
			System.Array.Copy(arrDelivery_delay, 0, retval, arrId.Length + arrName.Length + arrChannel_type.Length + arrPopularity.Length + arrId_npc.Length + arrCompany_type.Length, arrDelivery_delay.Length);
			System.Array.Copy(arrId_competency, 0, retval, arrId.Length + arrName.Length + arrChannel_type.Length + arrPopularity.Length + arrId_npc.Length + arrCompany_type.Length + arrDelivery_delay.Length, arrId_competency.Length);
            return retval;
            }

        /// <summary>
        /// True when the snapshot taken at load matches a new serialization of the row looked up by
        /// Id, byte for byte. Any difference in length or content means the row no longer matches
        /// the snapshot.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Built from the current Id; its values are serialized the same way as the snapshot so
            // the two arrays are comparable.
            DAO.Company_data cls = new DAO.Company_data(this.Id);

            byte[] arrFirst = _concurrencyArray;
            byte[] arrSecond = GetSerializedObject(cls);

            if (arrFirst.Length != arrSecond.Length)
            {
                return false;
            }
            for (int i = 0; i < arrFirst.Length; i++)
            {
                if (arrFirst[i] != arrSecond[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Encodes the value's ToString text as UTF-8 after a 4-byte length from BitConverter, in
        /// the machine's byte order. Example: the long 42 gives the text "42", which is 2 bytes, so
        /// 6 bytes in all. A null argument gives an empty array with no prefix.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }
            byte[] data = Encoding.UTF8.GetBytes(obj.ToString());
            byte[] retval = new byte[data.Length + 4];
            // BitConverter.GetBytes of an int always yields 4 bytes, filling exactly the space
            // reserved before the text.
            System.Array.Copy(BitConverter.GetBytes(data.Length), 0, retval, 0, 4);
            System.Array.Copy(data, 0, retval, 4, data.Length);
            return retval;
        }
		#endregion

	}
}
