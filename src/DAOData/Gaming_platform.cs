/*
 * Maps one row of the SQLite table gaming_platform onto an object that can be loaded, edited,
 * inserted, updated and deleted. A row arrives either by id through Get, which runs a SELECT and
 * reads a SqliteDataReader, or as a DataRow through Fill. Both copy each column into a backing
 * field and record in _nullDictionary whether that field is null. Property setters mark the object
 * dirty, and Save uses _isUpdate to choose INSERT or UPDATE, writing every non-key column and
 * sending NULL for each field flagged null. When a concurrency option other than Ignore is chosen,
 * a byte snapshot of the values is taken after each load or save and compared with a fresh read
 * before any UPDATE.
 */
using System.Collections.Generic;
using System;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using System.IO;
using Fields = DAO.Gaming_platform.Fields;
using ConcurrencyOptions = DAO.Gaming_platform.ConcurrencyOptions;

namespace DAOData
{
  /// <summary>
  /// Base for the concrete DAO.Gaming_platform, which Save and IsDataEqual construct by id to read
  /// the row again and pass to GetSerializedObject as this type.
  /// </summary>
  [Serializable()]
  public abstract class Gaming_platform
  {
    /// <summary>
    /// Primary key. It stays 0 until a load or an INSERT sets it, and its setter is protected, so
    /// callers outside the class hierarchy cannot change it.
    /// </summary>
    private long _id;
    
    /// <summary>
    /// The date-like columns, traction and price are held as float. Fill and Get narrow whatever
    /// numeric type the column holds to float with Convert.ToSingle.
    /// </summary>
    private float _anounce_date;
    
    private float _launch_date;
    
    private float _anounce_retire_date;
    
    private float _retire_date;
    
    private float _traction;
    
    private float _price;
    
    private string _name;
    
    private string _image;
    
    /// <summary>
    /// Held as long. Fill and Get unbox this and the other long columns with a (long) cast, so the
    /// cell must hold a boxed Int64; a boxed Int32 throws InvalidCastException.
    /// </summary>
    private long _is_mobile;
    
    private long _digital_games;
    
    private long _physical_games;
    
    private long _platform_type;
    
    private long _id_company;
    
    /// <summary>
    /// Set by every property setter and by SetNull. Save returns without doing anything while this
    /// is false, and it is cleared after a load or a successful write.
    /// </summary>
    private bool _isDirty;
    /// <summary>
    /// Field initializers run before any constructor body, so this already holds the connection
    /// string when each constructor copies it into _connectionString.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();
    private readonly string _connectionString;
    /// <summary>
    /// True when the object stands for an existing row. Save uses it to choose UPDATE over INSERT,
    /// and Delete sets it back to false.
    /// </summary>
    protected bool _isUpdate;
    /// <summary>
    /// True after a partial load. Save then throws ReadOnlyException unless it is called with
    /// forceSave.
    /// </summary>
    private bool _isReadOnly;
    /// <summary>
    /// Snapshot of the values taken after a load or save. It is filled only when _concurrency is
    /// not Ignore, and IsDataEqual compares against it.
    /// </summary>
    private byte[] _concurrencyArray;
    /// <summary>
    /// Set once per constructor. Ignore turns off snapshots and the out-of-sync check in Save.
    /// </summary>
    private readonly ConcurrencyOptions _concurrency;
    protected const string LayerGenTableName = "gaming_platform";
    protected const string LayerGenTableNameDelimited = "[gaming_platform]";
    private const string LayerGenFieldNames = "[anounce_date],[anounce_retire_date],[digital_games],[id_company],[image],[is_mobile],[launch_date],[name],[physical_games],[platform_type],[price],[retire_date],[traction]";
    private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13";
    protected const string LayerGenPrimaryKey = "id";
    /// <summary>
    /// True means the field is null. Every field starts as true, so a new object on which only Name
    /// is set inserts that name and NULL for the other twelve columns.
    /// </summary>
    private readonly Dictionary<Fields, bool> _nullDictionary;
    /// <summary>
    /// Maps each Fields value to its column name. Fill and the partial form of Get look up column
    /// names here, so both dictionaries must be built before either runs.
    /// </summary>
    private readonly Dictionary<Fields, string> _internalNameDictionary;
    /// <summary>
    /// Key used in the UPDATE's WHERE clause. It is recorded at construction, after a save and in
    /// ResetToDefault, so the statement targets the row as it was last loaded or saved.
    /// </summary>
    private long _oldPrimaryKeyValue;
    
    /// <summary>
    /// Creates an unsaved object. Because _isUpdate is false, the first Save runs an INSERT.
    /// </summary>
    protected Gaming_platform()
    {
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      // _id is still 0 here, so the recorded key is 0 until an INSERT replaces it.
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Loads every column of the row with this id, so the object is writable. _isUpdate is set
    /// before the load so that a later Save updates the row.
    /// </summary>
    protected Gaming_platform(long id)
    {
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      // Runs after both dictionaries exist, because Get reads them. A missing id surfaces as an
      // Exception thrown from Get.
      Get(id);
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Loads only the listed columns plus id. Every other field is left flagged null.
    /// </summary>
    protected Gaming_platform(long id, List<Fields> fields)
    {
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isDirty = false;
      // A non-empty list makes the object read-only. A null or empty list selects every column and
      // leaves the object writable, matching the SELECT * branch in Get.
      _isReadOnly = (fields != null) && (fields.Count > 0);
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      Get(id, fields);
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Builds the object from a DataRow already fetched, for example a row from GetAll or
    /// GetBySqlStatement. No query is run.
    /// </summary>
    protected Gaming_platform(DataRow dr)
    {
      _concurrency = ConcurrencyOptions.Ignore;
      _isUpdate = true;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      // Fill can itself set _isReadOnly to true when the row lacks some column, overriding the
      // false assigned above.
      Fill(dr);
      // Needed because the setters Fill calls each set _isDirty, which would otherwise let an
      // unchanged object be written on the next Save.
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// New object with a chosen concurrency option. No snapshot exists until the first Save inserts
    /// the row and reads it back.
    /// </summary>
    protected Gaming_platform(ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Same as loading by id, but _concurrency is assigned before Get, so Get takes the snapshot at
    /// its end.
    /// </summary>
    protected Gaming_platform(long id, ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      Get(id);
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Partial load with concurrency. Read-only follows the same rule as in the constructor without
    /// it.
    /// </summary>
    protected Gaming_platform(long id, List<Fields> fields, ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = (fields != null) && (fields.Count > 0);
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      Get(id, fields);
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Because _concurrency is assigned before Fill, Fill ends by taking the snapshot from the
    /// values it has just copied.
    /// </summary>
    protected Gaming_platform(DataRow dr, ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = 
      new Dictionary<Fields, bool>()
      {
        {Fields.Id, true}, {Fields.Anounce_date, true}, {Fields.Launch_date, true}, {Fields.Anounce_retire_date, true}, {Fields.Retire_date, true}, {Fields.Traction, true}, {Fields.Price, true}, {Fields.Name, true}, {Fields.Image, true}, {Fields.Is_mobile, true}, {Fields.Digital_games, true}, {Fields.Physical_games, true}, {Fields.Platform_type, true}, {Fields.Id_company, true}
      };
      _internalNameDictionary = 
      new Dictionary<Fields, string>()
      {
        {Fields.Id, LayerGenPrimaryKey}, {Fields.Anounce_date, "anounce_date"}, {Fields.Launch_date, "launch_date"}, {Fields.Anounce_retire_date, "anounce_retire_date"}, {Fields.Retire_date, "retire_date"}, {Fields.Traction, "traction"}, {Fields.Price, "price"}, {Fields.Name, "name"}, {Fields.Image, "image"}, {Fields.Is_mobile, "is_mobile"}, {Fields.Digital_games, "digital_games"}, {Fields.Physical_games, "physical_games"}, {Fields.Platform_type, "platform_type"}, {Fields.Id_company, "id_company"}
      };
      Fill(dr);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// The setter does not touch _nullDictionary, so Fill and Get call UnsetNull(Fields.Id)
    /// themselves after assigning it.
    /// </summary>
    public virtual long Id
    {
      get { return _id; }
      protected set
      {
        _id = value;
        _isDirty = true;
      }
    }
    
    /// <summary>
    /// Any assignment, even 0, clears the null flag. To store NULL, call SetNull instead of
    /// assigning a value.
    /// </summary>
    public virtual float Anounce_date
    {
      get { return _anounce_date; }
      set
      {
        _anounce_date = value;
        _isDirty = true;
        UnsetNull(Fields.Anounce_date);
      }
    }
    
    public virtual float Launch_date
    {
      get { return _launch_date; }
      set
      {
        _launch_date = value;
        _isDirty = true;
        UnsetNull(Fields.Launch_date);
      }
    }
    
    public virtual float Anounce_retire_date
    {
      get { return _anounce_retire_date; }
      set
      {
        _anounce_retire_date = value;
        _isDirty = true;
        UnsetNull(Fields.Anounce_retire_date);
      }
    }
    
    public virtual float Retire_date
    {
      get { return _retire_date; }
      set
      {
        _retire_date = value;
        _isDirty = true;
        UnsetNull(Fields.Retire_date);
      }
    }
    
    public virtual float Traction
    {
      get { return _traction; }
      set
      {
        _traction = value;
        _isDirty = true;
        UnsetNull(Fields.Traction);
      }
    }
    
    public virtual float Price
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
    /// A null string is tracked as a null field. Save then stores NULL in its place.
    /// </summary>
    public virtual string Name
    {
      get { return _name; }
      set
      {
        _name = value;
        _isDirty = true;
        if (value == null)
        {
            this.SetNull(Fields.Name);
        }
        else
        {
            UnsetNull(Fields.Name);
        }
      }
    }
    
    /// <summary>
    /// Follows the same null rule as Name: assigning null flags the field, any other string clears
    /// the flag.
    /// </summary>
    public virtual string Image
    {
      get { return _image; }
      set
      {
        _image = value;
        _isDirty = true;
        if (value == null)
        {
            this.SetNull(Fields.Image);
        }
        else
        {
            UnsetNull(Fields.Image);
        }
      }
    }
    
    public virtual long Is_mobile
    {
      get { return _is_mobile; }
      set
      {
        _is_mobile = value;
        _isDirty = true;
        UnsetNull(Fields.Is_mobile);
      }
    }
    
    public virtual long Digital_games
    {
      get { return _digital_games; }
      set
      {
        _digital_games = value;
        _isDirty = true;
        UnsetNull(Fields.Digital_games);
      }
    }
    
    public virtual long Physical_games
    {
      get { return _physical_games; }
      set
      {
        _physical_games = value;
        _isDirty = true;
        UnsetNull(Fields.Physical_games);
      }
    }
    
    public virtual long Platform_type
    {
      get { return _platform_type; }
      set
      {
        _platform_type = value;
        _isDirty = true;
        UnsetNull(Fields.Platform_type);
      }
    }
    
    public virtual long Id_company
    {
      get { return _id_company; }
      set
      {
        _id_company = value;
        _isDirty = true;
        UnsetNull(Fields.Id_company);
      }
    }
    
    /// <summary>
    /// Copies a DataRow into the fields. A column absent from the row leaves its field null and
    /// makes the record read-only, so Save cannot overwrite that column with NULL.
    /// </summary>
    protected void Fill(DataRow dr)
    {
      // Each column has three outcomes. A value is copied and unflagged, a DBNull is only flagged,
      // and an absent column is flagged and also makes the object read-only.
      if (HasField(_internalNameDictionary[Fields.Id], dr))
      {
        if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
        {
          SetNull(Fields.Id);
        }
        else
        {
          // The unboxing cast needs the cell to be a boxed long. A SELECT * through the SQLite
          // adapter gives INTEGER columns as Int64.
          Id = (long) dr[_internalNameDictionary[Fields.Id]];
          UnsetNull(Fields.Id);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Id);
      }
      if (HasField(_internalNameDictionary[Fields.Anounce_date], dr))
      {
        if (dr[_internalNameDictionary[Fields.Anounce_date]] == DBNull.Value)
        {
          SetNull(Fields.Anounce_date);
        }
        else
        {
          // Convert.ToSingle narrows a double cell to float. 2013.0 stays exact, but 0.1 becomes
          // the nearest float.
          Anounce_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Anounce_date]]);
          UnsetNull(Fields.Anounce_date);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Anounce_date);
      }
      if (HasField(_internalNameDictionary[Fields.Launch_date], dr))
      {
        if (dr[_internalNameDictionary[Fields.Launch_date]] == DBNull.Value)
        {
          SetNull(Fields.Launch_date);
        }
        else
        {
          Launch_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
          UnsetNull(Fields.Launch_date);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Launch_date);
      }
      if (HasField(_internalNameDictionary[Fields.Anounce_retire_date], dr))
      {
        if (dr[_internalNameDictionary[Fields.Anounce_retire_date]] == DBNull.Value)
        {
          SetNull(Fields.Anounce_retire_date);
        }
        else
        {
          Anounce_retire_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Anounce_retire_date]]);
          UnsetNull(Fields.Anounce_retire_date);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Anounce_retire_date);
      }
      if (HasField(_internalNameDictionary[Fields.Retire_date], dr))
      {
        if (dr[_internalNameDictionary[Fields.Retire_date]] == DBNull.Value)
        {
          SetNull(Fields.Retire_date);
        }
        else
        {
          Retire_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Retire_date]]);
          UnsetNull(Fields.Retire_date);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Retire_date);
      }
      if (HasField(_internalNameDictionary[Fields.Traction], dr))
      {
        if (dr[_internalNameDictionary[Fields.Traction]] == DBNull.Value)
        {
          SetNull(Fields.Traction);
        }
        else
        {
          Traction = Convert.ToSingle(dr[_internalNameDictionary[Fields.Traction]]);
          UnsetNull(Fields.Traction);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Traction);
      }
      if (HasField(_internalNameDictionary[Fields.Price], dr))
      {
        if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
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
      if (HasField(_internalNameDictionary[Fields.Name], dr))
      {
        if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
        {
          this.SetNull(Fields.Name);
        }
        else
        {
          // The cast needs the cell to hold a string; any other non-null type throws
          // InvalidCastException.
          this.Name = (string) dr[_internalNameDictionary[Fields.Name]];
          UnsetNull(Fields.Name);
        }
      }
      else
      {
        _isReadOnly = true;
        this.SetNull(Fields.Name);
      }
      if (HasField(_internalNameDictionary[Fields.Image], dr))
      {
        if (dr[_internalNameDictionary[Fields.Image]] == DBNull.Value)
        {
          this.SetNull(Fields.Image);
        }
        else
        {
          this.Image = (string) dr[_internalNameDictionary[Fields.Image]];
          UnsetNull(Fields.Image);
        }
      }
      else
      {
        _isReadOnly = true;
        this.SetNull(Fields.Image);
      }
      if (HasField(_internalNameDictionary[Fields.Is_mobile], dr))
      {
        if (dr[_internalNameDictionary[Fields.Is_mobile]] == DBNull.Value)
        {
          SetNull(Fields.Is_mobile);
        }
        else
        {
          Is_mobile = (long) dr[_internalNameDictionary[Fields.Is_mobile]];
          UnsetNull(Fields.Is_mobile);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Is_mobile);
      }
      if (HasField(_internalNameDictionary[Fields.Digital_games], dr))
      {
        if (dr[_internalNameDictionary[Fields.Digital_games]] == DBNull.Value)
        {
          SetNull(Fields.Digital_games);
        }
        else
        {
          Digital_games = (long) dr[_internalNameDictionary[Fields.Digital_games]];
          UnsetNull(Fields.Digital_games);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Digital_games);
      }
      if (HasField(_internalNameDictionary[Fields.Physical_games], dr))
      {
        if (dr[_internalNameDictionary[Fields.Physical_games]] == DBNull.Value)
        {
          SetNull(Fields.Physical_games);
        }
        else
        {
          Physical_games = (long) dr[_internalNameDictionary[Fields.Physical_games]];
          UnsetNull(Fields.Physical_games);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Physical_games);
      }
      if (HasField(_internalNameDictionary[Fields.Platform_type], dr))
      {
        if (dr[_internalNameDictionary[Fields.Platform_type]] == DBNull.Value)
        {
          SetNull(Fields.Platform_type);
        }
        else
        {
          Platform_type = (long) dr[_internalNameDictionary[Fields.Platform_type]];
          UnsetNull(Fields.Platform_type);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Platform_type);
      }
      if (HasField(_internalNameDictionary[Fields.Id_company], dr))
      {
        if (dr[_internalNameDictionary[Fields.Id_company]] == DBNull.Value)
        {
          SetNull(Fields.Id_company);
        }
        else
        {
          Id_company = (long) dr[_internalNameDictionary[Fields.Id_company]];
          UnsetNull(Fields.Id_company);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(Fields.Id_company);
      }
      // Taken only after every column has been copied, so the snapshot reflects the whole loaded
      // row.
      if (_concurrency != ConcurrencyOptions.Ignore)
      {
        _concurrencyArray = GetSerializedObject(this);
      }
    }
    
    /// <summary>
    /// Linear scan comparing names with ordinal ==. Get calls this once per column, and the check
    /// comes before GetOrdinal, which throws for an absent name.
    /// </summary>
    protected bool HasField(string fieldName, SqliteDataReader reader)
    {
      for (int i = 0; i < reader.FieldCount; i++)
      {
        if ((reader.GetName(i) == fieldName))
        {
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Checks the DataRow's table schema, not the cell, so a column that is present but holds
    /// DBNull still counts as present.
    /// </summary>
    protected bool HasField(string fieldName, DataRow row)
    {
      return row.Table.Columns.Contains(fieldName);
    }
    
    /// <summary>
    /// Reads the row with the given id into this object and throws when none matches. Callers set
    /// _isReadOnly themselves; this method does not.
    /// </summary>
    protected void Get(long id, List<Fields> fields)
    {
        // id is always selected, so the object keeps its key even when the caller's list omits it.
        var sqlFields = "[id],";
        if (fields == null || fields.Count == 0)
        {
            sqlFields = "*";
        }
        else
        {
            foreach (var field in fields)
            {
                sqlFields += "[" + _internalNameDictionary[field] + "],";
            }
            // Removes the trailing comma. With fields [Name, Price] the list becomes
            // "[id],[name],[price]".
            sqlFields = sqlFields.TrimEnd(',');
        }
        // id is a long, so its decimal text goes straight into the statement.
        string sql = "SELECT " + sqlFields + " FROM [gaming_platform] WHERE id=" + id;
        // Only the command is disposed by the using block; the connection from SingletonConnection
        // is left open.
        var conn = SingletonConnection.getConnection(_connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            cmd.Connection = conn;                
            try
            {
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // This throw is inside the try, so the catch below wraps it: callers receive
                    // an Exception whose InnerException is the RowNotFoundException.
                    if (!reader.HasRows)
                    {
                      throw new RowNotFoundException("gaming_platform: Could not find row with id of " + id);
                    }
                    // Each row read overwrites the fields, so if several rows matched, the last
                    // one would win.
                    while (reader.Read())
                    {
                        // Each setter also sets _isDirty, so the flag is reset after the loop.
                        Id = (long) reader[LayerGenPrimaryKey];
                        // Required because the Id setter does not clear the null flag.
                        UnsetNull(Fields.Id);
                        // The || short-circuits, so GetOrdinal runs only for columns the SELECT
                        // returned. Columns left out of a partial load are flagged null, not read.
                        if (!HasField("anounce_date", reader) || reader.IsDBNull(reader.GetOrdinal("anounce_date")))
                        {
                            SetNull(Fields.Anounce_date);
                        }
                        else
                        {
                            // Convert.ToSingle accepts any numeric column type, as in Fill.
                            Anounce_date = Convert.ToSingle(reader["anounce_date"]);
                            UnsetNull(Fields.Anounce_date);
                        }
                        if (!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date")))
                        {
                            SetNull(Fields.Launch_date);
                        }
                        else
                        {
                            Launch_date = Convert.ToSingle(reader["launch_date"]);
                            UnsetNull(Fields.Launch_date);
                        }
                        if (!HasField("anounce_retire_date", reader) || reader.IsDBNull(reader.GetOrdinal("anounce_retire_date")))
                        {
                            SetNull(Fields.Anounce_retire_date);
                        }
                        else
                        {
                            Anounce_retire_date = Convert.ToSingle(reader["anounce_retire_date"]);
                            UnsetNull(Fields.Anounce_retire_date);
                        }
                        if (!HasField("retire_date", reader) || reader.IsDBNull(reader.GetOrdinal("retire_date")))
                        {
                            SetNull(Fields.Retire_date);
                        }
                        else
                        {
                            Retire_date = Convert.ToSingle(reader["retire_date"]);
                            UnsetNull(Fields.Retire_date);
                        }
                        if (!HasField("traction", reader) || reader.IsDBNull(reader.GetOrdinal("traction")))
                        {
                            SetNull(Fields.Traction);
                        }
                        else
                        {
                            Traction = Convert.ToSingle(reader["traction"]);
                            UnsetNull(Fields.Traction);
                        }
                        if (!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price")))
                        {
                            SetNull(Fields.Price);
                        }
                        else
                        {
                            Price = Convert.ToSingle(reader["price"]);
                            UnsetNull(Fields.Price);
                        }
                        if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
                        {
                            this.SetNull(Fields.Name);
                        }
                        else
                        {
                            this.Name = (string) reader["name"];
                            UnsetNull(Fields.Name);
                        }
                        if (!HasField("image", reader) || reader.IsDBNull(reader.GetOrdinal("image")))
                        {
                            this.SetNull(Fields.Image);
                        }
                        else
                        {
                            this.Image = (string) reader["image"];
                            UnsetNull(Fields.Image);
                        }
                        if (!HasField("is_mobile", reader) || reader.IsDBNull(reader.GetOrdinal("is_mobile")))
                        {
                            SetNull(Fields.Is_mobile);
                        }
                        else
                        {
                            Is_mobile = (long) reader["is_mobile"];
                            UnsetNull(Fields.Is_mobile);
                        }
                        if (!HasField("digital_games", reader) || reader.IsDBNull(reader.GetOrdinal("digital_games")))
                        {
                            SetNull(Fields.Digital_games);
                        }
                        else
                        {
                            Digital_games = (long) reader["digital_games"];
                            UnsetNull(Fields.Digital_games);
                        }
                        if (!HasField("physical_games", reader) || reader.IsDBNull(reader.GetOrdinal("physical_games")))
                        {
                            SetNull(Fields.Physical_games);
                        }
                        else
                        {
                            Physical_games = (long) reader["physical_games"];
                            UnsetNull(Fields.Physical_games);
                        }
                        if (!HasField("platform_type", reader) || reader.IsDBNull(reader.GetOrdinal("platform_type")))
                        {
                            SetNull(Fields.Platform_type);
                        }
                        else
                        {
                            Platform_type = (long) reader["platform_type"];
                            UnsetNull(Fields.Platform_type);
                        }
                        if (!HasField("id_company", reader) || reader.IsDBNull(reader.GetOrdinal("id_company")))
                        {
                            SetNull(Fields.Id_company);
                        }
                        else
                        {
                            Id_company = (long) reader["id_company"];
                            UnsetNull(Fields.Id_company);
                        }
                    }
                    _isDirty = false;
                    // Taken after _isDirty is reset, from the values just read, to serve as the
                    // baseline for the check in Save.
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
                }
            }
            catch (Exception err)
            {
                // Every failure, including a failed cast or a missing row, is rethrown with the
                // SQL text as the message and the original as the inner exception.
                throw new Exception("SQL: " + cmd.CommandText, err);
            }
        }
    }
    
    
    /// <summary>
    /// Passes null for the field list, so Get selects every column.
    /// </summary>
    private void Get(long id)
    {
      Get(id, null);
    }
    
    /// <summary>
    /// Does not touch _isDirty. Setters mark the object dirty themselves, and loaders clear the
    /// flag afterwards.
    /// </summary>
    private void UnsetNull(Fields field)
    {
      _nullDictionary[field] = false;
    }
    
    /// <summary>
    /// Marking a field null also makes the record dirty, so Save writes NULL for it.
    /// </summary>
    public void SetNull(Fields field)
    {
      _isDirty = true;
      // The backing field keeps its old value, so the getter still returns it. After Price = 9.5
      // and SetNull(Fields.Price), Price reads 9.5 but Save writes NULL.
      _nullDictionary[field] = true;
    }
    
    /// <summary>
    /// Reports the flag, not the value. A field flagged null can still return a non-default value
    /// from its property.
    /// </summary>
    public bool IsNull(Fields field)
    {
      return _nullDictionary[field];
    }
    
    /// <summary>
    /// Flags every field except Id as null but leaves the backing values in place. Only Delete
    /// calls it.
    /// </summary>
    private void ResetToDefault()
    {
      _nullDictionary[Fields.Anounce_date] = true;
      _nullDictionary[Fields.Launch_date] = true;
      _nullDictionary[Fields.Anounce_retire_date] = true;
      _nullDictionary[Fields.Retire_date] = true;
      _nullDictionary[Fields.Traction] = true;
      _nullDictionary[Fields.Price] = true;
      _nullDictionary[Fields.Name] = true;
      _nullDictionary[Fields.Image] = true;
      _nullDictionary[Fields.Is_mobile] = true;
      _nullDictionary[Fields.Digital_games] = true;
      _nullDictionary[Fields.Physical_games] = true;
      _nullDictionary[Fields.Platform_type] = true;
      _nullDictionary[Fields.Id_company] = true;
      // _id is unchanged, so this keeps the key of the row that was just deleted.
      _oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Removes the row by the current _id, then turns the object back into an unsaved one. On a
    /// never-saved object, _id is 0 and the statement targets id 0.
    /// </summary>
    public void
    Delete()
    {
      string sql = "DELETE FROM [gaming_platform] WHERE [id]=" + _id;
      var conn = SingletonConnection.getConnection(_connectionString);
      using (SqliteCommand cmd = new SqliteCommand())
      {
        cmd.Connection = conn;
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;
        try
        {
          cmd.ExecuteNonQuery();
        }
        catch (Exception err)
        {
          throw new Exception("SQL: " + cmd.CommandText, err);
        }
      }      
      // Runs only after the DELETE succeeds; if the command throws, the object keeps its state.
      ResetToDefault();
      _isDirty = false;
      // With _isUpdate false, setting a property and saving inserts a new row. After Price = 5,
      // Save writes price 5, NULL for the other columns, and takes a new Id.
      _isUpdate = false;
    }
    
    /// <summary>
    /// Same as Save(false): a read-only object with changes throws instead of being written.
    /// </summary>
    public void Save()
    {
      Save(false);
    }
    
    /// <summary>
    /// Writes the object if it is dirty, inserting or updating according to _isUpdate and
    /// refreshing the snapshot afterwards.
    /// </summary>
    public void Save(bool forceSave)
    {
      // Returning here comes before the read-only check, so calling Save on an unchanged read-only
      // object does not throw.
      if (!_isDirty)
        return;
      // forceSave lets a partially loaded record overwrite the row. Columns that were not loaded
      // are then written as NULL.
      if (_isReadOnly && !forceSave)
      {
        throw new DAO.ReadOnlyException("gaming_platform is in a read-only state because only partial fields have been loaded!");
      }
      // A new or deleted object is inserted; a loaded or already saved one is updated.
      if (!_isUpdate)
      {
        var conn = SingletonConnection.getConnection(_connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {
          try
          {
            cmd.Connection = conn;  
            cmd.CommandType = CommandType.Text;
            // id is not in the column list, so the database supplies it. The trailing SELECT
            // last_insert_rowid() makes ExecuteScalar return that new id in the same command.
            cmd.CommandText = "INSERT INTO [gaming_platform] ([anounce_date],[anounce_retire_date],[digital_games],[id_company],[image],[is_mobile],[launch_date],[name],[physical_games],[platform_type],[price],[retire_date],[traction]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13); SELECT last_insert_rowid();";
            // A field marked null is stored as a database NULL. Reloading the row therefore
            // reports it as null.
            cmd.Parameters.Add(IsNull(Fields.Anounce_date) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _anounce_date });
            cmd.Parameters.Add(IsNull(Fields.Anounce_retire_date) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _anounce_retire_date });
            cmd.Parameters.Add(IsNull(Fields.Digital_games) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _digital_games });
            cmd.Parameters.Add(IsNull(Fields.Id_company) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_company });
            cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _image });
            cmd.Parameters.Add(IsNull(Fields.Is_mobile) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _is_mobile });
            cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val7", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Single) { Value = _launch_date });
            cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _name });
            cmd.Parameters.Add(IsNull(Fields.Physical_games) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _physical_games });
            cmd.Parameters.Add(IsNull(Fields.Platform_type) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _platform_type });
            cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _price });
            cmd.Parameters.Add(IsNull(Fields.Retire_date) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _retire_date });
            cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _traction });
            // Runs both statements and returns the first column of the first row the SELECT
            // produces.
            object obj = cmd.ExecuteScalar();
            // The (long) cast requires the scalar to be a boxed Int64, which is how SQLite
            // integers arrive.
            _id = (long) obj;
            _oldPrimaryKeyValue = _id;
            // From now on the object stands for the inserted row, so the next Save will update it.
            _isUpdate = true;
            _isDirty = false;
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
              // The snapshot comes from a fresh read, not from this object, so it holds the values
              // exactly as stored and read back, for example after float conversion.
              _concurrencyArray = GetSerializedObject(new DAO.Gaming_platform(_id));
            }
          }
          catch (Exception err)
          {
            // A "database or disk is full" failure is passed to the disk-full handler instead of
            // being rethrown. Mono.Data.Sqlite raises such an error as its SqliteException.
            if (err.Message.Contains("is full"))
              SqliteDatabase.HandleDiskFullException((SqliteException) err);
            else
              throw new Exception("SQL: " + cmd.CommandText, err);
          }
        }
      }
      else
      {
        var conn = SingletonConnection.getConnection(_connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {          
          cmd.Connection = conn;
          cmd.CommandType = CommandType.Text;
          // All thirteen non-key columns are written, whether or not they changed, so a field
          // flagged null overwrites the stored value with NULL.
          cmd.CommandText = "UPDATE [gaming_platform] SET [anounce_date]=@val1,[anounce_retire_date]=@val2,[digital_games]=@val3,[id_company]=@val4,[image]=@val5,[is_mobile]=@val6,[launch_date]=@val7,[name]=@val8,[physical_games]=@val9,[platform_type]=@val10,[price]=@val11,[retire_date]=@val12,[traction]=@val13 WHERE id=@val14";
          cmd.Parameters.Add(IsNull(Fields.Anounce_date) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _anounce_date });
          cmd.Parameters.Add(IsNull(Fields.Anounce_retire_date) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _anounce_retire_date });
          cmd.Parameters.Add(IsNull(Fields.Digital_games) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _digital_games });
          cmd.Parameters.Add(IsNull(Fields.Id_company) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_company });
          cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _image });
          cmd.Parameters.Add(IsNull(Fields.Is_mobile) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _is_mobile });
          cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val7", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Single) { Value = _launch_date });
          cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _name });
          cmd.Parameters.Add(IsNull(Fields.Physical_games) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _physical_games });
          cmd.Parameters.Add(IsNull(Fields.Platform_type) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _platform_type });
          cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _price });
          cmd.Parameters.Add(IsNull(Fields.Retire_date) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _retire_date });
          cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _traction });
          // The WHERE clause uses the key recorded at the last load or save, not the current _id.
          cmd.Parameters.AddWithValue("@val14", _oldPrimaryKeyValue);
          // The check runs before the write and outside the try. OutOfSyncException therefore
          // reaches the caller unwrapped and nothing is written. Each check costs one extra read
          // of the row.
          if (_concurrency != ConcurrencyOptions.Ignore)
          {
            if (!IsDataEqual())
            {
              throw new OutOfSyncException("gaming_platform: Row is out of sync with database! Changes not written to database!");
            }
          }
          try
          {
            cmd.ExecuteNonQuery();
            // Records the key just written, so the next UPDATE targets the same row.
            _oldPrimaryKeyValue = _id;
            _isUpdate = true;
            _isDirty = false;
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
              // Refreshes the baseline from a fresh read so that the next check compares against
              // what this save stored.
              _concurrencyArray = GetSerializedObject(new DAO.Gaming_platform(_id));
            }
          }
          catch (Exception err)
          {
            // If the disk-full handler returns, Save returns without error. The state updates in
            // the try were skipped, so _isDirty stays true and a later Save sends the same UPDATE
            // again.
            if (err.Message.Contains("is full"))
              SqliteDatabase.HandleDiskFullException((SqliteException) err);
            else
              throw new Exception("SQL: " + cmd.CommandText, err);
          }
        }
      }
    }
    
    /// <summary>
    /// Every row carries every column, so objects built from these DataRows are not made read-only
    /// by Fill.
    /// </summary>
    internal static DataTable GetAll()
    {
        return GetBySqlStatement("SELECT * FROM [gaming_platform]");
    }
    
    /// <summary>
    /// Runs a caller-supplied SELECT and returns its first result table, or null when the query
    /// yields none. Rows missing some columns give read-only objects when passed to Fill.
    /// </summary>
    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
    {
        // {0}, {1}, {2} parameters need to be changed in the sql statement to unique parameter value, e.g. @val0, @val1...
        // Since the incoming values could be a variable or a value.
        var index = 0;
        // Counts string parameters only, while index counts every argument. With ("a", 3, "b"),
        // {0} becomes @val1, {1} becomes 3 and {2} becomes @val2.
        var valCount = 1;
        var stringParams = new Dictionary<string, string>();
        foreach (var obj in sqlParams)
        {
            if (obj is string)
            {
                // Quoted placeholders are replaced first, so '{0}' becomes @val1 without the
                // quotes; a bare {0} is handled by the next line. "{1}" never matches inside
                // "{10}", because the closing brace is part of the pattern.
                sql = sql.Replace("'{" + index + "}'", "@val" + valCount);
                sql = sql.Replace("{" + index + "}", "@val" + valCount);
                stringParams.Add("@val" + valCount, (string)obj);
                valCount++;
            }
            else
            {
                // Non-string values are pasted into the SQL as invariant-culture text, so 9.5f
                // becomes 9.5 in every locale. A null argument throws here, since ToString is
                // called on it.
                sql = sql.Replace("{" + index + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());
            }
            index++;
        }
        // Static, so it uses the global connection string instead of an instance field.
        var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            foreach (var sp in stringParams)
            {
                cmd.Parameters.AddWithValue(sp.Key, sp.Value);
            }
            try
            {
                using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                {
                    using (DataSet set = new DataSet())
                    {
                        adapter.SelectCommand = cmd;
                        // The adapter fills the DataSet with one table per result set of the
                        // command.
                        adapter.Fill(set);
                        if (set.Tables.Count > 0)
                        {
                            return set.Tables[0];
                        }
                    }
                }
            }
            catch (Exception err)
            {
                throw new Exception("SQL: " + cmd.CommandText, err);
            }
        }
        // Reached only when the query produced no result table.
        return null;
    }
    
    /// <summary>
    /// Builds the snapshot used for change detection. The property values are concatenated in a
    /// fixed order, so two snapshots compare byte for byte only if this order never changes. Longs
    /// take 8 bytes and floats take 4. With Name "Abc" and Image null, the result is 8 + 6*4 + 4 +
    /// 1 + 5*8 = 77 bytes, because a BinaryWriter string carries a 1-byte length prefix for short
    /// strings and a null string is written as an empty one.
    /// </summary>
    private byte[] GetSerializedObject(Gaming_platform cls)
    {
      // Values are read through the virtual properties, so an override in a subclass changes what
      // is snapshotted. Null flags are not included, so a null float and 0 give the same bytes.
      byte[] propBytes1 = ObjectToByteArray(cls.Id);
      byte[] propBytes2 = ObjectToByteArray(cls.Anounce_date);
      byte[] propBytes3 = ObjectToByteArray(cls.Launch_date);
      byte[] propBytes4 = ObjectToByteArray(cls.Anounce_retire_date);
      byte[] propBytes5 = ObjectToByteArray(cls.Retire_date);
      byte[] propBytes6 = ObjectToByteArray(cls.Traction);
      byte[] propBytes7 = ObjectToByteArray(cls.Price);
      byte[] propBytes8 = ObjectToByteArray(cls.Name ?? string.Empty);
      byte[] propBytes9 = ObjectToByteArray(cls.Image ?? string.Empty);
      byte[] propBytes10 = ObjectToByteArray(cls.Is_mobile);
      byte[] propBytes11 = ObjectToByteArray(cls.Digital_games);
      byte[] propBytes12 = ObjectToByteArray(cls.Physical_games);
      byte[] propBytes13 = ObjectToByteArray(cls.Platform_type);
      byte[] propBytes14 = ObjectToByteArray(cls.Id_company);
      // The buffer length is the sum of the fourteen part lengths, so only the two strings change
      // the total size.
      byte[] objectBytes = new byte[propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length + propBytes9.Length + propBytes10.Length + propBytes11.Length + propBytes12.Length + propBytes13.Length + propBytes14.Length];
      // Each part starts at the running sum of the lengths before it: Id fills bytes 0 to 7,
      // Anounce_date starts at 8 and Launch_date at 12.
      Array.Copy(propBytes1, 0, objectBytes, 0, propBytes1.Length);
      Array.Copy(propBytes2, 0, objectBytes, propBytes1.Length, propBytes2.Length);
      Array.Copy(propBytes3, 0, objectBytes, propBytes1.Length + propBytes2.Length, propBytes3.Length);
      Array.Copy(propBytes4, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length, propBytes4.Length);
      Array.Copy(propBytes5, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length, propBytes5.Length);
      Array.Copy(propBytes6, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length, propBytes6.Length);
      Array.Copy(propBytes7, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length, propBytes7.Length);
      Array.Copy(propBytes8, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length, propBytes8.Length);
      Array.Copy(propBytes9, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length, propBytes9.Length);
      Array.Copy(propBytes10, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length + propBytes9.Length, propBytes10.Length);
      Array.Copy(propBytes11, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length + propBytes9.Length + propBytes10.Length, propBytes11.Length);
      Array.Copy(propBytes12, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length + propBytes9.Length + propBytes10.Length + propBytes11.Length, propBytes12.Length);
      Array.Copy(propBytes13, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length + propBytes9.Length + propBytes10.Length + propBytes11.Length + propBytes12.Length, propBytes13.Length);
      Array.Copy(propBytes14, 0, objectBytes, propBytes1.Length + propBytes2.Length + propBytes3.Length + propBytes4.Length + propBytes5.Length + propBytes6.Length + propBytes7.Length + propBytes8.Length + propBytes9.Length + propBytes10.Length + propBytes11.Length + propBytes12.Length + propBytes13.Length, propBytes14.Length);
      return objectBytes;
    }
    
    /// <summary>
    /// Re-reads the row by Id through the concrete DAO.Gaming_platform class and compares its
    /// snapshot with the one taken at load or save. Any field that differs counts as out of sync;
    /// a null string and an empty one compare equal.
    /// </summary>
    protected bool IsDataEqual()
    {
      // The row is read by the current Id, not by the key recorded at the last load, and this
      // extra query runs on every check.
      var newer = new DAO.Gaming_platform(this.Id);  
      var newBytes = GetSerializedObject(newer);
      var oldBytes = _concurrencyArray;
      // Differing lengths can only come from the strings. Name "Abc" against "Abcd" differs by one
      // byte and returns false without the loop.
      if (oldBytes.Length != newBytes.Length)
      {
        return false;
      }
      // Compares byte by byte and stops at the first difference, so a single differing float is
      // enough to mark the row out of sync.
      for (int i = 0; i < oldBytes.Length; i++)
      {
        if (oldBytes[i] != newBytes[i])
        {
          return false;
        }
      }
      return true;      
    }
    
    /// <summary>
    /// Encodes one property value with BinaryWriter, giving a fixed size for numbers and a
    /// length-prefixed form for strings.
    /// </summary>
    private byte[] ObjectToByteArray(object obj)
    {
        // A null value contributes zero bytes. Name and Image are passed as empty strings
        // when null, so they still add their length prefix.
        if (obj == null)
            return new byte[0];
        using (var ms = new MemoryStream())
        {
            using (var writer = new BinaryWriter(ms))
            {
                // The is checks match only the exact boxed type, so an int would fall through to
                // the ToString branch. Every value passed here is a long, a float or a string.
                if (obj is string)
                    writer.Write((string)obj);
                else if (obj is float)
                    writer.Write((float)obj);
                else if (obj is long)
                    writer.Write((long)obj);
                else
                    writer.Write(obj.ToString());
                // Flushes the writer's buffer into the MemoryStream before ToArray copies its
                // contents.
                writer.Flush();
                return ms.ToArray();
            }
        }
    }
  }
}
