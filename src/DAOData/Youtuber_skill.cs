/*
 * Maps rows of the SQLite table youtuber_skill to an object holding an id and four data fields,
 * and writes changes back to the table. Constructors either start an unsaved record or load one by
 * id, optionally only some columns, or from a DataRow; loading goes through Get or Fill, which set
 * the values and per-field null flags and then clear the dirty flag. Save does nothing unless
 * something changed and refuses a partially loaded record unless forced. It then inserts, taking
 * the new id from the database, or updates by the key recorded at load time. With a concurrency
 * option other than Ignore, a byte snapshot of the values is taken after each load or save and
 * checked against a fresh read before an update.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
	[Serializable()]
	public abstract class Youtuber_skill
	{
		#region Private Members

		private long _id;
		private long _id_youtuber;
		private long _skill_type;
		private float _skill_amount;
		private long _skill_cap;
		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a load, a save or a
		/// delete. While it is false, Save returns at once without touching the database.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// One flag per field. True means the value is treated as unset, and Save then writes NULL
		/// for it instead of the field's value.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name. Fill and Get's column list use it, while Get's
		/// per-column reader checks use the literal names.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string> _internalNameDictionary;
		private readonly string _connectionString;
		/// <summary>
		/// A field initializer, so it runs before any constructor body and each construction asks
		/// Universal.GetConnectionString() again; the constructors then copy it into
		/// _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// False means the next Save runs an INSERT; true means it runs an UPDATE against
        /// _oldPrimaryKeyValue. Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
		/// <summary>
		/// Set by the partial-field constructors and by Fill when the row lacks a column. Nothing
		/// shown here clears it once it is set, and it makes Save(false) throw.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Value snapshot from GetSerializedObject, taken only when _concurrency is not Ignore.
		/// IsDataEqual compares it against a fresh read.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction. Every snapshot and out-of-sync check is skipped when it is
		/// Ignore.
		/// </summary>
		private readonly DAO.Youtuber_skill.ConcurrencyOptions _concurrency;

		#endregion

		#region Constructors and non-public initialization

		/// <summary>
		/// Starts an unsaved record: every field is flagged null, and _isUpdate is false, so the
		/// first Save that finds a change inserts.
		/// </summary>
		protected Youtuber_skill()
		{
			this._concurrency = DAO.Youtuber_skill.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            // _id is still 0 here, so the recorded key is 0 until an insert assigns a real one.
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the full row. When no row has this id, Get throws, and the RowNotFoundException
		/// arrives wrapped inside a plain Exception.
		/// </summary>
		protected Youtuber_skill(long id)
		{
			this._concurrency = DAO.Youtuber_skill.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            // Get must run before the key is recorded, because Get is what fills _id.
            Get(id);
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns. A non-empty list makes the record read-only, so a plain
		/// Save throws instead of writing NULL over the columns that were not loaded.
		/// </summary>
		protected Youtuber_skill(long id, System.Collections.Generic.List<DAO.Youtuber_skill.Fields> fields)
		{
			this._concurrency = DAO.Youtuber_skill.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            Get(id, fields);
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the record from a row that was already fetched, for example one row of the
		/// DataTable returned by GetBySqlStatement.
		/// </summary>
		protected Youtuber_skill(System.Data.DataRow dr)
		{
			this._concurrency = DAO.Youtuber_skill.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isReadOnly = false;
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            Fill(dr);
            // Fill goes through the setters and SetNull, which mark the record dirty, so the flag
            // is cleared after it; otherwise an unchanged record would be written back on the next
            // Save.
            _isDirty = false;
            this._oldPrimaryKeyValue = _id;
		}
	

		/// <summary>
		/// Same as the parameterless constructor, but with the chosen concurrency option; no
		/// snapshot exists until a load or a save takes one.
		/// </summary>
		protected Youtuber_skill(DAO.Youtuber_skill.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Full load by id with a concurrency option. Get takes the snapshot when the option is not
		/// Ignore.
		/// </summary>
		protected Youtuber_skill(long id, DAO.Youtuber_skill.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            Get(id);
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency option. A non-empty field list makes the record
		/// read-only, just as in the constructor without an option.
		/// </summary>
		protected Youtuber_skill(long id, System.Collections.Generic.List<DAO.Youtuber_skill.Fields> fields, DAO.Youtuber_skill.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            Get(id, fields);
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the DataRow constructor, but Fill also takes a snapshot when the concurrency
		/// option is not Ignore.
		/// </summary>
		protected Youtuber_skill(System.Data.DataRow dr, DAO.Youtuber_skill.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
            _isUpdate = true;
			_isReadOnly = false;
			this._connectionString = this.ConnectionString;
			this._nullDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, bool>();
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, true);
			this._nullDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, true);
			this._internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Youtuber_skill.Fields, string>();
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id, "id");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Id_youtuber, "id_youtuber");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_type, "skill_type");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_amount, "skill_amount");
			this._internalNameDictionary.Add(DAO.Youtuber_skill.Fields.Skill_cap, "skill_cap");
            Fill(dr);
            _isDirty = false;
            this._oldPrimaryKeyValue = _id;
		}
	
		#endregion

		#region Public Properties

		public virtual long Id
		{
			get
			{
				return _id;
			}
			// Protected, and unlike the other setters it leaves the null flag alone; Fill and Get
			// clear Id's flag themselves right after setting it.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		public virtual long Id_youtuber
		{
			get
			{
				return _id_youtuber;
			}
			// Assigning clears the field's null flag and marks the record dirty even when the
			// value is unchanged, so Save will write it.
			set
			{
				_id_youtuber = value;
				_isDirty = true;
				UnsetNull(DAO.Youtuber_skill.Fields.Id_youtuber);
			}
		}

		public virtual long Skill_type
		{
			get
			{
				return _skill_type;
			}
			set
			{
				_skill_type = value;
				_isDirty = true;
				UnsetNull(DAO.Youtuber_skill.Fields.Skill_type);
			}
		}

		public virtual float Skill_amount
		{
			get
			{
				return _skill_amount;
			}
			set
			{
				_skill_amount = value;
				_isDirty = true;
				UnsetNull(DAO.Youtuber_skill.Fields.Skill_amount);
			}
		}

		public virtual long Skill_cap
		{
			get
			{
				return _skill_cap;
			}
			set
			{
				_skill_cap = value;
				_isDirty = true;
				UnsetNull(DAO.Youtuber_skill.Fields.Skill_cap);
			}
		}

		#endregion

		#region Base Methods

		/// <summary>
		/// Copies each of the five columns from the row. A missing column flags the field null and
		/// makes the record read-only, and a DBNull value flags the field null; any other value is
		/// assigned and its flag is cleared. The dirty flag is left set, so callers reset it
		/// afterwards.
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			if (HasField(_internalNameDictionary[DAO.Youtuber_skill.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Id]] == System.DBNull.Value)
				{
					this.SetNull(DAO.Youtuber_skill.Fields.Id);
				}
				else
				{
					// An unboxing cast: it throws InvalidCastException unless the boxed value is
					// exactly a long.
					this.Id = (long)dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Id]];
					// Needed because the Id setter does not clear the null flag.
					UnsetNull(DAO.Youtuber_skill.Fields.Id);
				}
			}
			else
			{
				// A row without this column cannot be saved faithfully, because Save would write
				// NULL for it. The read-only flag blocks Save unless forceSave is passed.
				_isReadOnly = true;
				this.SetNull(DAO.Youtuber_skill.Fields.Id);
			}

         if(HasField(_internalNameDictionary[DAO.Youtuber_skill.Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Id_youtuber]] == System.DBNull.Value)
				{
					this.SetNull(DAO.Youtuber_skill.Fields.Id_youtuber);
				}
				else
				{
					this.Id_youtuber = (long)dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Id_youtuber]];
					UnsetNull(DAO.Youtuber_skill.Fields.Id_youtuber);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Youtuber_skill.Fields.Id_youtuber);
			}
			if (HasField(_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_type]] == System.DBNull.Value)
				{
					this.SetNull(DAO.Youtuber_skill.Fields.Skill_type);
				}
				else
				{
					this.Skill_type = (long)dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_type]];
					UnsetNull(DAO.Youtuber_skill.Fields.Skill_type);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Youtuber_skill.Fields.Skill_type);
			}
			if (HasField(_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_amount], dr))
			{
				if (dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_amount]] == System.DBNull.Value)
				{
					this.SetNull(DAO.Youtuber_skill.Fields.Skill_amount);
				}
				else
				{
					// Converted rather than cast, because an unboxing cast to float would throw
					// for any boxed type other than float, such as double.
					this.Skill_amount = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_amount]]);
					UnsetNull(DAO.Youtuber_skill.Fields.Skill_amount);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Youtuber_skill.Fields.Skill_amount);
			}
			if (HasField(_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_cap], dr))
			{
				if (dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_cap]] == System.DBNull.Value)
				{
					this.SetNull(DAO.Youtuber_skill.Fields.Skill_cap);
				}
				else
				{
					this.Skill_cap = (long)dr[_internalNameDictionary[DAO.Youtuber_skill.Fields.Skill_cap]];
					UnsetNull(DAO.Youtuber_skill.Fields.Skill_cap);
				}
			}
			else
			{
				this._isReadOnly = true;
				this.SetNull(DAO.Youtuber_skill.Fields.Skill_cap);
			}

			// Taken after all five fields are set, so the snapshot holds the values as loaded.
			if (this._concurrency != DAO.Youtuber_skill.ConcurrencyOptions.Ignore)
			{
				this._concurrencyArray = this.GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear, case-sensitive scan of the result's column names. Get uses it because a partial
		/// SELECT leaves columns out.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
		}

		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds a SELECT for the whole row or for [id] plus the listed columns, reads it, and
		/// sets each field or flags it null when its column is absent or NULL. Afterwards it clears
		/// the dirty flag and, when concurrency is on, takes a snapshot. Any failure, including the
		/// row-not-found case, comes out as an Exception whose message holds the SQL text.
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<DAO.Youtuber_skill.Fields> fields)
		{
            // [id] always leads the column list, because the read loop casts reader["id"] without
            // checking that the column exists.
            string fieldStr = "[id],";
            if (fields == null || fields.Count == 0)
            {
                fieldStr = "*";
            }
            else
            {
                foreach (DAO.Youtuber_skill.Fields field in fields)
                {
                    fieldStr += "[" + _internalNameDictionary[field] + "],";
                }
                // Removes the last comma: for fields Skill_type and Skill_cap the list becomes
                // "[id],[skill_type],[skill_cap]".
                fieldStr = fieldStr.TrimEnd(',');
            }
            // id is a long, so only its number is placed in the text.
            string sql = "SELECT " + fieldStr + " FROM [youtuber_skill] WHERE id=" + id;

            // The connection comes from DAO.SingletonConnection and is not disposed here; only the
            // command and the reader are.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("youtuber_skill: Could not find row with id of " + id);

                        // Filtered on id, so one row is expected; if more came back, each later
                        // row would overwrite the fields set from the row before it.
                        while (reader.Read())
                        {
                            this.Id = (long)reader["id"];
                                UnsetNull(DAO.Youtuber_skill.Fields.Id);
                            // HasField comes first, and && stops GetOrdinal from running on a
                            // column the partial SELECT left out. Such a column is flagged null,
                            // just as a NULL value is.
                            if (HasField("id_youtuber", reader) && !reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
                            {
                                this.Id_youtuber = (long)reader["id_youtuber"];
                                UnsetNull(DAO.Youtuber_skill.Fields.Id_youtuber);
                            }
                            else
                            {
                                this.SetNull(DAO.Youtuber_skill.Fields.Id_youtuber);
                            }
                            if (HasField("skill_type", reader) && !reader.IsDBNull(reader.GetOrdinal("skill_type")))
                            {
                                this.Skill_type = (long)reader["skill_type"];
                                UnsetNull(DAO.Youtuber_skill.Fields.Skill_type);
                            }
                            else
                            {
                                this.SetNull(DAO.Youtuber_skill.Fields.Skill_type);
                            }
                            if (HasField("skill_amount", reader) && !reader.IsDBNull(reader.GetOrdinal("skill_amount")))
                            {
                                this.Skill_amount = System.Convert.ToSingle(reader["skill_amount"]);
                                UnsetNull(DAO.Youtuber_skill.Fields.Skill_amount);
                            }
                            else
                            {
                                this.SetNull(DAO.Youtuber_skill.Fields.Skill_amount);
                            }
                            if (HasField("skill_cap", reader) && !reader.IsDBNull(reader.GetOrdinal("skill_cap")))
                            {
                                this.Skill_cap = (long)reader["skill_cap"];
                                UnsetNull(DAO.Youtuber_skill.Fields.Skill_cap);
                            }
                            else
                            {
                                this.SetNull(DAO.Youtuber_skill.Fields.Skill_cap);
                            }
                        }
                        // The setters and SetNull above marked the record dirty; a freshly loaded
                        // record must count as unchanged.
                        this._isDirty = false;

                        if (this._concurrency != DAO.Youtuber_skill.ConcurrencyOptions.Ignore)
                        {
                            this._concurrencyArray = this.GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exp);
                }
            }
		}

		/// <summary>
		/// A null field list selects every column, so the record is not made read-only.
		/// </summary>
		private void Get(long id)
		{
            Get(id, null);
		}

		/// <summary>
		/// Does not mark the record dirty; the setters that call it do that themselves.
		/// </summary>
		private void UnsetNull(DAO.Youtuber_skill.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marking a field null counts as a change, so the next Save writes NULL into that column.
		/// </summary>
		public void SetNull(DAO.Youtuber_skill.Fields field)
		{
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}

		/// <summary>
		/// Only the five fields registered in every constructor have entries, so only these can be
		/// looked up.
		/// </summary>
		public bool IsNull(DAO.Youtuber_skill.Fields field)
		{
			return this._nullDictionary[field];
		}

		/// <summary>
		/// Flags the four data fields null but leaves the values in their backing fields and leaves
		/// Id's null flag alone. Re-recording the key keeps a later UPDATE aimed at the current
		/// _id.
		/// </summary>
		private void ResetToDefault()
		{
			this._nullDictionary[DAO.Youtuber_skill.Fields.Id_youtuber] = true;
			this._nullDictionary[DAO.Youtuber_skill.Fields.Skill_type] = true;
			this._nullDictionary[DAO.Youtuber_skill.Fields.Skill_amount] = true;
			this._nullDictionary[DAO.Youtuber_skill.Fields.Skill_cap] = true;
            this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id, then turns the object back into an unsaved record. A later
		/// Save inserts a new row with a new id and all fields written as NULL unless set again.
		/// </summary>
		public void Delete()
		{
            // Deletes by the current _id rather than by _oldPrimaryKeyValue. If no row matches,
            // the statement affects nothing and raises no error, and the object is reset all the
            // same.
            string sql = "DELETE FROM [youtuber_skill] WHERE [id]=" + _id;

            SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exp);
                }
            }

			// The reset runs only after the DELETE succeeded; a failed delete throws before this
			// line and leaves the object as it was.
			ResetToDefault();
			// With the dirty flag cleared, a Save right after Delete does nothing until a field is
			// set or flagged null.
			_isDirty = false;
            _isUpdate = false;
		}

		public void Save()
		{
			// Never forces, so a read-only record throws instead of being written.
			Save(false);
		}

		public void Save(bool forceSave)
		{
			// A new record that has never had a field set is therefore never inserted.
			if (_isDirty == false) 
			{
				return;
			}

			// forceSave true lets a partially loaded record through. Fields that were not loaded
			// are flagged null and are written as NULL.
			if (_isReadOnly)
			{
				if (forceSave == false)
					throw new DAO.ReadOnlyException("youtuber_skill is in a read-only state because only partial fields have been loaded!");
			}


			if (_isUpdate == false)
			{
	        	SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

	            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
	            {
					try
					{
				        cmd.Connection = conn;
				        cmd.CommandType = System.Data.CommandType.Text;
				        // id is left out of the column list, so the database supplies it, and the
				        // second statement returns it. Parameter @valk pairs with the k-th listed
				        // column, and this order differs from the order of the properties.
				        cmd.CommandText = "INSERT INTO [youtuber_skill] ([id_youtuber],[skill_amount],[skill_cap],[skill_type]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
						// A field flagged null is written as NULL.
						cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Id_youtuber) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = this._id_youtuber });
						cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Skill_amount) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single) { Value = this._skill_amount });
						cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Skill_cap) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = this._skill_cap });
						cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Skill_type) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = this._skill_type });
				        object idField = cmd.ExecuteScalar();
                        // Assigned to the backing field directly, so the Id setter's dirty mark is
                        // avoided; Id's null flag is not cleared here.
                        this._id = (long)idField;
                        this._oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (this._concurrency != DAO.Youtuber_skill.ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from a fresh read of the new row, so it matches
							// what IsDataEqual will later read back.
							this._concurrencyArray = this.GetSerializedObject(new DAO.Youtuber_skill(_id));
						}
					}
                    catch (Exception exp)
                    {
                        // In this branch Save does not rethrow after handing the exception on.
                        // _isDirty is still true, because the lines that clear it come after
                        // ExecuteScalar.
                        if (exp.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exp);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, exp);
                        }
                    }
	            }
	        }
	          else 
            {
                SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

                using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Writes all four data columns every time, whichever ones changed, and targets
                    // the key recorded at the last load or save.
                    cmd.CommandText = "UPDATE [youtuber_skill] SET [id_youtuber]=@val1,[skill_amount]=@val2,[skill_cap]=@val3,[skill_type]=@val4 WHERE id=@val5";
                    cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Id_youtuber) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = this._id_youtuber });
                    cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Skill_amount) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single) { Value = this._skill_amount });
                    cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Skill_cap) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) { Value = this._skill_cap });
                    cmd.Parameters.Add(IsNull(DAO.Youtuber_skill.Fields.Skill_type) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = this._skill_type });
	                // The old key is used, so a row whose Id was changed through the protected
	                // setter is still found.
	                cmd.Parameters.AddWithValue("@val5", this._oldPrimaryKeyValue);
					// The check runs before the try, so an OutOfSyncException reaches the caller
					// unwrapped, and nothing is written.
					if (this._concurrency != DAO.Youtuber_skill.ConcurrencyOptions.Ignore)
					{
						if (this.IsDataEqual() == false)
						{
							throw new DAO.OutOfSyncException("youtuber_skill: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
                        cmd.ExecuteNonQuery();
                        // Re-records the key, so the next UPDATE targets the current Id.
                        this._oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;

						if (this._concurrency != DAO.Youtuber_skill.ConcurrencyOptions.Ignore)
						{
							// Refreshes the snapshot from the row as now stored, so the next Save
							// compares against this write.
							this._concurrencyArray = this.GetSerializedObject(new DAO.Youtuber_skill(_id));
						}
                    }
                    catch (Exception exp)
                    {
                        if (exp.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exp);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, exp);
                        }
                    }
                }
            }
		}
             
			/// <summary>
			/// Same as GetBySqlStatement with no parameters; every column of every row.
			/// </summary>
			internal static System.Data.DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [youtuber_skill]", new object [] { });
		}

		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int paramCounter = 0;
			int colCounter = 1;
			System.Collections.Generic.Dictionary<string, string> paramList = new System.Collections.Generic.Dictionary<string, string>();

            string connString = Universal.GetConnectionString();
			foreach (object obj in sqlParams) 
            {
				if (obj is string) 
				{
					// The quoted form is replaced first; otherwise the plain replace would leave
					// '@val1' in the text as a quoted literal instead of a parameter.
					sql = sql.Replace("'{" + paramCounter + "}'", "@val" + colCounter.ToString());
					sql = sql.Replace("{" + paramCounter + "}", "@val" + colCounter.ToString());
					paramList.Add("@val" + colCounter.ToString(), (string)obj);
					colCounter++;
				} 
				else 
				{
					// Formatted with the invariant culture, so 1.5f becomes "1.5" whatever the
					// current culture is.
					sql = sql.Replace("{" + paramCounter + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());
				}
				paramCounter++;
			}

            SqliteConnection conn = DAO.SingletonConnection.getConnection(connString);

            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
				cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;

				foreach (System.Collections.Generic.KeyValuePair<string, string>  kvp in paramList)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				
				try
				{
					using (SqliteDataAdapter adap = new SqliteDataAdapter())
					{
	                    using (System.Data.DataSet ds = new System.Data.DataSet())
	                    {
	                        adap.SelectCommand = cmd;
	                        adap.Fill(ds);
	
	                        // Returns the first result table. When the query yields none, the
	                        // method falls through and returns null.
	                        if (ds.Tables.Count > 0)
	                        {
							    return ds.Tables[0];
						    }
					    }
				    }
				}
                catch (Exception exp)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exp);
                }
			}

			return null;
		}
			
		/// <summary>
		/// Concatenates the little-endian bytes of the five property values, 8+8+8+4+8 = 36 bytes:
		/// Id at 0–7, Id_youtuber at 8–15, Skill_type at 16–23, Skill_amount (float) at 24–27 and
		/// Skill_cap at 28–35. Only values are captured, not null flags.
		/// </summary>
		private byte[] GetSerializedObject(Youtuber_skill cls)
		{
			byte[] arr1 = this.ObjectToByteArray(cls.Id);
			byte[] arr2 = this.ObjectToByteArray(cls.Id_youtuber);
			byte[] arr3 = this.ObjectToByteArray(cls.Skill_type);
			byte[] arr4 = this.ObjectToByteArray(cls.Skill_amount);
			byte[] arr5 = this.ObjectToByteArray(cls.Skill_cap);

			byte[] arr = new byte[arr1.Length + arr2.Length + arr3.Length + arr4.Length + arr5.Length];
			System.Array.Copy(arr1, 0, arr, 0, arr1.Length);
			System.Array.Copy(arr2, 0, arr, arr1.Length, arr2.Length);
			System.Array.Copy(arr3, 0, arr, arr1.Length + arr2.Length, arr3.Length);
			System.Array.Copy(arr4, 0, arr, arr1.Length + arr2.Length + arr3.Length, arr4.Length);
			System.Array.Copy(arr5, 0, arr, arr1.Length + arr2.Length + arr3.Length + arr4.Length, arr5.Length);

			return arr;
		}

		/// <summary>
		/// Re-reads the row through a new DAO.Youtuber_skill built from the current Id and compares
		/// its bytes with the stored snapshot. Any difference in any of the five values makes the
		/// result false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Youtuber_skill cls = new DAO.Youtuber_skill(this.Id);
			byte[] arr1 = this._concurrencyArray;
			byte[] arr2 = this.GetSerializedObject(cls);

			// With the fixed 36-byte layout, the lengths differ only if the byte form of a value
			// changes; the byte-by-byte loop does the real comparison.
			if (arr1.Length != arr2.Length)
			{
				return false;
			}

			for (int i = 0; i < arr1.Length; i++)
			{
				if (arr1[i] != arr2[i])
				{
					return false;
				}
			}
		
			return true;
		}

		/// <summary>
		/// Writes one value with BinaryWriter: a long gives 8 bytes, a float 4 bytes, and anything
		/// else its invariant-culture string with a length prefix. null gives an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
			{
				return new byte[0];
			}
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms))
				{
					if (obj is long)
					{
						bw.Write((long)obj);
					}
					else if (obj is float)
					{
						bw.Write((float)obj);
					}
					else
					{
						bw.Write(System.Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
					}
					bw.Flush();
					// Flushed first so that ToArray holds every written byte.
					return ms.ToArray();
				}
			}
		}
		#endregion

		#region Public Static LayerGenerator Methods
		protected const string LayerGenTableName = "youtuber_skill";
		protected const string LayerGenTableNameDelimited = "[youtuber_skill]";
		/// <summary>
		/// Lists the columns in the same order as the INSERT, paired with the parameter names on
		/// the next line.
		/// </summary>
		private const string LayerGenFieldNames = "[id_youtuber],[skill_amount],[skill_cap],[skill_type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Key of the row as last loaded or saved; the UPDATE's WHERE uses it, so the row is still
        /// found if Id changes in between.
        /// </summary>
        private long _oldPrimaryKeyValue;
		#endregion
	}
}
