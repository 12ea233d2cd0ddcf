using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Network_user.Fields;
using ConcurrencyOptions = DAO.Network_user.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Base for one network_user row. It tracks per-field null flags, a dirty flag for skipping
	/// no-op saves, a read-only flag for partial loads, and an optional byte snapshot used to
	/// detect concurrent changes.
	/// </summary>
	[Serializable]
	public abstract class Network_user
	{
		#region Private Fields
		private long _id;
		private long _id_network;
		private long _id_youtuber;
		private long _id_channel;
		private long _month_views;
		private long _month_subs;
		private long _month_videos;
		private float _month_money;
		private long _month_events;
		private long _month_encargos;
		private long _banned;
		private float _date_banned;
		private long _id_savegame;
		private float _join_date;

		/// <remarks>
		/// If IsDirty is false, we should not save to the database because no changes were made.
		/// </remarks>
		private bool _isDirty;

		/// <remarks>
		/// Use this connection string at runtime to connect to the database - you may want to encrypt this string for security reasons.
		/// </remarks>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		protected bool _isUpdate;

		/// <remarks>
		/// We should not be able to save to the database when IsReadOnly is true (this row was loaded from a partial recordset).
		/// </remarks>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of every property from the last load or save. It is compared against a
		/// fresh read before an UPDATE when concurrency checking is on.
		/// </summary>
		private byte[] _concurrencyArray;

		/// <remarks>
		/// Specify the type of concurrency collision tracking in the Layer Generator Tool to enable this property.
		/// </remarks>
		private readonly DAO.Network_user.ConcurrencyOptions _concurrency;

		/// <remarks>
		/// Name of the database table that maps to this read-only object.
		/// </remarks>
		protected const string LayerGenTableName = @"network_user";
		protected const string LayerGenTableNameDelimited = @"[network_user]";
		private const string LayerGenFieldNames = @"[banned],[date_banned],[id_channel],[id_network],[id_savegame],[id_youtuber],[join_date],[month_encargos],[month_events],[month_money],[month_subs],[month_videos],[month_views]";
		private const string LayerGenValueNames = @"@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13";
		protected const string LayerGenPrimaryKey = @"id";

		/// <remarks>
		/// This dictionary tracks which fields are null, since all .NET value types
		/// have default values and cannot be null. Use SetNull() and IsNull() to access this dictionary.
		/// </remarks>
		private readonly Dictionary<DAO.Network_user.Fields, bool> _nullDictionary;

		/// <remarks>
		/// This dictionary maps a database field name with an internal enum name.
		/// </remarks>
		private readonly Dictionary<DAO.Network_user.Fields, string> _internalNameDictionary;

		/// <remarks>
		/// Primary key value as last loaded or saved; used in the WHERE condition of an update.
		/// </remarks>
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
		/// <remarks>
		/// Constructor - creates a new instance of the Network_user object.
		/// </remarks>
		protected Network_user()
		{
			// Set the default values.
			_concurrency = ConcurrencyOptions.Ignore;
			// A new instance inserts on its first Save, but only after some property or SetNull
			// has marked it dirty.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			// Maps each enum member to its column name. Get uses this map to build the partial
			// select list, and Fill uses it to look up DataRow columns.
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			// Everything is already set to it's default value, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - creates a new instance of the Network_user object and fills its properties
		/// with an existing database record.
		/// </remarks>
		protected Network_user(long id)
		{
			// Set the default values.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			// Get() assigns through the property setters, which set _isDirty. The id-based
			// constructors rely on Get to clear it once the row is read.
			Get(id);

			// Everything has already been written to the database, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - returns a partially filled object containing only specified fields.
		/// You can then call Save() to save or update the record back to the database.
		/// Beware: if you later change a field not in this subset and call Save, it will be
		/// set to its default value!
		/// </remarks>
		protected Network_user(long id, List<DAO.Network_user.Fields> fields)
		{
			// Set the default values.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list makes the object read-only, so Save() throws unless forceSave
			// is passed. A null or empty list loads every column and stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			Get(id, fields);

			// Everything has already been written to the database, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - creates a new instance of the Network_user object and fills its property values
		/// with an existing System.Data.DataRow object.
		/// </remarks>
		protected Network_user(System.Data.DataRow dr)
		{
			// Set the default values.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			// Fill goes through the setters too. _isDirty is cleared right after so that an
			// unchanged row is not written back.
			Fill(dr);

			// Everything has already been written to the database, don't re-write the values to the database in a Save().
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - creates a new instance of the Network_user object and sets the concurrency option.
		/// </remarks>
		protected Network_user(DAO.Network_user.ConcurrencyOptions concurrency)
		{
			// Set the default values.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			// Everything is already set to it's default value, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - creates a new instance of the Network_user object, sets the concurrency option
		/// and fills its properties with an existing database record.
		/// </remarks>
		protected Network_user(long id, DAO.Network_user.ConcurrencyOptions concurrency)
		{
			// Set the default values.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			Get(id);

			// Everything has already been written to the database, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - returns a partially filled object containing only specified fields and sets the concurrency option.
		/// You can then call Save() to save or update the record back to the database.
		/// Beware: if you later change a field not in this subset and call Save, it will be
		/// set to its default value!
		/// </remarks>
		protected Network_user(long id, List<DAO.Network_user.Fields> fields, DAO.Network_user.ConcurrencyOptions concurrency)
		{
			// Set the default values.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			Get(id, fields);

			// Everything has already been written to the database, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// Constructor - creates a new instance of the Network_user object, sets the concurrency option and fills its property values
		/// with an existing System.Data.DataRow object.
		/// </remarks>
		protected Network_user(System.Data.DataRow dr, DAO.Network_user.ConcurrencyOptions concurrency)
		{
			// Set the default values.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;

			// Set the connection string.
			_connectionString = ConnectionString;

			// Initialize dictionaries.
			_nullDictionary = new Dictionary<DAO.Network_user.Fields, bool>() {
				{ Fields.Id, true },
				{ Fields.Id_network, true },
				{ Fields.Id_youtuber, true },
				{ Fields.Id_channel, true },
				{ Fields.Month_views, true },
				{ Fields.Month_subs, true },
				{ Fields.Month_videos, true },
				{ Fields.Month_money, true },
				{ Fields.Month_events, true },
				{ Fields.Month_encargos, true },
				{ Fields.Banned, true },
				{ Fields.Date_banned, true },
				{ Fields.Id_savegame, true },
				{ Fields.Join_date, true },
			};
			_internalNameDictionary = new Dictionary<DAO.Network_user.Fields, string>() {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Id_network, "id_network" },
				{ Fields.Id_youtuber, "id_youtuber" },
				{ Fields.Id_channel, "id_channel" },
				{ Fields.Month_views, "month_views" },
				{ Fields.Month_subs, "month_subs" },
				{ Fields.Month_videos, "month_videos" },
				{ Fields.Month_money, "month_money" },
				{ Fields.Month_events, "month_events" },
				{ Fields.Month_encargos, "month_encargos" },
				{ Fields.Banned, "banned" },
				{ Fields.Date_banned, "date_banned" },
				{ Fields.Id_savegame, "id_savegame" },
				{ Fields.Join_date, "join_date" },
			};

			Fill(dr);

			// Everything has already been written to the database, don't re-write the values to the database in a Save().
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Public Properties
		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Id
		{
			get { return _id; }
			// Only subclasses can assign the key. It is normally set from the database on load or
			// insert, and the setter does not clear the Id null flag.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Id_network
		{
			get { return _id_network; }
			set
			{
				_id_network = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Id_network);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Id_youtuber
		{
			get { return _id_youtuber; }
			set
			{
				_id_youtuber = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Id_youtuber);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Id_channel
		{
			get { return _id_channel; }
			set
			{
				_id_channel = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Id_channel);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Month_views
		{
			get { return _month_views; }
			set
			{
				_month_views = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Month_views);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Month_subs
		{
			get { return _month_subs; }
			set
			{
				_month_subs = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Month_subs);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Month_videos
		{
			get { return _month_videos; }
			set
			{
				_month_videos = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Month_videos);
			}
		}

		/// <remarks>
		/// Represents Double property .
		/// </remarks>
		public virtual float Month_money
		{
			get { return _month_money; }
			set
			{
				_month_money = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Month_money);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Month_events
		{
			get { return _month_events; }
			set
			{
				_month_events = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Month_events);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Month_encargos
		{
			get { return _month_encargos; }
			set
			{
				_month_encargos = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Month_encargos);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Banned
		{
			get { return _banned; }
			set
			{
				_banned = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Banned);
			}
		}

		/// <remarks>
		/// Represents Double property .
		/// </remarks>
		public virtual float Date_banned
		{
			get { return _date_banned; }
			set
			{
				_date_banned = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Date_banned);
			}
		}

		/// <remarks>
		/// Represents Int64 property .
		/// </remarks>
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Id_savegame);
			}
		}

		/// <remarks>
		/// Represents Double property .
		/// </remarks>
		public virtual float Join_date
		{
			get { return _join_date; }
			set
			{
				_join_date = value;
				_isDirty = true;
				UnsetNull(DAO.Network_user.Fields.Join_date);
			}
		}
		#endregion

		#region Public Methods
		/// <remarks>
		/// Fills the object's properties with data from an existing System.Data.DataRow.
		/// </remarks>
		protected void Fill(System.Data.DataRow dr)
		{
			// A DataRow that lacks any one column makes the whole object read-only. A DBNull value
			// only marks that field null.
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Id]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Id);
				else
				{
					// Setting the properties during the fill marks the object dirty. The DataRow
					// constructors clear _isDirty again afterwards.
					this.Id = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Id]];
					UnsetNull(DAO.Network_user.Fields.Id);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Id_network], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Id_network]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Id_network);
				else
				{
					this.Id_network = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Id_network]];
					UnsetNull(DAO.Network_user.Fields.Id_network);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Id_network);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Id_youtuber]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Id_youtuber);
				else
				{
					this.Id_youtuber = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Id_youtuber]];
					UnsetNull(DAO.Network_user.Fields.Id_youtuber);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Id_youtuber);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Id_channel], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Id_channel]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Id_channel);
				else
				{
					this.Id_channel = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Id_channel]];
					UnsetNull(DAO.Network_user.Fields.Id_channel);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Id_channel);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Month_views], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Month_views]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Month_views);
				else
				{
					this.Month_views = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Month_views]];
					UnsetNull(DAO.Network_user.Fields.Month_views);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Month_views);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Month_subs], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Month_subs]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Month_subs);
				else
				{
					this.Month_subs = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Month_subs]];
					UnsetNull(DAO.Network_user.Fields.Month_subs);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Month_subs);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Month_videos], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Month_videos]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Month_videos);
				else
				{
					this.Month_videos = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Month_videos]];
					UnsetNull(DAO.Network_user.Fields.Month_videos);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Month_videos);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Month_money], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Month_money]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Month_money);
				else
				{
					this.Month_money = Convert.ToSingle(dr[_internalNameDictionary[DAO.Network_user.Fields.Month_money]]);
					UnsetNull(DAO.Network_user.Fields.Month_money);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Month_money);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Month_events], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Month_events]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Month_events);
				else
				{
					this.Month_events = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Month_events]];
					UnsetNull(DAO.Network_user.Fields.Month_events);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Month_events);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Month_encargos], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Month_encargos]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Month_encargos);
				else
				{
					this.Month_encargos = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Month_encargos]];
					UnsetNull(DAO.Network_user.Fields.Month_encargos);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Month_encargos);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Banned], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Banned]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Banned);
				else
				{
					this.Banned = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Banned]];
					UnsetNull(DAO.Network_user.Fields.Banned);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Banned);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Date_banned], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Date_banned]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Date_banned);
				else
				{
					this.Date_banned = Convert.ToSingle(dr[_internalNameDictionary[DAO.Network_user.Fields.Date_banned]]);
					UnsetNull(DAO.Network_user.Fields.Date_banned);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Date_banned);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Id_savegame]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Id_savegame);
				else
				{
					this.Id_savegame = (long)dr[_internalNameDictionary[DAO.Network_user.Fields.Id_savegame]];
					UnsetNull(DAO.Network_user.Fields.Id_savegame);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[DAO.Network_user.Fields.Join_date], dr))
			{
				if (dr[_internalNameDictionary[DAO.Network_user.Fields.Join_date]] == DBNull.Value)
					SetNull(DAO.Network_user.Fields.Join_date);
				else
				{
					this.Join_date = Convert.ToSingle(dr[_internalNameDictionary[DAO.Network_user.Fields.Join_date]]);
					UnsetNull(DAO.Network_user.Fields.Join_date);
				}
			}
			else // Optional column, set this object as readonly because we can't save without this field!
			{
				_isReadOnly = true;
				SetNull(DAO.Network_user.Fields.Join_date);
			}

			// The snapshot is taken only when concurrency checks are enabled. With Ignore,
			// _concurrencyArray stays null.
			if (_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}
		#endregion

		#region Protected Methods
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			// Linear scan of the result columns with exact, case-sensitive name matching. It runs
			// once per column for every row read.
			for (int i = 0; i < reader.FieldCount; i++)
				if (reader.GetName(i) == fieldName)
					return true;

			return false;
		}

		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		protected void Get(long id, List<DAO.Network_user.Fields> fields)
		{
			// Build a list of specified fields.
			string fieldNames = "[id],";
			if (fields != null && fields.Count > 0)
			{
				foreach (DAO.Network_user.Fields field in fields)
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				fieldNames = fieldNames.TrimEnd(',');
			}
			else
				fieldNames = "*";

			// The id is a long, so concatenating it can only add digits and a sign to the query.
			string selectClause = "SELECT " + fieldNames + " FROM [network_user] WHERE " + "id" + "=" + id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = selectClause;
				cmd.Connection = conn;

				try
				{
					using (SqliteDataReader rdr = cmd.ExecuteReader())
					{
						// A missing row throws RowNotFoundException. The catch below wraps it in a
						// general Exception that carries the SQL text.
						if (!rdr.HasRows)
							throw new RowNotFoundException("network_user: Could not find row with id of " + id);
						else
						{
							// The WHERE clause is on the key, so at most one row is read. Columns
							// left out of a partial select are marked null.
							while (rdr.Read())
							{
								// The key column is cast directly. A stored value that is not an
								// integer makes the cast throw.
								this.Id = (long)rdr[LayerGenPrimaryKey];
								UnsetNull(DAO.Network_user.Fields.Id);
								if (!HasField("id_network", rdr) || rdr.IsDBNull(rdr.GetOrdinal("id_network")))
									SetNull(DAO.Network_user.Fields.Id_network);
								else
								{
									this.Id_network = (long)rdr["id_network"];
									UnsetNull(DAO.Network_user.Fields.Id_network);
								}
								if (!HasField("id_youtuber", rdr) || rdr.IsDBNull(rdr.GetOrdinal("id_youtuber")))
									SetNull(DAO.Network_user.Fields.Id_youtuber);
								else
								{
									this.Id_youtuber = (long)rdr["id_youtuber"];
									UnsetNull(DAO.Network_user.Fields.Id_youtuber);
								}
								if (!HasField("id_channel", rdr) || rdr.IsDBNull(rdr.GetOrdinal("id_channel")))
									SetNull(DAO.Network_user.Fields.Id_channel);
								else
								{
									this.Id_channel = (long)rdr["id_channel"];
									UnsetNull(DAO.Network_user.Fields.Id_channel);
								}
								if (!HasField("month_views", rdr) || rdr.IsDBNull(rdr.GetOrdinal("month_views")))
									SetNull(DAO.Network_user.Fields.Month_views);
								else
								{
									this.Month_views = (long)rdr["month_views"];
									UnsetNull(DAO.Network_user.Fields.Month_views);
								}
								if (!HasField("month_subs", rdr) || rdr.IsDBNull(rdr.GetOrdinal("month_subs")))
									SetNull(DAO.Network_user.Fields.Month_subs);
								else
								{
									this.Month_subs = (long)rdr["month_subs"];
									UnsetNull(DAO.Network_user.Fields.Month_subs);
								}
								if (!HasField("month_videos", rdr) || rdr.IsDBNull(rdr.GetOrdinal("month_videos")))
									SetNull(DAO.Network_user.Fields.Month_videos);
								else
								{
									this.Month_videos = (long)rdr["month_videos"];
									UnsetNull(DAO.Network_user.Fields.Month_videos);
								}
								if (!HasField("month_money", rdr) || rdr.IsDBNull(rdr.GetOrdinal("month_money")))
									SetNull(DAO.Network_user.Fields.Month_money);
								else
								{
									// The float columns go through Convert.ToSingle because SQLite
									// returns REAL as double. The long columns use a plain
									// unboxing cast, which throws for any other stored type.
									this.Month_money = Convert.ToSingle(rdr["month_money"]);
									UnsetNull(DAO.Network_user.Fields.Month_money);
								}
								if (!HasField("month_events", rdr) || rdr.IsDBNull(rdr.GetOrdinal("month_events")))
									SetNull(DAO.Network_user.Fields.Month_events);
								else
								{
									this.Month_events = (long)rdr["month_events"];
									UnsetNull(DAO.Network_user.Fields.Month_events);
								}
								if (!HasField("month_encargos", rdr) || rdr.IsDBNull(rdr.GetOrdinal("month_encargos")))
									SetNull(DAO.Network_user.Fields.Month_encargos);
								else
								{
									this.Month_encargos = (long)rdr["month_encargos"];
									UnsetNull(DAO.Network_user.Fields.Month_encargos);
								}
								if (!HasField("banned", rdr) || rdr.IsDBNull(rdr.GetOrdinal("banned")))
									SetNull(DAO.Network_user.Fields.Banned);
								else
								{
									this.Banned = (long)rdr["banned"];
									UnsetNull(DAO.Network_user.Fields.Banned);
								}
								if (!HasField("date_banned", rdr) || rdr.IsDBNull(rdr.GetOrdinal("date_banned")))
									SetNull(DAO.Network_user.Fields.Date_banned);
								else
								{
									this.Date_banned = Convert.ToSingle(rdr["date_banned"]);
									UnsetNull(DAO.Network_user.Fields.Date_banned);
								}
								if (!HasField("id_savegame", rdr) || rdr.IsDBNull(rdr.GetOrdinal("id_savegame")))
									SetNull(DAO.Network_user.Fields.Id_savegame);
								else
								{
									this.Id_savegame = (long)rdr["id_savegame"];
									UnsetNull(DAO.Network_user.Fields.Id_savegame);
								}
								if (!HasField("join_date", rdr) || rdr.IsDBNull(rdr.GetOrdinal("join_date")))
									SetNull(DAO.Network_user.Fields.Join_date);
								else
								{
									this.Join_date = Convert.ToSingle(rdr["join_date"]);
									UnsetNull(DAO.Network_user.Fields.Join_date);
								}
							}
							_isDirty = false;

							// The snapshot is taken only after all fields are read, so it reflects
							// the row exactly as loaded.
							if (_concurrency != ConcurrencyOptions.Ignore)
								_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id)
		{
			Get(id, null);
		}
		#endregion

		#region NULL logic
		/// <remarks>
		/// This method removes a FieldName from the FieldNameNullDictionary (which identifies it as a null field).
		/// </remarks>
		private void UnsetNull(DAO.Network_user.Fields field)
		{
			// Does not set _isDirty itself. The property setters do that before calling here.
			_nullDictionary[field] = false;
		}

		/// <remarks>
		/// This method adds a FieldName to the FieldNameNullDictionary (which identifies it as a null field).
		/// </remarks>
		public void SetNull(DAO.Network_user.Fields field)
		{
			// Marking a field null counts as a change, so the next Save writes NULL for it.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <remarks>
		/// Returns True if this field is null.
		/// </remarks>
		public bool IsNull(DAO.Network_user.Fields field)
		{
			// Every Fields value is seeded in the constructors, so the lookup never misses for a
			// defined enum member.
			return _nullDictionary[field];
		}
		#endregion

		#region Delete and Reset methods
		/// <remarks>
		/// This method initializes each value in the class back to its default value.
		/// </remarks>
		private void ResetToDefault()
		{
			// Id is left out, so its value and its null flag survive the reset. The other fields
			// keep their old values but are flagged null, so a save writes them as NULL.
			_nullDictionary[Fields.Id_network] = true;
			_nullDictionary[Fields.Id_youtuber] = true;
			_nullDictionary[Fields.Id_channel] = true;
			_nullDictionary[Fields.Month_views] = true;
			_nullDictionary[Fields.Month_subs] = true;
			_nullDictionary[Fields.Month_videos] = true;
			_nullDictionary[Fields.Month_money] = true;
			_nullDictionary[Fields.Month_events] = true;
			_nullDictionary[Fields.Month_encargos] = true;
			_nullDictionary[Fields.Banned] = true;
			_nullDictionary[Fields.Date_banned] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Join_date] = true;

			// Everything is already set to it's default value, don't re-write the values to the database in a Save().
			_oldPrimaryKeyValue = _id;
		}

		/// <remarks>
		/// This method deletes this row from the database.
		/// </remarks>
		public void Delete()
		{
			// The Id is concatenated straight into the SQL. It is a long, so only digits and a
			// sign can appear.
			string deleteClause = "DELETE FROM [network_user] WHERE " + "[id]" + "=" + @_id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = deleteClause;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			// After the row is deleted, the field flags are reset to null and _isUpdate is
			// cleared. A later Save() on a dirty object inserts a new row instead of updating the
			// deleted one.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion

		/// <remarks>
		/// This method saves this row to the database.
		/// </remarks>
		public void Save()
		{
			Save(false);
		}

		public void Save(Boolean forceSave)
		{
			// Skip calling Save if no changes were made to this object.
			if (!_isDirty) return;

			// Make sure this object is allowed to save to the database - there are some circumstances where it is not,
			// such as when it is populated only with values from a few fields in a select statement.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("network_user is in a read-only state because only partial fields have been loaded!");

			// _isUpdate is false only for new instances and after Delete, so those take the INSERT
			// path.
			if (!_isUpdate)
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.Text;

						// The column order and the @valN numbering must match the parameters added
						// below. The trailing SELECT returns the rowid of the new row, which
						// becomes the Id.
						cmd.CommandText = @"INSERT INTO [network_user] ([banned],[date_banned],[id_channel],[id_network],[id_savegame],[id_youtuber],[join_date],[month_encargos],[month_events],[month_money],[month_subs],[month_videos],[month_views]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13); SELECT last_insert_rowid();";

						// A field still marked null is written as SQL NULL, so it reads back as
						// null.
						cmd.Parameters.Add(IsNull(Fields.Banned) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = @_banned });
						cmd.Parameters.Add(IsNull(Fields.Date_banned) ? new SqliteParameter("@val2", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Double) { Value = @_date_banned });
						cmd.Parameters.Add(IsNull(Fields.Id_channel) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = @_id_channel });
						cmd.Parameters.Add(IsNull(Fields.Id_network) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = @_id_network });
						cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = @_id_savegame });
						cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = @_id_youtuber });
						cmd.Parameters.Add(IsNull(Fields.Join_date) ? new SqliteParameter("@val7", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Double) { Value = @_join_date });
						cmd.Parameters.Add(IsNull(Fields.Month_encargos) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = @_month_encargos });
						cmd.Parameters.Add(IsNull(Fields.Month_events) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = @_month_events });
						cmd.Parameters.Add(IsNull(Fields.Month_money) ? new SqliteParameter("@val10", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Double) { Value = @_month_money });
						cmd.Parameters.Add(IsNull(Fields.Month_subs) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = @_month_subs });
						cmd.Parameters.Add(IsNull(Fields.Month_videos) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = @_month_videos });
						cmd.Parameters.Add(IsNull(Fields.Month_views) ? new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Int64) { Value = @_month_views });

						object newId = cmd.ExecuteScalar();
						// ExecuteScalar returns the result of last_insert_rowid(), and that is
						// cast straight to long.
						_id = (long)newId;

						// All data has been written, copy the primary key value over and convert this instance into an update.
						_oldPrimaryKeyValue = _id;
						// From here on the object counts as saved: later saves issue an UPDATE
						// keyed on this new Id.
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Network_user(_id));
					}
					catch (Exception ex)
					{
						// Only messages containing "is full" go to the disk-full handler. Every
						// other failure is rethrown with the SQL text attached.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
			else
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.Text;

					cmd.CommandText = @"UPDATE [network_user] SET [banned]=@val1,[date_banned]=@val2,[id_channel]=@val3,[id_network]=@val4,[id_savegame]=@val5,[id_youtuber]=@val6,[join_date]=@val7,[month_encargos]=@val8,[month_events]=@val9,[month_money]=@val10,[month_subs]=@val11,[month_videos]=@val12,[month_views]=@val13 WHERE id=@val14";

					cmd.Parameters.Add(IsNull(Fields.Banned) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = @_banned });
					cmd.Parameters.Add(IsNull(Fields.Date_banned) ? new SqliteParameter("@val2", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Double) { Value = @_date_banned });
					cmd.Parameters.Add(IsNull(Fields.Id_channel) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = @_id_channel });
					cmd.Parameters.Add(IsNull(Fields.Id_network) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = @_id_network });
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = @_id_savegame });
					cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = @_id_youtuber });
					cmd.Parameters.Add(IsNull(Fields.Join_date) ? new SqliteParameter("@val7", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Double) { Value = @_join_date });
					cmd.Parameters.Add(IsNull(Fields.Month_encargos) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = @_month_encargos });
					cmd.Parameters.Add(IsNull(Fields.Month_events) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = @_month_events });
					cmd.Parameters.Add(IsNull(Fields.Month_money) ? new SqliteParameter("@val10", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Double) { Value = @_month_money });
					cmd.Parameters.Add(IsNull(Fields.Month_subs) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = @_month_subs });
					cmd.Parameters.Add(IsNull(Fields.Month_videos) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = @_month_videos });
					cmd.Parameters.Add(IsNull(Fields.Month_views) ? new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Int64) { Value = @_month_views });

					// Primary Key (use the old primary key value in the WHERE condition)
					cmd.Parameters.AddWithValue("@val14", @_oldPrimaryKeyValue);

					// Check for data concurrency errors.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new OutOfSyncException("network_user: Row is out of sync with database! Changes not written to database!");

					try
					{
						cmd.ExecuteNonQuery();

						// All data has been written, copy the primary key value over and convert this instance into an update.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Network_user(_id));
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
		}

		#region Static methods
		internal static DataTable GetAll()
		{
			return GetBySqlStatement(@"SELECT * FROM [network_user]");
		}

		/// <summary>
		/// String arguments become bound parameters. Any other argument is formatted with
		/// ToString() and spliced into the SQL text, so only numeric or similarly inert values
		/// should be passed that way.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// SQLite does not support named parameters when ExecuteReader is used, so we need to convert to
			// standard question mark parameters, @val1, @val2, and keep track of the order.
			int counter = 0;
			// counter follows the placeholder index over all arguments. counter2 numbers only the
			// string parameters, starting at @val1.
			int counter2 = 1;
			Dictionary<string, string> paramList = new Dictionary<string, string>();

			foreach (object arg in sqlParams)
			{
				// The quoted form '{n}' is replaced first, so its quotes are removed along with
				// the placeholder and it does not become a quoted literal around @valN.
				if (arg is string)
				{
					// Change '{0}' to @val1 (for example).
					sql = sql.Replace("'{" + counter + "}'", "@val" + counter2);

					// Change {0} to @val2 (for example).
					sql = sql.Replace("{" + counter + "}", "@val" + counter2);

					// Track the replacement for the parameter.
					paramList.Add("@val" + counter2, (string)arg);

					counter2++;
				}
				else
				{
					// Change {0} to 1 (for example).
					sql = sql.Replace("{" + counter + "}", arg is IFormattable ? ((IFormattable)arg).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : arg.ToString());
				}
				counter++;
			}

			// Static, so it uses the global connection string rather than an instance's.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				// Add the parameters.
				foreach (KeyValuePair<string, string> param in paramList)
					cmd.Parameters.AddWithValue(param.Key, param.Value);

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// Returns the first table produced. If the query yields no table, the
							// method falls through and returns null.
							if (ds.Tables.Count > 0)
								return ds.Tables[0];
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}
		#endregion

		#region Concurrency methods
		/// <summary>
		/// Concatenates every property in a fixed order, Id first and Join_date last. IsDataEqual
		/// depends on this order being the same on both sides, so a new column must be added here
		/// in one consistent place.
		/// </summary>
		private byte[] GetSerializedObject(Network_user cls)
		{
			byte[] idBytes = ObjectToByteArray(cls.Id);
			byte[] id_networkBytes = ObjectToByteArray(cls.Id_network);
			byte[] id_youtuberBytes = ObjectToByteArray(cls.Id_youtuber);
			byte[] id_channelBytes = ObjectToByteArray(cls.Id_channel);
			byte[] month_viewsBytes = ObjectToByteArray(cls.Month_views);
			byte[] month_subsBytes = ObjectToByteArray(cls.Month_subs);
			byte[] month_videosBytes = ObjectToByteArray(cls.Month_videos);
			byte[] month_moneyBytes = ObjectToByteArray(cls.Month_money);
			byte[] month_eventsBytes = ObjectToByteArray(cls.Month_events);
			byte[] month_encargosBytes = ObjectToByteArray(cls.Month_encargos);
			byte[] bannedBytes = ObjectToByteArray(cls.Banned);
			byte[] date_bannedBytes = ObjectToByteArray(cls.Date_banned);
			byte[] id_savegameBytes = ObjectToByteArray(cls.Id_savegame);
			byte[] join_dateBytes = ObjectToByteArray(cls.Join_date);

			// The buffer size is the sum of all chunk lengths. Each Array.Copy offset below is the
			// running sum of the chunks before it. For example, Id_youtuber starts at 8 + 8 = 16.
			byte[] full = new byte[idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length + month_eventsBytes.Length + month_encargosBytes.Length + bannedBytes.Length + date_bannedBytes.Length + id_savegameBytes.Length + join_dateBytes.Length];
			System.Array.Copy(idBytes, 0, full, 0, idBytes.Length);
			System.Array.Copy(id_networkBytes, 0, full, idBytes.Length, id_networkBytes.Length);
			System.Array.Copy(id_youtuberBytes, 0, full, idBytes.Length + id_networkBytes.Length, id_youtuberBytes.Length);
			System.Array.Copy(id_channelBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length, id_channelBytes.Length);
			System.Array.Copy(month_viewsBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length, month_viewsBytes.Length);
			System.Array.Copy(month_subsBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length, month_subsBytes.Length);
			System.Array.Copy(month_videosBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length, month_videosBytes.Length);
			System.Array.Copy(month_moneyBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length, month_moneyBytes.Length);
			System.Array.Copy(month_eventsBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length, month_eventsBytes.Length);
			System.Array.Copy(month_encargosBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length + month_eventsBytes.Length, month_encargosBytes.Length);
			System.Array.Copy(bannedBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length + month_eventsBytes.Length + month_encargosBytes.Length, bannedBytes.Length);
			System.Array.Copy(date_bannedBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length + month_eventsBytes.Length + month_encargosBytes.Length + bannedBytes.Length, date_bannedBytes.Length);
			System.Array.Copy(id_savegameBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length + month_eventsBytes.Length + month_encargosBytes.Length + bannedBytes.Length + date_bannedBytes.Length, id_savegameBytes.Length);
			System.Array.Copy(join_dateBytes, 0, full, idBytes.Length + id_networkBytes.Length + id_youtuberBytes.Length + id_channelBytes.Length + month_viewsBytes.Length + month_subsBytes.Length + month_videosBytes.Length + month_moneyBytes.Length + month_eventsBytes.Length + month_encargosBytes.Length + bannedBytes.Length + date_bannedBytes.Length + id_savegameBytes.Length, join_dateBytes.Length);
			return full;
		}

		protected bool IsDataEqual()
		{
			// Re-reads the row by Id through the concrete subclass and compares it byte for byte
			// with the snapshot taken at the last load or save. Any difference, including one in
			// Id, counts as out of sync.
			DAO.Network_user checkNetwork_user = new DAO.Network_user(this.Id);
			byte[] newValue = _concurrencyArray;
			byte[] oldValue = GetSerializedObject(checkNetwork_user);

			// The lengths differ only if a field was serialized differently. For the long and
			// float fields shown, each chunk is 8 or 4 bytes, so both arrays are 100 bytes long:
			// eleven longs make 88 and three floats make 12.
			if (newValue.Length != oldValue.Length)
				return false;
			for (int i = 0; i < newValue.Length; i++)
			{
				if (newValue[i] != oldValue[i])
					return false;
			}
			return true;
		}

		/// <summary>
		/// The argument is boxed, so the long and float checks catch the property types used here.
		/// Any other type falls back to the UTF-8 bytes of ToString(), and null yields an empty
		/// chunk.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
				return new byte[0];
			if (obj is long)
				return BitConverter.GetBytes((long)obj);
			if (obj is float)
				return BitConverter.GetBytes((float)obj);
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
	}
}
