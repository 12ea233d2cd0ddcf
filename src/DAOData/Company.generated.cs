/*
 * Maps one row of the SQLite table [company] onto an object with seven long fields, a null flag
 * per field, and dirty, read-only and insert-or-update state. A record is filled either by
 * querying a row by id (Get) or from an existing DataRow (Fill). Both assign through the property
 * setters and then clear the dirty flag, so only later edits make Save write anything. Save runs
 * an INSERT for new records and an UPDATE keyed by the last loaded or saved id for existing ones,
 * writing SQL NULL for every flagged field. With a concurrency option other than Ignore, a byte
 * snapshot of the field values is taken after each load and save and compared with a fresh copy
 * before each UPDATE; static helpers return whole tables through a placeholder-substituting query
 * runner.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAO;
using Mono.Data.Sqlite;

namespace DAOData
{
	[Serializable]
	public abstract class Company
	{
		#region Private Class Members

		

		/// <summary>
		/// Backing fields for the columns. A value only counts when its flag in _nullDictionary is
		/// false, because loading a NULL column or calling SetNull leaves the old value in place.
		/// </summary>
		private long _id;
		private long _id_company;
		private long _affinity;
		private long _id_youtuber;
		private long _present_collected;
		private long _id_npc;
		private long _unlocked;

		/// <summary>
		/// Set by every property setter and by SetNull. Save returns without touching the database
		/// while this is false, so a new record saves nothing until at least one field is set.
		/// </summary>
		private bool _isDirty;
		
		/// <summary>
		/// Field initializers run before any constructor body, so this value and the two lookup
		/// dictionaries below are ready when a constructor calls Get or Fill.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		/// <summary>
		/// Chooses the statement in Save: false gives INSERT, true gives UPDATE. A successful
		/// insert sets it and Delete clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// When true, Save throws ReadOnlyException unless called with forceSave. It is set by a
		/// constructor given a non-empty field list, and by Fill when a column is absent from the
		/// row.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the field values as bytes, taken only when _concurrency is not Ignore;
		/// IsDataEqual compares it with a fresh copy.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly DAO.Company.ConcurrencyOptions _concurrency;
		
		#endregion

		#region Table Metadata

		protected const string LayerGenTableName = "company";
		protected const string LayerGenTableNameDelimited = "[company]";
		private const string LayerGenFieldNames = "[affinity],[id_company],[id_npc],[id_youtuber],[present_collected]," +
		                                          "[unlocked]";

		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
		/// <summary>
		/// Also used in Get as the reader column name for Id, so the key column must be selected
		/// whatever field list is passed.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion
        
		#region Null Dictionary
		/// <summary>
		/// Every field starts flagged null; setters clear their flag and SetNull raises it again.
		/// Save reads these flags to choose between the stored value and SQL NULL.
		/// </summary>
		private readonly Dictionary<DAO.Company.Fields, bool> _nullDictionary = new Dictionary<DAO.Company.Fields, bool>
		{
			{DAO.Company.Fields.Id, true},
			{DAO.Company.Fields.Id_company, true},
			{DAO.Company.Fields.Affinity, true},
			{DAO.Company.Fields.Id_youtuber, true},
			{DAO.Company.Fields.Present_collected, true},
			{DAO.Company.Fields.Id_npc, true},
			{DAO.Company.Fields.Unlocked, true},
		};
		#endregion
		
		#region Internal Names Lookup
		/// <summary>
		/// Maps each field to its column name; Get builds its column list from it and Fill looks up
		/// row columns with it.
		/// </summary>
		private readonly Dictionary<DAO.Company.Fields, string> _internalNameDictionary = new Dictionary<DAO.Company.Fields, string>
		{
			{DAO.Company.Fields.Id, LayerGenPrimaryKey},
			{DAO.Company.Fields.Id_company, "id_company"},
			{DAO.Company.Fields.Affinity, "affinity"},
			{DAO.Company.Fields.Id_youtuber, "id_youtuber"},
			{DAO.Company.Fields.Present_collected, "present_collected"},
			{DAO.Company.Fields.Id_npc, "id_npc"},
			{DAO.Company.Fields.Unlocked, "unlocked"},
		};
		#endregion

		#region Constructors

		/// <summary>
		/// A new, unsaved record: no row is read, and because _id is still 0 the stored old key is
		/// 0 until an insert replaces it.
		/// </summary>
		protected Company()
		{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
            
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with the given id; Get throws if no such row exists. _concurrency must be
		/// assigned before Get, because Get reads it to decide whether to take a snapshot.
		/// </summary>
		protected Company(long id)
		{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// A non-empty list loads only those columns plus id and marks the record read-only, since
		/// the unloaded fields end up flagged null and a save would write NULL over them. A null or
		/// empty list loads all columns and stays writable.
		/// </summary>
		protected Company(long id, List<DAO.Company.Fields> fields)
		{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null) && (fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// _isReadOnly is cleared before Fill so Fill can raise it for missing columns. _isDirty is
		/// cleared after Fill, because Fill assigns through the setters, which mark the record
		/// dirty.
		/// </summary>
		protected Company(DataRow dr)
		{
			_concurrency = DAO.Company.ConcurrencyOptions.Ignore;
            _isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Like the parameterless constructor but keeps the given concurrency option, so the first
		/// insert takes a snapshot when the option is not Ignore.
		/// </summary>
		protected Company(DAO.Company.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
            
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row by id and keeps the given concurrency option; a value other than Ignore
		/// makes Get take the first snapshot.
		/// </summary>
		protected Company(long id, DAO.Company.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		protected Company(long id, List<DAO.Company.Fields> fields, DAO.Company.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
            _isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null) && (fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Fills from a DataRow and keeps the given concurrency option; a value other than Ignore
		/// makes Fill snapshot the row's values.
		/// </summary>
		protected Company(DataRow dr, DAO.Company.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
            _isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// The setter is protected, and unlike the other setters it leaves Id's null flag alone;
		/// Fill and Get clear that flag themselves.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set {
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Each setter stores the value, marks the record dirty and clears the field's null flag.
		/// Assigning any value, even 0, therefore saves that value rather than NULL.
		/// </summary>
		public virtual long Id_company
		{
			get { return _id_company; }
			set
			{
				_id_company = value;
				_isDirty = true;
				UnsetNull(DAO.Company.Fields.Id_company);
			}
		}

		public virtual long Affinity
		{
			get { return _affinity; }
			set
			{
				_affinity = value;
				_isDirty = true;
				UnsetNull(DAO.Company.Fields.Affinity);
			}
		}

		public virtual long Id_youtuber
		{
			get { return _id_youtuber; }
			set
			{
				_id_youtuber = value;
				_isDirty = true;
				UnsetNull(DAO.Company.Fields.Id_youtuber);
			}
		}

		public virtual long Present_collected
		{
			get { return _present_collected; }
			set
			{
				_present_collected = value;
				_isDirty = true;
				UnsetNull(DAO.Company.Fields.Present_collected);
			}
		}

		public virtual long Id_npc
		{
			get { return _id_npc; }
			set
			{
				_id_npc = value;
				_isDirty = true;
				UnsetNull(DAO.Company.Fields.Id_npc);
			}
		}

		public virtual long Unlocked
		{
			get { return _unlocked; }
			set
			{
				_unlocked = value;
				_isDirty = true;
				UnsetNull(DAO.Company.Fields.Unlocked);
			}
		}

		#endregion
        
		#region DAO Methods
        
		/// <summary>
		/// Any expected column missing from the row's table makes the record read-only. Saving it
		/// would overwrite the unseen columns with NULL.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// For each column: if it is present and NULL, the null flag is raised; if it is
			// present with a value, the value is stored through the setter; if it is absent, the
			// null flag is raised and the record becomes read-only. The cast unboxes a long, so a
			// column holding another type throws InvalidCastException.
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Id]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Id);
				}
				else
				{
					Id = (long) dr[_internalNameDictionary[DAO.Company.Fields.Id]];
					UnsetNull(DAO.Company.Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Id);
			}
            
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Id_company], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Id_company]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Id_company);
				}
				else
				{
					Id_company = (long) dr[_internalNameDictionary[DAO.Company.Fields.Id_company]];
					UnsetNull(DAO.Company.Fields.Id_company);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Id_company);
			}
            
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Affinity], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Affinity]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Affinity);
				}
				else
				{
					Affinity = (long) dr[_internalNameDictionary[DAO.Company.Fields.Affinity]];
					UnsetNull(DAO.Company.Fields.Affinity);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Affinity);
			}
            
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Id_youtuber]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Id_youtuber);
				}
				else
				{
					Id_youtuber = (long) dr[_internalNameDictionary[DAO.Company.Fields.Id_youtuber]];
					UnsetNull(DAO.Company.Fields.Id_youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Id_youtuber);
			}
            
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Present_collected], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Present_collected]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Present_collected);
				}
				else
				{
					Present_collected = (long) dr[_internalNameDictionary[DAO.Company.Fields.Present_collected]];
					UnsetNull(DAO.Company.Fields.Present_collected);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Present_collected);
			}
            
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Id_npc], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Id_npc]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Id_npc);
				}
				else
				{
					Id_npc = (long) dr[_internalNameDictionary[DAO.Company.Fields.Id_npc]];
					UnsetNull(DAO.Company.Fields.Id_npc);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Id_npc);
			}
            
			if (HasField(_internalNameDictionary[DAO.Company.Fields.Unlocked], dr))
			{
				if (dr[_internalNameDictionary[DAO.Company.Fields.Unlocked]] == System.DBNull.Value)
				{
					SetNull(DAO.Company.Fields.Unlocked);
				}
				else
				{
					Unlocked = (long) dr[_internalNameDictionary[DAO.Company.Fields.Unlocked]];
					UnsetNull(DAO.Company.Fields.Unlocked);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Company.Fields.Unlocked);
			}
            
			// Taken after every field is set, so the snapshot reflects the values just read.
			if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Scans the reader's column names with exact, case-sensitive string comparison. After a
		/// partial SELECT in Get, unselected columns are not found, so their fields end up flagged
		/// null.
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
		/// Checks the row's table schema, not the value, so a present column holding NULL still
		/// returns true.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
        
		protected void Get(long id, List<DAO.Company.Fields> fields)
		{
			// Example: fields {Affinity, Unlocked} gives "[id],[affinity],[unlocked]," and TrimEnd
			// drops the last comma. Id is always listed first because the read loop takes it
			// unconditionally. A null or empty list is replaced by "*".
			var fieldList = "[id],";
			if ((fields == null) || (fields.Count == 0))
			{
				fieldList = "*";
			}
			else
			{
				foreach (DAO.Company.Fields field in fields)
				{
					fieldList += "[" + _internalNameDictionary[field] + "],";
				}
				char[] charsToTrim = {','};
				fieldList = fieldList.TrimEnd(charsToTrim);
			}
			// The id is a long, so concatenation adds only digits; for id 5 the statement ends
			// "WHERE id=5".
			var sql = "SELECT " + fieldList + " FROM [company] WHERE id=" + id;
			var singleton = SingletonConnection.getConnection(_connectionString);
            
			using (var cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = singleton;
				try
				{
					using (var reader = cmd.ExecuteReader())
					{
						// Thrown inside the try, so callers receive it as the inner exception of
						// the wrapping "SQL: ..." Exception.
						if (!reader.HasRows)
						{
							throw new RowNotFoundException("company: Could not find row with id of " + id);
						}
						// Runs once per returned row; if several rows matched, the last one read
						// would win.
						while (reader.Read())
						{
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Company.Fields.Id);
							// A column left out of the SELECT and a NULL value are handled alike:
							// both flag the field null and leave its old value.
							if (HasField("id_company", reader) && !reader.IsDBNull(reader.GetOrdinal("id_company")))
							{
								Id_company = (long) reader["id_company"];
								UnsetNull(DAO.Company.Fields.Id_company);
							}
							else
							{
								SetNull(DAO.Company.Fields.Id_company);
							}
							if (HasField("affinity", reader) && !reader.IsDBNull(reader.GetOrdinal("affinity")))
							{
								Affinity = (long) reader["affinity"];
								UnsetNull(DAO.Company.Fields.Affinity);
							}
							else
							{
								SetNull(DAO.Company.Fields.Affinity);
							}
							if (HasField("id_youtuber", reader) && !reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
							{
								Id_youtuber = (long) reader["id_youtuber"];
								UnsetNull(DAO.Company.Fields.Id_youtuber);
							}
							else
							{
								SetNull(DAO.Company.Fields.Id_youtuber);
							}
							if (HasField("present_collected", reader) && !reader.IsDBNull(reader.GetOrdinal("present_collected")))
							{
								Present_collected = (long) reader["present_collected"];
								UnsetNull(DAO.Company.Fields.Present_collected);
							}
							else
							{
								SetNull(DAO.Company.Fields.Present_collected);
							}
							if (HasField("id_npc", reader) && !reader.IsDBNull(reader.GetOrdinal("id_npc")))
							{
								Id_npc = (long) reader["id_npc"];
								UnsetNull(DAO.Company.Fields.Id_npc);
							}
							else
							{
								SetNull(DAO.Company.Fields.Id_npc);
							}
							if (HasField("unlocked", reader) && !reader.IsDBNull(reader.GetOrdinal("unlocked")))
							{
								Unlocked = (long) reader["unlocked"];
								UnsetNull(DAO.Company.Fields.Unlocked);
							}
							else
							{
								SetNull(DAO.Company.Fields.Unlocked);
							}
						}
					}
					// Cleared after the reads because every setter and SetNull call above marked
					// the record dirty.
					_isDirty = false;
					if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception exception)
				{
					// Every failure, including the not-found case, leaves as a plain Exception
					// whose message carries the SQL text.
					throw new Exception("SQL: " + cmd.CommandText, exception);
				}
			}
		}

		/// <summary>
		/// Loads all columns.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		private void UnsetNull(DAO.Company.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the record dirty so the change is saved. The field is then written as NULL.
		/// </summary>
		public void SetNull(DAO.Company.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(DAO.Company.Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Raises the null flag of every field except Id and leaves the stored values in place, so
		/// a later insert writes NULL for any field that is not set again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Company.Fields.Id_company] = true;
			_nullDictionary[DAO.Company.Fields.Affinity] = true;
			_nullDictionary[DAO.Company.Fields.Id_youtuber] = true;
			_nullDictionary[DAO.Company.Fields.Present_collected] = true;
			_nullDictionary[DAO.Company.Fields.Id_npc] = true;
			_nullDictionary[DAO.Company.Fields.Unlocked] = true;
            
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id. Afterwards the object counts as new and clean: Save does
		/// nothing until a field is set, and then inserts a fresh row with a new id.
		/// </summary>
		public void Delete()
		{
			var sql = "DELETE FROM [company] WHERE [id]=" + _id;
			var singleton = SingletonConnection.getConnection(_connectionString);
			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = singleton;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception exception)
				{
					throw new Exception("SQL: " + cmd.CommandText, exception);
				}
			}
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Same as Save(false), which throws on a read-only record.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		public void Save(bool forceSave)
		{
			// Checked before the read-only test, so an unchanged read-only record returns silently
			// without throwing.
			if (!_isDirty)
			{
				return;
			}
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("company is in a read-only state because only partial fields have been loaded!");
			}
            
			SqliteConnection singleton;
			if (!_isUpdate)
			{
				singleton = SingletonConnection.getConnection(_connectionString);
				using (var cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = singleton;
						cmd.CommandType = CommandType.Text;
						// The parameter numbers follow this column list (affinity, id_company,
						// id_npc, id_youtuber, present_collected, unlocked), not the property
						// order, and the UPDATE below uses the same numbering. The trailing SELECT
						// returns the rowid of the new row, which ExecuteScalar reads.
						cmd.CommandText = "INSERT INTO [company] ([affinity],[id_company],[id_npc],[id_youtuber],[present_collected],[unlocked])" +
						                  " VALUES (@val1,@val2,@val3,@val4,@val5,@val6); SELECT last_insert_rowid();";

						// Fields flagged null are written as SQL NULL, so a null flag survives a
						// save and reload as null.
						cmd.Parameters.Add(IsNull(DAO.Company.Fields.Affinity) ? new SqliteParameter("@val1", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _affinity});
						cmd.Parameters.Add(IsNull(DAO.Company.Fields.Id_company) ? new SqliteParameter("@val2", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_company});
						cmd.Parameters.Add(IsNull(DAO.Company.Fields.Id_npc) ? new SqliteParameter("@val3", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _id_npc});
						cmd.Parameters.Add(IsNull(DAO.Company.Fields.Id_youtuber) ? new SqliteParameter("@val4", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _id_youtuber});
						cmd.Parameters.Add(IsNull(DAO.Company.Fields.Present_collected) ? new SqliteParameter("@val5", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _present_collected});
						cmd.Parameters.Add(IsNull(DAO.Company.Fields.Unlocked) ? new SqliteParameter("@val6", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _unlocked});
						
						var ret = cmd.ExecuteScalar();
						// The new rowid becomes both Id and the key for later updates, and
						// _isUpdate turns later saves into updates. Writing _id directly bypasses
						// the setter, so the record is not marked dirty again.
						_id = (long) ret;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
						{
							// The snapshot is built from a newly constructed DAO.Company for the
							// new id, not from this object.
							_concurrencyArray = GetSerializedObject(new DAO.Company(_id));
						}
					}
					catch (Exception exception)
					{
						// Errors whose message contains "is full" are cast to SqliteException and
						// passed to SqliteDatabase.HandleDiskFullException instead of being
						// rethrown here. All other errors are wrapped with the SQL text.
						if (exception.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) exception);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exception);
						}
					}
				}
			}
			else
			{
				singleton = SingletonConnection.getConnection(_connectionString);
				using (var cmd = new SqliteCommand())
				{
					cmd.Connection = singleton;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [company] SET [affinity]=@val1,[id_company]=@val2,[id_npc]=@val3,[id_youtuber]=@val4,[present_collected]=@val5,[unlocked]=@val6 WHERE id=@val7";
					cmd.Parameters.Add(IsNull(DAO.Company.Fields.Affinity) ? new SqliteParameter("@val1", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _affinity});
					cmd.Parameters.Add(IsNull(DAO.Company.Fields.Id_company) ? new SqliteParameter("@val2", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _id_company});
					cmd.Parameters.Add(IsNull(DAO.Company.Fields.Id_npc) ? new SqliteParameter("@val3", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _id_npc});
					cmd.Parameters.Add(IsNull(DAO.Company.Fields.Id_youtuber) ? new SqliteParameter("@val4", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _id_youtuber});
					cmd.Parameters.Add(IsNull(DAO.Company.Fields.Present_collected) ? new SqliteParameter("@val5", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _present_collected});
					cmd.Parameters.Add(IsNull(DAO.Company.Fields.Unlocked) ? new SqliteParameter("@val6", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _unlocked});

					// @val7 is the old key, not the current Id, so the WHERE clause targets the
					// row as last loaded or saved.
					cmd.Parameters.AddWithValue("@val7", _oldPrimaryKeyValue);
					// Runs before the try, so OutOfSyncException reaches the caller unwrapped and
					// nothing is written. IsDataEqual builds a fresh DAO.Company for the id and
					// compares bytes, so any difference from the last snapshot aborts the save.
					if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("company: Row is out of sync with database! Changes not written to database!");
					}
					try
					{
						cmd.ExecuteNonQuery();
						// The current Id becomes the key for the next UPDATE, and a fresh snapshot
						// replaces the old one so the next comparison is against what was just
						// stored.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Company.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Company(_id));
						}
					}
					catch (Exception exception)
					{
						if (exception.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) exception);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exception);
						}
					}
				}
			}
		}
        
		/// <summary>
		/// Returns every row and column of [company] as a DataTable, or null when the query yields
		/// no table.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [company]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var i = 0;
			var j = 1;
			Dictionary<string, string> sqlParameters = new Dictionary<string, string>();

			foreach (object value in sqlParams)
			{
				if (value is string)
				{
					// The quoted form is replaced first, so the quotes around the placeholder
					// disappear with it; the second replace catches unquoted uses of the same
					// placeholder.
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					sqlParameters.Add("@val" + j, (string)value);
					j++;
				}
				else
				{
					// Non-string values are pasted into the SQL as text. IFormattable values use
					// the invariant culture, so 1.5 is written as "1.5" whatever the current
					// culture.
					sql = sql.Replace("{" + i + "}", value is IFormattable ? ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : value.ToString());
				}
				i++;
			}
            
			var connectionString = Universal.GetConnectionString();
			var singleton = SingletonConnection.getConnection(connectionString);
            
			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = singleton;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> sqlParameter in sqlParameters)
				{
					cmd.Parameters.AddWithValue(sqlParameter.Key, sqlParameter.Value);
				}
				try
				{
					using (var da = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// A statement that yields no result table falls through to the final
							// return of null.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception exception)
				{
					throw new Exception("SQL: " + cmd.CommandText, exception);
				}
			}
			return null;
		}

		#endregion
		
		#region Serialization
		
		/// <summary>
		/// Each long becomes 8 bytes through ObjectToByteArray, so the result is 56 bytes in
		/// property order: Id, Id_company, Affinity, Id_youtuber, Present_collected, Id_npc,
		/// Unlocked. Null flags are not included, so a field flagged null contributes whatever its
		/// backing field holds.
		/// </summary>
		private byte[] GetSerializedObject(Company cls)
		{
			var arrayId = ObjectToByteArray(cls.Id);
			var arrayId_company = ObjectToByteArray(cls.Id_company);
			var arrayAffinity = ObjectToByteArray(cls.Affinity);
			var arrayId_youtuber = ObjectToByteArray(cls.Id_youtuber);
			var arrayPresent_collected = ObjectToByteArray(cls.Present_collected);
			var arrayId_npc = ObjectToByteArray(cls.Id_npc);
			var arrayUnlocked = ObjectToByteArray(cls.Unlocked);

			// Concatenate all the arrays into one.
			var destinationArray = new byte[arrayId.Length + arrayId_company.Length + arrayAffinity.Length + arrayId_youtuber.Length + arrayPresent_collected.Length + arrayId_npc.Length + arrayUnlocked.Length];
			// Each copy offset is the sum of the lengths before it; with 8-byte parts the offsets
			// are 0, 8, 16, 24, 32, 40 and 48.
			Array.Copy(arrayId, 0, destinationArray, 0, arrayId.Length);
			Array.Copy(arrayId_company, 0, destinationArray, arrayId.Length, arrayId_company.Length);
			Array.Copy(arrayAffinity, 0, destinationArray, arrayId.Length+arrayId_company.Length, arrayAffinity.Length);
			Array.Copy(arrayId_youtuber, 0, destinationArray, arrayId.Length+arrayId_company.Length+arrayAffinity.Length, arrayId_youtuber.Length);
			Array.Copy(arrayPresent_collected, 0, destinationArray, arrayId.Length+arrayId_company.Length+arrayAffinity.Length+arrayId_youtuber.Length, arrayPresent_collected.Length);
			Array.Copy(arrayId_npc, 0, destinationArray, arrayId.Length+arrayId_company.Length+arrayAffinity.Length+arrayId_youtuber.Length+arrayPresent_collected.Length, arrayId_npc.Length);
			Array.Copy(arrayUnlocked, 0, destinationArray, arrayId.Length+arrayId_company.Length+arrayAffinity.Length+arrayId_youtuber.Length+arrayPresent_collected.Length+arrayId_npc.Length, arrayUnlocked.Length);

			return destinationArray;
		}
       
		/// <summary>
		/// This method compares the bytes of the concurrency array.
		/// </summary>
		protected bool IsDataEqual()
		{
			// The current copy comes from a new DAO.Company built from this Id. Arrays of
			// different length, or any single differing byte, count as out of sync.
			var current = new DAO.Company(this.Id);
			var savedCopy = _concurrencyArray;
			var currentCopy = GetSerializedObject(current);
			if (savedCopy.Length != currentCopy.Length)
				return false;

			for (int i = 0; i < savedCopy.Length; i++)
			{
				if (savedCopy[i] != currentCopy[i])
					return false;
			}
			return true;
		}
        
		/// <summary>
		/// Null gives an empty array, a long gives its BitConverter bytes in machine byte order,
		/// and anything else gives its ToString text in UTF-8. Every property passed in here is a
		/// long, so calls from GetSerializedObject take only the long branch.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
			{
				return new byte[] { };
			}
			if (obj is long)
			{
				return BitConverter.GetBytes((long) obj);
			}
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}

		#endregion
        
		#region Partial Method
        // Used for internal DAO logic
		private long _oldPrimaryKeyValue;
		#endregion
	}
}
