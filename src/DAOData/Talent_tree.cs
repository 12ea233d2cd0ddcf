/*
 * Maps one row of the SQLite table talent_tree onto an abstract record, and DAO.Talent_tree
 * derives from it. A record is loaded by id through Get, optionally limited to some columns, or it
 * is filled from a DataRow. Each column keeps a null flag in _nullDictionary beside its typed
 * value. Setters mark the record dirty; Save then inserts when _isUpdate is false, or updates the
 * row found by _oldPrimaryKeyValue, and Delete removes the row. With a concurrency option other
 * than Ignore, each load and save stores a byte snapshot, and Save refuses to update if a fresh
 * read no longer matches it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Mono.Data.Sqlite;
using Fields = DAO.Talent_tree.Fields;
using ConcurrencyOptions = DAO.Talent_tree.ConcurrencyOptions;
namespace DAOData
{
	#region Table Class
	/// <summary>
	/// Every protected constructor assigns _concurrency first and builds both dictionaries before
	/// Get or Fill runs. The order matters because loading reads _concurrency to decide whether to
	/// take a snapshot, and it writes through the null flags.
	/// </summary>
	[Serializable]
	public abstract class Talent_tree
	{
		
		
		#region Constructors
		/// <summary>
		/// Starts a new, unsaved record with every column flagged null and _isUpdate false, so the
		/// first Save inserts. _id is still 0 here, so _oldPrimaryKeyValue stays 0 until the insert
		/// sets both from last_insert_rowid.
		/// </summary>
		protected Talent_tree()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			// ConnectionString is a field initializer, and field initializers run before this
			// body, so it already holds the result of Universal.GetConnectionString() here.
			_connectionString = ConnectionString;			 
			// All eight flags start true. The loaders and setters clear them column by column, and
			// Save writes NULL for any flag still set.
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			// Maps each field to its column name; Fill and the partial select in Get look up
			// columns through it.
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			this._oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Loads the whole row for id. If no row exists, Get throws RowNotFoundException inside its
		/// try block, so the caller receives it as the InnerException of a general Exception that
		/// carries the SQL text.
		/// </summary>
		protected Talent_tree(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			Get(id);
			// Set after Get so that it holds the loaded id rather than 0; the UPDATE in Save finds
			// the row by this value.
			this._oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Loads only the listed columns, plus id, and every column left out stays flagged null.
		/// </summary>
		protected Talent_tree(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Naming any field list makes the record read-only, because the columns left out would
			// be written back as NULL. Save then throws unless it is called with forceSave.
			_isReadOnly = (!(fields == null || fields.Count == 0));
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			Get(id, fields);
			this._oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Builds a record from a row that was already fetched, for instance by GetBySqlStatement;
		/// no query runs.
		/// </summary>
		protected Talent_tree(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString; 			
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			Fill(dr);
			// Fill assigns through the property setters, which mark the record dirty, so the flag
			// is cleared afterwards; without this, the next Save would write an unchanged row
			// back.
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Same as the default constructor but keeps the given concurrency option; the first
		/// snapshot is taken after the insert in Save.
		/// </summary>
		protected Talent_tree(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;			 
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			this._oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Loads by id like the single-id constructor; with an option other than Ignore, Get also
		/// stores the snapshot that Save compares later.
		/// </summary>
		protected Talent_tree(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			Get(id);
			this._oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Combines the partial load with a concurrency option; a non-empty field list still makes
		/// the record read-only.
		/// </summary>
		protected Talent_tree(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (!(fields == null || fields.Count == 0));
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			Get(id, fields);
			this._oldPrimaryKeyValue = this._id;
		}

		protected Talent_tree(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString; 			
			_nullDictionary = new Dictionary<Fields, bool> 
			{ 
				{ Fields.Id, true },
				{ Fields.Type, true },
				{ Fields.Literal, true },
				{ Fields.Num_ranks, true },
				{ Fields.Req_talents, true },
				{ Fields.Id_talenttree, true },
				{ Fields.Req_level, true },
				{ Fields.Rank_initial, true }
			};
			_internalNameDictionary = new Dictionary<Fields, string> 
			{
		{ Fields.Id, "id" },
		{ Fields.Type, "type" },
		{ Fields.Literal, "literal" },
		{ Fields.Num_ranks, "num_ranks" },
		{ Fields.Req_talents, "req_talents" },
		{ Fields.Id_talenttree, "id_talenttree" },
		{ Fields.Req_level, "req_level" },
		{ Fields.Rank_initial, "rank_initial" }
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
		}
		#endregion
		
		#region Private Members
		/// <summary>
		/// Column values. Their null state lives in _nullDictionary, not in these fields, so a long
		/// holding 0 may still stand for NULL.
		/// </summary>
		private long _id;		
		private long _type;		
		private string _literal;		
		private long _num_ranks;		
		private string _req_talents;		
		private long _id_talenttree;		
		private long _req_level;		
		private long _rank_initial;		
		/// <summary>
		/// Set by every setter and by SetNull; Save returns at once while it is false.
		/// </summary>
		private bool _isDirty;		
		private readonly string _connectionString;		
		/// <summary>
		/// True means a row with this id is taken to exist, so Save issues an UPDATE; false makes
		/// Save issue an INSERT.
		/// </summary>
		protected bool _isUpdate;		
		private bool _isReadOnly;		
		/// <summary>
		/// Snapshot of the row as last loaded or saved, built by GetSerializedObject; it is only
		/// assigned when concurrency is not Ignore.
		/// </summary>
		private byte[] _concurrencyArray;		
		private readonly ConcurrencyOptions _concurrency;		
		protected const string LayerGenTableName = "talent_tree";
		protected const string LayerGenTableNameDelimited = "[talent_tree]";
		private const string LayerGenFieldNames = "[id_talenttree],[literal],[num_ranks],[rank_initial],[req_level],[req_talents],[type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
		protected const string LayerGenPrimaryKey = "id";
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// The primary key the row had when it was last loaded or saved; the UPDATE's WHERE clause
		/// uses it.
		/// </summary>
		private long _oldPrimaryKeyValue;
		private readonly string ConnectionString = Universal.GetConnectionString();		
		#endregion
		
		#region Public Access Methods
		public virtual long Id
		{ 
			get { return this._id; }
			// Only loading code can assign the key. Unlike the other setters, this one leaves the
			// null flag alone, so Fill and Get clear it themselves.
			protected set 
			{ 
				this._id = value;
				_isDirty = true;				
			}
		} 
		public virtual long Type
		{ 
			get { return this._type; }
			// Assigning any value, 0 included, clears the null flag; only SetNull can mark a long
			// column as NULL again.
			set 
			{ 
				this._type = value;
				_isDirty = true;				
				UnsetNull(Fields.Type);
			}
		} 
		public virtual string Literal
		{ 
			get { return this._literal; }
			// Assigning null flags the column, so Save writes NULL rather than an empty string.
			set 
			{ 
				this._literal = value;
				_isDirty = true;
				if(value == null)
				{
					SetNull(Fields.Literal);		 
				}
				else
				{
					UnsetNull(Fields.Literal);
				}
			}
		} 
		public virtual long Num_ranks
		{ 
			get { return this._num_ranks; }
			set 
			{ 
				this._num_ranks = value;
				_isDirty = true;				
				UnsetNull(Fields.Num_ranks);
			}
		} 
		public virtual string Req_talents
		{ 
			get { return this._req_talents; }
			set 
			{ 
				this._req_talents = value;
				_isDirty = true;
				if(value == null)
				{
					SetNull(Fields.Req_talents);		 
				}
				else
				{
					UnsetNull(Fields.Req_talents);
				}
			}
		} 
		public virtual long Id_talenttree
		{ 
			get { return this._id_talenttree; }
			set 
			{ 
				this._id_talenttree = value;
				_isDirty = true;				
				UnsetNull(Fields.Id_talenttree);
			}
		} 
		public virtual long Req_level
		{ 
			get { return this._req_level; }
			set 
			{ 
				this._req_level = value;
				_isDirty = true;				
				UnsetNull(Fields.Req_level);
			}
		} 
		public virtual long Rank_initial
		{ 
			get { return this._rank_initial; }
			set 
			{ 
				this._rank_initial = value;
				_isDirty = true;				
				UnsetNull(Fields.Rank_initial);
			}
		} 
		#endregion
		
		#region Helper Methods
		/// <summary>
		/// Copies each column of the row into the record. A column missing from the row's table
		/// makes the record read-only and leaves that field null-flagged, because saving would
		/// overwrite the column with NULL. For a column that is present, DBNull sets the flag, and
		/// any other value must be a boxed long or string for the cast to succeed.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr["id"] ==  DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					this.Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if (dr["type"] ==  DBNull.Value)
				{
					SetNull(Fields.Type);
				}
				else
				{
					this.Type = (long)dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}
			if (HasField(_internalNameDictionary[Fields.Literal], dr))
			{
				if (dr["literal"] ==  DBNull.Value)
				{
					SetNull(Fields.Literal);
				}
				else
				{
					this.Literal = (string)dr[_internalNameDictionary[Fields.Literal]];
					UnsetNull(Fields.Literal);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Literal);
			}
			if (HasField(_internalNameDictionary[Fields.Num_ranks], dr))
			{
				if (dr["num_ranks"] ==  DBNull.Value)
				{
					SetNull(Fields.Num_ranks);
				}
				else
				{
					this.Num_ranks = (long)dr[_internalNameDictionary[Fields.Num_ranks]];
					UnsetNull(Fields.Num_ranks);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Num_ranks);
			}
			if (HasField(_internalNameDictionary[Fields.Req_talents], dr))
			{
				if (dr["req_talents"] ==  DBNull.Value)
				{
					SetNull(Fields.Req_talents);
				}
				else
				{
					this.Req_talents = (string)dr[_internalNameDictionary[Fields.Req_talents]];
					UnsetNull(Fields.Req_talents);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Req_talents);
			}
			if (HasField(_internalNameDictionary[Fields.Id_talenttree], dr))
			{
				if (dr["id_talenttree"] ==  DBNull.Value)
				{
					SetNull(Fields.Id_talenttree);
				}
				else
				{
					this.Id_talenttree = (long)dr[_internalNameDictionary[Fields.Id_talenttree]];
					UnsetNull(Fields.Id_talenttree);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_talenttree);
			}
			if (HasField(_internalNameDictionary[Fields.Req_level], dr))
			{
				if (dr["req_level"] ==  DBNull.Value)
				{
					SetNull(Fields.Req_level);
				}
				else
				{
					this.Req_level = (long)dr[_internalNameDictionary[Fields.Req_level]];
					UnsetNull(Fields.Req_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Req_level);
			}
			if (HasField(_internalNameDictionary[Fields.Rank_initial], dr))
			{
				if (dr["rank_initial"] ==  DBNull.Value)
				{
					SetNull(Fields.Rank_initial);
				}
				else
				{
					this.Rank_initial = (long)dr[_internalNameDictionary[Fields.Rank_initial]];
					UnsetNull(Fields.Rank_initial);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rank_initial);
			}
			// Taken after every field is set, so the snapshot matches the row as received.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear, case-sensitive scan of the reader's column names. Get needs it because a partial
		/// select leaves columns out of the reader.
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
		/// Checks the schema of the row's table, not the values in the row.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Builds a SELECT for id, reads the row into the fields and clears the dirty flag. For
		/// example, id 5 with fields {Type, Literal} gives SELECT [id],[type],[literal] FROM
		/// [talent_tree] WHERE id=5, while a null or empty list gives SELECT *.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// id is always selected, because the reader loop below reads it without checking for
			// it.
			string selectClause = "[id],";
			if (fields == null || fields.Count == 0)
			{
				selectClause = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					selectClause += "[" + _internalNameDictionary[field] +"],";
				}
				// Drops the comma left after the last appended column.
				selectClause = selectClause.TrimEnd(',');
			}
			// id is a long, so concatenation yields a plain number literal.
			string strSQL = "SELECT " + selectClause + " FROM [talent_tree] WHERE id=" + id;
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = strSQL;
				cmd.Connection = conn;
				try
				{
					using(SqliteDataReader dr = cmd.ExecuteReader())
					{
						if(dr.HasRows == false)
						{
							throw new DAO.RowNotFoundException("talent_tree: Could not find row with id of " + id);
						}
						// A column missing from the reader or holding NULL only sets its flag; the
						// field itself keeps its earlier value.
						while (dr.Read())
						{
							Id = (long)dr["id"];
							UnsetNull(Fields.Id);
							if (!HasField("type", dr) || dr.IsDBNull(dr.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								Type = (long)dr["type"];
								UnsetNull(Fields.Type);
							}
							if (!HasField("literal", dr) || dr.IsDBNull(dr.GetOrdinal("literal")))
							{
								SetNull(Fields.Literal);
							}
							else
							{
								Literal = (string)dr["literal"];
								UnsetNull(Fields.Literal);
							}
							if (!HasField("num_ranks", dr) || dr.IsDBNull(dr.GetOrdinal("num_ranks")))
							{
								SetNull(Fields.Num_ranks);
							}
							else
							{
								Num_ranks = (long)dr["num_ranks"];
								UnsetNull(Fields.Num_ranks);
							}
							if (!HasField("req_talents", dr) || dr.IsDBNull(dr.GetOrdinal("req_talents")))
							{
								SetNull(Fields.Req_talents);
							}
							else
							{
								Req_talents = (string)dr["req_talents"];
								UnsetNull(Fields.Req_talents);
							}
							if (!HasField("id_talenttree", dr) || dr.IsDBNull(dr.GetOrdinal("id_talenttree")))
							{
								SetNull(Fields.Id_talenttree);
							}
							else
							{
								Id_talenttree = (long)dr["id_talenttree"];
								UnsetNull(Fields.Id_talenttree);
							}
							if (!HasField("req_level", dr) || dr.IsDBNull(dr.GetOrdinal("req_level")))
							{
								SetNull(Fields.Req_level);
							}
							else
							{
								Req_level = (long)dr["req_level"];
								UnsetNull(Fields.Req_level);
							}
							if (!HasField("rank_initial", dr) || dr.IsDBNull(dr.GetOrdinal("rank_initial")))
							{
								SetNull(Fields.Rank_initial);
							}
							else
							{
								Rank_initial = (long)dr["rank_initial"];
								UnsetNull(Fields.Rank_initial);
							}
						}
						// The setters above marked the record dirty, but a record just loaded must
						// not count as changed.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception errorException)
				{
					// Every failure, RowNotFoundException included, leaves as a general Exception
					// whose message carries the SQL and whose InnerException is the cause.
					throw new Exception("SQL: "+ cmd.CommandText,errorException);
				}
			}
		}
		private void Get(long id)
		{
			Get(id, null);
		}
		/// <summary>
		/// Clears a flag without marking the record dirty, since loaders call it for values that
		/// came from the database.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// Public so callers can store NULL in a column; it marks the record dirty so that Save
		/// writes the NULL.
		/// </summary>
		public void SetNull(Fields field)
		{
			this._isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		/// <summary>
		/// After a delete, flags every column except Id as null; the field values themselves are
		/// kept.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Literal] = true;
			_nullDictionary[Fields.Num_ranks] = true;
			_nullDictionary[Fields.Req_talents] = true;
			_nullDictionary[Fields.Id_talenttree] = true;
			_nullDictionary[Fields.Req_level] = true;
			_nullDictionary[Fields.Rank_initial] = true;
			this._oldPrimaryKeyValue = this._id;
		}
		/// <summary>
		/// Deletes the row with the current id, then treats the record as new. Because _isDirty is
		/// cleared, a Save straight after does nothing. Once a setter runs, Save inserts a new row,
		/// which gets its id from the database and NULL in every column not set again.
		/// </summary>
		public void Delete()
		{
			
			string strSQL = "DELETE FROM [talent_tree] WHERE [id]=" + this._id;		
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = strSQL;
				
				try
				{
					// An id with no row deletes zero rows without error, because the returned
					// count is not checked.
					cmd.ExecuteNonQuery();
				}
				catch (Exception errorException)
				{
					throw new Exception("SQL: "+ cmd.CommandText,errorException);
				}
			}			
			this.ResetToDefault();
			this._isDirty = false;
			this._isUpdate = false;
		}
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// The checks run in this order: if nothing changed it returns at once, even on a read-only
		/// record; if the record is read-only and forceSave is false it throws; then _isUpdate
		/// chooses between INSERT and UPDATE.
		/// </summary>
		public void Save(bool forceSave)
		{
			if(!_isDirty)
			{
				return;
			}
		
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("talent_tree is in a read-only state because only partial fields have been loaded!");
			}

			if (!_isUpdate)
			{
				SqliteConnection insertConn = DAO.SingletonConnection.getConnection(_connectionString);		
				using (SqliteCommand insertCommand = new SqliteCommand())
				{
					try
					{
						insertCommand.Connection = insertConn;
						insertCommand.CommandType = CommandType.Text;
						// id is left out of the column list so SQLite assigns it, and the trailing
						// SELECT last_insert_rowid() returns that key as the scalar result.
						insertCommand.CommandText =	"INSERT INTO [talent_tree] ([id_talenttree],[literal],[num_ranks],[rank_initial],[req_level],[req_talents],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
						// A field flagged null is written as NULL. Reloading such a row therefore
						// shows it as null.
						insertCommand.Parameters.Add(IsNull(Fields.Id_talenttree) ? 
							new SqliteParameter("@val1",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Int64) {Value = _id_talenttree});
						insertCommand.Parameters.Add(IsNull(Fields.Literal) ? 
							new SqliteParameter("@val2",DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2",DbType.String) {Value = _literal});
						insertCommand.Parameters.Add(IsNull(Fields.Num_ranks) ? 
							new SqliteParameter("@val3",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Int64) {Value = _num_ranks});
						insertCommand.Parameters.Add(IsNull(Fields.Rank_initial) ? 
							new SqliteParameter("@val4",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Int64) {Value = _rank_initial});
						insertCommand.Parameters.Add(IsNull(Fields.Req_level) ? 
							new SqliteParameter("@val5",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5",DbType.Int64) {Value = _req_level});
						insertCommand.Parameters.Add(IsNull(Fields.Req_talents) ? 
							new SqliteParameter("@val6",DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val6",DbType.String) {Value = _req_talents});
						insertCommand.Parameters.Add(IsNull(Fields.Type) ? 
							new SqliteParameter("@val7",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7",DbType.Int64) {Value = _type});					
					
              			object pk = insertCommand.ExecuteScalar();
              		
						// The new key replaces both _id and _oldPrimaryKeyValue, so a later Save
						// updates this row.
						_id = (long)pk;					
              			this._oldPrimaryKeyValue = this._id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot is read back through a new DAO.Talent_tree, so it holds
							// what the database actually stored.
							_concurrencyArray = GetSerializedObject(new DAO.Talent_tree(_id));
						}
					}
					catch (Exception errorException)
					{
							// Messages containing "is full" go to
							// SqliteDatabase.HandleDiskFullException instead of being wrapped. If
							// the failure came before the flags above were set, the record stays
							// dirty and unsaved, so another Save retries the INSERT.
							if(errorException.Message.Contains("is full"))
							{
								SqliteDatabase.HandleDiskFullException((SqliteException)errorException);
							}
							else
							{
								throw new Exception("SQL: "+ insertCommand.CommandText, errorException);
							}
					}
				}
			}
			else
			{
				SqliteConnection updateConn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = updateConn;
					cmd.CommandType = CommandType.Text;
					// The WHERE clause binds @val8 to the old key, so the row is found by the id
					// it had when loaded.
					cmd.CommandText = "UPDATE [talent_tree] SET [id_talenttree]=@val1,[literal]=@val2,[num_ranks]=@val3,[rank_initial]=@val4,[req_level]=@val5,[req_talents]=@val6,[type]=@val7 WHERE id=@val8";

					cmd.Parameters.Add(IsNull(Fields.Id_talenttree) ? 
						new SqliteParameter("@val1",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Int64) {Value = _id_talenttree});
					cmd.Parameters.Add(IsNull(Fields.Literal) ? 
						new SqliteParameter("@val2",DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val2",DbType.String) {Value = _literal});
					cmd.Parameters.Add(IsNull(Fields.Num_ranks) ? 
						new SqliteParameter("@val3",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Int64) {Value = _num_ranks});
					cmd.Parameters.Add(IsNull(Fields.Rank_initial) ? 
						new SqliteParameter("@val4",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Int64) {Value = _rank_initial});
					cmd.Parameters.Add(IsNull(Fields.Req_level) ? 
						new SqliteParameter("@val5",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5",DbType.Int64) {Value = _req_level});
					cmd.Parameters.Add(IsNull(Fields.Req_talents) ? 
						new SqliteParameter("@val6",DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val6",DbType.String) {Value = _req_talents});
					cmd.Parameters.Add(IsNull(Fields.Type) ? 
						new SqliteParameter("@val7",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7",DbType.Int64) {Value = _type});				
						
					cmd.Parameters.AddWithValue("@val8",_oldPrimaryKeyValue);
					// Checked before executing and outside the try, so OutOfSyncException reaches
					// the caller unwrapped and the record stays dirty.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new DAO.OutOfSyncException("talent_tree: Row is out of sync with database! Changes not written to database!");
					}
						
					try
					{
						// If no row is affected, for example because the row was deleted
						// elsewhere, nothing here detects it.
						cmd.ExecuteNonQuery();
						this._oldPrimaryKeyValue = this._id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Talent_tree(_id));
						}
					}
					catch (Exception errorException)
					{
              			// Same disk-full handling as the insert path.
              			if(errorException.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)errorException);
						}
						else
						{
							throw new Exception("SQL: "+ cmd.CommandText, errorException);
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns all rows as a DataTable rather than as records; the rows have the shape that the
		/// DataRow constructors read.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [talent_tree]");
		}
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int i = 0;
			int j = 1;
			var sqlLiteParamNames = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					// The quoted form is replaced first; otherwise the bare replacement would
					// leave quotes around @valN and turn it into a string literal.
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					sqlLiteParamNames.Add("@val" + j, (string)param);
					j++;
				}
				else
				{
					// A null argument is not a string, so it reaches param.ToString() and throws
					// NullReferenceException.
					sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				i++;
			}

			// The method is static, so it fetches the connection string directly; the shared
			// connection is not disposed here, only the command.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (var keyValuePair in sqlLiteParamNames)
				{
					cmd.Parameters.AddWithValue(keyValuePair.Key, keyValuePair.Value);
				}
				try
				{
					using(var da = new SqliteDataAdapter())
					{
						using(DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch(Exception errorException)
				{
					throw new Exception("SQL: "+ cmd.CommandText,errorException);
				}
			}
			// Reached when Fill added no table to the DataSet.
			return null;
		}


		/// <summary>
		/// The fields are concatenated in a fixed order with no separators, so two snapshots are
		/// equal only if every field is equal. Each long takes 8 bytes; each string takes a length
		/// prefix plus its UTF-8 bytes, so "abc" takes 4 bytes. With both strings null, the
		/// snapshot is 6 * 8 + 2 = 50 bytes.
		/// </summary>
		private byte[] GetSerializedObject(Talent_tree cls)
		{
			byte[] retval;
			var Id = ObjectToByteArray(cls.Id);
			var Type = ObjectToByteArray(cls.Type);
			var Literal = ObjectToByteArray(cls.Literal);
			var Num_ranks = ObjectToByteArray(cls.Num_ranks);
			var Req_talents = ObjectToByteArray(cls.Req_talents);
			var Id_talenttree = ObjectToByteArray(cls.Id_talenttree);
			var Req_level = ObjectToByteArray(cls.Req_level);
			var Rank_initial = ObjectToByteArray(cls.Rank_initial);
			retval = new byte[	Id.Length + Type.Length + Literal.Length + Num_ranks.Length + 
				Req_talents.Length + Id_talenttree.Length + Req_level.Length + Rank_initial.Length];
			// Each copy starts where the previous field ended, so each offset is the sum of all
			// the earlier lengths.
			Array.Copy(Id, 0, retval, 0, Id.Length);
			Array.Copy(Type, 0, retval, Id.Length, Type.Length);
			Array.Copy(Literal, 0, retval, Id.Length + Type.Length, Literal.Length);
			Array.Copy(Num_ranks, 0, retval, Id.Length + Type.Length + Literal.Length, 
				Num_ranks.Length);
			Array.Copy(Req_talents, 0, retval, Id.Length + Type.Length + Literal.Length + Num_ranks.Length, 	
				Req_talents.Length);
			Array.Copy(Id_talenttree, 0, retval, Id.Length + Type.Length + Literal.Length + Num_ranks.Length + Req_talents.Length, 	
				Id_talenttree.Length);
			Array.Copy(Req_level, 0, retval, Id.Length + Type.Length + Literal.Length + Num_ranks.Length + Req_talents.Length + 
				Id_talenttree.Length, Req_level.Length);
			Array.Copy(Rank_initial, 0, retval, Id.Length + Type.Length + Literal.Length + Num_ranks.Length + Req_talents.Length + 
				Id_talenttree.Length + Req_level.Length, Rank_initial.Length);
			return retval;	
		}

		/// <summary>
		/// Reloads the row by Id through a new DAO.Talent_tree and compares its snapshot byte by
		/// byte with _concurrencyArray. Here comparisonObjectBA holds the stored snapshot and
		/// objectBA holds the fresh one.
		/// </summary>
		protected bool IsDataEqual()
		{
			Talent_tree comparisonObject = new DAO.Talent_tree(Id);	
			byte[] comparisonObjectBA = _concurrencyArray;
			byte[] objectBA = GetSerializedObject(comparisonObject);
			// Different lengths, for example after a string grew, settle the answer without a
			// scan.
			if (comparisonObjectBA.Length != objectBA.Length )
			{
				return false;
			}
			for (int i = 0; i < comparisonObjectBA.Length; i++)
			{
				if(comparisonObjectBA[i] !=	objectBA[i])
				{
					return false;
				}
			}
			return true;
		}

		private byte[] ObjectToByteArray(Object obj)
		{
			// Null, as a string loaded from NULL holds, is written as an empty string, a one-byte
			// length prefix, so null and "" give the same snapshot.
			if(obj == null)
				obj = string.Empty;
			
			using (var ms = new MemoryStream())
			using (var bw = new BinaryWriter(ms, Encoding.UTF8))
			{
				// Only long takes the fixed-width path; every other value is written as its
				// ToString() text, and the callers pass only long and string values.
				if (obj is long)
					bw.Write((long)obj);
				else
					bw.Write(obj.ToString());
				bw.Flush();
				return ms.ToArray();
			}
		}
		#endregion
	}
	#endregion
}
