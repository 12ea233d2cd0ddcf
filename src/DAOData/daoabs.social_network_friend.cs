using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;
using System.Data.Common;

namespace DAOData
{
    /// <summary>
    /// Abstract base class. Provides a mechanism to let data in a table in the database 
    /// get represented by a corresponding Data Access Object (DAO).
    /// </summary>
    [Serializable]
    public abstract class Social_network_friend
    {
        #region Members

        // Private members to hold class state.
        /// <summary>
        /// Current value of Id.
        /// </summary>
        private System.Int64 _id;

        /// <summary>
        /// Current value of Youtuber_id.
        /// </summary>
        private System.Int64 _youtuber_id;

        /// <summary>
        /// Current value of Id_savegame.
        /// </summary>
        private System.Int64 _id_savegame;

        /// <summary>
        /// Client connection string to use the database that is also used to retrieve the data.
        /// </summary>
        private readonly string _connectionString;

        #endregion Members

        /// <summary>
        /// Client connection string (used to retrieve from).
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        protected bool _isUpdate;
        private bool _isDirty;
        private bool _isReadOnly;
        private byte[] _concurrencyArray;

        /// <summary>
        /// Use this enumerator to specify concurrency. 
        /// Strict: Check that the database row is unchanged before applying updates.
        /// Ignore: Overwrite database row without checks.
        /// </summary>
        private readonly DAO.Social_network_friend.ConcurrencyOptions _concurrency;

        #region LifeflowConstants
        /// <summary>
        /// Constants that are needed in order to perform lifeflow persistance.
        /// </summary>
        protected const string LayerGenTableName = "social_network_friend";
        protected const string LayerGenTableNameDelimited = "[social_network_friend]";
        private const string LayerGenFieldNames = "[id_savegame],[youtuber_id]";		
        private const string LayerGenValueNames = "@val1,@val2";
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Easy access dictionary for databasevalues that are null.
        /// </summary>
        private readonly Dictionary<DAO.Social_network_friend.Fields,bool> _nullDictionary;

        /// <summary>
        /// Internal access dictionary, used if column names differ from the
        /// proper logical name of the property.
        /// </summary>
        private readonly Dictionary<DAO.Social_network_friend.Fields,string> _internalNameDictionary;

        /// <summary>
        /// Used in order to update the correct row if the primary key is updated.
        /// </summary> 
        private long _oldPrimaryKeyValue;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor which creates a new empty entry.
        /// </summary>
        protected Social_network_friend()
        {						
			_concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};

            // _id is still 0 here. The first Save inserts, and the key is taken from
            // last_insert_rowid.
            _oldPrimaryKeyValue = _id;
        }

        protected Social_network_friend(System.Int64 id)
        {						
			_concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        protected Social_network_friend(System.Int64 id, List<DAO.Social_network_friend.Fields> fields)
        {						
			_concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means a partial load, so the object is made read-only.
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};


            Get(id,fields);
            _oldPrimaryKeyValue = _id;
        }


        protected Social_network_friend(DataRow dr)
        {						
			_concurrency = DAO.Social_network_friend.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        protected Social_network_friend(DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {						
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};

            _oldPrimaryKeyValue = _id;
        }

        protected Social_network_friend(System.Int64 id, DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {						
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        protected Social_network_friend(System.Int64 id, List<DAO.Social_network_friend.Fields> fields, DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {						
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};


            Get(id,fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Social_network_friend(DataRow dr, DAO.Social_network_friend.ConcurrencyOptions concurrency)
        {						
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Social_network_friend.Fields,bool>()
			{ { DAO.Social_network_friend.Fields.Id,true},
			  { DAO.Social_network_friend.Fields.Youtuber_id,true},
			  { DAO.Social_network_friend.Fields.Id_savegame,true}
			};
			_internalNameDictionary = new Dictionary<DAO.Social_network_friend.Fields,string>()
			{ { DAO.Social_network_friend.Fields.Id,LayerGenPrimaryKey},
			  { DAO.Social_network_friend.Fields.Youtuber_id,"youtuber_id"},
			  { DAO.Social_network_friend.Fields.Id_savegame,"id_savegame"}
			};

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion Construction

        #region Properties
		/// <summary>
		/// The Id property represents the pysical column database column that has the 
		/// name Id.
		/// </summary>
		public virtual System.Int64 Id
		{
			get { return _id; }
			// The setter is protected because the id is assigned from the database. A new key
			// comes only from INSERT.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// The Youtuber_id property represents the pysical column database column that has the 
		/// name Youtuber_id.
		/// </summary>
		public virtual System.Int64 Youtuber_id
		{
			get { return _youtuber_id; }
			set
			{
				_youtuber_id = value;
				_isDirty = true;
				UnsetNull(DAO.Social_network_friend.Fields.Youtuber_id);
			}
		}

		/// <summary>
		/// The Id_savegame property represents the pysical column database column that has the 
		/// name Id_savegame.
		/// </summary>
		public virtual System.Int64 Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Social_network_friend.Fields.Id_savegame);
			}
		}
        #endregion Properties

        #region Database Persistance
		protected void Fill(DataRow dr)
		{
			// Check if column exists, and get data if it's not DBNull.  
    		if (HasField(_internalNameDictionary[DAO.Social_network_friend.Fields.Id], dr))
    		{
				if (dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id]] != DBNull.Value)
				{
					// These assignments go through the property setters and mark the object dirty.
					// The DataRow constructors clear _isDirty after Fill for that reason.
					Id = (System.Int64) dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id]];
					UnsetNull(DAO.Social_network_friend.Fields.Id);
				}
    			else
				    SetNull(DAO.Social_network_friend.Fields.Id);				
			}
			else
			{
				// A missing column marks the object read-only, because Save would otherwise
				// overwrite that column with NULL.
				_isReadOnly = true;
				SetNull(DAO.Social_network_friend.Fields.Id);				
            }
			// Check if column exists, and get data if it's not DBNull.  
    		if (HasField(_internalNameDictionary[DAO.Social_network_friend.Fields.Youtuber_id], dr))
    		{
				if (dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Youtuber_id]] != DBNull.Value)
				{
					Youtuber_id = (System.Int64) dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Youtuber_id]];
					UnsetNull(DAO.Social_network_friend.Fields.Youtuber_id);
				}
    			else
				    SetNull(DAO.Social_network_friend.Fields.Youtuber_id);				
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network_friend.Fields.Youtuber_id);				
            }
			// Check if column exists, and get data if it's not DBNull.  
    		if (HasField(_internalNameDictionary[DAO.Social_network_friend.Fields.Id_savegame], dr))
    		{
				if (dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id_savegame]] != DBNull.Value)
				{
					Id_savegame = (System.Int64) dr[_internalNameDictionary[DAO.Social_network_friend.Fields.Id_savegame]];
					UnsetNull(DAO.Social_network_friend.Fields.Id_savegame);
				}
    			else
				    SetNull(DAO.Social_network_friend.Fields.Id_savegame);				
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Social_network_friend.Fields.Id_savegame);				
            }
			
			// With Strict concurrency, this snapshot is what a later Save compares against the
			// database.
			if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}	

		#region Utility Functions		
		/* Reflection could also be used here, if performance isn't an issue. */
		protected bool HasField(String fieldName, SqliteDataReader reader) 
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
		#endregion Utility
		
		/// <summary>
		/// Read all fields from database table.
		/// </summary>
        protected void Get(System.Int64 id, List<DAO.Social_network_friend.Fields> fields)
        {
			// [id] is always selected first so the primary key is read even for a partial load.
			// For example, fields [Youtuber_id] and id 7 give "SELECT [id],[youtuber_id] FROM
			// [social_network_friend] WHERE id=7". Passing Id in the list would select the column
			// twice.
			string SQL = "SELECT [id],";
	    
		    // A null or empty list loads every column, and the object then stays writable.
		    if (fields == null || fields.Count == 0)
			{
				SQL = "SELECT *";
			}
			else
			{
                foreach (DAO.Social_network_friend.Fields field in fields)
			    {
			        SQL += "[" + _internalNameDictionary[field] + "],";
			    }
                SQL = SQL.TrimEnd(',');
			} 

			SQL = SQL + " FROM [social_network_friend] WHERE id=" + id;
			
			SqliteConnection con = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
					cmd.CommandText = SQL;			
				
				cmd.Connection = con ;
				try 
				{
				    using (SqliteDataReader reader = cmd.ExecuteReader()) 
				    {
                         
						// The not-found exception is raised inside the try, so callers receive it
						// wrapped in an Exception carrying the SQL text.
						if (!reader.HasRows)
						{
						   throw new DAO.RowNotFoundException("social_network_friend: Could not find row with id of " + id);
						}

					    while (reader.Read())
					    { 				    
								// The id column is read without a DBNull check. This relies on
								// every query made here selecting [id].
								Id = (System.Int64) reader[LayerGenPrimaryKey];
								UnsetNull(DAO.Social_network_friend.Fields.Id);
							
		                                    
                            
							// A column that is absent from the result or is DBNull is recorded as
							// null, not as 0.
							if (!HasField("youtuber_id",reader) || reader.IsDBNull(reader.GetOrdinal("youtuber_id")))															
				                SetNull(DAO.Social_network_friend.Fields.Youtuber_id);							
							else
							{
								Youtuber_id = (System.Int64) reader["youtuber_id"];
								UnsetNull(DAO.Social_network_friend.Fields.Youtuber_id);
							}
		                                    
                            
							if (!HasField("id_savegame",reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))															
				                SetNull(DAO.Social_network_friend.Fields.Id_savegame);							
							else
							{
								Id_savegame = (System.Int64) reader["id_savegame"];
								UnsetNull(DAO.Social_network_friend.Fields.Id_savegame);
							}
					    }
					    _isDirty = false;
					    
					    // The snapshot is taken after all fields are read, so it reflects the row
					    // as stored.
					    if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
					    {
						    _concurrencyArray = GetSerializedObject(this);
					    }
				    }
				}				
                catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
     
		}
		
		private void Get(System.Int64 id)
		{
			Get(id, null);
        }

		void UnsetNull(DAO.Social_network_friend.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Use this method if you want a database field to be NULL.
		/// </summary>
		/// <param name="field">The name of the field which should get a NULL value.</param>
		public void SetNull(DAO.Social_network_friend.Fields field)
		{
			// Setting a field to null marks the object dirty, so a Save writes NULL for that column.
			_isDirty = true;
			_nullDictionary[field] = true;
		}		

		/// <summary>
		/// Check if a field is intentionally NULL, or (if the field was
		/// not fetched from the database) it is not set.
		/// </summary>
		/// <param name="field">The name of the field to check.</param>
		/// <returns>True if field is null (or wasn't fetched from the database), 
		/// false otherwise.</returns>
		public bool IsNull(DAO.Social_network_friend.Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Returns the object to it's default state (equal to the default constructor).
		/// </summary>
		private void ResetToDefault()
		{
			// Only the null flags are reset. The field values and _id stay as they were, and
			// _oldPrimaryKeyValue follows _id.
			_nullDictionary[DAO.Social_network_friend.Fields.Youtuber_id] = true;
			_nullDictionary[DAO.Social_network_friend.Fields.Id_savegame] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the object from database, and resets the object to default values.
		/// </summary>
		public void Delete()
		{
			string SQL = "DELETE FROM [social_network_friend] WHERE [id]=" + _id;
			
			SqliteConnection con = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = con;		
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = SQL;			
				
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						throw new Exception("SQL: " + cmd.CommandText, ex);
					}
			}

			// _isUpdate is cleared, so a later Save of this object issues an INSERT and gets a new
			// id.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Save object to database. If there is no primary key set,
		/// an INSERT is performed, otherwise an UPDATE.
		/// </summary>		
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Save object to database. This method is only used by special occations
		/// where partial data objects are retrieved (objects that are marked as "read-only").
		/// </summary>		
		/// <param name="forceSave">If true, save will execute even if object is in read-only state.
		/// The developer is responsible of adressing the read-only record when flag is true.</param>
		public void Save(bool forceSave)
		{
			// A clean object never touches the database. A new object whose properties were never
			// set is not inserted at all.
			if (!_isDirty)
			{
				return;
			}
		
			// Objects built from a partial field list, or from a DataRow missing a column, refuse
			// to save. Otherwise they would write NULL into the columns that were never loaded.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("social_network_friend is in a read-only state because only partial fields have been loaded!");                            
			} 
			
			if (!_isUpdate)
			{
	
				SqliteConnection con = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{		
						cmd.Connection = con; 		
						cmd.CommandType = CommandType.Text;
						// The second statement returns the new rowid as an Int64, which becomes
						// _id. After that, later saves go down the UPDATE path.
						cmd.CommandText = "INSERT INTO [social_network_friend] ([id_savegame],[youtuber_id]) VALUES (@val1,@val2); SELECT last_insert_rowid();";
						
						
							// A field still flagged null is stored as NULL. For example, setting
							// only Youtuber_id = 12 inserts id_savegame = NULL and youtuber_id = 12.
							cmd.Parameters.Add((IsNull(DAO.Social_network_friend.Fields.Id_savegame) ? new SqliteParameter("@val1",DbType.Int64){Value= DBNull.Value} : new SqliteParameter("@val1",DbType.Int64){Value=_id_savegame}));
						
							cmd.Parameters.Add((IsNull(DAO.Social_network_friend.Fields.Youtuber_id) ? new SqliteParameter("@val2",DbType.Int64){Value= DBNull.Value} : new SqliteParameter("@val2",DbType.Int64){Value=_youtuber_id}));
						
							Object newId = cmd.ExecuteScalar();
							_id = (Int64) newId;		 
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;
							
							if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
							    {
							        _concurrencyArray = GetSerializedObject(new DAO.Social_network_friend(_id));
							    }
							
					}
					catch (Exception ex)
					{
						// On a disk-full error the exception is handed to the handler and not
						// rethrown. _isDirty and _isUpdate keep their old values, so a later Save
						// retries the same statement.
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
			else
			{				
				SqliteConnection con = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = con ;				
					cmd.CommandType = CommandType.Text;
					// In UPDATE, a field marked null is written as SQL NULL, exactly as in INSERT.
					cmd.CommandText = "UPDATE [social_network_friend] SET [id_savegame]=@val1,[youtuber_id]=@val2 WHERE id=@val3";
					
						cmd.Parameters.Add((IsNull(DAO.Social_network_friend.Fields.Id_savegame) ? new SqliteParameter("@val1",DbType.Int64){Value= DBNull.Value} : new SqliteParameter("@val1",DbType.Int64){Value=_id_savegame}));									  
						cmd.Parameters.Add((IsNull(DAO.Social_network_friend.Fields.Youtuber_id) ? new SqliteParameter("@val2",DbType.Int64){Value= DBNull.Value} : new SqliteParameter("@val2",DbType.Int64){Value=_youtuber_id}));									  
					// The WHERE clause uses the key as it was loaded, not the current _id. This
					// way a changed primary key still targets the original row.
					cmd.Parameters.AddWithValue("@val3", _oldPrimaryKeyValue);

					// The concurrency check runs before ExecuteNonQuery. An out-of-sync row
					// therefore throws without writing anything, and the object stays dirty.
					if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
					{
						if (!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("social_network_friend: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Social_network_friend.ConcurrencyOptions.Ignore)
						{
						    _concurrencyArray = GetSerializedObject(new DAO.Social_network_friend(_id));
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
		#endregion
		
		#region Dao functions

		/// <summary>
		/// Gets a DataTable with the content of the table.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [social_network_friend]");					    
		}
 
		/// <summary>
		/// Gets a DataTable when given a certain SQL-query. Use {} for variables, could be 
		/// something like GetBysql("Select * from dictionary where id = '{0}'",Id), or 
		/// similar. String arguments are passed as SQL parameters, other arguments are
		/// substituted as they are.
		/// Use this style of method call in order to prevent SQL injection.
		/// </summary>		
		internal static DataTable GetBySqlStatement(string sql, params object [] sqlParams)
		{
			int i=0;
			int counter = 1;
			Dictionary<string,string> tempDictionary = new Dictionary<string,string>();
			foreach (Object param in sqlParams)
			{

				if (param is String)
				{
					// Parameterized sql.
					sql = sql.Replace("'{" + i + "}'", "@val" + counter);
					sql = sql.Replace("{" + i + "}", "@val" + counter);
					// The counter advances only for strings, so @val numbers can differ from the
					// placeholder indexes. Two identical placeholders share one parameter.
					tempDictionary.Add("@val" + counter, (String)param);
					counter++;
				}
				else
				{
					// Substitued sql.
					sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				i++;				
			}

			SqliteConnection con = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = con;		
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;			

				foreach (KeyValuePair<String,String> pair in tempDictionary)
				{
					cmd.Parameters.AddWithValue(pair.Key,pair.Value);
				}			
				
				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							// Returns null when the query yields no table. Callers check for null
							// before loading.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}				
                catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			return null;
		}
		#endregion Dao Functions
	
        #region Concurrency methods
		/// <summary>
		/// Return a binary serialized representation of an object. This is used
		/// because we can't know in advance what members an object has.
		/// </summary>
        private byte[] GetSerializedObject(Social_network_friend cls)
		{
			// Each Int64 becomes 8 bytes, so the snapshot is always 24 bytes laid out as Id,
			// Youtuber_id, Id_savegame. Two snapshots match only if all three values match.
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] youtuber_id = ObjectToByteArray(cls.Youtuber_id);
			byte[] id_savegame = ObjectToByteArray(cls.Id_savegame);
			byte[] serializedClass = new byte[id.Length + youtuber_id.Length + id_savegame.Length];
									
			System.Array.Copy(id,0,serializedClass,0,id.Length);
			System.Array.Copy(youtuber_id,0,serializedClass,id.Length,youtuber_id.Length);
			System.Array.Copy(id_savegame,0,serializedClass,id.Length + youtuber_id.Length,id_savegame.Length);
						
			return serializedClass;
		}
		
		/// <summary>
		/// Checks if the dao object is equal with what resides in the database.
		/// </summary> 
		protected bool IsDataEqual()
		{
			// We don't have to consider the case when the row is removed from the database, since 
			// "blank" objects are instantiated instead, and then we have a value in the database.
			// However, when you look closer on Get, then you see that if no rows are returned from the db,
			// then an exception is thrown.
			DAO.Social_network_friend dao = new DAO.Social_network_friend(this.Id);

			// check if the db serialized object is equal to the serialized object we possess.
			byte[] databaseSerialized = _concurrencyArray;
			// Reloads the row by Id through a separate DAO and compares its 24-byte snapshot with
			// the one taken at load time. A deleted row makes the reload throw, so Save fails with
			// an exception rather than returning false.
			byte[] objectSerialized  = GetSerializedObject(dao);

			// Check if the arrays differ, in that case return false.
			if (databaseSerialized.Length != objectSerialized.Length)
			{
				return false;
			}

			for (int i=0; i < databaseSerialized.Length; i++)
			{				
				if (databaseSerialized[i] != objectSerialized[i])
				{					
				    return false;
				}
			}
			
			return true;
		}
						
		/// <summary>
		/// Convert an object to a byte array.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
	    {
	        // This branch never runs for the three fields, because each boxed Int64 passed in is
	        // non-null.
	        if(obj == null)
	            return new byte[0];
	        
	        // BitConverter uses the machine's byte order. Snapshots are only compared within the
	        // same process, so the order does not matter here.
	        return BitConverter.GetBytes(Convert.ToInt64(obj));
	    }
        #endregion 
    }
}
