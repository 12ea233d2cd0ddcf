/*
 * Maps one row of the SQLite table cocina_utensilio_skill onto an object with five fields. A
 * dictionary tracks which fields are null, and a dirty flag is set by every property setter and by
 * SetNull. Constructors either start an empty record that will be inserted, load a row by id
 * through Get, or copy a DataRow through Fill; loading sets _isUpdate, so Save issues an UPDATE
 * instead of an INSERT. Save writes only when the object is dirty, and refuses partially loaded
 * objects unless forced. When a concurrency option other than Ignore is chosen, Save compares a
 * byte snapshot taken at load time with a fresh read of the row before updating it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Cocina_utensilio_skill.Fields;
using ConcurrencyOptions = DAO.Cocina_utensilio_skill.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base for DAO.Cocina_utensilio_skill; IsDataEqual and Save create that type and pass
	/// it to GetSerializedObject, which takes this base type.
	/// </summary>
	[Serializable]
	public abstract class Cocina_utensilio_skill
	{
		
		#region Instance Members
		/// <summary>
		/// Backing values are meaningful only while the matching _nullDictionary entry is false;
		/// SetNull leaves the old number in place.
		/// </summary>
		private long _id;
		private long _id_utensilio;
		private long _id_skill;
		private float _skill_amount;
		private long _skill_bonus;

		/// <summary>
		/// Save returns at once while this is false, so an object that was only loaded never
		/// touches the database.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Copied from the ConnectionString field, whose initializer runs before any constructor
		/// body, so the value is already set here.
		/// </summary>
		private readonly string _connectionString;
		
		/// <summary>
		/// 	Determines whether or not this record needs to be inserted or updated.
		/// </summary>
		protected bool _isUpdate;
		#endregion
		
		#region Constructors
		/// <summary>
		/// New record: _isUpdate is false, so the first Save inserts. Every field starts null and
		/// _id is 0, so _oldPrimaryKeyValue starts at 0.
		/// </summary>
		protected Cocina_utensilio_skill()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			// All five fields start null; loading a value or calling a setter clears the entry,
			// and only cleared entries are written as values.
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			// Column names used by Fill and by the partial SELECT in Get; Id maps to
			// LayerGenPrimaryKey, which is "id".
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads an existing row. Get throws when no row has this id, so a missing row fails
		/// construction rather than giving an empty object.
		/// </summary>
		protected Cocina_utensilio_skill(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			
			// Must come after both dictionaries are built, because Get reads the column names and
			// writes the null flags.
			Get(id);
			// Remembers the key as loaded; the UPDATE in Save targets this value, not the current
			// _id.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns. For example, a list holding Id_skill gives "SELECT
		/// [id],[id_skill] FROM ..." and the other three fields end up null.
		/// </summary>
		protected Cocina_utensilio_skill(long id, List<DAO.Cocina_utensilio_skill.Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            // A non-empty list makes the object read-only, because the unloaded columns would be
            // written as NULL on Save. A null or empty list loads every column, as Get does with
            // "*".
            _isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
				
		/// <summary>
		/// Builds the object from an existing DataRow without querying. Any column missing from the
		/// row makes the object read-only.
		/// </summary>
		protected Cocina_utensilio_skill(DataRow dr)
		{			
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			
			Fill(dr);
			// Fill goes through the property setters, which mark the object dirty; clearing the
			// flag here means a freshly filled object does not need saving.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the parameterless constructor, but keeps the given concurrency option, which
		/// decides whether snapshots are taken and checked.
		/// </summary>
		protected Cocina_utensilio_skill(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as loading by id, with a concurrency option; Get takes the snapshot because
		/// _concurrency is set first.
		/// </summary>
		protected Cocina_utensilio_skill(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency option; the read-only rule is the same as in the
		/// two-argument version.
		/// </summary>
		protected Cocina_utensilio_skill(long id, List<DAO.Cocina_utensilio_skill.Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
				_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			
			Get(id, fields);
			
			_oldPrimaryKeyValue = _id;
		}
		
			
		/// <summary>
		/// DataRow fill with a concurrency option; _concurrency is set before Fill so that Fill can
		/// take the snapshot.
		/// </summary>
		protected Cocina_utensilio_skill(DataRow dr, ConcurrencyOptions concurrency)
		{			
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, bool>()
			{	
				{Fields.Id, true},
				{Fields.Id_utensilio, true},
				{Fields.Id_skill, true},
				{Fields.Skill_amount, true},
				{Fields.Skill_bonus, true},
			};
			_internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_skill.Fields, string>()
			{	
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Id_utensilio, "id_utensilio"},
				{Fields.Id_skill, "id_skill"},
				{Fields.Skill_amount, "skill_amount"},
				{Fields.Skill_bonus, "skill_bonus"},
			};
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Public Properties
        public virtual long Id 
		{
			get { return _id; }
			// The setter does not clear the null flag; Fill and Get clear it themselves after
			// assigning.
			protected set { _id = value; _isDirty = true;} // Ignore isNull!
		}
		
        public virtual long Id_utensilio 
		{
			get { return _id_utensilio; }
			// Assigning a value clears the null flag, so Save writes the value instead of NULL.
			set { _id_utensilio = value; _isDirty = true; UnsetNull(Fields.Id_utensilio);}
		}
		
        public virtual long Id_skill 
		{
			get { return _id_skill; }
			set { _id_skill = value; _isDirty = true; UnsetNull(Fields.Id_skill);}
		}
		
        public virtual float Skill_amount 
		{
			get { return _skill_amount; }
			set { _skill_amount = value; _isDirty = true; UnsetNull(Fields.Skill_amount);}
		}
		
        public virtual long Skill_bonus 
		{
			get { return _skill_bonus; }
			set { _skill_bonus = value; _isDirty = true; UnsetNull(Fields.Skill_bonus);}
		}
		
		#endregion

		#region Public Methods

		/// <summary>
		/// 	Populates a Cocina_utensilio_skill from a DataRow
		/// </summary>
		/// <param name="dr">DataRow with the data row values.</param>
		protected void Fill(DataRow dr)
		{
			// Each column follows the same pattern: present and DBNull sets the null flag; present
			// with a value is assigned and marked not null; absent makes the object read-only and
			// marks the field null.
			if (this.HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
					SetNull(Fields.Id);
				else
				{
					// A direct (long) unbox needs the column to hold a boxed Int64; any other
					// numeric type throws InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing column means this object cannot hold the full row, so Save refuses it
				// unless forceSave is passed.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (this.HasField(_internalNameDictionary[Fields.Id_utensilio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_utensilio]] == System.DBNull.Value)
					SetNull(Fields.Id_utensilio);
				else
				{
					Id_utensilio = (long)dr[_internalNameDictionary[Fields.Id_utensilio]];
					UnsetNull(Fields.Id_utensilio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_utensilio);
			}

			if (this.HasField(_internalNameDictionary[Fields.Id_skill], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_skill]] == System.DBNull.Value)
					SetNull(Fields.Id_skill);
				else
				{
					Id_skill = (long)dr[_internalNameDictionary[Fields.Id_skill]];
					UnsetNull(Fields.Id_skill);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_skill);
			}

			if (this.HasField(_internalNameDictionary[Fields.Skill_amount], dr))
			{
				if (dr[_internalNameDictionary[Fields.Skill_amount]] == System.DBNull.Value)
					SetNull(Fields.Skill_amount);
				else
				{
					// Convert.ToSingle accepts any numeric box; for example, a double 2.5 becomes
					// 2.5f, where a direct (float) unbox of a double would throw.
					Skill_amount = Convert.ToSingle(dr[_internalNameDictionary[Fields.Skill_amount]]);
					UnsetNull(Fields.Skill_amount);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Skill_amount);
			}

			if (this.HasField(_internalNameDictionary[Fields.Skill_bonus], dr))
			{
				if (dr[_internalNameDictionary[Fields.Skill_bonus]] == System.DBNull.Value)
					SetNull(Fields.Skill_bonus);
				else
				{
					Skill_bonus = (long)dr[_internalNameDictionary[Fields.Skill_bonus]];
					UnsetNull(Fields.Skill_bonus);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Skill_bonus);
			}
			// The snapshot is taken after every field is set, so it matches what IsDataEqual will
			// later read back for the same row.
			if (_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}

		/// <summary>
		///		Verifies the provided reader has a specific field.
		/// </summary>
		/// <param name="fieldName">Name of the field to check.</param>
		/// <param name="reader">SqliteDataReader instance to look through.</param>
		/// <returns>True if the specified SqliteDataReader has a field of the provided name.</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan of the reader's column names using C#'s ordinal, case-sensitive string
			// comparison.
			int count = reader.FieldCount;
			
			for (int i = 0; i < count; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}

			return false;
		}
		
		/// <summary>
		///		Verifies the provided DataRow has a specific field.
		/// </summary>
		/// <param name="fieldName">Name of the field to check.</param>
		/// <param name="row">DataRow instance to look through.</param>
		/// <returns>True if the specified DataRow has a field of the provided name.</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Looks the name up in the row's table schema, so a DataRow from any query can be
			// checked.
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Reads the row with the given id. The list names which columns to select; the key column
		/// is always selected.
		/// </summary>
		protected void Get(long id, List<DAO.Cocina_utensilio_skill.Fields> fields)
		{
			// Starting with [id] guarantees the key column exists, because
			// reader[LayerGenPrimaryKey] below reads it unconditionally.
			string sql = "[id],";
			if (fields == null || fields.Count == 0)
			{
				sql = "*";
			}
			else
			{
				foreach (var field in fields)
				{
					sql += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the comma left after the last column, e.g. "[id],[id_skill]," becomes
				// "[id],[id_skill]".
				sql = sql.TrimEnd(',');
			}
			// The id is a long, so the text added to the SQL is only digits and an optional minus
			// sign.
			sql = "SELECT " + sql +
				" FROM [cocina_utensilio_skill] WHERE id=" + ((long)id).ToString();

			SqliteConnection conn;
			// The shared connection is not disposed here; only the command and reader are.
			conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = conn;
				try
				{
					using (SqliteDataReader reader = command.ExecuteReader()) 
					{
						// The RowNotFoundException is caught below and wrapped, so callers receive
						// an Exception whose InnerException is the RowNotFoundException.
						if (!reader.HasRows)
							throw new DAO.RowNotFoundException("cocina_utensilio_skill: Could not find row with id of " + id);
							
						// The filter is on the id, so one row is expected; if several came back,
						// the last one read would win.
						while (reader.Read())
						{
							// Id is set through its property, which marks the object dirty; the
							// flag is cleared once the row has been read.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							
							// A column left out of a partial select counts as null, the same as a
							// stored NULL.
							if (!this.HasField("id_utensilio", reader) || reader.IsDBNull(reader.GetOrdinal("id_utensilio")))
								SetNull(Fields.Id_utensilio);
							else
							{
								Id_utensilio = (long)reader["id_utensilio"];
								UnsetNull(Fields.Id_utensilio);
							}
							
							if (!this.HasField("id_skill", reader) || reader.IsDBNull(reader.GetOrdinal("id_skill")))
								SetNull(Fields.Id_skill);
							else
							{
								Id_skill = (long)reader["id_skill"];
								UnsetNull(Fields.Id_skill);
							}
							
							if (!this.HasField("skill_amount", reader) || reader.IsDBNull(reader.GetOrdinal("skill_amount")))
								SetNull(Fields.Skill_amount);
							else
							{
								Skill_amount = Convert.ToSingle(reader["skill_amount"]);
								UnsetNull(Fields.Skill_amount);
							}
							
							if (!this.HasField("skill_bonus", reader) || reader.IsDBNull(reader.GetOrdinal("skill_bonus")))
								SetNull(Fields.Skill_bonus);
							else
							{
								Skill_bonus = (long)reader["skill_bonus"];
								UnsetNull(Fields.Skill_bonus);
							}
						}
						// The setters above marked the object dirty; a freshly loaded object
						// starts clean.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch(Exception ex)
				{
					// Every failure, including a missing row, is rethrown with the SQL text to
					// help diagnosis.
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
		}
		
		private void Get(long id)
		{
			Get(id, null);
		}
		
				
		/// <summary>
		/// Does not set _isDirty; the property setters that change values already do.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		public void SetNull(Fields field)
		{
			// Marking a field null also makes the object dirty, so the next Save writes that field
			// as NULL.
			_isDirty = true;
			// Only this flag decides whether Save writes NULL; the getter still returns whatever
			// number was last stored.
			_nullDictionary[field] = true;
		}
		
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// 	Resets the contained values in this database object to their defaults.
		/// </summary>
		private void ResetToDefault()
		{
			// The Id flag is left as it was, and the backing values keep their old numbers; only
			// the null flags change.
			_nullDictionary[Fields.Id_utensilio] = true;
			_nullDictionary[Fields.Id_skill] = true;
			_nullDictionary[Fields.Skill_amount] = true;
			_nullDictionary[Fields.Skill_bonus] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// 	Removes this record from the database.
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id; an unsaved object has _id 0.
			string sql = @"DELETE FROM [cocina_utensilio_skill] WHERE [id]=" + _id;
			
			SqliteConnection conn;
			conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				try
				{
					command.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			// After deletion the object goes back to insert mode, so a later Save on a dirty
			// object inserts a new row with a new id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// 	Saves the current Cocina_utensilio_skill object to the database.
		/// </summary>
		public void Save(bool forceSave)
		{
		    // A clean object is never written, even with forceSave.
		    if (!_isDirty) return;
            // Objects loaded with a field list, or filled from a DataRow that lacks a column, are
            // read-only. Only forceSave lets them be written, and then the missing fields are
            // written as NULL.
            if (_isReadOnly && forceSave == false) throw new DAO.ReadOnlyException("cocina_utensilio_skill is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{
				SqliteConnection conn;
				conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					try
					{
						command.Connection = conn;
						command.CommandType = CommandType.Text;
						// The id column is left out, so SQLite assigns it. The trailing SELECT
						// returns that new rowid as the single value ExecuteScalar reads.
						command.CommandText = @"INSERT INTO [cocina_utensilio_skill] ([id_skill],[id_utensilio],[skill_amount],[skill_bonus]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
							// A field marked null is stored as SQL NULL, so a null field survives a
							// save and reload.
							command.Parameters.Add(IsNull(Fields.Id_skill) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _id_skill });
							command.Parameters.Add(IsNull(Fields.Id_utensilio) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _id_utensilio });
							command.Parameters.Add(IsNull(Fields.Skill_amount) ? new SqliteParameter("@val3", System.Data.DbType.Single) { Value = System.DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Single) { Value = _skill_amount });
							command.Parameters.Add(IsNull(Fields.Skill_bonus) ? new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _skill_bonus });
					
						object identity = new object();
						identity = command.ExecuteScalar();

				   		// last_insert_rowid yields a 64-bit integer, which matches this unbox to
				   		// long.
				   		_id = (long)identity                        ;
                        _oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_skill(_id));
					}
					catch(Exception ex)
					{
                        // Disk-full errors are detected by message text and passed to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown. The
                        // state updates above are skipped, so the object stays dirty and in insert
                        // mode.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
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
				// Update path: all four non-key columns are rewritten, using NULL for any field
				// whose flag is set.
				SqliteConnection conn;
				conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = conn;
					command.CommandType = CommandType.Text;
					command.CommandText = @"UPDATE [cocina_utensilio_skill] SET [id_skill]=@val1,[id_utensilio]=@val2,[skill_amount]=@val3,[skill_bonus]=@val4 WHERE id=@val5";
						command.Parameters.Add(IsNull(Fields.Id_skill) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _id_skill });
						command.Parameters.Add(IsNull(Fields.Id_utensilio) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _id_utensilio });
						command.Parameters.Add(IsNull(Fields.Skill_amount) ? new SqliteParameter("@val3", System.Data.DbType.Single) { Value = System.DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Single) { Value = _skill_amount });
						command.Parameters.Add(IsNull(Fields.Skill_bonus) ? new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = System.DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _skill_bonus });
					// Targets the key recorded at load or at the last save.
					command.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

					// Runs before the write and outside the try, so OutOfSyncException reaches the
					// caller unwrapped and nothing is written.
					if (_concurrency != ConcurrencyOptions.Ignore)
						if (!IsDataEqual())
							throw new DAO.OutOfSyncException("cocina_utensilio_skill: Row is out of sync with database! Changes not written to database!");

					try
					{
						command.ExecuteNonQuery();
                        // After a successful update the stored key becomes the reference for the
                        // next update.
                        _oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_skill(_id));
					}
					catch(Exception ex)
					{
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
				            throw new Exception("SQL: " + command.CommandText, ex);
                        }
					}
				}
			}
		}
		
		#endregion // Public Methods
		
		#region Public Static Methods
				
		/// <summary>
		/// Returns every row as a DataTable; callers can build objects from its rows through the
		/// DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_utensilio_skill]");
		}
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int count = 0;
			int valCount = 1;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first so that its quotes are removed; otherwise
					// the next line would leave '@val1', which SQL reads as a literal string.
					sql = sql.Replace("'{" + count + "}'", "@val" + valCount);
					sql = sql.Replace("{" + count + "}", "@val" + valCount);
					dictionary.Add("@val" + valCount, (string)param);
					valCount++;
				}
				else
				{
					// Non-string values go straight into the SQL text, using the invariant culture
					// so 2.5f becomes "2.5" in any locale.
					sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				count++;
			}
			
			SqliteConnection conn;
			// Static code cannot use the instance connection string, so it asks Universal for it
			// directly.
			conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				
				foreach (KeyValuePair<string, string> parameter in dictionary)
				{
					command.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}
				
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(ds);

							if (ds.Tables.Count > 0)
							{
								// Only the first result table is returned; further result sets are
								// dropped.
								return ds.Tables[0];
							}
						}
					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText, ex);
				}
			}
			
			// Reached only when the query produced no table.
			return null;
		}

		/// <summary>
		/// Joins the five property values into one byte array: four longs at 8 bytes each and one
		/// float at 4, so 36 bytes. Null flags are not included, so a null field is compared by its
		/// backing number.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_utensilio_skill cls)
		{
		    var idByte = ObjectToByteArray(cls.Id);
		    var id_utensilioByte = ObjectToByteArray(cls.Id_utensilio);
		    var id_skillByte = ObjectToByteArray(cls.Id_skill);
		    var skill_amountByte = ObjectToByteArray(cls.Skill_amount);
		    var skill_bonusByte = ObjectToByteArray(cls.Skill_bonus);

		    // Each block is copied at the sum of the lengths before it, so a field's bytes always
		    // sit at the same offset.
		    var combinedbytes = new byte[idByte.Length + id_utensilioByte.Length + id_skillByte.Length + skill_amountByte.Length + skill_bonusByte.Length];
		    System.Buffer.BlockCopy(idByte, 0, combinedbytes, 0, idByte.Length);
			System.Buffer.BlockCopy(id_utensilioByte, 0, combinedbytes, idByte.Length, id_utensilioByte.Length);
			System.Buffer.BlockCopy(id_skillByte, 0, combinedbytes, idByte.Length + id_utensilioByte.Length, id_skillByte.Length);
			System.Buffer.BlockCopy(skill_amountByte, 0, combinedbytes, idByte.Length + id_utensilioByte.Length + id_skillByte.Length, skill_amountByte.Length);
			System.Buffer.BlockCopy(skill_bonusByte, 0, combinedbytes, idByte.Length + id_utensilioByte.Length + id_skillByte.Length + skill_amountByte.Length, skill_bonusByte.Length);
			return combinedbytes;
		}

		/// <summary>
		/// Reloads the row by Id and compares it byte by byte with the snapshot taken at load or at
		/// the last save. If the row no longer exists, the constructor throws.
		/// </summary>
		protected bool IsDataEqual()
		{
			var cmp = new DAO.Cocina_utensilio_skill(this.Id);
			
            byte[] oldDataArray = (byte[])_concurrencyArray;
            byte[] newDataArray = GetSerializedObject(cmp);

			// Equal lengths are expected here, since both arrays hold the same five fixed-size
			// values.
			if (oldDataArray.Length != newDataArray.Length)
				return false;

			for (int i = 0; i < oldDataArray.Length; i++)
			{
				if (oldDataArray[i] != newDataArray[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Converts a long to 8 bytes and a float to 4 bytes in machine byte order; any other type
		/// becomes the UTF-8 bytes of its ToString text.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if(obj == null)
				return new byte[0];
				
			if (obj is long)
				return BitConverter.GetBytes((long)obj);
			if (obj is float)
				return BitConverter.GetBytes((float)obj);

			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}

		#endregion
        
        #region Private Data Members
        /// <summary>
        /// Field initializers run before the constructor bodies, so every constructor sees this
        /// value when it copies it.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Set only when _concurrency is not Ignore; it is read by IsDataEqual.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "cocina_utensilio_skill";
        protected const string LayerGenTableNameDelimited = "[cocina_utensilio_skill]";
        private const string LayerGenFieldNames = "[id_skill],[id_utensilio],[skill_amount],[skill_bonus]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		/// <summary>
		/// Key column name, used by the name dictionary and by the reader lookup in Get.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
        
        /// <summary>
        /// True after a partial load; Save then throws ReadOnlyException unless it is called with
        /// forceSave.
        /// </summary>
        private bool _isReadOnly;

		private readonly Dictionary<DAO.Cocina_utensilio_skill.Fields, bool> _nullDictionary;
		private readonly Dictionary<DAO.Cocina_utensilio_skill.Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// The key the row had when it was loaded or last saved; the UPDATE's WHERE clause uses it.
		/// </summary>
		private long _oldPrimaryKeyValue;
        #endregion
	} // End of Cocina_utensilio_skill class
	   		
} // End of namespace
