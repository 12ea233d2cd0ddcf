/*
 * Maps one row of the SQLite table instrument_data onto an object that can be loaded, edited,
 * inserted, updated and deleted. A record is filled in one of two ways: by querying by id,
 * optionally for only some columns, or from a DataRow. Property setters mark the record dirty and
 * clear the field's empty flag. Save then issues an INSERT or an UPDATE, depending on whether the
 * row is known to exist. With a concurrency option other than Ignore, a byte snapshot of the
 * loaded values is kept and compared before each update with a DAO.Instrument_data built from the
 * same id. Static helpers run SELECT statements into a DataTable.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;
using Fields = DAO.Instrument_data.Fields;
using ConcurrencyOptions = DAO.Instrument_data.ConcurrencyOptions;


namespace DAOData
{
	/// <summary>
	/// Abstract record type whose Fields and ConcurrencyOptions enums come from
	/// DAO.Instrument_data, which is also instantiated by id for the concurrency snapshots. A
	/// record's life runs: construct (new or loaded), change properties, then Save, and optionally
	/// Delete. After Delete, a record that is changed and saved again is inserted as a new row.
	/// </summary>
	[System.Serializable]
	public abstract class Instrument_data
	{
		#region Private Member Variables
		/// <summary>
		/// Primary key; 0 on a new record until Save's INSERT assigns the value returned by
		/// last_insert_rowid().
		/// </summary>
		private long  	_id;
		private float  	_traction;
		private float  	_price;
		private string 	_name;
		private string 	_image;
		private long  	_min_level;
		private long  	_req_talent;
		private long  	_instrument_family;
		private long  	_instrument_experience;
		private long  	_instrument_size;
		private long  	_previous_instrument;
		private long  	_platform_type;
		/// <summary>
		/// Set by every property setter and by SetNull; Save does nothing while it is false.
		/// Loading goes through the setters, so each loading constructor clears it afterwards.
		/// </summary>
		private bool 	_isDirty;
		/// <summary>
		/// Copied from ConnectionString in every constructor and used for the instance queries; the
		/// static query helper reads Universal.GetConnectionString() directly instead.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save issues an INSERT, true an UPDATE. Loading constructors and a
		/// successful insert set it; Delete clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// When true, Save refuses to write unless forced. It is set when only some columns were
		/// loaded, or when a DataRow lacks a column.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Serialized values as last loaded or saved, compared byte for byte by IsDataEqual; stays
		/// null while concurrency is Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Chosen at construction and never changed afterwards; any value other than Ignore turns
		/// on snapshotting and the out-of-sync check in Save.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "instrument_data";
		protected const string LayerGenTableNameDelimited = "[instrument_data]";
		private const string LayerGenFieldNames = "[image],[instrument_experience],[instrument_family],[instrument_size],[min_level],[name],[platform_type],[previous_instrument],[price],[req_talent],[traction]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// True means the field is treated as empty: Save writes NULL for it whatever value the
		/// private field holds.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name, used by Fill and by Get's column list; Id
		/// maps to LayerGenPrimaryKey.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key the row had when loaded or last saved; the UPDATE targets this value in its WHERE
		/// clause.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this is already filled when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion
		
		#region Constructors
		
		#region Default ( Protected )
		/// <summary>
		/// Builds an unsaved record: every field is empty and _isUpdate is false, so the first Save
		/// inserts.
		/// </summary>
		protected Instrument_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
			// Every field starts empty, Id included; a setter or a load clears a field's flag.
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			// Built before any load in every constructor, because Fill and Get read names from it
			// and a missing key would throw KeyNotFoundException.
			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			// _id is still 0 here, so an unsaved record's old key is 0 until the insert replaces
			// it.
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// Loads the full row with this id; _isUpdate is true, so a later Save updates that row.
        /// </summary>
        protected Instrument_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			// When no row has this id, Get throws an Exception wrapping RowNotFoundException, so
			// construction fails too.
			Get(id);
			// Get assigns through the property setters, which set _isDirty; clearing it keeps an
			// unchanged loaded record from being written back.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
            
		}
        /// <summary>
        /// Loads only the listed fields plus id; the other fields stay empty.
        /// </summary>
        protected Instrument_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Loading only some fields makes the record read-only, since a save would write
			// NULL into the columns that were not loaded.
			_isReadOnly = ( fields != null && fields.Count > 0 );
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			// A null or empty list loads all columns, which is why read-only is set only for a
			// non-empty list.
			Get(id, fields);
			// Cleared for the same reason as after a full load; the SetNull calls for the
			// unselected columns had also set it.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
            
		}
        /// <summary>
        /// Fills from an already fetched row without querying. _isReadOnly starts false, but Fill
        /// sets it if any column is absent.
        /// </summary>
        protected Instrument_data(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			// Runs after the dictionaries exist and before the dirty flag is cleared, for the same
			// reasons as Get in the id constructors.
			Fill(dr);
			// Fill's setters and SetNull calls all set the flag, so it is cleared once filling is
			// done.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Concurrency
        /// <summary>
        /// Same as the default constructor but with the concurrency mode chosen; no snapshot exists
        /// until the first Save inserts and takes one.
        /// </summary>
        protected Instrument_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			_oldPrimaryKeyValue = _id;
		}


        /// <summary>
        /// Loads by id like the id-only constructor; with concurrency on, Get also records the
        /// snapshot.
        /// </summary>
        protected Instrument_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			Get(id);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
            
		}
        /// <summary>
        /// Partial load with a concurrency mode; Save still refuses without force because
        /// _isReadOnly is set.
        /// </summary>
        protected Instrument_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = ( fields != null && fields.Count > 0 );
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			Get(id, fields);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
            
		}
        /// <summary>
        /// DataRow variant with a concurrency mode; Fill takes the snapshot at its end.
        /// </summary>
        protected Instrument_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool> {
																{ Fields.Id,  true  },
																{ Fields.Traction,  true  },
																{ Fields.Price,  true  },
																{ Fields.Name,  true  },
																{ Fields.Image,  true  },
																{ Fields.Min_level,  true  },
																{ Fields.Req_talent,  true  },
																{ Fields.Instrument_family,  true  },
																{ Fields.Instrument_experience,  true  },
																{ Fields.Instrument_size,  true  },
																{ Fields.Previous_instrument,  true  },
																{ Fields.Platform_type,  true  },
															};

			_internalNameDictionary = new Dictionary<Fields, string> {
																{ Fields.Id,  LayerGenPrimaryKey  },
																{ Fields.Traction,  "traction"  },
																{ Fields.Price,  "price"  },
																{ Fields.Name,  "name"  },
																{ Fields.Image,  "image"  },
																{ Fields.Min_level,  "min_level"  },
																{ Fields.Req_talent,  "req_talent"  },
																{ Fields.Instrument_family,  "instrument_family"  },
																{ Fields.Instrument_experience,  "instrument_experience"  },
																{ Fields.Instrument_size,  "instrument_size"  },
																{ Fields.Previous_instrument,  "previous_instrument"  },
																{ Fields.Platform_type,  "platform_type"  },
															};

			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#endregion
		
		#region Public Properties
		/// <summary>
		/// The setter is protected, so outside code cannot change the key; loading uses it to store
		/// the value read. Unlike the other setters, it leaves the empty flag alone, and loaders
		/// clear it themselves.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
            protected set { _id = value; _isDirty = true; }
		}
		
		/// <summary>
		/// Every numeric setter follows this pattern: store, mark dirty, clear the empty flag.
		/// Assigning 0 therefore saves 0 rather than NULL.
		/// </summary>
		public virtual float Traction
		{
			get { return _traction; }
			set
			{
				_traction = value;
				_isDirty = true;
                UnsetNull( Fields.Traction );
            }
		}

		public virtual float Price
		{
			get { return _price; }
			set
			{
				_price = value;
				_isDirty = true;
                UnsetNull( Fields.Price );
            }
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				_isDirty = true;
                // A null string marks the field empty; on save it is stored as NULL.
                if (value == null)
                    SetNull(Fields.Name);
                else
                    UnsetNull( Fields.Name );
            }
		}

		public virtual string Image
		{
			get { return _image; }
			set
			{
				_image = value;
				_isDirty = true;
                if (value == null)
                    SetNull(Fields.Image);
                else
                    UnsetNull( Fields.Image );
            }
		}

		public virtual long Min_level
		{
			get { return _min_level; }
			set
			{
				_min_level = value;
				_isDirty = true;
                UnsetNull( Fields.Min_level );
            }
		}

		public virtual long Req_talent
		{
			get { return _req_talent; }
			set
			{
				_req_talent = value;
				_isDirty = true;
                UnsetNull( Fields.Req_talent );
            }
		}

		public virtual long Instrument_family
		{
			get { return _instrument_family; }
			set
			{
				_instrument_family = value;
				_isDirty = true;
                UnsetNull( Fields.Instrument_family );
            }
		}

		public virtual long Instrument_experience
		{
			get { return _instrument_experience; }
			set
			{
				_instrument_experience = value;
				_isDirty = true;
                UnsetNull( Fields.Instrument_experience );
            }
		}

		public virtual long Instrument_size
		{
			get { return _instrument_size; }
			set
			{
				_instrument_size = value;
				_isDirty = true;
                UnsetNull( Fields.Instrument_size );
            }
		}

		public virtual long Previous_instrument
		{
			get { return _previous_instrument; }
			set
			{
				_previous_instrument = value;
				_isDirty = true;
                UnsetNull( Fields.Previous_instrument );
            }
		}

		public virtual long Platform_type
		{
			get { return _platform_type; }
			set
			{
				_platform_type = value;
				_isDirty = true;
                UnsetNull( Fields.Platform_type );
            }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Copies one DataRow into the record. A column missing from the row marks the field empty
		/// and puts the record into read-only mode, because saving would overwrite that column with
		/// NULL.
		/// </summary>
		protected void Fill(DataRow dr)
		{

            // Each column has three outcomes: absent from the row (record becomes read-only, field
            // empty), present but DBNull (field empty), or present with a value (assigned through
            // the setter).
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                    // A direct unbox, which needs the column to hold Int64 values; the same holds
                    // for every long field below.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Traction], dr))
            {
                if (dr[_internalNameDictionary[Fields.Traction]] == DBNull.Value)
                    SetNull(Fields.Traction);
                else
                {
                    // Float columns go through Convert.ToSingle, so a double in the DataRow is
                    // narrowed to float.
                    Traction = Convert.ToSingle(dr[_internalNameDictionary[Fields.Traction]]);
                    UnsetNull(Fields.Traction);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Traction);
            }
            if (HasField(_internalNameDictionary[Fields.Price], dr))
            {
                if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
                    SetNull(Fields.Price);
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
            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
                    SetNull(Fields.Name);
                else
                {
                    // DBNull is caught by the branch above, so the cast only meets stored values;
                    // a non-string value would make it throw InvalidCastException.
                    Name = (string)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }
            if (HasField(_internalNameDictionary[Fields.Image], dr))
            {
                if (dr[_internalNameDictionary[Fields.Image]] == DBNull.Value)
                    SetNull(Fields.Image);
                else
                {
                    Image = (string)dr[_internalNameDictionary[Fields.Image]];
                    UnsetNull(Fields.Image);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Image);
            }
            if (HasField(_internalNameDictionary[Fields.Min_level], dr))
            {
                if (dr[_internalNameDictionary[Fields.Min_level]] == DBNull.Value)
                    SetNull(Fields.Min_level);
                else
                {
                    Min_level = (long)dr[_internalNameDictionary[Fields.Min_level]];
                    UnsetNull(Fields.Min_level);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Min_level);
            }
            if (HasField(_internalNameDictionary[Fields.Req_talent], dr))
            {
                if (dr[_internalNameDictionary[Fields.Req_talent]] == DBNull.Value)
                    SetNull(Fields.Req_talent);
                else
                {
                    Req_talent = (long)dr[_internalNameDictionary[Fields.Req_talent]];
                    UnsetNull(Fields.Req_talent);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Req_talent);
            }
            if (HasField(_internalNameDictionary[Fields.Instrument_family], dr))
            {
                if (dr[_internalNameDictionary[Fields.Instrument_family]] == DBNull.Value)
                    SetNull(Fields.Instrument_family);
                else
                {
                    Instrument_family = (long)dr[_internalNameDictionary[Fields.Instrument_family]];
                    UnsetNull(Fields.Instrument_family);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Instrument_family);
            }
            if (HasField(_internalNameDictionary[Fields.Instrument_experience], dr))
            {
                if (dr[_internalNameDictionary[Fields.Instrument_experience]] == DBNull.Value)
                    SetNull(Fields.Instrument_experience);
                else
                {
                    Instrument_experience = (long)dr[_internalNameDictionary[Fields.Instrument_experience]];
                    UnsetNull(Fields.Instrument_experience);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Instrument_experience);
            }
            if (HasField(_internalNameDictionary[Fields.Instrument_size], dr))
            {
                if (dr[_internalNameDictionary[Fields.Instrument_size]] == DBNull.Value)
                    SetNull(Fields.Instrument_size);
                else
                {
                    Instrument_size = (long)dr[_internalNameDictionary[Fields.Instrument_size]];
                    UnsetNull(Fields.Instrument_size);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Instrument_size);
            }
            if (HasField(_internalNameDictionary[Fields.Previous_instrument], dr))
            {
                if (dr[_internalNameDictionary[Fields.Previous_instrument]] == DBNull.Value)
                    SetNull(Fields.Previous_instrument);
                else
                {
                    Previous_instrument = (long)dr[_internalNameDictionary[Fields.Previous_instrument]];
                    UnsetNull(Fields.Previous_instrument);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Previous_instrument);
            }
            if (HasField(_internalNameDictionary[Fields.Platform_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Platform_type]] == DBNull.Value)
                    SetNull(Fields.Platform_type);
                else
                {
                    Platform_type = (long)dr[_internalNameDictionary[Fields.Platform_type]];
                    UnsetNull(Fields.Platform_type);
                }
            }

            else
            {
                _isReadOnly = true;
                SetNull(Fields.Platform_type);
            }


            // Taken after every column is set, so the snapshot holds the values exactly as filled.
            if ( _concurrency != ConcurrencyOptions.Ignore )
				_concurrencyArray = GetSerializedObject( this );
		}

        /// <summary>
        /// Scans the result's column names one by one with an exact, case-sensitive string match.
        /// Get calls it once per field per row, 11 scans per row.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for ( int i = 0; i < reader.FieldCount; i++ )
			{
				if ( reader.GetName( i ) == fieldName )
					return true;
			}

			return false;
		}

        /// <summary>
        /// Checks the owning table's columns, so all rows of one table give the same answer.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
		{
			return ( row.Table.Columns.Contains( fieldName ) );
		}

        /// <summary>
        /// Reads one row by id into the properties; a null or empty field list means all columns,
        /// and unselected columns leave their fields empty.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
		{
			// The key is always selected first, because the loop below reads it unconditionally.
			string tmpFields = "[id],";
			
			if ( fields == null || fields.Count == 0 )
				tmpFields = "*";
			else
			{
				// Each requested field is looked up in _internalNameDictionary and bracketed;
				// listing Fields.Id adds [id] a second time.
				foreach( Fields f in fields )
					tmpFields += "[" + _internalNameDictionary[f] + "],";

				// Removes the trailing comma: for {Name, Price} the list becomes
				// [id],[name],[price].
				tmpFields = tmpFields.TrimEnd( new char[] { ',' } );
			}

			// The long id is concatenated as digits, e.g. SELECT [id],[name],[price] FROM
			// [instrument_data] WHERE id=5.
			string sql = "SELECT " + tmpFields + " FROM [" + LayerGenTableName + "] WHERE id=" + id;
			
            // Only the command is scoped by using; the connection object from getConnection is not
            // disposed here.
            SqliteConnection cn = DAO.SingletonConnection.getConnection( _connectionString );

            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;

				try
				{
                    using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// Thrown inside the try, so callers receive the generic Exception below
						// with this RowNotFoundException as its InnerException.
						if ( dr.HasRows == false )
							throw new DAO.RowNotFoundException("instrument_data: Could not find row with id of " + id );

						// Each returned row is applied in turn, so if several rows matched, the
						// last one's values would remain.
						while( dr.Read() )
						{
							// Id is always in the result, since the column list starts with it or
							// is *.
							Id = (long) dr[ LayerGenPrimaryKey ];
							UnsetNull( Fields.Id );
                            // The HasField test runs first, so GetOrdinal is never asked for a
                            // column missing from the selection, which would throw.
                            if (!HasField("traction", dr) || dr.IsDBNull( dr.GetOrdinal("traction")))
                            {
                                SetNull(Fields.Traction);
                            }
                            else
                            {
                                // Convert.ToSingle is used, as in Fill, because the reader may
                                // return this column as another numeric type.
                                Traction = Convert.ToSingle(dr["traction"]);
                                UnsetNull(Fields.Traction);
                            }
                            if (!HasField("price", dr) || dr.IsDBNull( dr.GetOrdinal("price")))
                            {
                                SetNull(Fields.Price);
                            }
                            else
                            {
                                Price = Convert.ToSingle(dr["price"]);
                                UnsetNull(Fields.Price);
                            }
                            if (!HasField("name", dr) || dr.IsDBNull( dr.GetOrdinal("name")))
                            {
                                SetNull(Fields.Name);
                            }
                            else
                            {
                                Name = (string)dr["name"];
                                UnsetNull(Fields.Name);
                            }
                            if (!HasField("image", dr) || dr.IsDBNull( dr.GetOrdinal("image")))
                            {
                                SetNull(Fields.Image);
                            }
                            else
                            {
                                Image = (string)dr["image"];
                                UnsetNull(Fields.Image);
                            }
                            if (!HasField("min_level", dr) || dr.IsDBNull( dr.GetOrdinal("min_level")))
                            {
                                SetNull(Fields.Min_level);
                            }
                            else
                            {
                                Min_level = (long)dr["min_level"];
                                UnsetNull(Fields.Min_level);
                            }
                            if (!HasField("req_talent", dr) || dr.IsDBNull( dr.GetOrdinal("req_talent")))
                            {
                                SetNull(Fields.Req_talent);
                            }
                            else
                            {
                                Req_talent = (long)dr["req_talent"];
                                UnsetNull(Fields.Req_talent);
                            }
                            if (!HasField("instrument_family", dr) || dr.IsDBNull( dr.GetOrdinal("instrument_family")))
                            {
                                SetNull(Fields.Instrument_family);
                            }
                            else
                            {
                                Instrument_family = (long)dr["instrument_family"];
                                UnsetNull(Fields.Instrument_family);
                            }
                            if (!HasField("instrument_experience", dr) || dr.IsDBNull( dr.GetOrdinal("instrument_experience")))
                            {
                                SetNull(Fields.Instrument_experience);
                            }
                            else
                            {
                                Instrument_experience = (long)dr["instrument_experience"];
                                UnsetNull(Fields.Instrument_experience);
                            }
                            if (!HasField("instrument_size", dr) || dr.IsDBNull( dr.GetOrdinal("instrument_size")))
                            {
                                SetNull(Fields.Instrument_size);
                            }
                            else
                            {
                                Instrument_size = (long)dr["instrument_size"];
                                UnsetNull(Fields.Instrument_size);
                            }
                            if (!HasField("previous_instrument", dr) || dr.IsDBNull( dr.GetOrdinal("previous_instrument")))
                            {
                                SetNull(Fields.Previous_instrument);
                            }
                            else
                            {
                                Previous_instrument = (long)dr["previous_instrument"];
                                UnsetNull(Fields.Previous_instrument);
                            }
                            if (!HasField("platform_type", dr) || dr.IsDBNull( dr.GetOrdinal("platform_type")))
                            {
                                SetNull(Fields.Platform_type);
                            }
                            else
                            {
                                Platform_type = (long)dr["platform_type"];
                                UnsetNull(Fields.Platform_type);
                            }
						}


						// Snapshot taken once after the loop, from the values just read.
						if ( _concurrency != ConcurrencyOptions.Ignore )
							_concurrencyArray = GetSerializedObject( this );
					}
				}
				catch(Exception ex)
				{
					// Every failure, the not-found case included, is rethrown with the SQL text in
					// the message and the cause as InnerException.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// Loads all columns, since a null list selects *.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Leaves _isDirty alone: loaders call it right after a setter, which has already marked
		/// the change.
		/// </summary>
		private void UnsetNull( Fields field )
		{
			_nullDictionary[ field ] = false;
		}
		
		/// <summary>
		/// Marking a field empty counts as a change, so the next save writes NULL for it.
		/// </summary>
		public void SetNull( Fields field )
		{
			_isDirty = true;
			_nullDictionary[ field ] = true;
		}

		/// <summary>
		/// Every field gets a key at construction, so this lookup finds an entry for any Fields
		/// value listed there.
		/// </summary>
		public bool IsNull( Fields field )
		{
			return ( _nullDictionary[ field ] );
		}

		/// <summary>
		/// Used after Delete. It marks every field except Id empty, so a later insert writes NULL
		/// for any field not set again; the private values themselves are kept.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[ Fields.Traction ] = true;
			_nullDictionary[ Fields.Price ] = true;
			_nullDictionary[ Fields.Name ] = true;
			_nullDictionary[ Fields.Image ] = true;
			_nullDictionary[ Fields.Min_level ] = true;
			_nullDictionary[ Fields.Req_talent ] = true;
			_nullDictionary[ Fields.Instrument_family ] = true;
			_nullDictionary[ Fields.Instrument_experience ] = true;
			_nullDictionary[ Fields.Instrument_size ] = true;
			_nullDictionary[ Fields.Previous_instrument ] = true;
			_nullDictionary[ Fields.Platform_type ] = true;
			// _id is unchanged, so the old key still names the deleted row.
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// Deletes the row whose key equals _id, then turns the record back into an unsaved one.
        /// </summary>
        public void Delete()
		{
			// E.g. DELETE FROM [instrument_data] WHERE [id]=5.
			string sql = "DELETE FROM [" + LayerGenTableName + "] WHERE [" + LayerGenPrimaryKey + "]=" + _id;
			
            SqliteConnection cn = DAO.SingletonConnection.getConnection( _connectionString );

            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{
					cmd.ExecuteNonQuery();

				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only if the DELETE did not throw, because the catch rethrows.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate and _isDirty both false, Save does nothing until a property is set,
			// and then it inserts a new row.
			_isUpdate = false;
		}

        /// <summary>
        /// Not forced, so a read-only record throws ReadOnlyException.
        /// </summary>
        public void Save()
		{
			Save( false );
        }
		
		/// <summary>
		/// forceSave only bypasses the read-only check; the dirty check and the concurrency check
		/// still apply.
		/// </summary>
		public void Save( bool forceSave )
		{
			// An unchanged record issues no SQL at all.
			if ( _isDirty == false )
				return;
				
			// A record loaded with a field list, or filled from a row missing columns, holds only
			// part of the data; saving it would overwrite the missing columns with NULL, so it is
			// refused unless forced.
			if ( _isReadOnly && forceSave == false )
				throw new DAO.ReadOnlyException("instrument_data is in a read-only state because only partial fields have been loaded!");
				
			// Insert path, for records that are new or were deleted.
			if ( _isUpdate == false )
			{
                SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
				{
					
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
                        // Two statements in one command: the INSERT, which gives id no value, then
                        // SELECT last_insert_rowid(), whose result ExecuteScalar returns as the
                        // new key.
                        cmd.CommandText = "INSERT INTO [" + LayerGenTableName + "] ([image],[instrument_experience],[instrument_family],"
                        + "[instrument_size],[min_level],[name],[platform_type],[previous_instrument],[price],[req_talent],"
                        + "[traction]) VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						
                        // A field marked empty is stored as SQL NULL; reloading such a row will
                        // therefore show it as empty.
                        cmd.Parameters.Add( IsNull( Fields.Image ) ? new SqliteParameter( "@val1", DbType.String ) { Value = DBNull.Value } : new SqliteParameter( "@val1", DbType.String ) { Value = _image } );
                        cmd.Parameters.Add( IsNull( Fields.Instrument_experience ) ? new SqliteParameter( "@val2", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val2", DbType.Int64 ) { Value = _instrument_experience } );
                        cmd.Parameters.Add( IsNull( Fields.Instrument_family ) ? new SqliteParameter( "@val3", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val3", DbType.Int64 ) { Value = _instrument_family } );
                        cmd.Parameters.Add( IsNull( Fields.Instrument_size ) ? new SqliteParameter( "@val4", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val4", DbType.Int64 ) { Value = _instrument_size } );
                        cmd.Parameters.Add( IsNull( Fields.Min_level ) ? new SqliteParameter( "@val5", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val5", DbType.Int64 ) { Value = _min_level } );
                        cmd.Parameters.Add( IsNull( Fields.Name ) ? new SqliteParameter( "@val6", DbType.String ) { Value = DBNull.Value } : new SqliteParameter( "@val6", DbType.String ) { Value = _name } );
                        cmd.Parameters.Add( IsNull( Fields.Platform_type ) ? new SqliteParameter( "@val7", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val7", DbType.Int64 ) { Value = _platform_type } );
                        cmd.Parameters.Add( IsNull( Fields.Previous_instrument ) ? new SqliteParameter( "@val8", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val8", DbType.Int64 ) { Value = _previous_instrument } );
                        cmd.Parameters.Add( IsNull( Fields.Price ) ? new SqliteParameter( "@val9", DbType.Single ) { Value = DBNull.Value } : new SqliteParameter( "@val9", DbType.Single ) { Value = _price } );
                        cmd.Parameters.Add( IsNull( Fields.Req_talent ) ? new SqliteParameter( "@val10", DbType.Int64 ) { Value = DBNull.Value } : new SqliteParameter( "@val10", DbType.Int64 ) { Value = _req_talent } );
                        cmd.Parameters.Add( IsNull( Fields.Traction ) ? new SqliteParameter( "@val11", DbType.Single ) { Value = DBNull.Value } : new SqliteParameter( "@val11", DbType.Single ) { Value = _traction } );
                        // The cast unboxes directly, so it relies on the scalar being an Int64.
                        object newID = cmd.ExecuteScalar();
                        _id = (long)newID;


						// The new key becomes the WHERE target for later updates.
						_oldPrimaryKeyValue = _id;
						
						_isUpdate = true;
						_isDirty = false;
						
						// The snapshot is taken from a new DAO.Instrument_data built from the new
						// id, not from this object.
						if ( _concurrency != ConcurrencyOptions.Ignore )
							_concurrencyArray = GetSerializedObject( new DAO.Instrument_data(_id) );
					}
					catch(Exception ex)
					{
                        // A failure whose message contains "is full" goes to
                        // SqliteDatabase.HandleDiskFullException and is not rethrown here.
                        // _isDirty then stays true, since it is cleared only after the statement
                        // succeeds.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}

			}
			else
			{
                // Update path: writes every column, empty ones as NULL, to the row with the old
                // key.
                SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
				{
					
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					
                    // Unlike the INSERT, the key is not in the SET list; the WHERE uses @val12.
                    cmd.CommandText = "UPDATE [" + LayerGenTableName + "] SET [image]=@val1,[instrument_experience]=@val2,[instrument_family]=@val3," +
                        "[instrument_size]=@val4,[min_level]=@val5,[name]=@val6,[platform_type]=@val7,[previous_instrument]=@val8," +
                        "[price]=@val9,[req_talent]=@val10,[traction]=@val11 WHERE " + LayerGenPrimaryKey + "=@val12";

                    // Same parameters as the insert: @val1 to @val11 in column order, NULL where
                    // the field is marked empty.
                    cmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val1", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.String) { Value = _image });
                    cmd.Parameters.Add(IsNull(Fields.Instrument_experience) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _instrument_experience });
                    cmd.Parameters.Add(IsNull(Fields.Instrument_family) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _instrument_family });
                    cmd.Parameters.Add(IsNull(Fields.Instrument_size) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _instrument_size });
                    cmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _min_level });
                    cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _name });
                    cmd.Parameters.Add(IsNull(Fields.Platform_type) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _platform_type });
                    cmd.Parameters.Add(IsNull(Fields.Previous_instrument) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _previous_instrument });
                    cmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Single) { Value = _price });
                    cmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _req_talent });
                    cmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val11", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Single) { Value = _traction });

					// The key as loaded, so the row is found even if Id was changed through the
					// protected setter.
					cmd.Parameters.AddWithValue("@val12", _oldPrimaryKeyValue);

					// Checked before executing and outside the try, so OutOfSyncException reaches
					// the caller unwrapped and nothing is written.
					if ( _concurrency != ConcurrencyOptions.Ignore && IsDataEqual() == false )
						throw new DAO.OutOfSyncException("instrument_data: Row is out of sync with database! Changes not written to database!");
						
					try
					{
						cmd.ExecuteNonQuery();
						
						// Kept equal to _id after a successful write.
						_oldPrimaryKeyValue = _id;
						
						_isUpdate = true;
						_isDirty = false;
						
						// The snapshot is retaken so the next save compares against the row as stored,
						// not the original load.
						if ( _concurrency != ConcurrencyOptions.Ignore )
							_concurrencyArray = GetSerializedObject( new DAO.Instrument_data(_id) );
					}
					catch(Exception ex)
					{
                        // Same disk-full handling as the insert; on that path the record stays
                        // dirty.
                        if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        else
                            throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
		}
		
		#endregion
		
		#region Static Public Methods
		
		/// <summary>
		/// Every row of the table as a DataTable, or null if the fill yields no tables.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement( "SELECT * FROM [" + LayerGenTableName + "]" );
		}

		internal static DataTable GetBySqlStatement( string sql, params object[] sqlParams )
		{
			// sqlCounter is the placeholder index of each argument; outCounter numbers only the
			// string parameters, starting at @val1.
			int sqlCounter = 0;
			int outCounter = 1;
			Dictionary<string, string> values = new Dictionary<string, string>();

			foreach ( object o in sqlParams )
			{

				if ( o is string )
				{
					// The quoted form is replaced first so its quotes go with it; otherwise '{0}'
					// would become '@val1', a literal string rather than a parameter.
					sql = sql.Replace("'{" + sqlCounter + "}'", "@val" + outCounter);
					sql = sql.Replace("{" + sqlCounter + "}", "@val" + outCounter);
					values.Add("@val" + outCounter, (string)o );
					outCounter++;
				}
				else
				{
                    // Numbers and other IFormattable values use the invariant culture, so 1.5 is
                    // written 1.5 and not 1,5 under a comma-decimal locale.
                    sql = sql.Replace("{" + sqlCounter + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
                }
				sqlCounter++;
			}
			
            // A static method has no instance field, so it reads the connection string directly.
            SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				// Each string argument is bound as text by AddWithValue under its @valN name.
				foreach( KeyValuePair<string, string> kvp in values )
					cmd.Parameters.AddWithValue( kvp.Key, kvp.Value );
				
				try
				{
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
                        using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							
							// Only the first result table is returned; tables from further SELECTs
							// in sql are dropped.
							if ( ds.Tables.Count > 0 )
								return ds.Tables[0];
						}
					}
					
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			// Reached only when the DataSet gained no tables.
			return null;
		}
		
		#endregion
		
		#region Database Concurrency Sync Methods
		/// <summary>
		/// Concatenates the length-prefixed encoding of every property, Id first, in the order
		/// below. Both sides of the comparison use this method, so the order matches. Only values
		/// are included, not the empty flags. With Name "Harp" and Image null, the total is 12 + 8
		/// + 8 + 8 + 4 + 6×12 = 112 bytes.
		/// </summary>
		private byte[] GetSerializedObject( Instrument_data cls )
		{
			/// code to serialize
			byte[] binId = ObjectToByteArray( cls.Id );
			byte[] binTraction = ObjectToByteArray( cls.Traction );
			byte[] binPrice = ObjectToByteArray( cls.Price );
			byte[] binName = ObjectToByteArray( cls.Name );
			byte[] binImage = ObjectToByteArray( cls.Image );
			byte[] binMin_level = ObjectToByteArray( cls.Min_level );
			byte[] binReq_talent = ObjectToByteArray( cls.Req_talent );
			byte[] binInstrument_family = ObjectToByteArray( cls.Instrument_family );
			byte[] binInstrument_experience = ObjectToByteArray( cls.Instrument_experience );
			byte[] binInstrument_size = ObjectToByteArray( cls.Instrument_size );
			byte[] binPrevious_instrument = ObjectToByteArray( cls.Previous_instrument );
			byte[] binPlatform_type = ObjectToByteArray( cls.Platform_type );


			// Sized to the exact sum of the parts, so every byte is filled by the copies below.
			byte[] binCls = new byte[ 
			                          binId.Length
			                      + binTraction.Length
			                      + binPrice.Length
			                      + binName.Length
			                      + binImage.Length
			                      + binMin_level.Length
			                      + binReq_talent.Length
			                      + binInstrument_family.Length
			                      + binInstrument_experience.Length
			                      + binInstrument_size.Length
			                      + binPrevious_instrument.Length
			                      + binPlatform_type.Length
			                         ];
			                         
			// Each part is copied at the running sum of the lengths before it; e.g. Price goes at
			// offset 12 + 8 = 20, after the 12-byte Id and the 8-byte Traction.
			Array.Copy( binId, 0, binCls, 0, binId.Length );
			Array.Copy( binTraction, 0, binCls, binId.Length, binTraction.Length );
			Array.Copy( binPrice, 0, binCls, binId.Length + binTraction.Length, binPrice.Length );
			Array.Copy( binName, 0, binCls, binId.Length + binTraction.Length + binPrice.Length, binName.Length );
			Array.Copy( binImage, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length, binImage.Length );
			Array.Copy( binMin_level, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length, binMin_level.Length );
			Array.Copy( binReq_talent, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length + binMin_level.Length, binReq_talent.Length );
			Array.Copy( binInstrument_family, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length 
			           + binMin_level.Length + binReq_talent.Length, binInstrument_family.Length );
			
			Array.Copy( binInstrument_experience, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length 
			           + binMin_level.Length + binReq_talent.Length + binInstrument_family.Length, binInstrument_experience.Length );
			           
			Array.Copy( binInstrument_size, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length 
			           + binMin_level.Length + binReq_talent.Length + binInstrument_family.Length + binInstrument_experience.Length, 
			           binInstrument_size.Length );
			
			Array.Copy( binPrevious_instrument, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length 
			           + binMin_level.Length + binReq_talent.Length + binInstrument_family.Length + binInstrument_experience.Length 
			           + binInstrument_size.Length, binPrevious_instrument.Length ); 
			
			Array.Copy( binPlatform_type, 0, binCls, binId.Length + binTraction.Length + binPrice.Length + binName.Length + binImage.Length 
			           + binMin_level.Length + binReq_talent.Length + binInstrument_family.Length + binInstrument_experience.Length 
			           + binInstrument_size.Length + binPrevious_instrument.Length, binPlatform_type.Length );

			return binCls;
		}
		
		/// <summary>
		/// Serializes a new DAO.Instrument_data built from the current Id and compares it with the
		/// stored snapshot. Returns true only if the length and every byte match.
		/// </summary>
		protected bool IsDataEqual()
		{
            
            DAO.Instrument_data row = new DAO.Instrument_data(Id);
			byte[] curObject = _concurrencyArray;
			byte[] thisObject = GetSerializedObject( row );

			// Different lengths fail before the byte loop, e.g. a name that grew from "Harp" (8
			// bytes) to "Harps" (9 bytes).
			if ( curObject.Length != thisObject.Length )
				return false;
				
			for ( int i = 0; i < curObject.Length; i++ )
			{
				if ( curObject[ i ] != thisObject[ i ] )
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Turns one property value into bytes. Longs and floats go through BitConverter in the
		/// machine's byte order; anything else is encoded as UTF-8 text.
		/// </summary>
		private byte[] ObjectToByteArray( object obj )
		{
			if( obj == null )
				obj = String.Empty;
				
			byte[] data;
			if ( obj is long )
				data = BitConverter.GetBytes( (long)obj );
			else if ( obj is float )
				data = BitConverter.GetBytes( (float)obj );
			else
				data = Encoding.UTF8.GetBytes( obj.ToString() );
			
			// Each field is written as a 4-byte length prefix followed by its bytes, so adjacent
			// fields cannot run together; a long gives 4+8=12 bytes, a float 4+4=8, and "Harp"
			// 4+4=8. A null string is written as "", a bare 4-byte zero prefix.
			byte[] result = new byte[ 4 + data.Length ];
			Array.Copy( BitConverter.GetBytes( data.Length ), 0, result, 0, 4 );
			Array.Copy( data, 0, result, 4, data.Length );
			return result;
		}
		#endregion
	}
}
