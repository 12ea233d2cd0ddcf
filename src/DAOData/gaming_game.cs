/*
 * Maps one row of the SQLite table gaming_game onto an object that has a typed property and a null
 * flag for each column, since the long and float fields cannot hold null. Every constructor builds
 * the null-flag and column-name dictionaries, may load a row through Get (a reader query by id) or
 * Fill (a DataRow), and then records the id that updates will target. Setters mark the object
 * dirty and clear null flags. Save inserts or updates depending on whether the object came from
 * the database. Unless concurrency is Ignore, a byte snapshot taken after each load and save is
 * compared with a fresh copy before an update.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using Mono.Data.Sqlite;
using Fields = DAO.Gaming_game.Fields;
namespace DAOData {
	/// <summary>
	/// The class is abstract, so objects come from a derived type. The code itself constructs
	/// DAO.Gaming_game from an id and passes it where a Gaming_game is expected. Each column has a
	/// private backing field below, and its SQL NULL state is kept separately in _nullDictionary
	/// rather than in the field value. A field can therefore hold 0 or an earlier value while it is
	/// flagged as null, and every reader of the data has to check IsNull rather than the value.
	/// </summary>
	[Serializable()]
	public abstract class Gaming_game {
		/// <summary>
		/// Backing field for the primary key. It changes only through the protected Id setter
		/// during loads, and directly from last_insert_rowid after an insert. On an object that has
		/// never been loaded or saved it stays 0.
		/// </summary>
		private long	_id;
		/// <summary>
		/// One of the two text columns. Assigning null through Name also flags the column as SQL
		/// NULL, which the numeric fields cannot signal through their value.
		/// </summary>
		private string	_name;
		/// <summary>
		/// The id_ columns are longs that are read back by a direct cast, so the reader or DataRow
		/// must supply them boxed as Int64.
		/// </summary>
		private long	_id_genre;
		private long	_id_platform;
		private long	_edition;
		private long	_state;
		/// <summary>
		/// The three date columns are floats. Loads convert whatever numeric type comes back
		/// through Convert.ToSingle, and saves bind them as DbType.Single.
		/// </summary>
		private float	_anounce_date;
		private float	_launch_date;
		private float	_retire_date;
		/// <summary>
		/// Hype and rating are plain longs, stored exactly as they are set; nothing in this class
		/// checks their range.
		/// </summary>
		private long	_hype;
		private long	_rating;
		/// <summary>
		/// The five trending columns are handled as floats in the same way as the dates, both when
		/// loading and when saving.
		/// </summary>
		private float	_trending_start;
		private float	_trending_grow;
		private float	_trending_decrease;
		private float	_trending_date_change;
		private float	_trending_current;
		private long	_sales;
		/// <summary>
		/// A float holds about seven significant digits. Example: a price of 1234567.89 is kept as
		/// 1234567.875, the nearest float, and that is also the value Save writes back.
		/// </summary>
		private float	_price;
		private long	_id_savegame;
		/// <summary>
		/// The second text column. In the concurrency snapshot it is written with a four-byte
		/// length prefix, unlike the fixed-size numbers.
		/// </summary>
		private string	_num_types_video_done;
		private long	_id_default;
		private long	_id_company;
		/// <summary>
		/// Set by every property setter and by SetNull. Cleared after a complete load and after a
		/// successful save. While it is false, Save returns at once without contacting the
		/// database.
		/// </summary>
		private bool	_isDirty;
		/// <summary>
		/// Copied from ConnectionString in every constructor; Get, Delete and Save pass it to
		/// DAO.SingletonConnection. The static GetBySqlStatement cannot reach it and asks Universal
		/// for the connection string itself.
		/// </summary>
		private readonly string _connectionString;
	
	// used to determine if this object is readonly because full data is not available or is an update object
	protected bool			_isUpdate;
	
	// used to determine whether or not the data is readonly due to not having all required fields
	private bool _isReadOnly;
	
	// used for concurrency
	private			byte[]							_concurrencyArray	= null;
	/// <summary>
	/// Fixed at construction. Ignore is the value used by every constructor without a concurrency
	/// argument. It turns off both the snapshot after loads and saves and the out-of-sync check
	/// before an update.
	/// </summary>
	readonly		DAO.Gaming_game.ConcurrencyOptions	_concurrency;
	
	/// <summary>
	/// Protected, so derived types can use them. The SQL text in this class writes [gaming_game]
	/// inline instead.
	/// </summary>
	protected const string LayerGenTableName = "gaming_game";
	protected const string LayerGenTableNameDelimited = "[gaming_game]";
	private const string LayerGenFieldNames = "[anounce_date],[edition],[hype],[id_company],[id_default],[id_genre],[id_platform],[id_savegame],[launch_date],[name],[num_types_video_done],[price],[rating],[retire_date],[sales],[state],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21";
	/// <summary>
	/// Column name of the key. Get reads this column by name from every result row, and it is the
	/// Id entry of _internalNameDictionary.
	/// </summary>
	protected const string LayerGenPrimaryKey = "id";
	
	/// <summary>
	/// True means the column is SQL NULL. Every constructor starts all 22 entries at true, so on a
	/// new object each column that never received a value through a setter is written as NULL by
	/// Save. Save checks each flag to choose between DBNull and the field value.
	/// </summary>
	private readonly Dictionary<DAO.Gaming_game.Fields, bool> _nullDictionary;
	/// <summary>
	/// Maps each Fields value to its column name. Fill looks up DataRow columns through it, and the
	/// partial form of Get builds its select list from it. Both therefore need it filled before
	/// they run, which is why every constructor creates it before calling them.
	/// </summary>
	private readonly Dictionary<DAO.Gaming_game.Fields, string> _internalNameDictionary;
	private long _oldPrimaryKeyValue;
	/// <summary>
	/// Field initializers run before any constructor body, so this value is already set when each
	/// constructor copies it into _connectionString.
	/// </summary>
	private readonly string ConnectionString = Universal.GetConnectionString();
	
	
	#region Constructors
	/// <summary>
	/// Builds an empty object for a new row. Because _isUpdate is false, the first Save is an
	/// INSERT, and every column starts flagged as NULL.
	/// </summary>
	protected Gaming_game() {
		_concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false; // start out as not readonly
		_connectionString = ConnectionString;
		
		// set all of the fields to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		// _id is still 0 here because nothing was loaded. An insert later replaces both _id and
		// this value with the new row id.
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Loads every column of the row with this id. The dictionaries must exist before the Get call
	/// below, because Get reads the column names and writes the null flags. A missing row surfaces
	/// as an Exception whose inner exception is DAO.RowNotFoundException.
	/// </summary>
	protected Gaming_game(long id) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
		_isUpdate = true; // Mark as an Update because we are loading from db
		_isDirty = false;
		_isReadOnly = false; // start out as not readonly
		_connectionString = ConnectionString;
		
		// set to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		// Get runs with the default Ignore concurrency here, so no snapshot is taken.
		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Loads only the listed columns plus id. Columns that are not selected keep their null flag
	/// and their default field value.
	/// </summary>
	protected Gaming_game(long id, List<DAO.Gaming_game.Fields> fields) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
		_isUpdate = true; // Mark as an Update because we are loading from db
		_isDirty = false;
		// Any non-empty list makes the object read-only, even one that names all 22 fields.
		// Example: fields = {Name} loads id and name, and a later Save() throws
		// DAO.ReadOnlyException. Only Save(true) writes the object, and it writes every column, so
		// it sends NULL for the 20 columns that were never loaded.
		_isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;
		
		// set to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		// A null or empty list loads all columns through SELECT *, which matches the read-only
		// flag staying false above.
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Builds the object from a row that was already fetched, such as one from GetAll. Fill marks
	/// the object read-only when the row's table lacks any of the 22 columns.
	/// </summary>
	protected Gaming_game(DataRow dr) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = DAO.Gaming_game.ConcurrencyOptions.Ignore;
		_isUpdate = true; // Mark as an Update because we are loading from db
		_isReadOnly = false; // start out as not readonly
		_connectionString = ConnectionString;
		
		// set to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		// Fill goes through the property setters, and each of them sets _isDirty. The flag must be
		// cleared afterwards, or a plain Save would rewrite a row that has not changed.
		Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Same as the new-row constructor but with a chosen concurrency option. Nothing is loaded, so
	/// the first snapshot is taken after the insert in Save.
	/// </summary>
	protected Gaming_game(DAO.Gaming_game.ConcurrencyOptions concurrency) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = concurrency;
		_isUpdate = false;
		_isDirty = false;
		_isReadOnly = false; // start out as not readonly
		_connectionString = ConnectionString;
		
		// set all of the fields to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Load by id with a chosen concurrency option. _concurrency is assigned before Get runs, so
	/// when it is not Ignore, Get ends by taking the snapshot that a later update is compared
	/// against.
	/// </summary>
	protected Gaming_game(long id, DAO.Gaming_game.ConcurrencyOptions concurrency) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = concurrency;
		_isUpdate = true; // Mark as an Update because we are loading from db
		_isDirty = false;
		_isReadOnly = false; // start out as not readonly
		_connectionString = ConnectionString;
		
		// set to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		Get(id);
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// Partial load with concurrency. The snapshot covers the values as loaded: unloaded strings
	/// contribute zero bytes, and unloaded numbers contribute their default 0.
	/// </summary>
	protected Gaming_game(long id, List<DAO.Gaming_game.Fields> fields, DAO.Gaming_game.ConcurrencyOptions concurrency) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = concurrency;
		_isUpdate = true; // Mark as an Update because we are loading from db
		_isDirty = false;
		_isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;
		
		// set to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// DataRow form with concurrency. _concurrency is set first so that Fill can take the snapshot
	/// at its end.
	/// </summary>
	protected Gaming_game(DataRow dr, DAO.Gaming_game.ConcurrencyOptions concurrency) {
		// private constructor forces use of NewRow and GetByPrimaryKey methods
		_concurrency = concurrency;
		_isUpdate = true; // Mark as an Update because we are loading from db
		_isReadOnly = false; // start out as not readonly
		_connectionString = ConnectionString;
		
		// set to null
		_nullDictionary = new Dictionary<DAO.Gaming_game.Fields, bool> {
														{Fields.Id, true},
														{Fields.Name, true},
														{Fields.Id_genre, true},
														{Fields.Id_platform, true},
														{Fields.Edition, true},
														{Fields.State, true},
														{Fields.Anounce_date, true},
														{Fields.Launch_date, true},
														{Fields.Retire_date, true},
														{Fields.Hype, true},
														{Fields.Rating, true},
														{Fields.Trending_start, true},
														{Fields.Trending_grow, true},
														{Fields.Trending_decrease, true},
														{Fields.Trending_date_change, true},
														{Fields.Trending_current, true},
														{Fields.Sales, true},
														{Fields.Price, true},
														{Fields.Id_savegame, true},
														{Fields.Num_types_video_done, true},
														{Fields.Id_default, true},
														{Fields.Id_company, true},
													};
		// neat way to access the actual field name from an enum
		_internalNameDictionary = new Dictionary<DAO.Gaming_game.Fields, string> {
															{Fields.Id, LayerGenPrimaryKey},
															{Fields.Name, "name"},
															{Fields.Id_genre, "id_genre"},
															{Fields.Id_platform, "id_platform"},
															{Fields.Edition, "edition"},
															{Fields.State, "state"},
															{Fields.Anounce_date, "anounce_date"},
															{Fields.Launch_date, "launch_date"},
															{Fields.Retire_date, "retire_date"},
															{Fields.Hype, "hype"},
															{Fields.Rating, "rating"},
															{Fields.Trending_start, "trending_start"},
															{Fields.Trending_grow, "trending_grow"},
															{Fields.Trending_decrease, "trending_decrease"},
															{Fields.Trending_date_change, "trending_date_change"},
															{Fields.Trending_current, "trending_current"},
															{Fields.Sales, "sales"},
															{Fields.Price, "price"},
															{Fields.Id_savegame, "id_savegame"},
															{Fields.Num_types_video_done, "num_types_video_done"},
															{Fields.Id_default, "id_default"},
															{Fields.Id_company, "id_company"},
														};
		
		// As in the other DataRow constructor, _isDirty is cleared only after Fill.
		// _oldPrimaryKeyValue takes the id that the row supplied, or 0 when the row had no id
		// value.
		Fill(dr);
		_isDirty = false;
		_oldPrimaryKeyValue = _id;
	}
	#endregion
	
	#region Public Properties
	/// <summary>
	/// The setter marks the object dirty but leaves the Id null flag alone; Fill and Get clear that
	/// flag themselves right after assigning. Only this class and derived types can assign Id.
	/// </summary>
	public virtual long Id {
		get {return _id;}
		protected set {
			_id = value;
			_isDirty = true;
		}
	}
	
	/// <summary>
	/// Assigning null flags the column as NULL through SetNull, which also marks the object dirty.
	/// Any other value clears the flag.
	/// </summary>
	public virtual string Name {
		get {return _name;}
		set {
			_name = value;
			_isDirty = true;
			if(value == null)
				SetNull(DAO.Gaming_game.Fields.Name);
			else
				UnsetNull(DAO.Gaming_game.Fields.Name);
		}
	}
	
	/// <summary>
	/// Numeric setters always clear the null flag, so assigning 0 stores 0 rather than NULL. Only
	/// SetNull can return the column to NULL.
	/// </summary>
	public virtual long Id_genre {
		get {return _id_genre;}
		set {
			_id_genre = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Id_genre);
		}
	}
	
	public virtual long Id_platform {
		get {return _id_platform;}
		set {
			_id_platform = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Id_platform);
		}
	}
	
	public virtual long Edition {
		get {return _edition;}
		set {
			_edition = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Edition);
		}
	}
	
	public virtual long State {
		get {return _state;}
		set {
			_state = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.State);
		}
	}
	
	/// <summary>
	/// Float setters behave like the long ones: any value assigned clears the null flag.
	/// </summary>
	public virtual float Anounce_date {
		get {return _anounce_date;}
		set {
			_anounce_date = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Anounce_date);
		}
	}
	
	public virtual float Launch_date {
		get {return _launch_date;}
		set {
			_launch_date = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Launch_date);
		}
	}
	
	public virtual float Retire_date {
		get {return _retire_date;}
		set {
			_retire_date = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Retire_date);
		}
	}
	
	public virtual long Hype {
		get {return _hype;}
		set {
			_hype = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Hype);
		}
	}
	
	public virtual long Rating {
		get {return _rating;}
		set {
			_rating = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Rating);
		}
	}
	
	public virtual float Trending_start {
		get {return _trending_start;}
		set {
			_trending_start = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Trending_start);
		}
	}
	
	public virtual float Trending_grow {
		get {return _trending_grow;}
		set {
			_trending_grow = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Trending_grow);
		}
	}
	
	public virtual float Trending_decrease {
		get {return _trending_decrease;}
		set {
			_trending_decrease = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Trending_decrease);
		}
	}
	
	public virtual float Trending_date_change {
		get {return _trending_date_change;}
		set {
			_trending_date_change = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Trending_date_change);
		}
	}
	
	public virtual float Trending_current {
		get {return _trending_current;}
		set {
			_trending_current = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Trending_current);
		}
	}
	
	public virtual long Sales {
		get {return _sales;}
		set {
			_sales = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Sales);
		}
	}
	
	public virtual float Price {
		get {return _price;}
		set {
			_price = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Price);
		}
	}
	
	public virtual long Id_savegame {
		get {return _id_savegame;}
		set {
			_id_savegame = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Id_savegame);
		}
	}
	
	/// <summary>
	/// Behaves like Name: null flags the column as NULL, and any other value clears the flag.
	/// </summary>
	public virtual string Num_types_video_done {
		get {return _num_types_video_done;}
		set {
			_num_types_video_done = value;
			_isDirty = true;
			if(value == null)
				SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
			else
				UnsetNull(DAO.Gaming_game.Fields.Num_types_video_done);
		}
	}
	
	public virtual long Id_default {
		get {return _id_default;}
		set {
			_id_default = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Id_default);
		}
	}
	
	public virtual long Id_company {
		get {return _id_company;}
		set {
			_id_company = value;
			_isDirty = true;
			UnsetNull(DAO.Gaming_game.Fields.Id_company);
		}
	}
	
	#endregion
	
	
	#region Public Methods
	
	
	/// <summary>
	/// Copies a DataRow into the fields one column at a time, using three cases. If the column is
	/// absent from the row's table, the object is also made read-only. If the value is DBNull, only
	/// the flag is set and the field keeps its value. Otherwise the value is assigned through the
	/// property setter. Example: a row from SELECT [id],[name] fills Id and Name, flags the other
	/// 20 columns as NULL, and makes the object read-only.
	/// </summary>
	protected void Fill(DataRow dr) {
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Id);
			else {
				// The cast needs the boxed value to be an Int64. Another integer type throws
				// InvalidCastException, unlike the float columns, which go through
				// Convert.ToSingle.
				Id = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id]];
				UnsetNull(DAO.Gaming_game.Fields.Id);
			}
		else {
			// A missing column makes the object read-only, so Save() refuses it and only
			// Save(true) writes it.
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Id);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Name], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Name]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Name);
			else {
				// The cast needs the value to be a string; a value of any other type throws
				// InvalidCastException.
				Name = (string) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Name]];
				UnsetNull(DAO.Gaming_game.Fields.Name);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Name);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_genre], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_genre]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Id_genre);
			else {
				Id_genre = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_genre]];
				UnsetNull(DAO.Gaming_game.Fields.Id_genre);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Id_genre);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_platform], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_platform]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Id_platform);
			else {
				Id_platform = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_platform]];
				UnsetNull(DAO.Gaming_game.Fields.Id_platform);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Id_platform);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Edition], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Edition]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Edition);
			else {
				Edition = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Edition]];
				UnsetNull(DAO.Gaming_game.Fields.Edition);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Edition);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.State], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.State]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.State);
			else {
				State = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.State]];
				UnsetNull(DAO.Gaming_game.Fields.State);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.State);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Anounce_date], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Anounce_date]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Anounce_date);
			else {
				// Example: a stored 0.1 that comes back as a double is kept as the nearest float,
				// so the exact double value does not survive the load.
				Anounce_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Anounce_date]]);
				UnsetNull(DAO.Gaming_game.Fields.Anounce_date);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Anounce_date);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Launch_date], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Launch_date]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Launch_date);
			else {
				Launch_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Launch_date]]);
				UnsetNull(DAO.Gaming_game.Fields.Launch_date);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Launch_date);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Retire_date], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Retire_date]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Retire_date);
			else {
				Retire_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Retire_date]]);
				UnsetNull(DAO.Gaming_game.Fields.Retire_date);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Retire_date);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Hype], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Hype]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Hype);
			else {
				Hype = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Hype]];
				UnsetNull(DAO.Gaming_game.Fields.Hype);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Hype);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Rating], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Rating]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Rating);
			else {
				Rating = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Rating]];
				UnsetNull(DAO.Gaming_game.Fields.Rating);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Rating);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_start], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_start]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Trending_start);
			else {
				Trending_start = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_start]]);
				UnsetNull(DAO.Gaming_game.Fields.Trending_start);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Trending_start);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_grow], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_grow]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Trending_grow);
			else {
				Trending_grow = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_grow]]);
				UnsetNull(DAO.Gaming_game.Fields.Trending_grow);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Trending_grow);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_decrease], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_decrease]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Trending_decrease);
			else {
				Trending_decrease = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_decrease]]);
				UnsetNull(DAO.Gaming_game.Fields.Trending_decrease);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Trending_decrease);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_date_change], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_date_change]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Trending_date_change);
			else {
				Trending_date_change = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_date_change]]);
				UnsetNull(DAO.Gaming_game.Fields.Trending_date_change);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Trending_date_change);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Trending_current], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_current]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Trending_current);
			else {
				Trending_current = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Trending_current]]);
				UnsetNull(DAO.Gaming_game.Fields.Trending_current);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Trending_current);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Sales], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Sales]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Sales);
			else {
				Sales = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Sales]];
				UnsetNull(DAO.Gaming_game.Fields.Sales);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Sales);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Price], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Price]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Price);
			else {
				Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Price]]);
				UnsetNull(DAO.Gaming_game.Fields.Price);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Price);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_savegame], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_savegame]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Id_savegame);
			else {
				Id_savegame = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_savegame]];
				UnsetNull(DAO.Gaming_game.Fields.Id_savegame);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Id_savegame);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Num_types_video_done], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Num_types_video_done]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
			else {
				Num_types_video_done = (string) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Num_types_video_done]];
				UnsetNull(DAO.Gaming_game.Fields.Num_types_video_done);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_default], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_default]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Id_default);
			else {
				Id_default = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_default]];
				UnsetNull(DAO.Gaming_game.Fields.Id_default);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Id_default);
		}
		
		if(HasField(_internalNameDictionary[DAO.Gaming_game.Fields.Id_company], dr))
			if(dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_company]] == System.DBNull.Value)
				SetNull(DAO.Gaming_game.Fields.Id_company);
			else {
				Id_company = (long) dr[_internalNameDictionary[DAO.Gaming_game.Fields.Id_company]];
				UnsetNull(DAO.Gaming_game.Fields.Id_company);
			}
		else {
			_isReadOnly = true;
			SetNull(DAO.Gaming_game.Fields.Id_company);
		}
		
		// The snapshot is taken only after all columns are filled, so it reflects the row exactly
		// as loaded through the properties.
		if((_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore)) {
			_concurrencyArray = GetSerializedObject(this);
		}
	}
	
	/// <summary>
	/// Scans the reader's columns in order with an exact, case-sensitive string comparison. Get
	/// calls it once for each of the 21 non-key columns per row read, so each row costs 21 scans
	/// over the result's columns.
	/// </summary>
	protected bool HasField(string fieldName, SqliteDataReader reader) {
		for(int i = 0; i < reader.FieldCount; i++)
			if(reader.GetName(i) == fieldName)
				return true;
		return false;
	}
	
	/// <summary>
	/// DataRow variant: asks the row's table whether it has a column with that name. Fill calls it
	/// once per field.
	/// </summary>
	protected bool HasField(string fieldName, DataRow row) {
		return row.Table.Columns.Contains(fieldName);
	}
	
	/// <summary>
	/// Runs one SELECT for the row with this id and copies the result into the fields. Example: id
	/// 7 with fields {Name, Price} runs SELECT [id],[name],[price] FROM [gaming_game] WHERE id=7.
	/// With a null or empty list it runs SELECT *, and every column is read.
	/// </summary>
	protected void Get(long id, List<DAO.Gaming_game.Fields> fields) {
		// The id column is always selected first, because the read loop takes Id from every row
		// without a check. Listing Fields.Id again only repeats the column in the select list.
		string selectClause = "[id],";
		if(fields == null || fields.Count == 0)
			selectClause = "*";
		else {
			// A field that has no entry in _internalNameDictionary throws KeyNotFoundException
			// here. This happens before the query and outside the try, so the exception reaches
			// the caller unwrapped.
			foreach(DAO.Gaming_game.Fields field in fields)
				selectClause += "[" + _internalNameDictionary[field] + "],";
			// get rid of the extra comma
			selectClause = selectClause.TrimEnd(',');
		}
		
		// id is a long, so concatenation writes only digits and an optional minus sign into the
		// statement.
		string sql = @"SELECT " + selectClause + @" FROM [gaming_game] WHERE id=" + id;
		
		// create a new connection
		SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
		using(SqliteCommand cmd = new SqliteCommand()) {
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			cmd.Connection = conn;
			
			try {
				using(SqliteDataReader dr = cmd.ExecuteReader()) {
					// When no row matches, DAO.RowNotFoundException is thrown, but the catch below
					// wraps it, so callers see an Exception with it as the inner exception.
					if(!dr.HasRows)
						throw new DAO.RowNotFoundException("gaming_game: Could not find row with id of " + id);
					
					// Each row read overwrites the fields, so if more than one row comes back, the
					// last one read is what remains.
					while(dr.Read()) {
						// Read without a HasField check because the select list always contains
						// id. The cast requires an Int64 value.
						Id = (long) dr[LayerGenPrimaryKey];
						UnsetNull(DAO.Gaming_game.Fields.Id);
						// HasField is checked first, so GetOrdinal is never called for a column
						// left out of a partial select, and such a column ends up flagged as NULL.
						if(!HasField("name", dr) || dr.IsDBNull(dr.GetOrdinal("name")))
							SetNull(DAO.Gaming_game.Fields.Name);
						else {
							Name = (string) dr["name"];
							UnsetNull(DAO.Gaming_game.Fields.Name);
						}
						if(!HasField("id_genre", dr) || dr.IsDBNull(dr.GetOrdinal("id_genre")))
							SetNull(DAO.Gaming_game.Fields.Id_genre);
						else {
							Id_genre = (long) dr["id_genre"];
							UnsetNull(DAO.Gaming_game.Fields.Id_genre);
						}
						if(!HasField("id_platform", dr) || dr.IsDBNull(dr.GetOrdinal("id_platform")))
							SetNull(DAO.Gaming_game.Fields.Id_platform);
						else {
							Id_platform = (long) dr["id_platform"];
							UnsetNull(DAO.Gaming_game.Fields.Id_platform);
						}
						if(!HasField("edition", dr) || dr.IsDBNull(dr.GetOrdinal("edition")))
							SetNull(DAO.Gaming_game.Fields.Edition);
						else {
							Edition = (long) dr["edition"];
							UnsetNull(DAO.Gaming_game.Fields.Edition);
						}
						if(!HasField("state", dr) || dr.IsDBNull(dr.GetOrdinal("state")))
							SetNull(DAO.Gaming_game.Fields.State);
						else {
							State = (long) dr["state"];
							UnsetNull(DAO.Gaming_game.Fields.State);
						}
						if(!HasField("anounce_date", dr) || dr.IsDBNull(dr.GetOrdinal("anounce_date")))
							SetNull(DAO.Gaming_game.Fields.Anounce_date);
						else {
							// Convert.ToSingle accepts any numeric boxed type, as in Fill, and
							// narrows it to float.
							Anounce_date = Convert.ToSingle(dr["anounce_date"]);
							UnsetNull(DAO.Gaming_game.Fields.Anounce_date);
						}
						if(!HasField("launch_date", dr) || dr.IsDBNull(dr.GetOrdinal("launch_date")))
							SetNull(DAO.Gaming_game.Fields.Launch_date);
						else {
							Launch_date = Convert.ToSingle(dr["launch_date"]);
							UnsetNull(DAO.Gaming_game.Fields.Launch_date);
						}
						if(!HasField("retire_date", dr) || dr.IsDBNull(dr.GetOrdinal("retire_date")))
							SetNull(DAO.Gaming_game.Fields.Retire_date);
						else {
							Retire_date = Convert.ToSingle(dr["retire_date"]);
							UnsetNull(DAO.Gaming_game.Fields.Retire_date);
						}
						if(!HasField("hype", dr) || dr.IsDBNull(dr.GetOrdinal("hype")))
							SetNull(DAO.Gaming_game.Fields.Hype);
						else {
							Hype = (long) dr["hype"];
							UnsetNull(DAO.Gaming_game.Fields.Hype);
						}
						if(!HasField("rating", dr) || dr.IsDBNull(dr.GetOrdinal("rating")))
							SetNull(DAO.Gaming_game.Fields.Rating);
						else {
							Rating = (long) dr["rating"];
							UnsetNull(DAO.Gaming_game.Fields.Rating);
						}
						if(!HasField("trending_start", dr) || dr.IsDBNull(dr.GetOrdinal("trending_start")))
							SetNull(DAO.Gaming_game.Fields.Trending_start);
						else {
							Trending_start = Convert.ToSingle(dr["trending_start"]);
							UnsetNull(DAO.Gaming_game.Fields.Trending_start);
						}
						if(!HasField("trending_grow", dr) || dr.IsDBNull(dr.GetOrdinal("trending_grow")))
							SetNull(DAO.Gaming_game.Fields.Trending_grow);
						else {
							Trending_grow = Convert.ToSingle(dr["trending_grow"]);
							UnsetNull(DAO.Gaming_game.Fields.Trending_grow);
						}
						if(!HasField("trending_decrease", dr) || dr.IsDBNull(dr.GetOrdinal("trending_decrease")))
							SetNull(DAO.Gaming_game.Fields.Trending_decrease);
						else {
							Trending_decrease = Convert.ToSingle(dr["trending_decrease"]);
							UnsetNull(DAO.Gaming_game.Fields.Trending_decrease);
						}
						if(!HasField("trending_date_change", dr) || dr.IsDBNull(dr.GetOrdinal("trending_date_change")))
							SetNull(DAO.Gaming_game.Fields.Trending_date_change);
						else {
							Trending_date_change = Convert.ToSingle(dr["trending_date_change"]);
							UnsetNull(DAO.Gaming_game.Fields.Trending_date_change);
						}
						if(!HasField("trending_current", dr) || dr.IsDBNull(dr.GetOrdinal("trending_current")))
							SetNull(DAO.Gaming_game.Fields.Trending_current);
						else {
							Trending_current = Convert.ToSingle(dr["trending_current"]);
							UnsetNull(DAO.Gaming_game.Fields.Trending_current);
						}
						if(!HasField("sales", dr) || dr.IsDBNull(dr.GetOrdinal("sales")))
							SetNull(DAO.Gaming_game.Fields.Sales);
						else {
							Sales = (long) dr["sales"];
							UnsetNull(DAO.Gaming_game.Fields.Sales);
						}
						// Price gets the same float conversion as the dates, so it carries the
						// float precision limit described at its field.
						if(!HasField("price", dr) || dr.IsDBNull(dr.GetOrdinal("price")))
							SetNull(DAO.Gaming_game.Fields.Price);
						else {
							Price = Convert.ToSingle(dr["price"]);
							UnsetNull(DAO.Gaming_game.Fields.Price);
						}
						if(!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame")))
							SetNull(DAO.Gaming_game.Fields.Id_savegame);
						else {
							Id_savegame = (long) dr["id_savegame"];
							UnsetNull(DAO.Gaming_game.Fields.Id_savegame);
						}
						if(!HasField("num_types_video_done", dr) || dr.IsDBNull(dr.GetOrdinal("num_types_video_done")))
							SetNull(DAO.Gaming_game.Fields.Num_types_video_done);
						else {
							Num_types_video_done = (string) dr["num_types_video_done"];
							UnsetNull(DAO.Gaming_game.Fields.Num_types_video_done);
						}
						if(!HasField("id_default", dr) || dr.IsDBNull(dr.GetOrdinal("id_default")))
							SetNull(DAO.Gaming_game.Fields.Id_default);
						else {
							Id_default = (long) dr["id_default"];
							UnsetNull(DAO.Gaming_game.Fields.Id_default);
						}
						if(!HasField("id_company", dr) || dr.IsDBNull(dr.GetOrdinal("id_company")))
							SetNull(DAO.Gaming_game.Fields.Id_company);
						else {
							Id_company = (long) dr["id_company"];
							UnsetNull(DAO.Gaming_game.Fields.Id_company);
						}
					}
					
					// The setters called above set _isDirty, so it is cleared once the whole row
					// is in. A freshly loaded object therefore has nothing to save.
					_isDirty = false;
					
					// With concurrency on, this snapshot is what IsDataEqual later compares a
					// fresh copy against before an update.
					if((_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore)) {
						_concurrencyArray = GetSerializedObject(this);
					}
				}
			} catch(Exception e) {
				// Every failure inside the try, including RowNotFoundException and cast errors, is
				// rethrown as a plain Exception carrying the SQL text, with the original kept as
				// InnerException.
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
		}
	}
	
	/// <summary>
	/// Loads all columns, since a null list makes Get select *.
	/// </summary>
	private void Get(long id) {
		Get(id, null);
	}
	
	/// <summary>
	/// Does not touch _isDirty. Every caller is either a setter that has already set it, or a load
	/// whose caller clears it afterwards.
	/// </summary>
	private void UnsetNull(DAO.Gaming_game.Fields field) {
		// ditch the null flag on the specified field
		_nullDictionary[field] = false;
	}
	
	/// <summary>
	/// The public way to send NULL for a column. It marks the object dirty and flags the column but
	/// keeps the old value in the field, so the property getter still returns that value. Example:
	/// after SetNull(Fields.Price), Price may still read 9.99, yet Save writes NULL for the price
	/// column.
	/// </summary>
	public void SetNull(DAO.Gaming_game.Fields field) {
		// set the null flag on the specified field
		_isDirty = true;
		_nullDictionary[field] = true;
	}
	
	/// <summary>
	/// Reads only the flag. It says nothing about the field value, which may be 0, an earlier value
	/// or null.
	/// </summary>
	public bool IsNull(DAO.Gaming_game.Fields field) {
		// check to see if field is null
		return _nullDictionary[field];
	}
	
	/// <summary>
	/// Flags the 21 data columns as NULL but leaves Id's flag and all field values as they are. It
	/// then points the update key at the current _id. Delete is its caller here.
	/// </summary>
	private void ResetToDefault() {
		// force all of the fields to be null
		_nullDictionary[DAO.Gaming_game.Fields.Name] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Id_genre] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Id_platform] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Edition] = true;
		_nullDictionary[DAO.Gaming_game.Fields.State] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Anounce_date] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Launch_date] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Retire_date] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Hype] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Rating] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Trending_start] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Trending_grow] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Trending_decrease] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Trending_date_change] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Trending_current] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Sales] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Price] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Id_savegame] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Num_types_video_done] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Id_default] = true;
		_nullDictionary[DAO.Gaming_game.Fields.Id_company] = true;

		_oldPrimaryKeyValue = _id;
	}
	
	/// <summary>
	/// This function deletes the row from the table gaming_game
	/// </summary>
	public void Delete() {
		// Deletes by _id, not by _oldPrimaryKeyValue, and without consulting _isDirty or
		// _isReadOnly. The id is a long, so only digits and a possible minus sign go into the
		// statement.
		string deleteString = "DELETE FROM [gaming_game] WHERE [id]=" + _id;
		
		// create a new connection
		SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
		using(SqliteCommand cmd = new SqliteCommand()) {
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = deleteString;
			
			try {
				// When no row has this id, the statement affects nothing, and no exception is
				// raised for that case here.
				cmd.ExecuteNonQuery();
			} catch(Exception e) {
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
		}
	
		// The object stays in memory with its field values, but all data flags are NULL and
		// _isUpdate is false. A later Save, after some setter has marked the object dirty,
		// therefore inserts a new row and receives a new id.
		ResetToDefault();
		
		_isDirty = false;
		_isUpdate = false;
	}
	
	/// <summary>
	/// Normal save. It is refused with DAO.ReadOnlyException on a partially loaded object that has
	/// changes.
	/// </summary>
	public void Save() {
		Save(false);
	}
	/// <summary>
	/// The dirty check comes before the read-only check, so a read-only object with no changes
	/// returns without error. After both checks pass, _isUpdate selects INSERT for a new or deleted
	/// object and UPDATE for one that was loaded or already saved. forceSave only bypasses the
	/// read-only check.
	/// </summary>
	public void Save(bool forceSave) {
		// first, Return if this object isn't dirty
		if(!_isDirty)
			return;
		
		// Throw exception if this object is readonly
		if(_isReadOnly && !forceSave)
			throw new DAO.ReadOnlyException("gaming_game is in a read-only state because only partial fields have been loaded!");
		
		if(!_isUpdate) {
			
			// create a new connection
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand()) {
				// Unlike the update path, parameter building is inside the try here, so a failure
				// at that stage is also wrapped with the SQL text.
				try {
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Columns and @val1 to @val21 are in alphabetical column order, not property
					// order, so each parameter below must keep its number. The appended SELECT
					// last_insert_rowid() is what makes ExecuteScalar return the new row's key.
					cmd.CommandText = @"INSERT INTO [gaming_game] ([anounce_date],[edition],[hype],[id_company],[id_default],[id_genre],[id_platform],[id_savegame],[launch_date],[name],[num_types_video_done],[price],[rating],[retire_date],[sales],[state],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21); SELECT last_insert_rowid();";
					// A field flagged null is written as SQL NULL. After a save and reload the
					// flag therefore still reads as null.
					if(IsNull(DAO.Gaming_game.Fields.Anounce_date))
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Single){ Value = _anounce_date });
					if(IsNull(DAO.Gaming_game.Fields.Edition))
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){ Value = _edition });
					if(IsNull(DAO.Gaming_game.Fields.Hype))
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){ Value = _hype });
					if(IsNull(DAO.Gaming_game.Fields.Id_company))
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){ Value = _id_company });
					if(IsNull(DAO.Gaming_game.Fields.Id_default))
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){ Value = _id_default });
					if(IsNull(DAO.Gaming_game.Fields.Id_genre))
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){ Value = _id_genre });
					if(IsNull(DAO.Gaming_game.Fields.Id_platform))
						cmd.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){ Value = _id_platform });
					if(IsNull(DAO.Gaming_game.Fields.Id_savegame))
						cmd.Parameters.Add(new SqliteParameter("@val8", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val8", DbType.Int64){ Value = _id_savegame });
					if(IsNull(DAO.Gaming_game.Fields.Launch_date))
						cmd.Parameters.Add(new SqliteParameter("@val9", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val9", DbType.Single){ Value = _launch_date });
					// Text columns are bound as DbType.String, while the numeric ones use Int64 or
					// Single to match the field types.
					if(IsNull(DAO.Gaming_game.Fields.Name))
						cmd.Parameters.Add(new SqliteParameter("@val10", DbType.String){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val10", DbType.String){ Value = _name });
					if(IsNull(DAO.Gaming_game.Fields.Num_types_video_done))
						cmd.Parameters.Add(new SqliteParameter("@val11", DbType.String){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val11", DbType.String){ Value = _num_types_video_done });
					if(IsNull(DAO.Gaming_game.Fields.Price))
						cmd.Parameters.Add(new SqliteParameter("@val12", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val12", DbType.Single){ Value = _price });
					if(IsNull(DAO.Gaming_game.Fields.Rating))
						cmd.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){ Value = _rating });
					if(IsNull(DAO.Gaming_game.Fields.Retire_date))
						cmd.Parameters.Add(new SqliteParameter("@val14", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val14", DbType.Single){ Value = _retire_date });
					if(IsNull(DAO.Gaming_game.Fields.Sales))
						cmd.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){ Value = _sales });
					if(IsNull(DAO.Gaming_game.Fields.State))
						cmd.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){ Value = _state });
					if(IsNull(DAO.Gaming_game.Fields.Trending_current))
						cmd.Parameters.Add(new SqliteParameter("@val17", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val17", DbType.Single){ Value = _trending_current });
					if(IsNull(DAO.Gaming_game.Fields.Trending_date_change))
						cmd.Parameters.Add(new SqliteParameter("@val18", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val18", DbType.Single){ Value = _trending_date_change });
					if(IsNull(DAO.Gaming_game.Fields.Trending_decrease))
						cmd.Parameters.Add(new SqliteParameter("@val19", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val19", DbType.Single){ Value = _trending_decrease });
					if(IsNull(DAO.Gaming_game.Fields.Trending_grow))
						cmd.Parameters.Add(new SqliteParameter("@val20", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val20", DbType.Single){ Value = _trending_grow });
					// After @val21, all 21 data columns are bound, matching the 21 placeholders in
					// the statement text.
					if(IsNull(DAO.Gaming_game.Fields.Trending_start))
						cmd.Parameters.Add(new SqliteParameter("@val21", DbType.Single){ Value = DBNull.Value });
					else
						cmd.Parameters.Add(new SqliteParameter("@val21", DbType.Single){ Value = _trending_start });
					// ExecuteScalar yields the value of the trailing SELECT last_insert_rowid(),
					// which is the new row's key. The cast requires it to arrive as an Int64.
					object pk = cmd.ExecuteScalar();
					_id = (long) pk;
					
					// From here on, updates target the new row.
					_oldPrimaryKeyValue = _id;
					
					// Switching to update mode makes the next Save an UPDATE of this row instead
					// of a second INSERT.
					_isUpdate = true;
					_isDirty = false;
					
					if((_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore)) {
						// This takes a first snapshot of the newly inserted row as stored, so its
						// next update can be checked.
						_concurrencyArray = GetSerializedObject(new DAO.Gaming_game(_id));
					}
				} catch(Exception e) {
					// A full disk is recognised only by the words "is full" in the message. That
					// path hands the exception to SqliteDatabase and does not rethrow here, and
					// Mono.Data.Sqlite raises it as its SqliteException. Every other failure is rethrown
					// with the SQL text attached.
					if(e.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException) e);
					else
						throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		} else {
		
			// create a new connection
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			// Update path for a loaded or already saved object. All 21 data columns are written,
			// not only the ones that changed.
			using(SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				// The key column is not in the SET list, so a changed Id is never written. The
				// WHERE clause uses @val22, the key recorded at load or at the last save.
				cmd.CommandText = @"UPDATE [gaming_game] SET [anounce_date]=@val1,[edition]=@val2,[hype]=@val3,[id_company]=@val4,[id_default]=@val5,[id_genre]=@val6,[id_platform]=@val7,[id_savegame]=@val8,[launch_date]=@val9,[name]=@val10,[num_types_video_done]=@val11,[price]=@val12,[rating]=@val13,[retire_date]=@val14,[sales]=@val15,[state]=@val16,[trending_current]=@val17,[trending_date_change]=@val18,[trending_decrease]=@val19,[trending_grow]=@val20,[trending_start]=@val21 WHERE id=@val22";
				// Parameter numbering here matches the INSERT exactly, so both blocks have to
				// change together whenever the column list changes.
				if(IsNull(DAO.Gaming_game.Fields.Anounce_date))
					cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Single){ Value = _anounce_date });
				if(IsNull(DAO.Gaming_game.Fields.Edition))
					cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64){ Value = _edition });
				if(IsNull(DAO.Gaming_game.Fields.Hype))
					cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64){ Value = _hype });
				if(IsNull(DAO.Gaming_game.Fields.Id_company))
					cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64){ Value = _id_company });
				if(IsNull(DAO.Gaming_game.Fields.Id_default))
					cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val5", DbType.Int64){ Value = _id_default });
				if(IsNull(DAO.Gaming_game.Fields.Id_genre))
					cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Int64){ Value = _id_genre });
				if(IsNull(DAO.Gaming_game.Fields.Id_platform))
					cmd.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val7", DbType.Int64){ Value = _id_platform });
				if(IsNull(DAO.Gaming_game.Fields.Id_savegame))
					cmd.Parameters.Add(new SqliteParameter("@val8", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val8", DbType.Int64){ Value = _id_savegame });
				if(IsNull(DAO.Gaming_game.Fields.Launch_date))
					cmd.Parameters.Add(new SqliteParameter("@val9", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val9", DbType.Single){ Value = _launch_date });
				if(IsNull(DAO.Gaming_game.Fields.Name))
					cmd.Parameters.Add(new SqliteParameter("@val10", DbType.String){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val10", DbType.String){ Value = _name });
				if(IsNull(DAO.Gaming_game.Fields.Num_types_video_done))
					cmd.Parameters.Add(new SqliteParameter("@val11", DbType.String){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val11", DbType.String){ Value = _num_types_video_done });
				if(IsNull(DAO.Gaming_game.Fields.Price))
					cmd.Parameters.Add(new SqliteParameter("@val12", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val12", DbType.Single){ Value = _price });
				if(IsNull(DAO.Gaming_game.Fields.Rating))
					cmd.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val13", DbType.Int64){ Value = _rating });
				if(IsNull(DAO.Gaming_game.Fields.Retire_date))
					cmd.Parameters.Add(new SqliteParameter("@val14", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val14", DbType.Single){ Value = _retire_date });
				if(IsNull(DAO.Gaming_game.Fields.Sales))
					cmd.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val15", DbType.Int64){ Value = _sales });
				if(IsNull(DAO.Gaming_game.Fields.State))
					cmd.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val16", DbType.Int64){ Value = _state });
				if(IsNull(DAO.Gaming_game.Fields.Trending_current))
					cmd.Parameters.Add(new SqliteParameter("@val17", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val17", DbType.Single){ Value = _trending_current });
				if(IsNull(DAO.Gaming_game.Fields.Trending_date_change))
					cmd.Parameters.Add(new SqliteParameter("@val18", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val18", DbType.Single){ Value = _trending_date_change });
				if(IsNull(DAO.Gaming_game.Fields.Trending_decrease))
					cmd.Parameters.Add(new SqliteParameter("@val19", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val19", DbType.Single){ Value = _trending_decrease });
				if(IsNull(DAO.Gaming_game.Fields.Trending_grow))
					cmd.Parameters.Add(new SqliteParameter("@val20", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val20", DbType.Single){ Value = _trending_grow });
				if(IsNull(DAO.Gaming_game.Fields.Trending_start))
					cmd.Parameters.Add(new SqliteParameter("@val21", DbType.Single){ Value = DBNull.Value });
				else
					cmd.Parameters.Add(new SqliteParameter("@val21", DbType.Single){ Value = _trending_start });
				// AddWithValue infers the parameter type from the long, unlike the typed
				// parameters above.
				cmd.Parameters.AddWithValue("@val22", _oldPrimaryKeyValue);
				
				// The check runs before the try, so DAO.OutOfSyncException reaches the caller
				// unwrapped and nothing is written. The object stays dirty, and the parameters
				// already built are discarded along with the command.
				if((_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore) && !IsDataEqual())
					throw new DAO.OutOfSyncException("gaming_game: Row is out of sync with database! Changes not written to database!");
				
				// Only the execution and the flag updates are inside this try; the parameter
				// building above runs outside it.
				try {
					cmd.ExecuteNonQuery();
					
					// After a successful update, the key follows _id.
					_oldPrimaryKeyValue = _id;
					
					_isUpdate = true;
					_isDirty = false;
					
					
					// The snapshot is refreshed from a new DAO.Gaming_game built from _id. The
					// next update's check then compares against this refreshed snapshot rather
					// than the one taken at load.
					if((_concurrency != DAO.Gaming_game.ConcurrencyOptions.Ignore)) {
						_concurrencyArray = GetSerializedObject(new DAO.Gaming_game(_id));
					}
				} catch(Exception e) {
					// Same full-disk handling as the insert path. The flags are reset only after
					// ExecuteNonQuery succeeds, so after a handled full disk, Save returns with
					// _isDirty still true and can be called again.
					if(e.Message.Contains("is full"))
						SqliteDatabase.HandleDiskFullException((SqliteException) e);
					else
						throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns every row of the table as a DataTable, or null when the adapter produced no table.
	/// </summary>
	internal static DataTable GetAll() {
		return GetBySqlStatement("SELECT * FROM [gaming_game]");
	}
	
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
		// this function is for internal use only -- the sql is not sanitized, and this
		// function is not publically available
		
		int paramCount = 0;
		// Counts only string arguments. Example: with (5, "x"), the string still becomes @val1
		// even though it is the second argument.
		int parameterName = 1;
		Dictionary<string, string> paramDictionary = new Dictionary<string, string>();
		// Argument i always fills placeholder {i}, because paramCount advances for every argument,
		// string or not.
		foreach(object o in sqlParams) {
			if(o is string) {
				// sanitize the string
				sql = sql.Replace("'{" + paramCount + "}'", "@val" + parameterName);
				// The bare form covers placeholders written without quotes. Every occurrence is
				// replaced, so one argument can fill the same placeholder several times.
				sql = sql.Replace("{" + paramCount + "}", "@val" + parameterName);
				// Keys cannot collide, because parameterName grows with every string argument.
				paramDictionary.Add("@val" + parameterName, (string)o);
				parameterName++;
			} else {
				// IFormattable values are formatted with the invariant culture, so 1.5f becomes
				// 1.5 even where the current culture writes a decimal comma. A null argument
				// throws NullReferenceException at o.ToString().
				sql = sql.Replace("{" + paramCount + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
			}
			paramCount++;
		}
		
		// Static, so there is no _connectionString; it fetches the connection string from
		// Universal on each call.
		SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
		using(SqliteCommand cmd = new SqliteCommand()) {
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			
			// Only string arguments are bound here; the other values are already part of the text.
			foreach(KeyValuePair<string, string> kvp in paramDictionary)
				cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
			
			try {
				using(SqliteDataAdapter adapter = new SqliteDataAdapter()) {
					using(DataSet ds = new DataSet()) {
						adapter.SelectCommand = cmd;
						// Filling a DataSet creates a table for each result set the command
						// returns.
						adapter.Fill(ds);
						// Only the first table is returned; any further result sets are dropped.
						if(ds.Tables.Count > 0)
							return ds.Tables[0];
					}
				}
			} catch(Exception e) {
				throw new Exception("SQL: " + cmd.CommandText, e);
			}
		}
		// Reached when the command produced no result set at all.
		return null;
	}

	/// <summary>
	/// Builds the concurrency snapshot by turning every property value into bytes, in declaration
	/// order from Id to Id_company, and laying them end to end. The 11 long properties take 8 bytes
	/// each and the 9 float ones 4 each, so 124 bytes are fixed. Each string adds 4 plus its UTF-8
	/// length, and a null string adds nothing. Example: Name "Abc" and a null Num_types_video_done
	/// give 124 + 7 = 131 bytes.
	/// </summary>
	private byte[] GetSerializedObject(Gaming_game cls) {
		// This function replaces serialization

		byte[] id0Array = ObjectToByteArray(cls.Id);
		// Values come from the properties, so a derived type that overrides them changes the
		// snapshot. The null flags are not part of it.
		byte[] nameArray = ObjectToByteArray(cls.Name);
		byte[] id_genreArray = ObjectToByteArray(cls.Id_genre);
		byte[] id_platformArray = ObjectToByteArray(cls.Id_platform);
		byte[] editionArray = ObjectToByteArray(cls.Edition);
		byte[] stateArray = ObjectToByteArray(cls.State);
		byte[] anounce_dateArray = ObjectToByteArray(cls.Anounce_date);
		byte[] launch_dateArray = ObjectToByteArray(cls.Launch_date);
		byte[] retire_dateArray = ObjectToByteArray(cls.Retire_date);
		byte[] hypeArray = ObjectToByteArray(cls.Hype);
		byte[] ratingArray = ObjectToByteArray(cls.Rating);
		byte[] trending_startArray = ObjectToByteArray(cls.Trending_start);
		byte[] trending_growArray = ObjectToByteArray(cls.Trending_grow);
		byte[] trending_decreaseArray = ObjectToByteArray(cls.Trending_decrease);
		byte[] trending_date_changeArray = ObjectToByteArray(cls.Trending_date_change);
		byte[] trending_currentArray = ObjectToByteArray(cls.Trending_current);
		byte[] salesArray = ObjectToByteArray(cls.Sales);
		byte[] priceArray = ObjectToByteArray(cls.Price);
		byte[] id_savegameArray = ObjectToByteArray(cls.Id_savegame);
		byte[] num_types_video_doneArray = ObjectToByteArray(cls.Num_types_video_done);
		byte[] id_defaultArray = ObjectToByteArray(cls.Id_default);
		byte[] id_companyArray = ObjectToByteArray(cls.Id_company);

		// Allocate a new array with the right size
		byte[] newArray = new byte[id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length
		                           + salesArray.Length
		                           + priceArray.Length
		                           + id_savegameArray.Length
		                           + num_types_video_doneArray.Length
		                           + id_defaultArray.Length
		                           + id_companyArray.Length];

		// Copy the arrays into the newArray
		System.Array.Copy(id0Array, 0, newArray, 0, id0Array.Length);
		// Each copy starts where the previous ones end, so its offset is the sum of the lengths of
		// all arrays before it. Example: with the three-character name, Name starts at 8 and
		// Id_genre at 8 + 7 = 15.
		System.Array.Copy(nameArray, 0, newArray, id0Array.Length, nameArray.Length);
		System.Array.Copy(id_genreArray, 0, newArray, id0Array.Length
		                           + nameArray.Length, id_genreArray.Length);
		System.Array.Copy(id_platformArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length, id_platformArray.Length);
		System.Array.Copy(editionArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length, editionArray.Length);
		System.Array.Copy(stateArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length, stateArray.Length);
		System.Array.Copy(anounce_dateArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length, anounce_dateArray.Length);
		System.Array.Copy(launch_dateArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length, launch_dateArray.Length);
		System.Array.Copy(retire_dateArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length, retire_dateArray.Length);
		System.Array.Copy(hypeArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length, hypeArray.Length);
		System.Array.Copy(ratingArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length, ratingArray.Length);
		System.Array.Copy(trending_startArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length, trending_startArray.Length);
		System.Array.Copy(trending_growArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length, trending_growArray.Length);
		System.Array.Copy(trending_decreaseArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length, trending_decreaseArray.Length);
		System.Array.Copy(trending_date_changeArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length, trending_date_changeArray.Length);
		System.Array.Copy(trending_currentArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length, trending_currentArray.Length);
		System.Array.Copy(salesArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length, salesArray.Length);
		System.Array.Copy(priceArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length
		                           + salesArray.Length, priceArray.Length);
		System.Array.Copy(id_savegameArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length
		                           + salesArray.Length
		                           + priceArray.Length, id_savegameArray.Length);
		System.Array.Copy(num_types_video_doneArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length
		                           + salesArray.Length
		                           + priceArray.Length
		                           + id_savegameArray.Length, num_types_video_doneArray.Length);
		System.Array.Copy(id_defaultArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length
		                           + salesArray.Length
		                           + priceArray.Length
		                           + id_savegameArray.Length
		                           + num_types_video_doneArray.Length, id_defaultArray.Length);
		// The last copy ends exactly at newArray.Length, because its offset sums the first 21
		// lengths and the allocation added Id_company's length to the same sum.
		System.Array.Copy(id_companyArray, 0, newArray, id0Array.Length
		                           + nameArray.Length
		                           + id_genreArray.Length
		                           + id_platformArray.Length
		                           + editionArray.Length
		                           + stateArray.Length
		                           + anounce_dateArray.Length
		                           + launch_dateArray.Length
		                           + retire_dateArray.Length
		                           + hypeArray.Length
		                           + ratingArray.Length
		                           + trending_startArray.Length
		                           + trending_growArray.Length
		                           + trending_decreaseArray.Length
		                           + trending_date_changeArray.Length
		                           + trending_currentArray.Length
		                           + salesArray.Length
		                           + priceArray.Length
		                           + id_savegameArray.Length
		                           + num_types_video_doneArray.Length
		                           + id_defaultArray.Length, id_companyArray.Length);

		// The result is used only for byte-for-byte comparison with another snapshot from this
		// method, inside IsDataEqual.
		return newArray;
	}

	// This function determines whether or not the byte values are all the same in two objects (
	// used to determine concurrency
	protected bool IsDataEqual() {
		// Builds a new DAO.Gaming_game from the current Id, not from _oldPrimaryKeyValue, and
		// snapshots it with the same layout as _concurrencyArray.
		DAO.Gaming_game cls = new DAO.Gaming_game(Id);

		// newArray is the snapshot kept since the last load or save; oldArray is the one just
		// built from the fresh object.
		byte[] newArray = _concurrencyArray;
		byte[] oldArray = GetSerializedObject(cls);

		// Different lengths mean a string changed length, since the numeric parts have fixed
		// sizes. Example: a name of "Abc" (7 bytes) against "Abcd" (8 bytes) returns false without
		// comparing any bytes.
		if(newArray.Length != oldArray.Length)
			return false;

		// Equal lengths still need the byte loop: a changed number, or a string replaced by
		// another of the same UTF-8 length, shows up only here.
		for(int i = 0; i < newArray.Length; i++)
			if(newArray[i] != oldArray[i])
				return false;

		// Returns true only when every byte matches, and that is what lets Save go ahead with the
		// UPDATE.
		return true;
	}

	/// <summary>
	/// Converts an object into a byte array
	/// </summary>
	private byte[] ObjectToByteArray(object obj) {

		// Null becomes zero bytes, so a null string leaves no trace in the snapshot. Between two
		// snapshots it still differs from any non-null string, which adds at least the four-byte
		// prefix.
		if(obj == null) {
			return new byte[0];
		}

		// The properties are passed boxed, so a long property matches here and yields its 8 bytes
		// in BitConverter's machine byte order.
		if(obj is long)
			return BitConverter.GetBytes((long) obj);
		// Floats yield their 4 raw bytes, so the comparison is by bit pattern. For example, 0.0f
		// and -0.0f count as different.
		if(obj is float)
			return BitConverter.GetBytes((float) obj);

		// length-prefixed text so that neighbouring values cannot run together
		byte[] textBytes = Encoding.UTF8.GetBytes(obj.ToString());
		// The first 4 bytes hold the UTF-8 byte count as an int, and the text follows. Example:
		// "Abc" becomes the count 3 as four bytes, then the three text bytes, 7 bytes in all; a
		// character that takes two UTF-8 bytes counts as 2.
		byte[] result = new byte[4 + textBytes.Length];
		System.Array.Copy(BitConverter.GetBytes(textBytes.Length), 0, result, 0, 4);
		System.Array.Copy(textBytes, 0, result, 4, textBytes.Length);
		return result;
	}
	
	#endregion
}
}
