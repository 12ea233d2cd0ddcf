/*
 * Maps one row of the SQLite decoration_item table onto an object and writes changes back. The
 * constructors either load a row by id through Get, possibly limited to a list of columns, or copy
 * one from a DataRow through Fill. Property setters then mark the object dirty and clear that
 * field's null flag. Save picks INSERT or UPDATE from _isUpdate, Delete removes the row by id, and
 * the static GetAll and GetBySqlStatement return whole DataTables. When concurrency is not Ignore,
 * a byte snapshot taken after each load or save is compared with a fresh copy of the row before an
 * UPDATE is allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
	using Fields = DAO.Decoration_item.Fields;
	using ConcurrencyOptions = DAO.Decoration_item.ConcurrencyOptions;

	/// <summary>
	/// This object represents the properties and methods of a decoration_item.
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class Decoration_item
	{
		/// <summary>
		/// Backing values for the columns. A field whose null flag is set keeps its old value here,
		/// but Save sends NULL for it.
		/// </summary>
		private long _id;
		private float _price;
		private long _level;
		private long _reward_motivation;
		private long _reward_social;
		private long _num_house;
		private string _image_path;
		private long _buy_location;
		private string _prefab;
		private long _season;

		/// <summary>
		/// This is private utility variable used to check whether the dataset is in sync
		/// with the database.
		/// </summary>
		private bool _isDirty;
        
	    /// <summary>
	    /// Instance initializers run before any constructor body, so this value is already set when
	    /// each constructor copies it into _connectionString.
	    /// </summary>
	    private readonly String ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// This variable stores the connection string value.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// True when the object stands for a row that already exists, so Save issues UPDATE. False
		/// makes Save INSERT and take the new id from last_insert_rowid.
		/// </summary>
		protected bool _isUpdate;

	    /// <summary>
	    /// This variable is used to indicate if the data is in read-only mode.
	    /// </summary>
	    private bool _isReadOnly = false;

		/// <summary>
		/// Snapshot built by GetSerializedObject after a load or save. IsDataEqual compares it with
		/// the row as it is now read back.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;

		/// <summary>
		/// The bracketed table name is the one pasted into the SELECT, DELETE and GetAll SQL.
		/// </summary>
		protected const string LayerGenTableName = "decoration_item";
		protected const string LayerGenTableNameDelimited = "[decoration_item]";
		private const string LayerGenFieldNames = "[buy_location],[image_path],[level],[num_house],[prefab],[price],[reward_motivation],[reward_social],[season]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9";
		/// <summary>
		/// Column read from the reader in Get to fill Id. It is always present because Get selects
		/// either "*" or a list that starts with [id].
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// One flag per Fields value: true means the column is treated as NULL. Every flag starts
		/// true, so a field never assigned is written as NULL.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name, for use in Fill and in the partial SELECT
		/// list built by Get.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE WHERE clause. After a load or save it is brought in line with
		/// _id.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#region Constructors
	  
		/// <summary>
		/// New, unsaved object: nothing is read, and _isUpdate is false, so the first Save inserts.
		/// </summary>
		protected Decoration_item()
		{
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
			// _id still holds its default of 0 here, so the stored old key is 0 until a save or
			// load replaces it.
			_oldPrimaryKeyValue = _id;
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
		}

		/// <summary>
		/// Loads the row with this id through Get, which throws if the row is missing. The result
		/// can be saved back because it is not read-only.
		/// </summary>
		protected Decoration_item(long id) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
			// Get must run before the old key is taken, because _id is only set once the row has
			// been read.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns. A non-empty list makes the object read-only, so Save
		/// throws unless forceSave is passed.
		/// </summary>
		protected Decoration_item(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
            Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a DataRow, for example one row of a table from GetAll. Fill sets
		/// _isReadOnly if any column is missing from the row.
		/// </summary>
		protected Decoration_item(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
            // Fill assigns through the property setters, which mark the object dirty, so _isDirty
            // is cleared afterwards to show it matches the source row.
            Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as the parameterless constructor, but the chosen concurrency mode decides whether
		/// loads and saves take snapshots and whether UPDATE is checked.
		/// </summary>
		protected Decoration_item(ConcurrencyOptions concurrency)
		{
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
			_oldPrimaryKeyValue = _id;
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
		}

		/// <summary>
		/// Loads by id like the single-id constructor. Because the concurrency option is set first,
		/// Get already builds the snapshot when the option is not Ignore.
		/// </summary>
		protected Decoration_item(long id, ConcurrencyOptions concurrency) 
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency option. The read-only rule is the same as in the
		/// constructor without the option.
		/// </summary>
		protected Decoration_item(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
            Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow load with a concurrency option. Fill takes the snapshot at its end when the
		/// option is not Ignore.
		/// </summary>
		protected Decoration_item(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
		    _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Price, true},
				{Fields.Level, true},
				{Fields.Reward_motivation, true},
				{Fields.Reward_social, true},
				{Fields.Num_house, true},
				{Fields.Image_path, true},
				{Fields.Buy_location, true},
				{Fields.Prefab, true},
				{Fields.Season, true}
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, "id"},
				{Fields.Price, "price"},
				{Fields.Level, "level"},
				{Fields.Reward_motivation, "reward_motivation"},
				{Fields.Reward_social, "reward_social"},
				{Fields.Num_house, "num_house"},
				{Fields.Image_path, "image_path"},
				{Fields.Buy_location, "buy_location"},
				{Fields.Prefab, "prefab"},
				{Fields.Season, "season"}
			};
            Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// The setter is protected, so only loading code changes the key. Unlike the other setters,
		/// it leaves the null flag alone, and callers clear it themselves.
		/// </summary>
		public virtual long Id
		{
			get{return _id;} 
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		} 

		/// <summary>
		/// Every assignment marks the object dirty and clears the null flag, even when the value is
		/// unchanged, so Save will write it.
		/// </summary>
		public virtual float Price
		{
			get{return _price;} 
			set
			{
				_price = value;
				_isDirty = true; 
				UnsetNull(Fields.Price);
			}
		} 

		public virtual long Level
		{
			get{return _level;} 
			set
			{
				_level = value;
				_isDirty = true; 
				UnsetNull(Fields.Level);
			}
		} 

		public virtual long Reward_motivation
		{
			get{return _reward_motivation;} 
			set
			{
				_reward_motivation = value;
				_isDirty = true; 
				UnsetNull(Fields.Reward_motivation);
			}
		} 

		public virtual long Reward_social
		{
			get{return _reward_social;} 
			set
			{
				_reward_social = value;
				_isDirty = true; 
				UnsetNull(Fields.Reward_social);
			}
		} 

		public virtual long Num_house
		{
			get{return _num_house;} 
			set
			{
				_num_house = value;
				_isDirty = true; 
				UnsetNull(Fields.Num_house);
			}
		} 

		/// <summary>
		/// Assigning null sets the null flag rather than clearing it, so the column is saved as
		/// NULL. Any other string clears the flag.
		/// </summary>
		public virtual string Image_path
		{
			get{return _image_path;} 
			set
			{
				_image_path = value;
				_isDirty = true; 
				if (value == null)
				{
					SetNull(Fields.Image_path);
				}
				else
				{
					UnsetNull(Fields.Image_path);
				}
			}
		} 

		public virtual long Buy_location
		{
			get{return _buy_location;} 
			set
			{
				_buy_location = value;
				_isDirty = true; 
				UnsetNull(Fields.Buy_location);
			}
		} 

		/// <summary>
		/// Same null handling as Image_path: null marks the column NULL, and any other value
		/// unmarks it.
		/// </summary>
		public virtual string Prefab
		{
			get{return _prefab;} 
			set
			{
				_prefab = value;
				_isDirty = true; 
				if (value == null)
				{
					SetNull(Fields.Prefab);
				}
				else
				{
					UnsetNull(Fields.Prefab);
				}
			}
		} 

		public virtual long Season
		{
			get{return _season;} 
			set
			{
				_season = value;
				_isDirty = true; 
				UnsetNull(Fields.Season);
			}
		} 


		#endregion
		#region Public Methods


		/// <summary>
		/// Copies each column from the row in turn. A present DBNull sets the null flag. A present
		/// value goes through the setter and clears the flag. A column absent from the row is
		/// marked null and makes the object read-only, so it cannot be saved over data that was
		/// never loaded.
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
					// An unboxing cast needs the boxed value to be exactly Int64. Price is instead
					// passed through Convert.ToSingle, which accepts any numeric type.
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			} 
			if (HasField(_internalNameDictionary[Fields.Price], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Price]] == System.DBNull.Value) 
				{
					SetNull(Fields.Price);
				}
				else 
				{
					Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			} 
			if (HasField(_internalNameDictionary[Fields.Level], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Level]] == System.DBNull.Value) 
				{
					SetNull(Fields.Level);
				}
				else 
				{
					Level = (long) dr[_internalNameDictionary[Fields.Level]];
					UnsetNull(Fields.Level);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Level);
			} 
			if (HasField(_internalNameDictionary[Fields.Reward_motivation], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Reward_motivation]] == System.DBNull.Value) 
				{
					SetNull(Fields.Reward_motivation);
				}
				else 
				{
					Reward_motivation = (long) dr[_internalNameDictionary[Fields.Reward_motivation]];
					UnsetNull(Fields.Reward_motivation);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_motivation);
			} 
			if (HasField(_internalNameDictionary[Fields.Reward_social], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Reward_social]] == System.DBNull.Value) 
				{
					SetNull(Fields.Reward_social);
				}
				else 
				{
					Reward_social = (long) dr[_internalNameDictionary[Fields.Reward_social]];
					UnsetNull(Fields.Reward_social);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Reward_social);
			} 
			if (HasField(_internalNameDictionary[Fields.Num_house], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Num_house]] == System.DBNull.Value) 
				{
					SetNull(Fields.Num_house);
				}
				else 
				{
					Num_house = (long) dr[_internalNameDictionary[Fields.Num_house]];
					UnsetNull(Fields.Num_house);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Num_house);
			} 
			if (HasField(_internalNameDictionary[Fields.Image_path], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Image_path]] == System.DBNull.Value) 
				{
					SetNull(Fields.Image_path);
				}
				else 
				{
					Image_path = (String) dr[_internalNameDictionary[Fields.Image_path]];
					UnsetNull(Fields.Image_path);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Image_path);
			} 
			if (HasField(_internalNameDictionary[Fields.Buy_location], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Buy_location]] == System.DBNull.Value) 
				{
					SetNull(Fields.Buy_location);
				}
				else 
				{
					Buy_location = (long) dr[_internalNameDictionary[Fields.Buy_location]];
					UnsetNull(Fields.Buy_location);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Buy_location);
			} 
			if (HasField(_internalNameDictionary[Fields.Prefab], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Prefab]] == System.DBNull.Value) 
				{
					SetNull(Fields.Prefab);
				}
				else 
				{
					Prefab = (String) dr[_internalNameDictionary[Fields.Prefab]];
					UnsetNull(Fields.Prefab);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Prefab);
			} 
			if (HasField(_internalNameDictionary[Fields.Season], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Season]] == System.DBNull.Value) 
				{
					SetNull(Fields.Season);
				}
				else 
				{
					Season = (long) dr[_internalNameDictionary[Fields.Season]];
					UnsetNull(Fields.Season);
				} 
			}
			else 
			{
				_isReadOnly = true;
				SetNull(Fields.Season);
			} 
			// The snapshot is taken after every column is set, so it reflects the loaded values.
			if (_concurrency != ConcurrencyOptions.Ignore) { _concurrencyArray = GetSerializedObject(this); }
		}

		/// <summary>
		/// This method is an internal utility method used to determine if a sqlite reader has a particular field.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader) 
		{
			// Scans the reader's column names by exact, case-sensitive string match. Returns false
			// when the reader has no columns.
			int len = reader.FieldCount;
			for(int i = 0; i < len; i++) 
			{
				if(reader.GetName(i) == fieldName) 
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method is an internal utility method used to determine if a datarow has a particular field.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row) 
		{
			// DataColumnCollection.Contains compares names without regard to case, unlike the
			// reader overload.
			return row.Table.Columns.Contains(fieldName);
		}


		/// <summary>
		/// This method retrieves the information from the datasource and fills the class.
		/// </summary>
		protected void Get(long id, List<Fields> fields) 
		{
			// Builds the column list. With fields [Price, Level] it becomes "[id],[price],[level]"
			// once the trailing comma is trimmed, so the SQL reads SELECT [id],[price],[level]
			// FROM [decoration_item] WHERE id=5 for id 5. A null or empty list selects "*".
			string sqlString = "[id],";
			// Setup the sql select command
			if (fields == null || fields.Count == 0)
			{
				sqlString = "*";
			}
			else
			{
				foreach(var thisField in fields)
				{
					sqlString += "[" + _internalNameDictionary[thisField] + "],";
				}
				sqlString = sqlString.TrimEnd(new [] {','});
			}
		
			// The id is a long, so the concatenated text is always a plain integer.
			string sql = "SELECT " + sqlString + " FROM " + LayerGenTableNameDelimited + " WHERE id"+"="+id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				
				try 
				{
					// Execute the command
					using (SqliteDataReader reader = cmd.ExecuteReader()) 
					{
						// The RowNotFoundException is thrown inside the try, so callers receive it
						// as the inner exception of the "SQL: ..." Exception raised by the catch.
						if (!reader.HasRows) 
						{
							throw new DAO.RowNotFoundException("decoration_item: Could not find row with id of " + id);
						} 
					
						// Returned single row with information, now fill the object
						while (reader.Read()) 
						{
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// A column left out of a partial SELECT is marked null, just like one
							// that holds NULL in the database.
							if (!HasField("price",reader) || reader.IsDBNull(reader.GetOrdinal("price"))) 
							{
								SetNull(Fields.Price);
							}
							else 
							{
								Price = Convert.ToSingle(reader["price"]);
								UnsetNull(Fields.Price);
							}
							if (!HasField("level",reader) || reader.IsDBNull(reader.GetOrdinal("level"))) 
							{
								SetNull(Fields.Level);
							}
							else 
							{
								Level = (long) reader["level"];
								UnsetNull(Fields.Level);
							}
							if (!HasField("reward_motivation",reader) || reader.IsDBNull(reader.GetOrdinal("reward_motivation"))) 
							{
								SetNull(Fields.Reward_motivation);
							}
							else 
							{
								Reward_motivation = (long) reader["reward_motivation"];
								UnsetNull(Fields.Reward_motivation);
							}
							if (!HasField("reward_social",reader) || reader.IsDBNull(reader.GetOrdinal("reward_social"))) 
							{
								SetNull(Fields.Reward_social);
							}
							else 
							{
								Reward_social = (long) reader["reward_social"];
								UnsetNull(Fields.Reward_social);
							}
							if (!HasField("num_house",reader) || reader.IsDBNull(reader.GetOrdinal("num_house"))) 
							{
								SetNull(Fields.Num_house);
							}
							else 
							{
								Num_house = (long) reader["num_house"];
								UnsetNull(Fields.Num_house);
							}
							if (!HasField("image_path",reader) || reader.IsDBNull(reader.GetOrdinal("image_path"))) 
							{
								SetNull(Fields.Image_path);
							}
							else 
							{
								Image_path = (string) reader["image_path"];
								UnsetNull(Fields.Image_path);
							}
							if (!HasField("buy_location",reader) || reader.IsDBNull(reader.GetOrdinal("buy_location"))) 
							{
								SetNull(Fields.Buy_location);
							}
							else 
							{
								Buy_location = (long) reader["buy_location"];
								UnsetNull(Fields.Buy_location);
							}
							if (!HasField("prefab",reader) || reader.IsDBNull(reader.GetOrdinal("prefab"))) 
							{
								SetNull(Fields.Prefab);
							}
							else 
							{
								Prefab = (string) reader["prefab"];
								UnsetNull(Fields.Prefab);
							}
							if (!HasField("season",reader) || reader.IsDBNull(reader.GetOrdinal("season"))) 
							{
								SetNull(Fields.Season);
							}
							else 
							{
								Season = (long) reader["season"];
								UnsetNull(Fields.Season);
							}
						} 
						// The setters called above marked the object dirty, so the flag is cleared
						// once loading is complete.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) { _concurrencyArray = GetSerializedObject(this); }
					} 
				} 
				catch (Exception e) 
				{
					// Any failure, including a failed cast, is wrapped with the SQL text for
					// diagnosis.
					throw new Exception("SQL: " + cmd.CommandText.ToString(), e);
				} 
			} 
		} 

		/// <summary>
		/// Loads every column, because a null field list makes the SELECT use "*".
		/// </summary>
		private void Get(long id) 
		{
			Get(id, null);
		} 

		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Public, so callers can clear a value. The field keeps its old value, but Save writes
		/// NULL in its place.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Marking dirty lets a Save that follows write the NULL even when no other field
			// changed.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Marks every column except id as null and re-syncs the old key. Delete uses it after the
		/// row is removed.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Level] = true;
			_nullDictionary[Fields.Reward_motivation] = true;
			_nullDictionary[Fields.Reward_social] = true;
			_nullDictionary[Fields.Num_house] = true;
			_nullDictionary[Fields.Image_path] = true;
			_nullDictionary[Fields.Buy_location] = true;
			_nullDictionary[Fields.Prefab] = true;
			_nullDictionary[Fields.Season] = true;
			_oldPrimaryKeyValue = _id;
		}
        
		/// <summary>
		/// This Method deletes the current row from the underlying datasource.
		/// </summary>
		public void Delete() 
		{
			// _id is a long, so the WHERE clause holds only an integer literal.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE "+"[id]"+"="+_id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try 
				{
					cmd.ExecuteNonQuery();
				} 
				catch (Exception e) 
				{
					throw new Exception("SQL: " + cmd.CommandText.ToString(), e);
				} 
			} 

			// After deletion _isUpdate is false, so a later Save inserts a new row with a new id,
			// but only after some setter marks the object dirty again.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		} 

		/// <summary>
		/// This method saves the current row to the underlying datasource.  If the row did not previously exist, a new
		/// row is added to the table and the members are automatically updated.
		/// </summary>
		public void Save() 
		{
			// Plain Save keeps the read-only check in force.
			Save(false);
		}
        
		/// <summary>
		/// This method saves the current row to the underlying datasource.  If the row did not previously exist, a new
		/// row is added to the table and the members are automatically updated.
		/// </summary>
		/// <param name="forceSave">This boolean determines whether or not a save is executed if no data members are dirty.</param>
		public void Save(bool forceSave) 
		{
			// Returns without touching the database whenever nothing is dirty, whatever forceSave
			// is.
			if (_isDirty == false)
			{ 
				return; 
			}

	        // forceSave only bypasses the read-only check. When it does, the columns that were not
	        // loaded are written as NULL.
	        if (_isReadOnly && !forceSave)
	        {
	            throw new DAO.ReadOnlyException(
	                "decoration_item is in a read-only state because only partial fields have been loaded!");
	        }

	        if (_isUpdate == false) 
			{
				// This is a new row that must be inserted
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        
                        cmd.CommandType = CommandType.Text;
                        // The trailing SELECT last_insert_rowid() makes ExecuteScalar return the
                        // rowid assigned to the inserted row.
                        cmd.CommandText =
                            "INSERT INTO [decoration_item] ([buy_location],[image_path],[level],[num_house],[prefab],[price],[reward_motivation],[reward_social],[season]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9); SELECT last_insert_rowid();";
                        // Null fields are written as SQL NULL, so a reload returns them as null.
                        cmd.Parameters.Add(IsNull(Fields.Buy_location)
                            ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val1", DbType.Int64) {Value = _buy_location});
                        cmd.Parameters.Add(IsNull(Fields.Image_path)
                            ? new SqliteParameter("@val2", DbType.String) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val2", DbType.String) {Value = _image_path});
                        cmd.Parameters.Add(IsNull(Fields.Level)
                            ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val3", DbType.Int64) {Value = _level});
                        cmd.Parameters.Add(IsNull(Fields.Num_house)
                            ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val4", DbType.Int64) {Value = _num_house});
                        cmd.Parameters.Add(IsNull(Fields.Prefab)
                            ? new SqliteParameter("@val5", DbType.String) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val5", DbType.String) {Value = _prefab});
                        cmd.Parameters.Add(IsNull(Fields.Price)
                            ? new SqliteParameter("@val6", DbType.Single) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val6", DbType.Single) {Value = _price});
                        cmd.Parameters.Add(IsNull(Fields.Reward_motivation)
                            ? new SqliteParameter("@val7", DbType.Int64) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val7", DbType.Int64) {Value = _reward_motivation});
                        cmd.Parameters.Add(IsNull(Fields.Reward_social)
                            ? new SqliteParameter("@val8", DbType.Int64) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val8", DbType.Int64) {Value = _reward_social});
                        cmd.Parameters.Add(IsNull(Fields.Season)
                            ? new SqliteParameter("@val9", DbType.Int64) {Value = System.DBNull.Value}
                            : new SqliteParameter("@val9", DbType.Int64) {Value = _season});

                            // The scalar is unboxed straight to long, so it must come back as
                            // Int64.
                            object objID = cmd.ExecuteScalar();
                            _id = (long) objID;

                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is taken from a freshly constructed object for the new
                            // id, not from this one, so it reflects the row as stored.
                            _concurrencyArray = GetSerializedObject(new DAO.Decoration_item(_id));
                        }
                    }
                    catch (Exception e)
                    {
                        // A disk-full error is detected by its message text and passed to
                        // HandleDiskFullException instead of being rethrown. The object then stays
                        // dirty with _isUpdate still false. Mono.Data.Sqlite raises it as its
                        // SqliteException.
                        if (e.Message.Contains("is full"))
                        {
                            // The cast succeeds only if the exception really is a SqliteException.
                            // This catch handles every exception the try block raises.
                            SqliteDatabase.HandleDiskFullException((SqliteException) e);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, e);
                        }
                    }
                }
                
			}
			else
			{
				// This is an existing row that must be updated
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			    using (SqliteCommand cmd = new SqliteCommand())
			    {
			        cmd.Connection = conn;
			        
			        cmd.CommandType = CommandType.Text;
			        // Every column is written, null ones as NULL, and the row is matched on the
			        // old key rather than the current _id.
			        cmd.CommandText =
			            "UPDATE [decoration_item] SET [buy_location]=@val1,[image_path]=@val2,[level]=@val3,[num_house]=@val4,[prefab]=@val5,[price]=@val6,[reward_motivation]=@val7,[reward_social]=@val8,[season]=@val9 WHERE id" +
			            "=@val10";
			        cmd.Parameters.Add(IsNull(Fields.Buy_location)
			            ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val1", DbType.Int64) {Value = _buy_location});
			        cmd.Parameters.Add(IsNull(Fields.Image_path)
			            ? new SqliteParameter("@val2", DbType.String) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val2", DbType.String) {Value = _image_path});
			        cmd.Parameters.Add(IsNull(Fields.Level)
			            ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val3", DbType.Int64) {Value = _level});
			        cmd.Parameters.Add(IsNull(Fields.Num_house)
			            ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val4", DbType.Int64) {Value = _num_house});
			        cmd.Parameters.Add(IsNull(Fields.Prefab)
			            ? new SqliteParameter("@val5", DbType.String) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val5", DbType.String) {Value = _prefab});
			        cmd.Parameters.Add(IsNull(Fields.Price)
			            ? new SqliteParameter("@val6", DbType.Single) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val6", DbType.Single) {Value = _price});
			        cmd.Parameters.Add(IsNull(Fields.Reward_motivation)
			            ? new SqliteParameter("@val7", DbType.Int64) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val7", DbType.Int64) {Value = _reward_motivation});
			        cmd.Parameters.Add(IsNull(Fields.Reward_social)
			            ? new SqliteParameter("@val8", DbType.Int64) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val8", DbType.Int64) {Value = _reward_social});
			        cmd.Parameters.Add(IsNull(Fields.Season)
			            ? new SqliteParameter("@val9", DbType.Int64) {Value = System.DBNull.Value}
			            : new SqliteParameter("@val9", DbType.Int64) {Value = _season});
			        cmd.Parameters.AddWithValue("@val10", _oldPrimaryKeyValue);

			        // The sync check runs before the try block, so OutOfSyncException reaches the
			        // caller unwrapped and nothing is written.
			        if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
			        {
			            throw new DAO.OutOfSyncException(
			                "decoration_item: Row is out of sync with database! Changes not written to database!");
			        }
			        try
			        {
			            cmd.ExecuteNonQuery();
			            _oldPrimaryKeyValue = _id;
			            _isUpdate = true;
			            _isDirty = false;

			            if (_concurrency != ConcurrencyOptions.Ignore)
			            {
			                // The snapshot is rebuilt from the row as now stored, so the next
			                // UPDATE is compared against this save.
			                _concurrencyArray = GetSerializedObject(new DAO.Decoration_item(_id));
			            }
			        }
			        catch (Exception e)
			        {
			            // Handled the same way as in the insert branch: a disk-full failure goes
			            // to HandleDiskFullException and the object stays dirty.
			            if (e.Message.Contains("is full"))
			            {
			                SqliteDatabase.HandleDiskFullException((SqliteException) e);
			            }
			            else
			            {
			                throw new Exception("SQL: " + cmd.CommandText, e);
			            }
			        }
			    }
			}
		}
        
		/// <summary>
		/// This method retrieves all rows in the database table.
		/// </summary>
		/// <returns>DataTable</returns>
	    internal static DataTable GetAll() 
		{
			// Returns every column of every row, one DataRow each, which suits the DataRow
			// constructors and Fill.
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
		}

		/// <summary>
		/// This method retrieves information from the datasource.  The query is passed in parameterized form.
		/// </summary>
		/// <param name="sql">A string containing the SQL you want executed.  Be sure and use {0} for your parameters.</param>
		/// <param name="sqlParams">The parameters for the query.  There must be one parameter for every {0} type value in the query.</param>
		/// <returns>DataTable</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) 
		{
			// count follows the {n} placeholder index of each argument. start numbers only the
			// string arguments, which become @val parameters.
			int count = 0;
			int start = 1;
			Dictionary<string,string> queryParams = new Dictionary<string, string>();
			foreach(object o in sqlParams)
			{
				if (o is string) 
				{
					// The quoted form '{n}' is replaced first, so the quotes are dropped around
					// the parameter name. For "WHERE prefab='{0}' AND level={1}" with ("Rug", 3),
					// this gives "WHERE prefab=@val1 AND level=3" with @val1 bound to "Rug".
					sql = sql.Replace("'{"+count+"}'", "@val"+start);
					sql = sql.Replace("{"+count+"}", "@val"+start);
					queryParams.Add("@val"+start, (string) o);
					start++;
				}
				else 
				{
					// Non-string arguments are pasted into the SQL as text. IFormattable values
					// use the invariant culture, so 2.5f appears as "2.5" whatever the locale.
					sql = sql.Replace("{"+count+"}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
				}
				count++;
			}

			// The method is static, so it reads the connection string directly rather than through
			// an instance field.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand dcmd = new SqliteCommand())
			{
				dcmd.Connection = conn;
				dcmd.CommandType = CommandType.Text;
				dcmd.CommandText = sql;

				foreach(KeyValuePair<string,string> x in queryParams)
				{
					dcmd.Parameters.AddWithValue(x.Key, x.Value);

				}
				try 
				{
					// Execute the command
					using (var adapter = new SqliteDataAdapter())
					{
						using (var ds = new DataSet())
						{
							adapter.SelectCommand = dcmd;
							// Fill runs the SELECT, and only the first result table is returned.
							adapter.Fill(ds);
							if (ds.Tables.Count > 0) 
							{
								return ds.Tables[0];
							} 
						}
					}
				} 
				catch (Exception e) 
				{
					throw new Exception("SQL: " + dcmd.CommandText.ToString(), e);
				} 
			} 
			// Reached only when the query yields no result table.
			return null;
		} 

		/// <summary>
		/// This method retrieves the byte[] returned from a database object so that we can determine whether or not the
		/// data has changed.
		/// </summary>
		private byte[] GetSerializedObject(Decoration_item cls)
		{
			// Concatenates the fields in a fixed order into one array. Seven long fields at 8
			// bytes each plus the 4-byte price give 60 bytes, and each string adds a 4-byte length
			// prefix plus its UTF-8 bytes. With image_path "a.png" and prefab "Rug", that is 60 +
			// 9 + 7 = 76 bytes. Null flags are not included.
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] price = ObjectToByteArray(cls.Price);
			byte[] level = ObjectToByteArray(cls.Level);
			byte[] reward_motivation = ObjectToByteArray(cls.Reward_motivation);
			byte[] reward_social = ObjectToByteArray(cls.Reward_social);
			byte[] num_house = ObjectToByteArray(cls.Num_house);
			// Null strings are serialized as empty, so null and empty cannot be told apart in the
			// snapshot.
			byte[] image_path = ObjectToByteArray(cls.Image_path ?? string.Empty);
			byte[] buy_location = ObjectToByteArray(cls.Buy_location);
			byte[] prefab = ObjectToByteArray(cls.Prefab ?? string.Empty);
			byte[] season = ObjectToByteArray(cls.Season);

			byte[] retVal = new byte[id.Length + price.Length + level.Length + reward_motivation.Length + reward_social.Length + num_house.Length + image_path.Length + buy_location.Length + prefab.Length + season.Length];

			// Each offset is the sum of the lengths of the pieces before it, so the pieces lie end
			// to end without gaps.
			Array.Copy(id, 0, retVal, 0, id.Length);
			Array.Copy(price, 0, retVal, id.Length, price.Length);
			Array.Copy(level, 0, retVal, id.Length + price.Length, level.Length);
			Array.Copy(reward_motivation, 0, retVal, id.Length + price.Length + level.Length, reward_motivation.Length);
			Array.Copy(reward_social, 0, retVal, id.Length + price.Length + level.Length + reward_motivation.Length, reward_social.Length);
			Array.Copy(num_house, 0, retVal, id.Length + price.Length + level.Length + reward_motivation.Length + reward_social.Length, num_house.Length);
			Array.Copy(image_path, 0, retVal, id.Length + price.Length + level.Length + reward_motivation.Length + reward_social.Length + num_house.Length, image_path.Length);
			Array.Copy(buy_location, 0, retVal, id.Length + price.Length + level.Length + reward_motivation.Length + reward_social.Length + num_house.Length + image_path.Length, buy_location.Length);
			Array.Copy(prefab, 0, retVal, id.Length + price.Length + level.Length + reward_motivation.Length + reward_social.Length + num_house.Length + image_path.Length + buy_location.Length, prefab.Length);
			Array.Copy(season, 0, retVal, id.Length + price.Length + level.Length + reward_motivation.Length + reward_social.Length + num_house.Length + image_path.Length + buy_location.Length + prefab.Length, season.Length);

			return retVal;
		}

		protected bool IsDataEqual()
		{
			// Builds a DAO.Decoration_item for the current Id and serializes it, so the comparison
			// is against the row as it is now read back.
			DAO.Decoration_item cmp = new DAO.Decoration_item(Id);

			byte[] origArray = _concurrencyArray;
			byte[] curArray = GetSerializedObject(cmp);
			
			// A length mismatch, for example from a string that changed length, settles the result
			// without a byte scan.
			if (origArray.Length != curArray.Length)
			{ 
				return false; 
			}
			
			// Any single differing byte means the stored row no longer matches the snapshot.
			for (int i = 0; i < origArray.Length; i++)
			{
				if (origArray[i] != curArray[i]) 
				{ 
					return false; 
				}
			}

			return true;
		}

		private byte[] ObjectToByteArray(object obj) 
		{ 
			// Returns an empty array for null. Callers here pass string.Empty for null strings
			// instead.
			if(obj == null) 
			{
				return new byte[0];
			}
			// Types are checked in this order: long gives 8 bytes, float gives 4, and anything
			// else is serialized through ToString.
			if (obj is long)
			{
				return BitConverter.GetBytes((long) obj);
			}
			if (obj is float)
			{
				return BitConverter.GetBytes((float) obj);
			}
			// Length-prefixed UTF-8 keeps strings apart: "ab" becomes 4 length bytes followed by 2
			// text bytes, 6 bytes in all.
			byte[] text = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
			byte[] retVal = new byte[4 + text.Length];
			Array.Copy(BitConverter.GetBytes(text.Length), 0, retVal, 0, 4);
			Array.Copy(text, 0, retVal, 4, text.Length);
			return retVal;
		} 
		
		#endregion
	} 	
} 
