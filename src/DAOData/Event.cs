/*
 * Maps one row of the SQLite [event] table onto an object with fifteen typed fields. Alongside the
 * values it tracks which fields count as NULL, whether there are unsaved changes, and whether the
 * row already exists. Constructors start a blank record, load a row by id through Get (optionally
 * only chosen columns, which makes the object read-only), or copy a DataRow through Fill; both
 * loaders assign through the property setters and then clear the dirty flag. Save turns the state
 * into a parameterized INSERT or UPDATE, Delete removes the row by id, and the static
 * GetBySqlStatement returns rows as a DataTable. With a concurrency option other than Ignore, a
 * byte snapshot of all fields is taken at load or save and compared before each UPDATE with one
 * built from a DAO.Event constructed with the same id.
 */
using DAO;
using System;
using Mono.Data.Sqlite;
using System.Data;
using System.Collections.Generic;

using System.IO;

namespace DAOData
{
	/// <summary>
	/// Represents a record from the &apos;event&apos; table.
	/// </summary>
	[System.Serializable()]
		public abstract class Event
	{

		// instance attributes
		private long _id;
		/// <summary>
		/// Column values, one per field of the row. Day is a float, Friends_ids and Name are
		/// strings, and the rest are long. Whether a field counts as NULL is kept separately in
		/// _nullDictionary, so a 0 here can mean either 0 or NULL.
		/// </summary>
		private long _id_savegame;
		private float _day;
		private long _cost;
		private long _payed;
		private string _friends_ids;
		private string _name;
		private long _id_event;
		private long _dresscode;
		private long _assisted;
		private long _dresscode_color;
		private long _read;
		private long _param1;
		private long _is_game;
		private long _id_company;
		/// <summary>
		/// Set by every property setter and by SetNull. Save returns at once while it is false, and
		/// the loaders clear it after filling the fields.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Copied from ConnectionString in each constructor and passed to SingletonConnection by
		/// Get, Delete and Save.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// True when the object stands for a row already in the table, so Save issues UPDATE; false
		/// means INSERT. The loading constructors set it true, the blank ones false, a successful
		/// insert sets it true, and Delete sets it back to false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True after a partial load: either Get with a non-empty field list, or Fill from a
		/// DataRow that lacks a column. Save then throws ReadOnlyException unless forceSave is
		/// passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot bytes from GetSerializedObject, written by Get, Fill and Save only when the
		/// concurrency option is not Ignore; IsDataEqual compares against it.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed per instance by the constructor. Ignore turns off both the snapshots and the
		/// out-of-sync check in Save.
		/// </summary>
		private readonly DAO.Event.ConcurrencyOptions _concurrency;
		/// <summary>
		/// Table name, plain and in the bracketed form SQLite accepts as a quoted identifier.
		/// </summary>
		protected const string LayerGenTableName = "event";
		protected const string LayerGenTableNameDelimited = "[event]";
		private const string LayerGenFieldNames = "[assisted],[cost],[day],[dresscode],[dresscode_color],[friends_ids],[id_company],[id_event],[id_savegame],[is_game],[name],[param1],[payed],[read]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		/// <summary>
		/// Name of the key column. It is also the entry for Fields.Id in _internalNameDictionary
		/// and the column Get reads the key from.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// One entry per field, true while the field counts as NULL. Every entry starts true,
		/// setters and loaders clear entries, and Save writes DBNull for any entry still true.
		/// Looking up a Fields value that is not among these keys throws KeyNotFoundException.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Event.Fields,bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name, used to build SELECT lists and to find columns in
		/// readers and DataRows.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Event.Fields,string> _internalNameDictionary;
		/// <summary>
		/// A field initializer, so it runs before any constructor body; each constructor can
		/// therefore copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// Key used in the UPDATE's WHERE clause. Id's setter does not change it; only the
		/// constructors, a successful insert or update, and ResetToDefault copy _id into it. A
		/// subclass that changes Id therefore still updates the row that was loaded under the old
		/// key.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#region Constructors

		/// <summary>
		/// Blank record for insertion. Every field is flagged NULL and the object is not dirty, so
		/// Save does nothing until a setter or SetNull runs; the first Save after that inserts.
		/// </summary>
		protected Event()
		{
			_concurrency = DAO.Event.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Every field starts flagged NULL. Each constructor builds this same table, and
			// setters or loaders clear entries from it.
			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			// Id maps through LayerGenPrimaryKey; every other field maps to its lower-case column
			// name.
			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			// _id is still 0 here, so a blank record keeps old key 0 until an insert sets the real
			// one.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of row id through Get. A missing row makes Get throw, so construction
		/// fails instead of yielding an empty object.
		/// </summary>
		protected Event(long id)
		{
			_concurrency = DAO.Event.ConcurrencyOptions.Ignore;
			// Set before Get so that, once loaded, Save takes the UPDATE path.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			// Must come after both dictionary assignments, because Get looks up column names and
			// writes null flags through them.
			Get(id);
			// Copied after Get so the UPDATE targets the loaded row's key.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load: only [id] plus the listed columns are selected, and unselected fields end
		/// up flagged NULL. A normal Save would write every flagged field as NULL, so a non-empty
		/// list makes the object read-only. A null or empty list loads all columns and leaves the
		/// object writable.
		/// </summary>
		protected Event(long id, System.Collections.Generic.List<DAO.Event.Fields> fields)
		{
			_concurrency = DAO.Event.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// For example, fields = {Name} gives true; fields = null or an empty list gives false.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from an existing DataRow without querying. Fill goes through the
		/// setters and SetNull, which mark the object dirty.
		/// </summary>
		protected Event(DataRow dr)
		{
			_concurrency = DAO.Event.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			// Fill may switch this to true if the row's table lacks any column.
			_isReadOnly = false;
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			Fill(dr);
			// Cleared only after Fill returns; clearing it earlier would be undone by the setters
			// inside Fill.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Blank record like the parameterless constructor, but with the given concurrency option.
		/// No snapshot exists until the first insert takes one.
		/// </summary>
		protected Event(DAO.Event.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as loading by id, but with a concurrency option. Because the option is assigned
		/// before Get runs, Get also takes the initial snapshot when it is not Ignore.
		/// </summary>
		protected Event(long id, DAO.Event.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency option. The read-only rule is the same as in the
		/// two-argument form, and the snapshot taken in Get includes the unloaded fields at their
		/// default values.
		/// </summary>
		protected Event(long id, System.Collections.Generic.List<DAO.Event.Fields> fields, DAO.Event.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow copy with a concurrency option. Fill takes the snapshot at its end when the
		/// option is not Ignore.
		/// </summary>
		protected Event(DataRow dr, DAO.Event.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			var d = new System.Collections.Generic.Dictionary<DAO.Event.Fields,bool>
			{
				{ DAO.Event.Fields.Id, true },
				{ DAO.Event.Fields.Id_savegame, true },
				{ DAO.Event.Fields.Day, true },
				{ DAO.Event.Fields.Cost, true },
				{ DAO.Event.Fields.Payed, true },
				{ DAO.Event.Fields.Friends_ids, true },
				{ DAO.Event.Fields.Name, true },
				{ DAO.Event.Fields.Id_event, true },
				{ DAO.Event.Fields.Dresscode, true },
				{ DAO.Event.Fields.Assisted, true },
				{ DAO.Event.Fields.Dresscode_color, true },
				{ DAO.Event.Fields.Read, true },
				{ DAO.Event.Fields.Param1, true },
				{ DAO.Event.Fields.Is_game, true },
				{ DAO.Event.Fields.Id_company, true }
			};
			_nullDictionary = d;

			var e = new System.Collections.Generic.Dictionary<DAO.Event.Fields,string>
			{
				{ DAO.Event.Fields.Id, LayerGenPrimaryKey },
				{ DAO.Event.Fields.Id_savegame, "id_savegame" },
				{ DAO.Event.Fields.Day, "day" },
				{ DAO.Event.Fields.Cost, "cost" },
				{ DAO.Event.Fields.Payed, "payed" },
				{ DAO.Event.Fields.Friends_ids, "friends_ids" },
				{ DAO.Event.Fields.Name, "name" },
				{ DAO.Event.Fields.Id_event, "id_event" },
				{ DAO.Event.Fields.Dresscode, "dresscode" },
				{ DAO.Event.Fields.Assisted, "assisted" },
				{ DAO.Event.Fields.Dresscode_color, "dresscode_color" },
				{ DAO.Event.Fields.Read, "read" },
				{ DAO.Event.Fields.Param1, "param1" },
				{ DAO.Event.Fields.Is_game, "is_game" },
				{ DAO.Event.Fields.Id_company, "id_company" }
			};
			_internalNameDictionary = e;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Id.
		/// </summary>
		/// <value>
		/// The Id.
		/// </value>
		public virtual long Id
		{
			get
			{
				return _id;
			}
			// Protected, so only this class and its subclasses change the key. Unlike the other
			// setters it leaves the null flag alone, which is why Fill and Get call UnsetNull(Id)
			// themselves.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		/// <summary>
		/// Gets or sets the Id_savegame.
		/// </summary>
		/// <value>
		/// The Id_savegame.
		/// </value>
		public virtual long Id_savegame
		{
			get
			{
				return _id_savegame;
			}
			// Each value-type setter marks the object dirty and clears the field's null flag, so
			// assigning 0 saves 0 rather than NULL.
			set
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Id_savegame);
			}
		}
		/// <summary>
		/// Gets or sets the Day.
		/// </summary>
		/// <value>
		/// The Day.
		/// </value>
		public virtual float Day
		{
			get
			{
				return _day;
			}
			set
			{
				_day = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Day);
			}
		}
		/// <summary>
		/// Gets or sets the Cost.
		/// </summary>
		/// <value>
		/// The Cost.
		/// </value>
		public virtual long Cost
		{
			get
			{
				return _cost;
			}
			set
			{
				_cost = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Cost);
			}
		}
		/// <summary>
		/// Gets or sets the Payed.
		/// </summary>
		/// <value>
		/// The Payed.
		/// </value>
		public virtual long Payed
		{
			get
			{
				return _payed;
			}
			set
			{
				_payed = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Payed);
			}
		}
		/// <summary>
		/// Gets or sets the Friends_ids.
		/// </summary>
		/// <value>
		/// The Friends_ids.
		/// </value>
		public virtual string Friends_ids
		{
			get
			{
				return _friends_ids;
			}
			set
			{
				_friends_ids = value;
				_isDirty = true;

				// A null string is tracked as a null field and saved as NULL.
				if (value == null)
					SetNull(DAO.Event.Fields.Friends_ids);
				else
					UnsetNull(DAO.Event.Fields.Friends_ids);
			}
		}
		/// <summary>
		/// Gets or sets the Name.
		/// </summary>
		/// <value>
		/// The Name.
		/// </value>
		public virtual string Name
		{
			get
			{
				return _name;
			}
			// Follows the same null rule as Friends_ids.
			set
			{
				_name = value;
				_isDirty = true;

				if (value == null)
					SetNull(DAO.Event.Fields.Name);
				else
					UnsetNull(DAO.Event.Fields.Name);
			}
		}
		/// <summary>
		/// Gets or sets the Id_event.
		/// </summary>
		/// <value>
		/// The Id_event.
		/// </value>
		public virtual long Id_event
		{
			get
			{
				return _id_event;
			}
			set
			{
				_id_event = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Id_event);
			}
		}
		/// <summary>
		/// Gets or sets the Dresscode.
		/// </summary>
		/// <value>
		/// The Dresscode.
		/// </value>
		public virtual long Dresscode
		{
			get
			{
				return _dresscode;
			}
			set
			{
				_dresscode = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Dresscode);
			}
		}
		/// <summary>
		/// Gets or sets the Assisted.
		/// </summary>
		/// <value>
		/// The Assisted.
		/// </value>
		public virtual long Assisted
		{
			get
			{
				return _assisted;
			}
			set
			{
				_assisted = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Assisted);
			}
		}
		/// <summary>
		/// Gets or sets the Dresscode_color.
		/// </summary>
		/// <value>
		/// The Dresscode_color.
		/// </value>
		public virtual long Dresscode_color
		{
			get
			{
				return _dresscode_color;
			}
			set
			{
				_dresscode_color = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Dresscode_color);
			}
		}
		/// <summary>
		/// Gets or sets the Read.
		/// </summary>
		/// <value>
		/// The Read.
		/// </value>
		public virtual long Read
		{
			get
			{
				return _read;
			}
			set
			{
				_read = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Read);
			}
		}
		/// <summary>
		/// Gets or sets the Param1.
		/// </summary>
		/// <value>
		/// The Param1.
		/// </value>
		public virtual long Param1
		{
			get
			{
				return _param1;
			}
			set
			{
				_param1 = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Param1);
			}
		}
		/// <summary>
		/// Gets or sets the Is_game.
		/// </summary>
		/// <value>
		/// The Is_game.
		/// </value>
		public virtual long Is_game
		{
			get
			{
				return _is_game;
			}
			set
			{
				_is_game = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Is_game);
			}
		}
		/// <summary>
		/// Gets or sets the Id_company.
		/// </summary>
		/// <value>
		/// The Id_company.
		/// </value>
		public virtual long Id_company
		{
			get
			{
				return _id_company;
			}
			set
			{
				_id_company = value;
				_isDirty = true;
				UnsetNull(DAO.Event.Fields.Id_company);
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Copies each of the fifteen columns from a DataRow in turn, with three cases per field.
		/// If the column is missing from the row's table, the field is flagged NULL and the object
		/// becomes read-only. If the value is DBNull, the field is flagged NULL. Otherwise the
		/// value is assigned through the property and the flag cleared. Long and string columns are
		/// unboxed with a direct cast, so a DataTable column of another type throws
		/// InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Id], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Id);
				}
				else{
					this.Id = (long)dr[_internalNameDictionary[DAO.Event.Fields.Id]];
					UnsetNull(DAO.Event.Fields.Id);

				}
			}
			else
			{
				// A DataRow from a narrower SELECT lacks this column. The object becomes read-only
				// so that Save cannot write NULL over the stored value.
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Id);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Id_savegame], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Id_savegame);
				}
				else{
					this.Id_savegame = (long)dr[_internalNameDictionary[DAO.Event.Fields.Id_savegame]];
					UnsetNull(DAO.Event.Fields.Id_savegame);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Id_savegame);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Day], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Day]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Day);
				}
				else{
					// Convert.ToSingle accepts whatever numeric type the DataTable column holds;
					// for example, a double 1.5 becomes 1.5f.
					this.Day = Convert.ToSingle(dr[_internalNameDictionary[DAO.Event.Fields.Day]]);
					UnsetNull(DAO.Event.Fields.Day);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Day);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Cost], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Cost]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Cost);
				}
				else{
					this.Cost = (long)dr[_internalNameDictionary[DAO.Event.Fields.Cost]];
					UnsetNull(DAO.Event.Fields.Cost);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Cost);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Payed], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Payed]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Payed);
				}
				else{
					this.Payed = (long)dr[_internalNameDictionary[DAO.Event.Fields.Payed]];
					UnsetNull(DAO.Event.Fields.Payed);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Payed);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Friends_ids], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Friends_ids]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Friends_ids);
				}
				else{
					this.Friends_ids = (string)dr[_internalNameDictionary[DAO.Event.Fields.Friends_ids]];
					UnsetNull(DAO.Event.Fields.Friends_ids);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Friends_ids);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Name], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Name]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Name);
				}
				else{
					this.Name = (string)dr[_internalNameDictionary[DAO.Event.Fields.Name]];
					UnsetNull(DAO.Event.Fields.Name);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Name);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Id_event], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Id_event]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Id_event);
				}
				else{
					this.Id_event = (long)dr[_internalNameDictionary[DAO.Event.Fields.Id_event]];
					UnsetNull(DAO.Event.Fields.Id_event);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Id_event);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Dresscode], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Dresscode]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Dresscode);
				}
				else{
					this.Dresscode = (long)dr[_internalNameDictionary[DAO.Event.Fields.Dresscode]];
					UnsetNull(DAO.Event.Fields.Dresscode);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Dresscode);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Assisted], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Assisted]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Assisted);
				}
				else{
					this.Assisted = (long)dr[_internalNameDictionary[DAO.Event.Fields.Assisted]];
					UnsetNull(DAO.Event.Fields.Assisted);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Assisted);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Dresscode_color], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Dresscode_color]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Dresscode_color);
				}
				else{
					this.Dresscode_color = (long)dr[_internalNameDictionary[DAO.Event.Fields.Dresscode_color]];
					UnsetNull(DAO.Event.Fields.Dresscode_color);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Dresscode_color);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Read], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Read]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Read);
				}
				else{
					this.Read = (long)dr[_internalNameDictionary[DAO.Event.Fields.Read]];
					UnsetNull(DAO.Event.Fields.Read);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Read);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Param1], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Param1]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Param1);
				}
				else{
					this.Param1 = (long)dr[_internalNameDictionary[DAO.Event.Fields.Param1]];
					UnsetNull(DAO.Event.Fields.Param1);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Param1);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Is_game], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Is_game]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Is_game);
				}
				else{
					this.Is_game = (long)dr[_internalNameDictionary[DAO.Event.Fields.Is_game]];
					UnsetNull(DAO.Event.Fields.Is_game);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Is_game);
			}
			if(HasField(_internalNameDictionary[DAO.Event.Fields.Id_company], dr)){
				if(dr[_internalNameDictionary[DAO.Event.Fields.Id_company]] == DBNull.Value)
				{
					SetNull(DAO.Event.Fields.Id_company);
				}
				else{
					this.Id_company = (long)dr[_internalNameDictionary[DAO.Event.Fields.Id_company]];
					UnsetNull(DAO.Event.Fields.Id_company);

				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Event.Fields.Id_company);
			}
			// Taken after every field is set, so the snapshot reflects the row as copied. With
			// Ignore no snapshot is kept.
			if(_concurrency != DAO.Event.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Scans the reader's column names one by one with an exact, case-sensitive comparison, and
		/// returns false when the reader has no columns. Get calls it for each field of each row it
		/// reads.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// DataRow variant used by Fill; asks the row's table whether the column exists.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Loads row id into this object. With no field list it selects *, otherwise [id] followed
		/// by each listed column; for example, id 7 with fields {Name, Day} gives SELECT
		/// [id],[name],[day] FROM [event] WHERE id=7. Columns that were not selected, and columns
		/// holding NULL, are flagged NULL. It ends with _isDirty false and, unless concurrency is
		/// Ignore, a fresh snapshot.
		/// </summary>
		protected void Get(long id, List<DAO.Event.Fields> fields)
		{
			// [id] is always selected because the read loop takes the key unconditionally. If Id
			// is also in fields, [id] appears twice in the query.
			String fieldList = "[id],";
			if (fields == null || fields.Count == 0)
			{
				fieldList = "*";
			}
			else
			{
				foreach (DAO.Event.Fields field in fields)
				{
					fieldList += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes the comma left after the last column name.
				fieldList = fieldList.TrimEnd(',');
			}

			// id is a long, so the concatenated text contains only digits and possibly a minus
			// sign.
			string sql = "SELECT " + fieldList + " FROM [event] WHERE id=" + id;

			// Uses the shared connection from SingletonConnection instead of opening one; only the
			// command is disposed here.
			SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;

				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// A missing row raises RowNotFoundException inside the try, so callers
						// receive it as the inner exception of the generic Exception built in the
						// catch below.
						if (!dr.HasRows)
						{
							throw new DAO.RowNotFoundException("event: Could not find row with id of " + id);
						}
						// Each row read overwrites the fields, so if several rows came back the
						// last one would remain.
						while (dr.Read())
						{
							// Setting through the property marks the object dirty. The flag is
							// cleared again right after this loop.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Event.Fields.Id);
							// A column absent from a partial SELECT and a NULL column are treated
							// alike: both only set the null flag and leave the in-memory value as
							// it was.
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Id_savegame], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Id_savegame])))
							{
								SetNull(DAO.Event.Fields.Id_savegame);
							}
							else
							{

								this.Id_savegame = (long)dr["id_savegame"];
								UnsetNull(DAO.Event.Fields.Id_savegame);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Day], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Day])))
							{
								SetNull(DAO.Event.Fields.Day);
							}
							else
							{

								// Convert.ToSingle, as in Fill, accepts a REAL column that the
								// reader returns as double.
								this.Day = Convert.ToSingle(dr["day"]);
								UnsetNull(DAO.Event.Fields.Day);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Cost], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Cost])))
							{
								SetNull(DAO.Event.Fields.Cost);
							}
							else
							{

								this.Cost = (long)dr["cost"];
								UnsetNull(DAO.Event.Fields.Cost);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Payed], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Payed])))
							{
								SetNull(DAO.Event.Fields.Payed);
							}
							else
							{

								this.Payed = (long)dr["payed"];
								UnsetNull(DAO.Event.Fields.Payed);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Friends_ids], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Friends_ids])))
							{
								SetNull(DAO.Event.Fields.Friends_ids);
							}
							else
							{

								this.Friends_ids = (string)dr["friends_ids"];
								UnsetNull(DAO.Event.Fields.Friends_ids);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Name], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Name])))
							{
								SetNull(DAO.Event.Fields.Name);
							}
							else
							{

								this.Name = (string)dr["name"];
								UnsetNull(DAO.Event.Fields.Name);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Id_event], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Id_event])))
							{
								SetNull(DAO.Event.Fields.Id_event);
							}
							else
							{

								this.Id_event = (long)dr["id_event"];
								UnsetNull(DAO.Event.Fields.Id_event);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Dresscode], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Dresscode])))
							{
								SetNull(DAO.Event.Fields.Dresscode);
							}
							else
							{

								this.Dresscode = (long)dr["dresscode"];
								UnsetNull(DAO.Event.Fields.Dresscode);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Assisted], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Assisted])))
							{
								SetNull(DAO.Event.Fields.Assisted);
							}
							else
							{

								this.Assisted = (long)dr["assisted"];
								UnsetNull(DAO.Event.Fields.Assisted);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Dresscode_color], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Dresscode_color])))
							{
								SetNull(DAO.Event.Fields.Dresscode_color);
							}
							else
							{

								this.Dresscode_color = (long)dr["dresscode_color"];
								UnsetNull(DAO.Event.Fields.Dresscode_color);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Read], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Read])))
							{
								SetNull(DAO.Event.Fields.Read);
							}
							else
							{

								this.Read = (long)dr["read"];
								UnsetNull(DAO.Event.Fields.Read);
							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Param1], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Param1])))
							{
								SetNull(DAO.Event.Fields.Param1);
							}
							else
							{

								this.Param1 = (long)dr["param1"];
								UnsetNull(DAO.Event.Fields.Param1);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Is_game], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Is_game])))
							{
								SetNull(DAO.Event.Fields.Is_game);
							}
							else
							{

								this.Is_game = (long)dr["is_game"];
								UnsetNull(DAO.Event.Fields.Is_game);

							}
							if(!HasField(_internalNameDictionary[DAO.Event.Fields.Id_company], dr) || dr.IsDBNull(dr.GetOrdinal(_internalNameDictionary[DAO.Event.Fields.Id_company])))
							{
								SetNull(DAO.Event.Fields.Id_company);
							}
							else
							{

								this.Id_company = (long)dr["id_company"];
								UnsetNull(DAO.Event.Fields.Id_company);

							}
						}
						// Cleared after the loop because the setters and SetNull calls above all
						// set it.
						_isDirty = false;
						// Snapshot of the state just loaded, which IsDataEqual later compares
						// against before an UPDATE.
						if(_concurrency != DAO.Event.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					// Every failure in the read, including RowNotFoundException and invalid casts,
					// is rewrapped with the SQL text in the message.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// Full load: a null field list selects all columns.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Clears the null flag without touching _isDirty. Every call in this class follows a
		/// setter that has already marked the object dirty.
		/// </summary>
		private void UnsetNull(DAO.Event.Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Flagging a field null marks the object dirty, so the next Save writes NULL to that
		/// column.
		/// </summary>
		public void SetNull(DAO.Event.Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Reports the flag only. A long field flagged NULL still returns its last value, for
		/// example 0, from its property.
		/// </summary>
		public bool IsNull(DAO.Event.Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every field except Id as NULL and aligns the old key with _id; the field values
		/// themselves stay in place. After Delete, once something marks the object dirty, a later
		/// Save inserts a new row with NULL in every column not assigned again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[DAO.Event.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Event.Fields.Day] = true;
			_nullDictionary[DAO.Event.Fields.Cost] = true;
			_nullDictionary[DAO.Event.Fields.Payed] = true;
			_nullDictionary[DAO.Event.Fields.Friends_ids] = true;
			_nullDictionary[DAO.Event.Fields.Name] = true;
			_nullDictionary[DAO.Event.Fields.Id_event] = true;
			_nullDictionary[DAO.Event.Fields.Dresscode] = true;
			_nullDictionary[DAO.Event.Fields.Assisted] = true;
			_nullDictionary[DAO.Event.Fields.Dresscode_color] = true;
			_nullDictionary[DAO.Event.Fields.Read] = true;
			_nullDictionary[DAO.Event.Fields.Param1] = true;
			_nullDictionary[DAO.Event.Fields.Is_game] = true;
			_nullDictionary[DAO.Event.Fields.Id_company] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes row from the database.
		/// </summary>
		/// <remarks>
		/// Deleting a non-existing row will not result in an error.
		/// </remarks>
		public void Delete()
		{
			// _id is a long, so the key enters the statement as digits only. Delete uses _id, not
			// _oldPrimaryKeyValue.
			String sql = "DELETE FROM [event] WHERE [id]=" + _id;

			SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only after a successful delete; a failure throws out of the method first and
			// leaves the object's state unchanged.
			ResetToDefault();
			_isDirty = false;
			// Back on the insert path, so saving this object again creates a new row.
			_isUpdate = false;
		}

		/// <summary>
		/// Saves this instance.
		/// </summary>
		public void Save()
		{
			// Unforced save, so a partially loaded object with changes raises ReadOnlyException.
			Save(false);
		}

		/// <summary>
		/// Saves this instance.
		/// </summary>
		/// <param name="forceSave">Set to true to force save event if partial loaded.</param>
		public void Save(bool forceSave)
		{
			// check if there are any changes to save
			if (_isDirty == false)
			{
				// Nothing has changed since the last load or save, so no SQL runs and no
				// concurrency check happens.
				return;
			}

			// check if this object was partially loaded
			if (_isReadOnly && forceSave == false)
			{
				// forceSave skips this check, and any field never loaded is then written as NULL
				// because its flag is still set.
				throw new DAO.ReadOnlyException("event is in a read-only state because only partial fields have been loaded!");
			}



			// Blank and deleted records insert; loaded or already inserted ones update.
			if (!_isUpdate)
			{
				SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// [id] is not in the column list. The trailing SELECT last_insert_rowid()
						// makes ExecuteScalar return the rowid SQLite assigned to the inserted
						// row.
						cmd.CommandText = "INSERT INTO [event] ([assisted],[cost],[day],[dresscode],[dresscode_color],[friends_ids],[id_company],[id_event],[id_savegame],[is_game],[name],[param1],[payed],[read]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14); SELECT last_insert_rowid();";

						// A field still flagged null is written as DBNull. A record saved with
						// unset fields therefore reads back with those fields null.
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Assisted)) ? new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _assisted });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Cost)) ? new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _cost });
						// Day is bound as DbType.Single; the other parameters use Int64 or String
						// to match the field types.
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Day)) ? new SqliteParameter("@val3", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Single) { Value = _day });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Dresscode)) ? new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _dresscode });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Dresscode_color)) ? new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _dresscode_color });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Friends_ids)) ? new SqliteParameter("@val6", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", System.Data.DbType.String) { Value = _friends_ids });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Id_company)) ? new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _id_company });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Id_event)) ? new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = _id_event });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Id_savegame)) ? new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _id_savegame });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Is_game)) ? new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _is_game });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Name)) ? new SqliteParameter("@val11", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val11", System.Data.DbType.String) { Value = _name });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Param1)) ? new SqliteParameter("@val12", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", System.Data.DbType.Int64) { Value = _param1 });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Payed)) ? new SqliteParameter("@val13", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", System.Data.DbType.Int64) { Value = _payed });
						cmd.Parameters.Add((IsNull(DAO.Event.Fields.Read)) ? new SqliteParameter("@val14", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", System.Data.DbType.Int64) { Value = _read });

						// The scalar is the new row's id. It becomes both _id and the old key, so
						// the next Save updates this row.
						object pk = cmd.ExecuteScalar();
						_id = (long)pk;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Event.ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from a DAO.Event constructed with the new id, not
							// from this object.
							_concurrencyArray = GetSerializedObject(new DAO.Event(_id));
						}


					}
					catch(Exception ex)
					{
						// Errors whose message contains "is full" go to the disk-full handler
						// instead of being rethrown. In that case _isDirty stays true, so a later
						// Save retries.
						if(ex.Message.Contains("is full"))
						{
							// _isUpdate and _id are left as they were, so a retry is again an
							// INSERT.
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
			else
			{
				SqliteConnection cn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					// Every column except id is rewritten, not only the changed ones. The WHERE
					// clause uses the old key bound to @val15.
					cmd.CommandText = "UPDATE [event] SET [assisted]=@val1,[cost]=@val2,[day]=@val3,[dresscode]=@val4,[dresscode_color]=@val5,[friends_ids]=@val6,[id_company]=@val7,[id_event]=@val8,[id_savegame]=@val9,[is_game]=@val10,[name]=@val11,[param1]=@val12,[payed]=@val13,[read]=@val14 WHERE id=@val15";
					// Same alphabetical order and null rule as the insert parameters.
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Assisted)) ?  new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _assisted });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Cost)) ?  new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _cost });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Day)) ?  new SqliteParameter("@val3", System.Data.DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", System.Data.DbType.Single) { Value = _day });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Dresscode)) ?  new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _dresscode });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Dresscode_color)) ?  new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _dresscode_color });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Friends_ids)) ?  new SqliteParameter("@val6", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", System.Data.DbType.String) { Value = _friends_ids });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Id_company)) ?  new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _id_company });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Id_event)) ?  new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", System.Data.DbType.Int64) { Value = _id_event });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Id_savegame)) ?  new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _id_savegame });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Is_game)) ?  new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _is_game });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Name)) ?  new SqliteParameter("@val11", System.Data.DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val11", System.Data.DbType.String) { Value = _name });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Param1)) ?  new SqliteParameter("@val12", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", System.Data.DbType.Int64) { Value = _param1 });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Payed)) ?  new SqliteParameter("@val13", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val13", System.Data.DbType.Int64) { Value = _payed });
					cmd.Parameters.Add((IsNull(DAO.Event.Fields.Read)) ?  new SqliteParameter("@val14", System.Data.DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", System.Data.DbType.Int64) { Value = _read });
					// Binds the old key rather than _id, so the row loaded under that key is the
					// one updated.
					cmd.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);

					// Runs before ExecuteNonQuery and outside the try, so OutOfSyncException
					// reaches the caller unwrapped, nothing is written, and _isDirty stays true.
					if(_concurrency != DAO.Event.ConcurrencyOptions.Ignore && IsDataEqual() == false)
					{
						throw new OutOfSyncException("event: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						cmd.ExecuteNonQuery();
						// After a successful update the old key follows _id.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Event.ConcurrencyOptions.Ignore)
						{
							// Refreshes the snapshot from a DAO.Event constructed with _id, so the
							// next update compares against that.
							_concurrencyArray = GetSerializedObject(new DAO.Event(_id));
						}
					}
					catch(Exception ex)
					{
						// _oldPrimaryKeyValue and _isUpdate are unchanged on this branch, so a
						// retry issues the same UPDATE against the same key.
						if(ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
		}
		#endregion

		#region Internal Static Methods

		/// <summary>
		/// Every row of the table as a DataTable, or null if the adapter fills no table.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [event]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{

			// Replace each string placeholder (quoted or not) with a @val parameter and add the 
			// string as that parameter's value

			int index = 0;
			// Starts at 1 so the first string becomes @val1. Only string arguments advance it, so
			// @valN numbers the strings alone.
			int count = 1;
			Dictionary<string, string> sqlParamList = new Dictionary<string, string>();

			foreach(object obj in sqlParams)
			{
				if(obj is String)
				{
					// The quoted form is replaced first. Replacing the bare {i} first would leave
					// '@valN' in quotes, which SQLite reads as a literal string rather than a
					// parameter.
					sql = sql.Replace("'{" + index + "}'", "@val" + count);
					sql = sql.Replace("{" + index + "}", "@val" + count);
					sqlParamList.Add("@val" + count, (string) obj);
					count++;
				}
				else
				{
					// Non-strings are written into the SQL text. IFormattable values use the
					// invariant culture, so 2.5f gives "2.5" whatever the machine's locale. A null
					// argument is neither String nor IFormattable, so obj.ToString() throws
					// NullReferenceException.
					sql = sql.Replace("{" + index + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());
				}
				// index follows argument position, so {i} always refers to sqlParams[i] whatever
				// its type.
				index++;
			}

			// Static, so it reads the connection string directly instead of an instance copy.
			SqliteConnection cn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

                // Add the sql string parameters
                foreach (KeyValuePair<string, string> keyValue in sqlParamList){
                    // Parameters are bound by name, so the order in which they are added does not
                    // matter.
                    cmd.Parameters.AddWithValue(keyValue.Key, keyValue.Value);
                }

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{

							da.SelectCommand = cmd;
							// Runs the command with the string parameters bound and loads the
							// results into the DataSet.
							da.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								// Only the first result table is returned; any further result sets
								// from a multi-statement sql are dropped.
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
			// Reached only when the adapter produced no table.
			return null;
		}
		#endregion

        #region Private Methods

		/// <summary>
		/// Concatenates the encodings of all fifteen properties in declaration order into one
		/// array. Longs take 8 bytes, Day takes 4, and each string takes a length prefix plus its
		/// UTF-8 bytes. With Name "Party" and Friends_ids null the result is 12×8 + 4 + 6 + 1 = 107
		/// bytes. Null flags are not included, so a field flagged NULL compares by its in-memory
		/// value.
		/// </summary>
		private byte[] GetSerializedObject(Event cls)
		{
			byte[] data1 = ObjectToByteArray(cls.Id);
			byte[] data2 = ObjectToByteArray(cls.Id_savegame);
			byte[] data3 = ObjectToByteArray(cls.Day);
			byte[] data4 = ObjectToByteArray(cls.Cost);
			byte[] data5 = ObjectToByteArray(cls.Payed);
			byte[] data6 = ObjectToByteArray(cls.Friends_ids);
			byte[] data7 = ObjectToByteArray(cls.Name);
			byte[] data8 = ObjectToByteArray(cls.Id_event);
			byte[] data9 = ObjectToByteArray(cls.Dresscode);
			byte[] data10 = ObjectToByteArray(cls.Assisted);
			byte[] data11 = ObjectToByteArray(cls.Dresscode_color);
			byte[] data12 = ObjectToByteArray(cls.Read);
			byte[] data13 = ObjectToByteArray(cls.Param1);
			byte[] data14 = ObjectToByteArray(cls.Is_game);
			byte[] data15 = ObjectToByteArray(cls.Id_company);

			// The total length is the sum of the parts; each Copy below starts at the running sum
			// of the lengths before it.
			byte[] data = new byte[data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length + data11.Length + data12.Length + data13.Length + data14.Length + data15.Length];
			System.Array.Copy(data1, 0, data, 0, data1.Length);
			System.Array.Copy(data2, 0, data, data1.Length, data2.Length);
			System.Array.Copy(data3, 0, data, data1.Length + data2.Length, data3.Length);
			System.Array.Copy(data4, 0, data, data1.Length + data2.Length + data3.Length, data4.Length);
			System.Array.Copy(data5, 0, data, data1.Length + data2.Length + data3.Length + data4.Length, data5.Length);
			System.Array.Copy(data6, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length, data6.Length);
			System.Array.Copy(data7, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length, data7.Length);
			System.Array.Copy(data8, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length, data8.Length);
			System.Array.Copy(data9, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length, data9.Length);
			System.Array.Copy(data10, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length, data10.Length);
			System.Array.Copy(data11, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length, data11.Length);
			System.Array.Copy(data12, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length + data11.Length, data12.Length);
			System.Array.Copy(data13, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length + data11.Length + data12.Length, data13.Length);
			System.Array.Copy(data14, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length + data11.Length + data12.Length + data13.Length, data14.Length);
			System.Array.Copy(data15, 0, data, data1.Length + data2.Length + data3.Length + data4.Length + data5.Length + data6.Length + data7.Length + data8.Length + data9.Length + data10.Length + data11.Length + data12.Length + data13.Length + data14.Length, data15.Length);
			return data;
		}

		/// <summary>
		/// Builds a DAO.Event with the current Id and compares its encoding to the stored snapshot.
		/// A length difference returns false at once; otherwise bytes are compared in order and the
		/// first mismatch returns false. Strings carry a length prefix, so a change in Name's
		/// length alters the total length and fails the first test.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Event cls = new DAO.Event(this.Id);

			byte[] lhs = _concurrencyArray;
			byte[] rhs = GetSerializedObject(cls);

			if (lhs.Length != rhs.Length)
			{
				return false;
			}
			for (int i = 0; i < lhs.Length; ++i)
			{
				if (lhs[i] != rhs[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Encodes one property value: long and float go through the matching BinaryWriter
		/// overload, and anything else through ToString() and the string overload.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			// A null string, such as a field loaded as NULL, is written as an empty one, one
			// length byte from BinaryWriter. Because of that, null and empty compare equal in the
			// snapshot.
			if(obj == null)
				obj = String.Empty;

			using (var ms = new MemoryStream())
			using (var bw = new BinaryWriter(ms))
			{
				// The tests use the boxed runtime type, so the long fields get exactly 8 bytes and
				// Day 4. Among the properties, string is the only other type that reaches the last
				// branch.
				if (obj is long)
					bw.Write((long)obj);
				else if (obj is float)
					bw.Write((float)obj);
				else
					bw.Write(obj.ToString());
				// Flushed before ToArray so that all buffered bytes are in the stream when they
				// are copied out.
				bw.Flush();
				return ms.ToArray();
			}
		}
		#endregion

	}
}
