/*
 * Maps one row of the gaming_game_default SQLite table onto an abstract record with fifteen
 * fields, loaded by primary key or from a DataRow and written back by insert, update or delete.
 * Each field has a backing member and a flag in _nullDictionary; the public setters mark the
 * object dirty and update the flag, and Save writes either the value or SQL NULL from it.
 * Constructors fill both dictionaries before calling Get or Fill, which depend on them. _isUpdate
 * picks INSERT or UPDATE, _isReadOnly blocks saving after a partial load, and unless concurrency
 * is Ignore a byte snapshot is checked against a fresh read before each update.
 */
namespace DAOData
{
	
	/// <summary>
	/// Abstract with only protected constructors, so objects come from derived types. The
	/// Serializable attribute lets runtime serializers walk the private fields; the concurrency
	/// snapshot does not use it and builds its own bytes in GetSerializedObject.
	/// </summary>
	[System.Serializable]
	public abstract class Gaming_game_default
	{
		
		/// <summary>
		/// Primary key. Stays 0 for a new object until the insert in Save stores the id returned by
		/// last_insert_rowid().
		/// </summary>
		private long _id;
		private string _name;
		private long _id_genre;
		private long _id_platform;
		/// <summary>
		/// The date-like members are float. Fill converts incoming cells with Convert.ToSingle,
		/// while Get unboxes reader values with a direct (float) cast, so Get needs the reader to
		/// return a boxed float.
		/// </summary>
		private float _anounce_date;
		private float _launch_date;
		private float _retire_date;
		/// <summary>
		/// _hype and _rating are long, written with DbType.Int64 and read back with a direct (long)
		/// cast.
		/// </summary>
		private long _hype;
		private long _rating;
		private float _trending_start;
		private float _trending_grow;
		private float _trending_decrease;
		private float _trending_date_change;
		private float _price;
		private long _id_company;
		/// <summary>
		/// Raised by every setter and by SetNull, lowered after a load, insert, update or delete.
		/// While it is false Save returns at once, so an unchanged object issues no SQL.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// A field initializer, so it runs before any constructor body; each instance calls
		/// Universal.GetConnectionString once and the constructors copy the result into
		/// _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Connection string for the instance methods Get, Delete and Save. The static
		/// GetBySqlStatement cannot see it and asks Universal itself.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save inserts, true means it updates the row keyed by
		/// _oldPrimaryKeyValue. Loading constructors set it true, a successful insert sets it true,
		/// and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a partial load or after a Fill from a DataRow whose table lacks a column;
		/// Save(false) then throws ReadOnlyException instead of writing.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot of the fifteen field values as bytes. Filled only when _concurrency is not
		/// Ignore, by Fill, Get and both write paths of Save, and compared by IsDataEqual.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed for the object's life because it is readonly and set only in constructors; Ignore
		/// unless a constructor taking ConcurrencyOptions was used.
		/// </summary>
		private readonly DAO.Gaming_game_default.ConcurrencyOptions _concurrency;
		
		/// <summary>
		/// Plain table name, used in exception messages; the bracketed form below is the one put
		/// into SQL text.
		/// </summary>
		protected const string LayerGenTableName = "gaming_game_default";
		protected const string LayerGenTableNameDelimited = "[gaming_game_default]";
		private const string LayerGenFieldNames = "[anounce_date],[hype],[id_company],[id_genre],[id_platform],[launch_date],[name],[price],[rating],[retire_date],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
		/// <summary>
		/// Fourteen placeholders, matched one to one by position with LayerGenFieldNames.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		/// <summary>
		/// Key column name; Get reads the key by this name and _internalNameDictionary maps
		/// Fields.Id to it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// True means the field has no value and Save writes NULL for it. Every constructor starts
		/// all fifteen entries as true, so a new object saved after setting only Name inserts NULL
		/// into the thirteen other columns.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill uses it to look up DataRow cells and Get
		/// uses it to build a partial SELECT list.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string> _internalNameDictionary;
		
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Called when creating a new row.
		/// </summary>
		protected Gaming_game_default()
		{

			// Ignore means no snapshot is taken and Save skips the out-of-sync check.
			_concurrency = DAO.Gaming_game_default.ConcurrencyOptions.Ignore;
			// No row exists yet, so the first Save inserts.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Each instance gets its own copies of both dictionaries. They have to exist before
			// Get or Fill runs, since both index them and a missing key throws
			// KeyNotFoundException.
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// _id is still 0 here, so the update key stays 0 until an insert replaces it.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Called when data is retrieved or inserted.
		/// </summary>
		protected Gaming_game_default(long id)
		{

			// With Ignore, Get takes no snapshot while loading.
			_concurrency = DAO.Gaming_game_default.ConcurrencyOptions.Ignore;
			// The row is read from the table, so a later Save updates it rather than inserting a
			// copy.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Selects every column. A missing id raises RowNotFoundException inside Get, which its
			// catch wraps in a System.Exception carrying the SQL text, so callers see that outer
			// exception with RowNotFoundException as its InnerException.
			this.Get(id);
			// Taken after the load so updates target the id actually read.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Called when data is retrieved or inserted.
		/// </summary>
		protected Gaming_game_default(long id, System.Collections.Generic.List<DAO.Gaming_game_default.Fields> fields)
		{

			_concurrency = DAO.Gaming_game_default.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Loading a subset of columns marks the record read-only. Save then refuses unless
			// forceSave is passed, because the columns that were not loaded would be written as
			// NULL. A null or empty list loads every column and stays writable.
			_isReadOnly = ((fields != null) && (fields.Count > 0));
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Example: fields {Name, Price} gives SELECT [id],[name],[price]; the twelve other
			// non-key fields are flagged null because their columns are absent from the reader.
			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Called when creating a new row and data will be populated from an existing DataRow.
		/// </summary>
		protected Gaming_game_default(System.Data.DataRow dr)
		{

			// With Ignore, Fill takes no snapshot.
			_concurrency = DAO.Gaming_game_default.ConcurrencyOptions.Ignore;
			// The row is taken to exist already, so Save updates it by the key found in the
			// DataRow.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Fill can set _isReadOnly back to true, overriding the false above, when the
			// DataRow's table lacks any of the fifteen columns.
			this.Fill(dr);
			// Fill assigns through the property setters, and each one sets _isDirty, so it is
			// lowered here; otherwise a plain Save would rewrite the unchanged row.
			_isDirty = false;
			// If the DataRow had no id column, _id is 0 and so is the update key.
			_oldPrimaryKeyValue = _id;
		}

		
		/// <summary>
		/// Called when creating a new row. Passing in ConcurrencyOptions
		/// allows to set the concurrency rules.
		/// </summary>
		protected Gaming_game_default(DAO.Gaming_game_default.ConcurrencyOptions concurrency)
		{

			// The caller's option is kept even for a new row, but no snapshot exists until the
			// insert in Save creates one.
			_concurrency = concurrency;
			// Not loaded, so the first Save inserts.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Again 0 for a row not yet inserted.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Called when data is retrieved or inserted. Passing in ConcurrencyOptions
		/// allows to set the concurrency rules.
		/// </summary>
		protected Gaming_game_default(long id, DAO.Gaming_game_default.ConcurrencyOptions concurrency)
		{

			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Get takes a snapshot at the end of its read when concurrency is not Ignore; a later
			// update compares against it.
			this.Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Called when data is retrieved or inserted. Passing in ConcurrencyOptions
		/// allows to set the concurrency rules.
		/// </summary>
		protected Gaming_game_default(long id, System.Collections.Generic.List<DAO.Gaming_game_default.Fields> fields, DAO.Gaming_game_default.ConcurrencyOptions concurrency)
		{

			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Non-empty field list: read-only, as in the constructor without concurrency options.
			_isReadOnly = ((fields != null) && (fields.Count > 0));
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Loads only the listed columns plus id.
			this.Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Called when creating a new row and data will be populated from an existing DataRow.
		/// Passing in ConcurrencyOptions allows to set the concurrency rules.
		/// </summary>
		protected Gaming_game_default(System.Data.DataRow dr, DAO.Gaming_game_default.ConcurrencyOptions concurrency)
		{

			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, bool>()
			{
				{DAO.Gaming_game_default.Fields.Id, true},
				{DAO.Gaming_game_default.Fields.Name, true},
				{DAO.Gaming_game_default.Fields.Id_genre, true},
				{DAO.Gaming_game_default.Fields.Id_platform, true},
				{DAO.Gaming_game_default.Fields.Anounce_date, true},
				{DAO.Gaming_game_default.Fields.Launch_date, true},
				{DAO.Gaming_game_default.Fields.Retire_date, true},
				{DAO.Gaming_game_default.Fields.Hype, true},
				{DAO.Gaming_game_default.Fields.Rating, true},
				{DAO.Gaming_game_default.Fields.Trending_start, true},
				{DAO.Gaming_game_default.Fields.Trending_grow, true},
				{DAO.Gaming_game_default.Fields.Trending_decrease, true},
				{DAO.Gaming_game_default.Fields.Trending_date_change, true},
				{DAO.Gaming_game_default.Fields.Price, true},
				{DAO.Gaming_game_default.Fields.Id_company, true},
			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Gaming_game_default.Fields, string>()
			{
				{DAO.Gaming_game_default.Fields.Id, LayerGenPrimaryKey},
				{DAO.Gaming_game_default.Fields.Name, "name"},
				{DAO.Gaming_game_default.Fields.Id_genre, "id_genre"},
				{DAO.Gaming_game_default.Fields.Id_platform, "id_platform"},
				{DAO.Gaming_game_default.Fields.Anounce_date, "anounce_date"},
				{DAO.Gaming_game_default.Fields.Launch_date, "launch_date"},
				{DAO.Gaming_game_default.Fields.Retire_date, "retire_date"},
				{DAO.Gaming_game_default.Fields.Hype, "hype"},
				{DAO.Gaming_game_default.Fields.Rating, "rating"},
				{DAO.Gaming_game_default.Fields.Trending_start, "trending_start"},
				{DAO.Gaming_game_default.Fields.Trending_grow, "trending_grow"},
				{DAO.Gaming_game_default.Fields.Trending_decrease, "trending_decrease"},
				{DAO.Gaming_game_default.Fields.Trending_date_change, "trending_date_change"},
				{DAO.Gaming_game_default.Fields.Price, "price"},
				{DAO.Gaming_game_default.Fields.Id_company, "id_company"},
			};
			// Fill ends by taking the snapshot when concurrency is not Ignore, built from the
			// values just copied from the DataRow.
			this.Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
	}

		/// <summary>
		/// Key property. Its setter is protected and, unlike the others, leaves the null flag
		/// alone, so Get and Fill call UnsetNull themselves after assigning it.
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
		
		/// <summary>
		/// Name of the game
		/// </summary>
		public virtual string Name
		{
			get
			{
				return _name;
			}
			
			set
			{
				// A null name sets the null flag; any other string, including an empty one, clears
				// it. On save, a null flag writes NULL, so null and "" stay apart in the table.
				_name = value;
				_isDirty = true;
				if (value == null) {
					SetNull(DAO.Gaming_game_default.Fields.Name);
				} else {
					UnsetNull(DAO.Gaming_game_default.Fields.Name);
				}
			}
		}
		
		/// <summary>
		/// Genre what units of the game
		/// </summary>
		public virtual long Id_genre
		{
			get
			{
				return _id_genre;
			}
			
			// Assigning any long, 0 included, clears the null flag, so 0 is saved as 0 and not as
			// NULL; only SetNull brings NULL back.
			set
			{
				_id_genre = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Id_genre);
			}
		}
		
		/// <summary>
		/// Platform what units of the game
		/// </summary>
		public virtual long Id_platform
		{
			get
			{
				return _id_platform;
			}
			
			set
			{
				_id_platform = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Id_platform);
			}
		}
		
		/// <summary>
		/// Date when its announced
		/// </summary>
		public virtual float Anounce_date
		{
			get
			{
				return _anounce_date;
			}
			
			// Narrowing to float keeps about seven significant digits; for example 16777217 cannot
			// be held and becomes 16777216.
			set
			{
				_anounce_date = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Anounce_date);
			}
		}
		
		/// <summary>
		/// Date when launch
		/// </summary>
		public virtual float Launch_date
		{
			get
			{
				return _launch_date;
			}
			
			set
			{
				_launch_date = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Launch_date);
			}
		}
		
		/// <summary>
		/// Date when retire
		/// </summary>
		public virtual float Retire_date
		{
			get
			{
				return _retire_date;
			}
			
			set
			{
				_retire_date = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Retire_date);
			}
		}
		
		/// <summary>
		/// Hype is the value of the hype behing the game it increase to the highes value of the trend
		/// </summary>
		public virtual long Hype
		{
			get
			{
				return _hype;
			}
			
			// No range check: negative hype values are stored as given.
			set
			{
				_hype = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Hype);
			}
		}
		
		/// <summary>
		/// Rating given to the game
		/// </summary>
		public virtual long Rating
		{
			get
			{
				return _rating;
			}
			
			// Rating likewise accepts any long.
			set
			{
				_rating = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Rating);
			}
		}
		
		/// <summary>
		/// Start of the trending on the game
		/// </summary>
		public virtual float Trending_start
		{
			get
			{
				return _trending_start;
			}
			
			set
			{
				_trending_start = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Trending_start);
			}
		}
		
		/// <summary>
		/// Trending is the need of information of the game. Start when anounce, incease while Hype grow up tho max Hype and decrease once launch
		/// </summary>
		public virtual float Trending_grow
		{
			get
			{
				return _trending_grow;
			}
			
			set
			{
				_trending_grow = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Trending_grow);
			}
		}
		
		public virtual float Trending_decrease
		{
			get
			{
				return _trending_decrease;
			}
			
			set
			{
				_trending_decrease = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Trending_decrease);
			}
		}
		
		/// <summary>
		/// Date of the trendig_start! Not in a date type becose hour, date and seconds!
		/// </summary>
		public virtual float Trending_date_change
		{
			get
			{
				return _trending_date_change;
			}
			
			// Stored as float like the other dates, with the same precision limit.
			set
			{
				_trending_date_change = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Trending_date_change);
			}
		}
		
		/// <summary>
		/// Price of the game in GTC
		/// </summary>
		public virtual float Price
		{
			get
			{
				return _price;
			}
			
			// Written with DbType.Single, so Save sends the float as it is held.
			set
			{
				_price = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Price);
			}
		}
		
		/// <summary>
		/// company which produce the game
		/// </summary>
		public virtual long Id_company
		{
			get
			{
				return _id_company;
			}
			
			// The last field in GetSerializedObject's byte order.
			set
			{
				_id_company = value;
				_isDirty = true;
				UnsetNull(DAO.Gaming_game_default.Fields.Id_company);
			}
		}

		/// <summary>
		/// Takes in a DataRow that was pre-populated elsewhere and will populate its data
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			// Fill is applied column by column. A column that is present but DBNull only sets the
			// null flag. A column that is absent also sets _isReadOnly, because saving would
			// overwrite it with NULL.
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Id], dr))
			{
				// DBNull is a singleton, so the reference comparison matches a null cell. A null
				// cell only sets the flag; the backing member keeps whatever it held.
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Id);
				}
				else
				{
					
					// Direct unboxing: the cell must hold a boxed long, and an int or decimal cell
					// throws InvalidCastException.
					Id = (long)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id]];
					// Needed because the Id setter does not touch the flag.
					UnsetNull(DAO.Gaming_game_default.Fields.Id);
				}
			}
			else
			{
				// A table without an id column also leaves the key at its previous value.
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Name]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Name);
				}
				else
				{
					
					// Going through the Name setter already clears the flag for a non-null string,
					// so the UnsetNull after it changes nothing.
					Name = (string)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Name]];
					UnsetNull(DAO.Gaming_game_default.Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Name);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_genre], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_genre]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Id_genre);
				}
				else
				{
					
					// Same direct (long) unboxing as for Id.
					Id_genre = (long)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_genre]];
					UnsetNull(DAO.Gaming_game_default.Fields.Id_genre);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Id_genre);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_platform], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_platform]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Id_platform);
				}
				else
				{
					
					Id_platform = (long)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_platform]];
					UnsetNull(DAO.Gaming_game_default.Fields.Id_platform);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Id_platform);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Anounce_date], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Anounce_date]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Anounce_date);
				}
				else
				{
					
					// Convert.ToSingle accepts any numeric cell, such as a double from a REAL
					// column, and narrows it to float, unlike the direct casts used for the long
					// columns.
					Anounce_date = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Anounce_date]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Anounce_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Anounce_date);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Launch_date], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Launch_date]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Launch_date);
				}
				else
				{
					
					Launch_date = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Launch_date]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Launch_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Launch_date);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Retire_date], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Retire_date]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Retire_date);
				}
				else
				{
					
					Retire_date = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Retire_date]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Retire_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Retire_date);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Hype], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Hype]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Hype);
				}
				else
				{
					
					Hype = (long)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Hype]];
					UnsetNull(DAO.Gaming_game_default.Fields.Hype);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Hype);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Rating], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Rating]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Rating);
				}
				else
				{
					
					Rating = (long)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Rating]];
					UnsetNull(DAO.Gaming_game_default.Fields.Rating);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Rating);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_start], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_start]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Trending_start);
				}
				else
				{
					
					Trending_start = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_start]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Trending_start);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Trending_start);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_grow], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_grow]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Trending_grow);
				}
				else
				{
					
					Trending_grow = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_grow]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Trending_grow);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Trending_grow);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_decrease], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_decrease]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Trending_decrease);
				}
				else
				{
					
					Trending_decrease = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_decrease]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Trending_decrease);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Trending_decrease);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_date_change], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_date_change]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Trending_date_change);
				}
				else
				{
					
					Trending_date_change = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Trending_date_change]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Trending_date_change);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Trending_date_change);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Price], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Price]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Price);
				}
				else
				{
					
					// Price is narrowed to float the same way.
					Price = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Price]]);
					UnsetNull(DAO.Gaming_game_default.Fields.Price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Price);
			}
			if (HasField(_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_company], dr))
			{
				if (dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_company]] == System.DBNull.Value)
				{
					SetNull(DAO.Gaming_game_default.Fields.Id_company);
				}
				else
				{
					
					Id_company = (long)dr[_internalNameDictionary[DAO.Gaming_game_default.Fields.Id_company]];
					UnsetNull(DAO.Gaming_game_default.Fields.Id_company);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Gaming_game_default.Fields.Id_company);
			}

			// Snapshot taken after all fifteen fields are read, so it matches the object as
			// filled.
			if (_concurrency != DAO.Gaming_game_default.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Check for a field within the SqliteDataReader 
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			// Scans the reader's column names in order with case-sensitive string equality; a
			// column returned as NAME would count as absent.
			for (int i = 0; i < reader.FieldCount; i++) {
					if (reader.GetName(i) == fieldName) {
						return true;
					}
				}
				return false;
		}
		
		/// <summary>
		/// Checks for a field within the DataRow 
		/// </summary>
		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			// Asks the DataRow's table schema, so a column that exists but holds DBNull still
			// counts as present.
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Gets a record by primary key and optional fields. Pass in null for all fields.
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<DAO.Gaming_game_default.Fields> fields)
		{
			// The key column always leads a partial list, because the read loop below reads id
			// without checking for it.
			string fieldNames = "[" + LayerGenPrimaryKey + "],";
			
			// A null or empty list selects every column.
			if (fields == null || fields.Count == 0)
			{
				fieldNames = "*";
			}
			else
			{
				foreach (DAO.Gaming_game_default.Fields field in fields)
				{
					// A Fields value with no entry in _internalNameDictionary throws
					// KeyNotFoundException here.
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				}
				// Drops the trailing comma: [id],[name],[price], becomes [id],[name],[price].
				fieldNames = fieldNames.TrimEnd(new char[] { ',' });
			}

			// id is a long, so the concatenation adds only digits and a possible minus sign; for
			// id 42 and no field list the text is SELECT * FROM [gaming_game_default] WHERE id=42.
			string selectSql = "SELECT " + fieldNames + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
			
			// The connection comes from the helper and is not disposed here; only the command and
			// the reader are.
			Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = selectSql;
				cmd.Connection = conn;
				// Every exception in this block, RowNotFoundException included, leaves as a
				// System.Exception with the SQL text in its message and the original as
				// InnerException.
				try
				{

					using (Mono.Data.Sqlite.SqliteDataReader dr = cmd.ExecuteReader())
					{
						// No row for this id: nothing is assigned and the flags stay as the
						// constructor set them.
						if (!dr.HasRows)
						{
							throw new DAO.RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id);
						}
						// id is the primary key, so at most one row is returned and the body runs
						// once.
						while (dr.Read())
						{
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Gaming_game_default.Fields.Id);
							// Absent from a partial select or NULL in the row: flag null. The ||
							// short-circuits, so GetOrdinal is never asked for a column the reader
							// does not have.
							if ( HasField( "name" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "name" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Name);
							} else {
								Name = (string)dr["name"];
								UnsetNull(DAO.Gaming_game_default.Fields.Name);
							}
							if ( HasField( "id_genre" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "id_genre" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Id_genre);
							} else {
								Id_genre = (long)dr["id_genre"];
								UnsetNull(DAO.Gaming_game_default.Fields.Id_genre);
							}
							if ( HasField( "id_platform" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "id_platform" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Id_platform);
							} else {
								Id_platform = (long)dr["id_platform"];
								UnsetNull(DAO.Gaming_game_default.Fields.Id_platform);
							}
							if ( HasField( "anounce_date" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "anounce_date" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Anounce_date);
							} else {
								// Direct (float) unboxing, unlike Convert.ToSingle in Fill, needs
								// the reader to return a boxed float exactly.
								Anounce_date = (float)dr["anounce_date"];
								UnsetNull(DAO.Gaming_game_default.Fields.Anounce_date);
							}
							if ( HasField( "launch_date" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "launch_date" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Launch_date);
							} else {
								Launch_date = (float)dr["launch_date"];
								UnsetNull(DAO.Gaming_game_default.Fields.Launch_date);
							}
							if ( HasField( "retire_date" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "retire_date" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Retire_date);
							} else {
								Retire_date = (float)dr["retire_date"];
								UnsetNull(DAO.Gaming_game_default.Fields.Retire_date);
							}
							if ( HasField( "hype" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "hype" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Hype);
							} else {
								Hype = (long)dr["hype"];
								UnsetNull(DAO.Gaming_game_default.Fields.Hype);
							}
							if ( HasField( "rating" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "rating" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Rating);
							} else {
								Rating = (long)dr["rating"];
								UnsetNull(DAO.Gaming_game_default.Fields.Rating);
							}
							if ( HasField( "trending_start" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "trending_start" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Trending_start);
							} else {
								Trending_start = (float)dr["trending_start"];
								UnsetNull(DAO.Gaming_game_default.Fields.Trending_start);
							}
							if ( HasField( "trending_grow" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "trending_grow" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Trending_grow);
							} else {
								Trending_grow = (float)dr["trending_grow"];
								UnsetNull(DAO.Gaming_game_default.Fields.Trending_grow);
							}
							if ( HasField( "trending_decrease" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "trending_decrease" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Trending_decrease);
							} else {
								Trending_decrease = (float)dr["trending_decrease"];
								UnsetNull(DAO.Gaming_game_default.Fields.Trending_decrease);
							}
							if ( HasField( "trending_date_change" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "trending_date_change" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Trending_date_change);
							} else {
								Trending_date_change = (float)dr["trending_date_change"];
								UnsetNull(DAO.Gaming_game_default.Fields.Trending_date_change);
							}
							if ( HasField( "price" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "price" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Price);
							} else {
								Price = (float)dr["price"];
								UnsetNull(DAO.Gaming_game_default.Fields.Price);
							}
							if ( HasField( "id_company" , dr ) == false || dr.IsDBNull( dr.GetOrdinal( "id_company" ) ) ) {
								SetNull(DAO.Gaming_game_default.Fields.Id_company);
							} else {
								Id_company = (long)dr["id_company"];
								UnsetNull(DAO.Gaming_game_default.Fields.Id_company);
							}

						}
						// The setters above raised _isDirty; a freshly loaded object counts as
						// unchanged.
						_isDirty = false;
						// Snapshot of the values as read, for the out-of-sync check in Save.
						if (_concurrency != DAO.Gaming_game_default.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (System.Exception ex)
				{
					// The outer message starts with SQL: followed by the full statement.
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		
		/// <summary>
		/// Gets a record by primary key
		/// </summary>
		private void Get(long id)
		{
			// Null field list: every column.
			this.Get(id, null);
		}

		/// <summary>
		/// Internal method to unset a field as null
		/// </summary>
		private void UnsetNull(DAO.Gaming_game_default.Fields field)
		{
			// Leaves _isDirty alone; the setters and loaders that call it handle dirtiness
			// themselves.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Sets a field as null
		/// </summary>
		public void SetNull(DAO.Gaming_game_default.Fields field)
		{
			// Marking a field null counts as a change, so the next Save writes NULL for that
			// field.
			_isDirty = true;
			// The backing member keeps its old value; only IsNull and Save see the change.
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Checks if a field is null
		/// </summary>
		public bool IsNull(DAO.Gaming_game_default.Fields field)
		{
			// Indexing throws KeyNotFoundException for a Fields value the constructors did not
			// add.
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Resets the data to defaults by marking every non-key field as null.
		/// </summary>
		private void ResetToDefault()
		{
			// Only flags change; backing members keep their values and the Id flag is untouched.
			_nullDictionary[DAO.Gaming_game_default.Fields.Name] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Id_genre] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Id_platform] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Anounce_date] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Launch_date] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Retire_date] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Hype] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Rating] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Trending_start] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Trending_grow] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Trending_decrease] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Trending_date_change] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Price] = true;
			_nullDictionary[DAO.Gaming_game_default.Fields.Id_company] = true;

			// _id is not changed, so this keeps the key of the row just deleted.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes a record from the database by primary key
		/// </summary>
		public void Delete()
		{
			// Keyed on the current _id, not _oldPrimaryKeyValue. The value is a long, so only
			// digits and a possible minus sign enter the SQL text.
			string deleteSql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + _id;
			
			Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = deleteSql;
				try
				{
					// The affected-row count is ignored; a delete that matches no row completes
					// without error.
					cmd.ExecuteNonQuery();
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only after the delete succeeded; if the command throws, the object keeps its
			// state.
			ResetToDefault();
			_isDirty = false;
			// From here the object is a new unsaved record: for example, setting Name and calling
			// Save inserts a fresh row with name filled and the other thirteen columns NULL.
			_isUpdate = false;
		}
		
		/// <summary>
		/// Saves a record to the database. This will perform an insert if it is a new record, otherwise it will do an update.
		/// </summary>
		public void Save()
		{
			// Not forced, so a partially loaded record with changes throws.
			this.Save(false);
		}

		/// <summary>
		/// Saves a record to the database. This will perform an insert if it is a new record, otherwise it will do an update.
		/// </summary>
		public void Save(bool forceSave)
		{
			// Checked before the read-only test, so saving an unchanged partial record returns
			// quietly instead of throwing.
			if (!_isDirty)
			{
				return;
			}
			
			// A partially loaded record can be saved only with forceSave. Every column is written,
			// and those that were not loaded go out as NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			}
			
			// New record: insert and take the generated key.
			if (!_isUpdate)
			{
				
				Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.Text;
						// INSERT and SELECT last_insert_rowid() go in one command text, and the
						// new key is taken from ExecuteScalar below.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); " + "SELECT last_insert_rowid();";
						
						#region Set Parameters
						// A field flagged as null is written as SQL NULL. Reading such a row back
						// gives DBNull.
						if (IsNull(DAO.Gaming_game_default.Fields.Anounce_date))
						{
							// @val1 to @val14 follow LayerGenFieldNames: Single for float columns,
							// Int64 for long columns and String for name.
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single) {
								Value = _anounce_date});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Hype))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {
								Value = _hype});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Id_company))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {
								Value = _id_company});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Id_genre))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {
								Value = _id_genre});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Id_platform))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {
								Value = _id_platform});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Launch_date))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single) {
								Value = _launch_date});
						}
						
						// An empty Name is sent as an empty string, while a null Name set through
						// the property has its flag set and goes as NULL.
						if (IsNull(DAO.Gaming_game_default.Fields.Name))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {
								Value = _name});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Price))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single) {
								Value = _price});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Rating))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {
								Value = _rating});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Retire_date))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) {
								Value = _retire_date});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Trending_date_change))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single) {
								Value = _trending_date_change});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Trending_decrease))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) {
								Value = _trending_decrease});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Trending_grow))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single) {
								Value = _trending_grow});
						}
						
						if (IsNull(DAO.Gaming_game_default.Fields.Trending_start))
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single) {
								Value = System.DBNull.Value});
						}
						else
						{
							cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single) {
								Value = _trending_start});
						}
						#endregion
						// The scalar is unboxed straight to long.
						object resultObject = cmd.ExecuteScalar();
						// Set through the field rather than the Id property, so _isDirty is not
						// raised again and the Id null flag keeps its value.
						_id = (long)resultObject;
						// Later updates target the new key.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						

						// The snapshot is refreshed after the insert, so a later update compares
						// against the row as stored.
						if (_concurrency != DAO.Gaming_game_default.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Gaming_game_default(_id));
						}
					}
					catch (System.Exception ex)
					{
						// Messages containing is full go to SqliteDatabase.HandleDiskFullException
						// and are not rethrown here; other errors are wrapped with the SQL text.
						// When the insert itself fails, the state assignments after ExecuteScalar
						// never ran, so _isUpdate and _isDirty keep their values and a later Save
						// tries the insert again.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)(object)ex);
						}
						else
						{
							throw new System.Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
			else
			{
				
				Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;
					#region Build SQL with dynamic columns

					// Sets all fourteen non-key columns every time, whether changed or not; id
					// itself is not in the SET list.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [anounce_date]=@val1,[hype]=@val2,[id_company]=@val3,[id_genre]=@val4,[id_platform]=@val5,[launch_date]=@val6,[name]=@val7,[price]=@val8,[rating]=@val9,[retire_date]=@val10,[trending_date_change]=@val11,[trending_decrease]=@val12,[trending_grow]=@val13,[trending_start]=@val14 WHERE id=@val15";
					#endregion
					#region Set Parameters
					// Same bindings, types and order as the insert branch.
					if (IsNull(DAO.Gaming_game_default.Fields.Anounce_date))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single) {
							Value = _anounce_date});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Hype))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {
							Value = _hype});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Id_company))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {
							Value = _id_company});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Id_genre))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {
							Value = _id_genre});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Id_platform))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {
							Value = _id_platform});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Launch_date))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single) {
							Value = _launch_date});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Name))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {
							Value = _name});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Price))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single) {
							Value = _price});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Rating))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {
							Value = _rating});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Retire_date))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Single) {
							Value = _retire_date});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Trending_date_change))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single) {
							Value = _trending_date_change});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Trending_decrease))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) {
							Value = _trending_decrease});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Trending_grow))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single) {
							Value = _trending_grow});
					}
					
					if (IsNull(DAO.Gaming_game_default.Fields.Trending_start))
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single) {
							Value = System.DBNull.Value});
					}
					else
					{
						cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single) {
							Value = _trending_start});
					}
					#endregion
					// AddWithValue infers Int64 from the long key.
					cmd.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);
					
					// Checked before anything is written and outside the try, so
					// OutOfSyncException reaches the caller unwrapped. IsDataEqual compares a
					// fresh read with the snapshot, so a change by anyone else to any of the
					// fifteen fields since the last load or save aborts the update.
					if (_concurrency != DAO.Gaming_game_default.ConcurrencyOptions.Ignore && !this.IsDataEqual())
					{
						throw new DAO.OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						// The affected-row count is ignored, so an update matching no row
						// completes without error.
						cmd.ExecuteNonQuery();
						// From now on the WHERE clause uses the current _id.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != DAO.Gaming_game_default.ConcurrencyOptions.Ignore)
						{
							// The snapshot is refreshed to the row as stored. Without this,
							// the next save would see its own earlier write as an outside change.
							_concurrencyArray = GetSerializedObject(new DAO.Gaming_game_default(_id));
						}
					}
					catch (System.Exception ex)
					{
						// Same handling as the insert branch: is full goes to the disk-full
						// handler, anything else is wrapped with the SQL text; when
						// ExecuteNonQuery fails, _isDirty stays true.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)(object)ex);
						}
						else
						{
							throw new System.Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
				
			}
		}
		
		/// <summary>
		/// Returns everything in DataTable format.
		/// </summary>
		internal static System.Data.DataTable GetAll()
		{
			// Every row and column as a DataTable; null if the command yields no table.
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited + "");
		}
		
		/// <summary>
		/// This is used internally to run a SQL Statement with parameters pass in. The Token
		/// {0} is used to indicate a parameter and should be sequential. Ex. {0}, {1}, {2}
		/// </summary>
		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// cnt numbers the {n} tokens and advances for every argument; valnum numbers
			// parameters and advances only for strings. Example: WHERE a='{0}' AND b={1} AND c={2}
			// with ("x", 5, "y") becomes WHERE a=@val1 AND b=5 AND c=@val2, with @val1 bound to x
			// and @val2 to y.
			int cnt = 0;
			int valnum = 1;
			System.Collections.Generic.Dictionary<string, string> parms = new System.Collections.Generic.Dictionary<string, string>();
			
			foreach (object parm in sqlParams)
			{
				// A null argument is neither a string nor IFormattable and reaches
				// parm.ToString(), which throws NullReferenceException.
				if (parm is string)
				{
					// The quoted form is replaced first so '{0}' loses its quotes; the bare
					// replace alone would leave '@val1' inside quotes, a literal rather than a
					// parameter.
					sql = sql.Replace("'{" + cnt + "}'", "@val" + valnum);
					sql = sql.Replace("{" + cnt + "}", "@val" + valnum);
					// Keys never collide, since valnum grows after each add.
					parms.Add("@val" + valnum, (string)parm);
					valnum++;
				}
				else
				{
					// Non-string arguments are spliced into the SQL text in their invariant-culture
					// form.
					sql = sql.Replace("{" + cnt + "}", parm is System.IFormattable ? ((System.IFormattable)parm).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : parm.ToString());
				}
				// Advances for every argument, string or not, so tokens must be numbered by
				// argument position.
				cnt++;
			}
			
			// Static, so there is no instance connection string; Universal is asked on each call.
			Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				foreach (System.Collections.Generic.KeyValuePair<string, string> kvp in parms) {
					// All parameters go in as strings.
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				
				try
				{
					using (Mono.Data.Sqlite.SqliteDataAdapter da = new Mono.Data.Sqlite.SqliteDataAdapter())
					{
						using (System.Data.DataSet ds = new System.Data.DataSet())
						{
							da.SelectCommand = cmd;
							// The adapter fills the DataSet from the command; only its first table
							// is returned.
							da.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached when no table came back.
			return null;
		}
		
		/// <summary>
		/// Serializes class to a byte array
		/// </summary>
		private byte[] GetSerializedObject(Gaming_game_default cls)
		{
            // Builds the concurrency snapshot: each field's bytes, concatenated in a fixed order
            // from Id to Id_company with no separators.
            byte[] valId;
            byte[] valName;
            byte[] valId_genre;
            byte[] valId_platform;
            byte[] valAnounce_date;
            byte[] valLaunch_date;
            byte[] valRetire_date;
            byte[] valHype;
            byte[] valRating;
            byte[] valTrending_start;
            byte[] valTrending_grow;
            byte[] valTrending_decrease;
            byte[] valTrending_date_change;
            byte[] valPrice;
            byte[] valId_company;
            // Read through the virtual properties, so overrides in derived types shape the
            // snapshot.
            valId = ObjectToByteArray(cls.Id);
            valName = ObjectToByteArray(cls.Name);
            valId_genre = ObjectToByteArray(cls.Id_genre);
            valId_platform = ObjectToByteArray(cls.Id_platform);
            valAnounce_date = ObjectToByteArray(cls.Anounce_date);
            valLaunch_date = ObjectToByteArray(cls.Launch_date);
            valRetire_date = ObjectToByteArray(cls.Retire_date);
            valHype = ObjectToByteArray(cls.Hype);
            valRating = ObjectToByteArray(cls.Rating);
            valTrending_start = ObjectToByteArray(cls.Trending_start);
            valTrending_grow = ObjectToByteArray(cls.Trending_grow);
            valTrending_decrease = ObjectToByteArray(cls.Trending_decrease);
            valTrending_date_change = ObjectToByteArray(cls.Trending_date_change);
            valPrice = ObjectToByteArray(cls.Price);
            valId_company = ObjectToByteArray(cls.Id_company);
            // Total length is the sum of the parts. Longs give 8 bytes and floats 4, so with Name
            // "Doom" (4 UTF-8 bytes) the six longs, eight floats and the name make 48 + 32 + 4 =
            // 84 bytes.
            byte[] combinedBytes = new byte[valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length + valTrending_start.Length + valTrending_grow.Length + valTrending_decrease.Length + valTrending_date_change.Length + valPrice.Length + valId_company.Length];
            System.Array.Copy(valId, 0, combinedBytes, 0, valId.Length);
            // Each offset is the running sum of the earlier lengths; with an 8-byte Id, Name
            // starts at 8, and with Name "Doom" Id_genre starts at 12.
            System.Array.Copy(valName, 0, combinedBytes, valId.Length, valName.Length);
            System.Array.Copy(valId_genre, 0, combinedBytes, valId.Length + valName.Length, valId_genre.Length);
            System.Array.Copy(valId_platform, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length, valId_platform.Length);
            System.Array.Copy(valAnounce_date, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length, valAnounce_date.Length);
            System.Array.Copy(valLaunch_date, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length, valLaunch_date.Length);
            System.Array.Copy(valRetire_date, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length, valRetire_date.Length);
            System.Array.Copy(valHype, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length, valHype.Length);
            System.Array.Copy(valRating, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length, valRating.Length);
            System.Array.Copy(valTrending_start, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length, valTrending_start.Length);
            System.Array.Copy(valTrending_grow, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length + valTrending_start.Length, valTrending_grow.Length);
            System.Array.Copy(valTrending_decrease, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length + valTrending_start.Length + valTrending_grow.Length, valTrending_decrease.Length);
            System.Array.Copy(valTrending_date_change, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length + valTrending_start.Length + valTrending_grow.Length + valTrending_decrease.Length, valTrending_date_change.Length);
            System.Array.Copy(valPrice, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length + valTrending_start.Length + valTrending_grow.Length + valTrending_decrease.Length + valTrending_date_change.Length, valPrice.Length);
            System.Array.Copy(valId_company, 0, combinedBytes, valId.Length + valName.Length + valId_genre.Length + valId_platform.Length + valAnounce_date.Length + valLaunch_date.Length + valRetire_date.Length + valHype.Length + valRating.Length + valTrending_start.Length + valTrending_grow.Length + valTrending_decrease.Length + valTrending_date_change.Length + valPrice.Length, valId_company.Length);
            // Null flags are not part of the snapshot, and a null Name and an empty Name both add
            // zero bytes, so IsDataEqual cannot tell these pairs apart.
            return combinedBytes;

        }
		
		/// <summary>
		/// Checks the data in the object to current data in database
		/// </summary>
		protected bool IsDataEqual()
		{
			// Builds a DAO.Gaming_game_default from the current Id and serializes it the same way
			// as the snapshot.
			DAO.Gaming_game_default clsToCompare = new DAO.Gaming_game_default(this.Id);
			// Save calls this only when concurrency is not Ignore, the case in which the snapshot
			// is filled.
			byte[] serializedArray = _concurrencyArray;
			byte[] serializedClass = GetSerializedObject(clsToCompare);
			
			// Different lengths mean different data and also keep the byte loop inside both
			// arrays.
			if (serializedArray.Length != serializedClass.Length)
			{
				return false;
			}
			// Byte-by-byte comparison; the first mismatch ends it.
			for (int i = 0; i < serializedArray.Length; i++)
			{
				if (serializedArray[i] != serializedClass[i])
				{
					return false;
				}
			}
			// Equal length and every byte equal.
			return true;
		}
		
		/// <summary>
		/// Converts an Object to a ByteArray
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			// Of the fifteen properties only Name is a reference type, so only it can arrive here
			// as null and become an empty array.
			if (obj == null)
			{
				return new byte[0];
			}
			
			if (obj is string)
			{
				return System.Text.Encoding.UTF8.GetBytes((string)obj);
			}
			// The long and float properties arrive boxed, so these type tests match them.
			if (obj is long)
			{
				// BitConverter writes eight bytes for a long and four for a float, in the
				// machine's byte order.
				return System.BitConverter.GetBytes((long)obj);
			}
			if (obj is float)
			{
				return System.BitConverter.GetBytes((float)obj);
			}
			// Any other type falls back to the UTF-8 bytes of its ToString().
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
	}
}
