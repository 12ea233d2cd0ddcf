#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using System.Linq;
using Fields = DAO.Friend_data.Fields;
using ConcurrencyOptions = DAO.Friend_data.ConcurrencyOptions;

#endregion Using Directives

namespace DAOData
{
	/// <summary>
	/// The definition of the columns in the friend_data table.
	/// </summary>
	[Serializable]
	public abstract class Friend_data
	{
		#region Private Variables

		#region Fields

		private long _id;
		private long _id_savegame;
		private float _factor;
		private long _relation;
		private long _youtuber;
		private float _level;
		private long _affinity;
		private long _orders_failed;

		#endregion Fields

		#region Database Connection

		private bool _isDirty;
		private readonly string _connectionString;

		private readonly string ConnectionString = Universal.GetConnectionString();

		#endregion Database Connection

		#region State Variables

		/// <summary>
		/// A flag to let the data access class know whether the data has been
		/// saved to the database or not.
		/// </summary>
		protected bool _isUpdate;

		/// <summary>
		/// A flag to let the data access class know if this class represents
		/// only a subsection of the original table data.
		/// </summary>
		private bool _isReadOnly;

		/// <summary>
		/// A byte array that is used to check if the current object has been
		/// updated from the database. 
		/// </summary>
		private byte[] _concurrencyArray;

		/// <summary>
		/// Contains the level of concurrency to enforce when saving to the database.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		#endregion State Variables

		#region Sql & Meta Data

		/// <summary>
		/// A constant that contains the name of the table in the database.
		/// </summary>
		protected const string LayerGenTableName = "friend_data";

		/// <summary>
		/// A constant that contains the name of the table in the database. The
		/// name is delimited by brackets.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[friend_data]";

		/// <summary>
		/// A constant that contains all the fields, except the primary key, in
		/// a CSV format.
		/// </summary>
		private const string LayerGenFieldNames = "[affinity],[factor],[id_savegame],[level],[orders_failed],[relation],[youtuber]";

		/// <summary>
		/// A constant that contains all the values, except the primary key, in
		/// a CSV format.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";

		/// <summary>
		/// A constant that contains the primary key.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// A dictionary of whether or not a field is null (in case c# doesn't
		/// support it.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;

		/// <summary>
		/// A dictionary that contains the database column name of each field.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>
		/// Stores the original primary key in an update situation.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#endregion Sql & Meta Data

		#endregion Private Variables

		#region Constructors

		/// <summary>
		/// A default constructor, this object will represent a non-existing
		/// row in the database. After the Save method is called it will
		/// represent an existing row in the database.
		/// </summary>
		protected Friend_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Every field starts flagged null, including Id, until a load or a setter clears the
			// flag.
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			// _id is still 0 here, so a new record's old key is 0 until the insert sets it.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// An initializing constructor, this object will represent a row in
		/// the database with the supplied primary key value.
		/// </summary>
		protected Friend_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			// Get runs after both dictionaries exist because it reads and writes them. The old key
			// is recorded afterwards so that it holds the loaded id.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// An initializing constructor, this object will represent a row in
		/// the database with the supplied primary key value.
		/// </summary>
		protected Friend_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means only some columns are loaded, which blocks Save unless
			// it is forced.
			_isReadOnly = fields != null && fields.Count != 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// An initializing constructor, this object will fill its properties
		/// with the key-value pairs of the supplied DataRow.
		/// </summary>
		protected Friend_data(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			// Fill goes through the property setters, which set _isDirty, so the flag is cleared
			// only after Fill.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// A default constructor that specifies whether or not to ignore
		/// concurrency.
		/// </summary>
		protected Friend_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// An initializing constructor that specifies whether or not to ignore
		/// concurrency.
		/// </summary>
		protected Friend_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// An initializing constructor that specifies whether or not to ignore
		/// concurrency.
		/// </summary>
		protected Friend_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count != 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// An initializing constructor that specifies whether or not to ignore
		/// concurrency.
		/// </summary>
		protected Friend_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Id_savegame, true },
				{ Fields.Factor, true },
				{ Fields.Relation, true },
				{ Fields.Youtuber, true },
				{ Fields.Level, true },
				{ Fields.Affinity, true },
				{ Fields.Orders_failed, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Factor, "factor" },
				{ Fields.Relation, "relation" },
				{ Fields.Youtuber, "youtuber" },
				{ Fields.Level, "level" },
				{ Fields.Affinity, "affinity" },
				{ Fields.Orders_failed, "orders_failed" },
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Gets or sets the id value.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			// The setter does not clear the Id null flag; the load paths call UnsetNull
			// themselves.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Gets or sets the id_savegame value.
		/// </summary>
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
                // Any assignment, including 0, marks the field as not null and the object as
                // dirty.
                UnsetNull(Fields.Id_savegame);
			}
		}

		/// <summary>
		/// Gets or sets the factor value.
		/// </summary>
		public virtual float Factor
		{
			get { return _factor; }
			set
			{
				_factor = value;
				_isDirty = true;
                UnsetNull(Fields.Factor);
			}
		}

		/// <summary>
		/// Gets or sets the relation value.
		/// </summary>
		public virtual long Relation
		{
			get { return _relation; }
			set
			{
				_relation = value;
				_isDirty = true;
                UnsetNull(Fields.Relation);
			}
		}

		/// <summary>
		/// Gets or sets the youtuber value.
		/// </summary>
		public virtual long Youtuber
		{
			get { return _youtuber; }
			set
			{
				_youtuber = value;
				_isDirty = true;
                UnsetNull(Fields.Youtuber);
			}
		}

		/// <summary>
		/// Gets or sets the level value.
		/// </summary>
		public virtual float Level
		{
			get { return _level; }
			set
			{
				_level = value;
				_isDirty = true;
                UnsetNull(Fields.Level);
			}
		}

		/// <summary>
		/// Gets or sets the affinity value.
		/// </summary>
		public virtual long Affinity
		{
			get { return _affinity; }
			set
			{
				_affinity = value;
				_isDirty = true;
                UnsetNull(Fields.Affinity);
			}
		}

		/// <summary>
		/// Gets or sets the orders_failed value.
		/// </summary>
		public virtual long Orders_failed
		{
			get { return _orders_failed; }
			set
			{
				_orders_failed = value;
				_isDirty = true;
                UnsetNull(Fields.Orders_failed);
			}
		}

		#endregion Public Properties

		#region Public Methods

		#region Fill

		/// <summary>
		/// Fills the class properties with the values of the DataRows columns.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// Any missing column marks the object read-only, because a later Save would overwrite
			// the absent column with NULL.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) { SetNull(Fields.Id); }
				else
				{
					// Setting through the property marks the object dirty; the DataRow
					// constructors reset _isDirty after Fill for that reason.
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value) { SetNull(Fields.Id_savegame); }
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
			if (HasField(_internalNameDictionary[Fields.Factor], dr))
			{
				if (dr[_internalNameDictionary[Fields.Factor]] == DBNull.Value) { SetNull(Fields.Factor); }
				else
				{
					// Convert.ToSingle accepts whatever numeric type the column holds; SQLite
					// reals usually arrive as double.
					Factor = Convert.ToSingle(dr[_internalNameDictionary[Fields.Factor]]);
					UnsetNull(Fields.Factor);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Factor);
			}
			if (HasField(_internalNameDictionary[Fields.Relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Relation]] == DBNull.Value) { SetNull(Fields.Relation); }
				else
				{
					Relation = (long) dr[_internalNameDictionary[Fields.Relation]];
					UnsetNull(Fields.Relation);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Relation);
			}
			if (HasField(_internalNameDictionary[Fields.Youtuber], dr))
			{
				if (dr[_internalNameDictionary[Fields.Youtuber]] == DBNull.Value) { SetNull(Fields.Youtuber); }
				else
				{
					Youtuber = (long) dr[_internalNameDictionary[Fields.Youtuber]];
					UnsetNull(Fields.Youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Youtuber);
			}
			if (HasField(_internalNameDictionary[Fields.Level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Level]] == DBNull.Value) { SetNull(Fields.Level); }
				else
				{
					Level = Convert.ToSingle(dr[_internalNameDictionary[Fields.Level]]);
					UnsetNull(Fields.Level);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Level);
			}
			if (HasField(_internalNameDictionary[Fields.Affinity], dr))
			{
				if (dr[_internalNameDictionary[Fields.Affinity]] == DBNull.Value) { SetNull(Fields.Affinity); }
				else
				{
					Affinity = (long) dr[_internalNameDictionary[Fields.Affinity]];
					UnsetNull(Fields.Affinity);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Affinity);
			}
			if (HasField(_internalNameDictionary[Fields.Orders_failed], dr))
			{
				if (dr[_internalNameDictionary[Fields.Orders_failed]] == DBNull.Value) { SetNull(Fields.Orders_failed); }
				else
				{
					Orders_failed = (long) dr[_internalNameDictionary[Fields.Orders_failed]];
					UnsetNull(Fields.Orders_failed);
				}
			}
			else
			{
				_isReadOnly = true;
                SetNull(Fields.Orders_failed);
			}

			// The snapshot is only needed when concurrency is enforced, so that Save can compare
			// against it.
			if (_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}

		#region Fill Utilities

		/// <summary>
		/// Determines if a row has a specific field or not.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// A linear scan over the result columns; it is called once per column for each row
			// read.
			for (int i = 0; i < reader.FieldCount; i++)
				if (reader.GetName(i) == fieldName) { return true; }
			return false;
		}

		/// <summary>
		/// Determines if a row has a specific field or not.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Matches the column name using the DataColumnCollection's own name comparison.
			return row.Table.Columns.Contains(fieldName);
		}

		#endregion Fill Utilities

		#endregion Fill

		#region Get

		/// <summary>
		/// Gets the data row from the database using it's primary key and
		/// fills the current object with its values.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			var fieldsSql = "[id],";
			// With no field list every column is selected; with a list, [id] is always prepended
			// so the key can be read back.
			if (fields == null || fields.Count == 0) { fieldsSql = "*"; }
			else { fieldsSql = fields.Aggregate(fieldsSql, (current, field) => current + ("[" + _internalNameDictionary[field] + "],")).TrimEnd(new[] { ',' }); }

			string sql = "SELECT " + fieldsSql + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (
				var cmd = new SqliteCommand
				{
					CommandType = CommandType.Text,
					CommandText = sql,
					Connection = conn
				})
			{
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// An unknown id throws; since catch wraps all exceptions, callers receive
						// it as the inner exception of a generic one carrying the SQL text.
						if (!dr.HasRows) { throw new RowNotFoundException(LayerGenTableName + ": Could not find row with " + LayerGenPrimaryKey + " of " + id); }
						while (dr.Read())
						{
							Id = (long) dr["id"];
							UnsetNull(Fields.Id);
							// Columns absent from a partial select are flagged null rather than
							// read, so those properties keep their zero defaults.
							if (!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame"))) { SetNull(Fields.Id_savegame); }
							else
							{
								Id_savegame = (long) dr["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							if (!HasField("factor", dr) || dr.IsDBNull(dr.GetOrdinal("factor"))) { SetNull(Fields.Factor); }
							else
							{
								// A direct cast to float only succeeds when the provider returns a
								// float; Fill uses Convert.ToSingle instead, which also accepts a
								// double.
								Factor = (float) dr["factor"];
								UnsetNull(Fields.Factor);
							}
							if (!HasField("relation", dr) || dr.IsDBNull(dr.GetOrdinal("relation"))) { SetNull(Fields.Relation); }
							else
							{
								Relation = (long) dr["relation"];
								UnsetNull(Fields.Relation);
							}
							if (!HasField("youtuber", dr) || dr.IsDBNull(dr.GetOrdinal("youtuber"))) { SetNull(Fields.Youtuber); }
							else
							{
								Youtuber = (long) dr["youtuber"];
								UnsetNull(Fields.Youtuber);
							}
							if (!HasField("level", dr) || dr.IsDBNull(dr.GetOrdinal("level"))) { SetNull(Fields.Level); }
							else
							{
								Level = Convert.ToSingle(dr["level"]);
								UnsetNull(Fields.Level);
							}
							if (!HasField("affinity", dr) || dr.IsDBNull(dr.GetOrdinal("affinity"))) { SetNull(Fields.Affinity); }
							else
							{
								Affinity = (long) dr["affinity"];
								UnsetNull(Fields.Affinity);
							}
							if (!HasField("orders_failed", dr) || dr.IsDBNull(dr.GetOrdinal("orders_failed"))) { SetNull(Fields.Orders_failed); }
							else
							{
								Orders_failed = (long) dr["orders_failed"];
								UnsetNull(Fields.Orders_failed);
							}
						}
						_isDirty = false;
						// The concurrency snapshot is taken after all fields are set, so it
						// reflects the loaded row.
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				}
				catch (Exception e) { throw new Exception("SQL: " + cmd.CommandText, e); }
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}
		#endregion Get

        #region NullHandling

        /// <summary>
        /// Sets a field to not null.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            // Clearing the null flag alone does not mark the object dirty; only the setters and
            // SetNull do that.
            _nullDictionary[field] = false;
        }

		/// <summary>
		/// Sets a field to null.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Flagging a field null counts as a change, so Save will write it, as NULL.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Determines if a field is null
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

        #endregion

		#region Delete

		/// <summary>
		/// Resets the current instance of the object to a default state as if
		/// it was created with the default constructor.
		/// </summary>
		private void ResetToDefault()
		{
			// Id is left out, so it keeps the deleted row's key and its null flag.
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Factor] = true;
			_nullDictionary[Fields.Relation] = true;
			_nullDictionary[Fields.Youtuber] = true;
			_nullDictionary[Fields.Level] = true;
			_nullDictionary[Fields.Affinity] = true;
			_nullDictionary[Fields.Orders_failed] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the database record represented by the current class.
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id. The in-memory values are kept afterwards, but every
			// field except Id is flagged null.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (
				var cmd = new SqliteCommand
				{
					Connection = conn,
					CommandType = CommandType.Text,
					CommandText = sql
				})
			{
				try { cmd.ExecuteNonQuery(); }
				catch (Exception e) { throw new Exception("SQL: " + cmd.CommandText, e); }
			}

			// reset instance to default state as if it was created with the default constructor.
			ResetToDefault();

			_isDirty = false;
			// Clearing _isUpdate makes the next Save insert a new row instead of updating the
			// deleted one.
			_isUpdate = false;
		}

		#endregion Delete

		#region Save

		/// <summary>
		/// Saves the current instance of the class to the database.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Saves the current instance of the class to the database.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A record with no changes is never written, including one built by the default
			// constructor and never assigned.
			if (!_isDirty) { return; }

			// A partially loaded record would overwrite the columns it never read with NULL, so
			// saving it requires forceSave.
			if (_isReadOnly && !forceSave)
			{
                throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
            }

			SqliteConnection conn;

			if (!_isUpdate)
			{
				conn = SingletonConnection.getConnection(_connectionString);
				using (
					var cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// last_insert_rowid() returns the new row's key in the same command;
						// ExecuteScalar reads it as a long, which is SQLite's integer type.
						cmd.CommandText =
							"INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" +
							LayerGenValueNames + "); SELECT last_insert_rowid();";
						// A field flagged null is written as SQL NULL, so after a save and reload
						// the field comes back null.
						cmd.Parameters.Add(IsNull(Fields.Affinity) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _affinity });
						cmd.Parameters.Add(IsNull(Fields.Factor) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _factor });
						cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
						cmd.Parameters.Add(IsNull(Fields.Level) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _level });
						cmd.Parameters.Add(IsNull(Fields.Orders_failed) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _orders_failed });
						cmd.Parameters.Add(IsNull(Fields.Relation) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _relation });
						cmd.Parameters.Add(IsNull(Fields.Youtuber) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _youtuber });
						object id = cmd.ExecuteScalar();
						_id = (long) id;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Friend_data(_id));
					}
					catch (Exception e)
					{
						// A disk-full error is handed to SqliteDatabase instead of being rethrown,
						// so after this branch the object stays dirty and unsaved, with _isUpdate
						// unchanged.
						if (e.Message.Contains("is full")) { SqliteDatabase.HandleDiskFullException((SqliteException) e); }
						else { throw new Exception("SQL: " + cmd.CommandText, e); }
					}
				}
			}
			else
			{
				conn = SingletonConnection.getConnection(_connectionString);
				using (
					var cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [affinity]=@val1,[factor]=@val2,[id_savegame]=@val3,[level]=@val4,[orders_failed]=@val5,[relation]=@val6,[youtuber]=@val7 WHERE " + LayerGenPrimaryKey + "=@val8";
					cmd.Parameters.Add(IsNull(Fields.Affinity) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _affinity });
					cmd.Parameters.Add(IsNull(Fields.Factor) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _factor });
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add(IsNull(Fields.Level) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _level });
					cmd.Parameters.Add(IsNull(Fields.Orders_failed) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _orders_failed });
					cmd.Parameters.Add(IsNull(Fields.Relation) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _relation });
					cmd.Parameters.Add(IsNull(Fields.Youtuber) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _youtuber });

					// The WHERE clause uses the key as it was loaded, not the current _id, so the
					// update targets the row that was originally read.
					cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);

					// The database is checked before the write. On a mismatch the exception leaves
					// the object dirty and writes nothing.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// Checks if the object being saved is the same as the object from the database.
						// If it's not then there have been changes made to the database since the object
						// we're going to save has been retrieved.
						if (!IsDataEqual())
						{
							throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
						}
						
					}

					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Friend_data(_id));
					}
					catch (Exception e)
					{
						// Same disk-full handling as the insert path; in that case the dirty flag
						// and snapshot remain as they were.
						if (e.Message.Contains("is full")) { SqliteDatabase.HandleDiskFullException((SqliteException) e); }
						else { throw new Exception("SQL: " + cmd.CommandText, e); }
					}
				}
			}
		}

		#endregion Save

		#region DataTable Methods

		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [friend_data]");
		}

		/// <summary>
		/// Builds a data table using the supplied arguments.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
#region Confusing
			// The placeholder index {n} counts every argument, while the @valN counter advances
			// only for strings. For example, with sqlParams (5, "abc"), {0} becomes 5 and {1}
			// becomes @val1.
			int replacementId = 0; // this is the counter used to represent the string's position in the array [{0}]
			int replacementId2 = 1; // this is the counter used for the new parameter @val1..N
			Dictionary<string, string> replacementVal = new Dictionary<string, string>();

			// take our sqlParams and fix them up so they'll work on our select statement
			foreach (var sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
					// A quoted placeholder such as '{0}' is replaced first, quotes included, so
					// the parameter is not left wrapped in a string literal; the bare {0} form is
					// replaced afterwards.
					sql = sql.Replace("'{" + replacementId + "}'", "@val" + replacementId2); // if it's a string it needs to be converted into a query parameter to be injection friendly
					sql = sql.Replace("{" + replacementId + "}", "@val" + replacementId2); // if it's a string it needs to be converted into a query parameter to be injection friendly
					replacementVal.Add("@val" + replacementId2, (string)sqlParam);
					replacementId2++;
				}
				else
				{
					// Non-string values are spliced into the SQL text with ToString, so only
					// strings become bound parameters; a null element in sqlParams throws here.
					sql = sql.Replace("{" + replacementId + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString()); // for valuetypes this needs to just be replaced on the string normaly
				}
				replacementId++;
			}
#endregion

			// Uses the shared connection, which is not disposed here; only the command and adapter
			// are.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (
				var cmd = new SqliteCommand
				{
					Connection = conn,
					CommandType = CommandType.Text,
					CommandText = sql
				})
			{
				// add our query paramaters
				foreach (var pair in replacementVal)
				{
					cmd.Parameters.AddWithValue(pair.Key, pair.Value);
				}

				try
				{
					using (var da = new SqliteDataAdapter { SelectCommand = cmd })
					using (var ds = new DataSet())
					{
						da.Fill(ds);
						// A statement that returns no result set leaves the DataSet without
						// tables.
						if (ds.Tables.Count > 0)
						{
							return ds.Tables[0];
						}
					}
				}
				catch (Exception e) { throw new Exception("SQL: " + cmd.CommandText, e); }
			}
			// Null is returned when the statement yields no result table, so callers must check
			// for null before reading rows.
			return null;
		}

		#endregion DataTable Methods

		#endregion Public Methods

		#region Private

		/// <summary>
		/// Builds a byte snapshot of all eight properties in a fixed order, 8 bytes per long and 4
		/// per float, which gives 6*8 + 2*4 = 56 bytes. The order must match between snapshots for
		/// the comparison to hold.
		/// </summary>
		private byte[] GetSerializedObject(Friend_data cls)
		{
			byte[] b1 = ObjectToByteArray(cls.Id);
			byte[] b2 = ObjectToByteArray(cls.Id_savegame);
			byte[] b3 = ObjectToByteArray(cls.Factor);
			byte[] b4 = ObjectToByteArray(cls.Relation);
			byte[] b5 = ObjectToByteArray(cls.Youtuber);
			byte[] b6 = ObjectToByteArray(cls.Level);
			byte[] b7 = ObjectToByteArray(cls.Affinity);
			byte[] b8 = ObjectToByteArray(cls.Orders_failed);
			byte[] bAll = new byte[b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length + b8.Length];
			System.Array.Copy(b1, 0, bAll, 0, b1.Length);
			System.Array.Copy(b2, 0, bAll, b1.Length, b2.Length);
			System.Array.Copy(b3, 0, bAll, b1.Length + b2.Length, b3.Length);
			System.Array.Copy(b4, 0, bAll, b1.Length + b2.Length + b3.Length, b4.Length);
			System.Array.Copy(b5, 0, bAll, b1.Length + b2.Length + b3.Length + b4.Length, b5.Length);
			System.Array.Copy(b6, 0, bAll, b1.Length + b2.Length + b3.Length + b4.Length + b5.Length, b6.Length);
			System.Array.Copy(b7, 0, bAll, b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length, b7.Length);
			System.Array.Copy(b8, 0, bAll, b1.Length + b2.Length + b3.Length + b4.Length + b5.Length + b6.Length + b7.Length, b8.Length);
			return bAll;
		}

		/// <summary>
		/// Reloads the row by its current Id and compares its bytes with the snapshot taken at load
		/// or last save; any difference means the row changed in the database since then.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Friend_data data = new DAO.Friend_data(Id);
			// The snapshot is only taken when concurrency is not Ignore, so this method needs that
			// setting; Save only calls it in that case.
			byte[] b1 = _concurrencyArray;
			byte[] b2 = GetSerializedObject(data);
			if (b1.Length != b2.Length)
				return false;
			for (int i = 0; i < b1.Length; i++)
			{
				if (b1[i] != b2[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// Longs and floats are written as raw binary, so equal values always give equal bytes; any
		/// other type falls back to its invariant-culture string form.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
				return new byte[0];
			using (var ms = new MemoryStream())
			using (var bw = new BinaryWriter(ms))
			{
				if (obj is long) { bw.Write((long)obj); }
				else if (obj is float) { bw.Write((float)obj); }
				else { bw.Write(Convert.ToString(obj, CultureInfo.InvariantCulture)); }
				bw.Flush();
				return ms.ToArray();
			}
		}
		#endregion Private
	}
}
