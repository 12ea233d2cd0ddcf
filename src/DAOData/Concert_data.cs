/*
 * Maps one row of the SQLite table concert_data onto an object: it loads a row by id, optionally
 * only some columns, or copies one from a DataRow, then tracks edits and writes them back with a
 * parameterised INSERT or UPDATE. Each column has a typed backing field plus an entry in a
 * per-field null dictionary, because long and float fields cannot hold null themselves. Property
 * setters mark the object dirty and clear the null flag, and Save uses the dirty, update and
 * read-only flags to decide whether to do nothing, insert, update or refuse. With a concurrency
 * option other than Ignore, a byte snapshot of the loaded values is kept and compared with a fresh
 * read of the row before every UPDATE. Static helpers run arbitrary SELECTs into a DataTable,
 * turning string arguments into SQL parameters.
 */
using System;
using Mono.Data.Sqlite;
using System.Data;
using System.IO;
using System.Collections.Generic;
using DAO;
using Fields = DAO.Concert_data.Fields;
using ConcurrencyOptions = DAO.Concert_data.ConcurrencyOptions;
namespace DAOData {

	
	// This object is Database table
	[Serializable]
	public abstract class Concert_data
	{
		// Connection string for database
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		#region private variables
		// private variables
		
		// Current unique primary key of instantiated object
		private long _id;
		/// <summary>
		/// Value-type column fields cannot hold null, so whether a column is NULL is tracked
		/// separately in _nullDictionary; a field flagged null keeps whatever number it last held,
		/// and Save ignores that number.
		/// </summary>
		private long _min_players;
		private string _players;
		private string _visitors;
		private long _song;
		/// <summary>
		/// The three float columns are read through Convert.ToSingle and written with
		/// DbType.Single, so values are narrowed to single precision on every load.
		/// </summary>
		private float _anticipated_price;
		private float _score;
		private string _instruments;
		private long _difficulty;
		private float _creation_date;
		private long _init_subscribers;
		private long _id_organizer;
		private long _recorded;
		private long _marketing_type;
		private long _score_to_beat;
		
		// Has the object been changed since it was loaded or saved
		private bool _isDirty;
		
		// Connectionstring of instantiated object
        private readonly string _connectionString;
        
        // Is this an update or an insert
		protected bool _isUpdate;
		
		// This object is read only due to not all columns are fetched
		private bool _isReadOnly;
		
		// concurrency array of object
		private Byte[] _concurrencyArray;
		
		// concurrency of object
		private readonly ConcurrencyOptions _concurrency;
		
		/// <summary>
		/// One entry for every member of Fields, all set to true by each constructor; true means
		/// the column is written as DBNull by Save, whatever the backing field contains.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields member to its column name; Fill, the partial Get and the column list in
		/// Get all look names up here, so a new column needs an entry or those lookups throw
		/// KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// The plain and bracket-delimited names of the table; SQLite accepts square brackets as
		/// identifier quoting, as used in every statement in this file.
		/// </summary>
		protected const string LayerGenTableName = "concert_data";
		protected const string LayerGenTableNameDelimited = "[concert_data]";
		const string LayerGenFieldNames = "[anticipated_price],[creation_date],[difficulty],[id_organizer],[init_subscribers],[instruments],[marketing_type],[min_players],[players],[recorded],[score],[score_to_beat],[song],[visitors]";
		const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		/// <summary>
		/// Also the key Get uses to read the id from the reader, so this name must match a column
		/// the SELECT always returns.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Key of the row as last loaded or saved; the UPDATE locates its target row by this value
		/// rather than by the current Id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
		
		// Constructor that will reset object to default values
		protected Concert_data()
		{
			// The parameterless constructor describes a row not yet in the database: _isUpdate is
			// false, so the first Save inserts.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Every field starts flagged null. Only columns later given a value through a setter
			// are written as values on insert; all others become NULL.
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			// The Id entry reuses LayerGenPrimaryKey so the primary key name is defined in one
			// place.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// _id is still its default of 0 here, so a new object's old key is 0 until an INSERT
			// assigns the real rowid.
			_oldPrimaryKeyValue = _id;
		}

		// Constructor that will set id and fetch from database
		protected Concert_data(long id)
		{
			// This constructor loads every column of the row with this id. The connection, like in
			// every constructor, comes from Universal.GetConnectionString through the field
			// initialiser.
			_concurrency = ConcurrencyOptions.Ignore;
			// We are doing an update since we are specyfing a valid database id
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// Get must run after both dictionaries exist, because it reads column names and writes
			// null flags through them.
			Get(id);
			// Captured after loading so a later UPDATE targets the row that was read.
			_oldPrimaryKeyValue = _id;
		}

		// Constructor that will set id and fetch, but only a certain fields, from database
		protected Concert_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// We are doing an update since we are specyfing a valid database id
			_isUpdate = true;
			_isDirty = false;
			// Loading a subset of columns makes the object read-only, since Save always writes all
			// 14 columns and would overwrite the unloaded ones. A null or empty list loads
			// everything and stays writable.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// Columns not requested are missing from the reader, so Get flags them null.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		// Constructor that fills the object with the data of a data row
		protected Concert_data(DataRow dr)
		{
			// Fills from a row already fetched, for example one row of the DataTable returned by
			// GetBySqlStatement; no query is run.
			_concurrency = ConcurrencyOptions.Ignore;
			// We are doing an update since the data row is going to fill our object
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// Fill goes through the property setters, which set _isDirty, so the flag is cleared
			// only afterwards; Fill also sets _isReadOnly if the row lacks any column.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#region Constructors with concurrency option
		
		// Constructor that will reset object to default values
		protected Concert_data(ConcurrencyOptions concurrency)
		{
			// Same as the parameterless constructor but with a chosen concurrency mode. No
			// snapshot is taken because nothing is loaded; the INSERT in Save takes the first one.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			_oldPrimaryKeyValue = _id;
		}

		// Constructor that will set id and fetch from database
		protected Concert_data(long id, ConcurrencyOptions concurrency)
		{
			// Loads the full row; Get stores a snapshot when the mode is not Ignore, which the
			// next UPDATE compares with the database.
			_concurrency = concurrency;
			// We are doing an update since we are specyfing a valid database id
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// Get throws when no row has this id, so construction fails rather than yielding an
			// empty object.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		// Constructor that will set id and fetch, but only a certain fields, from database
		protected Concert_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			// Partial load with a concurrency mode. The snapshot Get takes then has unloaded
			// fields at their defaults, so it will not match a full reread of the row.
			_concurrency = concurrency;
			// We are doing an update since we are specyfing a valid database id
			_isUpdate = true;
			_isDirty = false;
			// Same read-only rule as the list-only constructor: any non-empty field list blocks a
			// normal Save.
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// Get prepends [id] itself, so the caller's list need not include Fields.Id.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		// Constructor that fills the object with the data of a data row
		protected Concert_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			// DataRow variant with a concurrency mode; Fill stores the snapshot at its end when
			// the mode is not Ignore.
			_concurrency = concurrency;
			// We are doing an update since the data row is going to fill our object
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id, true },
				{ Fields.Min_players, true },
				{ Fields.Players, true },
				{ Fields.Visitors, true },
				{ Fields.Song, true },
				{ Fields.Anticipated_price, true },
				{ Fields.Score, true },
				{ Fields.Instruments, true },
				{ Fields.Difficulty, true },
				{ Fields.Creation_date, true },
				{ Fields.Init_subscribers, true },
				{ Fields.Id_organizer, true },
				{ Fields.Recorded, true },
				{ Fields.Marketing_type, true },
				{ Fields.Score_to_beat, true },
			};
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Min_players, "min_players" },
				{ Fields.Players, "players" },
				{ Fields.Visitors, "visitors" },
				{ Fields.Song, "song" },
				{ Fields.Anticipated_price, "anticipated_price" },
				{ Fields.Score, "score" },
				{ Fields.Instruments, "instruments" },
				{ Fields.Difficulty, "difficulty" },
				{ Fields.Creation_date, "creation_date" },
				{ Fields.Init_subscribers, "init_subscribers" },
				{ Fields.Id_organizer, "id_organizer" },
				{ Fields.Recorded, "recorded" },
				{ Fields.Marketing_type, "marketing_type" },
				{ Fields.Score_to_beat, "score_to_beat" },
			};
			// After Fill the object holds the row's values and reads as unchanged, so an immediate
			// Save does nothing.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#endregion

		#region public properties
		// This property reflects the value of the id column in database and in object
		public virtual long Id {
			get
			{
				return _id;
			}
			// Unlike the other setters, this one leaves the Id null flag alone; Fill and Get call
			// UnsetNull(Fields.Id) themselves after assigning.
			protected set
			{
				// set new value
				_id = value;
				
				// set dirty flag
				_isDirty = true;
			}
		} // Id
		
		// This property reflects the value of the min_players column in database and in object
		public virtual long Min_players {
			get
			{
				return _min_players;
			}
			// Any assignment, including 0, clears the null flag, so the value is saved as a
			// number. To store NULL, call SetNull after assigning.
			set
			{
				// set new value
				_min_players = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Min_players);
			}
		} // Min_players
		
		// This property reflects the value of the players column in database and in object
		public virtual string Players {
			get
			{
				return _players;
			}
			set
			{
				// set new value
				_players = value;
				
				// set dirty flag
				_isDirty = true;
				
				// Reference-type columns keep the flag in step with the value: assigning null
				// flags the column for DBNull and any string, including an empty one, clears the
				// flag.
				if(value == null) {
					SetNull(Fields.Players);
				} else {
					UnsetNull(Fields.Players);
				}
			}
		} // Players
		
		// This property reflects the value of the visitors column in database and in object
		public virtual string Visitors {
			get
			{
				return _visitors;
			}
			set
			{
				// set new value
				_visitors = value;
				
				// set dirty flag
				_isDirty = true;
				
				if(value == null) {
					SetNull(Fields.Visitors);
				} else {
					UnsetNull(Fields.Visitors);
				}
			}
		} // Visitors
		
		// This property reflects the value of the song column in database and in object
		public virtual long Song {
			get
			{
				return _song;
			}
			set
			{
				// set new value
				_song = value;
				
				// set dirty flag
				_isDirty = true;
				
				// Same pattern as the other long setters: assignment always means a non-NULL
				// value.
				UnsetNull(Fields.Song);
			}
		} // Song
		
		// This property reflects the value of the anticipated_price column in database and in object
		public virtual float Anticipated_price {
			get
			{
				return _anticipated_price;
			}
			set
			{
				// set new value
				_anticipated_price = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Anticipated_price);
			}
		} // Anticipated_price
		
		// This property reflects the value of the score column in database and in object
		public virtual float Score {
			get
			{
				return _score;
			}
			set
			{
				// set new value
				_score = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Score);
			}
		} // Score
		
		// This property reflects the value of the instruments column in database and in object
		public virtual string Instruments {
			get
			{
				return _instruments;
			}
			set
			{
				// set new value
				_instruments = value;
				
				// set dirty flag
				_isDirty = true;
				
				if(value == null) {
					SetNull(Fields.Instruments);
				} else {
					UnsetNull(Fields.Instruments);
				}
			}
		} // Instruments
		
		// This property reflects the value of the difficulty column in database and in object
		public virtual long Difficulty {
			get
			{
				return _difficulty;
			}
			set
			{
				// set new value
				_difficulty = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Difficulty);
			}
		} // Difficulty
		
		// This property reflects the value of the creation_date column in database and in object
		public virtual float Creation_date {
			get
			{
				return _creation_date;
			}
			set
			{
				// set new value
				_creation_date = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Creation_date);
			}
		} // Creation_date
		
		// This property reflects the value of the init_subscribers column in database and in object
		public virtual long Init_subscribers {
			get
			{
				return _init_subscribers;
			}
			set
			{
				// set new value
				_init_subscribers = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Init_subscribers);
			}
		} // Init_subscribers
		
		// This property reflects the value of the id_organizer column in database and in object
		public virtual long Id_organizer {
			get
			{
				return _id_organizer;
			}
			set
			{
				// set new value
				_id_organizer = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Id_organizer);
			}
		} // Id_organizer
		
		// This property reflects the value of the recorded column in database and in object
		public virtual long Recorded {
			get
			{
				return _recorded;
			}
			set
			{
				// set new value
				_recorded = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Recorded);
			}
		} // Recorded
		
		// This property reflects the value of the marketing_type column in database and in object
		public virtual long Marketing_type {
			get
			{
				return _marketing_type;
			}
			set
			{
				// set new value
				_marketing_type = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Marketing_type);
			}
		} // Marketing_type
		
		// This property reflects the value of the score_to_beat column in database and in object
		public virtual long Score_to_beat {
			get
			{
				return _score_to_beat;
			}
			set
			{
				// set new value
				_score_to_beat = value;
				
				// set dirty flag
				_isDirty = true;
				
				UnsetNull(Fields.Score_to_beat);
			}
		} // Score_to_beat
		#endregion
		
		#region public methods
		// Fill data into public properties
		protected void Fill(DataRow dr)
		{
			// Each column is handled the same way: if the row has it, copy the value or flag
			// DBNull as null; if it lacks it, flag it null and mark the object read-only, because
			// saving would write NULL over the missing column.
			if(HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
					SetNull(Fields.Id);
				} else {
					// This is an unboxing cast, so the cell must hold a boxed long; an integer
					// column in another CLR type would throw InvalidCastException.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// One missing column is enough to make the whole object read-only for normal Save
				// calls.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Min_players], dr))
			{
				if(dr[_internalNameDictionary[Fields.Min_players]] == System.DBNull.Value) {
					SetNull(Fields.Min_players);
				} else {
					Min_players = (long)dr[_internalNameDictionary[Fields.Min_players]];
					UnsetNull(Fields.Min_players);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_players);
			}
			if(HasField(_internalNameDictionary[Fields.Players], dr))
			{
				if(dr[_internalNameDictionary[Fields.Players]] == System.DBNull.Value) {
					SetNull(Fields.Players);
				} else {
					Players = (string)dr[_internalNameDictionary[Fields.Players]];
					UnsetNull(Fields.Players);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Players);
			}
			if(HasField(_internalNameDictionary[Fields.Visitors], dr))
			{
				if(dr[_internalNameDictionary[Fields.Visitors]] == System.DBNull.Value) {
					SetNull(Fields.Visitors);
				} else {
					Visitors = (string)dr[_internalNameDictionary[Fields.Visitors]];
					UnsetNull(Fields.Visitors);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Visitors);
			}
			if(HasField(_internalNameDictionary[Fields.Song], dr))
			{
				if(dr[_internalNameDictionary[Fields.Song]] == System.DBNull.Value) {
					SetNull(Fields.Song);
				} else {
					Song = (long)dr[_internalNameDictionary[Fields.Song]];
					UnsetNull(Fields.Song);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Song);
			}
			if(HasField(_internalNameDictionary[Fields.Anticipated_price], dr))
			{
				if(dr[_internalNameDictionary[Fields.Anticipated_price]] == System.DBNull.Value) {
					SetNull(Fields.Anticipated_price);
				} else {
					// Convert.ToSingle rather than a cast, so a cell stored as double or another
					// numeric type is narrowed to float; an unbox to float would need an exact
					// boxed float.
					Anticipated_price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Anticipated_price]]);
					UnsetNull(Fields.Anticipated_price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Anticipated_price);
			}
			if(HasField(_internalNameDictionary[Fields.Score], dr))
			{
				if(dr[_internalNameDictionary[Fields.Score]] == System.DBNull.Value) {
					SetNull(Fields.Score);
				} else {
					Score = Convert.ToSingle(dr[_internalNameDictionary[Fields.Score]]);
					UnsetNull(Fields.Score);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score);
			}
			if(HasField(_internalNameDictionary[Fields.Instruments], dr))
			{
				if(dr[_internalNameDictionary[Fields.Instruments]] == System.DBNull.Value) {
					SetNull(Fields.Instruments);
				} else {
					Instruments = (string)dr[_internalNameDictionary[Fields.Instruments]];
					UnsetNull(Fields.Instruments);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Instruments);
			}
			if(HasField(_internalNameDictionary[Fields.Difficulty], dr))
			{
				if(dr[_internalNameDictionary[Fields.Difficulty]] == System.DBNull.Value) {
					SetNull(Fields.Difficulty);
				} else {
					Difficulty = (long)dr[_internalNameDictionary[Fields.Difficulty]];
					UnsetNull(Fields.Difficulty);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Difficulty);
			}
			if(HasField(_internalNameDictionary[Fields.Creation_date], dr))
			{
				if(dr[_internalNameDictionary[Fields.Creation_date]] == System.DBNull.Value) {
					SetNull(Fields.Creation_date);
				} else {
					Creation_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Creation_date]]);
					UnsetNull(Fields.Creation_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Creation_date);
			}
			if(HasField(_internalNameDictionary[Fields.Init_subscribers], dr))
			{
				if(dr[_internalNameDictionary[Fields.Init_subscribers]] == System.DBNull.Value) {
					SetNull(Fields.Init_subscribers);
				} else {
					Init_subscribers = (long)dr[_internalNameDictionary[Fields.Init_subscribers]];
					UnsetNull(Fields.Init_subscribers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Init_subscribers);
			}
			if(HasField(_internalNameDictionary[Fields.Id_organizer], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_organizer]] == System.DBNull.Value) {
					SetNull(Fields.Id_organizer);
				} else {
					Id_organizer = (long)dr[_internalNameDictionary[Fields.Id_organizer]];
					UnsetNull(Fields.Id_organizer);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_organizer);
			}
			if(HasField(_internalNameDictionary[Fields.Recorded], dr))
			{
				if(dr[_internalNameDictionary[Fields.Recorded]] == System.DBNull.Value) {
					SetNull(Fields.Recorded);
				} else {
					Recorded = (long)dr[_internalNameDictionary[Fields.Recorded]];
					UnsetNull(Fields.Recorded);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Recorded);
			}
			if(HasField(_internalNameDictionary[Fields.Marketing_type], dr))
			{
				if(dr[_internalNameDictionary[Fields.Marketing_type]] == System.DBNull.Value) {
					SetNull(Fields.Marketing_type);
				} else {
					Marketing_type = (long)dr[_internalNameDictionary[Fields.Marketing_type]];
					UnsetNull(Fields.Marketing_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Marketing_type);
			}
			if(HasField(_internalNameDictionary[Fields.Score_to_beat], dr))
			{
				if(dr[_internalNameDictionary[Fields.Score_to_beat]] == System.DBNull.Value) {
					SetNull(Fields.Score_to_beat);
				} else {
					Score_to_beat = (long)dr[_internalNameDictionary[Fields.Score_to_beat]];
					UnsetNull(Fields.Score_to_beat);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score_to_beat);
			}

			// Set concurrency array
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				// The snapshot is taken from this object right after filling, before any edits, so
				// it is the baseline for the check in Save.
				_concurrencyArray = GetSerializedObject(this);
			}

		} // Fill(DataRow dr)

		// Checks if a certain fieldname exists in the datareader
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan of the reader's column names using exact, case-sensitive string
			// comparison; used by Get so a partial SELECT does not make GetOrdinal fail on absent
			// columns.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		} // HasField(string fieldName, SqliteDataReader reader)
		
		// Checks if a certain fieldname exists in the dataset
		protected bool HasField(string fieldName, DataRow row)
		{
			// Asks the row's DataTable whether a column of this name exists; Fill relies on this
			// to tell an absent column from a present DBNull.
			return row.Table.Columns.Contains(fieldName);
		} // HasField(string fieldName, DataRow row)

		// Id setter that can also fetch only certain fields from database
		protected void Get(long id, List<Fields> fields)
		{
			// The id column is always selected because the loop below reads it without a HasField
			// check. Example: fields {Score, Song} gives "[id],[score],[song]" after trimming.
			string commandText = "[id],";
			// A null or empty list selects every column with "*".
			if (fields == null || fields.Count == 0)
				commandText = "*";
			else
			{
				foreach(var e in fields)
					commandText += "[" + _internalNameDictionary[e] + "],";
				// Removes the trailing comma left by the loop, and only when a list was given.
				commandText = commandText.TrimEnd(new char[]{','});
			}
			// The id is a long concatenated as text, e.g. "SELECT * FROM [concert_data] WHERE
			// id=7".
			string sql = @"SELECT " + commandText + " FROM [concert_data] WHERE id=" + id;
			// The connection comes from SingletonConnection and is not disposed here; only the
			// command is disposed at the end of the using block.
			var connection = SingletonConnection.getConnection(this._connectionString);
			
			using (var command = new SqliteCommand())
			{
			    command.CommandType = CommandType.Text;
			    command.CommandText = sql;
				command.Connection = connection;

				try 
				{
    				using (var reader = command.ExecuteReader())
    				{
    				    // A missing row raises RowNotFoundException, but it is thrown inside the
    				    // try, so the catch below wraps it; callers receive an Exception whose
    				    // InnerException is the RowNotFoundException.
    				    if(reader.HasRows == false) {
    				        throw new RowNotFoundException("concert_data: Could not find row with id of " + id);
    				    }
    				    // The id filter normally matches one row; if more came back, each
    				    // overwrites the fields and the last row wins.
    				    while (reader.Read())
    				    {
    				        // Assigned through the property, so _isDirty becomes true here and is
    				        // cleared after the loop.
    				        Id = (long)reader[LayerGenPrimaryKey];
    				        UnsetNull(Fields.Id);
    				        // The || short-circuits, so GetOrdinal is called only when the column
    				        // is in the result; an absent column and a NULL value are both flagged
    				        // null.
    				        if(!HasField("min_players", reader) || reader.IsDBNull(reader.GetOrdinal("min_players"))) {
    				            SetNull(Fields.Min_players);
    				        } else {
    				            Min_players = (long)reader["min_players"];
    				            UnsetNull(Fields.Min_players);
    				        }
    				        if(!HasField("players", reader) || reader.IsDBNull(reader.GetOrdinal("players"))) {
    				            SetNull(Fields.Players);
    				        } else {
    				            Players = (string)reader["players"];
    				            UnsetNull(Fields.Players);
    				        }
    				        if(!HasField("visitors", reader) || reader.IsDBNull(reader.GetOrdinal("visitors"))) {
    				            SetNull(Fields.Visitors);
    				        } else {
    				            Visitors = (string)reader["visitors"];
    				            UnsetNull(Fields.Visitors);
    				        }
    				        if(!HasField("song", reader) || reader.IsDBNull(reader.GetOrdinal("song"))) {
    				            SetNull(Fields.Song);
    				        } else {
    				            Song = (long)reader["song"];
    				            UnsetNull(Fields.Song);
    				        }
    				        if(!HasField("anticipated_price", reader) || reader.IsDBNull(reader.GetOrdinal("anticipated_price"))) {
    				            SetNull(Fields.Anticipated_price);
    				        } else {
    				            // Convert.ToSingle narrows whatever numeric type the reader
    				            // returns for this column to float.
    				            Anticipated_price = Convert.ToSingle(reader["anticipated_price"]);
    				            UnsetNull(Fields.Anticipated_price);
    				        }
    				        if(!HasField("score", reader) || reader.IsDBNull(reader.GetOrdinal("score"))) {
    				            SetNull(Fields.Score);
    				        } else {
    				            Score = Convert.ToSingle(reader["score"]);
    				            UnsetNull(Fields.Score);
    				        }
    				        if(!HasField("instruments", reader) || reader.IsDBNull(reader.GetOrdinal("instruments"))) {
    				            SetNull(Fields.Instruments);
    				        } else {
    				            Instruments = (string)reader["instruments"];
    				            UnsetNull(Fields.Instruments);
    				        }
    				        if(!HasField("difficulty", reader) || reader.IsDBNull(reader.GetOrdinal("difficulty"))) {
    				            SetNull(Fields.Difficulty);
    				        } else {
    				            Difficulty = (long)reader["difficulty"];
    				            UnsetNull(Fields.Difficulty);
    				        }
    				        if(!HasField("creation_date", reader) || reader.IsDBNull(reader.GetOrdinal("creation_date"))) {
    				            SetNull(Fields.Creation_date);
    				        } else {
    				            Creation_date = Convert.ToSingle(reader["creation_date"]);
    				            UnsetNull(Fields.Creation_date);
    				        }
    				        if(!HasField("init_subscribers", reader) || reader.IsDBNull(reader.GetOrdinal("init_subscribers"))) {
    				            SetNull(Fields.Init_subscribers);
    				        } else {
    				            Init_subscribers = (long)reader["init_subscribers"];
    				            UnsetNull(Fields.Init_subscribers);
    				        }
    				        if(!HasField("id_organizer", reader) || reader.IsDBNull(reader.GetOrdinal("id_organizer"))) {
    				            SetNull(Fields.Id_organizer);
    				        } else {
    				            Id_organizer = (long)reader["id_organizer"];
    				            UnsetNull(Fields.Id_organizer);
    				        }
    				        if(!HasField("recorded", reader) || reader.IsDBNull(reader.GetOrdinal("recorded"))) {
    				            SetNull(Fields.Recorded);
    				        } else {
    				            Recorded = (long)reader["recorded"];
    				            UnsetNull(Fields.Recorded);
    				        }
    				        if(!HasField("marketing_type", reader) || reader.IsDBNull(reader.GetOrdinal("marketing_type"))) {
    				            SetNull(Fields.Marketing_type);
    				        } else {
    				            Marketing_type = (long)reader["marketing_type"];
    				            UnsetNull(Fields.Marketing_type);
    				        }
    				        if(!HasField("score_to_beat", reader) || reader.IsDBNull(reader.GetOrdinal("score_to_beat"))) {
    				            SetNull(Fields.Score_to_beat);
    				        } else {
    				            Score_to_beat = (long)reader["score_to_beat"];
    				            UnsetNull(Fields.Score_to_beat);
    				        }
    				    }
    				    // Cleared after the loop because every setter above marked the object
    				    // dirty; the loaded state counts as unchanged.
    				    _isDirty = false;

    				    // Set concurrency array
    				    if(_concurrency != ConcurrencyOptions.Ignore)
    				    {
    				       // Baseline snapshot for optimistic concurrency, taken from the values
    				       // just loaded.
    				       _concurrencyArray = GetSerializedObject(this);
    				    }
    				} // using reader
				} // try
				catch (Exception e)
				{
					// Every failure inside the try, including the row-not-found case, is rethrown
					// as a plain Exception whose message carries the SQL text.
					throw new Exception("SQL: " + command.CommandText, e);
				} // catch
			} // using command
		} // Get(long id, List<Fields> fields)
		
		// Id setter that will fetch all columns from database
		void Get(long id)
		{
			// Passing null as the field list selects all columns and leaves the read-only flag
			// alone.
			this.Get(id, null);
		}
		
		// marks a specific field as not null
		void UnsetNull(Fields field)
		{
			// Does not touch _isDirty; callers that assign a value set it themselves through the
			// property setter.
			_nullDictionary[field] = false;
		}

		// set specific field to be dbnull in database
		public void SetNull(Fields field)
		{
			// Flagging a column null counts as a change, so a following Save writes DBNull for it
			// even if nothing else changed.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		// test if a specific field is null
		public bool IsNull(Fields field)
		{
			// Every Fields member is added by each constructor, so this lookup finds a key for any
			// member.
			return _nullDictionary[field];
		}

		// resets all values back to default, except primary key
		void ResetToDefault()
		{
			// The Id flag is not reset, so after Delete the object keeps its old Id and that Id's
			// flag.
			_nullDictionary[Fields.Min_players] = true;
			_nullDictionary[Fields.Players] = true;
			_nullDictionary[Fields.Visitors] = true;
			_nullDictionary[Fields.Song] = true;
			_nullDictionary[Fields.Anticipated_price] = true;
			_nullDictionary[Fields.Score] = true;
			_nullDictionary[Fields.Instruments] = true;
			_nullDictionary[Fields.Difficulty] = true;
			_nullDictionary[Fields.Creation_date] = true;
			_nullDictionary[Fields.Init_subscribers] = true;
			_nullDictionary[Fields.Id_organizer] = true;
			_nullDictionary[Fields.Recorded] = true;
			_nullDictionary[Fields.Marketing_type] = true;
			_nullDictionary[Fields.Score_to_beat] = true;
			// Only the null flags are reset; the field values themselves stay in memory. Because
			// every field is flagged null, the next insert writes NULL for all of them.
			_oldPrimaryKeyValue = _id;
		} // ResetToDefault

		// Deletes object from database where id = idColumn, then resets object.
		public void Delete()
		{
			// The row is chosen by the current _id, not _oldPrimaryKeyValue.
			string sql = "DELETE FROM [concert_data] WHERE [id]=" + _id;

			var connection = SingletonConnection.getConnection(this._connectionString);

			using (var command = new SqliteCommand())
			{
				command.Connection = connection;
			    command.CommandType = CommandType.Text;
			    command.CommandText = sql;
				try 
				{
					// The number of affected rows is not checked, so deleting an id that no longer
					// exists completes silently.
					command.ExecuteNonQuery();
				} // try
				catch (Exception e)
				{
					throw new Exception("SQL: " + command.CommandText, e);
				} // catch
			} // using command

			// ResetToDefault runs only after the DELETE succeeded; if the statement throws, the
			// flags and state stay as they were.
			ResetToDefault();

			_isDirty = false;
			// With _isUpdate false and _isDirty false, the next Save does nothing until a property
			// is set, and then inserts a new row with a new rowid.
			_isUpdate = false;
		} // Delete()
		
		// Override default save and forceSave to false
		public void Save()
		{
			// A normal save: it honours the read-only flag and the concurrency check.
			Save(false);
		} // Save()
		
		// public void Save, with forceSave = true if you want to overwrite row regardless of concurrency setting and database values
		public void Save(bool forceSave)
		{
			// if nothing has changed, then don't save..
			if(_isDirty == false)
				return;
			
			// forceSave only bypasses this read-only check; the concurrency check in the update
			// branch still runs. Forcing a partially loaded object writes NULL over every column
			// it did not load, since those were flagged null.
			if(_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("concert_data is in a read-only state because only partial fields have been loaded!");

			// Objects that came from the database or from an earlier insert take the UPDATE
			// branch; only new objects, or ones after Delete, insert.
			if(_isUpdate == false) {
				var connection = SingletonConnection.getConnection(this._connectionString);
				
				using (var command = new SqliteCommand())
				{
					try
					{
						command.Connection = connection;
						command.CommandType = CommandType.Text;
						// The id column is left out so SQLite assigns the rowid, and the second
						// statement returns it as the scalar result of the same command.
						command.CommandText = "INSERT INTO [concert_data] ([anticipated_price],[creation_date],[difficulty],[id_organizer],[init_subscribers],[instruments],[marketing_type],[min_players],[players],[recorded],[score],[score_to_beat],[song],[visitors]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14); SELECT last_insert_rowid();";
						// Fields flagged null are written as DBNULL. After a reload, such a field
						// reads back as null.
						command.Parameters.Add(new SqliteParameter("@val1", DbType.Single) { Value = (IsNull(Fields.Anticipated_price) ? System.DBNull.Value : (object)_anticipated_price) });
						command.Parameters.Add(new SqliteParameter("@val2", DbType.Single) { Value = (IsNull(Fields.Creation_date) ? System.DBNull.Value : (object)_creation_date) });
						command.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = (IsNull(Fields.Difficulty) ? System.DBNull.Value : (object)_difficulty) });
						command.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = (IsNull(Fields.Id_organizer) ? System.DBNull.Value : (object)_id_organizer) });
						command.Parameters.Add(new SqliteParameter("@val5", DbType.Int64) { Value = (IsNull(Fields.Init_subscribers) ? System.DBNull.Value : (object)_init_subscribers) });
						command.Parameters.Add(new SqliteParameter("@val6", DbType.String) { Value = (IsNull(Fields.Instruments) ? System.DBNull.Value : (object)_instruments) });
						command.Parameters.Add(new SqliteParameter("@val7", DbType.Int64) { Value = (IsNull(Fields.Marketing_type) ? System.DBNull.Value : (object)_marketing_type) });
						command.Parameters.Add(new SqliteParameter("@val8", DbType.Int64) { Value = (IsNull(Fields.Min_players) ? System.DBNull.Value : (object)_min_players) });
						command.Parameters.Add(new SqliteParameter("@val9", DbType.String) { Value = (IsNull(Fields.Players) ? System.DBNull.Value : (object)_players) });
						command.Parameters.Add(new SqliteParameter("@val10", DbType.Int64) { Value = (IsNull(Fields.Recorded) ? System.DBNull.Value : (object)_recorded) });
						command.Parameters.Add(new SqliteParameter("@val11", DbType.Single) { Value = (IsNull(Fields.Score) ? System.DBNull.Value : (object)_score) });
						command.Parameters.Add(new SqliteParameter("@val12", DbType.Int64) { Value = (IsNull(Fields.Score_to_beat) ? System.DBNull.Value : (object)_score_to_beat) });
						command.Parameters.Add(new SqliteParameter("@val13", DbType.Int64) { Value = (IsNull(Fields.Song) ? System.DBNull.Value : (object)_song) });
						command.Parameters.Add(new SqliteParameter("@val14", DbType.String) { Value = (IsNull(Fields.Visitors) ? System.DBNull.Value : (object)_visitors) });

						// last_insert_rowid() comes back as a 64-bit integer, which the cast below
						// unboxes as long.
						object __id = command.ExecuteScalar();
						_id = (long)__id;
						_oldPrimaryKeyValue = _id;
						
						_isUpdate = true;
						_isDirty = false;

						// Set concurrency array
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
						   // The snapshot comes from reading the inserted row back, so it reflects
						   // values as SQLite stored them, e.g. floats after a round-trip.
						   _concurrencyArray = GetSerializedObject(new DAO.Concert_data(_id));
						}
					} // try
					catch (Exception e)
					{
						// Errors whose message contains "is full" go to
						// SqliteDatabase.HandleDiskFullException instead of being rethrown here;
						// all others are wrapped with the SQL text.
						if(e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						} else
						{
							throw new Exception("SQL: " + command.CommandText, e);
						}
					} // catch
				} // using
			} else {
				var connection = SingletonConnection.getConnection(this._connectionString);
				
				using (var command = new SqliteCommand())
				{
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					// All 14 data columns are written every time, not only changed ones; @val1 to
					// @val14 follow the same order as in the INSERT.
					command.CommandText = "UPDATE [concert_data] SET [anticipated_price]=@val1,[creation_date]=@val2,[difficulty]=@val3,[id_organizer]=@val4,[init_subscribers]=@val5,[instruments]=@val6,[marketing_type]=@val7,[min_players]=@val8,[players]=@val9,[recorded]=@val10,[score]=@val11,[score_to_beat]=@val12,[song]=@val13,[visitors]=@val14 WHERE id=@val15";
					command.Parameters.Add(new SqliteParameter("@val1", DbType.Single) { Value = (IsNull(Fields.Anticipated_price) ? System.DBNull.Value : (object)_anticipated_price) });
					command.Parameters.Add(new SqliteParameter("@val2", DbType.Single) { Value = (IsNull(Fields.Creation_date) ? System.DBNull.Value : (object)_creation_date) });
					command.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = (IsNull(Fields.Difficulty) ? System.DBNull.Value : (object)_difficulty) });
					command.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = (IsNull(Fields.Id_organizer) ? System.DBNull.Value : (object)_id_organizer) });
					command.Parameters.Add(new SqliteParameter("@val5", DbType.Int64) { Value = (IsNull(Fields.Init_subscribers) ? System.DBNull.Value : (object)_init_subscribers) });
					command.Parameters.Add(new SqliteParameter("@val6", DbType.String) { Value = (IsNull(Fields.Instruments) ? System.DBNull.Value : (object)_instruments) });
					command.Parameters.Add(new SqliteParameter("@val7", DbType.Int64) { Value = (IsNull(Fields.Marketing_type) ? System.DBNull.Value : (object)_marketing_type) });
					command.Parameters.Add(new SqliteParameter("@val8", DbType.Int64) { Value = (IsNull(Fields.Min_players) ? System.DBNull.Value : (object)_min_players) });
					command.Parameters.Add(new SqliteParameter("@val9", DbType.String) { Value = (IsNull(Fields.Players) ? System.DBNull.Value : (object)_players) });
					command.Parameters.Add(new SqliteParameter("@val10", DbType.Int64) { Value = (IsNull(Fields.Recorded) ? System.DBNull.Value : (object)_recorded) });
					command.Parameters.Add(new SqliteParameter("@val11", DbType.Single) { Value = (IsNull(Fields.Score) ? System.DBNull.Value : (object)_score) });
					command.Parameters.Add(new SqliteParameter("@val12", DbType.Int64) { Value = (IsNull(Fields.Score_to_beat) ? System.DBNull.Value : (object)_score_to_beat) });
					command.Parameters.Add(new SqliteParameter("@val13", DbType.Int64) { Value = (IsNull(Fields.Song) ? System.DBNull.Value : (object)_song) });
					command.Parameters.Add(new SqliteParameter("@val14", DbType.String) { Value = (IsNull(Fields.Visitors) ? System.DBNull.Value : (object)_visitors) });
					// Bound to the key captured at the last load or save, so the UPDATE targets
					// the row that was read even if Id has changed since.
					command.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);

					// Check for concurrency
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						// This check runs before the try, so OutOfSyncException reaches the caller
						// as thrown, not wrapped, and nothing is written.
						throw new OutOfSyncException("concert_data: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
					    // As with Delete, the affected-row count is not checked; an id no longer
					    // in the table updates nothing and still counts as saved.
					    command.ExecuteNonQuery();
					    // Only after a successful write does the tracked key follow the current Id
					    // and the object count as clean.
					    _oldPrimaryKeyValue = _id;
					    _isUpdate = true;
    					_isDirty = false;
						
						// Set concurrency array
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
						   // The snapshot is refreshed to the row as stored, so the next
						   // Save compares against this state.
						   _concurrencyArray = GetSerializedObject(new DAO.Concert_data(_id));
						}
					} // try
					catch (Exception e)
					{
						if(e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						} else
						{
							throw new Exception("SQL: " + command.CommandText, e);
						}
					} // catch
				} // using
			} // else 
		} // Save(bool forceSave))
		#endregion

		#region Static

		#region Static Select
		
		// Select all
		internal static DataTable GetAll()
		{
			// Returns every row; each row can be passed to the DataRow constructor to build a
			// full, writable object.
			return GetBySqlStatement("SELECT * FROM [concert_data]");
		} // GetAll()

		// Select table by specifying string - i.e. Concert_data.GetBySqlStatement("SELECT * FROM concert_data ORDER BY id")
		// OBS! Use {0} and {1} etc as values to prevent SQL injection attack.
		// i.e Concert_data.GetBySqlStatement("SELECT * FROM concert_data WHERE column = {0} AND column = {1}", new object[] { 1, "test" }));
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// Replace parameters
			int i = 0;
			// i counts all arguments while j counts only string arguments, so parameter names stay
			// dense. Example: arguments {5, "x"} map {0} to the literal 5 and {1} to @val1.
			int j = 1;
			Dictionary<string, string> p = new Dictionary<string, string>();
			foreach(object o in sqlParams)
			{
				if(o is string)
				{
					// The quoted form '{i}' is replaced first so the quotes disappear with it;
					// "WHERE b = '{1}'" becomes "WHERE b = @val1", not "'@val1'".
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					p.Add("@val" + j, (string)o);
					j++;
				}
				else
				{
					// Non-string arguments are inlined as text in the invariant culture, so 1.5
					// becomes "1.5" whatever the thread culture; only strings become parameters.
					sql = sql.Replace("{" + i + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
				}
				i++;
			}

			// Static methods have no instance field to read, so the connection string is fetched
			// again here.
			var connection = SingletonConnection.getConnection(Universal.GetConnectionString());
			
			using (var command = new SqliteCommand())
			{
				command.Connection = connection;
			    command.CommandType = CommandType.Text;
			    command.CommandText = sql;
				foreach(var key in p)
					command.Parameters.AddWithValue(key.Key, key.Value);
				
				try 
				{
				    using (var sqlAdapter = new SqliteDataAdapter())
				    {
				        using (var dataset = new DataSet())
				        {
				            sqlAdapter.SelectCommand = command;
				            sqlAdapter.Fill(dataset);
				            // Only the first result table is returned; other tables from a
				            // multi-statement query are discarded.
				            if(dataset.Tables.Count > 0)
				                return dataset.Tables[0];
				        }
				    }
				} // try
				catch (Exception e)
				{
					throw new Exception("SQL: " + command.CommandText, e);
				} // catch
			} // using command
			
			// Reached only when the query produced no result table, for example a statement that
			// returns no rows set, so callers must handle null.
			return null;
		} // GetBySqlStatement(string sql)

		#endregion
		#endregion

        #region concurrency

        /// <summary>
        /// Builds a byte snapshot of all fields in a fixed order. Two snapshots are equal only if
        /// every field serialises identically. Longs take 8 bytes, floats take 4, strings are
        /// length-prefixed and null strings are empty. For example, with all strings null the
        /// snapshot is 9×8 + 3×4 + 3 = 87 bytes.
        /// </summary>
        private Byte[] GetSerializedObject(Concert_data cls)
        {

            // The fields are serialised one by one in declaration order, and the same order is
            // used for every snapshot, so equal values give equal bytes.
            var serializedId = ObjectToByteArray(cls.Id);
            var serializedMin_players = ObjectToByteArray(cls.Min_players);
            var serializedPlayers = ObjectToByteArray(cls.Players);
            var serializedVisitors = ObjectToByteArray(cls.Visitors);
            var serializedSong = ObjectToByteArray(cls.Song);
            var serializedAnticipated_price = ObjectToByteArray(cls.Anticipated_price);
            var serializedScore = ObjectToByteArray(cls.Score);
            var serializedInstruments = ObjectToByteArray(cls.Instruments);
            var serializedDifficulty = ObjectToByteArray(cls.Difficulty);
            var serializedCreation_date = ObjectToByteArray(cls.Creation_date);
            var serializedInit_subscribers = ObjectToByteArray(cls.Init_subscribers);
            var serializedId_organizer = ObjectToByteArray(cls.Id_organizer);
            var serializedRecorded = ObjectToByteArray(cls.Recorded);
            var serializedMarketing_type = ObjectToByteArray(cls.Marketing_type);
            var serializedScore_to_beat = ObjectToByteArray(cls.Score_to_beat);

            // The buffer length is the sum of the 15 parts, so it grows with the string columns.
            var rv = new Byte[serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length + serializedCreation_date.Length + serializedInit_subscribers.Length + serializedId_organizer.Length + serializedRecorded.Length + serializedMarketing_type.Length + serializedScore_to_beat.Length];

            // Each copy starts where the previous parts end: Id at 0, Min_players at 8, Players at
            // 16, and so on, each offset the running sum of the lengths before it.
            System.Array.Copy(serializedId, 0, rv, 0, serializedId.Length);
            System.Array.Copy(serializedMin_players, 0, rv, serializedId.Length, serializedMin_players.Length);
            System.Array.Copy(serializedPlayers, 0, rv, serializedId.Length + serializedMin_players.Length, serializedPlayers.Length);
            System.Array.Copy(serializedVisitors, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length, serializedVisitors.Length);
            System.Array.Copy(serializedSong, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length, serializedSong.Length);
            System.Array.Copy(serializedAnticipated_price, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length, serializedAnticipated_price.Length);
            System.Array.Copy(serializedScore, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length, serializedScore.Length);
            System.Array.Copy(serializedInstruments, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length, serializedInstruments.Length);
            System.Array.Copy(serializedDifficulty, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length, serializedDifficulty.Length);
            System.Array.Copy(serializedCreation_date, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length, serializedCreation_date.Length);
            System.Array.Copy(serializedInit_subscribers, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length + serializedCreation_date.Length, serializedInit_subscribers.Length);
            System.Array.Copy(serializedId_organizer, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length + serializedCreation_date.Length + serializedInit_subscribers.Length, serializedId_organizer.Length);
            System.Array.Copy(serializedRecorded, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length + serializedCreation_date.Length + serializedInit_subscribers.Length + serializedId_organizer.Length, serializedRecorded.Length);
            System.Array.Copy(serializedMarketing_type, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length + serializedCreation_date.Length + serializedInit_subscribers.Length + serializedId_organizer.Length + serializedRecorded.Length, serializedMarketing_type.Length);
            System.Array.Copy(serializedScore_to_beat, 0, rv, serializedId.Length + serializedMin_players.Length + serializedPlayers.Length + serializedVisitors.Length + serializedSong.Length + serializedAnticipated_price.Length + serializedScore.Length + serializedInstruments.Length + serializedDifficulty.Length + serializedCreation_date.Length + serializedInit_subscribers.Length + serializedId_organizer.Length + serializedRecorded.Length + serializedMarketing_type.Length, serializedScore_to_beat.Length);

            return rv;
        }

        /// <summary>
        /// Reloads the row and compares its snapshot byte by byte with the one stored at the last
        /// load or save; any difference in any field means the row changed since.
        /// </summary>
        protected bool IsDataEqual()
        {
            // The row is reread by the current Id through a full load, which throws if the row has
            // since been deleted.
            var db = new DAO.Concert_data(Id);
            var rv = _concurrencyArray;
            var serializedDb = GetSerializedObject(db);
            // Different lengths can only come from string columns of different length, so the
            // comparison stops there without scanning.
            if (rv.Length != serializedDb.Length)
                return false;

            for (int i = 0; i < rv.Length; i++)
            {
                if (rv[i] != serializedDb[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Turns one field value into bytes using BinaryWriter's formats, so equal values always
        /// give equal bytes.
        /// </summary>
        private Byte[] ObjectToByteArray(Object obj)
        {
            // A null input, which in practice is a null string field such as one loaded from
            // NULL, is written as an empty string, so null and empty strings produce the same bytes.
            if (obj == null)
                obj = string.Empty;

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    // BinaryWriter puts a variable-length size prefix before a string's UTF-8
                    // bytes, so "abc" becomes 4 bytes, a length byte of 3 plus three characters,
                    // and an empty string becomes the single byte 0.
                    if (obj is string)
                        writer.Write((string)obj);
                    else if (obj is long)
                        writer.Write((long)obj);
                    else if (obj is float)
                        writer.Write((float)obj);
                    else
                        writer.Write(obj.ToString());
                    // The writer is flushed before ToArray so all buffered bytes are in the stream
                    // when the array is taken.
                    writer.Flush();
                    return ms.ToArray();
                }
            }
        }

        #endregion
	}
}
