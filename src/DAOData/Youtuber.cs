/*
 * Maps one row of the SQLite table [youtuber] to an object with 32 typed columns and loads,
 * inserts, updates and deletes that row. A row comes in either through Get, which builds a SELECT
 * by id and reads each column from a data reader, or through Fill, which copies from a DataRow.
 * Both pass values through the property setters and keep a null flag per column in
 * _nullDictionary. Save inserts when _isUpdate is false and otherwise updates by the remembered
 * key; it writes all 31 non-key columns and sends each flagged column as NULL. _isDirty gates
 * Save, _isReadOnly blocks saving after a partial load, and any concurrency option other than
 * Ignore makes Save compare a byte snapshot of the loaded values with a fresh read before each
 * update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
  /// <summary>
  /// This object represents the properties and methods of a Youtuber.
  /// </summary>
    [Serializable()]
  public abstract class Youtuber
  {
    /// <summary>
    /// Primary key of the row. It is filled on load and from last_insert_rowid() after an insert.
    /// Save never writes it as a column; an update only puts the remembered key in its WHERE
    /// clause, and Delete uses this value directly.
    /// </summary>
    private long _id;
    private long _id_savegame;
    private string _name;
    private long _player_controlled;
    private float _energy;
    private float _hunger;
    private float _social_life;
    private float _motivation;
    private float _scripting;
    private float _acting;
    private float _sound;
    private float _editing;
    private float _effects;
    private long _sex;
    private long _followers;
    private long _gaming;
    private long _cooking;
    private long _life;
    private long _music;
    private long _fashion;
    private float _gaming_exp;
    private float _cooking_exp;
    private float _life_exp;
    private float _music_exp;
    private float _fashion_exp;
    private long _perk;
    private float _main_exp;
    private long _main_level;
    private long _is_professional;
    private long _talent_points;
    private long _last_ranking_calculed;
    private long _voice_type;
    /// <summary>
    /// Field initializers run before any constructor body, so this value is already there when each
    /// constructor copies it into _connectionString ahead of calling Get or Fill.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();
    /// <summary>
    /// Every property setter and SetNull set this flag, and Save returns at once while it is false,
    /// so a loaded object that nobody changed issues no SQL. The loading constructors clear it
    /// after Get or Fill because loading goes through the setters and would otherwise leave it
    /// true.
    /// </summary>
    private bool _isDirty = false;
	  private readonly string _connectionString;
	  /// <summary>
	  /// Picks the statement in Save. False means the row has not been stored and Save inserts;
	  /// true means it exists and Save updates by key. The loading constructors set it to true, a
	  /// successful insert sets it to true, and Delete sets it back to false.
	  /// </summary>
	  protected bool _isUpdate;
    /// <summary>
    /// While true, Save throws ReadOnlyException unless it is called with forceSave. A constructor
    /// sets it when given a non-empty field list, and Fill sets it when the DataRow lacks any of
    /// the 32 columns.
    /// </summary>
    private bool _isReadOnly = false;
    /// <summary>
    /// Byte snapshot from GetSerializedObject. It is taken at the end of Get and Fill and rebuilt
    /// after each successful Save. It stays null under the Ignore option, and Save calls
    /// IsDataEqual only when the option is not Ignore, which is the same condition under which this
    /// array gets filled.
    /// </summary>
    private byte[] _concurrencyArray;
    /// <summary>
    /// Because the field is readonly, it can only be changed here or in a constructor. The
    /// overloads that take an option assign it before calling Get or Fill so that the snapshot
    /// those methods take at their end follows the chosen option.
    /// </summary>
    private readonly DAO.Youtuber.ConcurrencyOptions _concurrency = DAO.Youtuber.ConcurrencyOptions.Ignore;
	  protected const string LayerGenTableName = "youtuber";
	  protected const string LayerGenTableNameDelimited = "[youtuber]";
	  private const string LayerGenFieldNames = "[acting],[cooking],[cooking_exp],[editing],[effects],[energy],[fashion],[fashion_exp],[followers],[gaming],[gaming_exp],[hunger],[id_savegame],[is_professional],[last_ranking_calculed],[life],[life_exp],[main_exp],[main_level],[motivation],[music],[music_exp],[name],[perk],[player_controlled],[scripting],[sex],[social_life],[sound],[talent_points],[voice_type]";
	  private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31";
	  /// <summary>
	  /// Get reads the key column through this name without checking that it exists. That works
	  /// because every SELECT that Get builds includes [id], either explicitly or through *.
	  /// </summary>
	  protected const string LayerGenPrimaryKey = "id";
    private long _oldPrimaryKeyValue;

    /// <summary>
    /// Every column starts flagged null. Until a setter or a load clears a flag, Save writes NULL
    /// for that column.
    /// </summary>
    private readonly Dictionary<DAO.Youtuber.Fields, bool> _nullDictionary = new Dictionary<DAO.Youtuber.Fields, bool>
    {
        {DAO.Youtuber.Fields.Id, true},
        {DAO.Youtuber.Fields.Id_savegame, true},
        {DAO.Youtuber.Fields.Name, true},
        {DAO.Youtuber.Fields.Player_controlled, true},
        {DAO.Youtuber.Fields.Energy, true},
        {DAO.Youtuber.Fields.Hunger, true},
        {DAO.Youtuber.Fields.Social_life, true},
        {DAO.Youtuber.Fields.Motivation, true},
        {DAO.Youtuber.Fields.Scripting, true},
        {DAO.Youtuber.Fields.Acting, true},
        {DAO.Youtuber.Fields.Sound, true},
        {DAO.Youtuber.Fields.Editing, true},
        {DAO.Youtuber.Fields.Effects, true},
        {DAO.Youtuber.Fields.Sex, true},
        {DAO.Youtuber.Fields.Followers, true},
        {DAO.Youtuber.Fields.Gaming, true},
        {DAO.Youtuber.Fields.Cooking, true},
        {DAO.Youtuber.Fields.Life, true},
        {DAO.Youtuber.Fields.Music, true},
        {DAO.Youtuber.Fields.Fashion, true},
        {DAO.Youtuber.Fields.Gaming_exp, true},
        {DAO.Youtuber.Fields.Cooking_exp, true},
        {DAO.Youtuber.Fields.Life_exp, true},
        {DAO.Youtuber.Fields.Music_exp, true},
        {DAO.Youtuber.Fields.Fashion_exp, true},
        {DAO.Youtuber.Fields.Perk, true},
        {DAO.Youtuber.Fields.Main_exp, true},
        {DAO.Youtuber.Fields.Main_level, true},
        {DAO.Youtuber.Fields.Is_professional, true},
        {DAO.Youtuber.Fields.Talent_points, true},
        {DAO.Youtuber.Fields.Last_ranking_calculed, true},
        {DAO.Youtuber.Fields.Voice_type, true}
    };
    /// <summary>
    /// Maps each field to its bare column name. Fill uses it to look up DataRow columns and Get
    /// uses it to build the bracketed SELECT list for a partial load. The names must match the
    /// table's columns exactly, since the reader overload of HasField compares with ==.
    /// </summary>
    private readonly Dictionary<DAO.Youtuber.Fields, string> _internalNameDictionary = new Dictionary<DAO.Youtuber.Fields, string>
    {
        {DAO.Youtuber.Fields.Id, "id"},
        {DAO.Youtuber.Fields.Id_savegame, "id_savegame"},
        {DAO.Youtuber.Fields.Name, "name"},
        {DAO.Youtuber.Fields.Player_controlled, "player_controlled"},
        {DAO.Youtuber.Fields.Energy, "energy"},
        {DAO.Youtuber.Fields.Hunger, "hunger"},
        {DAO.Youtuber.Fields.Social_life, "social_life"},
        {DAO.Youtuber.Fields.Motivation, "motivation"},
        {DAO.Youtuber.Fields.Scripting, "scripting"},
        {DAO.Youtuber.Fields.Acting, "acting"},
        {DAO.Youtuber.Fields.Sound, "sound"},
        {DAO.Youtuber.Fields.Editing, "editing"},
        {DAO.Youtuber.Fields.Effects, "effects"},
        {DAO.Youtuber.Fields.Sex, "sex"},
        {DAO.Youtuber.Fields.Followers, "followers"},
        {DAO.Youtuber.Fields.Gaming, "gaming"},
        {DAO.Youtuber.Fields.Cooking, "cooking"},
        {DAO.Youtuber.Fields.Life, "life"},
        {DAO.Youtuber.Fields.Music, "music"},
        {DAO.Youtuber.Fields.Fashion, "fashion"},
        {DAO.Youtuber.Fields.Gaming_exp, "gaming_exp"},
        {DAO.Youtuber.Fields.Cooking_exp, "cooking_exp"},
        {DAO.Youtuber.Fields.Life_exp, "life_exp"},
        {DAO.Youtuber.Fields.Music_exp, "music_exp"},
        {DAO.Youtuber.Fields.Fashion_exp, "fashion_exp"},
        {DAO.Youtuber.Fields.Perk, "perk"},
        {DAO.Youtuber.Fields.Main_exp, "main_exp"},
        {DAO.Youtuber.Fields.Main_level, "main_level"},
        {DAO.Youtuber.Fields.Is_professional, "is_professional"},
        {DAO.Youtuber.Fields.Talent_points, "talent_points"},
        {DAO.Youtuber.Fields.Last_ranking_calculed, "last_ranking_calculed"},
        {DAO.Youtuber.Fields.Voice_type, "voice_type"}
    };

    /// <summary>
    /// This will create a new [youtuber] record. The save method must be explicitly called.
    /// </summary>
    protected Youtuber()
    {
      // No Get or Fill runs here, so every null flag stays true and _id stays 0. Save returns
      // early until a setter marks the object dirty. After that, the insert writes NULL for every
      // column that was never assigned, e.g. setting only Name = "abc" stores a row whose other 30
      // columns are NULL.
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;
		  _connectionString = ConnectionString;
      // _id is still 0 at this point, so the remembered key is 0 until the first insert replaces
      // both values.
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will get a single youtuber record from the database with all available fields selected.
    /// </summary>
    protected Youtuber(long id)
    {
      // The object is marked as existing before Get so a later Save updates instead of inserting.
      // When no row has this id, Get throws, wrapped with the SQL text, so construction fails
      // rather than producing an empty object.
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;
		  // _connectionString is readonly and must be set before Get runs, because Get opens its
		  // connection with it.
		  _connectionString = ConnectionString;
      Get(id);
      // Get assigns every column through the property setters, and those setters mark the object
      // dirty. Clearing the flag here means an unchanged loaded object saves nothing.
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will get a single youtuber record from the database with the only the selected fields.
    /// </summary>
    protected Youtuber(long id, List<DAO.Youtuber.Fields> fields)
    {
      // Like the full-load constructor, this one marks the row as existing, so a forced Save
      // updates by key rather than inserting a copy.
      _isUpdate = true;
      _isDirty = false;
      // A partial load makes the object read-only. Save writes all 31 columns, and unloaded
      // columns keep their null flag, which Save turns into NULL. Saving a partial record would
      // therefore overwrite the stored values of every column not selected.
      _isReadOnly = fields != null && fields.Count > 0;
		  _connectionString = ConnectionString;
      // With fields {Name, Energy} and id 5, Get runs SELECT [id],[name],[energy] FROM [youtuber]
      // WHERE id=5. Id, Name and Energy get values and cleared flags, and the other 29 columns
      // stay flagged null.
      Get(id, fields);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will set all the fields from an existing DataRow.
    /// </summary>
    protected Youtuber(DataRow dr)
    {
      // No query is made. The row is taken as describing a stored record, so Save will update by
      // the id Fill reads from it. _isDirty is not cleared beforehand, but it is cleared after
      // Fill, and that is the point that matters since Fill runs the setters.
      _isUpdate = true;
      // This is only a starting value. Fill sets the flag back to true if the DataRow is missing
      // any of the 32 columns.
      _isReadOnly = false;
		  _connectionString = ConnectionString;
      Fill(dr);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will create a new [youtuber] record using the given concurrency option. The save method must be explicitly called.
    /// </summary>
    protected Youtuber(DAO.Youtuber.ConcurrencyOptions concurrency)
    {
      // No snapshot exists for a new object. The first successful insert creates one under a
      // non-Ignore option by serializing a DAO.Youtuber built from the new id.
      _concurrency = concurrency;
      _isUpdate = false;
      _isDirty = false;
      _isReadOnly = false;
		  _connectionString = ConnectionString;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will get a single youtuber record from the database with all available fields selected using the given concurrency option.
    /// </summary>
    protected Youtuber(long id, DAO.Youtuber.ConcurrencyOptions concurrency)
    {
      // Set before Get, because Get takes the concurrency snapshot at its end only when this
      // option is not Ignore.
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      _isReadOnly = false;
		  _connectionString = ConnectionString;
      Get(id);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will get a single youtuber record from the database with the only the selected fields using the given concurrency option.
    /// </summary>
    protected Youtuber(long id, List<DAO.Youtuber.Fields> fields, DAO.Youtuber.ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
      _isUpdate = true;
      _isDirty = false;
      // A null or empty list makes Get select every column, so only a non-empty list leaves the
      // object read-only.
      _isReadOnly = fields != null && fields.Count > 0;
		  _connectionString = ConnectionString;
      Get(id, fields);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// This will set all the fields from an existing DataRow using the given concurrency option.
    /// </summary>
    protected Youtuber(DataRow dr, DAO.Youtuber.ConcurrencyOptions concurrency)
    {
      // Assigned before Fill, whose final step serializes the object only when this option is not
      // Ignore.
      _concurrency = concurrency;
      _isUpdate = true;
      _isReadOnly = false;
		  _connectionString = ConnectionString;
      Fill(dr);
      _isDirty = false;
      _oldPrimaryKeyValue = _id;
    }

    /// <summary>
    /// The value of the [id] column.
    /// </summary>
    public virtual long Id
    {
      get { return _id; }
      // Unlike the other setters, this one leaves the null flag alone; Fill and Get clear it
      // themselves right after assigning. It is protected because the key is assigned only by
      // loading and by insert, and Save never writes it.
      protected set{ _id = value; _isDirty = true; }
    }

    /// <summary>
    /// The value of the [id_savegame] column.
    /// </summary>
    public virtual long Id_savegame
    {
      get { return _id_savegame; }
      // Assigning any value, including 0, clears the null flag so Save writes the real value
      // instead of NULL.
      set{ _id_savegame = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Id_savegame); }
    }

    /// <summary>
    /// The value of the [name] column.
    /// </summary>
    public virtual string Name
    {
      get { return _name; }
      // Name is the only property that can be set to null. A null assignment flags the column
      // null, and Save then writes NULL.
      set{ _name = value; _isDirty = true; if (value == null) { SetNull(DAO.Youtuber.Fields.Name); } else { UnsetNull(DAO.Youtuber.Fields.Name); } }
    }

    /// <summary>
    /// The value of the [player_controlled] column.
    /// </summary>
    public virtual long Player_controlled
    {
      get { return _player_controlled; }
      set{ _player_controlled = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Player_controlled); }
    }

    /// <summary>
    /// The value of the [energy] column.
    /// </summary>
    public virtual float Energy
    {
      get { return _energy; }
      // The value is stored as given, with no range check, and Save sends it as DbType.Single.
      set{ _energy = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Energy); }
    }

    /// <summary>
    /// The value of the [hunger] column.
    /// </summary>
    public virtual float Hunger
    {
      get { return _hunger; }
      set{ _hunger = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Hunger); }
    }

    /// <summary>
    /// The value of the [social_life] column.
    /// </summary>
    public virtual float Social_life
    {
      get { return _social_life; }
      set{ _social_life = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Social_life); }
    }

    /// <summary>
    /// The value of the [motivation] column.
    /// </summary>
    public virtual float Motivation
    {
      get { return _motivation; }
      set{ _motivation = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Motivation); }
    }

    /// <summary>
    /// The value of the [scripting] column.
    /// </summary>
    public virtual float Scripting
    {
      get { return _scripting; }
      set{ _scripting = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Scripting); }
    }

    /// <summary>
    /// The value of the [acting] column.
    /// </summary>
    public virtual float Acting
    {
      get { return _acting; }
      set{ _acting = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Acting); }
    }

    /// <summary>
    /// The value of the [sound] column.
    /// </summary>
    public virtual float Sound
    {
      get { return _sound; }
      set{ _sound = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Sound); }
    }

    /// <summary>
    /// The value of the [editing] column.
    /// </summary>
    public virtual float Editing
    {
      get { return _editing; }
      set{ _editing = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Editing); }
    }

    /// <summary>
    /// The value of the [effects] column.
    /// </summary>
    public virtual float Effects
    {
      get { return _effects; }
      set{ _effects = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Effects); }
    }

    /// <summary>
    /// The value of the [sex] column.
    /// </summary>
    public virtual long Sex
    {
      get { return _sex; }
      set{ _sex = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Sex); }
    }

    /// <summary>
    /// The value of the [followers] column.
    /// </summary>
    public virtual long Followers
    {
      get { return _followers; }
      set{ _followers = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Followers); }
    }

    /// <summary>
    /// The value of the [gaming] column.
    /// </summary>
    public virtual long Gaming
    {
      get { return _gaming; }
      set{ _gaming = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Gaming); }
    }

    /// <summary>
    /// The value of the [cooking] column.
    /// </summary>
    public virtual long Cooking
    {
      get { return _cooking; }
      set{ _cooking = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Cooking); }
    }

    /// <summary>
    /// The value of the [life] column.
    /// </summary>
    public virtual long Life
    {
      get { return _life; }
      set{ _life = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Life); }
    }

    /// <summary>
    /// The value of the [music] column.
    /// </summary>
    public virtual long Music
    {
      get { return _music; }
      set{ _music = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Music); }
    }

    /// <summary>
    /// The value of the [fashion] column.
    /// </summary>
    public virtual long Fashion
    {
      get { return _fashion; }
      set{ _fashion = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Fashion); }
    }

    /// <summary>
    /// The value of the [gaming_exp] column.
    /// </summary>
    public virtual float Gaming_exp
    {
      get { return _gaming_exp; }
      set{ _gaming_exp = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Gaming_exp); }
    }

    /// <summary>
    /// The value of the [cooking_exp] column.
    /// </summary>
    public virtual float Cooking_exp
    {
      get { return _cooking_exp; }
      set{ _cooking_exp = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Cooking_exp); }
    }

    /// <summary>
    /// The value of the [life_exp] column.
    /// </summary>
    public virtual float Life_exp
    {
      get { return _life_exp; }
      set{ _life_exp = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Life_exp); }
    }

    /// <summary>
    /// The value of the [music_exp] column.
    /// </summary>
    public virtual float Music_exp
    {
      get { return _music_exp; }
      set{ _music_exp = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Music_exp); }
    }

    /// <summary>
    /// The value of the [fashion_exp] column.
    /// </summary>
    public virtual float Fashion_exp
    {
      get { return _fashion_exp; }
      set{ _fashion_exp = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Fashion_exp); }
    }

    /// <summary>
    /// The value of the [perk] column.
    /// </summary>
    public virtual long Perk
    {
      get { return _perk; }
      set{ _perk = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Perk); }
    }

    /// <summary>
    /// The value of the [main_exp] column.
    /// </summary>
    public virtual float Main_exp
    {
      get { return _main_exp; }
      set{ _main_exp = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Main_exp); }
    }

    /// <summary>
    /// The value of the [main_level] column.
    /// </summary>
    public virtual long Main_level
    {
      get { return _main_level; }
      set{ _main_level = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Main_level); }
    }

    /// <summary>
    /// The value of the [is_professional] column.
    /// </summary>
    public virtual long Is_professional
    {
      get { return _is_professional; }
      set{ _is_professional = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Is_professional); }
    }

    /// <summary>
    /// The value of the [talent_points] column.
    /// </summary>
    public virtual long Talent_points
    {
      get { return _talent_points; }
      set{ _talent_points = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Talent_points); }
    }

    /// <summary>
    /// The value of the [last_ranking_calculed] column.
    /// </summary>
    public virtual long Last_ranking_calculed
    {
      get { return _last_ranking_calculed; }
      set{ _last_ranking_calculed = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Last_ranking_calculed); }
    }

    /// <summary>
    /// The value of the [voice_type] column.
    /// </summary>
    public virtual long Voice_type
    {
      get { return _voice_type; }
      set{ _voice_type = value; _isDirty = true; UnsetNull(DAO.Youtuber.Fields.Voice_type); }
    }

    /// <summary>
    /// This will fill all properties from an existing DataRow.
    /// </summary>
    protected void Fill(DataRow dr)
    {
      // Each of the 32 columns follows the same three-way pattern. A present, non-null value goes
      // through the property setter and clears the flag. A present DBNull sets the flag and leaves
      // the backing field as it was, which for a new object is the type default. An absent column
      // sets the flag and makes the object read-only.
      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Id], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Id]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Id);
        }
        else
        {
          // (long) is an unboxing cast, so it succeeds only when the DataRow holds a boxed Int64.
          // Any other numeric type in that cell throws InvalidCastException.
          Id = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Id]];
          UnsetNull(DAO.Youtuber.Fields.Id);
        }
      }
      else
      {
        // A column absent from the DataRow counts as a partial load. For the same reason as with a
        // field list, the object becomes read-only so Save cannot overwrite that column with
        // NULL.
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Id);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Id_savegame], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Id_savegame]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Id_savegame);
        }
        else
        {
          Id_savegame = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Id_savegame]];
          UnsetNull(DAO.Youtuber.Fields.Id_savegame);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Id_savegame);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Name], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Name]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Name);
        }
        else
        {
          // A NULL name never reaches this line, since DBNull is handled above, so the setter's
          // null branch is not taken from Fill.
          Name = (string) dr[_internalNameDictionary[DAO.Youtuber.Fields.Name]];
          UnsetNull(DAO.Youtuber.Fields.Name);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Name);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Player_controlled], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Player_controlled]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Player_controlled);
        }
        else
        {
          Player_controlled = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Player_controlled]];
          UnsetNull(DAO.Youtuber.Fields.Player_controlled);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Player_controlled);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Energy], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Energy]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Energy);
        }
        else
        {
          // Float columns use Convert.ToSingle instead of a cast. Unboxing only works to the exact
          // stored type, so a boxed double or integer here would make a (float) cast throw, while
          // Convert accepts any of them.
          Energy = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Energy]]);
          UnsetNull(DAO.Youtuber.Fields.Energy);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Energy);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Hunger], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Hunger]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Hunger);
        }
        else
        {
          Hunger = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Hunger]]);
          UnsetNull(DAO.Youtuber.Fields.Hunger);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Hunger);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Social_life], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Social_life]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Social_life);
        }
        else
        {
          Social_life = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Social_life]]);
          UnsetNull(DAO.Youtuber.Fields.Social_life);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Social_life);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Motivation], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Motivation]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Motivation);
        }
        else
        {
          Motivation = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Motivation]]);
          UnsetNull(DAO.Youtuber.Fields.Motivation);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Motivation);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Scripting], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Scripting]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Scripting);
        }
        else
        {
          Scripting = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Scripting]]);
          UnsetNull(DAO.Youtuber.Fields.Scripting);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Scripting);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Acting], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Acting]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Acting);
        }
        else
        {
          Acting = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Acting]]);
          UnsetNull(DAO.Youtuber.Fields.Acting);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Acting);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Sound], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Sound]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Sound);
        }
        else
        {
          Sound = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Sound]]);
          UnsetNull(DAO.Youtuber.Fields.Sound);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Sound);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Editing], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Editing]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Editing);
        }
        else
        {
          Editing = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Editing]]);
          UnsetNull(DAO.Youtuber.Fields.Editing);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Editing);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Effects], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Effects]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Effects);
        }
        else
        {
          Effects = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Effects]]);
          UnsetNull(DAO.Youtuber.Fields.Effects);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Effects);
      }

      // From here the integer columns go back to the (long) unboxing cast, with the same
      // exact-type rule as the key column.
      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Sex], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Sex]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Sex);
        }
        else
        {
          Sex = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Sex]];
          UnsetNull(DAO.Youtuber.Fields.Sex);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Sex);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Followers], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Followers]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Followers);
        }
        else
        {
          Followers = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Followers]];
          UnsetNull(DAO.Youtuber.Fields.Followers);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Followers);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Gaming], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Gaming]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Gaming);
        }
        else
        {
          Gaming = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Gaming]];
          UnsetNull(DAO.Youtuber.Fields.Gaming);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Gaming);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Cooking], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Cooking]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Cooking);
        }
        else
        {
          Cooking = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Cooking]];
          UnsetNull(DAO.Youtuber.Fields.Cooking);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Cooking);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Life], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Life]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Life);
        }
        else
        {
          Life = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Life]];
          UnsetNull(DAO.Youtuber.Fields.Life);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Life);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Music], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Music]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Music);
        }
        else
        {
          Music = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Music]];
          UnsetNull(DAO.Youtuber.Fields.Music);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Music);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Fashion], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Fashion]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Fashion);
        }
        else
        {
          Fashion = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Fashion]];
          UnsetNull(DAO.Youtuber.Fields.Fashion);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Fashion);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Gaming_exp], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Gaming_exp]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Gaming_exp);
        }
        else
        {
          Gaming_exp = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Gaming_exp]]);
          UnsetNull(DAO.Youtuber.Fields.Gaming_exp);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Gaming_exp);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Cooking_exp], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Cooking_exp]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Cooking_exp);
        }
        else
        {
          Cooking_exp = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Cooking_exp]]);
          UnsetNull(DAO.Youtuber.Fields.Cooking_exp);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Cooking_exp);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Life_exp], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Life_exp]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Life_exp);
        }
        else
        {
          Life_exp = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Life_exp]]);
          UnsetNull(DAO.Youtuber.Fields.Life_exp);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Life_exp);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Music_exp], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Music_exp]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Music_exp);
        }
        else
        {
          Music_exp = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Music_exp]]);
          UnsetNull(DAO.Youtuber.Fields.Music_exp);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Music_exp);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Fashion_exp], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Fashion_exp]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Fashion_exp);
        }
        else
        {
          Fashion_exp = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Fashion_exp]]);
          UnsetNull(DAO.Youtuber.Fields.Fashion_exp);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Fashion_exp);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Perk], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Perk]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Perk);
        }
        else
        {
          Perk = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Perk]];
          UnsetNull(DAO.Youtuber.Fields.Perk);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Perk);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Main_exp], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Main_exp]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Main_exp);
        }
        else
        {
          Main_exp = Convert.ToSingle(dr[_internalNameDictionary[DAO.Youtuber.Fields.Main_exp]]);
          UnsetNull(DAO.Youtuber.Fields.Main_exp);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Main_exp);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Main_level], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Main_level]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Main_level);
        }
        else
        {
          Main_level = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Main_level]];
          UnsetNull(DAO.Youtuber.Fields.Main_level);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Main_level);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Is_professional], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Is_professional]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Is_professional);
        }
        else
        {
          Is_professional = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Is_professional]];
          UnsetNull(DAO.Youtuber.Fields.Is_professional);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Is_professional);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Talent_points], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Talent_points]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Talent_points);
        }
        else
        {
          Talent_points = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Talent_points]];
          UnsetNull(DAO.Youtuber.Fields.Talent_points);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Talent_points);
      }

      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Last_ranking_calculed], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Last_ranking_calculed]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Last_ranking_calculed);
        }
        else
        {
          Last_ranking_calculed = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Last_ranking_calculed]];
          UnsetNull(DAO.Youtuber.Fields.Last_ranking_calculed);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Last_ranking_calculed);
      }

      // After this last block every null flag reflects the DataRow, so Save will write NULL
      // exactly for the columns that were DBNull or absent.
      if (HasField(_internalNameDictionary[DAO.Youtuber.Fields.Voice_type], dr))
      {
        if (dr[_internalNameDictionary[DAO.Youtuber.Fields.Voice_type]] == DBNull.Value)
        {
          SetNull(DAO.Youtuber.Fields.Voice_type);
        }
        else
        {
          Voice_type = (long) dr[_internalNameDictionary[DAO.Youtuber.Fields.Voice_type]];
          UnsetNull(DAO.Youtuber.Fields.Voice_type);
        }
      }
      else
      {
        _isReadOnly = true;
        SetNull(DAO.Youtuber.Fields.Voice_type);
      }

      // The snapshot is taken after every column is set, so it matches the values just copied.
      // Under Ignore it is skipped entirely and _concurrencyArray keeps its previous value.
      if (_concurrency != DAO.Youtuber.ConcurrencyOptions.Ignore)
      {
        _concurrencyArray = GetSerializedObject(this);
      }
    }

    /// <summary>
    /// This helper method is used to check whether a certain field exists within the Reader object supplied.
    /// </summary>
    protected bool HasField(String fieldName, SqliteDataReader reader)
    {
      // Linear scan of the result's columns with an exact, case-sensitive string comparison. Get
      // calls it for every column of every row it reads, so a SELECT * of 32 columns costs up to
      // 32 comparisons per check.
      for (var i = 0; i < reader.FieldCount; i++)
      {
        if (reader.GetName(i) == fieldName)
        {
          return true;
        }
      }
      // Returns false for an empty result shape as well, since FieldCount is then 0 and the loop
      // never runs.
      return false;
    }

    /// <summary>
    /// This helper method is used to check whether a certain field exists within the DataRow object supplied.
    /// </summary>
    protected bool HasField(String fieldName, DataRow row)
    {
      // The check looks at the table the row belongs to, not at the row's values, so a column that
      // exists but holds DBNull still counts as present.
      return row.Table.Columns.Contains(fieldName);
    }

    /// <summary>
    /// This will get a single youtuber record from the database with only the supplied fields.
    /// </summary>
    protected void Get(long id, List<DAO.Youtuber.Fields> fields)
    {
      // [id] is always in the list, either explicitly here or through *, because the read loop
      // below reads the key without checking for it.
      string sQry = "[id],";
      // A null or empty list selects every column. The constructors treat that as a full load and
      // leave the object writable.
      if(fields == null || fields.Count == 0)
      {
        //selected all fields
        sQry = "*";
      }
      else
      {
        //selected a subset of the fields
        foreach(DAO.Youtuber.Fields field in fields)
        {
            // A field that is not a key of _internalNameDictionary would throw
            // KeyNotFoundException here, before any SQL runs.
            sQry += "[" + _internalNameDictionary[field] + "],";
        }
        // Drops the trailing comma left by the loop: with fields {Perk} the text goes from
        // "[id],[perk]," to "[id],[perk]".
        sQry = sQry.TrimEnd(',');
      }
      // The id is a long, so the concatenated text holds only digits and perhaps a leading minus:
      // id 42 gives "SELECT * FROM [youtuber] WHERE id=42".
      var sSql = "SELECT " + sQry + " FROM [youtuber] WHERE id=" + id;
		  // The connection comes from DAO.SingletonConnection and is not disposed here; only the
		  // command and the reader are.
		  var conn = DAO.SingletonConnection.getConnection(_connectionString);
      using (var cmd = new SqliteCommand())
      {
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sSql;
        cmd.Connection = conn;
          try
          {
          using (SqliteDataReader reader = cmd.ExecuteReader())
          {
          // The RowNotFoundException thrown here is caught by the catch below and rewrapped in a
          // plain Exception whose message carries the SQL. Callers therefore find it as the
          // InnerException.
          if(!reader.HasRows) throw new DAO.RowNotFoundException("youtuber: Could not find row with id of " + id);
            // Each row read overwrites the fields, so if the query returned several rows, the last
            // one read would set the object's values.
            while(reader.Read())
            {
              // Read without HasField because [id] is part of every SELECT this method builds.
              Id = (long) reader[LayerGenPrimaryKey];
              UnsetNull(DAO.Youtuber.Fields.Id);

			  // HasField is checked first, so GetOrdinal is only called for a column the SELECT
			  // returned. In a partial load an unselected column just gets its null flag. Unlike
			  // Fill, a missing column does not set _isReadOnly here; the constructors decide that
			  // from the field list.
			  if(HasField("id_savegame",reader) && !reader.IsDBNull(reader.GetOrdinal("id_savegame")))
			  {
				Id_savegame = (long) reader["id_savegame"];
				UnsetNull(DAO.Youtuber.Fields.Id_savegame);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Id_savegame);
			  }

			  if(HasField("name",reader) && !reader.IsDBNull(reader.GetOrdinal("name")))
			  {
				// The (String) cast keeps an empty stored string as empty; NULL never reaches it
				// because IsDBNull routes it to SetNull.
				Name = (String) reader["name"];
				UnsetNull(DAO.Youtuber.Fields.Name);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Name);
			  }

			  if(HasField("player_controlled",reader) && !reader.IsDBNull(reader.GetOrdinal("player_controlled")))
			  {
				Player_controlled = (long) reader["player_controlled"];
				UnsetNull(DAO.Youtuber.Fields.Player_controlled);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Player_controlled);
			  }

			  if(HasField("energy",reader) && !reader.IsDBNull(reader.GetOrdinal("energy")))
			  {
				// Convert.ToSingle accepts whatever boxed numeric type the reader returns for this
				// column, where a (float) unboxing cast would throw for a double.
				Energy = Convert.ToSingle(reader["energy"]);
				UnsetNull(DAO.Youtuber.Fields.Energy);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Energy);
			  }

			  if(HasField("hunger",reader) && !reader.IsDBNull(reader.GetOrdinal("hunger")))
			  {
				Hunger = Convert.ToSingle(reader["hunger"]);
				UnsetNull(DAO.Youtuber.Fields.Hunger);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Hunger);
			  }

			  if(HasField("social_life",reader) && !reader.IsDBNull(reader.GetOrdinal("social_life")))
			  {
				Social_life = Convert.ToSingle(reader["social_life"]);
				UnsetNull(DAO.Youtuber.Fields.Social_life);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Social_life);
			  }

			  if(HasField("motivation",reader) && !reader.IsDBNull(reader.GetOrdinal("motivation")))
			  {
				Motivation = Convert.ToSingle(reader["motivation"]);
				UnsetNull(DAO.Youtuber.Fields.Motivation);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Motivation);
			  }

			  if(HasField("scripting",reader) && !reader.IsDBNull(reader.GetOrdinal("scripting")))
			  {
				Scripting = Convert.ToSingle(reader["scripting"]);
				UnsetNull(DAO.Youtuber.Fields.Scripting);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Scripting);
			  }

			  if(HasField("acting",reader) && !reader.IsDBNull(reader.GetOrdinal("acting")))
			  {
				Acting = Convert.ToSingle(reader["acting"]);
				UnsetNull(DAO.Youtuber.Fields.Acting);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Acting);
			  }

			  if(HasField("sound",reader) && !reader.IsDBNull(reader.GetOrdinal("sound")))
			  {
				Sound = Convert.ToSingle(reader["sound"]);
				UnsetNull(DAO.Youtuber.Fields.Sound);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Sound);
			  }

			  if(HasField("editing",reader) && !reader.IsDBNull(reader.GetOrdinal("editing")))
			  {
				Editing = Convert.ToSingle(reader["editing"]);
				UnsetNull(DAO.Youtuber.Fields.Editing);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Editing);
			  }

			  if(HasField("effects",reader) && !reader.IsDBNull(reader.GetOrdinal("effects")))
			  {
				Effects = Convert.ToSingle(reader["effects"]);
				UnsetNull(DAO.Youtuber.Fields.Effects);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Effects);
			  }

			  if(HasField("sex",reader) && !reader.IsDBNull(reader.GetOrdinal("sex")))
			  {
				// (long) unboxes, so the reader must return an Int64 for this column or the cast
				// throws and the whole load fails wrapped with the SQL.
				Sex = (long) reader["sex"];
				UnsetNull(DAO.Youtuber.Fields.Sex);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Sex);
			  }

			  if(HasField("followers",reader) && !reader.IsDBNull(reader.GetOrdinal("followers")))
			  {
				Followers = (long) reader["followers"];
				UnsetNull(DAO.Youtuber.Fields.Followers);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Followers);
			  }

			  if(HasField("gaming",reader) && !reader.IsDBNull(reader.GetOrdinal("gaming")))
			  {
				Gaming = (long) reader["gaming"];
				UnsetNull(DAO.Youtuber.Fields.Gaming);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Gaming);
			  }

			  if(HasField("cooking",reader) && !reader.IsDBNull(reader.GetOrdinal("cooking")))
			  {
				Cooking = (long) reader["cooking"];
				UnsetNull(DAO.Youtuber.Fields.Cooking);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Cooking);
			  }

			  if(HasField("life",reader) && !reader.IsDBNull(reader.GetOrdinal("life")))
			  {
				Life = (long) reader["life"];
				UnsetNull(DAO.Youtuber.Fields.Life);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Life);
			  }

			  if(HasField("music",reader) && !reader.IsDBNull(reader.GetOrdinal("music")))
			  {
				Music = (long) reader["music"];
				UnsetNull(DAO.Youtuber.Fields.Music);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Music);
			  }

			  if(HasField("fashion",reader) && !reader.IsDBNull(reader.GetOrdinal("fashion")))
			  {
				Fashion = (long) reader["fashion"];
				UnsetNull(DAO.Youtuber.Fields.Fashion);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Fashion);
			  }

			  if(HasField("gaming_exp",reader) && !reader.IsDBNull(reader.GetOrdinal("gaming_exp")))
			  {
				Gaming_exp = Convert.ToSingle(reader["gaming_exp"]);
				UnsetNull(DAO.Youtuber.Fields.Gaming_exp);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Gaming_exp);
			  }

			  if(HasField("cooking_exp",reader) && !reader.IsDBNull(reader.GetOrdinal("cooking_exp")))
			  {
				Cooking_exp = Convert.ToSingle(reader["cooking_exp"]);
				UnsetNull(DAO.Youtuber.Fields.Cooking_exp);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Cooking_exp);
			  }

			  if(HasField("life_exp",reader) && !reader.IsDBNull(reader.GetOrdinal("life_exp")))
			  {
				Life_exp = Convert.ToSingle(reader["life_exp"]);
				UnsetNull(DAO.Youtuber.Fields.Life_exp);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Life_exp);
			  }

			  if(HasField("music_exp",reader) && !reader.IsDBNull(reader.GetOrdinal("music_exp")))
			  {
				Music_exp = Convert.ToSingle(reader["music_exp"]);
				UnsetNull(DAO.Youtuber.Fields.Music_exp);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Music_exp);
			  }

			  if(HasField("fashion_exp",reader) && !reader.IsDBNull(reader.GetOrdinal("fashion_exp")))
			  {
				Fashion_exp = Convert.ToSingle(reader["fashion_exp"]);
				UnsetNull(DAO.Youtuber.Fields.Fashion_exp);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Fashion_exp);
			  }

			  if(HasField("perk",reader) && !reader.IsDBNull(reader.GetOrdinal("perk")))
			  {
				Perk = (long) reader["perk"];
				UnsetNull(DAO.Youtuber.Fields.Perk);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Perk);
			  }

			  if(HasField("main_exp",reader) && !reader.IsDBNull(reader.GetOrdinal("main_exp")))
			  {
				Main_exp = Convert.ToSingle(reader["main_exp"]);
				UnsetNull(DAO.Youtuber.Fields.Main_exp);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Main_exp);
			  }

			  if(HasField("main_level",reader) && !reader.IsDBNull(reader.GetOrdinal("main_level")))
			  {
				Main_level = (long) reader["main_level"];
				UnsetNull(DAO.Youtuber.Fields.Main_level);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Main_level);
			  }

			  if(HasField("is_professional",reader) && !reader.IsDBNull(reader.GetOrdinal("is_professional")))
			  {
				Is_professional = (long) reader["is_professional"];
				UnsetNull(DAO.Youtuber.Fields.Is_professional);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Is_professional);
			  }

			  if(HasField("talent_points",reader) && !reader.IsDBNull(reader.GetOrdinal("talent_points")))
			  {
				Talent_points = (long) reader["talent_points"];
				UnsetNull(DAO.Youtuber.Fields.Talent_points);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Talent_points);
			  }

			  if(HasField("last_ranking_calculed",reader) && !reader.IsDBNull(reader.GetOrdinal("last_ranking_calculed")))
			  {
				Last_ranking_calculed = (long) reader["last_ranking_calculed"];
				UnsetNull(DAO.Youtuber.Fields.Last_ranking_calculed);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Last_ranking_calculed);
			  }

			  if(HasField("voice_type",reader) && !reader.IsDBNull(reader.GetOrdinal("voice_type")))
			  {
				Voice_type = (long) reader["voice_type"];
				UnsetNull(DAO.Youtuber.Fields.Voice_type);
			  }
			  else
			  {
				SetNull(DAO.Youtuber.Fields.Voice_type);
			  }

            }

            // Placed after the loop so the snapshot covers the last row read. In a partial load,
            // unselected columns are serialized at their current backing values, which for a new
            // object are zeros and a null name.
            if (_concurrency != DAO.Youtuber.ConcurrencyOptions.Ignore)
            {
              _concurrencyArray = GetSerializedObject(this);
            }
          }
          }
          catch(Exception exc)
          {
            //rethrow with sql statement added
            throw new Exception("SQL: " + cmd.CommandText, exc);
          }
      }
    }

    /// <summary>
    /// This will get a single youtuber record from the database.
    /// </summary>
    private void Get(long id)
    {
      // Full load: passing null makes the other overload select *.
      Get(id, null);
    }

    /// <summary>
    /// Sets the fields null state to false.
    /// </summary>
    private void UnsetNull(DAO.Youtuber.Fields field)
    {
      // Unlike SetNull, this leaves _isDirty alone. Loaders pair it with a setter call, which
      // already marks the object dirty.
      _nullDictionary[field] = false;
    }

    /// <summary>
    /// Sets a field to be set to DBNull.Value when the database is updated.
    /// </summary>
    public void SetNull(DAO.Youtuber.Fields field)
    {
      // Marking the object dirty lets Save run even when nothing else changed: loading a row and
      // calling SetNull(Fields.Perk) makes the next Save write NULL into [perk].
      _isDirty = true;
      _nullDictionary[field] = true;
    }

    /// <summary>
    /// Determines if a field has been set to null, to be set to DBNull.Value when the database is updated.
    /// </summary>
    public bool IsNull(DAO.Youtuber.Fields field)
    {
        // Save checks this once per written column to choose between DBNull and the backing value.
        // All 31 columns other than Id are in both statements, and Save never reads Id's flag.
        return _nullDictionary[field];
    }

    /// <summary>
    /// Marks every column except Id as null, so the next insert writes NULL for them. The backing
    /// field values themselves are left as they were.
    /// </summary>
    private void ResetToDefault()
    {
          // Id is left out because Save never writes it. The 31 columns that Save does write are
          // all flagged, so a later insert writes NULL for each one unless a setter runs again
          // first.
          _nullDictionary[DAO.Youtuber.Fields.Id_savegame] = true;
          _nullDictionary[DAO.Youtuber.Fields.Name] = true;
          _nullDictionary[DAO.Youtuber.Fields.Player_controlled] = true;
          _nullDictionary[DAO.Youtuber.Fields.Energy] = true;
          _nullDictionary[DAO.Youtuber.Fields.Hunger] = true;
          _nullDictionary[DAO.Youtuber.Fields.Social_life] = true;
          _nullDictionary[DAO.Youtuber.Fields.Motivation] = true;
          _nullDictionary[DAO.Youtuber.Fields.Scripting] = true;
          _nullDictionary[DAO.Youtuber.Fields.Acting] = true;
          _nullDictionary[DAO.Youtuber.Fields.Sound] = true;
          _nullDictionary[DAO.Youtuber.Fields.Editing] = true;
          _nullDictionary[DAO.Youtuber.Fields.Effects] = true;
          _nullDictionary[DAO.Youtuber.Fields.Sex] = true;
          _nullDictionary[DAO.Youtuber.Fields.Followers] = true;
          _nullDictionary[DAO.Youtuber.Fields.Gaming] = true;
          _nullDictionary[DAO.Youtuber.Fields.Cooking] = true;
          _nullDictionary[DAO.Youtuber.Fields.Life] = true;
          _nullDictionary[DAO.Youtuber.Fields.Music] = true;
          _nullDictionary[DAO.Youtuber.Fields.Fashion] = true;
          _nullDictionary[DAO.Youtuber.Fields.Gaming_exp] = true;
          _nullDictionary[DAO.Youtuber.Fields.Cooking_exp] = true;
          _nullDictionary[DAO.Youtuber.Fields.Life_exp] = true;
          _nullDictionary[DAO.Youtuber.Fields.Music_exp] = true;
          _nullDictionary[DAO.Youtuber.Fields.Fashion_exp] = true;
          _nullDictionary[DAO.Youtuber.Fields.Perk] = true;
          _nullDictionary[DAO.Youtuber.Fields.Main_exp] = true;
          _nullDictionary[DAO.Youtuber.Fields.Main_level] = true;
          _nullDictionary[DAO.Youtuber.Fields.Is_professional] = true;
          _nullDictionary[DAO.Youtuber.Fields.Talent_points] = true;
          _nullDictionary[DAO.Youtuber.Fields.Last_ranking_calculed] = true;
          _nullDictionary[DAO.Youtuber.Fields.Voice_type] = true;
     
          // The remembered key now names the deleted row. It is not used, because _isUpdate
          // becomes false and the next Save inserts, which replaces this value.
          _oldPrimaryKeyValue = _id;
    }


    /// <summary>
    /// Deletes the current [youtuber] from the database and resets this object to a new, unsaved state.
    /// </summary>
    public void Delete()
    {
      // Deletes by the current _id. For an object that was never inserted, that id is 0.
      string sql = "DELETE FROM [youtuber] WHERE [id]=" + _id;
      var conn = DAO.SingletonConnection.getConnection(_connectionString);
      using (var cmd = new SqliteCommand())
      {
        cmd.Connection = conn;
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;
	      try
	      {
	        // If this throws, the wrapped exception leaves before the reset below, so the object
	        // keeps its flags, _isUpdate stays true and a later Save would still update.
	        cmd.ExecuteNonQuery();
	      }
	      catch(Exception exc)
	      {
		      //rethrow with sql statement added
		      throw new Exception("SQL: " + cmd.CommandText, exc);
	      }
      }

      #region update the cache variables
      // Only the null flags are reset; _id and the backing values stay as they were. Since
      // _isDirty becomes false, a Save right after Delete does nothing. Delete, then Name = "abc",
      // then Save inserts a new row whose only non-NULL column is name.
      this.ResetToDefault();

      _isDirty = false;
      _isUpdate = false;
      #endregion
    }

    /// <summary>
    /// Equivalent to Save(false), so a read-only object throws ReadOnlyException instead of saving.
    /// </summary>
    public void Save()
    {
      Save(false);
    }

    /// <summary>
    /// This will update the current [youtuber], or insert if the [youtuber] doesn't exist.
    /// </summary>
    public void Save(bool forceSave)
    {
		// This runs before the read-only test, so an unchanged object returns quietly even when
		// read-only, and forceSave cannot make an unchanged object write anything.
		if(!_isDirty) return;
    // forceSave only skips this check. The statement still writes all 31 columns, so columns that
    // were not loaded go out as NULL.
    if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("youtuber is in a read-only state because only partial fields have been loaded!");
    
      // A new or deleted object takes the insert branch; only a loaded or already inserted one
      // reaches the update below.
      if (!_isUpdate)
      {
        SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
        using (var cmd = new SqliteCommand())
        {
          try
          {
          cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
              // The column list is in alphabetical order and @val1 to @val31 follow it, so each
              // parameter below must keep its position: @val1 is acting, @val13 id_savegame,
              // @val23 name and @val31 voice_type. [id] is not listed, and the trailing SELECT
              // last_insert_rowid() supplies the row id that ExecuteScalar returns.
              cmd.CommandText = "INSERT INTO [youtuber] ([acting],[cooking],[cooking_exp],[editing],[effects],[energy],[fashion],[fashion_exp],[followers],[gaming],[gaming_exp],[hunger],[id_savegame],[is_professional],[last_ranking_calculed],[life],[life_exp],[main_exp],[main_level],[motivation],[music],[music_exp],[name],[perk],[player_controlled],[scripting],[sex],[social_life],[sound],[talent_points],[voice_type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31); SELECT last_insert_rowid();";
              // A field flagged null is written as DBNull. A column that was never set is
              // therefore stored as NULL.
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Acting) ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single) {Value = _acting});
              // Integer columns are bound as DbType.Int64 and float columns as DbType.Single,
              // matching the types of the backing fields.
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Cooking) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _cooking});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Cooking_exp) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single) {Value = _cooking_exp});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Editing) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single) {Value = _editing});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Effects) ? new SqliteParameter("@val5", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Single) {Value = _effects});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Energy) ? new SqliteParameter("@val6", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Single) {Value = _energy});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Fashion) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = _fashion});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Fashion_exp) ? new SqliteParameter("@val8", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Single) {Value = _fashion_exp});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Followers) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = _followers});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Gaming) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) {Value = _gaming});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Gaming_exp) ? new SqliteParameter("@val11", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Single) {Value = _gaming_exp});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Hunger) ? new SqliteParameter("@val12", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Single) {Value = _hunger});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Id_savegame) ? new SqliteParameter("@val13", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Int64) {Value = _id_savegame});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Is_professional) ? new SqliteParameter("@val14", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Int64) {Value = _is_professional});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Last_ranking_calculed) ? new SqliteParameter("@val15", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val15", DbType.Int64) {Value = _last_ranking_calculed});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Life) ? new SqliteParameter("@val16", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16", DbType.Int64) {Value = _life});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Life_exp) ? new SqliteParameter("@val17", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val17", DbType.Single) {Value = _life_exp});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Main_exp) ? new SqliteParameter("@val18", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val18", DbType.Single) {Value = _main_exp});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Main_level) ? new SqliteParameter("@val19", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val19", DbType.Int64) {Value = _main_level});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Motivation) ? new SqliteParameter("@val20", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val20", DbType.Single) {Value = _motivation});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Music) ? new SqliteParameter("@val21", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val21", DbType.Int64) {Value = _music});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Music_exp) ? new SqliteParameter("@val22", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val22", DbType.Single) {Value = _music_exp});
              // A null name is stored as NULL.
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Name) ? new SqliteParameter("@val23", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val23", DbType.String) {Value = _name});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Perk) ? new SqliteParameter("@val24", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val24", DbType.Int64) {Value = _perk});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Player_controlled) ? new SqliteParameter("@val25", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val25", DbType.Int64) {Value = _player_controlled});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Scripting) ? new SqliteParameter("@val26", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val26", DbType.Single) {Value = _scripting});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Sex) ? new SqliteParameter("@val27", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val27", DbType.Int64) {Value = _sex});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Social_life) ? new SqliteParameter("@val28", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val28", DbType.Single) {Value = _social_life});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Sound) ? new SqliteParameter("@val29", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val29", DbType.Single) {Value = _sound});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Talent_points) ? new SqliteParameter("@val30", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val30", DbType.Int64) {Value = _talent_points});
              cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Voice_type) ? new SqliteParameter("@val31", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val31", DbType.Int64) {Value = _voice_type});
              var result = cmd.ExecuteScalar();
              // last_insert_rowid() yields a 64-bit integer, so the boxed result unboxes as long;
              // the new row's id becomes this object's key.
              _id = (long) result;


              // Remembering the new key lets the next Save, which will now be an update, target
              // this row.
              _oldPrimaryKeyValue = _id;

              // Both flags change only after ExecuteScalar succeeds. If it throws, the object
              // stays in insert mode and dirty, so a later Save tries the insert again.
              _isUpdate = true;
              _isDirty = false;
              if (_concurrency != DAO.Youtuber.ConcurrencyOptions.Ignore)
              {
                // The snapshot is taken from a DAO.Youtuber constructed with the new id rather
                // than from this object, so the next comparison starts from what that object holds
                // for the stored row.
                _concurrencyArray = GetSerializedObject(new DAO.Youtuber(_id));
              }
            }
            catch(Exception exc)
            {
              // A message containing "is full" goes to SqliteDatabase.HandleDiskFullException
              // instead of being wrapped, and the cast there requires the exception to be a
              // SqliteException. Any other failure is rethrown with the insert text attached.
              if(exc.Message.Contains("is full"))
              {
                SqliteDatabase.HandleDiskFullException((SqliteException)exc);
              }
              else
              {
                //rethrow with sql statement added
                throw new Exception("SQL: " + cmd.CommandText, exc);
              }
            }
        }
      }
      else if(_isDirty)
      {
		    var conn = DAO.SingletonConnection.getConnection(_connectionString);
        using (var cmd = new SqliteCommand())
        {
          cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            // The SET list uses the same alphabetical order and @val numbering as the insert, with
            // @val32 added for the key. Every column is rewritten, not only the ones that changed,
            // which is why a partial load must not be saved.
            cmd.CommandText = "UPDATE [youtuber] SET [acting]=@val1,[cooking]=@val2,[cooking_exp]=@val3,[editing]=@val4,[effects]=@val5,[energy]=@val6,[fashion]=@val7,[fashion_exp]=@val8,[followers]=@val9,[gaming]=@val10,[gaming_exp]=@val11,[hunger]=@val12,[id_savegame]=@val13,[is_professional]=@val14,[last_ranking_calculed]=@val15,[life]=@val16,[life_exp]=@val17,[main_exp]=@val18,[main_level]=@val19,[motivation]=@val20,[music]=@val21,[music_exp]=@val22,[name]=@val23,[perk]=@val24,[player_controlled]=@val25,[scripting]=@val26,[sex]=@val27,[social_life]=@val28,[sound]=@val29,[talent_points]=@val30,[voice_type]=@val31 WHERE id=@val32";
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Acting) ? new SqliteParameter("@val1", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Single) {Value = _acting});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Cooking) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _cooking});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Cooking_exp) ? new SqliteParameter("@val3", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Single) {Value = _cooking_exp});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Editing) ? new SqliteParameter("@val4", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single) {Value = _editing});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Effects) ? new SqliteParameter("@val5", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Single) {Value = _effects});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Energy) ? new SqliteParameter("@val6", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Single) {Value = _energy});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Fashion) ? new SqliteParameter("@val7", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) {Value = _fashion});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Fashion_exp) ? new SqliteParameter("@val8", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Single) {Value = _fashion_exp});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Followers) ? new SqliteParameter("@val9", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) {Value = _followers});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Gaming) ? new SqliteParameter("@val10", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) {Value = _gaming});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Gaming_exp) ? new SqliteParameter("@val11", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Single) {Value = _gaming_exp});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Hunger) ? new SqliteParameter("@val12", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Single) {Value = _hunger});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Id_savegame) ? new SqliteParameter("@val13", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Int64) {Value = _id_savegame});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Is_professional) ? new SqliteParameter("@val14", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Int64) {Value = _is_professional});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Last_ranking_calculed) ? new SqliteParameter("@val15", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val15", DbType.Int64) {Value = _last_ranking_calculed});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Life) ? new SqliteParameter("@val16", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16", DbType.Int64) {Value = _life});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Life_exp) ? new SqliteParameter("@val17", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val17", DbType.Single) {Value = _life_exp});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Main_exp) ? new SqliteParameter("@val18", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val18", DbType.Single) {Value = _main_exp});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Main_level) ? new SqliteParameter("@val19", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val19", DbType.Int64) {Value = _main_level});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Motivation) ? new SqliteParameter("@val20", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val20", DbType.Single) {Value = _motivation});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Music) ? new SqliteParameter("@val21", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val21", DbType.Int64) {Value = _music});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Music_exp) ? new SqliteParameter("@val22", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val22", DbType.Single) {Value = _music_exp});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Name) ? new SqliteParameter("@val23", DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val23", DbType.String) {Value = _name});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Perk) ? new SqliteParameter("@val24", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val24", DbType.Int64) {Value = _perk});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Player_controlled) ? new SqliteParameter("@val25", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val25", DbType.Int64) {Value = _player_controlled});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Scripting) ? new SqliteParameter("@val26", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val26", DbType.Single) {Value = _scripting});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Sex) ? new SqliteParameter("@val27", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val27", DbType.Int64) {Value = _sex});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Social_life) ? new SqliteParameter("@val28", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val28", DbType.Single) {Value = _social_life});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Sound) ? new SqliteParameter("@val29", DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val29", DbType.Single) {Value = _sound});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Talent_points) ? new SqliteParameter("@val30", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val30", DbType.Int64) {Value = _talent_points});
            cmd.Parameters.Add(IsNull(DAO.Youtuber.Fields.Voice_type) ? new SqliteParameter("@val31", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val31", DbType.Int64) {Value = _voice_type});

                // @val32 is the remembered key rather than _id, so the statement updates the row
                // this object was loaded or last saved as.
                cmd.Parameters.AddWithValue("@val32", _oldPrimaryKeyValue);

                // This check sits outside the try, so an OutOfSyncException reaches the caller as
                // thrown, not wrapped with the SQL, and nothing is written. IsDataEqual reloads
                // the row by Id and compares it with the snapshot from the load or the last save.
                if (_concurrency != DAO.Youtuber.ConcurrencyOptions.Ignore && !IsDataEqual())
                {
                  throw new DAO.OutOfSyncException("youtuber: Row is out of sync with database! Changes not written to database!");
                }

              try
              {
			  // The affected-row count is not read, so an update that matches no row still counts
			  // as a success and clears the dirty flag.
			  cmd.ExecuteNonQuery();
                // The key is re-remembered after the write; Id is not among the written columns,
                // so this only matters if a subclass changed Id.
                _oldPrimaryKeyValue = _id;
                _isUpdate = true;
                _isDirty = false;
                if (_concurrency != DAO.Youtuber.ConcurrencyOptions.Ignore)
                {
                  // The snapshot is refreshed so the next Save compares against the row as stored,
                  // not against the original load.
                  _concurrencyArray = GetSerializedObject(new DAO.Youtuber(_id));
                }
              }
              catch(Exception exc)
              {
                // As in the insert branch, a "full" message goes to the disk-full handler. Because
                // the flags are cleared only after ExecuteNonQuery succeeds, a failed update
                // leaves the object dirty for another attempt.
                if(exc.Message.Contains("is full"))
                {
                  SqliteDatabase.HandleDiskFullException((SqliteException)exc);
                }
                else
                {
                  //rethrow with sql statement added
                  throw new Exception("SQL: " + cmd.CommandText, exc);
                }
              }
        }
		}
	}

    internal static DataTable GetAll()
    {
      // Loads every row into a DataTable. A row from it can be passed to the DataRow constructor,
      // which gives a writable object since SELECT * supplies all 32 columns.
      return GetBySqlStatement("SELECT * FROM [youtuber]");
    }

    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
    {
      // Placeholders are {0}, {1} and so on, by argument position. paramPosition counts string
      // arguments only, so for (5, "x") the text {0} becomes 5 and {1} becomes @val1.
      var position = 0;
      var paramPosition = 1;
      var newParams = new Dictionary<string, string>();

      foreach (var param in sqlParams)
      {
        if (param is string)
        {
          // The quoted form is replaced first, so "name='{0}'" becomes "name=@val1" without the
          // quotes. If the bare form went first, the quotes would stay and the database would see
          // the literal text '@val1' instead of a parameter.
          sql = sql.Replace("'{" + position + "}'", "@val" + paramPosition);
          sql = sql.Replace("{" + position + "}", "@val" + paramPosition);
          // Only string arguments become bound parameters; each one is attached to the command by
          // name below.
          newParams.Add("@val" + paramPosition, (string)param);
          paramPosition++;
        }
        else
        {
          // Other arguments are written into the SQL text. Formattable values use the invariant
          // culture, so 2.5 always becomes "2.5" whatever the machine's culture. A null argument
          // is not a string and reaches param.ToString(), which throws NullReferenceException.
          sql = sql.Replace("{" + position + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
        }
        position++;
      }

		  // The method is static and has no instance field to use, so it asks Universal for the
		  // connection string itself.
		  var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
      using (var cmd = new SqliteCommand())
      {
        cmd.Connection = conn;
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;
        foreach (var param in newParams)
        {
          // AddWithValue binds each collected string under its @val name. An argument whose
          // placeholder never occurs in the text still gets a parameter.
          cmd.Parameters.AddWithValue(param.Key, param.Value);
        }
          try
          {
            using (var adapter = new SqliteDataAdapter())
            {
              using (var set = new DataSet())
              {
                adapter.SelectCommand = cmd;
                adapter.Fill(set);
                // Returns the first table the statement produced. If it produced none, control
                // falls through to return null.
                if (set.Tables.Count > 0)
                {
                  return set.Tables[0];
                }
              }
            }
          }
          catch(Exception exc)
          {
            //rethrow with sql statement added
            throw new Exception("SQL: " + cmd.CommandText, exc);
          }
      }
      return null;
    }

    /// <summary>
    /// Returns a byte array serialization of the given object.
    /// </summary>
    private byte[] GetSerializedObject(Youtuber cls)
    {
      // Reads through the public virtual properties, so a subclass that overrides them changes
      // what gets compared. Both sides of IsDataEqual are built by this method, so the field order
      // stays consistent as long as it is changed here only.
      var idObj = ObjectToByteArray(cls.Id);
      var id_savegameObj = ObjectToByteArray(cls.Id_savegame);
      // Thanks to the length prefix, two names whose UTF-8 lengths differ always differ in their
      // first four bytes.
      var nameObj = ObjectToByteArray(cls.Name);
      var player_controlledObj = ObjectToByteArray(cls.Player_controlled);
      var energyObj = ObjectToByteArray(cls.Energy);
      var hungerObj = ObjectToByteArray(cls.Hunger);
      var social_lifeObj = ObjectToByteArray(cls.Social_life);
      var motivationObj = ObjectToByteArray(cls.Motivation);
      var scriptingObj = ObjectToByteArray(cls.Scripting);
      var actingObj = ObjectToByteArray(cls.Acting);
      var soundObj = ObjectToByteArray(cls.Sound);
      var editingObj = ObjectToByteArray(cls.Editing);
      var effectsObj = ObjectToByteArray(cls.Effects);
      var sexObj = ObjectToByteArray(cls.Sex);
      var followersObj = ObjectToByteArray(cls.Followers);
      var gamingObj = ObjectToByteArray(cls.Gaming);
      var cookingObj = ObjectToByteArray(cls.Cooking);
      var lifeObj = ObjectToByteArray(cls.Life);
      var musicObj = ObjectToByteArray(cls.Music);
      var fashionObj = ObjectToByteArray(cls.Fashion);
      var gaming_expObj = ObjectToByteArray(cls.Gaming_exp);
      var cooking_expObj = ObjectToByteArray(cls.Cooking_exp);
      var life_expObj = ObjectToByteArray(cls.Life_exp);
      var music_expObj = ObjectToByteArray(cls.Music_exp);
      var fashion_expObj = ObjectToByteArray(cls.Fashion_exp);
      var perkObj = ObjectToByteArray(cls.Perk);
      var main_expObj = ObjectToByteArray(cls.Main_exp);
      var main_levelObj = ObjectToByteArray(cls.Main_level);
      var is_professionalObj = ObjectToByteArray(cls.Is_professional);
      var talent_pointsObj = ObjectToByteArray(cls.Talent_points);
      var last_ranking_calculedObj = ObjectToByteArray(cls.Last_ranking_calculed);
      var voice_typeObj = ObjectToByteArray(cls.Voice_type);
      // The snapshot is all fields concatenated in a fixed order. A long takes 8 bytes, a float 4,
      // and a string a 4-byte length plus its UTF-8 bytes. The 16 long fields give 128 bytes and
      // the 15 float fields 60, so a record named "abc" gives 188 + 7 = 195 bytes. A null name
      // adds the same 4 zero bytes as an empty one.
      var result = new byte[idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length + main_expObj.Length + main_levelObj.Length + is_professionalObj.Length + talent_pointsObj.Length + last_ranking_calculedObj.Length + voice_typeObj.Length];
      // Each copy's offset is the sum of the lengths of all fields before it. Only nameObj varies
      // in length, so every field after it shifts with the name: with name "abc" (7 bytes),
      // player_controlled starts at 8 + 8 + 7 = 23.
      System.Array.Copy(idObj, 0, result, 0, idObj.Length);
      System.Array.Copy(id_savegameObj, 0, result, idObj.Length, id_savegameObj.Length);
      System.Array.Copy(nameObj, 0, result, idObj.Length + id_savegameObj.Length, nameObj.Length);
      System.Array.Copy(player_controlledObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length, player_controlledObj.Length);
      System.Array.Copy(energyObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length, energyObj.Length);
      System.Array.Copy(hungerObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length, hungerObj.Length);
      System.Array.Copy(social_lifeObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length, social_lifeObj.Length);
      System.Array.Copy(motivationObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length, motivationObj.Length);
      System.Array.Copy(scriptingObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length, scriptingObj.Length);
      System.Array.Copy(actingObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length, actingObj.Length);
      System.Array.Copy(soundObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length, soundObj.Length);
      System.Array.Copy(editingObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length, editingObj.Length);
      System.Array.Copy(effectsObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length, effectsObj.Length);
      System.Array.Copy(sexObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length, sexObj.Length);
      System.Array.Copy(followersObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length, followersObj.Length);
      System.Array.Copy(gamingObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length, gamingObj.Length);
      System.Array.Copy(cookingObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length, cookingObj.Length);
      System.Array.Copy(lifeObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length, lifeObj.Length);
      System.Array.Copy(musicObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length, musicObj.Length);
      System.Array.Copy(fashionObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length, fashionObj.Length);
      System.Array.Copy(gaming_expObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length, gaming_expObj.Length);
      System.Array.Copy(cooking_expObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length, cooking_expObj.Length);
      System.Array.Copy(life_expObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length, life_expObj.Length);
      System.Array.Copy(music_expObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length, music_expObj.Length);
      System.Array.Copy(fashion_expObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length, fashion_expObj.Length);
      System.Array.Copy(perkObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length, perkObj.Length);
      System.Array.Copy(main_expObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length, main_expObj.Length);
      System.Array.Copy(main_levelObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length + main_expObj.Length, main_levelObj.Length);
      System.Array.Copy(is_professionalObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length + main_expObj.Length + main_levelObj.Length, is_professionalObj.Length);
      System.Array.Copy(talent_pointsObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length + main_expObj.Length + main_levelObj.Length + is_professionalObj.Length, talent_pointsObj.Length);
      System.Array.Copy(last_ranking_calculedObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length + main_expObj.Length + main_levelObj.Length + is_professionalObj.Length + talent_pointsObj.Length, last_ranking_calculedObj.Length);
      System.Array.Copy(voice_typeObj, 0, result, idObj.Length + id_savegameObj.Length + nameObj.Length + player_controlledObj.Length + energyObj.Length + hungerObj.Length + social_lifeObj.Length + motivationObj.Length + scriptingObj.Length + actingObj.Length + soundObj.Length + editingObj.Length + effectsObj.Length + sexObj.Length + followersObj.Length + gamingObj.Length + cookingObj.Length + lifeObj.Length + musicObj.Length + fashionObj.Length + gaming_expObj.Length + cooking_expObj.Length + life_expObj.Length + music_expObj.Length + fashion_expObj.Length + perkObj.Length + main_expObj.Length + main_levelObj.Length + is_professionalObj.Length + talent_pointsObj.Length + last_ranking_calculedObj.Length, voice_typeObj.Length);
      // The snapshot holds values only, not null flags, so in a freshly constructed object a
      // column stored as NULL and one stored as 0 give the same bytes.
      return result;
    }

    /// <summary>
    /// Compares the cached byte array version of this [youtuber] with the one currently stored in the database.
    /// </summary>
    protected bool IsDataEqual()
    {
      // Each comparison costs a database read through a DAO.Youtuber built from the current Id.
      // The method expects _concurrencyArray to be set already, which Save ensures by calling it
      // only when the option is not Ignore.
      DAO.Youtuber tempObj = new DAO.Youtuber(this.Id);

      byte[] cachedObj = _concurrencyArray;
      byte[] databaseObj = GetSerializedObject(tempObj);

      // A length difference can only come from the name, since every other field has a fixed size:
      // a stored "abcd" against a cached "abc" gives 196 against 195 bytes and returns false at
      // once.
      if(cachedObj.Length != databaseObj.Length)
      {
        return false;
      }

      // A byte-by-byte comparison, so any differing bit returns false, including 0.0 against -0.0
      // in a float field, since their bit patterns differ.
      for(int i = 0; i < cachedObj.Length; i++)
      {
        if(cachedObj[i] != databaseObj[i])
        {
          return false;
        }
      }

      // Equal only when every field, the key included, matches the stored row byte for byte.
      return true;
    }

    private byte[] ObjectToByteArray(Object obj)
    {
      // A null field adds a zero length prefix, the same bytes as an empty string.
      if(obj == null)
      return new byte[4];

      // BitConverter output follows the machine's byte order. That is consistent here because both
      // sides of a comparison are produced in the same process.
      if (obj is string)
      {
        var text = System.Text.Encoding.UTF8.GetBytes((string)obj);
        var prefixed = new byte[text.Length + 4];
        // The prefix is the byte count, not the character count: "é" is one character but two
        // UTF-8 bytes, so its prefix is 2.
        System.Array.Copy(BitConverter.GetBytes(text.Length), 0, prefixed, 0, 4);
        System.Array.Copy(text, 0, prefixed, 4, text.Length);
        return prefixed;
      }
      if (obj is long)
      {
        // A long gives exactly 8 bytes.
        return BitConverter.GetBytes((long)obj);
      }
      if (obj is float)
      {
        // A float gives exactly 4 bytes.
        return BitConverter.GetBytes((float)obj);
      }
      return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
    }
  } // end of Youtuber
} // end of DAOData
