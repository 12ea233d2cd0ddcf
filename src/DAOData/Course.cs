/*
 * Maps one row of the course table in SQLite to an object and back, with loading, insert, update
 * and delete. Each constructor builds two per-field dictionaries and then either leaves the object
 * empty for insertion or loads a row, by key through Get or from a DataRow through Fill. Loading
 * goes through the property setters, and the dirty flag is cleared once loading ends. Setters and
 * SetNull mark the object dirty and keep one null flag per column, and Save turns those flags into
 * DBNull parameters in an INSERT for a new object or an UPDATE keyed on the loaded id. With a
 * concurrency option other than Ignore, a byte snapshot is kept after each load or write, and Save
 * compares it with a fresh reload before updating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;

namespace DAOData
{
    /// <summary>
    /// The Data Access Object class for the course table
    /// </summary>
    [Serializable()]
    public abstract class Course
    {
		
		/// <summary>
		/// Runs as a field initializer, so it is already set when a constructor body copies it into
		/// _connectionString; each instance calls Universal.GetConnectionString once.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Backing value of the key. Only the Id setter and Save after an INSERT write it; in the
		/// second case it takes the value returned by last_insert_rowid().
		/// </summary>
		private long _id;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _type;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _days;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _requiredLevel;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _prerequisite;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private float _price;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _cost_hunger;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _cost_energy;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _motivation;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _social_life;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _script;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _interpret;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _audio;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _edition;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _effects;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _level_stars;
        /// <summary>
        /// No description provided in the database
        /// </summary>
		private long _channel_type;
		/// <summary>
		/// True once any setter or SetNull has run since the last load or write. Save returns
		/// without touching the database while it is false, so the loaders reset it after their own
		/// setter calls.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses the SQL that Save runs: false gives an INSERT and true an UPDATE. Every
		/// constructor that loads a row sets it to true, a successful INSERT sets it to true, and
		/// Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either through an explicit field list or a
		/// DataRow that lacks columns. Save then refuses to write unless forceSave is passed,
		/// because the UPDATE writes every column and would store NULL for the ones that were
		/// never read.
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken after a load or a successful write when
		/// concurrency is not Ignore. IsDataEqual compares it with a fresh reload before an UPDATE.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed per instance by the constructor. Ignore is the value every constructor without an
		/// options argument picks, and it turns off both the snapshot and the pre-update
		/// comparison.
		/// </summary>
		private readonly DAO.Course.ConcurrencyOptions _concurrency;
        protected const string LayerGenTableName = "course";
		protected const string LayerGenTableNameDelimited = "[course]";
		private const string LayerGenFieldNames = "[audio],[channel_type],[cost_energy],[cost_hunger],[days],[edition],[effects],[interpret],[level_stars],[motivation],[prerequisite],[price],[requiredLevel],[script],[social_life],[type]";
		/// <summary>
		/// Sixteen placeholders, one for each name in LayerGenFieldNames. Adding a column means
		/// extending both strings and the parameter lists in both Save branches together.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Per-field null flags. True means Save sends DBNull for that column, whatever the backing
		/// value holds. Every constructor starts all seventeen entries at true. Setters, UnsetNull
		/// and loads that find a value set them to false.
		/// </summary>
		private readonly Dictionary<DAO.Course.Fields,bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name. Fill uses it to read a DataRow and Get uses it to
        /// build a partial select list. It must be filled before Get or Fill runs, because both
        /// index it.
        /// </summary>
        private readonly Dictionary<DAO.Course.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key the row had when it was loaded or inserted. The UPDATE's WHERE clause uses this
        /// value rather than the current _id, and it is refreshed after each successful write.
        /// </summary>
        private long _oldPrimaryKeyValue;

		
		/// <summary>
		/// Builds an empty object for insertion. Every field starts as null, and Save writes those
		/// null fields as NULL.
		/// </summary>
		protected Course()
        {
			_concurrency = DAO.Course.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};
			// No row was read, so this records the default 0 of _id.
			_oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Loads every column of row id through Get. When no row has that id, Get throws, wrapped
        /// in an Exception that carries the SQL text. The null and name dictionaries are built
        /// first because Get indexes both.
        /// </summary>
        protected Course(long id)
        {
			_concurrency = DAO.Course.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};

			// Get clears _isDirty after its own setter calls, so the object starts clean even
			// though those setters marked it dirty.
			Get(id);
			_oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Loads only the listed fields plus the key. A non-empty list marks the object read-only,
        /// so Save then needs forceSave. A null or empty list behaves like the single-argument
        /// constructor and reads every column.
        /// </summary>
        protected Course(long id, List<DAO.Course.Fields> fields)
        {
			_concurrency = DAO.Course.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Only this line and Fill set the read-only flag to true; Get never clears it.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};

			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// Builds an object from a DataRow, such as one returned by GetAll or GetBySqlStatement.
        /// Any column absent from the row's table makes the object read-only through Fill.
        /// </summary>
        protected Course(DataRow dr)
        {
			_concurrency = DAO.Course.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};

			Fill(dr);
			// Fill runs the property setters, which mark the object dirty, so the flag is cleared
			// straight after. Without this, the first Save would rewrite an unchanged row.
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
        }

		/// <summary>
		/// Insert constructor that also fixes the concurrency mode. With an option other than
		/// Ignore, the first snapshot is taken only by Save after the INSERT succeeds.
		/// </summary>
		protected Course(DAO.Course.ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};
			_oldPrimaryKeyValue = this._id;
        }

        protected Course(long id, DAO.Course.ConcurrencyOptions concurrency)
        {
			// Assigned before Get because Get reads _concurrency at its end to decide whether to
			// take the snapshot.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};

			Get(id);
			_oldPrimaryKeyValue = this._id;
        }

        protected Course(long id, List<DAO.Course.Fields> fields, DAO.Course.ConcurrencyOptions concurrency)
        {
			// Set first for the same reason: Get checks it after reading the row.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};

			Get(id, fields);
			_oldPrimaryKeyValue = this._id;
        }

        protected Course(DataRow dr, DAO.Course.ConcurrencyOptions concurrency)
        {
			// Fill reads _concurrency at its end, so it must be set before Fill runs.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Course.Fields,bool>()
			{
				{DAO.Course.Fields.Id, true},
				{DAO.Course.Fields.Type, true},
				{DAO.Course.Fields.Days, true},
				{DAO.Course.Fields.RequiredLevel, true},
				{DAO.Course.Fields.Prerequisite, true},
				{DAO.Course.Fields.Price, true},
				{DAO.Course.Fields.Cost_hunger, true},
				{DAO.Course.Fields.Cost_energy, true},
				{DAO.Course.Fields.Motivation, true},
				{DAO.Course.Fields.Social_life, true},
				{DAO.Course.Fields.Script, true},
				{DAO.Course.Fields.Interpret, true},
				{DAO.Course.Fields.Audio, true},
				{DAO.Course.Fields.Edition, true},
				{DAO.Course.Fields.Effects, true},
				{DAO.Course.Fields.Level_stars, true},
				{DAO.Course.Fields.Channel_type, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Course.Fields,string>()
			{
				{DAO.Course.Fields.Id, LayerGenPrimaryKey},
				{DAO.Course.Fields.Type, "type"},
				{DAO.Course.Fields.Days, "days"},
				{DAO.Course.Fields.RequiredLevel, "requiredLevel"},
				{DAO.Course.Fields.Prerequisite, "prerequisite"},
				{DAO.Course.Fields.Price, "price"},
				{DAO.Course.Fields.Cost_hunger, "cost_hunger"},
				{DAO.Course.Fields.Cost_energy, "cost_energy"},
				{DAO.Course.Fields.Motivation, "motivation"},
				{DAO.Course.Fields.Social_life, "social_life"},
				{DAO.Course.Fields.Script, "script"},
				{DAO.Course.Fields.Interpret, "interpret"},
				{DAO.Course.Fields.Audio, "audio"},
				{DAO.Course.Fields.Edition, "edition"},
				{DAO.Course.Fields.Effects, "effects"},
				{DAO.Course.Fields.Level_stars, "level_stars"},
				{DAO.Course.Fields.Channel_type, "channel_type"}
			};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = this._id;
        }

		public virtual long Id
        {
            get { return _id; }
            // The setter does not clear the Id null flag, so Fill and Get call UnsetNull for it
            // themselves. It also leaves _oldPrimaryKeyValue alone. A changed Id therefore does
            // not change which row the next UPDATE targets, while Delete uses the current Id.
            protected set { _id = value; _isDirty = true; }
        }

		public virtual long Type
        {
            get { return _type; }
            // Assigning any value, including 0, clears the null flag. This is the only way a field
            // stops being written as NULL on Save.
            set { _type = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Type);}
        }

		/// <summary>
		/// Like every setter after Id, this marks the object dirty and clears the null flag.
		/// Assigning the value already held still causes a write on the next Save.
		/// </summary>
		public virtual long Days
        {
            get { return _days; }
            set { _days = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Days);}
        }

		public virtual long RequiredLevel
        {
            get { return _requiredLevel; }
            set { _requiredLevel = value; _isDirty = true; UnsetNull(DAO.Course.Fields.RequiredLevel);}
        }

		public virtual long Prerequisite
        {
            get { return _prerequisite; }
            set { _prerequisite = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Prerequisite);}
        }

		public virtual float Price
        {
            get { return _price; }
            set { _price = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Price);}
        }

		public virtual long Cost_hunger
        {
            get { return _cost_hunger; }
            set { _cost_hunger = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Cost_hunger);}
        }

		public virtual long Cost_energy
        {
            get { return _cost_energy; }
            set { _cost_energy = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Cost_energy);}
        }

		public virtual long Motivation
        {
            get { return _motivation; }
            set { _motivation = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Motivation);}
        }

		public virtual long Social_life
        {
            get { return _social_life; }
            set { _social_life = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Social_life);}
        }

		public virtual long Script
        {
            get { return _script; }
            set { _script = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Script);}
        }

		public virtual long Interpret
        {
            get { return _interpret; }
            set { _interpret = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Interpret);}
        }

		public virtual long Audio
        {
            get { return _audio; }
            set { _audio = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Audio);}
        }

		public virtual long Edition
        {
            get { return _edition; }
            set { _edition = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Edition);}
        }

		public virtual long Effects
        {
            get { return _effects; }
            set { _effects = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Effects);}
        }

		public virtual long Level_stars
        {
            get { return _level_stars; }
            set { _level_stars = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Level_stars);}
        }

		public virtual long Channel_type
        {
            get { return _channel_type; }
            set { _channel_type = value; _isDirty = true; UnsetNull(DAO.Course.Fields.Channel_type);}
        }

		/// <summary>
		/// Copies one DataRow into the fields, one column at a time in the same pattern. A present
		/// non-null value goes through the setter, and a DBNull value sets the null flag. A column
		/// missing from the table sets the flag and makes the object read-only. For example, a row
		/// from a query that selected only id and days leaves the object read-only, with fifteen
		/// fields flagged null.
		/// </summary>
		protected void Fill(DataRow dr)
        {

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Id]] != System.DBNull.Value)
				{
                    // The unbox cast requires the cell to hold a boxed Int64. Any other numeric
                    // type throws InvalidCastException, which Fill does not catch.
                    Id = (long)dr[_internalNameDictionary[DAO.Course.Fields.Id]];
					UnsetNull(DAO.Course.Fields.Id);
				}
				else
				{
					// SetNull also marks the object dirty, so the callers of Fill clear the flag
					// afterwards.
					SetNull(DAO.Course.Fields.Id);
				}
			}
			else
			{
				// With no id column, _id keeps its earlier value, which is 0 on a fresh object.
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Id);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Type]] != System.DBNull.Value)
				{
                    Type = (long)dr[_internalNameDictionary[DAO.Course.Fields.Type]];
					UnsetNull(DAO.Course.Fields.Type);
				}
				else
				{
					SetNull(DAO.Course.Fields.Type);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Type);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Days], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Days]] != System.DBNull.Value)
				{
                    Days = (long)dr[_internalNameDictionary[DAO.Course.Fields.Days]];
					UnsetNull(DAO.Course.Fields.Days);
				}
				else
				{
					SetNull(DAO.Course.Fields.Days);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Days);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.RequiredLevel], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.RequiredLevel]] != System.DBNull.Value)
				{
                    RequiredLevel = (long)dr[_internalNameDictionary[DAO.Course.Fields.RequiredLevel]];
					UnsetNull(DAO.Course.Fields.RequiredLevel);
				}
				else
				{
					SetNull(DAO.Course.Fields.RequiredLevel);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.RequiredLevel);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Prerequisite], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Prerequisite]] != System.DBNull.Value)
				{
                    Prerequisite = (long)dr[_internalNameDictionary[DAO.Course.Fields.Prerequisite]];
					UnsetNull(DAO.Course.Fields.Prerequisite);
				}
				else
				{
					SetNull(DAO.Course.Fields.Prerequisite);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Prerequisite);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Price], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Price]] != System.DBNull.Value)
				{
                    // Convert.ToSingle accepts any numeric cell here, so price is not tied to a
                    // single boxed type the way the long columns are.
                    Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Course.Fields.Price]]);
					UnsetNull(DAO.Course.Fields.Price);
				}
				else
				{
					SetNull(DAO.Course.Fields.Price);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Price);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Cost_hunger], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Cost_hunger]] != System.DBNull.Value)
				{
                    Cost_hunger = (long)dr[_internalNameDictionary[DAO.Course.Fields.Cost_hunger]];
					UnsetNull(DAO.Course.Fields.Cost_hunger);
				}
				else
				{
					SetNull(DAO.Course.Fields.Cost_hunger);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Cost_hunger);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Cost_energy], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Cost_energy]] != System.DBNull.Value)
				{
                    Cost_energy = (long)dr[_internalNameDictionary[DAO.Course.Fields.Cost_energy]];
					UnsetNull(DAO.Course.Fields.Cost_energy);
				}
				else
				{
					SetNull(DAO.Course.Fields.Cost_energy);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Cost_energy);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Motivation], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Motivation]] != System.DBNull.Value)
				{
                    Motivation = (long)dr[_internalNameDictionary[DAO.Course.Fields.Motivation]];
					UnsetNull(DAO.Course.Fields.Motivation);
				}
				else
				{
					SetNull(DAO.Course.Fields.Motivation);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Motivation);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Social_life], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Social_life]] != System.DBNull.Value)
				{
                    Social_life = (long)dr[_internalNameDictionary[DAO.Course.Fields.Social_life]];
					UnsetNull(DAO.Course.Fields.Social_life);
				}
				else
				{
					SetNull(DAO.Course.Fields.Social_life);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Social_life);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Script], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Script]] != System.DBNull.Value)
				{
                    Script = (long)dr[_internalNameDictionary[DAO.Course.Fields.Script]];
					UnsetNull(DAO.Course.Fields.Script);
				}
				else
				{
					SetNull(DAO.Course.Fields.Script);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Script);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Interpret], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Interpret]] != System.DBNull.Value)
				{
                    Interpret = (long)dr[_internalNameDictionary[DAO.Course.Fields.Interpret]];
					UnsetNull(DAO.Course.Fields.Interpret);
				}
				else
				{
					SetNull(DAO.Course.Fields.Interpret);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Interpret);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Audio], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Audio]] != System.DBNull.Value)
				{
                    Audio = (long)dr[_internalNameDictionary[DAO.Course.Fields.Audio]];
					UnsetNull(DAO.Course.Fields.Audio);
				}
				else
				{
					SetNull(DAO.Course.Fields.Audio);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Audio);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Edition], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Edition]] != System.DBNull.Value)
				{
                    Edition = (long)dr[_internalNameDictionary[DAO.Course.Fields.Edition]];
					UnsetNull(DAO.Course.Fields.Edition);
				}
				else
				{
					SetNull(DAO.Course.Fields.Edition);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Edition);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Effects], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Effects]] != System.DBNull.Value)
				{
                    Effects = (long)dr[_internalNameDictionary[DAO.Course.Fields.Effects]];
					UnsetNull(DAO.Course.Fields.Effects);
				}
				else
				{
					SetNull(DAO.Course.Fields.Effects);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Effects);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Level_stars], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Level_stars]] != System.DBNull.Value)
				{
                    Level_stars = (long)dr[_internalNameDictionary[DAO.Course.Fields.Level_stars]];
					UnsetNull(DAO.Course.Fields.Level_stars);
				}
				else
				{
					SetNull(DAO.Course.Fields.Level_stars);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Level_stars);
			}

			
			if (HasField(_internalNameDictionary[DAO.Course.Fields.Channel_type], dr))
			{
				if (dr[_internalNameDictionary[DAO.Course.Fields.Channel_type]] != System.DBNull.Value)
				{
                    Channel_type = (long)dr[_internalNameDictionary[DAO.Course.Fields.Channel_type]];
					UnsetNull(DAO.Course.Fields.Channel_type);
				}
				else
				{
					SetNull(DAO.Course.Fields.Channel_type);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(DAO.Course.Fields.Channel_type);
			}

			// Taken after every column is processed, so the snapshot holds the loaded values. With
			// Ignore, _concurrencyArray is left as it was.
			if (_concurrency != DAO.Course.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }

        }

        /// <summary>
        /// Scans the reader's columns with an exact, case-sensitive string comparison. A column
        /// returned as Days would not match days and would be treated as absent.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the schema of the row's table, not the row's values, so a present column that
        /// holds DBNull still counts as a field.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

		/// <summary>
		/// Reads one row by key with a single SELECT. A null or empty field list selects every
		/// column. Otherwise only the key and the listed columns are read, and the HasField checks
		/// below flag the rest as null. The key goes into the SQL text as a literal number.
		/// </summary>
		protected void Get(long id, List<DAO.Course.Fields> fields)
        {
            string selectClause;
			if (fields == null || fields.Count == 0)
            {
                selectClause = "*";
            }
            else
            {
                // The key column is always selected first, so the unconditional read of id below
                // always finds it. For fields {Days, Price} the clause becomes [id],[days],[price]
                // once the trailing comma is trimmed. Listing Id again just repeats [id].
                selectClause = "[" + _internalNameDictionary[DAO.Course.Fields.Id] + "],";
                foreach (DAO.Course.Fields f in fields)
                {
                    selectClause += "[" + _internalNameDictionary[f] + "],";
                }
                selectClause = selectClause.TrimEnd(',');
            }

            // For id 7 with all columns, the text is SELECT * FROM [course] WHERE id=7. Only the
            // command is scoped by using; the connection comes from SingletonConnection.
            string sql = "SELECT " + selectClause + " FROM [" + LayerGenTableName + "] WHERE id=" + id;
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
				cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // An id with no row throws here, inside the try. Callers therefore receive
                        // it as the inner exception of the Exception built in the catch below.
                        if (!dr.HasRows)
                        {
							throw new RowNotFoundException("" + LayerGenTableName + ": Could not find row with id of " + id + "");
                        }
                        while (dr.Read())
                        {
							// No HasField check is needed, because the select clause always
							// contains the key, either through * or explicitly.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Course.Fields.Id);
							// The || short-circuits, so GetOrdinal runs only for a column the
							// reader actually has. Absent columns and NULL columns both end up
							// flagged null.
							if (!HasField("type", dr) || dr.IsDBNull(dr.GetOrdinal("type")))
								SetNull(DAO.Course.Fields.Type);
							else
							{
								// The same unbox rule as in Fill applies: the reader must return
								// an Int64 for this column.
								Type = (long)dr["type"];
								UnsetNull(DAO.Course.Fields.Type);
							}
							if (!HasField("days", dr) || dr.IsDBNull(dr.GetOrdinal("days")))
								SetNull(DAO.Course.Fields.Days);
							else
							{
								Days = (long)dr["days"];
								UnsetNull(DAO.Course.Fields.Days);
							}
							if (!HasField("requiredLevel", dr) || dr.IsDBNull(dr.GetOrdinal("requiredLevel")))
								SetNull(DAO.Course.Fields.RequiredLevel);
							else
							{
								RequiredLevel = (long)dr["requiredLevel"];
								UnsetNull(DAO.Course.Fields.RequiredLevel);
							}
							if (!HasField("prerequisite", dr) || dr.IsDBNull(dr.GetOrdinal("prerequisite")))
								SetNull(DAO.Course.Fields.Prerequisite);
							else
							{
								Prerequisite = (long)dr["prerequisite"];
								UnsetNull(DAO.Course.Fields.Prerequisite);
							}
							if (!HasField("price", dr) || dr.IsDBNull(dr.GetOrdinal("price")))
								SetNull(DAO.Course.Fields.Price);
							else
							{
								// Convert.ToSingle accepts whatever numeric type the reader
								// returns for this column.
								Price = Convert.ToSingle(dr["price"]);
								UnsetNull(DAO.Course.Fields.Price);
							}
							if (!HasField("cost_hunger", dr) || dr.IsDBNull(dr.GetOrdinal("cost_hunger")))
								SetNull(DAO.Course.Fields.Cost_hunger);
							else
							{
								Cost_hunger = (long)dr["cost_hunger"];
								UnsetNull(DAO.Course.Fields.Cost_hunger);
							}
							if (!HasField("cost_energy", dr) || dr.IsDBNull(dr.GetOrdinal("cost_energy")))
								SetNull(DAO.Course.Fields.Cost_energy);
							else
							{
								Cost_energy = (long)dr["cost_energy"];
								UnsetNull(DAO.Course.Fields.Cost_energy);
							}
							if (!HasField("motivation", dr) || dr.IsDBNull(dr.GetOrdinal("motivation")))
								SetNull(DAO.Course.Fields.Motivation);
							else
							{
								Motivation = (long)dr["motivation"];
								UnsetNull(DAO.Course.Fields.Motivation);
							}
							if (!HasField("social_life", dr) || dr.IsDBNull(dr.GetOrdinal("social_life")))
								SetNull(DAO.Course.Fields.Social_life);
							else
							{
								Social_life = (long)dr["social_life"];
								UnsetNull(DAO.Course.Fields.Social_life);
							}
							if (!HasField("script", dr) || dr.IsDBNull(dr.GetOrdinal("script")))
								SetNull(DAO.Course.Fields.Script);
							else
							{
								Script = (long)dr["script"];
								UnsetNull(DAO.Course.Fields.Script);
							}
							if (!HasField("interpret", dr) || dr.IsDBNull(dr.GetOrdinal("interpret")))
								SetNull(DAO.Course.Fields.Interpret);
							else
							{
								Interpret = (long)dr["interpret"];
								UnsetNull(DAO.Course.Fields.Interpret);
							}
							if (!HasField("audio", dr) || dr.IsDBNull(dr.GetOrdinal("audio")))
								SetNull(DAO.Course.Fields.Audio);
							else
							{
								Audio = (long)dr["audio"];
								UnsetNull(DAO.Course.Fields.Audio);
							}
							if (!HasField("edition", dr) || dr.IsDBNull(dr.GetOrdinal("edition")))
								SetNull(DAO.Course.Fields.Edition);
							else
							{
								Edition = (long)dr["edition"];
								UnsetNull(DAO.Course.Fields.Edition);
							}
							if (!HasField("effects", dr) || dr.IsDBNull(dr.GetOrdinal("effects")))
								SetNull(DAO.Course.Fields.Effects);
							else
							{
								Effects = (long)dr["effects"];
								UnsetNull(DAO.Course.Fields.Effects);
							}
							if (!HasField("level_stars", dr) || dr.IsDBNull(dr.GetOrdinal("level_stars")))
								SetNull(DAO.Course.Fields.Level_stars);
							else
							{
								Level_stars = (long)dr["level_stars"];
								UnsetNull(DAO.Course.Fields.Level_stars);
							}
							if (!HasField("channel_type", dr) || dr.IsDBNull(dr.GetOrdinal("channel_type")))
								SetNull(DAO.Course.Fields.Channel_type);
							else
							{
								Channel_type = (long)dr["channel_type"];
								UnsetNull(DAO.Course.Fields.Channel_type);
							}
                        }

		                // Placed after the loop because the setters and SetNull calls above all
		                // set _isDirty. Clearing it here leaves a freshly loaded object clean.
		                _isDirty = false;
		                // With Ignore, no snapshot is stored, and Save never calls IsDataEqual.
		                if (_concurrency != DAO.Course.ConcurrencyOptions.Ignore)
		                {
		                    _concurrencyArray = GetSerializedObject(this);
		                }

                    }
                }
                catch (Exception exc)
                {
                    // Every failure in the query, RowNotFoundException included, is rethrown as a
                    // plain Exception whose message is SQL: followed by the command text.
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
        }

		/// <summary>
		/// Full-row load: passing null makes Get select *.
		/// </summary>
		private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Only clears the flag. Unlike SetNull, it leaves _isDirty alone.
        /// </summary>
        private void UnsetNull(DAO.Course.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marks the object dirty so Save writes the change. The column then receives SQL NULL.
		/// </summary>
		public void SetNull(DAO.Course.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Looks the flag up directly, so a Fields value outside the seventeen entries added by the
		/// constructors throws KeyNotFoundException. A new object reports true for every field
		/// until that field is set.
		/// </summary>
		public bool IsNull(DAO.Course.Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every non-key field as null after a delete, leaving _id unchanged. A later Save
		/// therefore inserts NULLs unless the fields are set again.
		/// </summary>
		private void ResetToDefault()
		{

			
			_nullDictionary[DAO.Course.Fields.Type] = true;

			
			_nullDictionary[DAO.Course.Fields.Days] = true;

			
			_nullDictionary[DAO.Course.Fields.RequiredLevel] = true;

			
			_nullDictionary[DAO.Course.Fields.Prerequisite] = true;

			
			_nullDictionary[DAO.Course.Fields.Price] = true;

			
			_nullDictionary[DAO.Course.Fields.Cost_hunger] = true;

			
			_nullDictionary[DAO.Course.Fields.Cost_energy] = true;

			
			_nullDictionary[DAO.Course.Fields.Motivation] = true;

			
			_nullDictionary[DAO.Course.Fields.Social_life] = true;

			
			_nullDictionary[DAO.Course.Fields.Script] = true;

			
			_nullDictionary[DAO.Course.Fields.Interpret] = true;

			
			_nullDictionary[DAO.Course.Fields.Audio] = true;

			
			_nullDictionary[DAO.Course.Fields.Edition] = true;

			
			_nullDictionary[DAO.Course.Fields.Effects] = true;

			
			_nullDictionary[DAO.Course.Fields.Level_stars] = true;

			
			_nullDictionary[DAO.Course.Fields.Channel_type] = true;

			// The key is kept, so after Delete the object still reports the deleted row's id until
			// an INSERT replaces it.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id, written into the SQL as a number. A key with no row deletes
		/// nothing and raises no error, and the object is still reset. An exception is rethrown
		/// with the SQL text and leaves the flags unchanged, because the reset steps run only after
		/// ExecuteNonQuery returns.
		/// </summary>
		public void Delete()
        {
            string sql = "DELETE FROM " + LayerGenTableNameDelimited +" WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
				cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }

			// Afterwards the object is a new, clean record. _isUpdate false makes the next Save an
			// INSERT, and _isDirty false makes Save do nothing until a setter or SetNull runs.
			// Setting only Days to 5 and saving then inserts a new row with 5 in days and NULL in
			// the other fifteen columns.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;

        }

        /// <summary>
        /// Ordinary save: passing false makes partially loaded objects throw instead of writing.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        // Include this override so that partially-filled objects can be saved (e.g. when autogenerating querier classes)
	    public void Save(bool forceSave)
	    {
            // Returns without any SQL for a clean object. This includes a new object on which no
            // setter or SetNull has run, so such an object is never inserted.
            if (!_isDirty)
                return;
            
            // This class is one of those that was filled partially, so we don't allow saving without an override
            if (_isReadOnly && !forceSave)
            {
                // Thrown before any SQL runs, so the object stays dirty and unchanged.
                throw new DAO.ReadOnlyException("" + LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
            }
            // INSERT path, taken by objects from the no-key constructors and by objects reset
            // through Delete.
            if (!_isUpdate)
	        {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
						cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The batch runs the INSERT and then SELECT last_insert_rowid() on the
                        // same command, so ExecuteScalar yields the new row's key.
                        cmd.CommandText = "INSERT INTO [" + LayerGenTableName + "] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();" ;

						// A null field is sent as DBNull, so a row saved from an empty object
						// holds NULL in every column. For example, a new object with only Days
						// set to 5 inserts 5 for days and NULL everywhere else.
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Audio) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = _audio});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Channel_type) ? new SqliteParameter("@val2", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64){Value = _channel_type});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Cost_energy) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = _cost_energy});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Cost_hunger) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = _cost_hunger});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Days) ? new SqliteParameter("@val5", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64){Value = _days});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Edition) ? new SqliteParameter("@val6", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64){Value = _edition});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Effects) ? new SqliteParameter("@val7", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64){Value = _effects});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Interpret) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = _interpret});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Level_stars) ? new SqliteParameter("@val9", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64){Value = _level_stars});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Motivation) ? new SqliteParameter("@val10", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64){Value = _motivation});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Prerequisite) ? new SqliteParameter("@val11", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64){Value = _prerequisite});
						// Price is the only Single parameter. Its null value is DBNull, like the
						// others.
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Price) ? new SqliteParameter("@val12", System.Data.DbType.Single){Value = System.DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Single){Value = _price});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.RequiredLevel) ? new SqliteParameter("@val13", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64){Value = _requiredLevel});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Script) ? new SqliteParameter("@val14", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Int64){Value = _script});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Social_life) ? new SqliteParameter("@val15", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.Int64){Value = _social_life});
						cmd.Parameters.Add(IsNull(DAO.Course.Fields.Type) ? new SqliteParameter("@val16", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val16", System.Data.DbType.Int64){Value = _type});

						// The cast expects the scalar to come back as Int64.
						object scopeIdentity = cmd.ExecuteScalar();
						// Written directly rather than through the protected Id setter, so the key
						// is replaced without another pass through the dirty flag.
						this._id = (long)scopeIdentity;
						_oldPrimaryKeyValue = this._id;

						// These run only after ExecuteScalar returns. If it throws, the object
						// stays dirty and still new, and another Save tries the INSERT again.
						_isUpdate = true;
						_isDirty = false;

		                if (_concurrency != DAO.Course.ConcurrencyOptions.Ignore)
		                {
		                    // The snapshot comes from a fresh DAO.Course load of the new row, not
		                    // from this object, so it holds what the database stored.
		                    _concurrencyArray = GetSerializedObject(new DAO.Course(this._id));
		                }

                    }
	                catch (Exception exc)
	                {
	                    // A disk-full error is recognised only by its message text and handed to
	                    // SqliteDatabase.HandleDiskFullException instead of being rethrown.
	                    if (exc.Message.Contains("is full"))
	                        SqliteDatabase.HandleDiskFullException((SqliteException) exc);
                        else
	                        throw new Exception("SQL: " + cmd.CommandText, exc);
	                }
                }

	        }

            else
            {
            	SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
                {
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;
					// Every non-key column is written on each update, whether it changed or not,
					// and a field flagged null writes NULL. The row is chosen by @val17.
					cmd.CommandText = "UPDATE [" + LayerGenTableName + "] SET [audio]=@val1,[channel_type]=@val2,[cost_energy]=@val3,[cost_hunger]=@val4,[days]=@val5,[edition]=@val6,[effects]=@val7,[interpret]=@val8,[level_stars]=@val9,[motivation]=@val10,[prerequisite]=@val11,[price]=@val12,[requiredLevel]=@val13,[script]=@val14,[social_life]=@val15,[type]=@val16 WHERE id=@val17";

					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Audio) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = _audio});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Channel_type) ? new SqliteParameter("@val2", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64){Value = _channel_type});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Cost_energy) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = _cost_energy});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Cost_hunger) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = _cost_hunger});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Days) ? new SqliteParameter("@val5", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64){Value = _days});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Edition) ? new SqliteParameter("@val6", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64){Value = _edition});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Effects) ? new SqliteParameter("@val7", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64){Value = _effects});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Interpret) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = _interpret});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Level_stars) ? new SqliteParameter("@val9", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64){Value = _level_stars});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Motivation) ? new SqliteParameter("@val10", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64){Value = _motivation});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Prerequisite) ? new SqliteParameter("@val11", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64){Value = _prerequisite});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Price) ? new SqliteParameter("@val12", System.Data.DbType.Single){Value = System.DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Single){Value = _price});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.RequiredLevel) ? new SqliteParameter("@val13", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64){Value = _requiredLevel});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Script) ? new SqliteParameter("@val14", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Int64){Value = _script});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Social_life) ? new SqliteParameter("@val15", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.Int64){Value = _social_life});
					cmd.Parameters.Add(IsNull(DAO.Course.Fields.Type) ? new SqliteParameter("@val16", System.Data.DbType.Int64){Value = System.DBNull.Value} : new SqliteParameter("@val16", System.Data.DbType.Int64){Value = _type});
					// AddWithValue infers the type from the boxed long. For an object loaded with
					// id 7 whose Id a subclass later set to 9, this UPDATE still targets row 7,
					// and _oldPrimaryKeyValue becomes 9 only after the write.
					cmd.Parameters.AddWithValue("@val17", _oldPrimaryKeyValue);

					// The check runs before the try block, so an OutOfSyncException reaches the
					// caller unwrapped and nothing is written. IsDataEqual reloads the row, which
					// adds one SELECT to each save that checks concurrency.
					if (_concurrency != DAO.Course.ConcurrencyOptions.Ignore)
	                {
	                    if (!IsDataEqual())
                            throw new OutOfSyncException("" + LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
	                }

                    try
                    {
                        cmd.ExecuteNonQuery();
						// After a successful write, the stored key, the flags and the snapshot are
						// all refreshed. The next concurrent check then compares against what this
						// object's row now holds.
						_oldPrimaryKeyValue = this._id;

						_isUpdate = true;
						_isDirty = false;

		                if (_concurrency != DAO.Course.ConcurrencyOptions.Ignore)
		                {
		                    _concurrencyArray = GetSerializedObject(new DAO.Course(this._id));
		                }
                    }
                    catch (Exception exc)
	                {
	                    // Same disk-full routing as in the INSERT branch. Nothing is rethrown on
	                    // that path, and the object remains dirty because the flag reset comes
	                    // after ExecuteNonQuery.
	                    if (exc.Message.Contains("is full"))
	                        SqliteDatabase.HandleDiskFullException((SqliteException) exc);
                        else
	                        throw new Exception("SQL: " + cmd.CommandText, exc);
	                }
                }
	        }
	    }

        /// <summary>
        /// Reads every row and every column, so the DataRows it returns have all columns, and Fill
        /// leaves objects built from them writable.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [course]");
        }

      	internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
		{
            int count = 0;
            int cols = 1;
            var paramsDictionary = new Dictionary<string, string>();
            // A null argument is neither a string nor IFormattable, so it reaches
            // sqlParam.ToString() and throws NullReferenceException. A non-string value whose
            // placeholder is quoted keeps its quotes, because only the bare {n} is replaced for
            // it.
            foreach (var sqlParam in sqlParams)
            {
                if (sqlParam is string)
                {
                    // The quoted form is replaced first, so the surrounding quotes disappear and
                    // the parameter is not read as a literal string. A bare {n} for the same
                    // argument is then replaced too.
                    sql = sql.Replace("'{" + count + "}'", "@val" + cols);
                    sql = sql.Replace("{" + count + "}", "@val" + cols);

                    // cols advances only for strings, while count advances for every argument, so
                    // @val numbers and placeholder numbers can differ, as with {1} becoming @val1.
                    paramsDictionary.Add("@val" + cols, (string)sqlParam);
                    cols++;
                }
                else
                {
                    // Non-string values go into the SQL text as written by ToString. For a float,
                    // that is the invariant culture's format.
                    sql = sql.Replace("{" + count + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
                }
                count++;
            }
            
            // This is a static method with no instance _connectionString, so the connection string
            // is fetched again on every call.
            string connectionString = Universal.GetConnectionString();
			
			SqliteConnection conn = SingletonConnection.getConnection(connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

                foreach (var param in paramsDictionary)
                {
                    // Each string is bound by name, so its content never enters the SQL text.
                    cmd.Parameters.AddWithValue(param.Key, param.Value);

                }
				try
				{
                   using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
                   {
                       using (DataSet dataSet = new DataSet())
                       {
                           dataAdapter.SelectCommand = cmd;
                           // Fill executes the command and puts the first result set into a table
                           // of the DataSet.
                           dataAdapter.Fill(dataSet);

                            // If Fill added no table, the method returns null rather than an empty
                            // table, so callers must check for null.
                            if (dataSet.Tables.Count > 0)
                                return dataSet.Tables[0];
                           else
                                return null;
                       }
                   }
				}
                catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}

        /// <summary>
        /// Packs seventeen values into one array in fixed order with BitConverter: each long gives
        /// 8 bytes and Price gives 4, for 132 bytes in all. Id takes offsets 0 to 7, Price 40 to 43
        /// and Channel_type 124 to 131. Null flags are not included, so only the backing values
        /// take part in the comparison.
        /// </summary>
        private byte[] GetSerializedObject(Course cls)
        {
	        var bid = ObjectToByteArray(cls.Id);
			var btype = ObjectToByteArray(cls.Type);
			var bdays = ObjectToByteArray(cls.Days);
			var brequiredLevel = ObjectToByteArray(cls.RequiredLevel);
			var bprerequisite = ObjectToByteArray(cls.Prerequisite);
			var bprice = ObjectToByteArray(cls.Price);
			var bcost_hunger = ObjectToByteArray(cls.Cost_hunger);
			var bcost_energy = ObjectToByteArray(cls.Cost_energy);
			var bmotivation = ObjectToByteArray(cls.Motivation);
			var bsocial_life = ObjectToByteArray(cls.Social_life);
			var bscript = ObjectToByteArray(cls.Script);
			var binterpret = ObjectToByteArray(cls.Interpret);
			var baudio = ObjectToByteArray(cls.Audio);
			var bedition = ObjectToByteArray(cls.Edition);
			var beffects = ObjectToByteArray(cls.Effects);
			var blevel_stars = ObjectToByteArray(cls.Level_stars);
			var bchannel_type = ObjectToByteArray(cls.Channel_type);

			// The length is the sum of the pieces. Adding a property means adding a term to this
			// sum and to every later offset.
			byte[] newArray = new byte[bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length + binterpret.Length + baudio.Length + bedition.Length + beffects.Length + blevel_stars.Length + bchannel_type.Length ];
			// Each copy starts where the earlier pieces end. For example, Cost_hunger starts at
			// 44, after five longs (40 bytes) and Price (4 bytes).
			System.Array.Copy(bid, 0, newArray, 0, bid.Length);
			System.Array.Copy(btype, 0, newArray, bid.Length, btype.Length);
			System.Array.Copy(bdays, 0, newArray, bid.Length + btype.Length, bdays.Length);
			System.Array.Copy(brequiredLevel, 0, newArray, bid.Length + btype.Length + bdays.Length, brequiredLevel.Length);
			System.Array.Copy(bprerequisite, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length, bprerequisite.Length);
			System.Array.Copy(bprice, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length, bprice.Length);
			System.Array.Copy(bcost_hunger, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length, bcost_hunger.Length);
			System.Array.Copy(bcost_energy, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length, bcost_energy.Length);
			System.Array.Copy(bmotivation, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length, bmotivation.Length);
			System.Array.Copy(bsocial_life, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length, bsocial_life.Length);
			System.Array.Copy(bscript, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length, bscript.Length);
			System.Array.Copy(binterpret, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length, binterpret.Length);
			System.Array.Copy(baudio, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length + binterpret.Length, baudio.Length);
			System.Array.Copy(bedition, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length + binterpret.Length + baudio.Length, bedition.Length);
			System.Array.Copy(beffects, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length + binterpret.Length + baudio.Length + bedition.Length, beffects.Length);
			System.Array.Copy(blevel_stars, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length + binterpret.Length + baudio.Length + bedition.Length + beffects.Length, blevel_stars.Length);
			System.Array.Copy(bchannel_type, 0, newArray, bid.Length + btype.Length + bdays.Length + brequiredLevel.Length + bprerequisite.Length + bprice.Length + bcost_hunger.Length + bcost_energy.Length + bmotivation.Length + bsocial_life.Length + bscript.Length + binterpret.Length + baudio.Length + bedition.Length + beffects.Length + blevel_stars.Length, bchannel_type.Length);

			return newArray;
        }

        /// <summary>
        /// Returns true when the stored row matches, byte for byte, the snapshot taken at the last
        /// load or write. It reloads the whole row through DAO.Course by the current Id. If that
        /// row no longer exists, the reload's exception propagates out of Save.
        /// </summary>
        protected bool IsDataEqual()
        {
            var newerVersion = new DAO.Course(this.Id);
            // _concurrencyArray is set only when concurrency is not Ignore, and Save calls this
            // method only in that case.
            byte[] oldArray = _concurrencyArray;
            byte[] newArray = GetSerializedObject(newerVersion);

            if (oldArray.Length != newArray.Length) // this shouldn't really happen
                return false;
             
            // Any differing byte means a column changed in the database since the snapshot. For
            // example, a change of days from 5 to 6 changes bytes inside offsets 16 to 23, and the
            // method returns false.
            for (int i = 0; i < oldArray.Length; i++)
            {
                if (oldArray[i] != newArray[i])
                    return false;
            }

            return true;
        }

        // Convert an object to a byte array
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null object gives an empty array, and a boxed long or float gives its fixed-size
            // BitConverter bytes. Any other object becomes the UTF-8 bytes of its ToString text.
            // The is checks match exact boxed types, so an int would take the text path.
            if(obj == null)
                return new byte[0];
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
    }
}
