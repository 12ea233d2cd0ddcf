/*
 * Maps one row of the SQLite table talent_tree_owned (id, id_talent, id_savegame, rank) onto an
 * object that can be loaded by id, filled from a DataRow, saved and deleted. The constructor
 * chosen decides the starting state: load by id through Get, copy from a DataRow through Fill, or
 * start empty as a new row, with _isUpdate then deciding whether Save runs an INSERT or an UPDATE.
 * Property setters mark the object dirty and clear a per-field null flag; Save does nothing unless
 * dirty and writes every null-flagged field as DBNull. A partial load marks the object read-only,
 * so Save refuses it unless forced. When concurrency is not Ignore, a byte snapshot of the four
 * values is taken after each load or save and compared with an object built from the same id
 * before an update is written. The static GetAll and GetBySqlStatement return query results as a
 * DataTable, binding {n} placeholders from a parameter list.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace DAOData
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;

	using Mono.Data.Sqlite;

	using Fields = DAO.Talent_tree_owned.Fields;
	using ConcurrencyOptions = DAO.Talent_tree_owned.ConcurrencyOptions;

	/// <summary>
	/// Abstract, so its protected constructors are reached only through a derived type.
	/// </summary>
	[Serializable]
    public abstract class Talent_tree_owned
	{
		#region Fields

		private long _id;
		private long _id_talent;
		private long _id_savegame;
		private long _rank;

		#endregion

		#region Other Members

		/// <summary>
		/// Set by the non-key property setters, the Id setter and SetNull; cleared after a load or
		/// a successful save. Save returns at once while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// True once the object stands for a stored row, so Save runs UPDATE; false means Save runs
		/// INSERT. Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// Set when only some columns were loaded, either by a field list or by a DataRow lacking a
		/// column; Save then throws unless forceSave is true.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the four long values, 8 bytes each, so 32 bytes. It is filled only when
		/// concurrency is not Ignore, and IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;

		private readonly DAO.Talent_tree_owned.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Per-field null flag. All four start true, so on a new object any column not assigned
		/// before Save is written as NULL.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Column name for each field, used by Fill and by the partial select list in Get.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause, so the row is found by the id it was loaded or
		/// inserted with even if Id has changed since; refreshed after each load and each
		/// successful save.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so every constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		#endregion

		#region Constants

		protected const string LayerGenTableName = "talent_tree_owned";
		protected const string LayerGenTableNameDelimited = "[talent_tree_owned]";

		/// <summary>
		/// Also the column name mapped to Fields.Id and the name Get reads the key by.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		private const string LayerGenFieldNames = "[id_savegame],[id_talent],[rank]";
		private const string LayerGenValueNames = "@val1,@val2,@val3";

		#endregion

		#region Constructors

		/// <summary>
		/// New unsaved row: _isUpdate is false and _id is 0, so the first Save inserts and takes
		/// the generated id.
		/// </summary>
		protected Talent_tree_owned()
		{
			//setup concurrency checks for this row
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			// For a new object this records 0; the insert path of Save replaces it with the
			// generated id.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id; a missing row surfaces as an exception from
		/// Get.
		/// </summary>
		protected Talent_tree_owned(long id)
		{
			//setup concurrency checks for this row
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = true; //this is an update
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			Get(id);

			// Runs after Get, so the old key is the id actually read from the table.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// A non-empty field list makes this a partial load: only those columns plus id are read,
		/// the rest end up flagged null, and the object becomes read-only.
		/// </summary>
		protected Talent_tree_owned(long id, List<DAO.Talent_tree_owned.Fields> fields)
		{
			//setup concurrency checks for this row
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = true; //this is an update
			_isDirty = false;
			//if fields is not null, that means this is a read only row, because it doesn't have all its fields, and should not be saved!
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Copies values from an existing DataRow; a row lacking any of the four columns makes the
		/// object read-only.
		/// </summary>
		protected Talent_tree_owned(DataRow dr)
		{
			//setup concurrency checks for this row
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = true; //this is an update
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			Fill(dr);
			// Fill assigns through the property setters, which set _isDirty, so it is cleared
			// here; otherwise a freshly filled object would be written back by the next Save.
			_isDirty = false;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// New unsaved row with a chosen concurrency mode; no snapshot exists until the first load
		/// or save.
		/// </summary>
		protected Talent_tree_owned(ConcurrencyOptions concurrency)
		{
			//setup concurrency checks for this row
			_concurrency = concurrency;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as loading by id, but with a chosen concurrency mode, so Get also takes the
		/// snapshot.
		/// </summary>
		protected Talent_tree_owned(long id, ConcurrencyOptions concurrency)
		{
			//setup concurrency checks for this row
			_concurrency = concurrency;

			_isUpdate = true; //this is an update
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		protected Talent_tree_owned(long id, List<DAO.Talent_tree_owned.Fields> fields, ConcurrencyOptions concurrency)
		{
			//setup concurrency checks for this row
			_concurrency = concurrency;

			_isUpdate = true; //this is an update
			_isDirty = false;
			//if fields is not null, that means this is a read only row, because it doesn't have all its fields, and should not be saved!
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the DataRow constructor, but Fill also takes a snapshot when concurrency is not
		/// Ignore.
		/// </summary>
		protected Talent_tree_owned(DataRow dr, ConcurrencyOptions concurrency)
		{
			//setup concurrency checks for this row
			_concurrency = concurrency;

			_isUpdate = true; //this is an update
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
                              	{
                              		{Fields.Id, true},
                              		{Fields.Id_talent, true},
                              		{Fields.Id_savegame, true},
                              		{Fields.Rank, true},
                              	};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
                { Fields.Id, LayerGenPrimaryKey },
                { Fields.Id_talent, "id_talent" },
                { Fields.Id_savegame, "id_savegame" },
                { Fields.Rank, "rank" },
			};

			Fill(dr);
			_isDirty = false;

			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Properties

		#region Id

        /// <summary>
        /// The setter is protected and does not clear the null flag; Fill and Get call UnsetNull
        /// for Id themselves.
        /// </summary>
        public virtual long Id
		{
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}
		#endregion

		#region Id_talent

		public virtual long Id_talent
		{
			get { return _id_talent; }
			// Assigning a value also clears the null flag, so the next Save writes the value and
			// not NULL.
			set { _id_talent = value; _isDirty = true; UnsetNull(Fields.Id_talent); }
		}
		#endregion

		#region Id_savegame

		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame); }
		}
		#endregion

		#region Rank

		public virtual long Rank
		{
			get { return _rank; }
			set { _rank = value; _isDirty = true; UnsetNull(Fields.Rank); }
		}
		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Handles the four columns the same way: a missing column makes the object read-only and
		/// flags the field null, DBNull flags it null, and any other value is unboxed to long. The
		/// unboxing needs an Int64 value in the DataRow; a boxed int would throw
		/// InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{
            if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
                if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
                    Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A DataRow without this column counts as a partial load, so Save refuses it
				// unless forced.
				_isReadOnly = true;
				SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Id_talent], dr))
			{
                if (dr[_internalNameDictionary[Fields.Id_talent]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_talent);
				}
				else
				{
                    Id_talent = (long) dr[_internalNameDictionary[Fields.Id_talent]];
					UnsetNull(Fields.Id_talent);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_talent);
            }

            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
                if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
				else
				{
                    Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
            }

            if (HasField(_internalNameDictionary[Fields.Rank], dr))
			{
                if (dr[_internalNameDictionary[Fields.Rank]] == System.DBNull.Value)
				{
					SetNull(Fields.Rank);
				}
				else
				{
                    Rank = (long) dr[_internalNameDictionary[Fields.Rank]];
					UnsetNull(Fields.Rank);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rank);
            }

			// Runs after all four values are in place, so the snapshot matches what was read.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear scan with exact, case-sensitive name comparison; Get needs it because a partial
		/// SELECT returns only some columns.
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

		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds the select list from the field list, always starting with [id]. Example: fields
		/// [Rank] with id 7 gives "SELECT [id],[rank] FROM [talent_tree_owned] WHERE id=7".
		/// </summary>
		protected void Get(long id, List<DAO.Talent_tree_owned.Fields> fields)
		{
			string sSQL;

			var fieldsString = "[id],";

			// A null or empty list selects every column, which is how the full-row load goes
			// through this same method.
			if (fields == null || fields.Count == 0)
			{
				fieldsString = "*";
			}
			else
			{
				foreach (var field in fields)
				{
					fieldsString += "[" + _internalNameDictionary[field] + "],";
				}

				// Drops the trailing comma left by the loop: "[id],[rank]," becomes "[id],[rank]".
				fieldsString = fieldsString.TrimEnd(new[] { ',' });
			}

			sSQL = "SELECT " + fieldsString + " FROM [talent_tree_owned] WHERE id=" + id;

			var conn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sSQL;
				command.Connection = conn;

				try
				{
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						// Thrown inside the try, so the caller receives the wrapping Exception
						// with RowNotFoundException as its InnerException.
						if (!reader.HasRows) throw new DAO.RowNotFoundException("talent_tree_owned: Could not find row with id of " + id);

						while (reader.Read())
						{
							// id is always in the select list, so it is read without a HasField
							// check.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// A column left out of a partial select and a DBNull value both leave
							// the field flagged null; because of short-circuiting, GetOrdinal runs
							// only when the column is present.
							if (!HasField("id_talent", reader) || reader.IsDBNull(reader.GetOrdinal("id_talent")))
							{
								SetNull(Fields.Id_talent);
							}
							else
							{
								Id_talent =(long)reader["id_talent"];
								UnsetNull(Fields.Id_talent);
							}
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								SetNull(Fields.Id_savegame);
							}
							else
							{
								Id_savegame =(long)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							if (!HasField("rank", reader) || reader.IsDBNull(reader.GetOrdinal("rank")))
							{
								SetNull(Fields.Rank);
							}
							else
							{
								Rank =(long)reader["rank"];
								UnsetNull(Fields.Rank);
							}
						}

						// The setters marked the object dirty while reading; clearing this stops a
						// just-loaded object from being written back.
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + command.CommandText, exc);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Does not touch _isDirty; the setters that call it mark the object dirty themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Only the flag changes, not the stored value; marking dirty ensures the NULL is written
		/// on the next Save.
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
		/// Flags the three non-key fields null while their old values stay in memory, so a later
		/// insert writes NULL for any of them not assigned again. The Id flag is not touched.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Id_talent] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Rank] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Removes the row by current _id, then leaves the object as new. Example: after Delete,
		/// setting Rank = 3 and calling Save inserts a fresh row with NULL id_savegame and
		/// id_talent, rank 3, and a new id.
		/// </summary>
		public void Delete()
		{
			string sqlStatement = "DELETE FROM [talent_tree_owned] WHERE [id]=" + _id + "";
			var conn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand comm = new SqliteCommand())
			{
				comm.Connection = conn;
				comm.CommandType = CommandType.Text;
				comm.CommandText = sqlStatement;

				try
				{
					// A failure is rethrown wrapped, which skips the reset below, so the object
					// keeps its stored-row state.
					comm.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + comm.CommandText, exc);
				}
			}
            ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Same as Save(false): a read-only, partly loaded object throws instead of saving.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Saves all changes / insert to the database 
		/// </summary>
		/// <param name="forceSave">If True, a readonly row will get saved.</param>
		public void Save(bool forceSave)
		{
			if (!_isDirty) return; //no changes to save!
			// forceSave lets a partly loaded row be saved. Columns that were not loaded are still
			// marked null, so they get written as NULL.
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("talent_tree_owned is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{

				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand comm = new SqliteCommand())
				{
					try
					{
						comm.Connection = conn;

						comm.CommandType = CommandType.Text;
						// Parameters @val1 to @val3 follow the column order id_savegame,
						// id_talent, rank. ExecuteScalar returns the first column of the first
						// result, which is the value from SELECT last_insert_rowid().
						comm.CommandText = "INSERT INTO [talent_tree_owned] ([id_savegame],[id_talent],[rank]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
						// A field marked null is written as DBNull, so a null read back later is
						// still marked null.
						comm.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
						comm.Parameters.Add(IsNull(Fields.Id_talent) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_talent });
						comm.Parameters.Add(IsNull(Fields.Rank) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _rank });

                        var val = comm.ExecuteScalar();

                        // The cast expects the scalar to be boxed as long.
                        _id = (long) val;

						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from an object built from the new id, not from
							// this instance.
							_concurrencyArray = GetSerializedObject(new DAO.Talent_tree_owned(_id));
						}

					}
					catch (Exception exc)
					{
                        // A disk-full SQLite error is passed to the handler and not rethrown, so
                        // the object stays dirty and still counts as new.
                        if (exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + comm.CommandText, exc);
                        }
					}
				}

			}
			else
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = conn;
					command.CommandType = CommandType.Text;
					// @val4 is _oldPrimaryKeyValue, so the row updated is the one originally
					// loaded or inserted.
					command.CommandText = "UPDATE [talent_tree_owned] SET [id_savegame]=@val1,[id_talent]=@val2,[rank]=@val3 WHERE id=@val4";

					command.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _id_savegame });
					command.Parameters.Add(IsNull(Fields.Id_talent) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_talent });
					command.Parameters.Add(IsNull(Fields.Rank) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _rank });
					command.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

					// This check is outside the try, so OutOfSyncException reaches the caller
					// unwrapped and nothing is written. IsDataEqual reads the snapshot taken at
					// the last load or save.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new DAO.OutOfSyncException("talent_tree_owned: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						command.ExecuteNonQuery();
						// After a successful write the current id becomes the key for later
						// updates.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Talent_tree_owned(_id));
						}
					}
					catch (Exception exc)
					{
                        // As in the insert path, a disk-full error is passed to the handler;
                        // _isDirty and _oldPrimaryKeyValue stay unchanged, so a later Save retries
                        // the same row.
                        if (exc.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                        }
                        else
                        {
                            throw new Exception("SQL: " + command.CommandText, exc);
                        }
					}
				}

			}
		}

		/// <summary>
		/// Every row and every column, as one DataTable.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [talent_tree_owned]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			//loop through and replace each string {x} with a named @val parameter, then add them to the sqlCommand.

			int x = 0;
			var y = 1;
			var paramNames = new Dictionary<string, string>();

			foreach (var param in sqlParams)
			{
				if (param is string) //bind this sql parameter by name, dropping any quotes around it
				{
					// The quoted form is replaced first so its quotes are removed along with it;
					// otherwise the next Replace would leave '@val1', which SQLite reads as a
					// literal string.
					sql = sql.Replace("'{" + x + "}'", "@val" + y);
					sql = sql.Replace("{" + x + "}", "@val" + y);

					paramNames.Add("@val" + y, (string)param);

					y++;
				}
				else //write this sql parameter into the statement as it is
				{
					// Non-strings are written into the text as is, formatted with invariant
					// culture when IFormattable, so 1.5 stays "1.5" in any locale. x counts every
					// parameter and y only strings, so @val numbers skip non-strings.
					sql = sql.Replace("{" + x + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}

				x++;
			}

			// Static method with no instance field to read, so it fetches the connection string
			// directly.
			var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;

				//add sql parameters names and values
				foreach (var pair in paramNames)
				{
					command.Parameters.AddWithValue(pair.Key, pair.Value);
				}

				try
				{
					using (var adapter = new SqliteDataAdapter())
					{
						using (DataSet set = new DataSet())
						{
							adapter.SelectCommand = command;
							adapter.Fill(set);
							// Only the first result table is returned; null is returned below when
							// the statement produced none.
							if (set.Tables.Count > 0)
							{
								return set.Tables[0];
							}
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + command.CommandText, exc);
				}
			}

			return null;
		}

		/// <summary>
		/// Concatenates Id, Id_talent, Id_savegame and Rank at byte offsets 0, 8, 16 and 24. The
		/// null flags are not included, so only the four long values are compared.
		/// </summary>
		private byte[] GetSerializedObject(Talent_tree_owned cls)
		{
			byte[] val1 = ObjectToByteArray(cls.Id);
			byte[] val2 = ObjectToByteArray(cls.Id_talent);
			byte[] val3 = ObjectToByteArray(cls.Id_savegame);
			byte[] val4 = ObjectToByteArray(cls.Rank);

			byte[] objArr = new byte[val1.Length + val2.Length + val3.Length + val4.Length];

			Array.Copy(val1, 0, objArr, 0, val1.Length);
			Array.Copy(val2, 0, objArr, val1.Length, val2.Length);
			Array.Copy(val3, 0, objArr, val1.Length + val2.Length, val3.Length);
			Array.Copy(val4, 0, objArr, val1.Length + val2.Length + val3.Length, val4.Length);

			return objArr;
		}

		/// <summary>
		/// Builds an object from the same Id, serializes it the same way and compares it with the
		/// stored snapshot, first by length and then byte by byte; any difference returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			//get the latest row from the database, and compare to see if data is still the same since the time this class was instantiated.
            DAO.Talent_tree_owned freshDbRow = new DAO.Talent_tree_owned(Id);

			byte[] thisModel = _concurrencyArray;
			byte[] freshDbModel = GetSerializedObject(freshDbRow);

			if (thisModel.Length != freshDbModel.Length) return false;

			for (int i = 0; i < thisModel.Length; i++)
			{
				if (thisModel[i] != freshDbModel[i]) return false;
			}

			return true;
		}

		/// <summary>
		/// The long is converted with Convert.ToInt64 and BitConverter, giving 8 bytes in machine
		/// byte order. Both sides of a comparison are built on the same machine, so the order
		/// matches. Null gives an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null) return new byte[0];

			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}

		#endregion
	}
}
