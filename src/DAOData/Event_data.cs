/*
 * Maps one row of the SQLite table event_data onto an object that holds twenty-five column values,
 * a null flag for each column, and dirty, insert-or-update and read-only state. A constructor
 * starts an unsaved row, loads a row by id through Get, or copies one from a DataRow through Fill.
 * Property setters then record changes. Save writes the row with INSERT or UPDATE depending on
 * whether it already exists, Delete removes it by key, and the static queries return raw
 * DataTables. With a concurrency option other than Ignore, a byte snapshot taken at load time is
 * compared against a fresh DAO.Event_data before each UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Event_data.Fields;
using ConcurrencyOptions = DAO.Event_data.ConcurrencyOptions;

namespace DAOData
{
	// * Table: event_data
	[Serializable()]
	public abstract class Event_data
	{
		/// <summary>
		/// Primary key value. It stays 0 for a new object until Save's INSERT stores the id
		/// returned by last_insert_rowid. UPDATE does not locate the row through this field but
		/// through _oldPrimaryKeyValue.
		/// </summary>
		private long _id;
		/// <summary>
		/// Each backing field maps to the column of the same name through _internalNameDictionary.
		/// The C# defaults (0, 0f, null) remain until a load or a setter assigns a value. Whether
		/// Save writes NULL is decided by the null flags, not by these values.
		/// </summary>
		private long _type;
		private long _cost_base;
		private long _num_friends;
		private long _min_relation;
		private long _dresscode;
		/// <summary>
		/// The five per-hour and time columns are held as float. Loading converts them with
		/// Convert.ToSingle and saving binds them as DbType.Single, so values stored in the
		/// database with double precision come back narrowed to float precision.
		/// </summary>
		private float _energy_per_hour;
		private float _hunger_per_hour;
		private float _social_per_hour;
		private float _motivation_per_hour;
		private long _level_req;
		private float _time;
		private long _fixed_day;
		private long _dresscode_color;
		private long _fame_max;
		private long _weight_dresscode;
		private long _weight_relation;
		private long _weight_promotion;
		private long _goal_relation;
		private long _goal_promotion;
		private long _enum_channel_type;
		private long _percent_professional;
		/// <summary>
		/// This is the only reference-typed column, so it is the only one whose setter can derive
		/// the NULL flag from the assigned value itself.
		/// </summary>
		private string _name_literal;
		private long _name_num_literals;
		private long _regenerate;

		/// <summary>
		/// Every property setter and SetNull set this flag. While it is false, Save returns without
		/// touching the database. Get, the DataRow constructors and a successful Save clear it.
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// This initializer runs once per instance, before any constructor body. It reads
		/// Universal.GetConnectionString so that each constructor can copy the value into
		/// _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// This is the value that Get, Delete and Save pass to SingletonConnection.getConnection.
		/// The static GetBySqlStatement reads the connection string itself instead.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// When false, the next Save runs INSERT; when true, it runs UPDATE. The loading
		/// constructors and a successful insert set it. Delete clears it, so a later Save inserts
		/// the remaining values as a new row.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded; Save refuses to write unless forced, so unloaded
		/// columns are not overwritten with NULL.
		/// </summary>
		private bool _isReadOnly;

		#region Concurrency

		/// <summary>
		/// GetSerializedObject builds this byte snapshot after a load or a save, and IsDataEqual
		/// compares it with the current database contents. It stays null while concurrency is
		/// Ignore, because every place that assigns it checks for Ignore first.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction. Every constructor without a ConcurrencyOptions argument uses
		/// Ignore, which skips both taking the snapshots and running the comparison before an
		/// update.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		#endregion

		#region Database Address

		/// <summary>
		/// The delimited form wraps the name in square brackets, an identifier quoting SQLite
		/// accepts. It is used in the SELECT, DELETE, INSERT and UPDATE text built below.
		/// </summary>
		protected const string LayerGenTableName = "event_data";
		protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
		private const string LayerGenFieldNames = "[cost_base],[dresscode],[dresscode_color],[energy_per_hour],[enum_channel_type],[fame_max],[fixed_day],[goal_promotion],[goal_relation],[hunger_per_hour],[level_req],[min_relation],[motivation_per_hour],[name_literal],[name_num_literals],[num_friends],[percent_professional],[regenerate],[social_per_hour],[time],[type],[weight_dresscode],[weight_promotion],[weight_relation]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24";
		/// <summary>
		/// Used as the reader column name when Get reads the key, and in the WHERE clauses of
		/// Delete and UPDATE.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		#endregion

		// Represents whether any of the fields are null
		private readonly Dictionary<Fields, bool> _nullDictionary;

		// Determines the names of the fields in the Event_data object -> database
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		// When updating primary key, this will find the old primary key.
		private long _oldPrimaryKeyValue;

		#region Constructors

		// Used when creating a new Event_data object
		protected Event_data()
		{
			// Set concurrency
			_concurrency = ConcurrencyOptions.Ignore;

			// Set _isUpdate to false since this is a new row
			_isUpdate = false;

			// Set IsDirty to false since nothing has been set yet
			_isDirty = false;

			// Set IsReadOnly to false since this is a new row
			_isReadOnly = false;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		// Used when getting an existing Event_data object
		protected Event_data(long id)
		{
			// Set concurrency
			_concurrency = ConcurrencyOptions.Ignore;

			// Set _isUpdate to true since this is an existing row
			_isUpdate = true;

			// Set IsDirty to false so it doesn't automatically save when setting inital value in Get()
			_isDirty = false;

			// Set IsReadOnly to false since this contains all the fields
			_isReadOnly = false;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Calls database and fills object
			Get(id);

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		// Used when getting an existing Event_data object with selected fields
		protected Event_data(long id, List<Fields> fields)
		{
			// Set concurrency
			_concurrency = ConcurrencyOptions.Ignore;

			// Set _isUpdate to true since this is an existing row
			_isUpdate = true;

			// Set IsDirty to false so it doesn't automatically save when setting inital value in Get()
			_isDirty = false;

			// Set IsReadOnly to true if partial fields to prevent accidentally filling missing fields with NULL values.
			_isReadOnly = fields != null && fields.Count > 0;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// This call must come after both dictionaries are filled, because Get looks up each
			// requested field in _internalNameDictionary and writes flags into _nullDictionary. A
			// null or empty list loads every column and leaves the object writable, since
			// _isReadOnly was computed from the same list.
			Get(id, fields);

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		// Used when reading multiple rows at a time from specialized queries
		protected Event_data(DataRow dr)
		{
			// Set concurrency
			_concurrency = ConcurrencyOptions.Ignore;

			// Set _isUpdate to true since this is an existing row
			_isUpdate = true;

			// Set IsReadOnly to false since this contains all the fields
			_isReadOnly = false;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Inputs the data from DataRow dr into the object
			Fill(dr);

			// Set to false since this object was copied from another database object
			_isDirty = false;

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		////// CONCURRENCY CONSTRUCTORS ///////

		// Used when creating a new Event_data object
		protected Event_data(ConcurrencyOptions concurrency)
		{
			// Set concurrency
			_concurrency = concurrency;

			// Set _isUpdate to false since this is a new row
			_isUpdate = false;

			// Set IsDirty to false since nothing has been set yet
			_isDirty = false;

			// Set IsReadOnly to false since this is a new row
			_isReadOnly = false;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		// Used when getting an existing Event_data object
		protected Event_data(long id, ConcurrencyOptions concurrency)
		{
			// Set concurrency
			_concurrency = concurrency;

			// Set _isUpdate to true since this is an existing row
			_isUpdate = true;

			// Set IsDirty to false so it doesn't automatically save when setting inital value in Get()
			_isDirty = false;

			// Set IsReadOnly to false since this contains all the fields
			_isReadOnly = false;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Calls database and fills object
			Get(id);

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		// Used when getting an existing Event_data object with selected fields
		protected Event_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			// Set concurrency
			_concurrency = concurrency;

			// Set _isUpdate to true since this is an existing row
			_isUpdate = true;

			// Set IsDirty to false so it doesn't automatically save when setting inital value in Get()
			_isDirty = false;

			// Set IsReadOnly to true if partial fields to prevent accidentally filling missing fields with NULL values.
			_isReadOnly = fields != null && fields.Count > 0;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Same loading path as the non-concurrency overload. When the chosen option is not
			// Ignore, Get also stores the snapshot. Columns that were not requested keep their
			// default 0 or null inside that snapshot.
			Get(id, fields);

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		// Used when reading multiple rows at a time from specialized queries
		protected Event_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			// Set concurrency
			_concurrency = concurrency;

			// Set _isUpdate to true since this is an existing row
			_isUpdate = true;

			// Set IsReadOnly to false since this contains all the fields
			_isReadOnly = false;

			// Set connection string
			_connectionString = ConnectionString;

			// Fill nullDictionary with default values (defaults to true)
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{ Fields.Id,true },
				{ Fields.Type,true },
				{ Fields.Cost_base,true },
				{ Fields.Num_friends,true },
				{ Fields.Min_relation,true },
				{ Fields.Dresscode,true },
				{ Fields.Energy_per_hour,true },
				{ Fields.Hunger_per_hour,true },
				{ Fields.Social_per_hour,true },
				{ Fields.Motivation_per_hour,true },
				{ Fields.Level_req,true },
				{ Fields.Time,true },
				{ Fields.Fixed_day,true },
				{ Fields.Dresscode_color,true },
				{ Fields.Fame_max,true },
				{ Fields.Weight_dresscode,true },
				{ Fields.Weight_relation,true },
				{ Fields.Weight_promotion,true },
				{ Fields.Goal_relation,true },
				{ Fields.Goal_promotion,true },
				{ Fields.Enum_channel_type,true },
				{ Fields.Percent_professional,true },
				{ Fields.Name_literal,true },
				{ Fields.Name_num_literals,true },
				{ Fields.Regenerate,true }
			};

			// Fill InternalNameDictionary with explicit codify names to match the columns in the database.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{ Fields.Id , "id" },
				{ Fields.Type , "type" },
				{ Fields.Cost_base , "cost_base" },
				{ Fields.Num_friends , "num_friends" },
				{ Fields.Min_relation , "min_relation" },
				{ Fields.Dresscode , "dresscode" },
				{ Fields.Energy_per_hour , "energy_per_hour" },
				{ Fields.Hunger_per_hour , "hunger_per_hour" },
				{ Fields.Social_per_hour , "social_per_hour" },
				{ Fields.Motivation_per_hour , "motivation_per_hour" },
				{ Fields.Level_req , "level_req" },
				{ Fields.Time , "time" },
				{ Fields.Fixed_day , "fixed_day" },
				{ Fields.Dresscode_color , "dresscode_color" },
				{ Fields.Fame_max , "fame_max" },
				{ Fields.Weight_dresscode , "weight_dresscode" },
				{ Fields.Weight_relation , "weight_relation" },
				{ Fields.Weight_promotion , "weight_promotion" },
				{ Fields.Goal_relation , "goal_relation" },
				{ Fields.Goal_promotion , "goal_promotion" },
				{ Fields.Enum_channel_type , "enum_channel_type" },
				{ Fields.Percent_professional , "percent_professional" },
				{ Fields.Name_literal , "name_literal" },
				{ Fields.Name_num_literals , "name_num_literals" },
				{ Fields.Regenerate , "regenerate" }
			};

			// Inputs the data from DataRow dr into the object
			Fill(dr);

			// Set to false since this object was copied from another database object
			_isDirty = false;

			// Set old primary key value for future updates of primary keys
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter is protected and marks the object dirty, but it does not clear the null flag;
		/// Fill and Get call UnsetNull(Fields.Id) themselves. The UPDATE's SET list does not
		/// contain id. The row is found through _oldPrimaryKeyValue, which is only moved to _id
		/// after a successful save or a reset.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Every value-typed column below uses this setter pattern. It stores the value and marks
		/// the object dirty, even when the value is unchanged. It clears the null flag so that Save
		/// binds the value instead of DBNull. To write NULL, call SetNull after the last
		/// assignment, because a later assignment clears the flag again.
		/// </summary>
		public virtual long Type
		{
			get { return _type; }
			set
			{
				_type = value;
				_isDirty = true;
				UnsetNull(Fields.Type);
			}
		}

		public virtual long Cost_base
		{
			get { return _cost_base; }
			set
			{
				_cost_base = value;
				_isDirty = true;
				UnsetNull(Fields.Cost_base);
			}
		}

		public virtual long Num_friends
		{
			get { return _num_friends; }
			set
			{
				_num_friends = value;
				_isDirty = true;
				UnsetNull(Fields.Num_friends);
			}
		}

		public virtual long Min_relation
		{
			get { return _min_relation; }
			set
			{
				_min_relation = value;
				_isDirty = true;
				UnsetNull(Fields.Min_relation);
			}
		}

		public virtual long Dresscode
		{
			get { return _dresscode; }
			set
			{
				_dresscode = value;
				_isDirty = true;
				UnsetNull(Fields.Dresscode);
			}
		}

		public virtual float Energy_per_hour
		{
			get { return _energy_per_hour; }
			set
			{
				_energy_per_hour = value;
				_isDirty = true;
				UnsetNull(Fields.Energy_per_hour);
			}
		}

		public virtual float Hunger_per_hour
		{
			get { return _hunger_per_hour; }
			set
			{
				_hunger_per_hour = value;
				_isDirty = true;
				UnsetNull(Fields.Hunger_per_hour);
			}
		}

		public virtual float Social_per_hour
		{
			get { return _social_per_hour; }
			set
			{
				_social_per_hour = value;
				_isDirty = true;
				UnsetNull(Fields.Social_per_hour);
			}
		}

		public virtual float Motivation_per_hour
		{
			get { return _motivation_per_hour; }
			set
			{
				_motivation_per_hour = value;
				_isDirty = true;
				UnsetNull(Fields.Motivation_per_hour);
			}
		}

		public virtual long Level_req
		{
			get { return _level_req; }
			set
			{
				_level_req = value;
				_isDirty = true;
				UnsetNull(Fields.Level_req);
			}
		}

		public virtual float Time
		{
			get { return _time; }
			set
			{
				_time = value;
				_isDirty = true;
				UnsetNull(Fields.Time);
			}
		}

		public virtual long Fixed_day
		{
			get { return _fixed_day; }
			set
			{
				_fixed_day = value;
				_isDirty = true;
				UnsetNull(Fields.Fixed_day);
			}
		}

		public virtual long Dresscode_color
		{
			get { return _dresscode_color; }
			set
			{
				_dresscode_color = value;
				_isDirty = true;
				UnsetNull(Fields.Dresscode_color);
			}
		}

		public virtual long Fame_max
		{
			get { return _fame_max; }
			set
			{
				_fame_max = value;
				_isDirty = true;
				UnsetNull(Fields.Fame_max);
			}
		}

		public virtual long Weight_dresscode
		{
			get { return _weight_dresscode; }
			set
			{
				_weight_dresscode = value;
				_isDirty = true;
				UnsetNull(Fields.Weight_dresscode);
			}
		}

		public virtual long Weight_relation
		{
			get { return _weight_relation; }
			set
			{
				_weight_relation = value;
				_isDirty = true;
				UnsetNull(Fields.Weight_relation);
			}
		}

		public virtual long Weight_promotion
		{
			get { return _weight_promotion; }
			set
			{
				_weight_promotion = value;
				_isDirty = true;
				UnsetNull(Fields.Weight_promotion);
			}
		}

		public virtual long Goal_relation
		{
			get { return _goal_relation; }
			set
			{
				_goal_relation = value;
				_isDirty = true;
				UnsetNull(Fields.Goal_relation);
			}
		}

		public virtual long Goal_promotion
		{
			get { return _goal_promotion; }
			set
			{
				_goal_promotion = value;
				_isDirty = true;
				UnsetNull(Fields.Goal_promotion);
			}
		}

		public virtual long Enum_channel_type
		{
			get { return _enum_channel_type; }
			set
			{
				_enum_channel_type = value;
				_isDirty = true;
				UnsetNull(Fields.Enum_channel_type);
			}
		}

		public virtual long Percent_professional
		{
			get { return _percent_professional; }
			set
			{
				_percent_professional = value;
				_isDirty = true;
				UnsetNull(Fields.Percent_professional);
			}
		}

		public virtual string Name_literal
		{
			get { return _name_literal; }
			set
			{
				_name_literal = value;
				_isDirty = true;
				// SetNull and UnsetNull only touch the flag dictionary, so the field itself still
				// holds the assigned value in both branches.
				if (value == null)
				{
					SetNull(Fields.Name_literal);
				}
				else
				{
					UnsetNull(Fields.Name_literal);
				}
			}
		}

		public virtual long Name_num_literals
		{
			get { return _name_num_literals; }
			set
			{
				_name_num_literals = value;
				_isDirty = true;
				UnsetNull(Fields.Name_num_literals);
			}
		}

		public virtual long Regenerate
		{
			get { return _regenerate; }
			set
			{
				_regenerate = value;
				_isDirty = true;
				UnsetNull(Fields.Regenerate);
			}
		}

		#endregion

		// Fills this class with values from a DataRow
		protected void Fill(DataRow dr)
		{
			// Every column follows the same three-way rule. If the column is absent from the row's
			// table, its flag is set to NULL and the object becomes read-only, because Save
			// rewrites every column. If present but DBNull, only the flag is set. If present with
			// a value, it is assigned through the property and the flag is cleared. Example: a row
			// from "SELECT id, type FROM event_data" leaves 23 columns flagged NULL and
			// _isReadOnly true.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// This is an unboxing cast, so the cell must hold a boxed long. A cell of any
					// other runtime type throws InvalidCastException out of the constructor.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// Even a missing key column makes the object read-only. Such a row cannot be saved
				// without forceSave, and Id keeps its default of 0.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
				{
					SetNull(Fields.Type);
				}
				else
				{
					// Assigning through the property marks the object dirty on every column. The
					// DataRow constructors reset _isDirty once Fill returns, so a freshly copied
					// object starts clean.
					Type = (long)dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}
			if (HasField(_internalNameDictionary[Fields.Cost_base], dr))
			{
				if (dr[_internalNameDictionary[Fields.Cost_base]] == DBNull.Value)
				{
					SetNull(Fields.Cost_base);
				}
				else
				{
					Cost_base = (long)dr[_internalNameDictionary[Fields.Cost_base]];
					UnsetNull(Fields.Cost_base);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Cost_base);
			}
			if (HasField(_internalNameDictionary[Fields.Num_friends], dr))
			{
				if (dr[_internalNameDictionary[Fields.Num_friends]] == DBNull.Value)
				{
					SetNull(Fields.Num_friends);
				}
				else
				{
					Num_friends = (long)dr[_internalNameDictionary[Fields.Num_friends]];
					UnsetNull(Fields.Num_friends);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Num_friends);
			}
			if (HasField(_internalNameDictionary[Fields.Min_relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_relation]] == DBNull.Value)
				{
					SetNull(Fields.Min_relation);
				}
				else
				{
					Min_relation = (long)dr[_internalNameDictionary[Fields.Min_relation]];
					UnsetNull(Fields.Min_relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_relation);
			}
			if (HasField(_internalNameDictionary[Fields.Dresscode], dr))
			{
				if (dr[_internalNameDictionary[Fields.Dresscode]] == DBNull.Value)
				{
					SetNull(Fields.Dresscode);
				}
				else
				{
					Dresscode = (long)dr[_internalNameDictionary[Fields.Dresscode]];
					UnsetNull(Fields.Dresscode);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Dresscode);
			}
			if (HasField(_internalNameDictionary[Fields.Energy_per_hour], dr))
			{
				if (dr[_internalNameDictionary[Fields.Energy_per_hour]] == DBNull.Value)
				{
					SetNull(Fields.Energy_per_hour);
				}
				else
				{
					// Float columns go through Convert.ToSingle, so the cell may arrive as a
					// double or a float. The integer columns use a direct unboxing cast instead.
					Energy_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Energy_per_hour]]);
					UnsetNull(Fields.Energy_per_hour);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Energy_per_hour);
			}
			if (HasField(_internalNameDictionary[Fields.Hunger_per_hour], dr))
			{
				if (dr[_internalNameDictionary[Fields.Hunger_per_hour]] == DBNull.Value)
				{
					SetNull(Fields.Hunger_per_hour);
				}
				else
				{
					Hunger_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hunger_per_hour]]);
					UnsetNull(Fields.Hunger_per_hour);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hunger_per_hour);
			}
			if (HasField(_internalNameDictionary[Fields.Social_per_hour], dr))
			{
				if (dr[_internalNameDictionary[Fields.Social_per_hour]] == DBNull.Value)
				{
					SetNull(Fields.Social_per_hour);
				}
				else
				{
					Social_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Social_per_hour]]);
					UnsetNull(Fields.Social_per_hour);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Social_per_hour);
			}
			if (HasField(_internalNameDictionary[Fields.Motivation_per_hour], dr))
			{
				if (dr[_internalNameDictionary[Fields.Motivation_per_hour]] == DBNull.Value)
				{
					SetNull(Fields.Motivation_per_hour);
				}
				else
				{
					Motivation_per_hour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Motivation_per_hour]]);
					UnsetNull(Fields.Motivation_per_hour);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Motivation_per_hour);
			}
			if (HasField(_internalNameDictionary[Fields.Level_req], dr))
			{
				if (dr[_internalNameDictionary[Fields.Level_req]] == DBNull.Value)
				{
					SetNull(Fields.Level_req);
				}
				else
				{
					Level_req = (long)dr[_internalNameDictionary[Fields.Level_req]];
					UnsetNull(Fields.Level_req);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Level_req);
			}
			if (HasField(_internalNameDictionary[Fields.Time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Time]] == DBNull.Value)
				{
					SetNull(Fields.Time);
				}
				else
				{
					Time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Time]]);
					UnsetNull(Fields.Time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Time);
			}
			if (HasField(_internalNameDictionary[Fields.Fixed_day], dr))
			{
				if (dr[_internalNameDictionary[Fields.Fixed_day]] == DBNull.Value)
				{
					SetNull(Fields.Fixed_day);
				}
				else
				{
					Fixed_day = (long)dr[_internalNameDictionary[Fields.Fixed_day]];
					UnsetNull(Fields.Fixed_day);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Fixed_day);
			}
			if (HasField(_internalNameDictionary[Fields.Dresscode_color], dr))
			{
				if (dr[_internalNameDictionary[Fields.Dresscode_color]] == DBNull.Value)
				{
					SetNull(Fields.Dresscode_color);
				}
				else
				{
					Dresscode_color = (long)dr[_internalNameDictionary[Fields.Dresscode_color]];
					UnsetNull(Fields.Dresscode_color);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Dresscode_color);
			}
			if (HasField(_internalNameDictionary[Fields.Fame_max], dr))
			{
				if (dr[_internalNameDictionary[Fields.Fame_max]] == DBNull.Value)
				{
					SetNull(Fields.Fame_max);
				}
				else
				{
					Fame_max = (long)dr[_internalNameDictionary[Fields.Fame_max]];
					UnsetNull(Fields.Fame_max);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Fame_max);
			}
			if (HasField(_internalNameDictionary[Fields.Weight_dresscode], dr))
			{
				if (dr[_internalNameDictionary[Fields.Weight_dresscode]] == DBNull.Value)
				{
					SetNull(Fields.Weight_dresscode);
				}
				else
				{
					Weight_dresscode = (long)dr[_internalNameDictionary[Fields.Weight_dresscode]];
					UnsetNull(Fields.Weight_dresscode);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Weight_dresscode);
			}
			if (HasField(_internalNameDictionary[Fields.Weight_relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Weight_relation]] == DBNull.Value)
				{
					SetNull(Fields.Weight_relation);
				}
				else
				{
					Weight_relation = (long)dr[_internalNameDictionary[Fields.Weight_relation]];
					UnsetNull(Fields.Weight_relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Weight_relation);
			}
			if (HasField(_internalNameDictionary[Fields.Weight_promotion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Weight_promotion]] == DBNull.Value)
				{
					SetNull(Fields.Weight_promotion);
				}
				else
				{
					Weight_promotion = (long)dr[_internalNameDictionary[Fields.Weight_promotion]];
					UnsetNull(Fields.Weight_promotion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Weight_promotion);
			}
			if (HasField(_internalNameDictionary[Fields.Goal_relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Goal_relation]] == DBNull.Value)
				{
					SetNull(Fields.Goal_relation);
				}
				else
				{
					Goal_relation = (long)dr[_internalNameDictionary[Fields.Goal_relation]];
					UnsetNull(Fields.Goal_relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Goal_relation);
			}
			if (HasField(_internalNameDictionary[Fields.Goal_promotion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Goal_promotion]] == DBNull.Value)
				{
					SetNull(Fields.Goal_promotion);
				}
				else
				{
					Goal_promotion = (long)dr[_internalNameDictionary[Fields.Goal_promotion]];
					UnsetNull(Fields.Goal_promotion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Goal_promotion);
			}
			if (HasField(_internalNameDictionary[Fields.Enum_channel_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Enum_channel_type]] == DBNull.Value)
				{
					SetNull(Fields.Enum_channel_type);
				}
				else
				{
					Enum_channel_type = (long)dr[_internalNameDictionary[Fields.Enum_channel_type]];
					UnsetNull(Fields.Enum_channel_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Enum_channel_type);
			}
			if (HasField(_internalNameDictionary[Fields.Percent_professional], dr))
			{
				if (dr[_internalNameDictionary[Fields.Percent_professional]] == DBNull.Value)
				{
					SetNull(Fields.Percent_professional);
				}
				else
				{
					Percent_professional = (long)dr[_internalNameDictionary[Fields.Percent_professional]];
					UnsetNull(Fields.Percent_professional);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Percent_professional);
			}
			if (HasField(_internalNameDictionary[Fields.Name_literal], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name_literal]] == DBNull.Value)
				{
					SetNull(Fields.Name_literal);
				}
				else
				{
					// A direct string cast, so a cell holding any non-string value throws.
					Name_literal = (string)dr[_internalNameDictionary[Fields.Name_literal]];
					UnsetNull(Fields.Name_literal);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name_literal);
			}
			if (HasField(_internalNameDictionary[Fields.Name_num_literals], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name_num_literals]] == DBNull.Value)
				{
					SetNull(Fields.Name_num_literals);
				}
				else
				{
					Name_num_literals = (long)dr[_internalNameDictionary[Fields.Name_num_literals]];
					UnsetNull(Fields.Name_num_literals);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name_num_literals);
			}
			if (HasField(_internalNameDictionary[Fields.Regenerate], dr))
			{
				if (dr[_internalNameDictionary[Fields.Regenerate]] == DBNull.Value)
				{
					SetNull(Fields.Regenerate);
				}
				else
				{
					// This is the last column. Only after all twenty-five columns are assigned is
					// the concurrency snapshot taken, so the snapshot reflects exactly the values
					// just read.
					Regenerate = (long)dr[_internalNameDictionary[Fields.Regenerate]];
					UnsetNull(Fields.Regenerate);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Regenerate);
			}

			// With Ignore, no snapshot exists and Save skips the out-of-sync comparison entirely.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				// Save an array of the concurrency fields
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		// Parses the SqliteDataReader, does error checking against column names before setting field
		// Used when getting an existing row from the database.
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Scans the result columns linearly with an exact, case-sensitive string comparison.
			// Get calls it once per non-key column for each row, so a full read makes 24 scans
			// over up to 25 column names.
			for (var i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		// Parses the DataRow, does error checking against column names before setting field
		// Used when reading multiple rows at a time from specialized queries
		protected bool HasField(string fieldName, DataRow row)
		{
			// Asks the row's owning DataTable, so one table returned by GetBySqlStatement decides
			// column availability for all of its rows.
			return row.Table.Columns.Contains(fieldName);
		}

		// Gets an existing row from the database by the primary key
		protected void Get(long id, List<Fields> fields)
		{
			// The column list always starts with [id], because the read loop reads the key without
			// a presence check. Example: fields {Type, Time} with id 5 gives "SELECT
			// [id],[type],[time] FROM [event_data] WHERE id=5". A null or empty list gives "SELECT
			// *".
			string extendedSqlFieldNames = "[id],";
			if (fields == null || fields.Count == 0)
			{
				extendedSqlFieldNames = "*";
			}
			else
			{
				foreach (var f in fields)
				{
					extendedSqlFieldNames += "[" + _internalNameDictionary[f] + "],";
				}
				// Removes the comma left after the last column name.
				extendedSqlFieldNames = extendedSqlFieldNames.TrimEnd(',');
			}

			// The key is a long, so concatenating it adds only digits and an optional minus sign
			// to the statement.
			string sql = "SELECT " + extendedSqlFieldNames + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id + "";

			// Only the command and the reader are scoped by using blocks. The connection returned
			// here is not disposed by this method.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = conn;

				try
				{
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						// A missing row raises RowNotFoundException. Because it is thrown inside
						// the try, the catch below wraps it: callers see an Exception whose
						// message is "SQL: " plus the statement and whose InnerException is the
						// RowNotFoundException.
						if (!reader.HasRows)
						{
							throw new RowNotFoundException("event_data: Could not find row with id of " + id + "");
						}

						// The WHERE clause is on the primary key, so this loop body runs once when
						// the row exists.
						while (reader.Read())
						{
							// Always set Primary Key first
							Id = (long)reader[LayerGenPrimaryKey];
							// Read without HasField because the SELECT always names id, whether it
							// is "*" or an explicit list.
							UnsetNull(Fields.Id);

							// The order of the two checks matters. HasField is tested first
							// because GetOrdinal on a column absent from a partial SELECT would
							// throw. Absent columns and NULL columns both end up flagged NULL.
							if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								// Each setter call marks the object dirty. That is harmless
								// because _isDirty is cleared once the loop ends.
								Type = (long)reader["type"];
								UnsetNull(Fields.Type);
							}

							if (!HasField("cost_base", reader) || reader.IsDBNull(reader.GetOrdinal("cost_base")))
							{
								SetNull(Fields.Cost_base);
							}
							else
							{
								Cost_base = (long)reader["cost_base"];
								UnsetNull(Fields.Cost_base);
							}

							if (!HasField("num_friends", reader) || reader.IsDBNull(reader.GetOrdinal("num_friends")))
							{
								SetNull(Fields.Num_friends);
							}
							else
							{
								Num_friends = (long)reader["num_friends"];
								UnsetNull(Fields.Num_friends);
							}

							if (!HasField("min_relation", reader) || reader.IsDBNull(reader.GetOrdinal("min_relation")))
							{
								SetNull(Fields.Min_relation);
							}
							else
							{
								Min_relation = (long)reader["min_relation"];
								UnsetNull(Fields.Min_relation);
							}

							if (!HasField("dresscode", reader) || reader.IsDBNull(reader.GetOrdinal("dresscode")))
							{
								SetNull(Fields.Dresscode);
							}
							else
							{
								Dresscode = (long)reader["dresscode"];
								UnsetNull(Fields.Dresscode);
							}

							if (!HasField("energy_per_hour", reader) || reader.IsDBNull(reader.GetOrdinal("energy_per_hour")))
							{
								SetNull(Fields.Energy_per_hour);
							}
							else
							{
								// Convert.ToSingle accepts a double or a float for this column,
								// the same as Fill.
								Energy_per_hour = Convert.ToSingle(reader["energy_per_hour"]);
								UnsetNull(Fields.Energy_per_hour);
							}

							if (!HasField("hunger_per_hour", reader) || reader.IsDBNull(reader.GetOrdinal("hunger_per_hour")))
							{
								SetNull(Fields.Hunger_per_hour);
							}
							else
							{
								Hunger_per_hour = Convert.ToSingle(reader["hunger_per_hour"]);
								UnsetNull(Fields.Hunger_per_hour);
							}

							if (!HasField("social_per_hour", reader) || reader.IsDBNull(reader.GetOrdinal("social_per_hour")))
							{
								SetNull(Fields.Social_per_hour);
							}
							else
							{
								Social_per_hour = Convert.ToSingle(reader["social_per_hour"]);
								UnsetNull(Fields.Social_per_hour);
							}

							if (!HasField("motivation_per_hour", reader) || reader.IsDBNull(reader.GetOrdinal("motivation_per_hour")))
							{
								SetNull(Fields.Motivation_per_hour);
							}
							else
							{
								Motivation_per_hour = Convert.ToSingle(reader["motivation_per_hour"]);
								UnsetNull(Fields.Motivation_per_hour);
							}

							if (!HasField("level_req", reader) || reader.IsDBNull(reader.GetOrdinal("level_req")))
							{
								SetNull(Fields.Level_req);
							}
							else
							{
								Level_req = (long)reader["level_req"];
								UnsetNull(Fields.Level_req);
							}

							if (!HasField("time", reader) || reader.IsDBNull(reader.GetOrdinal("time")))
							{
								SetNull(Fields.Time);
							}
							else
							{
								// Narrowed to float the same way as the per-hour columns.
								Time = Convert.ToSingle(reader["time"]);
								UnsetNull(Fields.Time);
							}

							if (!HasField("fixed_day", reader) || reader.IsDBNull(reader.GetOrdinal("fixed_day")))
							{
								SetNull(Fields.Fixed_day);
							}
							else
							{
								Fixed_day = (long)reader["fixed_day"];
								UnsetNull(Fields.Fixed_day);
							}

							if (!HasField("dresscode_color", reader) || reader.IsDBNull(reader.GetOrdinal("dresscode_color")))
							{
								SetNull(Fields.Dresscode_color);
							}
							else
							{
								Dresscode_color = (long)reader["dresscode_color"];
								UnsetNull(Fields.Dresscode_color);
							}

							if (!HasField("fame_max", reader) || reader.IsDBNull(reader.GetOrdinal("fame_max")))
							{
								SetNull(Fields.Fame_max);
							}
							else
							{
								Fame_max = (long)reader["fame_max"];
								UnsetNull(Fields.Fame_max);
							}

							if (!HasField("weight_dresscode", reader) || reader.IsDBNull(reader.GetOrdinal("weight_dresscode")))
							{
								SetNull(Fields.Weight_dresscode);
							}
							else
							{
								Weight_dresscode = (long)reader["weight_dresscode"];
								UnsetNull(Fields.Weight_dresscode);
							}

							if (!HasField("weight_relation", reader) || reader.IsDBNull(reader.GetOrdinal("weight_relation")))
							{
								SetNull(Fields.Weight_relation);
							}
							else
							{
								Weight_relation = (long)reader["weight_relation"];
								UnsetNull(Fields.Weight_relation);
							}

							if (!HasField("weight_promotion", reader) || reader.IsDBNull(reader.GetOrdinal("weight_promotion")))
							{
								SetNull(Fields.Weight_promotion);
							}
							else
							{
								Weight_promotion = (long)reader["weight_promotion"];
								UnsetNull(Fields.Weight_promotion);
							}

							if (!HasField("goal_relation", reader) || reader.IsDBNull(reader.GetOrdinal("goal_relation")))
							{
								SetNull(Fields.Goal_relation);
							}
							else
							{
								Goal_relation = (long)reader["goal_relation"];
								UnsetNull(Fields.Goal_relation);
							}

							if (!HasField("goal_promotion", reader) || reader.IsDBNull(reader.GetOrdinal("goal_promotion")))
							{
								SetNull(Fields.Goal_promotion);
							}
							else
							{
								Goal_promotion = (long)reader["goal_promotion"];
								UnsetNull(Fields.Goal_promotion);
							}

							if (!HasField("enum_channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("enum_channel_type")))
							{
								SetNull(Fields.Enum_channel_type);
							}
							else
							{
								Enum_channel_type = (long)reader["enum_channel_type"];
								UnsetNull(Fields.Enum_channel_type);
							}

							if (!HasField("percent_professional", reader) || reader.IsDBNull(reader.GetOrdinal("percent_professional")))
							{
								SetNull(Fields.Percent_professional);
							}
							else
							{
								Percent_professional = (long)reader["percent_professional"];
								UnsetNull(Fields.Percent_professional);
							}

							if (!HasField("name_literal", reader) || reader.IsDBNull(reader.GetOrdinal("name_literal")))
							{
								SetNull(Fields.Name_literal);
							}
							else
							{
								// A direct string cast, as in Fill.
								Name_literal = (string)reader["name_literal"];
								UnsetNull(Fields.Name_literal);
							}

							if (!HasField("name_num_literals", reader) || reader.IsDBNull(reader.GetOrdinal("name_num_literals")))
							{
								SetNull(Fields.Name_num_literals);
							}
							else
							{
								Name_num_literals = (long)reader["name_num_literals"];
								UnsetNull(Fields.Name_num_literals);
							}

							if (!HasField("regenerate", reader) || reader.IsDBNull(reader.GetOrdinal("regenerate")))
							{
								SetNull(Fields.Regenerate);
							}
							else
							{
								Regenerate = (long)reader["regenerate"];
								UnsetNull(Fields.Regenerate);
							}

						}
						// Cleared after all assignments, because each setter and SetNull above set
						// it. A freshly loaded object therefore does nothing on Save until a
						// property changes.
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Save an array of the concurrency fields
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception e)
				{
					// Every failure inside the try, including RowNotFoundException and any cast
					// error, is rethrown as a plain Exception carrying the SQL text. The original
					// is kept as the InnerException.
					throw new Exception("SQL: " + command.CommandText + "", e);
				}
			}
		}

		// Use only if there is a field by the name id in the database
		private void Get(long id)
		{
			// Passing null selects "*", so every column is loaded and no read-only state results.
			Get(id, null);
		}

		// Marks a specific field as not NULL
		private void UnsetNull(Fields field)
		{
			// Only clears the flag. It leaves _isDirty alone because the setters that call it have
			// already marked the object dirty.
			_nullDictionary[field] = false;
		}

		// Manually tell the database to set a specific field to NULL
		public void SetNull(Fields field)
		{
			// Must make dirty so it will save
			_isDirty = true;
			// Only the flag changes; the field value is kept, and Save substitutes DBNull for it.
			// Setting the flag for Fields.Id has no effect on Save, which never binds the key as a
			// column value.
			_nullDictionary[field] = true;
		}

		// Check if the database is set to NULL for this specific field
		public bool IsNull(Fields field)
		{
			// Returns the flag kept per column. Every Fields value used in this class was added as
			// a key by all the constructors, so lookups for those values always succeed.
			return _nullDictionary[field];
		}

		// Set object back to defaults
		private void ResetToDefault()
		{
			// Flags every column except Id as NULL but leaves the stored values in place, so the
			// getters still return the old data. If properties are set afterwards, Save inserts a
			// row where only those properties are non-NULL.
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Cost_base] = true;
			_nullDictionary[Fields.Num_friends] = true;
			_nullDictionary[Fields.Min_relation] = true;
			_nullDictionary[Fields.Dresscode] = true;
			_nullDictionary[Fields.Energy_per_hour] = true;
			_nullDictionary[Fields.Hunger_per_hour] = true;
			_nullDictionary[Fields.Social_per_hour] = true;
			_nullDictionary[Fields.Motivation_per_hour] = true;
			_nullDictionary[Fields.Level_req] = true;
			_nullDictionary[Fields.Time] = true;
			_nullDictionary[Fields.Fixed_day] = true;
			_nullDictionary[Fields.Dresscode_color] = true;
			_nullDictionary[Fields.Fame_max] = true;
			_nullDictionary[Fields.Weight_dresscode] = true;
			_nullDictionary[Fields.Weight_relation] = true;
			_nullDictionary[Fields.Weight_promotion] = true;
			_nullDictionary[Fields.Goal_relation] = true;
			_nullDictionary[Fields.Goal_promotion] = true;
			_nullDictionary[Fields.Enum_channel_type] = true;
			_nullDictionary[Fields.Percent_professional] = true;
			_nullDictionary[Fields.Name_literal] = true;
			_nullDictionary[Fields.Name_num_literals] = true;
			_nullDictionary[Fields.Regenerate] = true;
			// Keeps the UPDATE key in step with the current _id.
			_oldPrimaryKeyValue = _id;

		}

		// Deletes this object from the database
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue. If no row matches,
			// ExecuteNonQuery affects nothing and no error is raised here.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id + "";

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;

				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					throw new Exception("SQL: " + command.CommandText + "", e);
				}
			}

			// Reached only after ExecuteNonQuery succeeds. If the delete fails, the wrapped
			// exception leaves all of the object's state unchanged.
			ResetToDefault();
			_isDirty = false;
			// The next Save becomes an INSERT. _id keeps its old value until that insert replaces
			// it.
			_isUpdate = false;
		}

		// Saves all field updated to the database
		public void Save()
		{
			// An unforced save, so an object loaded with a partial field list throws
			// ReadOnlyException from the overload below.
			Save(false);
		}

		/// <summary>
		/// The nothing-to-do check comes first, so a partially loaded object that was never
		/// modified returns silently instead of throwing.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
			{
				return;
			}

			// Objects loaded with a partial field list would overwrite unloaded columns with
			// NULL, so saving them needs an explicit forceSave.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("event_data is in a read-only state because only partial fields have been loaded!");
			}

			// _isUpdate selects the statement. An object constructed without an id or DataRow, or
			// one that was deleted, takes the INSERT branch.
			if (!_isUpdate)
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					try
					{
						command.Connection = conn;
						command.CommandType = CommandType.Text;
						// A two-statement batch on one command: the INSERT, then SELECT
						// last_insert_rowid(), which returns the rowid of the row just inserted.
						// The key column is not in the insert list.
						command.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// Each of the 24 parameters binds DBNull when the column's flag is set,
						// and the field value otherwise. A new object whose property was never
						// assigned therefore inserts NULL for that column, not 0.
						command.Parameters.Add(IsNull(Fields.Cost_base) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _cost_base });
						command.Parameters.Add(IsNull(Fields.Dresscode) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _dresscode });
						command.Parameters.Add(IsNull(Fields.Dresscode_color) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _dresscode_color });
						command.Parameters.Add(IsNull(Fields.Energy_per_hour) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _energy_per_hour });
						command.Parameters.Add(IsNull(Fields.Enum_channel_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _enum_channel_type });
						command.Parameters.Add(IsNull(Fields.Fame_max) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _fame_max });
						command.Parameters.Add(IsNull(Fields.Fixed_day) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _fixed_day });
						command.Parameters.Add(IsNull(Fields.Goal_promotion) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _goal_promotion });
						command.Parameters.Add(IsNull(Fields.Goal_relation) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _goal_relation });
						command.Parameters.Add(IsNull(Fields.Hunger_per_hour) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _hunger_per_hour });
						command.Parameters.Add(IsNull(Fields.Level_req) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _level_req });
						command.Parameters.Add(IsNull(Fields.Min_relation) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _min_relation });
						command.Parameters.Add(IsNull(Fields.Motivation_per_hour) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _motivation_per_hour });
						// Name_literal is the only parameter typed DbType.String. The others use
						// Int64 or Single to match their field types.
						command.Parameters.Add(IsNull(Fields.Name_literal) ? new SqliteParameter("@val14", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.String) { Value = _name_literal });
						command.Parameters.Add(IsNull(Fields.Name_num_literals) ? new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Int64) { Value = _name_num_literals });
						command.Parameters.Add(IsNull(Fields.Num_friends) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _num_friends });
						command.Parameters.Add(IsNull(Fields.Percent_professional) ? new SqliteParameter("@val17", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Int64) { Value = _percent_professional });
						command.Parameters.Add(IsNull(Fields.Regenerate) ? new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.Int64) { Value = _regenerate });
						command.Parameters.Add(IsNull(Fields.Social_per_hour) ? new SqliteParameter("@val19", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Single) { Value = _social_per_hour });
						command.Parameters.Add(IsNull(Fields.Time) ? new SqliteParameter("@val20", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val20", DbType.Single) { Value = _time });
						command.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val21", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val21", DbType.Int64) { Value = _type });
						command.Parameters.Add(IsNull(Fields.Weight_dresscode) ? new SqliteParameter("@val22", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val22", DbType.Int64) { Value = _weight_dresscode });
						command.Parameters.Add(IsNull(Fields.Weight_promotion) ? new SqliteParameter("@val23", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val23", DbType.Int64) { Value = _weight_promotion });
						command.Parameters.Add(IsNull(Fields.Weight_relation) ? new SqliteParameter("@val24", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val24", DbType.Int64) { Value = _weight_relation });

						// The INSERT produces no result rows, so the scalar comes from the SELECT
						// in the batch.
						object insertId = command.ExecuteScalar();
						// An unboxing cast. SQLite's last_insert_rowid is a 64-bit integer.
						_id = (long)insertId;
						// Later UPDATEs on this object locate the row through this key.
						_oldPrimaryKeyValue = _id;

						// Set IsUpdate to true so if called again it will update instead of insert
						_isUpdate = true;
						// These flags switch only after the insert and the id read-back have
						// succeeded. An exception thrown earlier leaves the object dirty and still
						// in insert mode.
						_isDirty = false;

						// The new snapshot is built from a newly constructed DAO.Event_data for
						// the new id, not from this instance.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Save an array of the concurrency fields
							_concurrencyArray = GetSerializedObject(new DAO.Event_data(_id));
						}
					}
					catch (Exception e)
					{
						// A full database is detected by message text and handed to a separate
						// handler.
						if (e.Message.Contains("is full"))
						{
							// After the handler returns, Save returns normally without rethrowing.
							// The object stays dirty and in insert mode, so a later Save tries the
							// insert again.
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							// Other failures are wrapped with the statement text. Parameter values
							// are not part of the message.
							throw new Exception("SQL: " + "" + command.CommandText + "", e);
						}
					}
				}
			}
			else
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand command = new SqliteCommand())
				{
					command.Connection = conn;
					command.CommandType = CommandType.Text;
					// Every column except id is rewritten on each save, not just the changed ones.
					// That is why objects loaded with only some columns are read-only unless
					// forced.
					command.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [cost_base]=@val1,[dresscode]=@val2,[dresscode_color]=@val3,[energy_per_hour]=@val4,[enum_channel_type]=@val5,[fame_max]=@val6,[fixed_day]=@val7,[goal_promotion]=@val8,[goal_relation]=@val9,[hunger_per_hour]=@val10,[level_req]=@val11,[min_relation]=@val12,[motivation_per_hour]=@val13,[name_literal]=@val14,[name_num_literals]=@val15,[num_friends]=@val16,[percent_professional]=@val17,[regenerate]=@val18,[social_per_hour]=@val19,[time]=@val20,[type]=@val21,[weight_dresscode]=@val22,[weight_promotion]=@val23,[weight_relation]=@val24 WHERE " + LayerGenPrimaryKey + "=@val25";
					// A field marked NULL is written as DBNull, so a round trip through Save
					// keeps NULL columns NULL.
					command.Parameters.Add(IsNull(Fields.Cost_base) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _cost_base });
					command.Parameters.Add(IsNull(Fields.Dresscode) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _dresscode });
					command.Parameters.Add(IsNull(Fields.Dresscode_color) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _dresscode_color });
					command.Parameters.Add(IsNull(Fields.Energy_per_hour) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _energy_per_hour });
					command.Parameters.Add(IsNull(Fields.Enum_channel_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _enum_channel_type });
					command.Parameters.Add(IsNull(Fields.Fame_max) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _fame_max });
					command.Parameters.Add(IsNull(Fields.Fixed_day) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _fixed_day });
					command.Parameters.Add(IsNull(Fields.Goal_promotion) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _goal_promotion });
					command.Parameters.Add(IsNull(Fields.Goal_relation) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _goal_relation });
					command.Parameters.Add(IsNull(Fields.Hunger_per_hour) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _hunger_per_hour });
					command.Parameters.Add(IsNull(Fields.Level_req) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _level_req });
					command.Parameters.Add(IsNull(Fields.Min_relation) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _min_relation });
					command.Parameters.Add(IsNull(Fields.Motivation_per_hour) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Single) { Value = _motivation_per_hour });
					command.Parameters.Add(IsNull(Fields.Name_literal) ? new SqliteParameter("@val14", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.String) { Value = _name_literal });
					command.Parameters.Add(IsNull(Fields.Name_num_literals) ? new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.Int64) { Value = _name_num_literals });
					command.Parameters.Add(IsNull(Fields.Num_friends) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _num_friends });
					command.Parameters.Add(IsNull(Fields.Percent_professional) ? new SqliteParameter("@val17", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Int64) { Value = _percent_professional });
					command.Parameters.Add(IsNull(Fields.Regenerate) ? new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.Int64) { Value = _regenerate });
					command.Parameters.Add(IsNull(Fields.Social_per_hour) ? new SqliteParameter("@val19", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Single) { Value = _social_per_hour });
					command.Parameters.Add(IsNull(Fields.Time) ? new SqliteParameter("@val20", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val20", DbType.Single) { Value = _time });
					command.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val21", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val21", DbType.Int64) { Value = _type });
					command.Parameters.Add(IsNull(Fields.Weight_dresscode) ? new SqliteParameter("@val22", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val22", DbType.Int64) { Value = _weight_dresscode });
					command.Parameters.Add(IsNull(Fields.Weight_promotion) ? new SqliteParameter("@val23", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val23", DbType.Int64) { Value = _weight_promotion });
					command.Parameters.Add(IsNull(Fields.Weight_relation) ? new SqliteParameter("@val24", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val24", DbType.Int64) { Value = _weight_relation });
					// The WHERE clause uses the key the row had at load or at the last save, not
					// the current Id.
					command.Parameters.AddWithValue("@val25", _oldPrimaryKeyValue);

					// This check runs before the try, so OutOfSyncException reaches the caller
					// unwrapped and nothing is written. The object stays dirty.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// Check database against old serialized object.
						if (!IsDataEqual())
						{
							throw new OutOfSyncException("event_data: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						command.ExecuteNonQuery();
						// After the write, the current id becomes the key for later updates.
						_oldPrimaryKeyValue = _id;

						// Set IsUpdate to true so if called again it will update instead of insert
						_isUpdate = true;
						_isDirty = false;

						// The snapshot is retaken after the write, so the next Save compares
						// against the state this object just stored.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Save an array of the concurrency fields
							_concurrencyArray = GetSerializedObject(new DAO.Event_data(_id));
						}
					}
					catch (Exception e)
					{
						// Same disk-full routing as the insert path. A handled full-disk error
						// returns with the object still dirty.
						if (e.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						}
						else
						{
							throw new Exception("SQL: " + command.CommandText + "", e);
						}
					}
				}
			}
		}

		#region CRUD

		/// <summary>
		/// Returns every row and column of the table. Rows from it passed to the DataRow
		/// constructors carry the full column set, so those objects stay writable.
		/// </summary>
		internal static DataTable GetAll()
		{
			// The table name is written literally here rather than through
			// LayerGenTableNameDelimited.
			return GetBySqlStatement("SELECT * FROM [event_data]");
		}

		/// <summary>
		/// Use for advanded users only! This allows the use of manual Sql Statements. A DataTable is returned!
		/// </summary>
		/// <param name="sql">The full Sql statement to pass to the database B:'{0}' N:{0} S:'{0}'. B = beginning wrapper for dynamic parameters. N = numeric dynamic parameter. S = string dynamic parameter.</param>
		/// <param name="sqlParams">The values for the dynamic parameters. The order of the values will match the numeric order in the Sql statement.</param>
		/// <returns>System.Data.DataTable</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// count is the placeholder index {0}, {1}, and so on, and advances for every argument.
			// parameterCount advances only for bound parameters, so numbers inlined as text use no
			// @val name. Example: arguments (3L, "abc") on "... type={0} AND name_literal='{1}'"
			// give "... type=3 AND name_literal=@val1", with @val1 bound to "abc".
			var count = 0;
			var parameterCount = 1;
			var items = new Dictionary<string, object>();
			foreach (object item in sqlParams)
			{
				if (item is string)
				{
					// The quoted form is replaced first so its surrounding quotes disappear with
					// it. Otherwise '{1}' would become '@val1', a literal string in SQL rather
					// than a parameter.
					sql = sql.Replace("\'{" + count + "}\'", "@val" + parameterCount);
					sql = sql.Replace("{" + count + "}", "@val" + parameterCount);

					// The string travels as a parameter value, so its content is never pasted into
					// the statement text.
					items.Add("@val" + parameterCount, (string)item);
					parameterCount++;
				}
				else if (item is long || item is int || item is short || item is byte || item is double || item is float || item is decimal)
				{
					// Numbers go through ToString with the invariant culture, so a double such as
					// 1.5 is written with a '.' decimal separator on every locale.
					sql = sql.Replace("{" + count + "}", item is IFormattable ? ((IFormattable)item).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : item.ToString());
				}
				else
				{
					// Any other argument, such as a bool, a DateTime or a null, is bound as a
					// parameter through AddWithValue.
					sql = sql.Replace("{" + count + "}", "@val" + parameterCount);

					items.Add("@val" + parameterCount, item);
					parameterCount++;
				}
				count++;
			}
			// A static method has no instance, so it reads the connection string directly.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (var command = new SqliteCommand())
			{
				command.Connection = conn;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				// Adds each collected parameter under its @val name.
				foreach (var item in items)
				{
					command.Parameters.AddWithValue(item.Key, item.Value);
				}

				try
				{
					using (var adapter = new SqliteDataAdapter())
					{
						using (var set = new DataSet())
						{
							adapter.SelectCommand = command;
							// The adapter runs the command and loads every result set into the
							// DataSet. Only the first table is returned.
							adapter.Fill(set);

							if (set.Tables.Count > 0)
							{
								return set.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + command.CommandText + "", ex);
				}
			}

			// Reached when the statement produced no result set, so the DataSet holds no tables.
			return null;
		}

		#endregion

		/// <summary>
		/// Serializes the 25 property values in declaration order, end to end with no separators.
		/// Worked size: 19 longs at 8 bytes plus 5 floats at 4 bytes make 172 bytes, plus the UTF-8
		/// length of Name_literal. "abc" gives 175 bytes and null gives 172. The null flags are not
		/// included, so a NULL column and a stored 0 produce the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Event_data cls)
		{
			var fields0 = ObjectToByteArray(cls.Id);
			var fields1 = ObjectToByteArray(cls.Type);
			var fields2 = ObjectToByteArray(cls.Cost_base);
			var fields3 = ObjectToByteArray(cls.Num_friends);
			var fields4 = ObjectToByteArray(cls.Min_relation);
			var fields5 = ObjectToByteArray(cls.Dresscode);
			var fields6 = ObjectToByteArray(cls.Energy_per_hour);
			var fields7 = ObjectToByteArray(cls.Hunger_per_hour);
			var fields8 = ObjectToByteArray(cls.Social_per_hour);
			var fields9 = ObjectToByteArray(cls.Motivation_per_hour);
			var fields10 = ObjectToByteArray(cls.Level_req);
			var fields11 = ObjectToByteArray(cls.Time);
			var fields12 = ObjectToByteArray(cls.Fixed_day);
			var fields13 = ObjectToByteArray(cls.Dresscode_color);
			var fields14 = ObjectToByteArray(cls.Fame_max);
			var fields15 = ObjectToByteArray(cls.Weight_dresscode);
			var fields16 = ObjectToByteArray(cls.Weight_relation);
			var fields17 = ObjectToByteArray(cls.Weight_promotion);
			var fields18 = ObjectToByteArray(cls.Goal_relation);
			var fields19 = ObjectToByteArray(cls.Goal_promotion);
			var fields20 = ObjectToByteArray(cls.Enum_channel_type);
			var fields21 = ObjectToByteArray(cls.Percent_professional);
			var fields22 = ObjectToByteArray(cls.Name_literal);
			var fields23 = ObjectToByteArray(cls.Name_num_literals);
			var fields24 = ObjectToByteArray(cls.Regenerate);
			// The total length is computed up front. Each Array.Copy offset below is the sum of
			// the lengths of all earlier parts, which places the parts in field order.
			var serializedObject = new byte[fields0.Length + fields1.Length + fields2.Length + fields3.Length + fields4.Length + fields5.Length + fields6.Length + fields7.Length + fields8.Length + fields9.Length + fields10.Length + fields11.Length + fields12.Length + fields13.Length + fields14.Length + fields15.Length + fields16.Length + fields17.Length + fields18.Length + fields19.Length + fields20.Length + fields21.Length + fields22.Length + fields23.Length + fields24.Length];
			Array.Copy(fields0, 0, serializedObject, 0, fields0.Length);
			Array.Copy(fields1, 0, serializedObject, fields0.Length, fields1.Length);
			Array.Copy(fields2, 0, serializedObject, fields0.Length+fields1.Length, fields2.Length);
			Array.Copy(fields3, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length, fields3.Length);
			Array.Copy(fields4, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length, fields4.Length);
			Array.Copy(fields5, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length, fields5.Length);
			Array.Copy(fields6, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length, fields6.Length);
			Array.Copy(fields7, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length, fields7.Length);
			Array.Copy(fields8, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length, fields8.Length);
			Array.Copy(fields9, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length, fields9.Length);
			Array.Copy(fields10, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length, fields10.Length);
			Array.Copy(fields11, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length, fields11.Length);
			Array.Copy(fields12, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length, fields12.Length);
			Array.Copy(fields13, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length, fields13.Length);
			Array.Copy(fields14, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length, fields14.Length);
			Array.Copy(fields15, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length, fields15.Length);
			Array.Copy(fields16, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length, fields16.Length);
			Array.Copy(fields17, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length, fields17.Length);
			Array.Copy(fields18, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length, fields18.Length);
			Array.Copy(fields19, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length+fields18.Length, fields19.Length);
			Array.Copy(fields20, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length+fields18.Length+fields19.Length, fields20.Length);
			Array.Copy(fields21, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length+fields18.Length+fields19.Length+fields20.Length, fields21.Length);
			Array.Copy(fields22, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length+fields18.Length+fields19.Length+fields20.Length+fields21.Length, fields22.Length);
			Array.Copy(fields23, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length+fields18.Length+fields19.Length+fields20.Length+fields21.Length+fields22.Length, fields23.Length);
			Array.Copy(fields24, 0, serializedObject, fields0.Length+fields1.Length+fields2.Length+fields3.Length+fields4.Length+fields5.Length+fields6.Length+fields7.Length+fields8.Length+fields9.Length+fields10.Length+fields11.Length+fields12.Length+fields13.Length+fields14.Length+fields15.Length+fields16.Length+fields17.Length+fields18.Length+fields19.Length+fields20.Length+fields21.Length+fields22.Length+fields23.Length, fields24.Length);

			return serializedObject;
		}

		#region DataChecks

		protected bool IsDataEqual()
		{
			// Builds a comparison object from the database by the current Id, through
			// DAO.Event_data.
			var dbCheckout = new DAO.Event_data(Id);
			var serializedObject1 = _concurrencyArray;
			var serializedObject2 = GetSerializedObject(dbCheckout);

			// Different lengths can only come from Name_literal, because every other part has a
			// fixed size.
			if (serializedObject1.Length != serializedObject2.Length)
			{
				return false;
			}

			for (int i = 0; i < serializedObject1.Length; i++)
			{
				// Returns at the first differing byte. Equal arrays of equal length mean every
				// column matched.
				if (serializedObject1[i] != serializedObject2[i])
				{
					return false;
				}
			}
			return true;
		}

		#endregion

		#region Concurrency

		/// <summary>
		/// Null gives an empty array. Long and float values go through BitConverter in the
		/// machine's byte order, which is the same for both snapshots compared within one process.
		/// Anything else becomes the UTF-8 bytes of its ToString.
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
			// Only Name_literal reaches this branch from GetSerializedObject, because every other
			// property is a long or a float.
			return Encoding.UTF8.GetBytes(obj.ToString());
		}

		#endregion
	}
}
