/*
 * Maps one row of the SQLite table technology_owned onto typed fields. For each column it keeps a
 * null flag, and for the object it keeps a dirty flag, an insert-or-update flag and a read-only
 * flag. Every constructor builds the same two field dictionaries before calling Get (load by id)
 * or Fill (copy from a DataRow), because the setters those methods call index the null dictionary.
 * Save turns the current values and null flags into an INSERT or an UPDATE. When a concurrency
 * option other than Ignore is chosen, a byte snapshot of the field values is taken after each load
 * or write. Before an UPDATE it is compared with a fresh read of the row. The static GetAll and
 * GetBySqlStatement return DataTables whose rows fit the DataRow constructors.
 */
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System;
using DAO;
using DAOData;

namespace DAOData{ 
[System.Serializable]
public abstract class Technology_owned
{
	/// <summary>
	/// Primary key. For a new object it stays 0 until Save reads back last_insert_rowid() after the
	/// INSERT.
	/// </summary>
	private long _id;
	private long _id_savegame;
	private long _id_technology;
	private long _id_group;
	private long _active;
	/// <summary>
	/// This is the only float column. It is read through Convert.ToSingle and bound as
	/// DbType.Single, while every other column is bound as Int64.
	/// </summary>
	private float _remaining_lifetime;
		private long _health;
		private long _has_mom;
		private long _day_bought;
		private long _purchasestate;
			private long _last_config_selected;
	/// <summary>
	/// Every property setter and SetNull set this flag. Loading, a successful Save and Delete clear
	/// it. Save returns without touching the database while it is false.
	/// </summary>
	private bool _isDirty;
    private readonly string _connectionString;
	/// <summary>
	/// True means Save issues an UPDATE keyed on _oldPrimaryKeyValue, and false means an INSERT.
	/// The id and DataRow constructors set it true, a successful insert sets it true, and Delete
	/// sets it back to false.
	/// </summary>
	protected bool _isUpdate;
	/// <summary>
	/// Set when a non-empty field list was requested or a DataRow lacked a column. Dirty saves then
	/// throw ReadOnlyException unless forceSave is passed.
	/// </summary>
	private bool _isReadOnly;
    /// <summary>
    /// Byte snapshot from GetSerializedObject. It is assigned only when _concurrency is not Ignore,
    /// and IsDataEqual compares it with a fresh read.
    /// </summary>
    private byte[] _concurrencyArray;
    /// <summary>
    /// The parameterless, id, field-list and DataRow constructors fix this to Ignore. The overloads
    /// that take a ConcurrencyOptions store the caller's choice.
    /// </summary>
    private readonly DAO.Technology_owned.ConcurrencyOptions _concurrency;

	protected const string LayerGenTableName = "technology_owned";
    protected const string LayerGenTableNameDelimited = "[technology_owned]";
	private const string LayerGenFieldNames = "[active],[day_bought],[has_mom],[health],[id_group],[id_savegame],[id_technology],[last_config_selected],[purchasestate],[remaining_lifetime]";
	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
	/// <summary>
	/// Used as the column name for Fields.Id in the name dictionary and as the key Get reads
	/// unconditionally from each row.
	/// </summary>
	protected const string LayerGenPrimaryKey = "id";
	/// <summary>
	/// Starts with every field true, so a new object saves NULL for anything never assigned.
	/// Setters and loads set a field to false, and Save binds DBNull for any field still true.
	/// </summary>
	private readonly Dictionary<DAO.Technology_owned.Fields, bool> _nullDictionary;
	/// <summary>
	/// Maps each Fields value to its column name. Get uses it to build the SELECT list from the
	/// requested fields, and Fill uses it to find columns in a DataRow.
	/// </summary>
	private readonly Dictionary<DAO.Technology_owned.Fields, string> _internalNameDictionary;
	private long _oldPrimaryKeyValue;

#region properties
	/// <summary>
	/// Field initializers run before any constructor body, so this value is already set when each
	/// constructor copies it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();
	
	/// <summary>
	/// New, unsaved record with concurrency Ignore. _isUpdate is false, so the first dirty Save
	/// inserts a row and every field left unset is stored as NULL.
	/// </summary>
	protected Technology_owned()
	{
		_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};
		// _id is still 0 here, so _oldPrimaryKeyValue is 0 until an insert sets a real key.
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Loads every column of the row with this id. If no row matches, Get throws, and the
	/// RowNotFoundException arrives as the InnerException of a plain Exception whose message starts
	/// with the SQL text.
	/// </summary>
	protected Technology_owned(long id)
	{
		_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};

		// Must come after the dictionaries are built: the setters Get calls write into
		// _nullDictionary, and Get indexes _internalNameDictionary.
		Get(id);
		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Partial load. A non-empty field list makes the object read-only, while a null or empty list
	/// loads all columns and leaves it writable.
	/// </summary>
	protected Technology_owned(long id, List<DAO.Technology_owned.Fields> fields)
	{
		_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isDirty = false;
		// Example: fields = [Health] gives SELECT [id],[health]. All other fields end up flagged
		// null, so a dirty Save without forceSave throws instead of overwriting those columns with
		// NULL.
		_isReadOnly = (fields != null && fields.Count != 0);
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};

		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Builds the object from a row, typically one from GetAll or GetBySqlStatement. Missing
	/// columns make it read-only, as handled in Fill.
	/// </summary>
	protected Technology_owned(DataRow dr)
	{
		_concurrency = DAO.Technology_owned.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};

        // Fill assigns through the property setters, which set _isDirty, so the flag is cleared
        // right after.
        Fill(dr);
		// Without this reset, a freshly filled object would count as changed and Save would
		// rewrite the row unasked.
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// New record with a chosen concurrency option. No snapshot is taken, but the insert branch of
	/// Save never calls IsDataEqual, and a successful insert takes one afterwards.
	/// </summary>
	protected Technology_owned(DAO.Technology_owned.ConcurrencyOptions concurrency)
	{
        _concurrency = concurrency;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};
		_oldPrimaryKeyValue = _id;
	}
	
	protected Technology_owned(long id, DAO.Technology_owned.ConcurrencyOptions concurrency)
	{
        // Assigned before Get runs so that Get sees a non-Ignore option and takes the snapshot at
        // the end of the load.
        _concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};

		Get(id);
		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Same partial-load rule as the three-argument overload above, plus the concurrency option. It
	/// is stored first so the snapshot is taken from the partially loaded values.
	/// </summary>
	protected Technology_owned(long id, List<DAO.Technology_owned.Fields> fields, DAO.Technology_owned.ConcurrencyOptions concurrency)
	{
        _concurrency = concurrency;
		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = (fields != null && fields.Count != 0);
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};

		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Same as the DataRow constructor above, with the option stored before Fill so Fill can take
	/// the snapshot.
	/// </summary>
	protected Technology_owned(DataRow dr, DAO.Technology_owned.ConcurrencyOptions concurrency)
	{
        _concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;
		_connectionString = ConnectionString;
		_nullDictionary = new Dictionary<DAO.Technology_owned.Fields, bool>(){
					{DAO.Technology_owned.Fields.Id, true},
					{DAO.Technology_owned.Fields.Id_savegame, true},
					{DAO.Technology_owned.Fields.Id_technology, true},
					{DAO.Technology_owned.Fields.Id_group, true},
					{DAO.Technology_owned.Fields.Active, true},
					{DAO.Technology_owned.Fields.Remaining_lifetime, true},
					{DAO.Technology_owned.Fields.Health, true},
					{DAO.Technology_owned.Fields.Has_mom, true},
					{DAO.Technology_owned.Fields.Day_bought, true},
					{DAO.Technology_owned.Fields.Purchasestate, true},
					{DAO.Technology_owned.Fields.Last_config_selected, true},
				};
		_internalNameDictionary = new Dictionary<DAO.Technology_owned.Fields, string>(){
					{DAO.Technology_owned.Fields.Id, LayerGenPrimaryKey},
					{DAO.Technology_owned.Fields.Id_savegame, "id_savegame"},
					{DAO.Technology_owned.Fields.Id_technology, "id_technology"},
					{DAO.Technology_owned.Fields.Id_group, "id_group"},
					{DAO.Technology_owned.Fields.Active, "active"},
					{DAO.Technology_owned.Fields.Remaining_lifetime, "remaining_lifetime"},
					{DAO.Technology_owned.Fields.Health, "health"},
					{DAO.Technology_owned.Fields.Has_mom, "has_mom"},
					{DAO.Technology_owned.Fields.Day_bought, "day_bought"},
					{DAO.Technology_owned.Fields.Purchasestate, "purchasestate"},
					{DAO.Technology_owned.Fields.Last_config_selected, "last_config_selected"},
				};

        Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// The setter is protected and, unlike the others, does not clear the null flag. That is why
	/// Fill and Get call UnsetNull for Id explicitly after assigning it.
	/// </summary>
	public virtual long Id
	{
		get
		{
			return _id;
		}
		protected set
		{
			_id = value;
			_isDirty = true;
				}
	}
	
	public virtual long Id_savegame
	{
		get
		{
			return _id_savegame;
		}
		// No comparison with the old value is made, so assigning the current value again still
		// marks the object dirty and the next Save writes the row.
		set
		{
			_id_savegame = value;
			_isDirty = true;

			// Clearing the flag makes Save bind this value instead of DBNull, even when a new
			// object is given the value 0.
			UnsetNull(DAO.Technology_owned.Fields.Id_savegame);

		}
	}
	
	public virtual long Id_technology
	{
		get
		{
			return _id_technology;
		}
		set
		{
			_id_technology = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Id_technology);

		}
	}
	
	public virtual long Id_group
	{
		get
		{
			return _id_group;
		}
		set
		{
			_id_group = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Id_group);

		}
	}
	
	public virtual long Active
	{
		get
		{
			return _active;
		}
		set
		{
			_active = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Active);

		}
	}
	
	/// <summary>
	/// Float-valued; see the conversion notes in Fill and Get.
	/// </summary>
	public virtual float Remaining_lifetime
	{
		get
		{
			return _remaining_lifetime;
		}
		set
		{
			_remaining_lifetime = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Remaining_lifetime);

		}
	}
	
	public virtual long Health
	{
		get
		{
			return _health;
		}
		set
		{
			_health = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Health);

		}
	}
	
	public virtual long Has_mom
	{
		get
		{
			return _has_mom;
		}
		set
		{
			_has_mom = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Has_mom);

		}
	}
	
	public virtual long Day_bought
	{
		get
		{
			return _day_bought;
		}
		set
		{
			_day_bought = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Day_bought);

		}
	}
	
	public virtual long Purchasestate
	{
		get
		{
			return _purchasestate;
		}
		set
		{
			_purchasestate = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Purchasestate);

		}
	}
	
	public virtual long Last_config_selected
	{
		get
		{
			return _last_config_selected;
		}
		set
		{
			_last_config_selected = value;
			_isDirty = true;

			UnsetNull(DAO.Technology_owned.Fields.Last_config_selected);

		}
	}
	
#endregion
	
#region methods
	
	/// <summary>
	/// Copies a DataRow into the fields. A column the row lacks marks that field null and also
	/// makes the object read-only. Saving then requires forceSave, so columns that were never
	/// loaded are not written over with NULL.
	/// </summary>
	protected void Fill(DataRow dr)
	{
		// Column presence is checked first, so a column the row lacks (read-only case) is told
		// apart from a column holding DBNull (an ordinary null value).
		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Id);
			}
			else
			{
				// The unboxing cast needs the cell to hold a boxed long; a cell of any other boxed
				// type throws InvalidCastException here.
				Id = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id]];
				UnsetNull(DAO.Technology_owned.Fields.Id);
			}
		}
		else
		{
			// A row without the key column still loads, but the object becomes read-only and Id is
			// flagged null.
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Id);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id_savegame], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_savegame]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Id_savegame);
			}
			else
			{
				Id_savegame = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_savegame]];
				UnsetNull(DAO.Technology_owned.Fields.Id_savegame);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Id_savegame);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id_technology], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_technology]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Id_technology);
			}
			else
			{
				Id_technology = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_technology]];
				UnsetNull(DAO.Technology_owned.Fields.Id_technology);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Id_technology);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Id_group], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_group]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Id_group);
			}
			else
			{
				Id_group = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Id_group]];
				UnsetNull(DAO.Technology_owned.Fields.Id_group);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Id_group);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Active], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Active]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Active);
			}
			else
			{
				Active = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Active]];
				UnsetNull(DAO.Technology_owned.Fields.Active);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Active);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Remaining_lifetime], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Remaining_lifetime]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
			}
			else
			{
				// Convert.ToSingle accepts whatever numeric type the provider boxed for the cell,
				// whereas a (float) cast would accept only a boxed float.
				Remaining_lifetime = Convert.ToSingle(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Remaining_lifetime]]);
				UnsetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Health], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Health]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Health);
			}
			else
			{
				Health = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Health]];
				UnsetNull(DAO.Technology_owned.Fields.Health);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Health);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Has_mom], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Has_mom]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Has_mom);
			}
			else
			{
				Has_mom = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Has_mom]];
				UnsetNull(DAO.Technology_owned.Fields.Has_mom);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Has_mom);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Day_bought], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Day_bought]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Day_bought);
			}
			else
			{
				Day_bought = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Day_bought]];
				UnsetNull(DAO.Technology_owned.Fields.Day_bought);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Day_bought);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Purchasestate], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Purchasestate]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Purchasestate);
			}
			else
			{
				Purchasestate = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Purchasestate]];
				UnsetNull(DAO.Technology_owned.Fields.Purchasestate);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Purchasestate);
		}

		if(HasField(_internalNameDictionary[DAO.Technology_owned.Fields.Last_config_selected], dr))
		{
			if(dr[_internalNameDictionary[DAO.Technology_owned.Fields.Last_config_selected]] == DBNull.Value)
			{
				SetNull(DAO.Technology_owned.Fields.Last_config_selected);
			}
			else
			{
				Last_config_selected = (long) dr[_internalNameDictionary[DAO.Technology_owned.Fields.Last_config_selected]];
				UnsetNull(DAO.Technology_owned.Fields.Last_config_selected);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(DAO.Technology_owned.Fields.Last_config_selected);
		}
        // Taken after all eleven fields are assigned, so the snapshot reflects the DataRow as
        // loaded. Fields flagged null contribute their backing value, which is 0 if never set.
        if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
        {
            _concurrencyArray = GetSerializedObject(this);
        }
	}

    /// <summary>
    /// Linear scan over the reader's columns with an exact, case-sensitive string match. Get uses
    /// it to learn whether a partial SELECT included a column.
    /// </summary>
    protected bool HasField(string fieldName, SqliteDataReader reader)
    {
        for (int i = 0; i < reader.FieldCount; i++)
            if (reader.GetName(i) == fieldName)
                return true;
        return false;
    }

    /// <summary>
    /// Delegates to the row's table schema, so the result describes columns, not whether this row
    /// holds a value.
    /// </summary>
    protected bool HasField(string fieldName, DataRow row)
    {
        
        return row.Table.Columns.Contains(fieldName);
    }
    
	/// <summary>
	/// Loads one row into the fields, reading only the requested columns when a non-empty list is
	/// given.
	/// </summary>
	protected void Get(long id, List<DAO.Technology_owned.Fields> fields)
	{
		// [id] is always selected first because the read loop below assigns Id from the reader
		// unconditionally.
		string tempSql = "[id],";

		if (fields == null || fields.Count == 0)
		{
			tempSql = "*";
		}
		else
		{
			foreach(DAO.Technology_owned.Fields field in fields)
			{
				tempSql += "[" + _internalNameDictionary[field] + "],";
			}
			// Drops the trailing comma. Example: [Health, Active] gives "[id],[health],[active]".
			tempSql = tempSql.TrimEnd(new char[]{','});
		}

        // id is a long, so the concatenated WHERE text is always a plain integer literal, e.g.
        // "... WHERE id=5".
        string sql = "SELECT " + tempSql + " FROM [technology_owned] WHERE id=" + id;
        // The connection comes from SingletonConnection; only the command is disposed here, not
        // the connection.
        SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
		using (var cmd = new SqliteCommand())
		{
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			

			cmd.Connection = conn;

			try
			{
				using (var reader = cmd.ExecuteReader())
				{
					// An empty result throws inside the try, so the catch below wraps it like any
					// other failure.
					if (!reader.HasRows)
					{
						throw new RowNotFoundException("technology_owned: Could not find row with id of " + id);
					}
					
					// Each row read assigns all fields again; if more than one row came back, the
					// last one's values would remain.
					while (reader.Read())
					{
						Id = (long) reader[LayerGenPrimaryKey];
						UnsetNull(DAO.Technology_owned.Fields.Id);
						// The OR short-circuits, so GetOrdinal is only reached for a column
						// present in the SELECT list. An unselected column is flagged null.
						if(!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
						{
							SetNull(DAO.Technology_owned.Fields.Id_savegame);
						}
						else
						{
							Id_savegame = (long) reader["id_savegame"];
							UnsetNull(DAO.Technology_owned.Fields.Id_savegame);
						}
						if(!HasField("id_technology", reader) || reader.IsDBNull(reader.GetOrdinal("id_technology")))
						{
							SetNull(DAO.Technology_owned.Fields.Id_technology);
						}
						else
						{
							Id_technology = (long) reader["id_technology"];
							UnsetNull(DAO.Technology_owned.Fields.Id_technology);
						}
						if(!HasField("id_group", reader) || reader.IsDBNull(reader.GetOrdinal("id_group")))
						{
							SetNull(DAO.Technology_owned.Fields.Id_group);
						}
						else
						{
							Id_group = (long) reader["id_group"];
							UnsetNull(DAO.Technology_owned.Fields.Id_group);
						}
						if(!HasField("active", reader) || reader.IsDBNull(reader.GetOrdinal("active")))
						{
							SetNull(DAO.Technology_owned.Fields.Active);
						}
						else
						{
							Active = (long) reader["active"];
							UnsetNull(DAO.Technology_owned.Fields.Active);
						}
						if(!HasField("remaining_lifetime", reader) || reader.IsDBNull(reader.GetOrdinal("remaining_lifetime")))
						{
							SetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
						}
						else
						{
							// Same numeric conversion as Fill, for the same reason.
							Remaining_lifetime = Convert.ToSingle(reader["remaining_lifetime"]);
							UnsetNull(DAO.Technology_owned.Fields.Remaining_lifetime);
						}
						if(!HasField("health", reader) || reader.IsDBNull(reader.GetOrdinal("health")))
						{
							SetNull(DAO.Technology_owned.Fields.Health);
						}
						else
						{
							Health = (long) reader["health"];
							UnsetNull(DAO.Technology_owned.Fields.Health);
						}
						if(!HasField("has_mom", reader) || reader.IsDBNull(reader.GetOrdinal("has_mom")))
						{
							SetNull(DAO.Technology_owned.Fields.Has_mom);
						}
						else
						{
							Has_mom = (long) reader["has_mom"];
							UnsetNull(DAO.Technology_owned.Fields.Has_mom);
						}
						if(!HasField("day_bought", reader) || reader.IsDBNull(reader.GetOrdinal("day_bought")))
						{
							SetNull(DAO.Technology_owned.Fields.Day_bought);
						}
						else
						{
							Day_bought = (long) reader["day_bought"];
							UnsetNull(DAO.Technology_owned.Fields.Day_bought);
						}
						if(!HasField("purchasestate", reader) || reader.IsDBNull(reader.GetOrdinal("purchasestate")))
						{
							SetNull(DAO.Technology_owned.Fields.Purchasestate);
						}
						else
						{
							Purchasestate = (long) reader["purchasestate"];
							UnsetNull(DAO.Technology_owned.Fields.Purchasestate);
						}
						if(!HasField("last_config_selected", reader) || reader.IsDBNull(reader.GetOrdinal("last_config_selected")))
						{
							SetNull(DAO.Technology_owned.Fields.Last_config_selected);
						}
						else
						{
							Last_config_selected = (long) reader["last_config_selected"];
							UnsetNull(DAO.Technology_owned.Fields.Last_config_selected);
						}
                            
					}
					// The setters above marked the object dirty; clearing here makes a freshly
					// loaded object a no-op for Save.
					_isDirty = false;

                    // Snapshot of the just-loaded values. IsDataEqual later compares it against a
                    // new read of the same row.
                    if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = GetSerializedObject(this);
                    }
				}
			}
			catch (Exception ex)
			{
				// Any failure, including RowNotFoundException and cast errors, is rethrown as a
				// plain Exception whose message is "SQL: " plus the query. The original is kept as
				// InnerException.
				throw new Exception("SQL: " + cmd.CommandText, ex);
			}
		}
	}
	
	/// <summary>
	/// Passing null selects "*", so every column loads and the object stays writable.
	/// </summary>
	private void Get(long id)
	{
		Get (id, null);
	}
	
	/// <summary>
	/// Does not set _isDirty; callers that change data set it themselves.
	/// </summary>
	private void UnsetNull(DAO.Technology_owned.Fields field)
	{
		_nullDictionary[field] = false;
	}
	
	/// <summary>
	/// Marks a field null and dirty. On Save that field is written as NULL.
	/// </summary>
	public void SetNull(DAO.Technology_owned.Fields field)
	{
		_isDirty = true;
		_nullDictionary[field] = true;
	}
	
	/// <summary>
	/// True for any field never assigned on a new object, for fields loaded as DBNull, and for
	/// columns absent from a partial load.
	/// </summary>
	public bool IsNull(DAO.Technology_owned.Fields field)
	{
		return _nullDictionary[field];
	}
	
	/// <summary>
	/// Flags every field except Id as null. Backing values and _id are left unchanged, and
	/// _oldPrimaryKeyValue is set to the key just deleted.
	/// </summary>
	private void ResetToDefault()
	{
                    _nullDictionary[DAO.Technology_owned.Fields.Id_savegame] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Id_technology] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Id_group] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Active] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Remaining_lifetime] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Health] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Has_mom] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Day_bought] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Purchasestate] = true;
                    _nullDictionary[DAO.Technology_owned.Fields.Last_config_selected] = true;
		_oldPrimaryKeyValue = _id;

	}
	
	/// <summary>
	/// Deletes the row whose id equals the current _id. A DELETE that matches no row raises no
	/// error here.
	/// </summary>
	public void Delete()
	{

		string sql = "DELETE FROM [technology_owned] WHERE [id]=" + _id;
		SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

		using (var cmd = new SqliteCommand())
		{
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception("SQL: " + cmd.CommandText, ex);
			}
		}
		
		// Runs only if the DELETE did not throw, because any failure leaves through the throw
		// above.
		ResetToDefault();
		_isDirty = false;
		// With _isUpdate false and the fields flagged null, setting properties and saving
		// afterwards inserts a new row with a new id. Fields not set again are stored as NULL.
		_isUpdate = false;
	}
	
	/// <summary>
	/// Same as Save(false), so a dirty read-only object makes this throw ReadOnlyException.
	/// </summary>
	public void Save()
	{
		Save (false);
	}
	
	public void Save(bool forceSave)
	{
		// A clean object issues no SQL and runs no concurrency check.
		if (!_isDirty)
		{
			return;
		}

		// Reached after a partial load, or after a DataRow missing some columns. Those unloaded
		// fields count as null and would be written as NULL, so saving needs forceSave to proceed.
		if (_isReadOnly && !forceSave)
		{
			throw new DAO.ReadOnlyException("technology_owned is in a read-only state because only partial fields have been loaded!");
		}

		// Insert branch: Id is not in the column list, so SQLite assigns the key and it is read
		// back below.
		if (!_isUpdate)
		{
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (var cmd = new SqliteCommand())
			{
				try
				{

					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Two statements in one command. ExecuteScalar returns the first column of the
					// first row of the first result set; the INSERT yields none, so that is the
					// SELECT's last_insert_rowid().
					cmd.CommandText = "INSERT INTO [technology_owned] ([active],[day_bought],[has_mom],[health],[id_group],[id_savegame],[id_technology],[last_config_selected],[purchasestate],[remaining_lifetime]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";

					// Any field still marked null is stored as SQL NULL.
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Active) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _active});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Day_bought) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _day_bought});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Has_mom) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _has_mom});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Health) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _health});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_group) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _id_group});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_savegame) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _id_savegame});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_technology) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = _id_technology});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Last_config_selected) ? new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value = _last_config_selected});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Purchasestate) ? new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64){Value = _purchasestate});
					cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Remaining_lifetime) ? new SqliteParameter("@val10", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Single){Value = _remaining_lifetime});


					object newID = cmd.ExecuteScalar();
					// The scalar is cast to long. _oldPrimaryKeyValue then follows it, so the next
					// Save on this object becomes an UPDATE of this row.
					_id = (long) newID;
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
                    if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
                    {
                        // The snapshot comes from a fresh load of the stored row rather than from
                        // this object, so it reflects what the database now holds.
                        _concurrencyArray = GetSerializedObject(new DAO.Technology_owned(_id));
                    }
				}
				catch (Exception ex)
				{
                    // Failures are sorted by message text. A message containing "is full" goes to
                    // SqliteDatabase.HandleDiskFullException instead of the wrapping throw.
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
			// Update branch: every column except id is written, so each field flagged null
			// overwrites its column with NULL.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (var cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				// id is not in the SET list, so the key of the stored row is never changed by
				// Save.
				cmd.CommandText = "UPDATE [technology_owned] SET [active]=@val1,[day_bought]=@val2,[has_mom]=@val3,[health]=@val4,[id_group]=@val5,[id_savegame]=@val6,[id_technology]=@val7,[last_config_selected]=@val8,[purchasestate]=@val9,[remaining_lifetime]=@val10 WHERE id=@val11";

				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Active) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _active});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Day_bought) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _day_bought});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Has_mom) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _has_mom});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Health) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _health});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_group) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _id_group});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_savegame) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _id_savegame});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Id_technology) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = _id_technology});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Last_config_selected) ? new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value = _last_config_selected});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Purchasestate) ? new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64){Value = _purchasestate});
				cmd.Parameters.Add(IsNull(DAO.Technology_owned.Fields.Remaining_lifetime) ? new SqliteParameter("@val10", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Single){Value = _remaining_lifetime});

				// Bound from the key captured at the last load or write, not from the current _id.
				cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

                // Checked before execution and outside the try, so OutOfSyncException reaches the
                // caller unwrapped and the object stays dirty. IsDataEqual re-reads by Id, so a
                // deleted row makes it throw the wrapped not-found error.
                if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore && !IsDataEqual())
                {
                    throw new OutOfSyncException("technology_owned: Row is out of sync with database! Changes not written to database!");
                }


				try
                {
                    // An UPDATE that matches no row raises no error here; the lines below still
                    // clear the dirty flag.
                    cmd.ExecuteNonQuery();
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
                    if (_concurrency != DAO.Technology_owned.ConcurrencyOptions.Ignore)
                    {
                        // Refreshes the snapshot from the stored row, so the next check compares
                        // against this write rather than the earlier load.
                        _concurrencyArray = GetSerializedObject(new DAO.Technology_owned(_id));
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


	#region static methods

	internal static DataTable GetAll()
	{
		// Unfiltered query; each row of the result has every column, so objects built from these
		// rows through Fill are not read-only.
		return GetBySqlStatement("SELECT * FROM [technology_owned]");
	}

    internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
    {
        int paramIndex = 0;
        int iteratorIndex = 1;
        Dictionary<string, string> collection = new Dictionary<string, string>();

        foreach(var param in sqlParams)
        {
            if(param is string)
            {
                // The quoted form is replaced first, together with its quotes. Otherwise the bare
                // replace on the next line would leave '@val1' inside quotes, where SQL reads it
                // as literal text rather than a parameter.
                sql = sql.Replace("'{" + paramIndex + "}'", "@val" + iteratorIndex);
                sql = sql.Replace("{" + paramIndex + "}", "@val" + iteratorIndex);
                
                collection.Add("@val" + iteratorIndex, (string)param);
                iteratorIndex++;
            }
            else
            {
                // The invariant culture makes 2.5f render as "2.5" whatever the thread's culture.
                // A null argument reaches param.ToString() and throws NullReferenceException.
                sql = sql.Replace("{" + paramIndex + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
            }
            paramIndex++;
        }

        // Static, so there is no instance connection string; it asks Universal directly on each
        // call.
        SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());

        using (var cmd = new SqliteCommand())
        {
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;

            foreach (KeyValuePair<string, string> kvp in collection)
            {
                cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
            }

            try
            {
                using (var da = new SqliteDataAdapter())
                {
                    using (var ds = new DataSet())
                    {
                        da.SelectCommand = cmd;
                        da.Fill(ds);
                        // Only the first result table is returned. If the DataSet received no
                        // tables, control falls through to return null.
                        if (ds.Tables.Count > 0)
                        {
                            return ds.Tables[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in Get, failures are rethrown with "SQL: " plus the final command text,
                // placeholders already substituted.
                throw new Exception("SQL: " + cmd.CommandText, ex);
            }
        }
        return null;
    }
	#endregion


		/// <summary>
		/// Concatenates the byte forms of all eleven properties in a fixed order, reading through
		/// the virtual properties so a derived override changes the bytes. Ten longs at 8 bytes and
		/// one float at 4 give 84 bytes: id at offset 0, id_savegame 8, id_technology 16, id_group
		/// 24, active 32, remaining_lifetime 40, health 44, and last_config_selected 76.
		/// </summary>
		private byte[] GetSerializedObject(Technology_owned cls)
        {
        	byte[] _idAsBytes = ObjectToByteArray(cls.Id);
	byte[] _id_savegameAsBytes = ObjectToByteArray(cls.Id_savegame);
	byte[] _id_technologyAsBytes = ObjectToByteArray(cls.Id_technology);
	byte[] _id_groupAsBytes = ObjectToByteArray(cls.Id_group);
	byte[] _activeAsBytes = ObjectToByteArray(cls.Active);
	byte[] _remaining_lifetimeAsBytes = ObjectToByteArray(cls.Remaining_lifetime);
	byte[] _healthAsBytes = ObjectToByteArray(cls.Health);
	byte[] _has_momAsBytes = ObjectToByteArray(cls.Has_mom);
	byte[] _day_boughtAsBytes = ObjectToByteArray(cls.Day_bought);
	byte[] _purchasestateAsBytes = ObjectToByteArray(cls.Purchasestate);
			byte[] _last_config_selectedAsBytes = ObjectToByteArray(cls.Last_config_selected);
            // Total length is the sum of the parts, 84 bytes with these property types.
            byte[] final = new byte[_idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length + _remaining_lifetimeAsBytes.Length + _healthAsBytes.Length + _has_momAsBytes.Length + _day_boughtAsBytes.Length + _purchasestateAsBytes.Length + _last_config_selectedAsBytes.Length];
            // Each copy's destination offset is the summed length of every earlier part, so
            // changing the field order means changing every later offset.
            System.Array.Copy(_idAsBytes, 0, final, 0, _idAsBytes.Length);
	System.Array.Copy(_id_savegameAsBytes, 0, final, _idAsBytes.Length, _id_savegameAsBytes.Length);
	System.Array.Copy(_id_technologyAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length, _id_technologyAsBytes.Length);
	System.Array.Copy(_id_groupAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length, _id_groupAsBytes.Length);
	System.Array.Copy(_activeAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length, _activeAsBytes.Length);
	System.Array.Copy(_remaining_lifetimeAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length, _remaining_lifetimeAsBytes.Length);
	System.Array.Copy(_healthAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length + _remaining_lifetimeAsBytes.Length, _healthAsBytes.Length);
	System.Array.Copy(_has_momAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length + _remaining_lifetimeAsBytes.Length + _healthAsBytes.Length, _has_momAsBytes.Length);
	System.Array.Copy(_day_boughtAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length + _remaining_lifetimeAsBytes.Length + _healthAsBytes.Length + _has_momAsBytes.Length, _day_boughtAsBytes.Length);
	System.Array.Copy(_purchasestateAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length + _remaining_lifetimeAsBytes.Length + _healthAsBytes.Length + _has_momAsBytes.Length + _day_boughtAsBytes.Length, _purchasestateAsBytes.Length);
		System.Array.Copy(_last_config_selectedAsBytes, 0, final, _idAsBytes.Length + _id_savegameAsBytes.Length + _id_technologyAsBytes.Length + _id_groupAsBytes.Length + _activeAsBytes.Length + _remaining_lifetimeAsBytes.Length + _healthAsBytes.Length + _has_momAsBytes.Length + _day_boughtAsBytes.Length + _purchasestateAsBytes.Length, _last_config_selectedAsBytes.Length);
            return final;
        }
		

        /// <summary>
        /// Reloads the row by the current Id through DAO.Technology_owned, serializes it the same
        /// way and compares it byte by byte with the stored snapshot. Any differing byte means some
        /// column changed since the last load or write.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Technology_owned cls = new DAO.Technology_owned(Id);
            // Both arrays come from GetSerializedObject, so equal bytes mean equal field values in
            // the same order.
            byte[] currentConcurrency = _concurrencyArray;
            byte[] Database_owned = GetSerializedObject(cls);
            
            if (currentConcurrency.Length != Database_owned.Length)
            {
                return false;
            }
            
            for (int i = 0; i < currentConcurrency.Length; i++)
            {
                if(currentConcurrency[i] != Database_owned[i])
                {
                    return false;
                }
            }
            
            return true;
        }
		
		#endregion
        

        /// <summary>
        /// A boxed long becomes 8 bytes and a boxed float 4 bytes, in the machine's byte order via
        /// BitConverter. Null becomes an empty array, and any other type becomes the UTF-8 bytes of
        /// its ToString(). Snapshot and comparison use the same rules, so byte order never differs
        /// between the two sides.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }
            if (obj is long)
            {
                return BitConverter.GetBytes((long)obj);
            }
            if (obj is float)
            {
                return BitConverter.GetBytes((float)obj);
            }
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
	}
}
