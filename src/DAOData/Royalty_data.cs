/*
 * Maps rows of the royalty_data SQLite table onto an abstract record with id, id_icon, name, price
 * and views. It loads one row by id (all columns or a chosen set) or copies one from a DataRow,
 * then tracks which fields are NULL and whether anything changed since the load. Save writes
 * changes back as an INSERT or an UPDATE, Delete removes the row, and static helpers return whole
 * result sets as a DataTable. Each constructor builds the two field dictionaries before calling
 * Get or Fill, because both methods write into them. When concurrency is not Ignore, a byte
 * snapshot taken after each load or save is compared with a fresh read of the row before an update
 * is allowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Royalty_data.Fields;
using ConcurrencyOptions = DAO.Royalty_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Serializable, abstract base for the royalty_data record; the concurrency code re-reads rows
    /// by constructing DAO.Royalty_data from an id.
    /// </summary>
    [Serializable]
    public abstract class Royalty_data
    {
    #region Private Members
    /// <summary>
    /// Primary key; set by Get or Fill through the protected Id setter, or from last_insert_rowid()
    /// after an insert.
    /// </summary>
    private long _id;
    private long _id_icon;
    private String _name;
    private long _price;
    private long _views;
    /// <summary>
    /// Set by every property setter and by SetNull; Save returns at once while it is false.
    /// </summary>
    private bool _isDirty = false;
    /// <summary>
    /// Copied from ConnectionString in every constructor and used by the instance methods Get,
    /// Delete and Save; the static GetBySqlStatement asks Universal itself.
    /// </summary>
    private readonly String _connectionString;
        /// <summary>
        /// Field initializers run before constructor bodies, so this is already set when each
        /// constructor copies it.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// True makes Save run UPDATE and false makes it run INSERT; loading sets it, and Delete
        /// clears it so a later Save inserts a new row.
        /// </summary>
        protected bool _isUpdate = false;
    /// <summary>
    /// Set when only chosen columns were loaded or a DataRow lacked a column; Save then throws
    /// unless forceSave is passed.
    /// </summary>
    private bool _isReadOnly = false;
    /// <summary>
    /// Byte snapshot from GetSerializedObject, taken only when concurrency is not Ignore;
    /// IsDataEqual compares a fresh read against it.
    /// </summary>
    private byte[] _concurrencyArray;
    private readonly DAO.Royalty_data.ConcurrencyOptions _concurrency;
    /// <summary>
    /// Key used in the WHERE clause of UPDATE; refreshed after each load, insert and update.
    /// </summary>
    private long _oldPrimaryKeyValue;
    #endregion

    #region Layer Generation Strings
    /* If you are seeing errors at run-time because of the declaration of
    /* these strings, just remove or comment out this region! */
    protected const String LayerGenTableName = "royalty_data";
    protected const String LayerGenTableNameDelimited = "[royalty_data]";
    /// <summary>
    /// Column list and placeholder list in matching order; Save spells out the same lists inline in
    /// its SQL.
    /// </summary>
    private const String LayerGenFieldNames = "[id_icon],[name],[price],[views]";    
    private const String LayerGenValueNames = "@val1,@val2,@val3,@val4";      
    /// <summary>
    /// Name of the key column; Get also reads the reader column of this name and casts it to long.
    /// </summary>
    protected const String LayerGenPrimaryKey = "id";
      
    /// <summary>
    /// Per field, true means Save sends NULL instead of the backing value; every entry starts true,
    /// so a new object inserts NULL for any field never assigned.
    /// </summary>
    private readonly Dictionary<DAO.Royalty_data.Fields, bool> _nullDictionary;

    /// <summary>
    /// Maps each Fields value to its column name; Fill uses it to look up DataRow columns and Get
    /// uses it to build a column list.
    /// </summary>
    private readonly Dictionary<DAO.Royalty_data.Fields, String> _internalNameDictionary;
    #endregion

    #region  Constructors
    // New - Do not populate
    protected Royalty_data() 
    {
      // Ignore means no snapshot is taken and Save skips the out-of-sync check.
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the instantiation of
      /* the dictionary, just remove or comment out this region! */
      _nullDictionary = new Dictionary<Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };

      _internalNameDictionary = new Dictionary<Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      // _id is still 0 here, so a new object has old key 0 until an insert replaces it.
      _oldPrimaryKeyValue = _id;        
    }
    
    // Existing object - Populate all the fields
    protected Royalty_data(long id)
    {
      _concurrency = ConcurrencyOptions.Ignore;
      // Marks an existing row so Save issues UPDATE.
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the instantiation of
      /* the dictionary, just remove or comment out this region! */
      _nullDictionary = new Dictionary<Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };

      _internalNameDictionary = new Dictionary<Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      // Loads every column; a missing id throws RowNotFoundException inside Get, which its catch
      // rethrows wrapped in a plain Exception carrying the SQL text.
      Get(id);

      // Taken after the load so the UPDATE targets the row that was read.
      _oldPrimaryKeyValue = _id;
    }
    
    // Existing object - Only populate the given fields
    protected Royalty_data(long id, List<DAO.Royalty_data.Fields> fields)
    {
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isDirty = false;
      // A non-empty list makes the object read-only, because Save writes all four columns and
      // unloaded ones would be sent as NULL; a null or empty list loads everything and stays
      // writable.
      _isReadOnly = fields != null && fields.Count > 0;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the 
      instantiation of the dictionary, just remove or comment
      /* out this region! */
      _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };
      _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      // Selects only the listed columns plus id; unselected fields stay flagged NULL.
      Get(id, fields);
      _oldPrimaryKeyValue = _id;            
    }   
    
    // Relationship object - DataRow from GetBy DataTable or Basic GetAll
    protected Royalty_data(DataRow dr)
    {
      // _isDirty is left unset here because Fill goes through the setters and the flag is cleared
      // after it.
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isReadOnly = false;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the instantiation of
      /* the dictionary, just remove or comment out this region! */
      _nullDictionary = new Dictionary<Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };

      _internalNameDictionary = new Dictionary<Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      // Fill may set _isReadOnly when the row's table lacks any of the five columns.
      Fill(dr);
      // The setters inside Fill marked the object dirty; a freshly copied row has no unsaved
      // changes.
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }
    
    // New - Do not populate
    protected Royalty_data(ConcurrencyOptions concurrency)
    {
      // Any option other than Ignore turns on snapshots and the update check.
      _concurrency = concurrency;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the instantiation of
      /* the dictionary, just remove or comment out this region! */
      _nullDictionary = new Dictionary<Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };

      _internalNameDictionary = new Dictionary<Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      _oldPrimaryKeyValue = _id;        
    }
    
    // Existing object - Populate all the fields
    protected Royalty_data(long id, ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      // Same as the id-only constructor, but with a snapshot taken by Get when concurrency is on.
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the instantiation of
      /* the dictionary, just remove or comment out this region! */
      _nullDictionary = new Dictionary<Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };

      _internalNameDictionary = new Dictionary<Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      Get(id);

      _oldPrimaryKeyValue = _id;
    }
    
    // Existing object - Only populate the given fields
    protected Royalty_data(long id, List<DAO.Royalty_data.Fields> fields, ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      // Same read-only rule as the constructor without concurrency.
      _isReadOnly = fields != null && fields.Count > 0;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the 
      instantiation of the dictionary, just remove or comment
      /* out this region! */
      _nullDictionary = new Dictionary<DAO.Royalty_data.Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };
      _internalNameDictionary = new Dictionary<DAO.Royalty_data.Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      Get(id, fields);
      _oldPrimaryKeyValue = _id;
    }      

    // Relationship object - DataRow from GetBy DataTable or Basic GetAll
    protected Royalty_data(DataRow dr, ConcurrencyOptions concurrency)
    {
      // DataRow copy with the given concurrency; Fill takes the snapshot when it is not Ignore.
      _concurrency = concurrency;
      _isUpdate = true;
      _isReadOnly = false;

      _connectionString = ConnectionString;

      #region Layer Generation Strings
      /* If you are seeing errors at run-time because of the instantiation of
      /* the dictionary, just remove or comment out this region! */
      _nullDictionary = new Dictionary<Fields, bool> 
      {
        {Fields.Id, true},
        {Fields.Id_icon, true},
        {Fields.Name, true},
        {Fields.Price, true},
        {Fields.Views, true}
      };

      _internalNameDictionary = new Dictionary<Fields, String> 
      {
        {DAO.Royalty_data.Fields.Id, LayerGenPrimaryKey },
        {DAO.Royalty_data.Fields.Id_icon, "id_icon" },
        {DAO.Royalty_data.Fields.Name, "name" },
        {DAO.Royalty_data.Fields.Price, "price" },
        {DAO.Royalty_data.Fields.Views, "views"}
      };
      #endregion

      Fill(dr);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }
    #endregion
          
    #region Public Properties

    /// <summary>
    /// The setter is protected and only marks the object dirty; Get and Fill clear the NULL flag
    /// themselves after assigning.
    /// </summary>
    public virtual long Id
    {
      get { return _id; }
      protected set { _id = value; _isDirty = true; }
    }
    /// <summary>
    /// Any assignment, including 0, clears the NULL flag; only SetNull makes the column NULL again.
    /// </summary>
    public virtual long Id_icon
    {
      get { return _id_icon; }
      set 
      {
         _id_icon = value; 
         _isDirty = true;         
         UnsetNull(Fields.Id_icon);
      }
    }
    
    /// <summary>
    /// Assigning null flags the column NULL; any other string, including an empty one, clears the
    /// flag.
    /// </summary>
    public virtual String Name
    {
      get { return _name; }
      set 
      {
         _name = value; 
         _isDirty = true;         
         if (value == null) 
         {
         SetNull(Fields.Name);
         }
         else
         {
         UnsetNull(Fields.Name);
         }
      }
    }
    
    /// <summary>
    /// Like Id_icon, any assignment makes Price non-NULL.
    /// </summary>
    public virtual long Price
    {
      get { return _price; }
      set 
      {
         _price = value; 
         _isDirty = true;         
         UnsetNull(Fields.Price);
      }
    }
    
    /// <summary>
    /// Like Id_icon, any assignment makes Views non-NULL.
    /// </summary>
    public virtual long Views
    {
      get { return _views; }
      set 
      {
         _views = value; 
         _isDirty = true;         
         UnsetNull(Fields.Views);
      }
    }
    
    #endregion
    
    #region Public Methods
    /// <summary>
    /// Copies each of the five columns from the row: a DBNull value flags the field NULL, any other
    /// value is cast and assigned through its setter, and a missing column flags NULL and makes the
    /// object read-only. For example, a row from "SELECT id, name" lacks id_icon, price and views,
    /// so those three become NULL and Save will refuse without forceSave. The (long) casts need the
    /// column to hold Int64 values.
    /// </summary>
    protected void Fill(DataRow dr)
    {
      if (this.HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Id],dr))
      {
        if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id]] == System.DBNull.Value)
        {
          this.SetNull(DAO.Royalty_data.Fields.Id);
        }
        else
        {
          Id = (long)dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id]];
          this.UnsetNull(DAO.Royalty_data.Fields.Id);
        }
      }
      else 
      {
        _isReadOnly = true;
        this.SetNull(DAO.Royalty_data.Fields.Id);
      }
      if (this.HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Id_icon],dr))
      {
        if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id_icon]] == System.DBNull.Value)
        {
          this.SetNull(DAO.Royalty_data.Fields.Id_icon);
        }
        else
        {
          Id_icon = (long)dr[_internalNameDictionary[DAO.Royalty_data.Fields.Id_icon]];
          this.UnsetNull(DAO.Royalty_data.Fields.Id_icon);
        }
      }
      else 
      {
        _isReadOnly = true;
        this.SetNull(DAO.Royalty_data.Fields.Id_icon);
      }
      if (this.HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Name],dr))
      {
        if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Name]] == System.DBNull.Value)
        {
          this.SetNull(DAO.Royalty_data.Fields.Name);
        }
        else
        {
          Name = (String)dr[_internalNameDictionary[DAO.Royalty_data.Fields.Name]];
          this.UnsetNull(DAO.Royalty_data.Fields.Name);
        }
      }
      else 
      {
        _isReadOnly = true;
        this.SetNull(DAO.Royalty_data.Fields.Name);
      }
      if (this.HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Price],dr))
      {
        if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Price]] == System.DBNull.Value)
        {
          this.SetNull(DAO.Royalty_data.Fields.Price);
        }
        else
        {
          Price = (long)dr[_internalNameDictionary[DAO.Royalty_data.Fields.Price]];
          this.UnsetNull(DAO.Royalty_data.Fields.Price);
        }
      }
      else 
      {
        _isReadOnly = true;
        this.SetNull(DAO.Royalty_data.Fields.Price);
      }
      if (this.HasField(_internalNameDictionary[DAO.Royalty_data.Fields.Views],dr))
      {
        if (dr[_internalNameDictionary[DAO.Royalty_data.Fields.Views]] == System.DBNull.Value)
        {
          this.SetNull(DAO.Royalty_data.Fields.Views);
        }
        else
        {
          Views = (long)dr[_internalNameDictionary[DAO.Royalty_data.Fields.Views]];
          this.UnsetNull(DAO.Royalty_data.Fields.Views);
        }
      }
      else 
      {
        _isReadOnly = true;
        this.SetNull(DAO.Royalty_data.Fields.Views);
      }
      // Snapshot comes after all five fields are set, so it reflects the copied row.
      if (_concurrency != ConcurrencyOptions.Ignore)
      {         _concurrencyArray = GetSerializedObject(this);
      }
    }

    /// <summary>
    /// Check to see if a given field exists in the SqliteDataReader.
    /// </summary>
    /// <param name="fieldName">The field name to check for</param>
    /// <param name="reader">The SqliteDataReader to check for fieldName</param>
    /// <returns>A boolean indicating the given field exists in the given reader.</returns>
    protected bool HasField(String fieldName, SqliteDataReader reader)
    {
      // Linear scan over the reader's columns with exact, case-sensitive string comparison.
      for (int i = 0; i < reader.FieldCount; i++)
      {
        if (reader.GetName(i) == fieldName)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Checks the row's owning table, so it answers for the whole result set rather than for one
    /// row's values.
    /// </summary>
    protected bool HasField(String fieldName, DataRow row)
    {
      return row.Table.Columns.Contains(fieldName);
    }

    /// <summary>
    /// Loads one row by key into this object. It selects all columns or a chosen set, flags absent
    /// or DBNull columns as NULL, and clears _isDirty afterwards. It takes a snapshot when
    /// concurrency is on.
    /// </summary>
    protected void Get(long id, List<DAO.Royalty_data.Fields> fields)
    {
      String columnNames;
      // A null or empty list selects all columns.
      if (fields == null || fields.Count == 0)
      {
        columnNames = "*";
      }
      else
      {
        // id is always selected first so the key can be read back; for fields [Name, Price] the
        // list becomes "[id],[name],[price]", and Fields.Id in the list adds a second [id].
        columnNames = "[id],";
        foreach (var field in fields) 
        {
          columnNames = columnNames + "[" + _internalNameDictionary[field] + "],";
        }
        columnNames = columnNames.TrimEnd(',');
      }

      // id is a long, so the concatenation inserts only digits and an optional minus sign.
      String LayerCodeGenSqlString = "SELECT " + columnNames + " FROM [royalty_data] WHERE id=" + id;

      // The shared connection is not disposed here; only the command and the reader are.
      SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
      using (SqliteCommand LayerCodeGenSqlCommand = new SqliteCommand())
      {
        LayerCodeGenSqlCommand.CommandType = CommandType.Text;
        LayerCodeGenSqlCommand.CommandText = LayerCodeGenSqlString;
        LayerCodeGenSqlCommand.Connection = sqlConnection;
        try
        {
          using (SqliteDataReader myDataReader = LayerCodeGenSqlCommand.ExecuteReader())
          {
            // An empty result throws; the catch below wraps it with the SQL text.
            if (!myDataReader.HasRows)
            {
              throw new DAO.RowNotFoundException("royalty_data: Could not find row with id of " + id);
            }
            // If several rows matched, each would overwrite the fields and the last one read would
            // remain.
            while (myDataReader.Read())
            {
              Id = (long)myDataReader[LayerGenPrimaryKey];
              UnsetNull(DAO.Royalty_data.Fields.Id);
              // The HasField test short-circuits so GetOrdinal is never asked for a column that
              // was not selected; unselected columns are flagged NULL.
              if (!this.HasField("id_icon", myDataReader)        || myDataReader.IsDBNull(myDataReader.GetOrdinal("id_icon")))
              {
                 SetNull(DAO.Royalty_data.Fields.Id_icon);
              }
              else
              {
                Id_icon = (long)myDataReader["id_icon"];
                UnsetNull(DAO.Royalty_data.Fields.Id_icon);
              }
              if (!this.HasField("name", myDataReader)        || myDataReader.IsDBNull(myDataReader.GetOrdinal("name")))
              {
                 SetNull(DAO.Royalty_data.Fields.Name);
              }
              else
              {
                Name = (String)myDataReader["name"];
                UnsetNull(DAO.Royalty_data.Fields.Name);
              }
              if (!this.HasField("price", myDataReader)        || myDataReader.IsDBNull(myDataReader.GetOrdinal("price")))
              {
                 SetNull(DAO.Royalty_data.Fields.Price);
              }
              else
              {
                Price = (long)myDataReader["price"];
                UnsetNull(DAO.Royalty_data.Fields.Price);
              }
              if (!this.HasField("views", myDataReader)        || myDataReader.IsDBNull(myDataReader.GetOrdinal("views")))
              {
                 SetNull(DAO.Royalty_data.Fields.Views);
              }
              else
              {
                Views = (long)myDataReader["views"];
                UnsetNull(DAO.Royalty_data.Fields.Views);
              }              
            }
            // The setters used during the load set the flag, so it is cleared here.
            _isDirty = false;
            if (_concurrency != ConcurrencyOptions.Ignore)
            {             _concurrencyArray = GetSerializedObject(this);
            }  
          }
        }
        catch (Exception ex)
        {
          // Every failure, including RowNotFoundException, is rethrown as a plain Exception with
          // the SQL as its message and the original as inner exception.
          throw new Exception("SQL: "+LayerCodeGenSqlCommand.CommandText, ex);
        }
      }          
    }

     /// <summary>
     /// Full load of every column.
     /// </summary>
     private void Get(long id)
    {
      Get(id, null);
    }

    /// <summary>
    /// Does not touch _isDirty; the setters that call it have already set it.
    /// </summary>
    private void UnsetNull(Fields field) 
    {
      _nullDictionary[field] = false;
    }
    
    /// <summary>
    /// Leaves the backing value as it is but marks the object dirty, so Save sends DBNull for this
    /// field.
    /// </summary>
    public void SetNull(Fields field) 
    {
      _isDirty = true;
      _nullDictionary[field] = true;
    }

    /// <summary>
    /// All five Fields keys are added in every constructor, so lookups for them succeed.
    /// </summary>
    public bool IsNull(Fields field) 
    {
      return _nullDictionary[field];
    }

    /// <summary>
    /// Flags the four data fields NULL but keeps their backing values and _id; after Delete,
    /// assigning one field and calling Save inserts a row with NULL in the other three.
    /// </summary>
    private void ResetToDefault()
    {
      _nullDictionary[DAO.Royalty_data.Fields.Id_icon] = true;
      _nullDictionary[DAO.Royalty_data.Fields.Name] = true;
      _nullDictionary[DAO.Royalty_data.Fields.Price] = true;
      _nullDictionary[DAO.Royalty_data.Fields.Views] = true;
   
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Deletes by the current _id rather than _oldPrimaryKeyValue.
    /// </summary>
    public void Delete()
    {
      String sqlStatement = "DELETE FROM [royalty_data] WHERE [id]=" + _id;

      SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);

      using (SqliteCommand cmdToExecute = new SqliteCommand())
      {
        cmdToExecute.Connection = sqlConnection;
        cmdToExecute.CommandType = CommandType.Text;
        cmdToExecute.CommandText = sqlStatement;

        try
        {
          // The affected-row count is ignored, so deleting an id that is not present still resets
          // the object.
          cmdToExecute.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          throw new Exception("SQL: " + cmdToExecute.CommandText, ex);
        }
      }
      // Runs only after the DELETE succeeded; an exception above skips the reset.
      ResetToDefault();
      _isDirty = false;
      _isUpdate = false;
    }
    
    
    /// <summary>
    /// Not forced, so a read-only object throws if it has changes.
    /// </summary>
    public void Save() 
    {
      Save(false);
    }

    /// <summary>
    /// Writes pending changes. It does nothing when the object is clean, throws ReadOnlyException
    /// for partial loads unless forced, then runs INSERT or UPDATE depending on _isUpdate.
    /// </summary>
    public void Save(bool forceSave) 
    {
      
      // A clean object is never written, even with forceSave.
      if(!_isDirty)
      {
        return;
      }
      if(_isReadOnly && !forceSave)
      {
        throw new DAO.ReadOnlyException("royalty_data is in a read-only state because only partial fields have been loaded!");
      }
      // New object: insert, then adopt the key that SQLite generates.
      if(!_isUpdate) //Insert
      {
        
        SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
        using(SqliteCommand LayerCodeGenSqlCommand = new SqliteCommand())
        {
          try
          {
            LayerCodeGenSqlCommand.Connection = sqlConnection;
            LayerCodeGenSqlCommand.CommandType = CommandType.Text;
            // id is left out of the column list so SQLite assigns it; the second statement makes
            // ExecuteScalar return the new rowid.
            LayerCodeGenSqlCommand.CommandText = "INSERT INTO [royalty_data] ([id_icon],[name],[price],[views]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
            
            //Check values and mark as null if necessary to insert
            LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Id_icon) ? new SqliteParameter("@val1", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_icon});
            // Fields flagged NULL are sent as DBNull whatever their backing value is.
            LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val2", DbType.String){Value =  System.DBNull.Value} : new SqliteParameter("@val2", DbType.String){Value = _name});
            LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val3", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _price});
            LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Views) ? new SqliteParameter("@val4", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _views});

            //Get the ID (PK) after inserting
            var localId = LayerCodeGenSqlCommand.ExecuteScalar();
            // The rowid comes back as an Int64, so the unboxing cast to long matches.
            _id = (long)localId;
            _oldPrimaryKeyValue = _id;
            _isUpdate = true;
            _isDirty = false;
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
               // The snapshot is taken from a fresh read of the stored row, which costs a second
               // SELECT.
               _concurrencyArray = GetSerializedObject(new DAO.Royalty_data(_id));
            }
          }
          catch (Exception ex)
          {
            // Errors are told apart by message text: a full database goes to the disk-full
            // handler, and anything else is wrapped with the SQL.
            if (ex.Message.Contains("is full"))
            {
              SqliteDatabase.HandleDiskFullException((SqliteException)ex);
            }
            else
            {
              throw new Exception("SQL: "+LayerCodeGenSqlCommand.CommandText, ex);
            }
          }
        }
        
      }
      else //Update
      {        
        SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
        using(SqliteCommand LayerCodeGenSqlCommand = new SqliteCommand())
        {
          LayerCodeGenSqlCommand.Connection = sqlConnection;
          LayerCodeGenSqlCommand.CommandType = CommandType.Text;
          // The WHERE clause uses @val5, the key remembered at load time.
          LayerCodeGenSqlCommand.CommandText = "UPDATE [royalty_data] SET [id_icon]=@val1,[name]=@val2,[price]=@val3,[views]=@val4 WHERE id=@val5";
          
          //Check values and mark as null if necessary to update
          LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Id_icon) ? new SqliteParameter("@val1", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _id_icon});
          LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val2", DbType.String){Value =  System.DBNull.Value} : new SqliteParameter("@val2", DbType.String){Value = _name});
          LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val3", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _price});
          LayerCodeGenSqlCommand.Parameters.Add(IsNull(Fields.Views) ? new SqliteParameter("@val4", DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _views});

          LayerCodeGenSqlCommand.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
          
          // Checked before executing, so a mismatch writes nothing. If price was loaded as 10 and
          // the stored row now holds 12, the fresh snapshot differs and OutOfSyncException is
          // thrown.
          if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
          {
             throw new OutOfSyncException("royalty_data: Row is out of sync with database! Changes not written to database!");
          }
          
          try
          {
            LayerCodeGenSqlCommand.ExecuteNonQuery();
            // Same bookkeeping as after an insert: the stored key is the current one and the
            // object is clean.
            _oldPrimaryKeyValue = _id;
            _isUpdate = true;
            _isDirty = false;
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
               _concurrencyArray = GetSerializedObject(new DAO.Royalty_data(_id));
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
              throw new Exception("SQL: "+LayerCodeGenSqlCommand.CommandText, ex);
            }
          }
        }
      }
    }

    /// <summary>
    /// Every row of the table as one DataTable; each row can be passed to the DataRow constructors.
    /// </summary>
    internal static DataTable GetAll()
    {
      return GetBySqlStatement("SELECT * FROM [royalty_data]");
    }
    
    internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
    {
      //Escape sqlParams
      int count = 0;
      int inc = 1;
      Dictionary<String, String> cleanParams = new Dictionary<String, String>();
      foreach(Object param in sqlParams)
      {
        if (param is String)
        {
          // The quoted form is replaced first so the quotes go away. For example, "WHERE
          // name='{0}' AND price>{1}" with ("gold", 5) becomes "WHERE name=@val1 AND price>5",
          // with @val1 bound to "gold".
          sql = sql.Replace("'{" + count + "}'", "@val"+inc);
          sql = sql.Replace("{" + count + "}", "@val"+inc);
          cleanParams.Add("@val"+inc, (String)param);
          inc += 1;
        }
        else
        {
          sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
        }
        // count follows the placeholder index of every argument, while inc advances only for
        // strings.
        count += 1;
      }

      // Static, so it reads the connection string from Universal rather than from an instance.
      SqliteConnection sqlConnection = SingletonConnection.getConnection(Universal.GetConnectionString());
      using (SqliteCommand cmdToExecute = new SqliteCommand())
      {
        cmdToExecute.Connection = sqlConnection;
        cmdToExecute.CommandType = CommandType.Text;
        cmdToExecute.CommandText = sql;
        foreach (KeyValuePair<String, String> entry in cleanParams)
        {
          cmdToExecute.Parameters.AddWithValue(entry.Key, entry.Value);
        }

        try
        {
          using (SqliteDataAdapter adapter = new SqliteDataAdapter())
          {
            using (DataSet returnDataSet = new DataSet())
            {
              adapter.SelectCommand = cmdToExecute;
              adapter.Fill(returnDataSet);
              // Only the first result table is returned; any further tables from multiple
              // statements are dropped.
              if (returnDataSet.Tables.Count > 0)
              {
                return returnDataSet.Tables[0];
              }
            }
          }
        }
        catch (Exception ex)
        {
          throw new Exception("SQL: " + cmdToExecute.CommandText, ex);
        }
      }
      // Reached only when the adapter filled no table.
      return null;
    }
    #endregion

    #region Serialization
    /// <summary>
    /// Concatenates the binary forms of Id, Id_icon, Name, Price and Views in that fixed order.
    /// Each long takes 8 bytes and Name is a length-prefixed string, with null written as empty.
    /// Name "ab" gives 1 prefix byte plus 2, so 4*8+3 = 35 bytes. NULL flags are not included, so
    /// only backing values are compared.
    /// </summary>
    private byte[] GetSerializedObject(Royalty_data cls)
    {
      byte[] Id = ObjectToByteArray(cls.Id);
      byte[] Id_icon = ObjectToByteArray(cls.Id_icon);
      byte[] Name = ObjectToByteArray(cls.Name ?? string.Empty);
      byte[] Price = ObjectToByteArray(cls.Price);
      byte[] Views = ObjectToByteArray(cls.Views);

      byte[] concatenated = new byte[Id.Length + Id_icon.Length + Name.Length + Price.Length + Views.Length];

      System.Buffer.BlockCopy(Id, 0, concatenated, 0, Id.Length);
      System.Buffer.BlockCopy(Id_icon, 0, concatenated, Id.Length, Id_icon.Length);
      System.Buffer.BlockCopy(Name, 0, concatenated, Id.Length + Id_icon.Length, Name.Length);
      System.Buffer.BlockCopy(Price, 0, concatenated, Id.Length + Id_icon.Length + Name.Length, Price.Length);
      System.Buffer.BlockCopy(Views, 0, concatenated, Id.Length + Id_icon.Length + Name.Length + Price.Length, Views.Length);
      return concatenated;
   }
    /// <summary>
    /// Loads the row again by this.Id with a full SELECT and compares its bytes with the stored
    /// snapshot. A length difference returns false before any byte is compared, and otherwise the
    /// first differing byte returns false.
    /// </summary>
    protected bool IsDataEqual()
    { 
      DAO.Royalty_data obj = new DAO.Royalty_data(this.Id);
      byte[] d1,d2;
      d1 = _concurrencyArray;
      d2 = GetSerializedObject(obj);
      if (d1.Length != d2.Length) 
      {
         return false;
      }
      else
        for (int i = 0 ; i < d1.Length ; i++) 
        {
          if (d1[i] != d2[i]) return false;
        }
      return true;
    }
    // Convert an object to a byte[]
    private byte[] ObjectToByteArray(Object obj)
    {
      // null gives an empty array, though GetSerializedObject passes only longs and non-null
      // strings.
      if(obj == null)
      {
        return new byte[0];
      }
      using (var ms = new MemoryStream())
      using (var writer = new BinaryWriter(ms))
      {
        // Boxed longs are written as 8 raw bytes; everything else is written as its ToString text
        // with BinaryWriter's length prefix.
        if (obj is long)
        {
          writer.Write((long)obj);
        }
        else
        {
          writer.Write(obj.ToString());
        }
        // Flushing before ToArray makes sure all written bytes are in the stream.
        writer.Flush();
        return ms.ToArray();
      }  
    }    
    #endregion

    }
}
