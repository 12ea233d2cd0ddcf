/*
 * Maps rows of the SQLite table delivery_data to objects through an abstract base whose protected
 * constructors subclasses call. Every constructor builds two per-field dictionaries: a null flag
 * for each field, all true at first, and the column name for each field. Constructors taking an id
 * then load the row through Get, and those taking a DataRow copy it through Fill. Property setters
 * mark the object dirty and clear the field's null flag. Save then inserts a new row or updates
 * the loaded one, writing NULL for flagged fields; with a concurrency option other than Ignore, a
 * byte snapshot of the loaded values is compared with a fresh read before each update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// Object representation of the database table called delivery_data
	/// </summary>
	[System.Serializable]
	public abstract class Delivery_data 
	{
		/// <summary>
		/// Primary key value. It is set by a load or by the rowid the insert returns; Delete and
		/// the concurrency snapshot read it directly.
		/// </summary>
		private long _id;
		private long _type;
		/// <summary>
		/// Kept as float but written with DbType.Double and read through Convert.ToSingle, so a
		/// stored double is narrowed to single precision on every load.
		/// </summary>
		private float _delivery_day;
		private long _reference_id1;
		private long _reference_id2;
		private long _reference_id3;
		private long _delivered;
		private long _id_savegame;
		/// <summary>
		/// While false, Save returns without touching the database. Setters and SetNull turn it on;
		/// finished loads, inserts, updates and Delete turn it off.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;

		/// <summary>
		/// Chooses UPDATE over INSERT in Save. It is true for objects built from an id or a
		/// DataRow, becomes true after an insert, and becomes false after Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded, either from a non-empty field list or from a
		/// DataRow lacking a column. Save then throws unless called with forceSave.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Bytes from GetSerializedObject, taken after a load or save when concurrency is not
		/// Ignore. IsDataEqual compares a fresh read against them before an update.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly DAO.Delivery_data.ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName="delivery_data";
		protected const string LayerGenTableNameDelimited="[delivery_data]";
		private const string LayerGenFieldNames="[delivered],[delivery_day],[id_savegame],[reference_id1],[reference_id2],[reference_id3],[type]";
		private const string LayerGenValueNames="@val1,@val2,@val3,@val4,@val5,@val6,@val7";
		protected const string LayerGenPrimaryKey="id";
		/// <summary>
		/// True means Save writes NULL for that column, whatever the backing field holds. It is
		/// keyed by the same Fields values as the name dictionary.
		/// </summary>
		private readonly Dictionary<DAO.Delivery_data.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name. Fill and the partial select list in Get look names
		/// up here, so a field absent from it throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<DAO.Delivery_data.Fields, string> _internalNameDictionary;
		/// <summary>
		/// The id the row had when it was loaded or inserted. The UPDATE locates the row by this
		/// value, not by the current Id.
		/// </summary>
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before the constructor body, so every constructor can copy this
		/// value into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Create a new instance of this class with new values.
		/// </summary>
		protected Delivery_data()
		{
			// New-record constructor: _isUpdate stays false, so the first Save inserts. Until then
			// every field is flagged null, and an insert writes NULL for each field never
			// assigned.
			_concurrency = DAO.Delivery_data.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			// _id is still 0 here, so the old key stays 0 until an insert assigns the generated
			// id.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class to conduct a search on
		/// </summary>
		protected Delivery_data(long id)
		{
			_concurrency = DAO.Delivery_data.ConcurrencyOptions.Ignore;
			// Loads all columns by id. If no row has that id, Get throws an Exception wrapping
			// RowNotFoundException, so construction fails.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			// Get assigns through the property setters, which mark the object dirty; Get clears
			// _isDirty once the row is read.
			Get(id);
			// Captured after Get so the UPDATE in Save targets the id that was actually loaded.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class to search on only specific fields retrieving
		/// ///<param name="fields">Specific fields to load in search query</param>
		/// </summary>
		protected Delivery_data(long id, List<DAO.Delivery_data.Fields> fields)
		{
			_concurrency = DAO.Delivery_data.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty list makes the object read-only, because unlisted columns end up flagged
			// null. A null or empty list selects every column and stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			// Get always selects [id] ahead of the listed fields, so Id is filled even when the
			// list omits it.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class based on a datarow from a search result
		/// </summary>
		protected Delivery_data(DataRow dr)
		{
			_concurrency = DAO.Delivery_data.ConcurrencyOptions.Ignore;
			// Unlike the id constructors, _isDirty is not set before Fill. Fill's setters mark it
			// dirty, and the line after Fill clears it.
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			// Fill marks the object read-only if the row's table lacks any of the eight columns,
			// for example a search result that selected only some of them.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class with new values.
		/// ///<param name="concurrency">Set concurrency control option on this object</param>
		/// </summary>
		protected Delivery_data(DAO.Delivery_data.ConcurrencyOptions concurrency)
		{
			// Same as the parameterless constructor but keeps the given option. No snapshot exists
			// until the first insert takes one.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class to conduct a search on
		/// ///<param name="concurrency">Set concurrency control option on this object</param>
		/// </summary>
		protected Delivery_data(long id, DAO.Delivery_data.ConcurrencyOptions concurrency)
		{
			// Same as the id constructor, with the given concurrency option. A non-Ignore option
			// makes Get take a snapshot after loading.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class to search on only specific fields retrieving
		/// ///<param name="concurrency">Set concurrency control option on this object</param>
		/// </summary>
		protected Delivery_data(long id, List<DAO.Delivery_data.Fields> fields, DAO.Delivery_data.ConcurrencyOptions concurrency)
		{
			// Partial load with a concurrency option. The snapshot Get takes then holds default
			// values for unloaded fields.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new instance of this class based on a datarow from a search result
		/// ///<param name="concurrency">Set concurrency control option on this object</param>
		/// </summary>
		protected Delivery_data(DataRow dr, DAO.Delivery_data.ConcurrencyOptions concurrency)
		{
			// DataRow constructor with a concurrency option. Fill takes the snapshot after copying
			// all columns.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Delivery_data.Fields, bool>();
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Type,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Delivered,true);
			_nullDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,true);
			_internalNameDictionary = new Dictionary<DAO.Delivery_data.Fields, string>();
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id,LayerGenPrimaryKey);
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Type,"type");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivery_day,"delivery_day");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id1,"reference_id1");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id2,"reference_id2");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Reference_id3,"reference_id3");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Delivered,"delivered");
			_internalNameDictionary.Add(DAO.Delivery_data.Fields.Id_savegame,"id_savegame");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#region "Properties"

		/// <summary>
		/// Primary key of the record
		/// </summary>
		public virtual long Id
		{
			get {return _id;}
			// Protected, so only subclasses and loaders set the key. It marks the object dirty but
			// leaves the Id null flag alone; Fill and Get clear that flag themselves.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		///When overridden it will set the Type property
		/// </summary>
		public virtual long Type
		{
			get { return _type; }
			set
			{
				_type = value;
				_isDirty = true;
				// Assigning any value clears the null flag, so a value of 0 set explicitly is kept
				// apart from an unset field, also once saved.
				UnsetNull(DAO.Delivery_data.Fields.Type);
			}
		}

		/// <summary>
		///When overridden it will set the Delivery_day property
		/// </summary>
		public virtual float Delivery_day
		{
			// Like the other setters, this one keeps no range check. Any float, including NaN, is
			// stored and later written as a Double.
			get { return _delivery_day; }
			set
			{
				_delivery_day = value;
				_isDirty = true;
				UnsetNull(DAO.Delivery_data.Fields.Delivery_day);
			}
		}

		/// <summary>
		///When overridden it will set the Reference_id1 property
		/// </summary>
		public virtual long Reference_id1
		{
			get { return _reference_id1; }
			set
			{
				_reference_id1 = value;
				_isDirty = true;
				UnsetNull(DAO.Delivery_data.Fields.Reference_id1);
			}
		}

		/// <summary>
		///When overridden it will set the Reference_id2 property
		/// </summary>
		public virtual long Reference_id2
		{
			get { return _reference_id2; }
			set
			{
				_reference_id2 = value;
				_isDirty = true;
				UnsetNull(DAO.Delivery_data.Fields.Reference_id2);
			}
		}

		/// <summary>
		///When overridden it will set the Reference_id3 property
		/// </summary>
		public virtual long Reference_id3
		{
			get { return _reference_id3; }
			set
			{
				_reference_id3 = value;
				_isDirty = true;
				UnsetNull(DAO.Delivery_data.Fields.Reference_id3);
			}
		}

		/// <summary>
		///When overridden it will set the Delivered property
		/// </summary>
		public virtual long Delivered
		{
			get { return _delivered; }
			set
			{
				_delivered = value;
				_isDirty = true;
				UnsetNull(DAO.Delivery_data.Fields.Delivered);
			}
		}

		/// <summary>
		///When overridden it will set the Id_savegame property
		/// </summary>
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Delivery_data.Fields.Id_savegame);
			}
		}
		#endregion

		/// <summary>
		/// Fills this class with values from a datarow from a search result
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// Each of the eight fields goes through three cases: column absent from the row's
			// table, column holding DBNull, or a value that is cast and assigned through the
			// setter.
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Id],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Id]] != DBNull.Value)
				{
					// A direct (long) unbox needs the cell to hold a boxed Int64. A cell holding
					// Int32 or another type throws InvalidCastException.
					Id = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Id]];
					UnsetNull(DAO.Delivery_data.Fields.Id);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Id);
				}
			}
			else
			{
				// A missing column is flagged null, and a forced Save would write NULL there.
				// Marking the object read-only stops an ordinary Save from overwriting data never
				// loaded.
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Id);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Type],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Type]] != DBNull.Value)
				{
					Type = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Type]];
					UnsetNull(DAO.Delivery_data.Fields.Type);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Type);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Delivery_day],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Delivery_day]] != DBNull.Value)
				{
					// Convert.ToSingle accepts any numeric cell, e.g. a double 2.5 becomes 2.5f,
					// unlike the strict unboxing used for the long fields.
					Delivery_day = Convert.ToSingle(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Delivery_day]]);
					UnsetNull(DAO.Delivery_data.Fields.Delivery_day);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Delivery_day);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Delivery_day);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id1],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id1]] != DBNull.Value)
				{
					Reference_id1 = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id1]];
					UnsetNull(DAO.Delivery_data.Fields.Reference_id1);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Reference_id1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Reference_id1);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id2],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id2]] != DBNull.Value)
				{
					Reference_id2 = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id2]];
					UnsetNull(DAO.Delivery_data.Fields.Reference_id2);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Reference_id2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Reference_id2);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id3],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id3]] != DBNull.Value)
				{
					Reference_id3 = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Reference_id3]];
					UnsetNull(DAO.Delivery_data.Fields.Reference_id3);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Reference_id3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Reference_id3);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Delivered],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Delivered]] != DBNull.Value)
				{
					Delivered = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Delivered]];
					UnsetNull(DAO.Delivery_data.Fields.Delivered);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Delivered);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Delivered);
			}
			if(HasField(_internalNameDictionary[DAO.Delivery_data.Fields.Id_savegame],dr))
			{
				if(dr[_internalNameDictionary[DAO.Delivery_data.Fields.Id_savegame]] != DBNull.Value)
				{
					Id_savegame = (long)dr[_internalNameDictionary[DAO.Delivery_data.Fields.Id_savegame]];
					UnsetNull(DAO.Delivery_data.Fields.Id_savegame);
				}
				else
				{
					SetNull(DAO.Delivery_data.Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Delivery_data.Fields.Id_savegame);
			}
			// Taken after all fields are set, so the snapshot matches the row as it was copied in.
			if(_concurrency != DAO.Delivery_data.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Does this query contain a specific field?
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Scans the reader's column names one by one with exact string equality. Get calls it
			// once per field per row.
			for(int i = 0; i < reader.FieldCount;i++)
			{
				if(reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Does this datarow contain a specific field?
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Checks the DataRow's owning table, so it answers for the column set of the result,
			// not for whether the cell is null.
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Gets the data from the database for a particular primary key for only specific fields ///<param name="fields">Specific fields to load in search query</param>
		/// </summary>
		protected void Get(long id, List<DAO.Delivery_data.Fields> fields)
		{
			// Worked example: fields [Type, Delivered] yields "[id],[type],[delivered]," and
			// TrimEnd removes the trailing comma. A null or empty list replaces the whole list
			// with "*".
			string sqlFieldNames = "[id],";
			if(fields == null || fields.Count == 0)
			{
				sqlFieldNames = "*";
			}
			else
			{
				foreach(DAO.Delivery_data.Fields field in fields)
				{
					sqlFieldNames = sqlFieldNames + "[" + _internalNameDictionary[field] + "],";
				}
				sqlFieldNames = sqlFieldNames.TrimEnd(new[]{','});
			}
			// The id is a long, so it is concatenated as plain digits into the WHERE clause.
			string sql = "SELECT " + sqlFieldNames + " FROM [delivery_data] WHERE id=" + id;
			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// This exception is raised inside the try, so the catch below wraps it,
						// and callers receive an Exception whose inner exception is
						// RowNotFoundException.
						if(!dr.HasRows)
						{
							throw new DAO.RowNotFoundException("delivery_data: Could not find row with id of " + id);
						}
						// The select filters on id. If several rows ever matched, each would
						// overwrite the fields and the last row read would remain.
						while (dr.Read())
						{
							// Read without a HasField check, because the select list always
							// contains id, either through "*" or the leading "[id]".
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Delivery_data.Fields.Id);
							// A column left out of the select list is treated the same as a stored
							// NULL. The read-only state comes from the constructor, not from here.
							if(HasField("type",dr) && !dr.IsDBNull(dr.GetOrdinal("type")))
							{
								Type = (long)dr["type"];
								UnsetNull(DAO.Delivery_data.Fields.Type);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Type);
							}
							if(HasField("delivery_day",dr) && !dr.IsDBNull(dr.GetOrdinal("delivery_day")))
							{
								Delivery_day = Convert.ToSingle(dr["delivery_day"]);
								UnsetNull(DAO.Delivery_data.Fields.Delivery_day);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Delivery_day);
							}
							if(HasField("reference_id1",dr) && !dr.IsDBNull(dr.GetOrdinal("reference_id1")))
							{
								Reference_id1 = (long)dr["reference_id1"];
								UnsetNull(DAO.Delivery_data.Fields.Reference_id1);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Reference_id1);
							}
							if(HasField("reference_id2",dr) && !dr.IsDBNull(dr.GetOrdinal("reference_id2")))
							{
								Reference_id2 = (long)dr["reference_id2"];
								UnsetNull(DAO.Delivery_data.Fields.Reference_id2);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Reference_id2);
							}
							if(HasField("reference_id3",dr) && !dr.IsDBNull(dr.GetOrdinal("reference_id3")))
							{
								Reference_id3 = (long)dr["reference_id3"];
								UnsetNull(DAO.Delivery_data.Fields.Reference_id3);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Reference_id3);
							}
							if(HasField("delivered",dr) && !dr.IsDBNull(dr.GetOrdinal("delivered")))
							{
								Delivered = (long)dr["delivered"];
								UnsetNull(DAO.Delivery_data.Fields.Delivered);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Delivered);
							}
							if(HasField("id_savegame",dr) && !dr.IsDBNull(dr.GetOrdinal("id_savegame")))
							{
								Id_savegame = (long)dr["id_savegame"];
								UnsetNull(DAO.Delivery_data.Fields.Id_savegame);
							}
							else
							{
								SetNull(DAO.Delivery_data.Fields.Id_savegame);
							}
						}
						// Resets the dirty flag the setters raised, so a freshly loaded object
						// does not write itself back on Save.
						_isDirty = false;
						if(_concurrency != DAO.Delivery_data.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception ex)
				{
					// Every failure in the read is rewrapped with the SQL text, including casts
					// and the missing-row case.
					throw new Exception("SQL: " + cmd.CommandText,ex);
				}
			}
		}

		/// <summary>
		/// Gets the data from the database for a particular primary key
		/// </summary>
		private void Get(long id)
		{
			// Passing null selects every column through "*".
			Get(id, null);
		}

		/// <summary>
		/// Unlike SetNull, it does not touch _isDirty. The setters mark dirty themselves, and the
		/// loaders clear dirty after they finish.
		/// </summary>
		private void UnsetNull(DAO.Delivery_data.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marking a field null also marks the object dirty. The next Save writes NULL for that
		/// field.
		/// </summary>
		public void SetNull(DAO.Delivery_data.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// True until a value is assigned or loaded for the field. Backing fields of null-flagged
		/// fields keep default or stale values.
		/// </summary>
		public bool IsNull(DAO.Delivery_data.Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Resets this object with default values for a new record.
		/// </summary>
		private void ResetToDefault()
		{
			// Flags the seven data fields null but leaves their backing values, _id and the Id
			// flag untouched.
			_nullDictionary[DAO.Delivery_data.Fields.Type] = true;
			_nullDictionary[DAO.Delivery_data.Fields.Delivery_day] = true;
			_nullDictionary[DAO.Delivery_data.Fields.Reference_id1] = true;
			_nullDictionary[DAO.Delivery_data.Fields.Reference_id2] = true;
			_nullDictionary[DAO.Delivery_data.Fields.Reference_id3] = true;
			_nullDictionary[DAO.Delivery_data.Fields.Delivered] = true;
			_nullDictionary[DAO.Delivery_data.Fields.Id_savegame] = true;
			// After Delete this keeps the removed row's id, but it is not used until an insert
			// replaces it.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes this record from the database
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue.
			string sql = "DELETE FROM [delivery_data] WHERE [id]=" + _id;
			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
                try{
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
				{
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// The object now acts as new: the next Save inserts a fresh row, but only after a
			// setter marks it dirty. Only the fields set again are non-null.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Saves this object to the database
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Saves this object to the database
		/// ///<param name="forceSave">Indicates a readonly object should be saved</param>
		/// </summary>
		public void Save(bool forceSave)
		{
			// An unchanged object returns here before the read-only check, so saving a clean
			// partial object never throws.
			if(!_isDirty)
			{
				return;
			}
			// With forceSave, a partial object is written in full. Columns that were not loaded
			// are flagged null and become NULL in the table.
			if(_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("delivery_data is in a read-only state because only partial fields have been loaded!");
			}
			// A new object takes the insert path. Objects built from an id or a DataRow, or
			// already inserted, take the update path.
			if(!_isUpdate)
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using(var cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// Columns are listed alphabetically and each @valN matches the column in
						// the same position. ExecuteScalar returns the rowid from the trailing
						// SELECT on the same connection.
						cmd.CommandText = "INSERT INTO [delivery_data] ([delivered],[delivery_day],[id_savegame],[reference_id1],[reference_id2],[reference_id3],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
						// A null field is written as DBNull, so the table receives NULL. A later
						// load reads the field back as null.
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Delivered) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val1"} : new SqliteParameter{Value = _delivered, DbType = DbType.Int64, ParameterName="@val1"});
						// Delivery_day is sent as a Double, the same type it is read back from
						// before narrowing to float.
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Delivery_day) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Double, ParameterName="@val2"} : new SqliteParameter{Value = _delivery_day, DbType = DbType.Double, ParameterName="@val2"});
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Id_savegame) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val3"} : new SqliteParameter{Value = _id_savegame, DbType = DbType.Int64, ParameterName="@val3"});
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Reference_id1) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val4"} : new SqliteParameter{Value = _reference_id1, DbType = DbType.Int64, ParameterName="@val4"});
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Reference_id2) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val5"} : new SqliteParameter{Value = _reference_id2, DbType = DbType.Int64, ParameterName="@val5"});
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Reference_id3) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val6"} : new SqliteParameter{Value = _reference_id3, DbType = DbType.Int64, ParameterName="@val6"});
						cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Type) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val7"} : new SqliteParameter{Value = _type, DbType = DbType.Int64, ParameterName="@val7"});
						Object rawId = cmd.ExecuteScalar();
						// last_insert_rowid yields an Int64, which unboxes directly to long. The
						// new id then also becomes the key for later updates.
						_id = (long)(rawId);
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Delivery_data.ConcurrencyOptions.Ignore)
						{
							// The snapshot is taken from a fresh read by the new id. It holds the
							// values as stored, such as a float after its round-trip through
							// Double.
							_concurrencyArray = GetSerializedObject(new DAO.Delivery_data(_id));
						}
					}
					catch (Exception ex)
					{
						// Only failures whose message contains "is full" go to the disk-full
						// handler; Mono.Data.Sqlite raises them as its SqliteException. Every
						// other error is rethrown wrapped with the SQL text.
						if(ex.Message.Contains("is full"))
						{
							// If the handler returns instead of throwing, Save also returns.
							// _isDirty and _isUpdate keep their earlier values, so a later Save
							// retries the insert.
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText,ex);
						}
					}
				}
			}
			else
			{
				var conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (var cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Every data column is rewritten, whether changed or not. The id column is not
					// in the SET list, and the row is found through @val8.
					cmd.CommandText = "UPDATE [delivery_data] SET [delivered]=@val1,[delivery_day]=@val2,[id_savegame]=@val3,[reference_id1]=@val4,[reference_id2]=@val5,[reference_id3]=@val6,[type]=@val7 WHERE id=@val8";
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Delivered) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val1"} : new SqliteParameter{Value = _delivered, DbType = DbType.Int64, ParameterName="@val1"});
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Delivery_day) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Double, ParameterName="@val2"} : new SqliteParameter{Value = _delivery_day, DbType = DbType.Double, ParameterName="@val2"});
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Id_savegame) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val3"} : new SqliteParameter{Value = _id_savegame, DbType = DbType.Int64, ParameterName="@val3"});
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Reference_id1) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val4"} : new SqliteParameter{Value = _reference_id1, DbType = DbType.Int64, ParameterName="@val4"});
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Reference_id2) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val5"} : new SqliteParameter{Value = _reference_id2, DbType = DbType.Int64, ParameterName="@val5"});
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Reference_id3) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val6"} : new SqliteParameter{Value = _reference_id3, DbType = DbType.Int64, ParameterName="@val6"});
					cmd.Parameters.Add(IsNull(DAO.Delivery_data.Fields.Type) ? new SqliteParameter{Value = DBNull.Value, DbType = DbType.Int64, ParameterName="@val7"} : new SqliteParameter{Value = _type, DbType = DbType.Int64, ParameterName="@val7"});
					// Binds the key the row was loaded or inserted with, so the update still
					// reaches that row.
					cmd.Parameters.AddWithValue("@val8",_oldPrimaryKeyValue);
					// Runs before the try block, so OutOfSyncException reaches the caller
					// unwrapped and nothing is written. IsDataEqual re-reads the row by the
					// current Id.
					if(_concurrency != DAO.Delivery_data.ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new DAO.OutOfSyncException("delivery_data: Row is out of sync with database! Changes not written to database!");
					}
					try
					{
						cmd.ExecuteNonQuery();
						// The id is not changed by this statement, so the old key is simply kept
						// in step with _id.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Delivery_data.ConcurrencyOptions.Ignore)
						{
							// Re-reads the row so the next concurrency check compares against the
							// values just written.
							_concurrencyArray = GetSerializedObject(new DAO.Delivery_data(_id));
						}
					}
					catch (Exception ex)
					{
						// Same disk-full handling as the insert. If the handler returns, the
						// object stays dirty.
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
		}
		#region "Static methods"
		/// <summary>
		/// Gets all data from the database table
		/// </summary>
		internal static DataTable GetAll()
        {
			// Returns the first result table of an unfiltered select. GetBySqlStatement returns
			// null when no result set is produced.
			return GetBySqlStatement("SELECT * FROM [delivery_data]");
 		}
		/// <summary>
		/// Gets all data from the database based on a sql statement
		/// ///<param name="sql">A sql code injection parameteried string that is similar to sqlParams</param>
		/// ///<param name="sqlParams">An array of paramters as defined by .NET examples: new DateTime(2008,10,10,9,0,0,0,DateTimeKind.Utc) "@val1" not "{0}"
		///
		/// For Strings the sql would be "SELECT * FROM table WHERE a = '{0}'" with sqlParams of new[]{"1; drop table customers"}
		/// </param>
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// count follows the placeholder index {n} across all arguments, while valCount
			// advances only for strings. Example: "WHERE type={0} AND x='{1}'" with (3, "abc")
			// becomes "WHERE type=3 AND x=@val1", with @val1 bound to "abc".
			int count = 0;
			int valCount = 1;
			var replacements = new Dictionary<string, string>();
			foreach (object param in sqlParams)
			{
				if (param is string)
				{
					//if this string is wrapped by single ticks remove it as the new code auto wraps strings with single ticks
					sql = sql.Replace("'{" + count + "}'", "@val" + valCount);
					sql = sql.Replace("{" + count + "}", "@val" + valCount);
					// The key is unique because valCount grows with each string, so Dictionary.Add
					// never meets a duplicate.
					replacements.Add("@val"+ valCount, (string)param);
					valCount += 1;
				}
				else
				{
					// Non-string arguments are inlined as text. IFormattable values use the
					// invariant culture, so 1.5f becomes "1.5" on any locale.
					sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				count += 1;
			}
			var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach(var replacement in replacements)
				{
					// Only string arguments are bound, each as its @valN name. All other values
					// are already part of the SQL text.
					cmd.Parameters.AddWithValue(replacement.Key,replacement.Value);
				}
				try
				{
					using (var da = new SqliteDataAdapter())
					{
						using(var ds = new DataSet())
						{
							da.SelectCommand = cmd;
							// Fill runs the select command and loads its result into the DataSet.
							// Only the first table is returned.
							da.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only when the query produced no result table, for example a statement that
			// returns no rows set.
			return null;
		}
		#endregion
		/// <summary>
		/// Create an array of bytes from instance of this class in this consistent order: id, Type, Delivery_day, Reference_id1, Reference_id2, Reference_id3, Delivered, Id_savegame
		/// </summary>
		private byte[] GetSerializedObject(Delivery_data cls)
		{
			// Eight fields in a fixed order: seven longs of 8 bytes and one float of 4 give 60
			// bytes. Null flags are not included, so a NULL field and one holding 0 serialize
			// alike.
			byte[] idBytes = ObjectToByteArray(cls.Id);
			byte[] TypeBytes = ObjectToByteArray(cls.Type);
			byte[] Delivery_dayBytes = ObjectToByteArray(cls.Delivery_day);
			byte[] Reference_id1Bytes = ObjectToByteArray(cls.Reference_id1);
			byte[] Reference_id2Bytes = ObjectToByteArray(cls.Reference_id2);
			byte[] Reference_id3Bytes = ObjectToByteArray(cls.Reference_id3);
			byte[] DeliveredBytes = ObjectToByteArray(cls.Delivered);
			byte[] Id_savegameBytes = ObjectToByteArray(cls.Id_savegame);
			// The buffer length is the sum of all parts. Each Copy below places a part at the sum
			// of the lengths before it, e.g. Delivery_day starts at 16 and Reference_id1 at 20.
			byte[] result = new byte[idBytes.Length + TypeBytes.Length + Delivery_dayBytes.Length + Reference_id1Bytes.Length + Reference_id2Bytes.Length + Reference_id3Bytes.Length + DeliveredBytes.Length + Id_savegameBytes.Length];
			System.Array.Copy(idBytes,0,result,0,idBytes.Length);
			System.Array.Copy(TypeBytes,0,result,idBytes.Length,TypeBytes.Length);
			System.Array.Copy(Delivery_dayBytes,0,result,idBytes.Length + TypeBytes.Length,Delivery_dayBytes.Length);
			System.Array.Copy(Reference_id1Bytes,0,result,idBytes.Length + TypeBytes.Length + Delivery_dayBytes.Length,Reference_id1Bytes.Length);
			System.Array.Copy(Reference_id2Bytes,0,result,idBytes.Length + TypeBytes.Length + Delivery_dayBytes.Length + Reference_id1Bytes.Length,Reference_id2Bytes.Length);
			System.Array.Copy(Reference_id3Bytes,0,result,idBytes.Length + TypeBytes.Length + Delivery_dayBytes.Length + Reference_id1Bytes.Length + Reference_id2Bytes.Length,Reference_id3Bytes.Length);
			System.Array.Copy(DeliveredBytes,0,result,idBytes.Length + TypeBytes.Length + Delivery_dayBytes.Length + Reference_id1Bytes.Length + Reference_id2Bytes.Length + Reference_id3Bytes.Length,DeliveredBytes.Length);
			System.Array.Copy(Id_savegameBytes,0,result,idBytes.Length + TypeBytes.Length + Delivery_dayBytes.Length + Reference_id1Bytes.Length + Reference_id2Bytes.Length + Reference_id3Bytes.Length + DeliveredBytes.Length,Id_savegameBytes.Length);
			return result;
		}
		/// <summary>
		/// Compares the snapshot with a fresh read of the row: a length check first, then byte by
		/// byte. Any difference, or a snapshot of a different size, returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			// The read uses the current Id. With a concurrency option other than Ignore, the
			// loaders and Save always refresh the snapshot before Save calls this.
			DAO.Delivery_data currentData = new DAO.Delivery_data(Id);
			byte[] currentDataArray = _concurrencyArray;
			byte[] currentArray = GetSerializedObject(currentData);
			if(currentDataArray.Length != currentArray.Length)
			{
				return false;
			}
			for(int i = 0; i < currentDataArray.Length;i++)
			{
				if(currentDataArray[i] != currentArray[i])
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Every call from GetSerializedObject passes a long or a float, so those take the
		/// BitConverter branches. The UTF-8 text path serves any other type.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if(obj == null)
			{
				return new byte[]{};
			}
			if(obj is long)
			{
				// BitConverter uses the machine's byte order. Both arrays being compared are built
				// here on the same machine, so the comparison stays consistent.
				return BitConverter.GetBytes((long)obj);
			}
			if(obj is float)
			{
				return BitConverter.GetBytes((float)obj);
			}
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
	}
}
