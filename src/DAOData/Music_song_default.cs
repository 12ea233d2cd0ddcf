/*
 * Maps one row of the SQLite table music_song_default onto an object and loads, inserts, updates
 * and deletes that row. A constructor either starts a blank object that Save inserts, or fills one
 * from a DataRow through Fill or by primary key through Get; a field list narrows the SELECT and
 * makes the object read-only. Public setters mark the object dirty and keep a per-field NULL flag,
 * and Save writes NULL for each flagged field, choosing INSERT or UPDATE by _isUpdate. Unless
 * concurrency is Ignore, a byte snapshot taken after each load or save lets Save refuse an UPDATE
 * once the stored row differs.
 */
namespace DAOData
{
    using System;
    using System.Data;
    using Mono.Data.Sqlite;

    using System.Collections.Generic;
    using DAO;
    using Fields = DAO.Music_song_default.Fields;
    using ConcurrencyOptions = DAO.Music_song_default.ConcurrencyOptions;



    /// <summary>
    /// Abstract, with only protected constructors, so instances come from a derived type such as
    /// DAO.Music_song_default, which Save and IsDataEqual build by key. Each instance holds one
    /// row's values plus the state that decides what Save does: _isDirty (anything to write),
    /// _isUpdate (INSERT or UPDATE), _isReadOnly (partial load) and the NULL flags.
    /// </summary>
    [System.Serializable]
	public abstract class Music_song_default
	{
		/// <summary>
		/// Row key. It is left out of the INSERT column list, so the database picks it and Save
		/// copies the returned rowid here; on a blank object it stays 0 until then.
		/// </summary>
		private long _id;
		/// <summary>
		/// _name and _core_data are the only reference-typed columns. A null here goes with a set
		/// NULL flag through the setters, but Save reads the flag, not the null, to decide what to
		/// bind.
		/// </summary>
		private string _name;
		private long _id_genre;
		private long _id_company_discografica;
		private long _id_company_artist;
		private long _rating;
		private float _duration;
		private float _price;
		private long _royalties_level;
		private long _composed;
		private float _trending_start;
		private float _trending_grow;
		private float _trending_decrease;
		private float _trending_date_change;
		private float _trending_current;
		private float _hype;
		private float _launch_date;
		private string _core_data;
		/// <summary>
		/// Set by every setter and by SetNull; cleared after Get, after the DataRow constructors'
		/// Fill, after Delete and after a successful Save. While it is false Save returns at once,
		/// so an unchanged object never touches the database.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Copied once from ConnectionString in each constructor and passed to
		/// DAO.SingletonConnection.getConnection by Get, Delete and Save.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// false sends Save down the INSERT path and true down the UPDATE path. Blank constructors
		/// start false, key and DataRow constructors start true, a successful INSERT sets it true
		/// and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded. Save then throws unless forceSave is passed,
		/// because the unloaded columns would be written as NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Length-prefixed byte image of all 18 properties from GetSerializedObject. It is written
		/// only when _concurrency is not Ignore: after Fill, after Get and after each successful
		/// Save. IsDataEqual compares a fresh copy of the row against it.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction. Ignore skips every snapshot and the comparison before an UPDATE;
		/// any other value turns both on.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		/// <summary>
		/// Placed inside brackets in the SELECT, DELETE, INSERT and UPDATE text, and used in
		/// exception messages.
		/// </summary>
		protected const string LayerGenTableName = "music_song_default";
		protected const string LayerGenTableNameDelimited = "[music_song_default]";
		private const string LayerGenFieldNames = "[composed],[core_data],[duration],[hype],[id_company_artist],[id_company_discografica],[id_genre],[launch_date],[name],[price],[rating],[royalties_level],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17";
		/// <summary>
		/// Key column name, written bare in the WHERE clauses of Get and the UPDATE, bracketed in
		/// Delete, and read back by name in the reader loop of Get.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// true means the field counts as NULL. Save then writes NULL instead of the member value.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill uses it to look up DataRow columns and
		/// Get uses it to build a narrowed column list; the reader loop of Get names its columns
		/// with literals instead, so a renamed column has to change in both places.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Field initializers run before any constructor body, so this already holds the result of
		/// Universal.GetConnectionString when each constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Initialize a new instance of the Music_song_default object.
		/// </summary>
		protected Music_song_default()
		{
			// Blank object without concurrency checks: nothing is snapshotted, and the first Save
			// after any field is set performs an INSERT.
			_concurrency  = ConcurrencyOptions.Ignore;
			_isUpdate     = false;
			_isDirty      = false;
			_isReadOnly   = false;
			_connectionString = ConnectionString;

			// Every field starts flagged NULL. On a blank object, fields never assigned are
			// therefore inserted as NULL rather than 0 or an empty string; each setter clears its
			// own flag.
			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			// Fields.Id maps to LayerGenPrimaryKey; every other field maps to its lower-case
			// column name.
			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			// _id is still 0 here, so a blank object records 0 as its old key; the INSERT path
			// replaces it with the new rowid before any UPDATE can use it.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize the Music_song_default object from a database query by its primary key.
		/// </summary>
		/// <param name="id">[long] </param>
		protected Music_song_default(long id)
		{
			_concurrency  = ConcurrencyOptions.Ignore;
			// Set before Get so that, once loaded, Save updates this row instead of inserting a
			// copy.
			_isUpdate     = true;
			_isDirty      = false;
			_isReadOnly   = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			// Loads every column. If no row has this key, Get throws an Exception whose
			// InnerException is a RowNotFoundException, and construction fails.
			Get(id);
			// Recorded after Get so the UPDATE's WHERE clause targets the key just loaded.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize the Music_song_default object from a database query by its primary key.
		/// </summary>
		/// <param name="fields">List of fields to return in the query (only loads those fields, sets the rest to null and makes the object ReadOnly)</param>
		/// <param name="id">[long] </param>
		protected Music_song_default(long id, List<Fields> fields)
		{
			_concurrency  = ConcurrencyOptions.Ignore;
			_isUpdate     = true;
			_isDirty      = false;
			// A null or empty list makes Get select every column, so only a non-empty list marks
			// the object read-only. For example, a list holding just Fields.Price loads id and
			// price, and Save(false) then throws.
			_isReadOnly   = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			// Get flags each column left out of the list as NULL; the matching members keep their
			// construction defaults, 0 or null.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize the Music_song_default object from an existing row of data.
		/// </summary>
		protected Music_song_default(DataRow dr)
		{
			_concurrency  = ConcurrencyOptions.Ignore;
			// A DataRow is taken as an existing row, so Save will UPDATE by the id the row
			// carries.
			_isUpdate     = true;
			_isReadOnly   = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			// Fill goes through the public setters, which set _isDirty, and any column missing
			// from the row's table sets _isReadOnly.
			Fill(dr);
			// Reset after Fill because the setters Fill calls mark the object dirty; without it a
			// freshly filled object would be written back on its first Save.
			_isDirty      = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize a new instance of the Music_song_default object.	With concurrency checking turned on or off.
		/// </summary>
		/// <param name=concurrency>How concurrency should be handled. If you would like this object to act like previous versions, use "ConcurrencyOptions.Ignore"</param>
		protected Music_song_default(ConcurrencyOptions concurrency)
		{
			// A blank object takes no snapshot here. With a concurrency option other than Ignore,
			// the first snapshot is taken after the INSERT succeeds, so the first UPDATE already
			// has one to compare with.
			_concurrency  = concurrency;
			_isUpdate     = false;
			_isDirty      = false;
			_isReadOnly   = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize the Music_song_default object from a database query by its primary key, with concurrency checking turned on or off.
		/// </summary>
		/// <param name=concurrency>How concurrency should be handled. If you would like this object to act like previous versions, use "ConcurrencyOptions.Ignore"</param>
		/// <param name="id">[long] </param>
		protected Music_song_default(long id, ConcurrencyOptions concurrency)
		{
			// Same as the key constructor, except that Get snapshots the loaded values when the
			// mode is not Ignore.
			_concurrency  = concurrency;
			_isUpdate     = true;
			_isDirty      = false;
			_isReadOnly   = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			// The snapshot Get takes here is what the first UPDATE compares against.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize the Music_song_default object from a database query by its primary key, with concurrency checking turned on or off.
		/// </summary>
		/// <param name="fields">List of fields to return in the query (only loads those fields, sets the rest to null and makes the object ReadOnly)</param>
		/// <param name="concurrency">How concurrency should be handled. If you would like this object to act like previous versions, use "ConcurrencyOptions.Ignore"</param>
		/// <param name="id">[long] </param>
		protected Music_song_default(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency  = concurrency;
			_isUpdate     = true;
			_isDirty      = false;
			// Read-only only for a non-empty list, as in the constructor without a concurrency
			// mode.
			_isReadOnly   = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			// With concurrency on, Get snapshots the partly loaded object, so the unloaded fields
			// appear in the snapshot as 0 or empty strings.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Initialize the Music_song_default object from an existing row of data, with concurrency checking turned on or off.
		/// </summary>
		/// <param name=concurrency>How concurrency should be handled. If you would like this object to act like previous versions, use "ConcurrencyOptions.Ignore"</param>
		protected Music_song_default(DataRow dr, ConcurrencyOptions concurrency)
		{
			// Same as the DataRow constructor with the given mode; Fill snapshots the filled
			// values unless the mode is Ignore.
			_concurrency  = concurrency;
			_isUpdate     = true;
			_isReadOnly   = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>()
			{
				 {Fields.Id, true}
				,{Fields.Name, true}
				,{Fields.Id_genre, true}
				,{Fields.Id_company_discografica, true}
				,{Fields.Id_company_artist, true}
				,{Fields.Rating, true}
				,{Fields.Duration, true}
				,{Fields.Price, true}
				,{Fields.Royalties_level, true}
				,{Fields.Composed, true}
				,{Fields.Trending_start, true}
				,{Fields.Trending_grow, true}
				,{Fields.Trending_decrease, true}
				,{Fields.Trending_date_change, true}
				,{Fields.Trending_current, true}
				,{Fields.Hype, true}
				,{Fields.Launch_date, true}
				,{Fields.Core_data, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>()
			{
				 {Fields.Id, LayerGenPrimaryKey}
				,{Fields.Name, "name"}
				,{Fields.Id_genre, "id_genre"}
				,{Fields.Id_company_discografica, "id_company_discografica"}
				,{Fields.Id_company_artist, "id_company_artist"}
				,{Fields.Rating, "rating"}
				,{Fields.Duration, "duration"}
				,{Fields.Price, "price"}
				,{Fields.Royalties_level, "royalties_level"}
				,{Fields.Composed, "composed"}
				,{Fields.Trending_start, "trending_start"}
				,{Fields.Trending_grow, "trending_grow"}
				,{Fields.Trending_decrease, "trending_decrease"}
				,{Fields.Trending_date_change, "trending_date_change"}
				,{Fields.Trending_current, "trending_current"}
				,{Fields.Hype, "hype"}
				,{Fields.Launch_date, "launch_date"}
				,{Fields.Core_data, "core_data"}
			};

			Fill(dr);
			_isDirty      = false;
			_oldPrimaryKeyValue = _id;
		}

		#region Public Properties

		/// <summary>
		/// * Primary Key * 
		/// Database Type: long
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			// Protected, so only derived code can change the key. It marks the object dirty but
			// leaves the NULL flag for Fields.Id alone, which is why Fill and Get clear that flag
			// themselves.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Database Type:nvarchar
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				_isDirty = true;
				// A null value sets the NULL flag, so Save writes NULL; any other value, an empty
				// string included, clears it.
				if ( value == null )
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
		/// Database Type: long
		/// </summary>
		public virtual long Id_genre
		{
			get { return _id_genre; }
			set
			{
				// Value-type setters always clear the NULL mark, because a long or float cannot
				// carry null. Use SetNull to store NULL instead.
				_id_genre = value;
				_isDirty = true;
				UnsetNull(Fields.Id_genre);
			}
		}

		/// <summary>
		/// Database Type: long
		/// </summary>
		public virtual long Id_company_discografica
		{
			get { return _id_company_discografica; }
			set
			{
				_id_company_discografica = value;
				_isDirty = true;
				UnsetNull(Fields.Id_company_discografica);
			}
		}

		/// <summary>
		/// Database Type: long
		/// </summary>
		public virtual long Id_company_artist
		{
			get { return _id_company_artist; }
			set
			{
				_id_company_artist = value;
				_isDirty = true;
				UnsetNull(Fields.Id_company_artist);
			}
		}

		/// <summary>
		/// Database Type: long
		/// </summary>
		public virtual long Rating
		{
			get { return _rating; }
			set
			{
				_rating = value;
				_isDirty = true;
				UnsetNull(Fields.Rating);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Duration
		{
			get { return _duration; }
			set
			{
				_duration = value;
				_isDirty = true;
				UnsetNull(Fields.Duration);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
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
		/// Database Type: long
		/// </summary>
		public virtual long Royalties_level
		{
			get { return _royalties_level; }
			set
			{
				_royalties_level = value;
				_isDirty = true;
				UnsetNull(Fields.Royalties_level);
			}
		}

		/// <summary>
		/// Database Type: long
		/// </summary>
		public virtual long Composed
		{
			get { return _composed; }
			set
			{
				_composed = value;
				_isDirty = true;
				UnsetNull(Fields.Composed);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Trending_start
		{
			get { return _trending_start; }
			set
			{
				_trending_start = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_start);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Trending_grow
		{
			get { return _trending_grow; }
			set
			{
				_trending_grow = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_grow);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Trending_decrease
		{
			get { return _trending_decrease; }
			set
			{
				_trending_decrease = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_decrease);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Trending_date_change
		{
			get { return _trending_date_change; }
			set
			{
				_trending_date_change = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_date_change);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Trending_current
		{
			get { return _trending_current; }
			set
			{
				_trending_current = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_current);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Hype
		{
			get { return _hype; }
			set
			{
				_hype = value;
				_isDirty = true;
				UnsetNull(Fields.Hype);
			}
		}

		/// <summary>
		/// Database Type: float
		/// </summary>
		public virtual float Launch_date
		{
			get { return _launch_date; }
			set
			{
				// Held as a float like the other non-integer columns; Fill and Get convert the
				// stored value with Convert.ToSingle.
				_launch_date = value;
				_isDirty = true;
				UnsetNull(Fields.Launch_date);
			}
		}

		/// <summary>
		/// Database Type:nvarchar
		/// </summary>
		public virtual string Core_data
		{
			get { return _core_data; }
			set
			{
				_core_data = value;
				_isDirty = true;
				// Same rule as Name: null is stored as NULL, while an empty string is stored as an
				// empty string.
				if ( value == null )
				{
					SetNull(Fields.Core_data);
				}
				else
				{
					UnsetNull(Fields.Core_data);
				}
			}
		}

		#endregion

		/// <summary>
		/// Fill Object from a DataRow
		/// </summary>
		/// <param name="dr">[DataRow]</param>
		protected void Fill(DataRow dr)
		{
			// Each column follows one pattern. If the row's table has the column, DBNull sets the
			// NULL flag and any other value goes through the property setter; if the table lacks
			// it, the object becomes read-only and the field is flagged NULL.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					// The member keeps its current value; only the flag changes, and SetNull marks
					// the object dirty.
					SetNull(Fields.Id);
				}
				else
				{
					// An unboxing cast: the cell must hold a boxed Int64. A cell of another
					// numeric type, such as an Int32, throws InvalidCastException, unlike the
					// float columns below, which go through Convert.ToSingle.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A table without this column means a partial load, so Save(false) will throw
				// instead of writing the unloaded columns.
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
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if (HasField(_internalNameDictionary[Fields.Id_genre], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_genre]] == DBNull.Value)
				{
					SetNull(Fields.Id_genre);
				}
				else
				{
					Id_genre = (long)dr[_internalNameDictionary[Fields.Id_genre]];
					UnsetNull(Fields.Id_genre);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_genre);
			}
			if (HasField(_internalNameDictionary[Fields.Id_company_discografica], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_company_discografica]] == DBNull.Value)
				{
					SetNull(Fields.Id_company_discografica);
				}
				else
				{
					Id_company_discografica = (long)dr[_internalNameDictionary[Fields.Id_company_discografica]];
					UnsetNull(Fields.Id_company_discografica);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_company_discografica);
			}
			if (HasField(_internalNameDictionary[Fields.Id_company_artist], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_company_artist]] == DBNull.Value)
				{
					SetNull(Fields.Id_company_artist);
				}
				else
				{
					Id_company_artist = (long)dr[_internalNameDictionary[Fields.Id_company_artist]];
					UnsetNull(Fields.Id_company_artist);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_company_artist);
			}
			if (HasField(_internalNameDictionary[Fields.Rating], dr))
			{
				if (dr[_internalNameDictionary[Fields.Rating]] == DBNull.Value)
				{
					SetNull(Fields.Rating);
				}
				else
				{
					Rating = (long)dr[_internalNameDictionary[Fields.Rating]];
					UnsetNull(Fields.Rating);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rating);
			}
			if (HasField(_internalNameDictionary[Fields.Duration], dr))
			{
				if (dr[_internalNameDictionary[Fields.Duration]] == DBNull.Value)
				{
					SetNull(Fields.Duration);
				}
				else
				{
					// Convert.ToSingle accepts any convertible numeric cell; a double 3.5, for
					// example, becomes 3.5f, narrowed to float precision.
					Duration = Convert.ToSingle(dr[_internalNameDictionary[Fields.Duration]]);
					UnsetNull(Fields.Duration);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Duration);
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
			if (HasField(_internalNameDictionary[Fields.Royalties_level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Royalties_level]] == DBNull.Value)
				{
					SetNull(Fields.Royalties_level);
				}
				else
				{
					Royalties_level = (long)dr[_internalNameDictionary[Fields.Royalties_level]];
					UnsetNull(Fields.Royalties_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Royalties_level);
			}
			if (HasField(_internalNameDictionary[Fields.Composed], dr))
			{
				if (dr[_internalNameDictionary[Fields.Composed]] == DBNull.Value)
				{
					SetNull(Fields.Composed);
				}
				else
				{
					Composed = (long)dr[_internalNameDictionary[Fields.Composed]];
					UnsetNull(Fields.Composed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Composed);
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
			if (HasField(_internalNameDictionary[Fields.Core_data], dr))
			{
				if (dr[_internalNameDictionary[Fields.Core_data]] == DBNull.Value)
				{
					SetNull(Fields.Core_data);
				}
				else
				{
					Core_data = (string)dr[_internalNameDictionary[Fields.Core_data]];
					UnsetNull(Fields.Core_data);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Core_data);
			}

			// Snapshot of the freshly filled values for the concurrency check of a later UPDATE.
			// _isDirty is not part of it, so the DataRow constructors can reset that flag
			// afterwards without touching the snapshot.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// This is used for determining column existence in the Get method below.
		/// </summary>
		/// <param name="fieldName">[string]field name</param>
		/// <param name="reader">[SqliteDataReader]</param>
		/// <returns><c>true</c> if the field exists, otherwise <c>false</c></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan of the reader's columns, run once per column per row by Get. The ==
			// comparison is an exact, case-sensitive match.
			for (int i=0; i<reader.FieldCount; i++)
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
			// DataRow overload used by Fill; it asks the row's owning table whether the column
			// exists.
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Initialize the Object from a SqliteDataReader.
		/// </summary>
		/// <param name="fields">List of fields to return in the query (only loads those fields, sets the rest to null and makes the object ReadOnly)</param>
		protected void Get(long id, List<Fields> fields)
		{
			// The key column is always selected, because the reader loop below reads id without
			// checking for it.
			string columns = "[id],";
			// No list, or an empty one, selects every column with *.
			if (fields == null || fields.Count == 0)
			{
				columns = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					columns += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the trailing comma the loop leaves. Example: fields {Name, Price} give
				// [id],[name],[price].
				columns = columns.TrimEnd(',');
			}


			// The key is a long written into the text as digits, as in WHERE id=42; the column
			// names come only from _internalNameDictionary.
			string sqlCommand = "SELECT " + columns + " FROM [" + LayerGenTableName + "] WHERE " + LayerGenPrimaryKey + "=" + id;

			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command and reader are.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				cmd.Connection = conn;
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// An empty result means no row has this key.
						if ( !dr.HasRows )
						{
							// Thrown inside the try, so the catch below wraps it: callers receive
							// an Exception whose message starts with SQL: and whose InnerException
							// is this RowNotFoundException.
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id); 
						}
						else
						{
							// Every returned row is read in turn, so if several matched, the last
							// row's values remain.
							while (dr.Read())
							{
								// Read without a DBNull check, and its flag is cleared by hand
								// because the Id setter does not touch flags.
								Id = (long)dr[LayerGenPrimaryKey];
								UnsetNull(Fields.Id); 
								// A column missing from a narrowed SELECT and a stored NULL both
								// land in the else branch, so IsNull cannot tell them apart; only
								// _isReadOnly, set by the constructor, records that the load was
								// partial.
								if (HasField("name", dr) && !dr.IsDBNull(dr.GetOrdinal("name")))
								{
									Name = (string)dr["name"];			
									UnsetNull(Fields.Name); 
								}
								else
								{
									SetNull(Fields.Name); 
								}
								if (HasField("id_genre", dr) && !dr.IsDBNull(dr.GetOrdinal("id_genre")))
								{
									Id_genre = (long)dr["id_genre"];			
									UnsetNull(Fields.Id_genre); 
								}
								else
								{
									SetNull(Fields.Id_genre); 
								}
								if (HasField("id_company_discografica", dr) && !dr.IsDBNull(dr.GetOrdinal("id_company_discografica")))
								{
									Id_company_discografica = (long)dr["id_company_discografica"];			
									UnsetNull(Fields.Id_company_discografica); 
								}
								else
								{
									SetNull(Fields.Id_company_discografica); 
								}
								if (HasField("id_company_artist", dr) && !dr.IsDBNull(dr.GetOrdinal("id_company_artist")))
								{
									Id_company_artist = (long)dr["id_company_artist"];			
									UnsetNull(Fields.Id_company_artist); 
								}
								else
								{
									SetNull(Fields.Id_company_artist); 
								}
								if (HasField("rating", dr) && !dr.IsDBNull(dr.GetOrdinal("rating")))
								{
									Rating = (long)dr["rating"];			
									UnsetNull(Fields.Rating); 
								}
								else
								{
									SetNull(Fields.Rating); 
								}
								if (HasField("duration", dr) && !dr.IsDBNull(dr.GetOrdinal("duration")))
								{
									// As in Fill, float columns go through Convert.ToSingle while
									// long columns use an unboxing cast.
									Duration = Convert.ToSingle(dr["duration"]);			
									UnsetNull(Fields.Duration); 
								}
								else
								{
									SetNull(Fields.Duration); 
								}
								if (HasField("price", dr) && !dr.IsDBNull(dr.GetOrdinal("price")))
								{
									Price = Convert.ToSingle(dr["price"]);			
									UnsetNull(Fields.Price); 
								}
								else
								{
									SetNull(Fields.Price); 
								}
								if (HasField("royalties_level", dr) && !dr.IsDBNull(dr.GetOrdinal("royalties_level")))
								{
									Royalties_level = (long)dr["royalties_level"];			
									UnsetNull(Fields.Royalties_level); 
								}
								else
								{
									SetNull(Fields.Royalties_level); 
								}
								if (HasField("composed", dr) && !dr.IsDBNull(dr.GetOrdinal("composed")))
								{
									Composed = (long)dr["composed"];			
									UnsetNull(Fields.Composed); 
								}
								else
								{
									SetNull(Fields.Composed); 
								}
								if (HasField("trending_start", dr) && !dr.IsDBNull(dr.GetOrdinal("trending_start")))
								{
									Trending_start = Convert.ToSingle(dr["trending_start"]);			
									UnsetNull(Fields.Trending_start); 
								}
								else
								{
									SetNull(Fields.Trending_start); 
								}
								if (HasField("trending_grow", dr) && !dr.IsDBNull(dr.GetOrdinal("trending_grow")))
								{
									Trending_grow = Convert.ToSingle(dr["trending_grow"]);			
									UnsetNull(Fields.Trending_grow); 
								}
								else
								{
									SetNull(Fields.Trending_grow); 
								}
								if (HasField("trending_decrease", dr) && !dr.IsDBNull(dr.GetOrdinal("trending_decrease")))
								{
									Trending_decrease = Convert.ToSingle(dr["trending_decrease"]);			
									UnsetNull(Fields.Trending_decrease); 
								}
								else
								{
									SetNull(Fields.Trending_decrease); 
								}
								if (HasField("trending_date_change", dr) && !dr.IsDBNull(dr.GetOrdinal("trending_date_change")))
								{
									Trending_date_change = Convert.ToSingle(dr["trending_date_change"]);			
									UnsetNull(Fields.Trending_date_change); 
								}
								else
								{
									SetNull(Fields.Trending_date_change); 
								}
								if (HasField("trending_current", dr) && !dr.IsDBNull(dr.GetOrdinal("trending_current")))
								{
									Trending_current = Convert.ToSingle(dr["trending_current"]);			
									UnsetNull(Fields.Trending_current); 
								}
								else
								{
									SetNull(Fields.Trending_current); 
								}
								if (HasField("hype", dr) && !dr.IsDBNull(dr.GetOrdinal("hype")))
								{
									Hype = Convert.ToSingle(dr["hype"]);			
									UnsetNull(Fields.Hype); 
								}
								else
								{
									SetNull(Fields.Hype); 
								}
								if (HasField("launch_date", dr) && !dr.IsDBNull(dr.GetOrdinal("launch_date")))
								{
									Launch_date = Convert.ToSingle(dr["launch_date"]);			
									UnsetNull(Fields.Launch_date); 
								}
								else
								{
									SetNull(Fields.Launch_date); 
								}
								if (HasField("core_data", dr) && !dr.IsDBNull(dr.GetOrdinal("core_data")))
								{
									Core_data = (string)dr["core_data"];			
									UnsetNull(Fields.Core_data); 
								}
								else
								{
									SetNull(Fields.Core_data); 
								}
							}
						}

						// Cleared after the loop because the setters and SetNull calls above all
						// marked the object dirty, while a just-loaded object has nothing to save.
						_isDirty = false;

						// Snapshot of this object as just loaded, for IsDataEqual to compare with
						// a fresh load later.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception exc)
				{
					// Every failure in the query, the RowNotFoundException above included, is
					// rethrown with the SQL text in the message and the original exception as
					// InnerException.
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}

		/// <summary>
		/// Initialize the Object from a SqliteDataReader.
		/// </summary>
		private void Get(long id)
		{
			// Full load: null selects every column.
			Get(id, null);
		}

		/// <summary>
		/// Clears the flag without marking the object dirty; callers that change data set _isDirty
		/// themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the field as NULL; Save() writes NULL for it
		/// </summary>
		/// <param name="field">[Fields]The enum named "Fields" in this class</param>
		public void SetNull(Fields field)
		{
			// Marking the object dirty lets a change that only sets NULL reach the database;
			// otherwise Save would return early.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Returns "true" if field is set to NULL, otherwise "false" (either by setting it to NULL or loading a DataSet with a NULL value in it)
		/// </summary>
		/// <param name="field">[Fields]The enum named "Fields" in this class</param>
		public bool IsNull(Fields field)
		{
			// Indexer lookup; every constructor adds all 18 Fields keys, so any of them can be
			// queried.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every field except Id as NULL but leaves the member values in place, so the
		/// getters still return the old values while Save writes NULL for each field that is not
		/// set again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Id_genre] = true;
			_nullDictionary[Fields.Id_company_discografica] = true;
			_nullDictionary[Fields.Id_company_artist] = true;
			_nullDictionary[Fields.Rating] = true;
			_nullDictionary[Fields.Duration] = true;
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Royalties_level] = true;
			_nullDictionary[Fields.Composed] = true;
			_nullDictionary[Fields.Trending_start] = true;
			_nullDictionary[Fields.Trending_grow] = true;
			_nullDictionary[Fields.Trending_decrease] = true;
			_nullDictionary[Fields.Trending_date_change] = true;
			_nullDictionary[Fields.Trending_current] = true;
			_nullDictionary[Fields.Hype] = true;
			_nullDictionary[Fields.Launch_date] = true;
			_nullDictionary[Fields.Core_data] = true;

			// Keeps the old key in line with _id, which this method does not change.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes row from the DataBase.
		/// </summary>
		/// <remarks>
		/// Preforms a delete from the database, if the object has been instantiated from 
		/// the database the row will be removed.  The data in the instance will not be 
		/// removed, all settable fields will be set to null.
		/// </remarks>
		public void Delete()
		{
			// Matches on the current _id, while the UPDATE matches on _oldPrimaryKeyValue. The key
			// is a long written into the text as digits.
			string sqlCommand = "DELETE FROM [" + LayerGenTableName + "] WHERE [" + LayerGenPrimaryKey + "]=" + _id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;

				try
				{
					// If this throws, the catch rethrows with the SQL text and the reset below is
					// skipped, so the object keeps its state.
					cmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
			// After deletion, the next Save inserts a new row, because _isUpdate becomes false.
			// Any field set again first is written, and the rest are written as NULL.
			ResetToDefault();
			_isDirty = false;
			// Both cleared together: the object is clean and unsaved, so nothing is written until
			// a setter marks it dirty, and Save then inserts.
			_isUpdate = false;
		}

		/// <summary>
		/// Save updates to database if data has been changed.
		/// </summary>
		public void Save()
		{
			// Same as Save(false): a partly loaded object throws ReadOnlyException instead of
			// being saved.
			Save(false);
		}

		/// <summary>
		/// Save updates to database if data has been changed.
		/// </summary>
		/// <remarks>
		/// By passing "true" into this method, the DAO will preform an UPDATE even if the data was
		/// loaded in a read-only state.  This is useful when you want to update a single row
		/// and you know what it's primary key is without going to the database first, querying
		/// for it and getting a fully loaded object.
		/// </remarks>
		public void Save(bool forceSave)
		{
			// Nothing changed since the last load or save, so no SQL runs, even for a blank
			// object.
			if ( !_isDirty )
				return;

			// Checked before either branch, so a read-only object is refused on the INSERT path as
			// well.
			if ( _isReadOnly && !forceSave )
				throw new DAO.ReadOnlyException("music_song_default is in a read-only state because only partial fields have been loaded!");

			if ( !_isUpdate )
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The INSERT and the last_insert_rowid query run as one command, so
						// ExecuteScalar returns the rowid SQLite assigned to this insert on this
						// connection. The id column is not in the list, so any value already in
						// _id is not written.
						cmd.CommandText = "INSERT INTO [" + LayerGenTableName + "] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + ");" +
							" SELECT last_insert_rowid();";
							// Each parameter binds DBNull when its field is NULL, so the INSERT
							// stores a DB null for it.
							cmd.Parameters.Add(IsNull(Fields.Composed)      ? new SqliteParameter("@val1", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64)    {Value = _composed});
							cmd.Parameters.Add(IsNull(Fields.Core_data)      ? new SqliteParameter("@val2", System.Data.DbType.String)   {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.String)   {Value = _core_data});
							cmd.Parameters.Add(IsNull(Fields.Duration)      ? new SqliteParameter("@val3", System.Data.DbType.Single)   {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Single)   {Value = _duration});
							cmd.Parameters.Add(IsNull(Fields.Hype)      ? new SqliteParameter("@val4", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Single)    {Value = _hype});
							cmd.Parameters.Add(IsNull(Fields.Id_company_artist)      ? new SqliteParameter("@val5", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64)    {Value = _id_company_artist});
							cmd.Parameters.Add(IsNull(Fields.Id_company_discografica)      ? new SqliteParameter("@val6", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64)    {Value = _id_company_discografica});
							cmd.Parameters.Add(IsNull(Fields.Id_genre)      ? new SqliteParameter("@val7", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64)    {Value = _id_genre});
							cmd.Parameters.Add(IsNull(Fields.Launch_date)      ? new SqliteParameter("@val8", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Single)    {Value = _launch_date});
							cmd.Parameters.Add(IsNull(Fields.Name)      ? new SqliteParameter("@val9", System.Data.DbType.String)     {Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.String)     {Value = _name});
							cmd.Parameters.Add(IsNull(Fields.Price)      ? new SqliteParameter("@val10", System.Data.DbType.Single)   {Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Single)   {Value = _price});
							cmd.Parameters.Add(IsNull(Fields.Rating)      ? new SqliteParameter("@val11", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64)    {Value = _rating});
							cmd.Parameters.Add(IsNull(Fields.Royalties_level)      ? new SqliteParameter("@val12", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64)    {Value = _royalties_level});
							cmd.Parameters.Add(IsNull(Fields.Trending_current)      ? new SqliteParameter("@val13", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Single)    {Value = _trending_current});
							cmd.Parameters.Add(IsNull(Fields.Trending_date_change)      ? new SqliteParameter("@val14", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Single)    {Value = _trending_date_change});
							cmd.Parameters.Add(IsNull(Fields.Trending_decrease)      ? new SqliteParameter("@val15", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.Single)    {Value = _trending_decrease});
							cmd.Parameters.Add(IsNull(Fields.Trending_grow)      ? new SqliteParameter("@val16", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val16", System.Data.DbType.Single)    {Value = _trending_grow});
							cmd.Parameters.Add(IsNull(Fields.Trending_start)      ? new SqliteParameter("@val17", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val17", System.Data.DbType.Single)    {Value = _trending_start});

						object obj = cmd.ExecuteScalar();
						// The unboxing cast requires the scalar to be a boxed long.
						_id = (long)obj;
						_oldPrimaryKeyValue = _id;
						// From now on Save updates this row, and the key just assigned is the one
						// the UPDATE matches.
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from a new DAO.Music_song_default built with the
							// new key, not from this object's own values.
							_concurrencyArray = GetSerializedObject(new DAO.Music_song_default(_id));
						}
					}
					catch (Exception exc)
					{

						// The disk-full case is recognised by its message text and passed to the
						// shared handler instead of being rethrown.
						if ( exc.Message.Contains("is full") )
						{
							// ExecuteScalar threw, so the lines setting _id, _isUpdate and
							// _isDirty were skipped; the object stays an unsaved, dirty insert and
							// a later Save tries the INSERT again.
							SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)exc);
						}
						else
						{
							// Other failures are wrapped with the INSERT text, which holds the
							// @val placeholders but not the bound values.
							throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
				}
			}
			else
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Writes all 17 non-key columns on each save, whichever ones changed, with
					// each flagged field bound as DBNull. The key column is not in the SET list.
					cmd.CommandText = "UPDATE [" + LayerGenTableName + "] SET [composed]=@val1,[core_data]=@val2,[duration]=@val3,[hype]=@val4," +
						"[id_company_artist]=@val5,[id_company_discografica]=@val6,[id_genre]=@val7,[launch_date]=@val8,[name]=@val9,[price]=@val10,[rating]=@val11,[royalties_level]=@val12,[trending_current]=@val13,[trending_date_change]=@val14,[trending_decrease]=@val15,[trending_grow]=@val16,[trending_start]=@val17 WHERE " + LayerGenPrimaryKey + "=@val18";
							cmd.Parameters.Add(IsNull(Fields.Composed)      ? new SqliteParameter("@val1", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64)    {Value = _composed});
							cmd.Parameters.Add(IsNull(Fields.Core_data)      ? new SqliteParameter("@val2", System.Data.DbType.String)   {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.String)   {Value = _core_data});
							cmd.Parameters.Add(IsNull(Fields.Duration)      ? new SqliteParameter("@val3", System.Data.DbType.Single)   {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Single)   {Value = _duration});
							cmd.Parameters.Add(IsNull(Fields.Hype)      ? new SqliteParameter("@val4", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Single)    {Value = _hype});
							cmd.Parameters.Add(IsNull(Fields.Id_company_artist)      ? new SqliteParameter("@val5", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64)    {Value = _id_company_artist});
							cmd.Parameters.Add(IsNull(Fields.Id_company_discografica)      ? new SqliteParameter("@val6", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64)    {Value = _id_company_discografica});
							cmd.Parameters.Add(IsNull(Fields.Id_genre)      ? new SqliteParameter("@val7", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64)    {Value = _id_genre});
							cmd.Parameters.Add(IsNull(Fields.Launch_date)      ? new SqliteParameter("@val8", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Single)    {Value = _launch_date});
							cmd.Parameters.Add(IsNull(Fields.Name)      ? new SqliteParameter("@val9", System.Data.DbType.String)     {Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.String)     {Value = _name});
							cmd.Parameters.Add(IsNull(Fields.Price)      ? new SqliteParameter("@val10", System.Data.DbType.Single)   {Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Single)   {Value = _price});
							cmd.Parameters.Add(IsNull(Fields.Rating)      ? new SqliteParameter("@val11", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64)    {Value = _rating});
							cmd.Parameters.Add(IsNull(Fields.Royalties_level)      ? new SqliteParameter("@val12", System.Data.DbType.Int64)    {Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64)    {Value = _royalties_level});
							cmd.Parameters.Add(IsNull(Fields.Trending_current)      ? new SqliteParameter("@val13", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Single)    {Value = _trending_current});
							cmd.Parameters.Add(IsNull(Fields.Trending_date_change)      ? new SqliteParameter("@val14", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Single)    {Value = _trending_date_change});
							cmd.Parameters.Add(IsNull(Fields.Trending_decrease)      ? new SqliteParameter("@val15", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.Single)    {Value = _trending_decrease});
							cmd.Parameters.Add(IsNull(Fields.Trending_grow)      ? new SqliteParameter("@val16", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val16", System.Data.DbType.Single)    {Value = _trending_grow});
							cmd.Parameters.Add(IsNull(Fields.Trending_start)      ? new SqliteParameter("@val17", System.Data.DbType.Single)    {Value = DBNull.Value} : new SqliteParameter("@val17", System.Data.DbType.Single)    {Value = _trending_start});
							
						// The row is found by the key recorded at load or last save, not by the
						// current Id.
						cmd.Parameters.AddWithValue("@val18", _oldPrimaryKeyValue);


						// Runs before the write and outside the try below, so an
						// OutOfSyncException reaches the caller unwrapped, nothing is written and
						// the object stays dirty. _concurrencyArray exists here, because every
						// path that makes _isUpdate true with concurrency on has taken a snapshot.
						if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						{
							throw new OutOfSyncException("music_song_default: Row is out of sync with database! Changes not written to database!");
						}

						try
						{
							cmd.ExecuteNonQuery();
							// The current key becomes the one the next UPDATE matches.
							_oldPrimaryKeyValue = _id;
							_isUpdate = true;
							_isDirty = false;
			
							if (_concurrency != ConcurrencyOptions.Ignore)
							{
								// The snapshot is refreshed so the next concurrency check compares
								// against the row as stored.
								_concurrencyArray = GetSerializedObject(new DAO.Music_song_default(_id));
							}
						}
						catch (Exception exc)
						{
							// Same disk-full handling as the INSERT path; the object stays dirty
							// because the assignments after ExecuteNonQuery were skipped.
							if ( exc.Message.Contains("is full") )
							{
								SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)exc);
							}
							else
							{
								throw new Exception("SQL: " + cmd.CommandText, exc);
							}
						}
				}
			}
		}

		/// <summary>
		/// Every row of the table as a DataTable whose rows can be passed to the DataRow
		/// constructors; null if the query yields no table.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]");
		}

		/// <summary>
		/// Runs caller SQL with {n} placeholders, where n is the argument's position in sqlParams.
		/// String arguments become bound parameters; every other argument is written into the text.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// count is the placeholder index and advances for every argument, while paraNum
			// numbers only the string arguments. Example: WHERE name='{0}' AND rating>{1} with
			// ("abc", 3) becomes WHERE name=@val1 AND rating>3, with @val1 bound to abc.
			int count = 0;
			int paraNum = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			foreach (object param in sqlParams)
			{
				// The quoted form is replaced first; replacing {n} alone would leave '@valN'
				// inside quotes, which SQLite reads as a literal string, not a parameter.
				if (param is string)
				{
					// surrounded with single quotes
					sql = sql.Replace("'{" + count + "}'", "@val" + paraNum);
					// not surrounded with single quotes
					sql = sql.Replace("{" + count + "}", "@val" + paraNum);
					// Add cannot collide, since paraNum is unique per string argument.
					parameters.Add("@val" + paraNum, (string)param);
					paraNum++;
				}
				else
				{
					// Formatted with the invariant culture, so 2.5f becomes 2.5 in any locale. A
					// null argument is neither a string nor IFormattable, so calling ToString on
					// it throws NullReferenceException.
					sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}

				count++;
			}

			// Static, so it reads the connection string directly instead of an instance's
			// _connectionString.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (KeyValuePair<string, string> param in parameters)
				{
					cmd.Parameters.AddWithValue(param.Key, param.Value);
				}

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							// The adapter runs the SELECT and adds its results to the DataSet as
							// tables.
							da.Fill(ds);
							// Only the first result table is returned; any further tables from a
							// multi-statement query are left out.
							if (ds.Tables.Count > 0)
								return ds.Tables[ 0 ];
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}

			// Reached when the query produced no table.
			return null;
		}

		/// <summary>
		/// This will return a byte array of the current Music_song_default object's values. 
		/// </summary>
		/// <param name="cls"></param>
		/// <returns></returns>
		private byte[] GetSerializedObject(Music_song_default cls)
		{
			// Reads through the virtual properties in declaration order, Id first and Core_data
			// last, not in the alphabetical column order Save uses, so overrides in a derived
			// class change the snapshot.
			var id = ObjectToByteArray(cls.Id);
			var name = ObjectToByteArray(cls.Name);
			var id_genre = ObjectToByteArray(cls.Id_genre);
			var id_company_discografica = ObjectToByteArray(cls.Id_company_discografica);
			var id_company_artist = ObjectToByteArray(cls.Id_company_artist);
			var rating = ObjectToByteArray(cls.Rating);
			var duration = ObjectToByteArray(cls.Duration);
			var price = ObjectToByteArray(cls.Price);
			var royalties_level = ObjectToByteArray(cls.Royalties_level);
			var composed = ObjectToByteArray(cls.Composed);
			var trending_start = ObjectToByteArray(cls.Trending_start);
			var trending_grow = ObjectToByteArray(cls.Trending_grow);
			var trending_decrease = ObjectToByteArray(cls.Trending_decrease);
			var trending_date_change = ObjectToByteArray(cls.Trending_date_change);
			var trending_current = ObjectToByteArray(cls.Trending_current);
			var hype = ObjectToByteArray(cls.Hype);
			var launch_date = ObjectToByteArray(cls.Launch_date);
			var core_data = ObjectToByteArray(cls.Core_data);

			// The total is the sum of the parts. Each of the 7 long properties takes 12 bytes and
			// each of the 9 float properties 8, so 84 + 72 = 156 bytes plus the two strings; with
			// Name abc and Core_data null the result is 156 + 7 + 4 = 167 bytes.
			byte[] result = new byte[id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length + core_data.Length];
			// Each copy starts at the sum of the lengths copied before it, so the parts sit back
			// to back; the length prefixes keep the boundaries apart, so abc followed by d encodes
			// differently from ab followed by cd.
			Array.Copy(id, 0, result, 0, id.Length);
			Array.Copy(name, 0, result, id.Length, name.Length);
			Array.Copy(id_genre, 0, result, id.Length + name.Length, id_genre.Length);
			Array.Copy(id_company_discografica, 0, result, id.Length + name.Length + id_genre.Length, id_company_discografica.Length);
			Array.Copy(id_company_artist, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length, id_company_artist.Length);
			Array.Copy(rating, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length, rating.Length);
			Array.Copy(duration, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length, duration.Length);
			Array.Copy(price, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length, price.Length);
			Array.Copy(royalties_level, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length, royalties_level.Length);
			Array.Copy(composed, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length, composed.Length);
			Array.Copy(trending_start, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length, trending_start.Length);
			Array.Copy(trending_grow, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length, trending_grow.Length);
			Array.Copy(trending_decrease, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length, trending_decrease.Length);
			Array.Copy(trending_date_change, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length, trending_date_change.Length);
			Array.Copy(trending_current, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length, trending_current.Length);
			Array.Copy(hype, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length, hype.Length);
			Array.Copy(launch_date, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length, launch_date.Length);
			Array.Copy(core_data, 0, result, id.Length + name.Length + id_genre.Length + id_company_discografica.Length + id_company_artist.Length + rating.Length + duration.Length + price.Length + royalties_level.Length + composed.Length + trending_start.Length + trending_grow.Length + trending_decrease.Length + trending_date_change.Length + trending_current.Length + hype.Length + launch_date.Length, core_data.Length);

			return result;
		}

		/// <summary>
		/// This will check a Music_song_default object's current values against the database's current values 
		/// to see whether or not someone has updated it since it was loaded into memory. 
		/// </summary>
		/// <returns><c>true</c> if the data is the same, otherwise <c>false</c></returns>
		protected bool IsDataEqual()
		{
			// Builds a second object from the current Id through DAO.Music_song_default and
			// serializes it the same way as the snapshot.
			var cls_new = new DAO.Music_song_default(this.Id);
			// Set by Get, Fill or Save whenever concurrency is on, and Save calls this method only
			// in that case.
			byte[] oldData = _concurrencyArray;
			byte[] newData = GetSerializedObject(cls_new);

			// A length difference, such as a Name that grew from abc to abcd, settles the answer
			// at once and keeps the loop index within newData.
			if (oldData.Length != newData.Length)
			{
				return false;
			}
			// Byte-by-byte comparison; null and empty strings encode alike, so a NULL Name and an
			// empty Name compare equal here.
			for (int i = 0; i < oldData.Length; i++)
			{
				if (oldData[i] != newData[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Encodes a value as a 4-byte length followed by its data. A long gives 4+8=12 bytes, a
		/// float 4+4=8, and "abc" 4+3=7. A null value, as a string field loaded as NULL holds, is
		/// encoded as an empty string (4 bytes).
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
			{
				obj = string.Empty;
			}

			byte[] data;
			// The is tests match the boxed type exactly: long and float values take the
			// BitConverter branches, and anything else, an int included, would be encoded as its
			// UTF-8 text.
			if (obj is long)
			{
				data = BitConverter.GetBytes((long)obj);
			}
			else if (obj is float)
			{
				data = BitConverter.GetBytes((float)obj);
			}
			else
			{
				// The prefix counts UTF-8 bytes, not characters: é takes 2 bytes, so its encoded
				// part is 6 bytes.
				data = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
			}

			byte[] result = new byte[data.Length + 4];
			// BitConverter writes the 4-byte length in the machine's byte order, and the data
			// follows from offset 4.
			Array.Copy(BitConverter.GetBytes(data.Length), 0, result, 0, 4);
			Array.Copy(data, 0, result, 4, data.Length);
			return result;
		}
	}
}
