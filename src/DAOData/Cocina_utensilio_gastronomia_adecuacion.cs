/*
 * Maps rows of one SQLite table, with an integer key and three integer columns, to objects that
 * track which fields are null and whether anything changed. A record is either created empty or
 * loaded: by key through Get, optionally for only some columns, or from a DataRow through Fill.
 * Property setters then clear the field's null flag and mark the record dirty. Save inserts when
 * _isUpdate is false and otherwise updates by the key held at load time; Delete removes the row
 * and turns the object back into an unsaved new record. When a concurrency option other than
 * Ignore is given, a snapshot of the loaded values is kept and compared with a fresh read before
 * each update, while the static GetBySqlStatement runs ad hoc queries into a DataTable and binds
 * string arguments as parameters.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;

namespace DAOData {
  

  /// <summary>
  /// Base for the DAO type of the same name, which the concurrency code constructs by key and
  /// passes back into GetSerializedObject. Every constructor builds the same two dictionaries, so
  /// adding a column means adding an entry in each constructor as well as in Fill, Get, Save and
  /// GetSerializedObject.
  /// </summary>
  [Serializable()]
  public abstract class Cocina_utensilio_gastronomia_adecuacion {
    // ------------------ Instance Variables ------------- 
    private long _id;
    /// <summary>
    /// Column values. While a field's entry in _nullDictionary is true, Save ignores the value held
    /// here and writes NULL instead.
    /// </summary>
    private long _id_familia;
    private long _id_gastronomia;
    private long _adecuacion;
    /// <summary>
    /// Set by every data setter and by SetNull; Save returns without touching the database while
    /// this is false.
    /// </summary>
    private bool _isDirty;
    private readonly string _connectionString;
    /// <summary>
    /// False means the next Save inserts a new row; true means it updates the row whose key is
    /// _oldPrimaryKeyValue.
    /// </summary>
    protected bool _isUpdate;
    /// <summary>
    /// True once only some columns were loaded, either through a non-empty field list or a DataRow
    /// lacking a column; Save then refuses unless forced.
    /// </summary>
    private bool _isReadOnly;
    /// <summary>
    /// Snapshot of the four values, taken only when _concurrency is not Ignore; IsDataEqual
    /// compares it with a fresh read of the row.
    /// </summary>
    private byte[] _concurrencyArray;
    /// <summary>
    /// Readonly with a default of Ignore, so only the constructors that take a concurrency option
    /// can turn on the snapshot and the out-of-sync check.
    /// </summary>
    private readonly DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions _concurrency = DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore;
    /// <summary>
    /// Per-field null flags. Every field starts flagged null, so a field never set on a new record
    /// is inserted as NULL.
    /// </summary>
    private readonly Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, bool> _nullDictionary;
    /// <summary>
    /// Maps each field to its column name, used when reading a DataRow and when building a partial
    /// SELECT list.
    /// </summary>
    private readonly Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string> _internalNameDictionary;
    /// <summary>
    /// Key the row had when it was loaded or last saved; updates target this value in their WHERE
    /// clause.
    /// </summary>
    private long _oldPrimaryKeyValue;
    /// <summary>
    /// Field initializers run before constructor bodies, so this is already set when each
    /// constructor copies it into _connectionString.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();

    // ------------------ Layer Generator Constants ------------- 
    protected const string LayerGenTableName = "cocina_utensilio_gastronomia_adecuacion";
    protected const string LayerGenTableNameDelimited = "[cocina_utensilio_gastronomia_adecuacion]";
    private const string LayerGenFieldNames = "[adecuacion],[id_familia],[id_gastronomia]";
    private const string LayerGenValueNames = "@val1,@val2,@val3";
    /// <summary>
    /// Name of the key column. Get reads the key from the reader by this name, and the field map
    /// uses it for Fields.Id.
    /// </summary>
    protected const string LayerGenPrimaryKey = "id";
    
    // ------------------ Constructors ------------- 
    protected Cocina_utensilio_gastronomia_adecuacion() {
      // New, unsaved record: all fields are null and nothing is dirty, so Save does nothing until
      // a setter or SetNull is called.
      _isUpdate = false;
	  _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      // _id is still 0 here, so a new record's previous key is 0 until an insert assigns the real
      // one.
      this._oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// Loads the full row by key. When no row has that key, Get throws, and the exception is
    /// wrapped in one that carries the SQL text.
    /// </summary>
    protected Cocina_utensilio_gastronomia_adecuacion(long id) {
      _isUpdate = true;
	  _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      // Get must run after both dictionaries exist, because it writes null flags, and before the
      // key is copied, so that _oldPrimaryKeyValue holds the loaded key.
      Get(id);
      this._oldPrimaryKeyValue = _id;
    }
  
    /// <summary>
    /// Loads only the listed columns. A non-empty list makes the record read-only because the
    /// columns left out stay flagged null; a null or empty list loads every column and leaves the
    /// record writable.
    /// </summary>
    protected Cocina_utensilio_gastronomia_adecuacion(long id, List<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields> fields) {
      _isUpdate = true;
	  _isDirty = false;
      _isReadOnly = fields != null && fields.Count > 0;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      Get(id, fields);
      this._oldPrimaryKeyValue = _id;
    }
    
    /// <summary>
    /// Builds a record from a DataRow, such as one in the table GetBySqlStatement returns.
    /// </summary>
    protected Cocina_utensilio_gastronomia_adecuacion(DataRow dr) {
      _isUpdate = true;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      // Fill goes through the property setters, which mark the record dirty, so the flag is
      // cleared only afterwards. A column missing from the row makes the record read-only.
      Fill(dr);
      _isDirty = false;
      this._oldPrimaryKeyValue = _id;
    }
  
    /// <summary>
    /// New record with a concurrency option. No snapshot exists until the first insert, which reads
    /// the row back to take one.
    /// </summary>
    protected Cocina_utensilio_gastronomia_adecuacion(DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency) {
      _concurrency = concurrency;
      _isUpdate = false;
	  _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      this._oldPrimaryKeyValue = _id;
    }
    
    protected Cocina_utensilio_gastronomia_adecuacion(long id, DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency) {
      // Assigned before Get so that Get sees the option and stores a snapshot of the loaded
      // values.
      _concurrency = concurrency;
      _isUpdate = true;
	  _isDirty = false;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      Get(id);
      this._oldPrimaryKeyValue = _id;
    }
  
    protected Cocina_utensilio_gastronomia_adecuacion(long id, List<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields> fields, DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency) {
      // Assigned before Get for the same reason; the snapshot then covers only what the partial
      // load filled in, with unloaded fields at their defaults.
      _concurrency = concurrency;
      _isUpdate = true;
	  _isDirty = false;
      _isReadOnly = fields != null && fields.Count > 0;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      Get(id, fields);
      this._oldPrimaryKeyValue = _id;
    }
    
    protected Cocina_utensilio_gastronomia_adecuacion(DataRow dr, DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions concurrency) {
      // Set before Fill, which takes the snapshot at its end only when this is not Ignore.
      _concurrency = concurrency;
      _isUpdate = true;
      _isReadOnly = false;
      _connectionString = ConnectionString;
      _nullDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields,bool>();
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, true);
      _nullDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, true);
      _internalNameDictionary = new Dictionary<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields, string>();
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id, LayerGenPrimaryKey);
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia, "id_familia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia, "id_gastronomia");
      _internalNameDictionary.Add(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion, "adecuacion");
      Fill(dr);
      _isDirty = false;
      this._oldPrimaryKeyValue = _id;
    }
    
    // ------------------ Public Properties - Instance Variables  ------------- 
    public virtual long Id {
      get { return _id; }
      // Only a subclass can change the key. Save's UPDATE never writes the id column: it targets
      // _oldPrimaryKeyValue and afterwards copies _id into it.
      protected set { _id = value; _isDirty = true;  }
    } 
    public virtual long Id_familia {
      get { return _id_familia; }
      // Assigning any value, including 0, clears the null flag, so Save writes the value rather
      // than NULL.
      set { _id_familia = value; UnsetNull((DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia)); _isDirty = true;  }
    } 
    public virtual long Id_gastronomia {
      get { return _id_gastronomia; }
      set { _id_gastronomia = value; UnsetNull((DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia)); _isDirty = true;  }
    } 
    public virtual long Adecuacion {
      get { return _adecuacion; }
      set { _adecuacion = value; UnsetNull((DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion)); _isDirty = true;  }
    } 
    
    // ------------------ Instance Functions ------------- 
    protected void Fill(System.Data.DataRow dr) {
      // For each field, a missing column flags it null and marks the record read-only, and a
      // DBNull value flags it null. Any other value must be a boxed long for the cast to succeed.
      if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id], dr)) {
        if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id]] == DBNull.Value) {
          // SetNull also sets _isDirty, which the constructors clear after Fill returns.
          SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
        }
        else {
          // Id's setter does not touch the null flag, so the flag is cleared explicitly here. The
          // UnsetNull calls for the other fields repeat what their setters already did.
          Id = (long) dr[this._internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id]];
          UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
        }
      }
      else {
        _isReadOnly = true;
        SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
      }
      
      if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia], dr)) {
        if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia]] == DBNull.Value) {
          SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
        }
        else {
          Id_familia = (long) dr[this._internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia]];
          UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
        }
      }
      else {
        _isReadOnly = true;
        SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
      }
      
      if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia], dr)) {
        if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia]] == DBNull.Value) {
          SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
        }
        else {
          Id_gastronomia = (long) dr[this._internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia]];
          UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
        }
      }
      else {
        _isReadOnly = true;
        SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
      }
      
      if (HasField(_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion], dr)) {
        if (dr[_internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion]] == DBNull.Value) {
          SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
        }
        else {
          Adecuacion = (long) dr[this._internalNameDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion]];
          UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
        }
      }
      else {
        _isReadOnly = true;
        SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
      }
      
      // The snapshot is taken after all four values are in place, so it reflects the row as
      // loaded.
      if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore) {
        _concurrencyArray = GetSerializedObject(this);
      }
    }
  
    /// <summary>
    /// Compares the name with each column name in turn, using ordinal, case-sensitive string
    /// equality. Get uses it to tell which columns a partial SELECT returned.
    /// </summary>
    protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader) {
      for (int i = 0; i < reader.FieldCount; i++) {
        if (reader.GetName(i) == fieldName) {
          return true;
        }
      }
      return false;
    }
    
    /// <summary>
    /// DataRow variant: asks the row's table whether it has a column of that name.
    /// </summary>
    protected bool HasField(string fieldName, DataRow row) {
      return row.Table.Columns.Contains(fieldName);
    }
  
    /// <summary>
    /// A null or empty field list selects every column. Otherwise [id] always leads the list so the
    /// key can be read: for example [Adecuacion, Id_familia] gives
    /// "[id],[adecuacion],[id_familia]," and TrimEnd drops the trailing comma.
    /// </summary>
    protected void Get(long id, List<DAO.Cocina_utensilio_gastronomia_adecuacion.Fields> fields) {
      String fieldString = "[id],";
      if (fields == null || fields.Count == 0) {
        fieldString = "*";
      }
      else {
        foreach (DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field in fields) {
          fieldString += "[" + _internalNameDictionary[field] + "],";
        }
        fieldString = fieldString.TrimEnd(new char[] { ',' });
      }
      string sql = "SELECT " + fieldString + " FROM [cocina_utensilio_gastronomia_adecuacion] WHERE id=@id";
      // Shared connection from DAO.SingletonConnection. It is not disposed here; only the command
      // is.
      Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
      using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
        cmd.CommandType = System.Data.CommandType.Text;
        cmd.CommandText = sql;
        cmd.Connection = cnn;
        // The key is bound as a parameter; only column names taken from the fixed field map are
        // concatenated into the SQL.
        cmd.Parameters.AddWithValue("@id", id);
        try {
          using (Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader()) {
            // An empty result throws here, but the catch below wraps it, so callers see a plain
            // Exception whose inner exception is the RowNotFoundException.
            if (!reader.HasRows) {
              throw new DAO.RowNotFoundException("cocina_utensilio_gastronomia_adecuacion: Could not find row with id of " + id);
            }
            // Each row read overwrites the fields, so after the loop they hold the last row
            // returned.
            while (reader.Read()) {
              Id = (long) reader[LayerGenPrimaryKey];
              UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id);
              // The short-circuit means GetOrdinal is only asked for a column the result actually
              // has. A column left out of a partial SELECT is treated like a NULL value: the field
              // stays flagged null.
              if (!HasField("id_familia", reader) || reader.IsDBNull(reader.GetOrdinal("id_familia"))) {
                SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
              }
              else {
                Id_familia = (long) reader["id_familia"];
                UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia);
              }
              if (!HasField("id_gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("id_gastronomia"))) {
                SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
              }
              else {
                Id_gastronomia = (long) reader["id_gastronomia"];
                UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia);
              }
              if (!HasField("adecuacion", reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion"))) {
                SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
              }
              else {
                Adecuacion = (long) reader["adecuacion"];
                UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion);
              }
            }
            // The setters above marked the record dirty. A freshly loaded record must start clean
            // so that Save does nothing until something changes.
            _isDirty = false;
            
            if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore) {
              _concurrencyArray = GetSerializedObject(this);
            }
          }
        }
        catch (Exception exc) {
          // Every failure inside the try, including row-not-found, is rethrown with the SQL text
          // attached.
          throw new Exception("SQL: " + cmd.CommandText, exc);
        }
      }
    }
    /// <summary>
    /// Full load: a null field list selects every column.
    /// </summary>
    private void Get(long id) {
      Get(id, null);
    }
    
    /// <summary>
    /// Only clears the flag and does not mark the record dirty; the setters do that themselves, and
    /// the loading paths reset dirtiness afterwards.
    /// </summary>
    private void UnsetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field) {
      _nullDictionary[field] = false;
    }
    
    /// <summary>
    /// Public so callers can clear a value. The stored value stays in the field; Save then writes
    /// NULL in its place.
    /// </summary>
    public void SetNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field) {
      _isDirty = true;
      _nullDictionary[field] = true;
    }
    
    /// <summary>
    /// Save checks this for each column to choose between the held value and DBNull.
    /// </summary>
    public bool IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields field) {
      return _nullDictionary[field];
    }
    
    /// <summary>
    /// Flags the three data fields null without clearing their values. The Id flag is left as it
    /// was, and the previous-key copy is set from the current _id.
    /// </summary>
    private void ResetToDefault() {
      _nullDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia] = true;
      _nullDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia] = true;
      _nullDictionary[DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion] = true;
	  this._oldPrimaryKeyValue = _id;
    }
  
    /// <summary>
    /// Deletes by _id, not _oldPrimaryKeyValue. Afterwards the object is a new record that is not
    /// dirty, so a later Save does nothing until a field is set and then inserts a fresh row with a
    /// new key. A key that matches no row deletes nothing and raises no error, and the state is
    /// reset anyway.
    /// </summary>
    public void Delete() {
      string sqlcmd = "DELETE FROM [cocina_utensilio_gastronomia_adecuacion] WHERE [id]=@id";
      Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
      using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
        cmd.Connection = cnn;
        cmd.CommandType = System.Data.CommandType.Text;
        cmd.CommandText = sqlcmd;
        cmd.Parameters.AddWithValue("@id", this._id);
        try {
          cmd.ExecuteNonQuery();
        }
        catch (Exception exc) {
          throw new Exception("SQL: " + cmd.CommandText, exc);
        }
      }
      ResetToDefault();
      _isDirty = false;
      _isUpdate = false;

    }
    
    public void Save() {
      // Unforced save: a read-only record throws instead of writing.
      Save(false);
    }
  
    /// <summary>
    /// Writes pending changes. Does nothing when nothing changed. forceSave lets a partially
    /// loaded, read-only record be written anyway, and then the columns that were not loaded are
    /// written as NULL. A new record is inserted; a loaded one is updated by its previous key.
    /// </summary>
    public void Save(bool forceSave) {
      if (!_isDirty) {
        return;
      }
      // Partial loads leave the unloaded columns flagged null, and saving would overwrite their
      // stored values with NULL, so this is refused unless the caller insists.
      if (_isReadOnly && !forceSave) {
        throw new DAO.ReadOnlyException("cocina_utensilio_gastronomia_adecuacion is in a read-only state because only partial fields have been loaded!");
      }
      // Insert path. The id column is left out so SQLite assigns it, and the appended SELECT
      // last_insert_rowid() returns that key as the scalar result.
      if (!_isUpdate) {
        Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
        using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
          try {
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "INSERT INTO [cocina_utensilio_gastronomia_adecuacion] ([adecuacion],[id_familia],[id_gastronomia]) VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
            // A field still flagged null is stored as SQL NULL. The parameter order
            // @val1..@val3 follows the column order adecuacion, id_familia, id_gastronomia, not
            // the property order.
            cmd.Parameters.Add(IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _adecuacion});
            cmd.Parameters.Add(IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _id_familia});
            cmd.Parameters.Add(IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _id_gastronomia});

            Object obj = cmd.ExecuteScalar();
            // The scalar result is cast straight to long. The previous key, update flag and dirty
            // flag are then set so that the next Save updates this row.
            _id = (long) obj;
            this._oldPrimaryKeyValue = _id;
            this._isUpdate = true;
            _isDirty = false;
            if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore) {
              // The snapshot is taken from a new DAO object read back by key, so it holds what was
              // stored: a field saved as NULL reads back as 0.
              _concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_gastronomia_adecuacion(_id));
            }
          }
          catch (Exception exc) {
            // Disk-full errors are detected by the message text and passed to the database-level
            // handler instead of being rethrown. After the handler runs, the record stays dirty
            // and unsaved.
            if (exc.Message.Contains("is full")) {
              SqliteDatabase.HandleDiskFullException((SqliteException) exc);
            } else {
              throw new Exception("SQL: " + cmd.CommandText, exc);
            }
          }
        }
      }
      else {
        // Update path: all three data columns are always written, with flagged-null ones written
        // as NULL, to the row keyed by _oldPrimaryKeyValue.
        Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
        using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
          cmd.Connection = cnn;
          cmd.CommandType = System.Data.CommandType.Text;
          cmd.CommandText = "UPDATE [cocina_utensilio_gastronomia_adecuacion] SET [adecuacion]=@val1,[id_familia]=@val2,[id_gastronomia]=@val3 WHERE id=@val4";
          cmd.Parameters.Add(IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Adecuacion) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _adecuacion});
          cmd.Parameters.Add(IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_familia) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _id_familia});
          cmd.Parameters.Add(IsNull(DAO.Cocina_utensilio_gastronomia_adecuacion.Fields.Id_gastronomia) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _id_gastronomia});
        
          cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
          // The check runs before the write and outside the try, so OutOfSyncException reaches the
          // caller unwrapped and nothing is written.
          if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore) {
            if (!IsDataEqual()) {
              throw new DAO.OutOfSyncException("cocina_utensilio_gastronomia_adecuacion: Row is out of sync with database! Changes not written to database!");
            }
          }
          try {
            cmd.ExecuteNonQuery();
            // After a successful write, the current key becomes the previous key and the snapshot
            // is refreshed from a new read, so the next Save compares against this write rather
            // than the original load.
            this._oldPrimaryKeyValue = _id;
            this._isUpdate = true;
            _isDirty = false;
            if (_concurrency != DAO.Cocina_utensilio_gastronomia_adecuacion.ConcurrencyOptions.Ignore) {
              _concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_gastronomia_adecuacion(_id));
            }
          }
          catch (Exception exc) {
              if (exc.Message.Contains("is full")) {
                SqliteDatabase.HandleDiskFullException((SqliteException) exc);
              } else {
                throw new Exception("SQL: " + cmd.CommandText, exc);
              }
          }
        }
      }
    }
    
    // ------------------ Static Functions ------------- 
    internal static DataTable GetAll() {
      // Every row and column of the table; the result is null only when the adapter produced no
      // table.
      return GetBySqlStatement("SELECT * FROM [cocina_utensilio_gastronomia_adecuacion]");
    }
    
    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
      // Check for sql injection attack
      int i = 0;
      // Counts only string arguments, so @val numbers can differ from placeholder indexes: with
      // (5, "x"), the string at {1} becomes @val1.
      int paramIterator = 1; // param @val count starts at 1
      Dictionary<string, string> sqlParamToValMapping = new Dictionary<string, string>();
      foreach (object obj in sqlParams) {
        if (obj is string) {
          // Remove cases of {x} as it indicates trying to pass string as numeric
          sql = sql.Replace("'{" + i + "}'", "@val" + paramIterator);
          sql = sql.Replace("{" + i + "}", "@val" + paramIterator);
          sqlParamToValMapping.Add("@val" + paramIterator, (string)obj);
          paramIterator++;
        }
        else {
          // A null argument also reaches this branch, where ToString is called on it and throws.
          sql = sql.Replace("{" + i + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());
        }
        i++;
      }
      
      // Static, so it reads the connection string directly rather than an instance's copy.
      Mono.Data.Sqlite.SqliteConnection cnn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
      using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
        cmd.Connection = cnn;
        cmd.CommandType = System.Data.CommandType.Text;
        cmd.CommandText = sql;
        foreach (KeyValuePair<string, string> kvp in sqlParamToValMapping) {
          cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
        }
        try {
          using (Mono.Data.Sqlite.SqliteDataAdapter da = new Mono.Data.Sqlite.SqliteDataAdapter()) {
            using (DataSet ds = new DataSet()) {
              da.SelectCommand = cmd;
              da.Fill(ds);
              if (ds.Tables.Count > 0) {
                return ds.Tables[0];
              }
            }
          }
        }
        catch (Exception exc) {
          throw new Exception("SQL: " + cmd.CommandText, exc);
        }
      }
      // Reached only when the adapter filled no table.
      return null;
    }
    
    
    // ------------------ Concurrency Functions ------------- 
    private byte[] GetSerializedObject(Cocina_utensilio_gastronomia_adecuacion cls) {
      // Concatenates Id, Id_familia, Id_gastronomia and Adecuacion, in that order. Each is a long
      // and converts to 8 bytes, giving 32 bytes in all. Null flags are not included, so in a
      // freshly read copy a NULL column and a stored 0 give the same bytes.
      byte[] arrId = ObjectToByteArray(cls.Id);
      byte[] arrId_familia = ObjectToByteArray(cls.Id_familia);
      byte[] arrId_gastronomia = ObjectToByteArray(cls.Id_gastronomia);
      byte[] arrAdecuacion = ObjectToByteArray(cls.Adecuacion);
      
      byte[] rv = new byte[arrId.Length + arrId_familia.Length + arrId_gastronomia.Length + arrAdecuacion.Length];
      System.Array.Copy(arrId, 0, rv, 0, arrId.Length);
      System.Array.Copy(arrId_familia, 0, rv, arrId.Length, arrId_familia.Length);
      System.Array.Copy(arrId_gastronomia, 0, rv, arrId.Length + arrId_familia.Length, arrId_gastronomia.Length);
      System.Array.Copy(arrAdecuacion, 0, rv, arrId.Length + arrId_familia.Length + arrId_gastronomia.Length, arrAdecuacion.Length);
      
      return rv;
    }
  
    protected bool IsDataEqual() {
      // Reads the row again by the current Id, not _oldPrimaryKeyValue, and compares its bytes
      // with the snapshot taken at load or last save. If that row no longer exists, this read
      // throws rather than returning false.
      DAO.Cocina_utensilio_gastronomia_adecuacion savedCopy = new DAO.Cocina_utensilio_gastronomia_adecuacion(this.Id);
  
      byte[] objA = _concurrencyArray;
      // Get the saved copy's serialized array
      byte[] objB = GetSerializedObject(savedCopy);
  
      // Both arrays come from four longs and are 32 bytes long, so in practice the byte loop
      // decides the result.
      if (objA.Length != objB.Length) {
        return false;
      }
      for (int i = 0; i < objA.Length; i++) {
        if (objA[i] != objB[i]) {
          return false;
        }
      }
      return true;
    }
  
    /// <summary>
    /// Longs use BitConverter's byte order for the running machine, and both compared arrays are
    /// built by this same method. Other objects fall back to the UTF-8 bytes of ToString, and null
    /// gives an empty array.
    /// </summary>
    private byte[] ObjectToByteArray(Object obj) {
      if(obj == null){
        return new byte[0];
      }
      if (obj is long) {
        return BitConverter.GetBytes((long)obj);
      }
      return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
    }
  }
}
