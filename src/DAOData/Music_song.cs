namespace DAOData {
	using Fields = DAO.Music_song.Fields;
	using ConcurrencyOptions = DAO.Music_song.ConcurrencyOptions;

	/// <summary>
	/// This is the base record for the music_song table. The constructors choose between a new
	/// unsaved row and a row loaded by id or from a DataRow, and every null flag starts as true
	/// until a value is read or set.
	/// </summary>
	[System.Serializable()]
	public abstract class Music_song {

		/// <summary>
		/// Protected constructor.
		/// </summary>
		protected Music_song() {
			// A new object starts clean, so Save does nothing until a property is set.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			// The field initializer for ConnectionString runs before any constructor body, so this
			// copy already holds the configured connection string.
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			// _id is still 0 here. An insert replaces this value with the id SQLite assigns.
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// Protected constructor.
		/// </summary>
		protected Music_song(long id) {
			_concurrency = ConcurrencyOptions.Ignore;
			// The row is expected to exist, so Save will issue an UPDATE instead of an INSERT.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			// The load goes through the property setters, which mark the object dirty. Get clears
			// the flag once the row has been read, so Save does nothing until a property changes.
			Get(id);
			// Set after the load, so later updates target the row that was read.
			_oldPrimaryKeyValue = _id;
		}
		protected Music_song(long id, System.Collections.Generic.List<Fields> fields) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Loading a subset of columns makes the object read-only, so Save without forceSave
			// throws instead of overwriting the unloaded columns with NULL.
			_isReadOnly = (fields!=null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		protected Music_song(System.Data.DataRow dr) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			// Fill may set _isReadOnly when the row's table lacks columns, overriding the false
			// set above.
			Fill(dr);
			// This must come after Fill, because the setters it calls mark the object dirty.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		/// <summary>
		/// This creates a new unsaved object with the chosen concurrency mode. Its snapshot is
		/// taken on the first successful insert.
		/// </summary>
		protected Music_song(ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			_oldPrimaryKeyValue = _id;
		}
		protected Music_song(long id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		protected Music_song(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields!=null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		protected Music_song(System.Data.DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>{
				{ Fields.Id, true },
				{ Fields.Name, true },
				{ Fields.Id_genre, true },
				{ Fields.Id_company_discografica, true },
				{ Fields.Id_company_artist, true },
				{ Fields.Rating, true },
				{ Fields.Duration, true },
				{ Fields.Price, true },
				{ Fields.Royalties_level, true },
				{ Fields.Composed, true },
				{ Fields.Trending_start, true },
				{ Fields.Trending_grow, true },
				{ Fields.Trending_decrease, true },
				{ Fields.Trending_date_change, true },
				{ Fields.Trending_current, true },
				{ Fields.Hype, true },
				{ Fields.Launch_date, true },
				{ Fields.Retire_date, true },
				{ Fields.Core_data, true }			};
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Name, "name" },
				{ Fields.Id_genre, "id_genre" },
				{ Fields.Id_company_discografica, "id_company_discografica" },
				{ Fields.Id_company_artist, "id_company_artist" },
				{ Fields.Rating, "rating" },
				{ Fields.Duration, "duration" },
				{ Fields.Price, "price" },
				{ Fields.Royalties_level, "royalties_level" },
				{ Fields.Composed, "composed" },
				{ Fields.Trending_start, "trending_start" },
				{ Fields.Trending_grow, "trending_grow" },
				{ Fields.Trending_decrease, "trending_decrease" },
				{ Fields.Trending_date_change, "trending_date_change" },
				{ Fields.Trending_current, "trending_current" },
				{ Fields.Hype, "hype" },
				{ Fields.Launch_date, "launch_date" },
				{ Fields.Retire_date, "retire_date" },
				{ Fields.Core_data, "core_data" }			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		///<summary>
		/// Contains the name of the database object (table, view, function, etc...).
		///</summary>
		protected const string LayerGenTableName = "music_song";
		///<summary>
		/// Contains the name of the database object (table, view, function, etc...).
		///</summary>
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		///<summary>
		/// Constains all field names.
		///</summary>
		private const string LayerGenFieldNames = "[composed],[core_data],[duration],[hype],[id_company_artist],[id_company_discografica],[id_genre],[launch_date],[name],[price],[rating],[retire_date],[royalties_level],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start]";
		/// <summary>
		/// The order of the placeholders matches LayerGenFieldNames, and the Save methods bind them
		/// in that same order.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18";
		///<summary>
		/// Contains the primary key of the table.
		///</summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// This instance field initializer runs before every constructor body and calls
		/// Universal.GetConnectionString once per object.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		public virtual long Id {
			// Dev Notes:
			// - Primary Key
			// - long
			get { return _id; }
			// The setter is protected, so code outside the class hierarchy cannot move a loaded
			// row to another key before an update.
			protected set {
				_id = value;
				// New record, always mark as dirty.
				_isDirty = true;
			}
		}
		public virtual string Name {
			// Dev Notes:
			// - No Attributes
			get { return _name; }
			set {
				_name = value;
				// New record, always mark as dirty.
				_isDirty = true;
				// Only the string fields can be set to null through their property. Value-type
				// setters always clear the null flag, so a stored 0 stays distinct from null until
				// SetNull is called.
				if(value == null) { SetNull(Fields.Name); } else { UnsetNull(Fields.Name); };
			}
		}
		public virtual long Id_genre {
			// Dev Notes:
			// - Foreign Key
			// - No Attributes
			get { return _id_genre; }
			set {
				_id_genre = value;
				// New record, always mark as dirty.
				_isDirty = true;
				// Assigning any value, including 0, clears the null flag, so the value is written
				// on the next Save.
				UnsetNull(Fields.Id_genre);
			}
		}
		public virtual long Id_company_discografica {
			// Dev Notes:
			// - Foreign Key
			// - No Attributes
			get { return _id_company_discografica; }
			set {
				_id_company_discografica = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Id_company_discografica);
			}
		}
		public virtual long Id_company_artist {
			// Dev Notes:
			// - Foreign Key
			// - No Attributes
			get { return _id_company_artist; }
			set {
				_id_company_artist = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Id_company_artist);
			}
		}
		public virtual long Rating {
			// Dev Notes:
			// - No Attributes
			get { return _rating; }
			set {
				_rating = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Rating);
			}
		}
		public virtual float Duration {
			// Dev Notes:
			// - No Attributes
			get { return _duration; }
			set {
				_duration = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Duration);
			}
		}
		public virtual float Price {
			// Dev Notes:
			// - No Attributes
			get { return _price; }
			set {
				_price = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Price);
			}
		}
		public virtual long Royalties_level {
			// Dev Notes:
			// - No Attributes
			get { return _royalties_level; }
			set {
				_royalties_level = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Royalties_level);
			}
		}
		public virtual long Composed {
			// Dev Notes:
			// - No Attributes
			get { return _composed; }
			set {
				_composed = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Composed);
			}
		}
		public virtual float Trending_start {
			// Dev Notes:
			// - No Attributes
			get { return _trending_start; }
			set {
				_trending_start = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Trending_start);
			}
		}
		public virtual float Trending_grow {
			// Dev Notes:
			// - No Attributes
			get { return _trending_grow; }
			set {
				_trending_grow = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Trending_grow);
			}
		}
		public virtual float Trending_decrease {
			// Dev Notes:
			// - No Attributes
			get { return _trending_decrease; }
			set {
				_trending_decrease = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Trending_decrease);
			}
		}
		public virtual float Trending_date_change {
			// Dev Notes:
			// - No Attributes
			get { return _trending_date_change; }
			set {
				_trending_date_change = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Trending_date_change);
			}
		}
		public virtual float Trending_current {
			// Dev Notes:
			// - No Attributes
			get { return _trending_current; }
			set {
				_trending_current = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Trending_current);
			}
		}
		public virtual float Hype {
			// Dev Notes:
			// - No Attributes
			get { return _hype; }
			set {
				_hype = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Hype);
			}
		}
		public virtual float Launch_date {
			// Dev Notes:
			// - No Attributes
			get { return _launch_date; }
			set {
				_launch_date = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Launch_date);
			}
		}
		public virtual float Retire_date {
			// Dev Notes:
			// - No Attributes
			get { return _retire_date; }
			set {
				_retire_date = value;
				// New record, always mark as dirty.
				_isDirty = true;
				UnsetNull(Fields.Retire_date);
			}
		}
		public virtual string Core_data {
			// Dev Notes:
			// - No Attributes
			get { return _core_data; }
			set {
				_core_data = value;
				// New record, always mark as dirty.
				_isDirty = true;
				if(value == null) { SetNull(Fields.Core_data); } else { UnsetNull(Fields.Core_data); };
			}
		}

		/// <summary>
		/// Fills class fields from a data row.
		/// </summary>
		/// <param name="dr"></param>
		protected void Fill(System.Data.DataRow dr) {
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Id], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) { SetNull(Fields.Id); } else {
					// This goes through the property setters, which mark the object dirty.
					// Constructors that call Fill reset _isDirty afterwards.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Name], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value) { SetNull(Fields.Name); } else {
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Id_genre], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Id_genre]] == System.DBNull.Value) { SetNull(Fields.Id_genre); } else {
					Id_genre = (long)dr[_internalNameDictionary[Fields.Id_genre]];
					UnsetNull(Fields.Id_genre);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Id_genre);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Id_company_discografica], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Id_company_discografica]] == System.DBNull.Value) { SetNull(Fields.Id_company_discografica); } else {
					Id_company_discografica = (long)dr[_internalNameDictionary[Fields.Id_company_discografica]];
					UnsetNull(Fields.Id_company_discografica);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Id_company_discografica);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Id_company_artist], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Id_company_artist]] == System.DBNull.Value) { SetNull(Fields.Id_company_artist); } else {
					Id_company_artist = (long)dr[_internalNameDictionary[Fields.Id_company_artist]];
					UnsetNull(Fields.Id_company_artist);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Id_company_artist);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Rating], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Rating]] == System.DBNull.Value) { SetNull(Fields.Rating); } else {
					Rating = (long)dr[_internalNameDictionary[Fields.Rating]];
					UnsetNull(Fields.Rating);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Rating);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Duration], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Duration]] == System.DBNull.Value) { SetNull(Fields.Duration); } else {
					// Convert.ToSingle accepts whatever numeric type the DataTable column holds,
					// for example a double of 3.5 becomes 3.5f. A plain cast would require the
					// value to already be boxed as a float.
					Duration = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Duration]]);
					UnsetNull(Fields.Duration);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Duration);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Price], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Price]] == System.DBNull.Value) { SetNull(Fields.Price); } else {
					Price = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Price);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Royalties_level], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Royalties_level]] == System.DBNull.Value) { SetNull(Fields.Royalties_level); } else {
					Royalties_level = (long)dr[_internalNameDictionary[Fields.Royalties_level]];
					UnsetNull(Fields.Royalties_level);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Royalties_level);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Composed], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Composed]] == System.DBNull.Value) { SetNull(Fields.Composed); } else {
					Composed = (long)dr[_internalNameDictionary[Fields.Composed]];
					UnsetNull(Fields.Composed);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Composed);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Trending_start], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Trending_start]] == System.DBNull.Value) { SetNull(Fields.Trending_start); } else {
					Trending_start = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_start]]);
					UnsetNull(Fields.Trending_start);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Trending_start);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Trending_grow], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Trending_grow]] == System.DBNull.Value) { SetNull(Fields.Trending_grow); } else {
					Trending_grow = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_grow]]);
					UnsetNull(Fields.Trending_grow);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Trending_grow);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Trending_decrease], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Trending_decrease]] == System.DBNull.Value) { SetNull(Fields.Trending_decrease); } else {
					Trending_decrease = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_decrease]]);
					UnsetNull(Fields.Trending_decrease);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Trending_decrease);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Trending_date_change], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Trending_date_change]] == System.DBNull.Value) { SetNull(Fields.Trending_date_change); } else {
					Trending_date_change = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_date_change]]);
					UnsetNull(Fields.Trending_date_change);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Trending_date_change);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Trending_current], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Trending_current]] == System.DBNull.Value) { SetNull(Fields.Trending_current); } else {
					Trending_current = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_current]]);
					UnsetNull(Fields.Trending_current);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Trending_current);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Hype], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Hype]] == System.DBNull.Value) { SetNull(Fields.Hype); } else {
					Hype = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Hype]]);
					UnsetNull(Fields.Hype);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Hype);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Launch_date], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Launch_date]] == System.DBNull.Value) { SetNull(Fields.Launch_date); } else {
					Launch_date = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Retire_date], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Retire_date]] == System.DBNull.Value) { SetNull(Fields.Retire_date); } else {
					Retire_date = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Retire_date]]);
					UnsetNull(Fields.Retire_date);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Retire_date);
			}
			// If the field exists in the database, step through normally.
			// Otherwise set it to null.
			if(HasField(_internalNameDictionary[Fields.Core_data], dr)) {
				// When we get field with a DBNull.Value, we need to make sure we set it to null in our null dictionary so save attempts
				//	will enter the insert scope or go around the field being null.  Additionally, it's worth noting that isNull returns true
				//	if the dictionary value is null as well as if the value of the field is DBNull.
				if(dr[_internalNameDictionary[Fields.Core_data]] == System.DBNull.Value) { SetNull(Fields.Core_data); } else {
					Core_data = (string)dr[_internalNameDictionary[Fields.Core_data]];
					UnsetNull(Fields.Core_data);
					 }
			} else {
				// This table has been shortened, so we must be in read only mode.
				_isReadOnly = true;
				SetNull(Fields.Core_data);
			}
			// The snapshot is skipped entirely under Ignore, so IsDataEqual must not be called in
			// that mode.
			if(_concurrency != ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		/// <summary>
		/// This is a linear search by exact, case-sensitive name comparison. It is cheap at
		/// eighteen columns, but it runs once for each field on each row read.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader) {
			for(int i=0; i<reader.FieldCount; i++) {
				if(reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// DataColumnCollection.Contains compares names without regard to case, unlike the reader
		/// overload above.
		/// </summary>
		protected bool HasField(string fieldName, System.Data.DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}
		/// <summary>
		/// Loads one row by primary key. A null or empty field list loads every column. Otherwise
		/// it loads only the listed columns plus the key, which the constructors pair with
		/// read-only mode.
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<Fields> fields) {
			// The key column is always selected first, because the reader loop below reads it
			// unconditionally.
			string strFields = "[" + LayerGenPrimaryKey + "],";
			if(fields==null || fields.Count == 0) {
				// If no fields are specified, then get all of them.
				strFields = "*";
			} else {
				//Fill the fields string with the requested fields.
				foreach (Fields field in fields) {
					// A field listed twice is selected twice. Every field must have an entry in
					// _internalNameDictionary, or a KeyNotFoundException is thrown.
					strFields += "[" + _internalNameDictionary[field] + "],";
				}
				// Remove the last comma.
				strFields = strFields.TrimEnd(new char[] {','});
			}
			// id is a long, so writing it directly into the SQL text cannot change the statement's
			// shape.
			string sql = "SELECT " + strFields + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;
			Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {

			cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				try {
				using(Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader()) {
					// Verify that records where found.
					if(!reader.HasRows) { throw new DAO.RowNotFoundException(LayerGenTableName+": Could not find row with " + LayerGenPrimaryKey + " of " + id); }
					while(reader.Read()) {
						// The key column is never checked for DBNull. A row with a null key would
						// fail this cast.
						Id = (long)reader[LayerGenPrimaryKey];
						UnsetNull(Fields.Id);
						// HasField is tested first so that GetOrdinal is never called for a column
						// left out of a partial select. Short-circuit evaluation of the OR makes
						// that order matter.
						if(!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name"))) {SetNull(Fields.Name);} else {
							Name = (string)reader["name"];
							UnsetNull(Fields.Name);
						}
						if(!HasField("id_genre", reader) || reader.IsDBNull(reader.GetOrdinal("id_genre"))) {SetNull(Fields.Id_genre);} else {
							Id_genre = (long)reader["id_genre"];
							UnsetNull(Fields.Id_genre);
						}
						if(!HasField("id_company_discografica", reader) || reader.IsDBNull(reader.GetOrdinal("id_company_discografica"))) {SetNull(Fields.Id_company_discografica);} else {
							Id_company_discografica = (long)reader["id_company_discografica"];
							UnsetNull(Fields.Id_company_discografica);
						}
						if(!HasField("id_company_artist", reader) || reader.IsDBNull(reader.GetOrdinal("id_company_artist"))) {SetNull(Fields.Id_company_artist);} else {
							Id_company_artist = (long)reader["id_company_artist"];
							UnsetNull(Fields.Id_company_artist);
						}
						if(!HasField("rating", reader) || reader.IsDBNull(reader.GetOrdinal("rating"))) {SetNull(Fields.Rating);} else {
							Rating = (long)reader["rating"];
							UnsetNull(Fields.Rating);
						}
						if(!HasField("duration", reader) || reader.IsDBNull(reader.GetOrdinal("duration"))) {SetNull(Fields.Duration);} else {
							// Convert.ToSingle, as in Fill, accepts the column whether the reader
							// boxes it as a double or a float.
							Duration = System.Convert.ToSingle(reader["duration"]);
							UnsetNull(Fields.Duration);
						}
						if(!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price"))) {SetNull(Fields.Price);} else {
							Price = System.Convert.ToSingle(reader["price"]);
							UnsetNull(Fields.Price);
						}
						if(!HasField("royalties_level", reader) || reader.IsDBNull(reader.GetOrdinal("royalties_level"))) {SetNull(Fields.Royalties_level);} else {
							Royalties_level = (long)reader["royalties_level"];
							UnsetNull(Fields.Royalties_level);
						}
						if(!HasField("composed", reader) || reader.IsDBNull(reader.GetOrdinal("composed"))) {SetNull(Fields.Composed);} else {
							Composed = (long)reader["composed"];
							UnsetNull(Fields.Composed);
						}
						if(!HasField("trending_start", reader) || reader.IsDBNull(reader.GetOrdinal("trending_start"))) {SetNull(Fields.Trending_start);} else {
							Trending_start = System.Convert.ToSingle(reader["trending_start"]);
							UnsetNull(Fields.Trending_start);
						}
						if(!HasField("trending_grow", reader) || reader.IsDBNull(reader.GetOrdinal("trending_grow"))) {SetNull(Fields.Trending_grow);} else {
							Trending_grow = System.Convert.ToSingle(reader["trending_grow"]);
							UnsetNull(Fields.Trending_grow);
						}
						if(!HasField("trending_decrease", reader) || reader.IsDBNull(reader.GetOrdinal("trending_decrease"))) {SetNull(Fields.Trending_decrease);} else {
							Trending_decrease = System.Convert.ToSingle(reader["trending_decrease"]);
							UnsetNull(Fields.Trending_decrease);
						}
						if(!HasField("trending_date_change", reader) || reader.IsDBNull(reader.GetOrdinal("trending_date_change"))) {SetNull(Fields.Trending_date_change);} else {
							Trending_date_change = System.Convert.ToSingle(reader["trending_date_change"]);
							UnsetNull(Fields.Trending_date_change);
						}
						if(!HasField("trending_current", reader) || reader.IsDBNull(reader.GetOrdinal("trending_current"))) {SetNull(Fields.Trending_current);} else {
							Trending_current = System.Convert.ToSingle(reader["trending_current"]);
							UnsetNull(Fields.Trending_current);
						}
						if(!HasField("hype", reader) || reader.IsDBNull(reader.GetOrdinal("hype"))) {SetNull(Fields.Hype);} else {
							Hype = System.Convert.ToSingle(reader["hype"]);
							UnsetNull(Fields.Hype);
						}
						if(!HasField("launch_date", reader) || reader.IsDBNull(reader.GetOrdinal("launch_date"))) {SetNull(Fields.Launch_date);} else {
							Launch_date = System.Convert.ToSingle(reader["launch_date"]);
							UnsetNull(Fields.Launch_date);
						}
						if(!HasField("retire_date", reader) || reader.IsDBNull(reader.GetOrdinal("retire_date"))) {SetNull(Fields.Retire_date);} else {
							Retire_date = System.Convert.ToSingle(reader["retire_date"]);
							UnsetNull(Fields.Retire_date);
						}
						if(!HasField("core_data", reader) || reader.IsDBNull(reader.GetOrdinal("core_data"))) {SetNull(Fields.Core_data);} else {
							Core_data = (string)reader["core_data"];
							UnsetNull(Fields.Core_data);
						}
					}
					// The loaded values match the row, so nothing is unsaved yet.
					_isDirty = false;
					// The snapshot is taken after every column has been read, so it reflects the
					// row exactly as it was loaded.
					if (_concurrency != ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(this);
					}
					}
				} catch (System.Exception ex) {
					// Wrapping every failure here adds the SQL text to the message. The original
					// exception, including RowNotFoundException, stays available as
					// InnerException.
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		private void Get(long id) {
			Get(id, null);
		}
		/// <summary>
		/// Unlike SetNull, this does not mark the object dirty. The property setters do that
		/// themselves before calling it.
		/// </summary>
		private void UnsetNull(Fields field) {
			_nullDictionary[field] = false;
		}
		///<summary>
		/// Sets a single field to be null.
		///</summary>
		public void SetNull(Fields field) {
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		///<summary>
		/// Returns whether or not the given field is set to null.
		///</summary>
		public bool IsNull(Fields field) {
			return _nullDictionary[field];
		}
		/// <summary>
		/// Flags every non-key field as null without changing the stored values, so a later insert
		/// writes NULLs unless properties are set again.
		/// </summary>
		private void ResetToDefault() {
			// Primary Key must be handled outside the RTD method, so there is no infinite recursion.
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
			_nullDictionary[Fields.Retire_date] = true;
			_nullDictionary[Fields.Core_data] = true;
			_oldPrimaryKeyValue = _id;
		}
		///<summary>
		/// Deletes the row that matches the object's primary key.
		///</summary>
		public void Delete() {
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + _id;
			Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				try {
					cmd.ExecuteNonQuery();
				} catch (System.Exception ex) {
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// After this, Save performs an INSERT again, and SQLite assigns a new id.
			ResetToDefault();
			// Reset the state machine.
			_isDirty = false;
			// With _isUpdate false, the next Save takes the insert branch.
			_isUpdate = false;
		}
		/// <summary>
		/// A permanent variable that determines whether or not this object has requested an update.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// A permanent variable that determines whether or not this object has unsaved changes.
		/// </summary>
		private bool _isDirty;
		///<summary>
		/// Saves any changes to this object.  If the object does not exist, its primary key will be updated.
		///</summary>
		public void Save() {
			Save(false);
		}
		///<summary>
		/// Saves any changes to this object.  If the object does not exist, its primary key will be updated.
		///</summary>
		public void Save(bool forceSave) {
			// Nothing has been changed, thus we don't need to save anything.
			if(!_isDirty) { return; }
			// An object loaded with a column subset, or from a row lacking columns, would
			// overwrite the missing columns with NULL. forceSave lets the caller accept that.
			if(_isReadOnly && !forceSave) {
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			}
			// If we're adding a row, do an insert. If we're updating, do an update.
			if(!_isUpdate) {
				Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {

				try {
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;
					// The parameter order below must follow LayerGenFieldNames, which is
					// alphabetical, not the order the properties are declared in. @val1 is
					// composed, @val2 is core_data, and so on up to @val18, which is
					// trending_start.
					cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited +  " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
					// A field flagged as null is written as DBNull, so a round trip keeps it
					// null.
					if(IsNull(Fields.Composed)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64)); p.Value = _composed; }
					if(IsNull(Fields.Core_data)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String)); p.Value = _core_data; }
					if(IsNull(Fields.Duration)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Double)); p.Value = _duration; }
					if(IsNull(Fields.Hype)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Double)); p.Value = _hype; }
					if(IsNull(Fields.Id_company_artist)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64)); p.Value = _id_company_artist; }
					if(IsNull(Fields.Id_company_discografica)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64)); p.Value = _id_company_discografica; }
					if(IsNull(Fields.Id_genre)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64)); p.Value = _id_genre; }
					if(IsNull(Fields.Launch_date)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Double)); p.Value = _launch_date; }
					if(IsNull(Fields.Name)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String)); p.Value = _name; }
					if(IsNull(Fields.Price)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Double)); p.Value = _price; }
					if(IsNull(Fields.Rating)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64)); p.Value = _rating; }
					if(IsNull(Fields.Retire_date)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Double)); p.Value = _retire_date; }
					if(IsNull(Fields.Royalties_level)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64)); p.Value = _royalties_level; }
					if(IsNull(Fields.Trending_current)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Double)); p.Value = _trending_current; }
					if(IsNull(Fields.Trending_date_change)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Double)); p.Value = _trending_date_change; }
					if(IsNull(Fields.Trending_decrease)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Double)); p.Value = _trending_decrease; }
					if(IsNull(Fields.Trending_grow)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Double)); p.Value = _trending_grow; }
					if(IsNull(Fields.Trending_start)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Double)); p.Value = _trending_start; }
					object objNewId;
					// The statement ends with SELECT last_insert_rowid(), so the scalar result is
					// the id SQLite assigned to the new row.
					objNewId = cmd.ExecuteScalar();
					// The private field is set directly so that the Id setter does not mark the
					// freshly saved object dirty again.
					_id = (long)objNewId;
					// A later UPDATE targets this id through @val19.
					_oldPrimaryKeyValue = _id;

					// Set the update flag to true since we inserted this record.
					_isUpdate = true;
					// This object has no unsaved data, so set it to clean.
					_isDirty = false;
					// The snapshot is retaken after the insert so a following update compares
					// against the row as stored.
					if (_concurrency != ConcurrencyOptions.Ignore) {
						_concurrencyArray = GetSerializedObject(new DAO.Music_song(_id));
					}

				} catch (System.Exception ex) {
					// Errors whose message contains "is full" are passed to the disk-full handler
					// and are not rethrown here. The object then stays dirty, with _isUpdate still
					// false.
					if (ex.Message.Contains( "is full" )) {
						SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
					}
					else {
						throw new System.Exception("SQL: " + cmd.CommandText, ex);
					}
				}
				}
			} else {
				//update
				Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;
					// The SET list uses the same @val1 to @val18 mapping as the insert. @val19 is
					// the key the row had when it was loaded, so changing Id moves the row from
					// its old key to the new one.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [composed]=@val1,[core_data]=@val2,[duration]=@val3,[hype]=@val4,[id_company_artist]=@val5,[id_company_discografica]=@val6,[id_genre]=@val7,[launch_date]=@val8,[name]=@val9,[price]=@val10,[rating]=@val11,[retire_date]=@val12,[royalties_level]=@val13,[trending_current]=@val14,[trending_date_change]=@val15,[trending_decrease]=@val16,[trending_grow]=@val17,[trending_start]=@val18 WHERE id=@val19";
					if(IsNull(Fields.Composed)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64)); p.Value = _composed; }
					if(IsNull(Fields.Core_data)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String)); p.Value = _core_data; }
					if(IsNull(Fields.Duration)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Double)); p.Value = _duration; }
					if(IsNull(Fields.Hype)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Double)); p.Value = _hype; }
					if(IsNull(Fields.Id_company_artist)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64)); p.Value = _id_company_artist; }
					if(IsNull(Fields.Id_company_discografica)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64)); p.Value = _id_company_discografica; }
					if(IsNull(Fields.Id_genre)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64)); p.Value = _id_genre; }
					if(IsNull(Fields.Launch_date)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Double)); p.Value = _launch_date; }
					if(IsNull(Fields.Name)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String)); p.Value = _name; }
					if(IsNull(Fields.Price)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Double)); p.Value = _price; }
					if(IsNull(Fields.Rating)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64)); p.Value = _rating; }
					if(IsNull(Fields.Retire_date)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Double)); p.Value = _retire_date; }
					if(IsNull(Fields.Royalties_level)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64)); p.Value = _royalties_level; }
					if(IsNull(Fields.Trending_current)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Double)); p.Value = _trending_current; }
					if(IsNull(Fields.Trending_date_change)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Double)); p.Value = _trending_date_change; }
					if(IsNull(Fields.Trending_decrease)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Double)); p.Value = _trending_decrease; }
					if(IsNull(Fields.Trending_grow)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Double)); p.Value = _trending_grow; }
					if(IsNull(Fields.Trending_start)) { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Double)); p.Value = System.DBNull.Value; } else { Mono.Data.Sqlite.SqliteParameter p; cmd.Parameters.Add(p = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Double)); p.Value = _trending_start; }
					// _oldPrimaryKeyValue and not _id, so the WHERE clause still finds the row if
					// Id was changed in memory.
					cmd.Parameters.AddWithValue("@val19", _oldPrimaryKeyValue);
					// The concurrency check runs before the write. On a mismatch nothing is
					// written and the object keeps its unsaved changes.
					if(_concurrency != ConcurrencyOptions.Ignore) {
						if (IsDataEqual() == false) {
							throw new DAO.OutOfSyncException(LayerGenTableName+": Row is out of sync with database! Changes not written to database!");
						}
					}
					try {
						cmd.ExecuteNonQuery();
						// Set The primary key to its potentially new value.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						// This object has no unsaved data, so set it to clean.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(new DAO.Music_song(_id));
						}

					}
					catch (System.Exception ex) {
						// This is the same disk-full routing as in the insert. Here the object
						// also stays dirty with its old key.
						if (ex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
						}
						else {
							throw new System.Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns every row in the table as a DataTable, with all columns. This is also the form
		/// the DataRow constructors accept.
		/// </summary>
		internal static System.Data.DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited);
		}
		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			//Must build this manually, since we now have to support ' in Unity.
			int dblQuoteLocation = 0;
			// This counter advances only for string arguments, while the placeholder counter
			// advances for every argument. In the example above, {1} is the second placeholder,
			// but a later string would still get @val2.
			int parameterIndex = 1;//Parameters start @val1
			System.Collections.Generic.Dictionary<string, string> parameterDictionary = new System.Collections.Generic.Dictionary<string, string>();
			// A null entry in sqlParams fails the string test and then fails on item.ToString.
			foreach (object item in sqlParams)
			{
				// The quoted form '{n}' must be replaced before the bare {n}. Otherwise the bare
				// replacement would leave the quotes around @valN, and the parameter name would be
				// read as a literal string.
				if (item is string)
				{
					//Strings may have ' surrounding them, thus we universally remove them and use a parameter instead.
					sql = sql.Replace("'{" + dblQuoteLocation + "}'", "@val" + parameterIndex);
					//Integers, are not in ', but for consisten style, we do it all the same.
					sql = sql.Replace("{" + dblQuoteLocation + "}", "@val" + parameterIndex);

					//Add the parameters to the parameters collection of our method call.
					parameterDictionary.Add("@val" + parameterIndex, (string)item);

					parameterIndex++;
				}
				else
				{
					// Non-string values go into the text as they are, so their ToString output
					// must already be valid SQL.
					sql = sql.Replace("{" + dblQuoteLocation + "}", item is System.IFormattable ? ((System.IFormattable)item).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : item.ToString());
				}
				dblQuoteLocation++;
			}

			// This is static, so it uses the global connection string instead of a per-object
			// copy.
			Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				foreach (System.Collections.Generic.KeyValuePair<string, string> pair in parameterDictionary)
				{
					cmd.Parameters.AddWithValue(pair.Key, pair.Value);
				}
				try {
					using (Mono.Data.Sqlite.SqliteDataAdapter da = new Mono.Data.Sqlite.SqliteDataAdapter()) {
						using (System.Data.DataSet ds = new System.Data.DataSet()) {
							da.SelectCommand = cmd;
							da.Fill(ds);
							// The method returns null instead of an empty table when the adapter
							// produced no table at all.
							if (ds.Tables.Count > 0) { 
								return ds.Tables[0]; 
							}
						}
					}
				} catch (System.Exception ex) {
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// This is reached only when the fill produced no table; callers must handle null.
			return null;
		}

		private readonly System.Collections.Generic.Dictionary<Fields, bool> _nullDictionary;
		private readonly System.Collections.Generic.Dictionary<Fields, string> _internalNameDictionary;
		private long _id;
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
		private float _retire_date;
		private string _core_data;

		/// <summary>
		/// Concatenates the invariant-culture text of every property, ended by ';', in declaration
		/// order into one byte array. It is only used for equality checks, never decoded. For
		/// example, Id 42 contributes the three bytes of "42;", and a null Name contributes ";".
		/// </summary>
		private byte[] GetSerializedObject(Music_song cls) {
			byte[] id = ObjectToByteArray(cls.Id);
			byte[] nameBytes = ObjectToByteArray(cls.Name);
			byte[] id_genreBytes = ObjectToByteArray(cls.Id_genre);
			byte[] id_company_discograficaBytes = ObjectToByteArray(cls.Id_company_discografica);
			byte[] id_company_artistBytes = ObjectToByteArray(cls.Id_company_artist);
			byte[] ratingBytes = ObjectToByteArray(cls.Rating);
			byte[] durationBytes = ObjectToByteArray(cls.Duration);
			byte[] priceBytes = ObjectToByteArray(cls.Price);
			byte[] royalties_levelBytes = ObjectToByteArray(cls.Royalties_level);
			byte[] composedBytes = ObjectToByteArray(cls.Composed);
			byte[] trending_startBytes = ObjectToByteArray(cls.Trending_start);
			byte[] trending_growBytes = ObjectToByteArray(cls.Trending_grow);
			byte[] trending_decreaseBytes = ObjectToByteArray(cls.Trending_decrease);
			byte[] trending_date_changeBytes = ObjectToByteArray(cls.Trending_date_change);
			byte[] trending_currentBytes = ObjectToByteArray(cls.Trending_current);
			byte[] hypeBytes = ObjectToByteArray(cls.Hype);
			byte[] launch_dateBytes = ObjectToByteArray(cls.Launch_date);
			byte[] retire_dateBytes = ObjectToByteArray(cls.Retire_date);
			byte[] core_dataBytes = ObjectToByteArray(cls.Core_data);

			// The total length is the sum of the parts, so each copy below starts where the
			// previous one ended.
			byte[] mergedBytes = new byte[id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length + trending_date_changeBytes.Length + trending_currentBytes.Length + hypeBytes.Length + launch_dateBytes.Length + retire_dateBytes.Length + core_dataBytes.Length];
			System.Array.Copy(id, 0, mergedBytes, 0, id.Length);
			System.Array.Copy(nameBytes, 0, mergedBytes, id.Length, nameBytes.Length);
			System.Array.Copy(id_genreBytes, 0, mergedBytes, id.Length + nameBytes.Length, id_genreBytes.Length);
			System.Array.Copy(id_company_discograficaBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length, id_company_discograficaBytes.Length);
			System.Array.Copy(id_company_artistBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length, id_company_artistBytes.Length);
			System.Array.Copy(ratingBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length, ratingBytes.Length);
			System.Array.Copy(durationBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length, durationBytes.Length);
			System.Array.Copy(priceBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length, priceBytes.Length);
			System.Array.Copy(royalties_levelBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length, royalties_levelBytes.Length);
			System.Array.Copy(composedBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length, composedBytes.Length);
			System.Array.Copy(trending_startBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length, trending_startBytes.Length);
			System.Array.Copy(trending_growBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length, trending_growBytes.Length);
			System.Array.Copy(trending_decreaseBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length, trending_decreaseBytes.Length);
			System.Array.Copy(trending_date_changeBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length, trending_date_changeBytes.Length);
			System.Array.Copy(trending_currentBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length + trending_date_changeBytes.Length, trending_currentBytes.Length);
			System.Array.Copy(hypeBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length + trending_date_changeBytes.Length + trending_currentBytes.Length, hypeBytes.Length);
			System.Array.Copy(launch_dateBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length + trending_date_changeBytes.Length + trending_currentBytes.Length + hypeBytes.Length, launch_dateBytes.Length);
			System.Array.Copy(retire_dateBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length + trending_date_changeBytes.Length + trending_currentBytes.Length + hypeBytes.Length + launch_dateBytes.Length, retire_dateBytes.Length);
			System.Array.Copy(core_dataBytes, 0, mergedBytes, id.Length + nameBytes.Length + id_genreBytes.Length + id_company_discograficaBytes.Length + id_company_artistBytes.Length + ratingBytes.Length + durationBytes.Length + priceBytes.Length + royalties_levelBytes.Length + composedBytes.Length + trending_startBytes.Length + trending_growBytes.Length + trending_decreaseBytes.Length + trending_date_changeBytes.Length + trending_currentBytes.Length + hypeBytes.Length + launch_dateBytes.Length + retire_dateBytes.Length, core_dataBytes.Length);

			return mergedBytes;
		}

		/// <summary>
		/// Reloads the row by its current Id and compares its serialized text with the snapshot
		/// taken at the last load or save. Any field changed in the database since then makes the
		/// byte arrays differ.
		/// </summary>
		protected bool IsDataEqual() {
			// If the row is gone, Get throws inside its own try block, so the caller receives a
			// general Exception wrapping RowNotFoundException, not an OutOfSyncException.
			DAO.Music_song after = new DAO.Music_song(Id);
			// This snapshot is only filled when concurrency is not Ignore. The caller checks that
			// option before calling.
			byte[] beforeData = _concurrencyArray;
			byte[] afterData = GetSerializedObject(after);

			//byte comparison
			if (beforeData.Length != afterData.Length) { return false; }
			for (int i = 0; i < beforeData.Length; i++) {
				if (beforeData[i] != afterData[i]) { return false; }
			}
			return true; //no differences found
		}

		/// <summary>
		/// Invariant culture keeps float text stable across locales. For example, 1.5 always
		/// becomes "1.5", never "1,5", so snapshots taken under different cultures still compare
		/// equal.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) {
			// A null string field, as one loaded from NULL, serializes as an empty string.
			if(obj == null) { obj = string.Empty; }
			System.IFormattable formattable = obj as System.IFormattable;
			string text = formattable != null ? formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString();
			return System.Text.Encoding.UTF8.GetBytes(text + ";");
		}
			/// <summary>
			/// This is fixed at construction. When it is Ignore, no snapshot is ever taken and Save
			/// skips the out-of-sync check.
			/// </summary>
			private readonly ConcurrencyOptions _concurrency;
			private byte[] _concurrencyArray;
			private bool _isReadOnly;
		private readonly string _connectionString;
		/// <summary>
		/// This is the key the row had at its last load, insert or update, and the WHERE value used
		/// for updates.
		/// </summary>
		private long _oldPrimaryKeyValue;
		}
	}
