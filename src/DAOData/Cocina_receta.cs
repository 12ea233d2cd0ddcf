/*
 * Maps one row of the SQLite table cocina_receta to an object. Constructors load a row by id (all
 * columns or a chosen subset) or copy one from a DataRow, property setters change values and mark
 * the instance dirty, and Save writes it back with an INSERT or an UPDATE. Each column has a flag
 * in _nullDictionary, which loading and the setters clear and SetNull raises, and Save writes SQL
 * NULL for every raised flag instead of the backing value. _isUpdate picks INSERT or UPDATE,
 * _isReadOnly blocks saving a partial load unless forced, and _oldPrimaryKeyValue is the key the
 * UPDATE matches. With a concurrency option other than Ignore, loads and saves store a byte
 * snapshot of the values, and Save refuses to update once a fresh read of the row no longer
 * matches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.Text;
using UnityEngine;
using DAO;
using Fields = DAO.Cocina_receta.Fields;
using ConcurrencyOptions = DAO.Cocina_receta.ConcurrencyOptions;

namespace DAOData
{
/// <summary>
/// Abstract base holding the column values, null flags and load and save state. Every constructor
/// is protected, so instances only come through derived classes, and the concurrency code reads
/// rows through DAO.Cocina_receta built from an id.
/// </summary>
[Serializable]
public abstract class Cocina_receta
 { 
	//Data Members
	private long _id;
	private string _name;
	private long _id_gastronomia;
	private long _id_ingrediente1;
	private long _id_ingrediente2;
	private long _id_ingrediente3;
	private long _id_ingrediente4;
	private long _peso;
	private float _adecuacion;
	private float _valoracion;
	private float _trending_start;
	private float _trending_grow;
	private float _trending_decrease;
	private float _trending_date_change;
	private float _trending_current;
	private float _hype;
	private float _launch_date;
	private float _retire_date;
	private long _user_created;
	private long _special_image_id;
	/// <summary>
	/// Set by every setter and by SetNull. Save returns without touching the database while it is
	/// false, and loading and successful saves clear it.
	/// </summary>
	private bool _isDirty;

	//DAO Members
	private readonly string _connectionString;
	/// <summary>
	/// True once the instance stands for an existing row, either loaded or inserted by Save. Save
	/// then issues UPDATE, otherwise INSERT, and Delete sets it back to false.
	/// </summary>
	protected bool _isUpdate;
	/// <summary>
	/// True when only some columns were loaded, through a field list or a DataRow lacking a column.
	/// Save then throws unless forceSave is passed.
	/// </summary>
	private bool _isReadOnly;
	/// <summary>
	/// Byte snapshot from GetSerializedObject, taken after each load or save while concurrency
	/// checking is on; IsDataEqual compares a fresh read against it.
	/// </summary>
	private byte[] _concurrencyArray;
	/// <summary>
	/// Ignore by default; any other value turns on the snapshot and the out-of-sync check in Save.
	/// </summary>
	private readonly ConcurrencyOptions _concurrency;

	protected const string LayerGenTableName = "cocina_receta";
	protected const string LayerGenTableNameDelimited = @"[cocina_receta]";

	private const string LayerGenFieldNames = @"[adecuacion],[hype],[id_gastronomia],[id_ingrediente1],[id_ingrediente2],[id_ingrediente3],[id_ingrediente4],[launch_date],[name],[peso],[retire_date],[special_image_id],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start],[user_created],[valoracion]";

	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19";
	protected const string LayerGenPrimaryKey = @"id";
	#region instanciar propiedades dependientes de la base de datos
	/// <summary>
	/// All flags start true, so a new instance writes NULL to every column whose setter was never
	/// called. For example, setting only Name and Peso and then saving inserts a row whose other 17
	/// columns are NULL.
	/// </summary>
	private readonly Dictionary<Fields,bool> _nullDictionary = new Dictionary<Fields,bool>
		{
			  { Fields.Id, true } 
			, { Fields.Name, true } 
			, { Fields.Id_gastronomia, true } 
			, { Fields.Id_ingrediente1, true } 
			, { Fields.Id_ingrediente2, true } 
			, { Fields.Id_ingrediente3, true } 
			, { Fields.Id_ingrediente4, true } 
			, { Fields.Peso, true } 
			, { Fields.Adecuacion, true } 
			, { Fields.Valoracion, true } 
			, { Fields.Trending_start, true } 
			, { Fields.Trending_grow, true } 
			, { Fields.Trending_decrease, true } 
			, { Fields.Trending_date_change, true } 
			, { Fields.Trending_current, true } 
			, { Fields.Hype, true } 
			, { Fields.Launch_date, true } 
			, { Fields.Retire_date, true } 
			, { Fields.User_created, true } 
			, { Fields.Special_image_id, true } 
		};

	/// <summary>
	/// Column name for each Fields value; Fill and Get(id, fields) look columns up through it, and
	/// Id maps to the primary key constant.
	/// </summary>
	private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>
		{
			  { Fields.Id, LayerGenPrimaryKey }
			, { Fields.Name, "name" }
			, { Fields.Id_gastronomia, "id_gastronomia" }
			, { Fields.Id_ingrediente1, "id_ingrediente1" }
			, { Fields.Id_ingrediente2, "id_ingrediente2" }
			, { Fields.Id_ingrediente3, "id_ingrediente3" }
			, { Fields.Id_ingrediente4, "id_ingrediente4" }
			, { Fields.Peso, "peso" }
			, { Fields.Adecuacion, "adecuacion" }
			, { Fields.Valoracion, "valoracion" }
			, { Fields.Trending_start, "trending_start" }
			, { Fields.Trending_grow, "trending_grow" }
			, { Fields.Trending_decrease, "trending_decrease" }
			, { Fields.Trending_date_change, "trending_date_change" }
			, { Fields.Trending_current, "trending_current" }
			, { Fields.Hype, "hype" }
			, { Fields.Launch_date, "launch_date" }
			, { Fields.Retire_date, "retire_date" }
			, { Fields.User_created, "user_created" }
			, { Fields.Special_image_id, "special_image_id" }
		  };
	#endregion

	/// <summary>
	/// Key matched by the UPDATE's WHERE clause. It is refreshed after each load and save, so it
	/// holds the id the row had when last read or written.
	/// </summary>
	private long _oldPrimaryKeyValue;
	/// <summary>
	/// Field initializers run before any constructor body, so this already has its value when the
	/// default constructor copies it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();

	#region Contructors
	/// <summary>
	/// Every other constructor chains here first, so these defaults hold until that constructor's
	/// body overrides them. _id is still 0 here, so a fresh instance has _oldPrimaryKeyValue 0
	/// until Save inserts it.
	/// </summary>
	protected Cocina_receta()
	 {
		_concurrency = ConcurrencyOptions.Ignore;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false;
		_connectionString = ConnectionString;

		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Loads every column of the row with this id. For a missing row, callers get a plain Exception
	/// carrying the SQL text, with the RowNotFoundException as its inner exception, because Get
	/// wraps every failure.
	/// </summary>
	protected Cocina_receta(long id) : this()
	{
		_isUpdate = true;
		Get(id);

		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Loads only the listed columns plus id. A non-empty list makes the instance read-only,
	/// because Save would write NULL over the columns that were not read; a null or empty list
	/// loads everything and leaves it writable.
	/// </summary>
	protected Cocina_receta(long id, List<Fields> fields) : this()
	{
		_isUpdate = true;
		_isReadOnly = fields != null && fields.Count > 0;
		Get(id, fields);

		_oldPrimaryKeyValue = _id;
	}

	/// <summary>
	/// Copies values from a DataRow, such as one returned by GetAll or GetBySqlStatement, without
	/// running a query. Any column missing from the row's table makes Fill mark the instance
	/// read-only.
	/// </summary>
	protected Cocina_receta(DataRow dr) : this()
	{
		_isUpdate = true;
		_isReadOnly = false;
		Fill(dr);
		// Fill goes through the property setters, which mark the instance dirty, so the flag is
		// cleared here and an unchanged row is skipped by Save.
		_isDirty = false;

		_oldPrimaryKeyValue = _id;
	}
	/// <summary>
	/// A new, unsaved record with concurrency checking chosen; it gets its first snapshot only when
	/// Save inserts it.
	/// </summary>
	protected Cocina_receta(ConcurrencyOptions concurrency) : this()
	 {
		_concurrency = concurrency;
	}

	protected Cocina_receta(long id, ConcurrencyOptions concurrency) : this()
	{
		// Assigned before Get, so Get already sees the chosen option and takes the snapshot at the
		// end of its read.
		_concurrency = concurrency;
		_isUpdate = true;
		Get(id);

		_oldPrimaryKeyValue = _id;
	}

	protected Cocina_receta(long id, List<Fields> fields, ConcurrencyOptions concurrency) : this()
	{
		// Assigned before Get for the same reason: the snapshot is taken inside Get only when
		// _concurrency is not Ignore.
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = fields != null && fields.Count > 0;
		Get(id, fields);

		_oldPrimaryKeyValue = _id;
	}

	protected Cocina_receta(DataRow dr, ConcurrencyOptions concurrency) : this()
	{
		// Assigned before Fill, because Fill takes the concurrency snapshot only when _concurrency
		// is not Ignore at the moment it runs.
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;
		Fill(dr);
		_isDirty = false;

		_oldPrimaryKeyValue = _id;
	}
	#endregion

	#region public propiedades dependientes de la base de datos
	/// <summary>
	/// The setter is protected. The UPDATE in Save never writes the id column; it only matches rows
	/// on _oldPrimaryKeyValue.
	/// </summary>
	public virtual long Id
	{ 
		get {  return _id; } 
		protected set { _id = value;  _isDirty = true; } 
	}

	public virtual string Name
	{ 
		get {  return _name; } 
		set 
		{ 
			_name = value;  
			_isDirty = true;
			 // Assigning null to Name also flags the column null, which Save writes as NULL.
			 if (value == null) { SetNull(Fields.Name); } else { UnsetNull(Fields.Name); }
		} 
	}

	/// <summary>
	/// Each value setter below follows this pattern: store the value, mark the instance dirty and
	/// clear the null flag. Assigning any value, 0 included, therefore makes Save write it instead
	/// of NULL; to store NULL, call SetNull after the assignment.
	/// </summary>
	public virtual long Id_gastronomia
	{ 
		get {  return _id_gastronomia; } 
		set 
		{ 
			_id_gastronomia = value;  
			_isDirty = true; UnsetNull(Fields.Id_gastronomia); 
		} 
	}

	public virtual long Id_ingrediente1
	{ 
		get {  return _id_ingrediente1; } 
		set 
		{ 
			_id_ingrediente1 = value;  
			_isDirty = true; UnsetNull(Fields.Id_ingrediente1); 
		} 
	}

	public virtual long Id_ingrediente2
	{ 
		get {  return _id_ingrediente2; } 
		set 
		{ 
			_id_ingrediente2 = value;  
			_isDirty = true; UnsetNull(Fields.Id_ingrediente2); 
		} 
	}

	public virtual long Id_ingrediente3
	{ 
		get {  return _id_ingrediente3; } 
		set 
		{ 
			_id_ingrediente3 = value;  
			_isDirty = true; UnsetNull(Fields.Id_ingrediente3); 
		} 
	}

	public virtual long Id_ingrediente4
	{ 
		get {  return _id_ingrediente4; } 
		set 
		{ 
			_id_ingrediente4 = value;  
			_isDirty = true; UnsetNull(Fields.Id_ingrediente4); 
		} 
	}

	public virtual long Peso
	{ 
		get {  return _peso; } 
		set 
		{ 
			_peso = value;  
			_isDirty = true; UnsetNull(Fields.Peso); 
		} 
	}

	public virtual float Adecuacion
	{ 
		get {  return _adecuacion; } 
		set 
		{ 
			_adecuacion = value;  
			_isDirty = true; UnsetNull(Fields.Adecuacion); 
		} 
	}

	public virtual float Valoracion
	{ 
		get {  return _valoracion; } 
		set 
		{ 
			_valoracion = value;  
			_isDirty = true; UnsetNull(Fields.Valoracion); 
		} 
	}

	public virtual float Trending_start
	{ 
		get {  return _trending_start; } 
		set 
		{ 
			_trending_start = value;  
			_isDirty = true; UnsetNull(Fields.Trending_start); 
		} 
	}

	public virtual float Trending_grow
	{ 
		get {  return _trending_grow; } 
		set 
		{ 
			_trending_grow = value;  
			_isDirty = true; UnsetNull(Fields.Trending_grow); 
		} 
	}

	public virtual float Trending_decrease
	{ 
		get {  return _trending_decrease; } 
		set 
		{ 
			_trending_decrease = value;  
			_isDirty = true; UnsetNull(Fields.Trending_decrease); 
		} 
	}

	public virtual float Trending_date_change
	{ 
		get {  return _trending_date_change; } 
		set 
		{ 
			_trending_date_change = value;  
			_isDirty = true; UnsetNull(Fields.Trending_date_change); 
		} 
	}

	public virtual float Trending_current
	{ 
		get {  return _trending_current; } 
		set 
		{ 
			_trending_current = value;  
			_isDirty = true; UnsetNull(Fields.Trending_current); 
		} 
	}

	public virtual float Hype
	{ 
		get {  return _hype; } 
		set 
		{ 
			_hype = value;  
			_isDirty = true; UnsetNull(Fields.Hype); 
		} 
	}

	public virtual float Launch_date
	{ 
		get {  return _launch_date; } 
		set 
		{ 
			_launch_date = value;  
			_isDirty = true; UnsetNull(Fields.Launch_date); 
		} 
	}

	public virtual float Retire_date
	{ 
		get {  return _retire_date; } 
		set 
		{ 
			_retire_date = value;  
			_isDirty = true; UnsetNull(Fields.Retire_date); 
		} 
	}

	public virtual long User_created
	{ 
		get {  return _user_created; } 
		set 
		{ 
			_user_created = value;  
			_isDirty = true; UnsetNull(Fields.User_created); 
		} 
	}

	public virtual long Special_image_id
	{ 
		get {  return _special_image_id; } 
		set 
		{ 
			_special_image_id = value;  
			_isDirty = true; UnsetNull(Fields.Special_image_id); 
		} 
	}
	#endregion
	#region protected instance methods
	/// <summary>
	/// Every column goes through the same three cases. A column missing from the table marks the
	/// instance read-only and flags the field null; DBNull flags it null and keeps the old backing
	/// value; anything else goes through the setter. Integer columns are unboxed with a direct
	/// (long) cast, which throws InvalidCastException unless the cell holds a boxed Int64, while
	/// float columns go through Convert.ToSingle, which accepts any convertible numeric type.
	/// </summary>
	protected void Fill(DataRow dr)
	{
		if (HasField(_internalNameDictionary[Fields.Id], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
			{
				SetNull(Fields.Id);
			}
			else
			{
				// Assigned through the protected setter, which also marks the instance dirty; the
				// constructors that call Fill clear that flag afterwards.
				Id = (long) dr[_internalNameDictionary[Fields.Id]];
				UnsetNull(Fields.Id);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id);
		}

		if (HasField(_internalNameDictionary[Fields.Name], dr))
		{
			if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
			{
				SetNull(Fields.Name);
			}
			else
			{
				Name = (string) dr[_internalNameDictionary[Fields.Name]];
				UnsetNull(Fields.Name);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Name);
		}

		if (HasField(_internalNameDictionary[Fields.Id_gastronomia], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_gastronomia]] == DBNull.Value)
			{
				SetNull(Fields.Id_gastronomia);
			}
			else
			{
				Id_gastronomia = (long) dr[_internalNameDictionary[Fields.Id_gastronomia]];
				UnsetNull(Fields.Id_gastronomia);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_gastronomia);
		}

		if (HasField(_internalNameDictionary[Fields.Id_ingrediente1], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_ingrediente1]] == DBNull.Value)
			{
				SetNull(Fields.Id_ingrediente1);
			}
			else
			{
				Id_ingrediente1 = (long) dr[_internalNameDictionary[Fields.Id_ingrediente1]];
				UnsetNull(Fields.Id_ingrediente1);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_ingrediente1);
		}

		if (HasField(_internalNameDictionary[Fields.Id_ingrediente2], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_ingrediente2]] == DBNull.Value)
			{
				SetNull(Fields.Id_ingrediente2);
			}
			else
			{
				Id_ingrediente2 = (long) dr[_internalNameDictionary[Fields.Id_ingrediente2]];
				UnsetNull(Fields.Id_ingrediente2);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_ingrediente2);
		}

		if (HasField(_internalNameDictionary[Fields.Id_ingrediente3], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_ingrediente3]] == DBNull.Value)
			{
				SetNull(Fields.Id_ingrediente3);
			}
			else
			{
				Id_ingrediente3 = (long) dr[_internalNameDictionary[Fields.Id_ingrediente3]];
				UnsetNull(Fields.Id_ingrediente3);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_ingrediente3);
		}

		if (HasField(_internalNameDictionary[Fields.Id_ingrediente4], dr))
		{
			if (dr[_internalNameDictionary[Fields.Id_ingrediente4]] == DBNull.Value)
			{
				SetNull(Fields.Id_ingrediente4);
			}
			else
			{
				Id_ingrediente4 = (long) dr[_internalNameDictionary[Fields.Id_ingrediente4]];
				UnsetNull(Fields.Id_ingrediente4);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Id_ingrediente4);
		}

		if (HasField(_internalNameDictionary[Fields.Peso], dr))
		{
			if (dr[_internalNameDictionary[Fields.Peso]] == DBNull.Value)
			{
				SetNull(Fields.Peso);
			}
			else
			{
				Peso = (long) dr[_internalNameDictionary[Fields.Peso]];
				UnsetNull(Fields.Peso);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Peso);
		}

		if (HasField(_internalNameDictionary[Fields.Adecuacion], dr))
		{
			if (dr[_internalNameDictionary[Fields.Adecuacion]] == DBNull.Value)
			{
				SetNull(Fields.Adecuacion);
			}
			else
			{
				Adecuacion = Convert.ToSingle(dr[_internalNameDictionary[Fields.Adecuacion]]);
				UnsetNull(Fields.Adecuacion);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Adecuacion);
		}

		if (HasField(_internalNameDictionary[Fields.Valoracion], dr))
		{
			if (dr[_internalNameDictionary[Fields.Valoracion]] == DBNull.Value)
			{
				SetNull(Fields.Valoracion);
			}
			else
			{
				Valoracion = Convert.ToSingle(dr[_internalNameDictionary[Fields.Valoracion]]);
				UnsetNull(Fields.Valoracion);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Valoracion);
		}

		if (HasField(_internalNameDictionary[Fields.Trending_start], dr))
		{
			if (dr[_internalNameDictionary[Fields.Trending_start]] == DBNull.Value)
			{
				SetNull(Fields.Trending_start);
			}
			else
			{
				Trending_start = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_start]]);
				UnsetNull(Fields.Trending_start);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Trending_start);
		}

		if (HasField(_internalNameDictionary[Fields.Trending_grow], dr))
		{
			if (dr[_internalNameDictionary[Fields.Trending_grow]] == DBNull.Value)
			{
				SetNull(Fields.Trending_grow);
			}
			else
			{
				Trending_grow = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_grow]]);
				UnsetNull(Fields.Trending_grow);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Trending_grow);
		}

		if (HasField(_internalNameDictionary[Fields.Trending_decrease], dr))
		{
			if (dr[_internalNameDictionary[Fields.Trending_decrease]] == DBNull.Value)
			{
				SetNull(Fields.Trending_decrease);
			}
			else
			{
				Trending_decrease = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_decrease]]);
				UnsetNull(Fields.Trending_decrease);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Trending_decrease);
		}

		if (HasField(_internalNameDictionary[Fields.Trending_date_change], dr))
		{
			if (dr[_internalNameDictionary[Fields.Trending_date_change]] == DBNull.Value)
			{
				SetNull(Fields.Trending_date_change);
			}
			else
			{
				Trending_date_change = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_date_change]]);
				UnsetNull(Fields.Trending_date_change);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Trending_date_change);
		}

		if (HasField(_internalNameDictionary[Fields.Trending_current], dr))
		{
			if (dr[_internalNameDictionary[Fields.Trending_current]] == DBNull.Value)
			{
				SetNull(Fields.Trending_current);
			}
			else
			{
				Trending_current = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_current]]);
				UnsetNull(Fields.Trending_current);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Trending_current);
		}

		if (HasField(_internalNameDictionary[Fields.Hype], dr))
		{
			if (dr[_internalNameDictionary[Fields.Hype]] == DBNull.Value)
			{
				SetNull(Fields.Hype);
			}
			else
			{
				Hype = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hype]]);
				UnsetNull(Fields.Hype);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Hype);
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

		if (HasField(_internalNameDictionary[Fields.User_created], dr))
		{
			if (dr[_internalNameDictionary[Fields.User_created]] == DBNull.Value)
			{
				SetNull(Fields.User_created);
			}
			else
			{
				User_created = (long) dr[_internalNameDictionary[Fields.User_created]];
				UnsetNull(Fields.User_created);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.User_created);
		}

		if (HasField(_internalNameDictionary[Fields.Special_image_id], dr))
		{
			if (dr[_internalNameDictionary[Fields.Special_image_id]] == DBNull.Value)
			{
				SetNull(Fields.Special_image_id);
			}
			else
			{
				Special_image_id = (long) dr[_internalNameDictionary[Fields.Special_image_id]];
				UnsetNull(Fields.Special_image_id);
			}
		}
		else
		{
			_isReadOnly = true;
			SetNull(Fields.Special_image_id);
		}
		// Taken after every column has been copied, so the snapshot reflects the loaded values
		// rather than the defaults.
		if (_concurrency != ConcurrencyOptions.Ignore)
		{
			_concurrencyArray = GetSerializedObject(this);
		}
	}

	/// <summary>
	/// Linear scan of the reader's column names using string equality, so the match is
	/// case-sensitive. Get calls it once per column for each row read, and each call costs time in
	/// proportion to the number of selected columns.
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
	/// Asks the row's table schema, which lets Fill tell a column left out of the query apart from
	/// a column that holds NULL.
	/// </summary>
	protected bool HasField(string fieldName, DataRow row)
	{
		return row.Table.Columns.Contains(fieldName);
	}
	#endregion
	#region Private/Internal instance methods
	/// <summary>
	/// Builds the SELECT list, runs it and copies the single matching row into the fields. The id
	/// column is always selected, either as [id] ahead of the listed fields or through *, because
	/// the read loop reads reader["id"] unconditionally. For example, fields {Name, Peso} with id 7
	/// give SELECT [id],[name],[peso] FROM [cocina_receta] WHERE id=7.
	/// </summary>
	protected void Get(long id, List<Fields> fields)
	{
		string columns = "[" + _internalNameDictionary[Fields.Id] + "],";

		if (fields == null || fields.Count == 0)
		{
			// No list means every column, and * replaces the [id], prefix built above.
			columns = "*";
		}
		else
		{
			foreach (Fields f in fields)
			{
				columns += "[" + _internalNameDictionary[f] + "],";
			}

			// Drops the comma left after the last column name.
			columns = columns.TrimEnd(',');
		}

		// id is a long, so concatenation appends only its decimal digits, as in WHERE id=42.
		string strSql = "SELECT " + columns + " FROM [cocina_receta] WHERE id=" + id;

		// Only the command is disposed below; the connection comes from SingletonConnection and is
		// not closed here.
		var conn = SingletonConnection.getConnection(_connectionString);

		using (SqliteCommand cmd = new SqliteCommand())
		{
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = strSql;
			cmd.Connection = conn;

			try
			{
				using(SqliteDataReader reader = cmd.ExecuteReader())
				{
					// Raised inside the try, so the catch below wraps it like any other failure.
					if (!reader.HasRows)
					{
						throw new DAO.RowNotFoundException("cocina_receta: Could not find row with id of " + id);
					}
					else
					{
						// The WHERE on the key yields at most one row, so the loop body runs at
						// most once.
						while (reader.Read())
						{
							// Setting the properties marks the instance dirty; the flag is cleared
							// after the loop.
							this.Id = (long) reader["id"];				
							UnsetNull(Fields.Id);
							// A column absent from a partial SELECT and a column holding NULL both
							// end up flagged null, and the backing value keeps whatever it held
							// before.
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
							{
								SetNull(Fields.Name);
							}
							else
							{
								this.Name = (string) reader["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("id_gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal("id_gastronomia")))
							{
								SetNull(Fields.Id_gastronomia);
							}
							else
							{
								this.Id_gastronomia = (long) reader["id_gastronomia"];
								UnsetNull(Fields.Id_gastronomia);
							}
							if (!HasField("id_ingrediente1", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente1")))
							{
								SetNull(Fields.Id_ingrediente1);
							}
							else
							{
								this.Id_ingrediente1 = (long) reader["id_ingrediente1"];
								UnsetNull(Fields.Id_ingrediente1);
							}
							if (!HasField("id_ingrediente2", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente2")))
							{
								SetNull(Fields.Id_ingrediente2);
							}
							else
							{
								this.Id_ingrediente2 = (long) reader["id_ingrediente2"];
								UnsetNull(Fields.Id_ingrediente2);
							}
							if (!HasField("id_ingrediente3", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente3")))
							{
								SetNull(Fields.Id_ingrediente3);
							}
							else
							{
								this.Id_ingrediente3 = (long) reader["id_ingrediente3"];
								UnsetNull(Fields.Id_ingrediente3);
							}
							if (!HasField("id_ingrediente4", reader) || reader.IsDBNull(reader.GetOrdinal("id_ingrediente4")))
							{
								SetNull(Fields.Id_ingrediente4);
							}
							else
							{
								this.Id_ingrediente4 = (long) reader["id_ingrediente4"];
								UnsetNull(Fields.Id_ingrediente4);
							}
							if (!HasField("peso", reader) || reader.IsDBNull(reader.GetOrdinal("peso")))
							{
								SetNull(Fields.Peso);
							}
							else
							{
								this.Peso = (long) reader["peso"];
								UnsetNull(Fields.Peso);
							}
							if (!HasField("adecuacion", reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
							{
								SetNull(Fields.Adecuacion);
							}
							else
							{
								// Convert.ToSingle accepts the value whether the provider boxes it
								// as a float, a double or a long, the same as Fill.
								this.Adecuacion = Convert.ToSingle(reader["adecuacion"]);
								UnsetNull(Fields.Adecuacion);
							}
							if (!HasField("valoracion", reader) || reader.IsDBNull(reader.GetOrdinal("valoracion")))
							{
								SetNull(Fields.Valoracion);
							}
							else
							{
								this.Valoracion = Convert.ToSingle(reader["valoracion"]);
								UnsetNull(Fields.Valoracion);
							}
							if (!HasField("trending_start", reader) || reader.IsDBNull(reader.GetOrdinal("trending_start")))
							{
								SetNull(Fields.Trending_start);
							}
							else
							{
								this.Trending_start = Convert.ToSingle(reader["trending_start"]);
								UnsetNull(Fields.Trending_start);
							}
							if (!HasField("trending_grow", reader) || reader.IsDBNull(reader.GetOrdinal("trending_grow")))
							{
								SetNull(Fields.Trending_grow);
							}
							else
							{
								this.Trending_grow = Convert.ToSingle(reader["trending_grow"]);
								UnsetNull(Fields.Trending_grow);
							}
							if (!HasField("trending_decrease", reader) || reader.IsDBNull(reader.GetOrdinal("trending_decrease")))
							{
								SetNull(Fields.Trending_decrease);
							}
							else
							{
								this.Trending_decrease = Convert.ToSingle(reader["trending_decrease"]);
								UnsetNull(Fields.Trending_decrease);
							}
							if (!HasField("trending_date_change", reader) || reader.IsDBNull(reader.GetOrdinal("trending_date_change")))
							{
								SetNull(Fields.Trending_date_change);
							}
							else
							{
								this.Trending_date_change = Convert.ToSingle(reader["trending_date_change"]);
								UnsetNull(Fields.Trending_date_change);
							}
							if (!HasField("trending_current", reader) || reader.IsDBNull(reader.GetOrdinal("trending_current")))
							{
								SetNull(Fields.Trending_current);
							}
							else
							{
								this.Trending_current = Convert.ToSingle(reader["trending_current"]);
								UnsetNull(Fields.Trending_current);
							}
							if (!HasField("hype", reader) || reader.IsDBNull(reader.GetOrdinal("hype")))
							{
								SetNull(Fields.Hype);
							}
							else
							{
								this.Hype = Convert.ToSingle(reader["hype"]);
								UnsetNull(Fields.Hype);
							}
							if (!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date")))
							{
								SetNull(Fields.Launch_date);
							}
							else
							{
								this.Launch_date = Convert.ToSingle(reader["launch_date"]);
								UnsetNull(Fields.Launch_date);
							}
							if (!HasField("retire_date", reader) || reader.IsDBNull(reader.GetOrdinal("retire_date")))
							{
								SetNull(Fields.Retire_date);
							}
							else
							{
								this.Retire_date = Convert.ToSingle(reader["retire_date"]);
								UnsetNull(Fields.Retire_date);
							}
							if (!HasField("user_created", reader) || reader.IsDBNull(reader.GetOrdinal("user_created")))
							{
								SetNull(Fields.User_created);
							}
							else
							{
								this.User_created = (long) reader["user_created"];
								UnsetNull(Fields.User_created);
							}
							if (!HasField("special_image_id", reader) || reader.IsDBNull(reader.GetOrdinal("special_image_id")))
							{
								SetNull(Fields.Special_image_id);
							}
							else
							{
								this.Special_image_id = (long) reader["special_image_id"];
								UnsetNull(Fields.Special_image_id);
							}
		  		
						}
						// Cleared after all assignments, so a freshly loaded instance counts as
						// unchanged and Save on it does nothing.
						_isDirty = false;

						// Snapshot after loading, so a later Save can tell whether the stored row
						// changed in the meantime.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
	  			}
			}
			catch(Exception e)
			{
				// Every failure, including the not-found case, is rethrown as a plain Exception
				// whose message carries the SQL text and whose inner exception is the original.
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
		}
	}

	/// <summary>
	/// A null list makes Get select every column with *.
	/// </summary>
	private void Get(long id)
	{
		Get(id, null);
	}
	#endregion
	#region helper functions
	/// <summary>
	/// Only the flag changes. Dirty tracking is left to the caller, a setter or a load that manages
	/// the flag itself.
	/// </summary>
	private void UnsetNull(Fields field)
	{
		_nullDictionary[field] = false;
	}

	/// <summary>
	/// Flagging a field null leaves its backing value as is; Save writes NULL instead of that
	/// value.
	/// </summary>
	public void SetNull(Fields field)
	{
		// Marking the instance dirty makes Save write the NULL even when no setter was called.
		_isDirty = true;
		_nullDictionary[field] = true;
	}

	/// <summary>
	/// This is the flag Save consults. A true result means Save will write NULL whatever the getter
	/// returns.
	/// </summary>
	public bool IsNull(Fields field)
	{
		return _nullDictionary[field];
	}

	/// <summary>
	/// Flags every non-key column null without touching the backing values or the Id flag. Delete
	/// uses it so that a later Save of the same instance writes NULL for every column not set
	/// again.
	/// </summary>
	private void ResetToDefault()
	{
		_nullDictionary[Fields.Name] = true;
		_nullDictionary[Fields.Id_gastronomia] = true;
		_nullDictionary[Fields.Id_ingrediente1] = true;
		_nullDictionary[Fields.Id_ingrediente2] = true;
		_nullDictionary[Fields.Id_ingrediente3] = true;
		_nullDictionary[Fields.Id_ingrediente4] = true;
		_nullDictionary[Fields.Peso] = true;
		_nullDictionary[Fields.Adecuacion] = true;
		_nullDictionary[Fields.Valoracion] = true;
		_nullDictionary[Fields.Trending_start] = true;
		_nullDictionary[Fields.Trending_grow] = true;
		_nullDictionary[Fields.Trending_decrease] = true;
		_nullDictionary[Fields.Trending_date_change] = true;
		_nullDictionary[Fields.Trending_current] = true;
		_nullDictionary[Fields.Hype] = true;
		_nullDictionary[Fields.Launch_date] = true;
		_nullDictionary[Fields.Retire_date] = true;
		_nullDictionary[Fields.User_created] = true;
		_nullDictionary[Fields.Special_image_id] = true;

		// Takes the current _id, which Delete leaves unchanged.
		_oldPrimaryKeyValue = _id;
	}
	#endregion
	#region public instance functions
	/// <summary>
	/// Deletes the row by the current _id and turns the instance into an unsaved record. _isUpdate
	/// false means the next Save inserts a new row, and _isDirty false means that Save does nothing
	/// until some value is set again. The getters still return the old values even though their
	/// flags are now null.
	/// </summary>
	public void Delete()
	{
		string strSql = @"DELETE FROM [cocina_receta] WHERE [id]=" + _id;

		SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
		using (SqliteCommand cmd = new SqliteCommand())
		{
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = strSql;

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
		}

		// Reached only when the DELETE succeeded; an exception leaves the instance's state as it
		// was.
		ResetToDefault();
		_isDirty = false;
		_isUpdate = false;
	}

	public void Save()
	{
		this.Save(false);
	}

	/// <summary>
	/// Writes the instance with one statement. The order of the checks matters: an unchanged
	/// instance returns before the read-only check, so a partial load that was never modified does
	/// not throw.
	/// </summary>
	public void Save(bool forceSave)
	{
		if(!_isDirty)
		{
			return;
        }

		// A partially loaded instance would overwrite unloaded columns with NULL, so saving it
		// needs forceSave.
		if(_isReadOnly && !forceSave)
		{
			throw new DAO.ReadOnlyException("cocina_receta is in a read-only state because only partial fields have been loaded!");
		}
		
		// Not yet in the table: INSERT all 19 non-key columns and read back the key SQLite
		// assigns.
		if (!_isUpdate)
		{
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				try
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// last_insert_rowid() runs in the same command as the INSERT, and its result
					// comes back through ExecuteScalar below.
					cmd.CommandText = @"INSERT INTO [cocina_receta] ([adecuacion],[hype],[id_gastronomia],[id_ingrediente1],[id_ingrediente2],[id_ingrediente3],[id_ingrediente4],[launch_date],[name],[peso],[retire_date],[special_image_id],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start],[user_created],[valoracion]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19); SELECT last_insert_rowid();";
					// A field flagged null is written as SQL NULL, so after a save and reload it
					// reads back as null.
					cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _adecuacion });
					cmd.Parameters.Add(IsNull(Fields.Hype) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _hype });
					cmd.Parameters.Add(IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_gastronomia });
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente1) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_ingrediente1 });
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente2) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_ingrediente2 });
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente3) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_ingrediente3 });
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente4) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _id_ingrediente4 });
					cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Single) { Value = _launch_date });
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _name });
					cmd.Parameters.Add(IsNull(Fields.Peso) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _peso });
					cmd.Parameters.Add(IsNull(Fields.Retire_date) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _retire_date });
					cmd.Parameters.Add(IsNull(Fields.Special_image_id) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _special_image_id });
					cmd.Parameters.Add(IsNull(Fields.Trending_current) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _trending_current });
					cmd.Parameters.Add(IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val14", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Single) { Value = _trending_date_change });
					cmd.Parameters.Add(IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val15", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Single) { Value = _trending_decrease });
					cmd.Parameters.Add(IsNull(Fields.Trending_grow) ? new SqliteParameter("@val16", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Single) { Value = _trending_grow });
					cmd.Parameters.Add(IsNull(Fields.Trending_start) ? new SqliteParameter("@val17", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Single) { Value = _trending_start });
					cmd.Parameters.Add(IsNull(Fields.User_created) ? new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.Int64) { Value = _user_created });
					cmd.Parameters.Add(IsNull(Fields.Valoracion) ? new SqliteParameter("@val19", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Single) { Value = _valoracion });
					
					object identity = cmd.ExecuteScalar();
					// SQLite returns integers as Int64, so the boxed result unboxes directly to
					// long. From here on the new id is also the key that later UPDATEs match.
					_id = (long) identity;
					_oldPrimaryKeyValue = _id;
					
					_isUpdate = true;
					_isDirty = false;
					
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// The snapshot comes from a fresh read of the inserted row rather than
						// from this instance, so it matches what IsDataEqual will read later,
						// including columns that were stored as NULL.
						_concurrencyArray = GetSerializedObject(new DAO.Cocina_receta(_id));
					}
				}
				catch(Exception e)
				{
					// When the INSERT fails with a message containing "is full", the handler is
					// called instead of rethrowing, and Save returns with _isDirty and _isUpdate
					// unchanged.
					if(e.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException)e);
					else
						throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
		else
		{
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
                
				// Every non-key column is written whether it changed or not, which is why a
				// partial load needs forceSave. The row is matched on @val20, the key as last read
				// or written.
				cmd.CommandText = @"UPDATE [cocina_receta] SET [adecuacion]=@val1,[hype]=@val2,[id_gastronomia]=@val3,[id_ingrediente1]=@val4,[id_ingrediente2]=@val5,[id_ingrediente3]=@val6,[id_ingrediente4]=@val7,[launch_date]=@val8,[name]=@val9,[peso]=@val10,[retire_date]=@val11,[special_image_id]=@val12,[trending_current]=@val13,[trending_date_change]=@val14,[trending_decrease]=@val15,[trending_grow]=@val16,[trending_start]=@val17,[user_created]=@val18,[valoracion]=@val19 WHERE id=@val20";
				cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _adecuacion });
				cmd.Parameters.Add(IsNull(Fields.Hype) ? new SqliteParameter("@val2", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Single) { Value = _hype });
				cmd.Parameters.Add(IsNull(Fields.Id_gastronomia) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_gastronomia });
				cmd.Parameters.Add(IsNull(Fields.Id_ingrediente1) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_ingrediente1 });
				cmd.Parameters.Add(IsNull(Fields.Id_ingrediente2) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_ingrediente2 });
				cmd.Parameters.Add(IsNull(Fields.Id_ingrediente3) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_ingrediente3 });
				cmd.Parameters.Add(IsNull(Fields.Id_ingrediente4) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _id_ingrediente4 });
				cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Single) { Value = _launch_date });
				cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _name });
				cmd.Parameters.Add(IsNull(Fields.Peso) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _peso });
				cmd.Parameters.Add(IsNull(Fields.Retire_date) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _retire_date });
				cmd.Parameters.Add(IsNull(Fields.Special_image_id) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _special_image_id });
				cmd.Parameters.Add(IsNull(Fields.Trending_current) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _trending_current });
				cmd.Parameters.Add(IsNull(Fields.Trending_date_change) ? new SqliteParameter("@val14", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Single) { Value = _trending_date_change });
				cmd.Parameters.Add(IsNull(Fields.Trending_decrease) ? new SqliteParameter("@val15", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Single) { Value = _trending_decrease });
				cmd.Parameters.Add(IsNull(Fields.Trending_grow) ? new SqliteParameter("@val16", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Single) { Value = _trending_grow });
				cmd.Parameters.Add(IsNull(Fields.Trending_start) ? new SqliteParameter("@val17", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Single) { Value = _trending_start });
				cmd.Parameters.Add(IsNull(Fields.User_created) ? new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.Int64) { Value = _user_created });
				cmd.Parameters.Add(IsNull(Fields.Valoracion) ? new SqliteParameter("@val19", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Single) { Value = _valoracion });
				
				// AddWithValue infers the parameter type from the long value.
				cmd.Parameters.AddWithValue("@val20", _oldPrimaryKeyValue);


				// Checked before executing: a fresh read of the row by Id is compared byte for
				// byte with the snapshot, and any difference aborts with OutOfSyncException before
				// anything is written.
				if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
				{
					throw new OutOfSyncException("cocina_receta: Row is out of sync with database! Changes not written to database!");
				}

				try
				{
					cmd.ExecuteNonQuery();
					// After a successful write, the key used for matching follows the current _id.
					_oldPrimaryKeyValue = _id;
					
					_isUpdate = true;
					_isDirty = false;
					
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// As after an insert, the new snapshot comes from a fresh read of the
						// stored row.
						_concurrencyArray = GetSerializedObject(new DAO.Cocina_receta(_id));
					}
				}
				catch (Exception e)
				{
					// A disk-full message goes to the handler instead of being rethrown, leaving
					// _isDirty set when the UPDATE itself fails this way.
					if (e.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException)e);
					else
						throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
	}

	/// <summary>
	/// Rows carry every column, so a DataRow from this table lets Fill leave the instance writable.
	/// </summary>
	static internal DataTable GetAll()
	{
		return GetBySqlStatement(@"SELECT * FROM [cocina_receta]");
	}

	static internal DataTable GetBySqlStatement(string sql, params object[] sqlParams)
	{
		Int32 i = 0;
		Int32 j = 1;

		var paramDictionary = new Dictionary<string, string>();
		foreach (var param in sqlParams)
		{
			if (param is string)
			{
				// The quoted form is replaced first; otherwise the bare replacement would leave
				// '@val1' inside quotes, where it is a string literal rather than a parameter.
				sql = sql.Replace("'{" + i + "}'", "@val" + j);
				sql = sql.Replace("{" + i + "}", "@val" + j);
				paramDictionary.Add("@val" + j, (string) param);
				j++;
			}
			else
			{
				// Invariant culture always writes '.' as the decimal point, so 1.5f becomes 1.5
				// even under a culture that writes 1,5.
				sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
			}
			i++;
		}

		// The method is static, so it reads the connection string directly instead of taking it
		// from an instance.
		SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
		using (SqliteCommand cmd = new SqliteCommand())
		{
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			
			// Each string parameter is added once, under the name it replaced in the text.
			foreach (KeyValuePair<string, string> kvp in paramDictionary)
			{
				cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
			}
			
			try
			{
				using (var adapter = new SqliteDataAdapter())
				{
					using (var ds = new DataSet())
					{
						adapter.SelectCommand = cmd;
						adapter.Fill(ds);
						// Falls through to return null when the statement produced no result
						// table.
						if (ds.Tables.Count > 0)
						{
							return ds.Tables[0];
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
		}

		return null;
	}
	#endregion
	
	#region concurrency functions
	/// <summary>
	/// Builds the concurrency snapshot by concatenating each property's bytes in a fixed order: 8
	/// bytes for each of the 9 long properties, 4 for each of the 10 float properties, and the
	/// UTF-8 bytes of Name, or none when it is null. A row whose Name is "abc" gives 72 + 40 + 3 =
	/// 115 bytes. The snapshot holds values only, not null flags.
	/// </summary>
	byte[] GetSerializedObject(Cocina_receta cls)
	{
		var id = ObjectToByteArray(cls.Id);
		var name = ObjectToByteArray(cls.Name);
		var id_gastronomia = ObjectToByteArray(cls.Id_gastronomia);
		var id_ingrediente1 = ObjectToByteArray(cls.Id_ingrediente1);
		var id_ingrediente2 = ObjectToByteArray(cls.Id_ingrediente2);
		var id_ingrediente3 = ObjectToByteArray(cls.Id_ingrediente3);
		var id_ingrediente4 = ObjectToByteArray(cls.Id_ingrediente4);
		var peso = ObjectToByteArray(cls.Peso);
		var adecuacion = ObjectToByteArray(cls.Adecuacion);
		var valoracion = ObjectToByteArray(cls.Valoracion);
		var trending_start = ObjectToByteArray(cls.Trending_start);
		var trending_grow = ObjectToByteArray(cls.Trending_grow);
		var trending_decrease = ObjectToByteArray(cls.Trending_decrease);
		var trending_date_change = ObjectToByteArray(cls.Trending_date_change);
		var trending_current = ObjectToByteArray(cls.Trending_current);
		var hype = ObjectToByteArray(cls.Hype);
		var launch_date = ObjectToByteArray(cls.Launch_date);
		var retire_date = ObjectToByteArray(cls.Retire_date);
		var user_created = ObjectToByteArray(cls.User_created);
		var special_image_id = ObjectToByteArray(cls.Special_image_id);

		// The total length is the sum of the parts; each Array.Copy below writes its part at the
		// running sum of the lengths before it.
		byte[] ret =
			new byte[id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length + retire_date.Length + user_created.Length + special_image_id.Length];
		// Only Name has a variable size, so only it shifts later offsets: id starts at 0, name at
		// 8, and id_gastronomia at 8 plus the length of name.
		Array.Copy(id, 0, ret, 0, id.Length);
		Array.Copy(name, 0, ret, id.Length, name.Length);
		Array.Copy(id_gastronomia, 0, ret, id.Length + name.Length, id_gastronomia.Length);
		Array.Copy(id_ingrediente1, 0, ret, id.Length + name.Length + id_gastronomia.Length, id_ingrediente1.Length);
		Array.Copy(id_ingrediente2, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length, id_ingrediente2.Length);
		Array.Copy(id_ingrediente3, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length, id_ingrediente3.Length);
		Array.Copy(id_ingrediente4, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length, id_ingrediente4.Length);
		Array.Copy(peso, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length, peso.Length);
		Array.Copy(adecuacion, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length, adecuacion.Length);
		Array.Copy(valoracion, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length, valoracion.Length);
		Array.Copy(trending_start, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length, trending_start.Length);
		Array.Copy(trending_grow, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length, trending_grow.Length);
		Array.Copy(trending_decrease, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length, trending_decrease.Length);
		Array.Copy(trending_date_change, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length, trending_date_change.Length);
		Array.Copy(trending_current, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length, trending_current.Length);
		Array.Copy(hype, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length, hype.Length);
		Array.Copy(launch_date, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length, launch_date.Length);
		Array.Copy(retire_date, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length, retire_date.Length);
		Array.Copy(user_created, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length + retire_date.Length, user_created.Length);
		Array.Copy(special_image_id, 0, ret, id.Length + name.Length + id_gastronomia.Length + id_ingrediente1.Length + id_ingrediente2.Length + id_ingrediente3.Length + id_ingrediente4.Length + peso.Length + adecuacion.Length + valoracion.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length + retire_date.Length + user_created.Length, special_image_id.Length);

		return ret;
	}

	/// <summary>
	/// Reads the row again by Id and compares its snapshot with the one stored at the last load or
	/// save. A different length, such as a Name of another length, or any differing byte counts as
	/// a change. _concurrencyArray must already be set, which happens whenever concurrency is on
	/// and the instance has been loaded or saved.
	/// </summary>
	protected bool IsDataEqual()
	{
		// Uses Id, the current key, while the UPDATE itself matches on _oldPrimaryKeyValue.
		var newRecord = new DAO.Cocina_receta(this.Id);
		var originalData = this._concurrencyArray;
		var currentRecordData = GetSerializedObject(newRecord);

		if(originalData.Length != currentRecordData.Length)
		{
			return false;
		}

		for (int i = 0; i < originalData.Length; i++)
		{
			if (originalData[i] != currentRecordData[i])
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Property values arrive boxed, so the is-checks see their real type. A long gives 8 bytes and
	/// a float 4, both via BitConverter in machine byte order; null gives an empty array, and
	/// anything else, here only Name's string, becomes UTF-8 text.
	/// </summary>
	byte[] ObjectToByteArray(object obj)
	{
		if(obj == null)
			return new byte[0];

		if (obj is long)
			return BitConverter.GetBytes((long) obj);
		if (obj is float)
			return BitConverter.GetBytes((float) obj);

		return Encoding.UTF8.GetBytes(obj.ToString());
	}
	#endregion
}
}
