/*
 * Maps rows of the SQLite table npc_proactive_actions onto an abstract object with one property
 * per column, and writes them back. Data comes in through Get, which selects one row by primary
 * key, or through Fill, which copies a DataRow; both assign through the property setters and then
 * clear the dirty flag. Save inserts while _isUpdate is false and updates otherwise, writing
 * DBNull for each field flagged in _nullDictionary. When concurrency is not Ignore, a byte
 * snapshot of every field is kept after loads and saves and compared with a freshly built instance
 * before each update. Static GetAll and GetBySqlStatement return DataTables.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;

namespace DAOData
{
/// <summary>
/// Data structure used for insertion and retrieval to table npc_proactive_actions
/// </summary>
[Serializable]
public abstract class Npc_proactive_actions
{
/// <summary>
/// Backing fields for the eleven columns. The long fields read 0 before anything is loaded or set,
/// so whether a column is NULL is never judged from these values but from _nullDictionary.
/// </summary>
long _id;
string _relation;
long _affinity_min;
long _affinity_max;
long _only_not_engaged;
long _probablility;
string _via;
string _npc_action;
string _scene;
long _affinity_yes;
long _affinity_no;
/// <summary>
/// Set by every public setter and by SetNull, and cleared after a load, insert, update or delete.
/// Save returns at once while it is false, so an object whose fields were only read is never
/// written.
/// </summary>
private bool _isDirty;
/// <summary>
/// Field initializers run before any constructor body, so this value is already in place when each
/// constructor copies it into _connectionString, which Get, Delete and Save pass to the connection
/// factory.
/// </summary>
private readonly string ConnectionString = Universal.GetConnectionString();
private readonly string _connectionString;
/// <summary>
/// Chooses between INSERT and UPDATE in Save. Constructors that load by id or from a DataRow start
/// it true and the others start it false. A successful insert sets it, and Delete clears it so the
/// next Save inserts a new row.
/// </summary>
protected bool _isUpdate;
/// <summary>
/// True after a load that did not bring every column: either a non-empty field list in a
/// constructor, or a DataRow whose table lacks a column. Save refuses to write in that state unless
/// forceSave is passed.
/// </summary>
private bool _isReadOnly;
/// <summary>
/// Byte snapshot built by GetSerializedObject. It is only assigned when _concurrency is not Ignore,
/// and IsDataEqual, which is reached only in that same case, compares against it.
/// </summary>
private byte[] _concurrencyArray;
/// <summary>
/// Fixed per instance by the constructor. Every constructor that takes no concurrency argument uses
/// Ignore.
/// </summary>
private readonly DAO.Npc_proactive_actions.ConcurrencyOptions _concurrency;
protected const string LayerGenTableName = "npc_proactive_actions";
protected const string LayerGenTableNameDelimited = "[npc_proactive_actions]";
private const string LayerGenFieldNames = "[" + "affinity_max" + "],[" + "affinity_min" + "],[" + "affinity_no" + "],[" + "affinity_yes" + "]," +
												"[" + "npc_action" + "],[" + "only_not_engaged" + "],[" + "probablility" + "],[" + "relation" + "],[" + "scene" + "],[" + "via" + "]";

private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
/// <summary>
/// Name of the key column. It is used bare in the WHERE clauses of Get and of the update, and
/// bracketed in Delete and in Get's column list. Get also reads the id back from the reader under
/// this name.
/// </summary>
protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// Per-field null flags. Every entry starts true, so a field counts as null until a setter,
		/// Fill or Get unsets it. Save turns a true flag into DBNull for that column.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill looks up columns in the DataRow through
		/// it, and Get uses it to build the column list when only some fields are requested.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key of the row as it was last loaded or saved. UPDATE locates the row by this value
		/// rather than by the current _id, and the value is refreshed after each successful insert
		/// or update.
		/// </summary>
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// Creates an empty object for insertion. Nothing is loaded, every field is flagged null
		/// and _isUpdate is false, so the first Save issues an INSERT. _oldPrimaryKeyValue takes
		/// the default _id of 0 here.
		/// </summary>
		protected Npc_proactive_actions()
		{
			_concurrency = DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the row with this id through Get(id), which selects every column, so the object
		/// stays writable. If no row matches, Get throws and construction fails. _isUpdate is set
		/// true before the load so that a later Save updates the row.
		/// </summary>
		protected Npc_proactive_actions(long id)
		{
			_concurrency = DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
			};
			// Both dictionaries must exist before this call, because Get writes null flags into
			// one and may look up column names in the other.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

	/// <summary>
	/// Loads only the listed fields plus the primary key. A non-empty list makes the object
	/// read-only, so Save rejects it unless forceSave is passed. A null or empty list loads the
	/// whole row and leaves the object writable.
	/// </summary>
	protected Npc_proactive_actions(long id, System.Collections.Generic.List<DAO.Npc_proactive_actions.Fields> fields)
	{
		_concurrency = DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore;

		_isUpdate = true;
		_isDirty = false;
		// For example, a list holding only Scene gives true, while both null and an empty list
		// give false.
		_isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;

		_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
		{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
		};

		_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
		{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
		};
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}

        /// <summary>
        /// Builds an object from a row that was already queried, such as one from GetAll. _isDirty
        /// is not set before Fill because Fill's setters mark the object dirty anyway. The flag is
        /// cleared afterwards so the freshly filled object does not count as changed.
        /// </summary>
        protected Npc_proactive_actions(DataRow dr)
        {
			_concurrency = DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore;

			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
			};
			// Fill may switch _isReadOnly to true if the row's table lacks any of the eleven
			// columns.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// Same as the parameterless constructor, but with a chosen concurrency mode. A new object
		/// has no snapshot yet; when the mode is not Ignore, the first successful insert takes one.
		/// </summary>
		protected Npc_proactive_actions(DAO.Npc_proactive_actions.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
			};
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same as loading by id, but with a chosen concurrency mode. When the mode is not Ignore,
		/// Get stores the snapshot that later updates compare against.
		/// </summary>
		protected Npc_proactive_actions(long id, DAO.Npc_proactive_actions.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;

			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
			};
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

	/// <summary>
	/// Partial load with a chosen concurrency mode. The read-only rule from the field list applies
	/// as in the two-argument form.
	/// </summary>
	protected Npc_proactive_actions(long id, System.Collections.Generic.List<DAO.Npc_proactive_actions.Fields> fields, DAO.Npc_proactive_actions.ConcurrencyOptions concurrency)
	{
		_concurrency = concurrency;

		_isUpdate = true;
		_isDirty = false;
		_isReadOnly = (fields != null && fields.Count > 0);
		_connectionString = ConnectionString;

		_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
		{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
		};

		_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
		{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
		};
		Get(id, fields);
		_oldPrimaryKeyValue = _id;
	}

        /// <summary>
        /// DataRow load with a chosen concurrency mode. When the mode is not Ignore, Fill takes the
        /// snapshot at its end.
        /// </summary>
        protected Npc_proactive_actions(DataRow dr, DAO.Npc_proactive_actions.ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;

			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, bool>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, true },
											{ DAO.Npc_proactive_actions.Fields.Relation, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, true },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, true },
											{ DAO.Npc_proactive_actions.Fields.Probablility, true },
											{ DAO.Npc_proactive_actions.Fields.Via, true },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, true },
											{ DAO.Npc_proactive_actions.Fields.Scene, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, true },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, true },
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Npc_proactive_actions.Fields, string>
			{
											{ DAO.Npc_proactive_actions.Fields.Id, LayerGenPrimaryKey },
											{ DAO.Npc_proactive_actions.Fields.Relation, "relation" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_min, "affinity_min" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_max, "affinity_max" },
											{ DAO.Npc_proactive_actions.Fields.Only_not_engaged, "only_not_engaged" },
											{ DAO.Npc_proactive_actions.Fields.Probablility, "probablility" },
											{ DAO.Npc_proactive_actions.Fields.Via, "via" },
											{ DAO.Npc_proactive_actions.Fields.Npc_action, "npc_action" },
											{ DAO.Npc_proactive_actions.Fields.Scene, "scene" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_yes, "affinity_yes" },
											{ DAO.Npc_proactive_actions.Fields.Affinity_no, "affinity_no" },
			};
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
        }
		/// <summary>
		/// The setter is protected and marks the object dirty but does not touch the null flag;
		/// callers in this class unset it themselves. Changing Id does not move the row on update,
		/// because UPDATE does not set the id column and matches on _oldPrimaryKeyValue.
		/// </summary>
		public virtual long Id
		{
			get
			{
				return _id;
			}
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		/// <summary>
		/// String setters set the null flag from the value itself. Assigning null flags the column
		/// so Save writes DBNull, and any other value, including an empty string, clears the flag.
		/// </summary>
		public virtual string Relation
		{
			get
			{
				return _relation;
			}
			set
			{
				_relation = value;
				_isDirty = true;
				if (value == null)
					SetNull(DAO.Npc_proactive_actions.Fields.Relation);
				else
					UnsetNull(DAO.Npc_proactive_actions.Fields.Relation);
			}
		}
		/// <summary>
		/// Long setters always clear the null flag. To write NULL to this column, call SetNull
		/// after the last assignment: setting 5 and then calling SetNull writes NULL, while the
		/// reverse order writes 5.
		/// </summary>
		public virtual long Affinity_min
		{
			get
			{
				return _affinity_min;
			}
			set
			{
				_affinity_min = value;
				_isDirty = true;
				UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_min);
			}
		}
		public virtual long Affinity_max
		{
			get
			{
				return _affinity_max;
			}
			set
			{
				_affinity_max = value;
				_isDirty = true;
				UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_max);
			}
		}
		public virtual long Only_not_engaged
		{
			get
			{
				return _only_not_engaged;
			}
			set
			{
				_only_not_engaged = value;
				_isDirty = true;
				UnsetNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged);
			}
		}
		/// <summary>
		/// Like the other long setters, this clears the flag on every assignment, 0 included, so 0
		/// is stored as 0 and not as NULL.
		/// </summary>
		public virtual long Probablility
		{
			get
			{
				return _probablility;
			}
			set
			{
				_probablility = value;
				_isDirty = true;
				UnsetNull(DAO.Npc_proactive_actions.Fields.Probablility);
			}
		}
		/// <summary>
		/// Same null rule as Relation: a null value flags Via for DBNull, and any non-null string
		/// is written as given.
		/// </summary>
		public virtual string Via
		{
			get
			{
				return _via;
			}
			set
			{
				_via = value;
				_isDirty = true;
				if (value == null)
					SetNull(DAO.Npc_proactive_actions.Fields.Via);
				else
					UnsetNull(DAO.Npc_proactive_actions.Fields.Via);
			}
		}
		public virtual string Npc_action
		{
			get
			{
				return _npc_action;
			}
			set
			{
				_npc_action = value;
				_isDirty = true;
				if (value == null)
					SetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
				else
					UnsetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
			}
		}
		public virtual string Scene
		{
			get
			{
				return _scene;
			}
			set
			{
				_scene = value;
				_isDirty = true;
				if (value == null)
					SetNull(DAO.Npc_proactive_actions.Fields.Scene);
				else
					UnsetNull(DAO.Npc_proactive_actions.Fields.Scene);
			}
		}
		public virtual long Affinity_yes
		{
			get
			{
				return _affinity_yes;
			}
			set
			{
				_affinity_yes = value;
				_isDirty = true;
				UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_yes);
			}
		}
		public virtual long Affinity_no
		{
			get
			{
				return _affinity_no;
			}
			set
			{
				_affinity_no = value;
				_isDirty = true;
				UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_no);
			}
		}
		/// <summary>
		/// Fills this class with data from a DataRow
		/// </summary>
		/// <param name="dr">DataRow with the data</param>
		protected void Fill(DataRow dr)
		{
			// Each column follows the same three-way rule. If the column is absent from the row's
			// table, the object becomes read-only and the field is flagged null. If the value is
			// DBNull, the field is flagged null. Any other value is cast to the property's type
			// and assigned through the setter, which marks the object dirty.
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Id);
				}
				else
				{
					// The cast is an unboxing, so the column value must be a boxed long exactly.
					// An Int32 held in the DataRow throws InvalidCastException here.
					Id = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Id]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Id);
				}
			}
			else
			{
				// A column missing from the table, not merely NULL, is what makes the object
				// read-only. A DataRow from a query that selected only some columns therefore
				// yields an object that Save refuses to write without forceSave.
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Relation], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Relation]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Relation);
				}
				else
				{
					// For a non-null string the setter has already unset the flag, so the
					// UnsetNull that follows only repeats it.
					Relation = (string)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Relation]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Relation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Relation);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_min], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_min]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Affinity_min);
				}
				else
				{
					Affinity_min = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_min]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_min);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Affinity_min);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_max], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_max]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Affinity_max);
				}
				else
				{
					Affinity_max = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_max]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_max);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Affinity_max);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Only_not_engaged], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Only_not_engaged]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged);
				}
				else
				{
					Only_not_engaged = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Only_not_engaged]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Probablility], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Probablility]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Probablility);
				}
				else
				{
					Probablility = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Probablility]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Probablility);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Probablility);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Via], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Via]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Via);
				}
				else
				{
					Via = (string)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Via]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Via);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Via);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Npc_action], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Npc_action]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
				}
				else
				{
					Npc_action = (string)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Npc_action]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Scene], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Scene]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Scene);
				}
				else
				{
					Scene = (string)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Scene]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Scene);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Scene);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_yes], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_yes]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Affinity_yes);
				}
				else
				{
					Affinity_yes = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_yes]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_yes);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Affinity_yes);
			}
			if (HasField(_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_no], dr))
			{
				if (dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_no]] == DBNull.Value)
				{
					SetNull(DAO.Npc_proactive_actions.Fields.Affinity_no);
				}
				else
				{
					Affinity_no = (long)dr[_internalNameDictionary[DAO.Npc_proactive_actions.Fields.Affinity_no]];
					UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_no);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Npc_proactive_actions.Fields.Affinity_no);
			}
			// The snapshot is taken from this object after all fields are set, so it records what
			// was read from the DataRow. With Ignore, no snapshot is kept.
			if (_concurrency != DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		/// <summary>
		/// Helper method to populate lists of retrieved data.
		/// For internal use only.
		/// </summary>
		/// <param name="fieldName">the field to check</param>
		/// <param name="reader">the reader to read the data from</param>
		/// <returns></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear, case-sensitive scan of the result's column names. Get calls it once per
			// column per row. This is how a partial SELECT leaves the unselected fields flagged
			// null instead of failing on a missing name.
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
		/// Helper method to populate lists of retrieved data.
		/// For internal use only.
		/// </summary>
		/// <param name="fieldName">the field to check</param>
		/// <param name="row">the DataRow to read the data from</param>
		/// <returns></returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Checks the schema of the row's table, not the row's value, so a column that exists
			// but holds DBNull still counts as present.
			return row.Table.Columns.Contains(fieldName);
		}
		protected void Get(long id, System.Collections.Generic.List<DAO.Npc_proactive_actions.Fields> fields)
		{
			// The primary key is always selected first. The loop appends each requested column
			// with a trailing comma, which TrimEnd removes. For fields {Scene, Via} this gives
			// "[id],[scene],[via]".
			string retrieveColumns = "[" + LayerGenPrimaryKey + "],";
			if (fields == null || fields.Count == 0)
			{
				// A null or empty list selects every column and replaces the key-only prefix.
				retrieveColumns = "*";
			}
			else
			{
				foreach (DAO.Npc_proactive_actions.Fields f in fields)
				{
					retrieveColumns += "[" + _internalNameDictionary[f] + "],";
				}
				retrieveColumns = retrieveColumns.TrimEnd(',');
			}
			// The id is a long, so concatenating it produces only an optional minus sign and
			// digits. For example, id 42 gives "... WHERE id=42".
			string sql = "SELECT " + retrieveColumns + " FROM " + LayerGenTableNameDelimited + " WHERE " + LayerGenPrimaryKey + "=" + id;

			// The connection comes from a shared factory and is not disposed here; only the
			// command is.
			SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cnn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// A missing row raises RowNotFoundException inside the try, so the catch
						// below wraps it. Callers receive a plain Exception whose InnerException
						// is the RowNotFoundException.
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("npc_proactive_actions: Could not find row with " + LayerGenPrimaryKey + " of " + id);
						}
						while (reader.Read())
					{
							// The key is read unconditionally because it is always in the column
							// list, whether the list is * or built from fields.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Id);
						// A column absent from the result, because its field was not requested, is
						// treated the same as a stored NULL. The field is flagged null and its
						// backing value is left as it was.
						if (!HasField("relation", reader) || reader.IsDBNull(reader.GetOrdinal("relation")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Relation);
						}
						else
						{
							Relation = (string)reader["relation"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Relation);
						}
						if (!HasField("affinity_min", reader) || reader.IsDBNull(reader.GetOrdinal("affinity_min")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Affinity_min);
						}
						else
						{
							Affinity_min = (long)reader["affinity_min"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_min);
						}
						if (!HasField("affinity_max", reader) || reader.IsDBNull(reader.GetOrdinal("affinity_max")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Affinity_max);
						}
						else
						{
							Affinity_max = (long)reader["affinity_max"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_max);
						}
						if (!HasField("only_not_engaged", reader) || reader.IsDBNull(reader.GetOrdinal("only_not_engaged")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged);
						}
						else
						{
							Only_not_engaged = (long)reader["only_not_engaged"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged);
						}
						if (!HasField("probablility", reader) || reader.IsDBNull(reader.GetOrdinal("probablility")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Probablility);
						}
						else
						{
							Probablility = (long)reader["probablility"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Probablility);
						}
						if (!HasField("via", reader) || reader.IsDBNull(reader.GetOrdinal("via")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Via);
						}
						else
						{
							Via = (string)reader["via"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Via);
						}
						if (!HasField("npc_action", reader) || reader.IsDBNull(reader.GetOrdinal("npc_action")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
						}
						else
						{
							Npc_action = (string)reader["npc_action"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Npc_action);
						}
						if (!HasField("scene", reader) || reader.IsDBNull(reader.GetOrdinal("scene")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Scene);
						}
						else
						{
							Scene = (string)reader["scene"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Scene);
						}
						if (!HasField("affinity_yes", reader) || reader.IsDBNull(reader.GetOrdinal("affinity_yes")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Affinity_yes);
						}
						else
						{
							Affinity_yes = (long)reader["affinity_yes"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_yes);
						}
						if (!HasField("affinity_no", reader) || reader.IsDBNull(reader.GetOrdinal("affinity_no")))
						{
							SetNull(DAO.Npc_proactive_actions.Fields.Affinity_no);
						}
						else
						{
							Affinity_no = (long)reader["affinity_no"];
							UnsetNull(DAO.Npc_proactive_actions.Fields.Affinity_no);
						}
					}
					// Every setter above marked the object dirty. Clearing the flag here makes a
					// just-loaded object count as unchanged, so Save does nothing until a field is
					// assigned.
					_isDirty = false;
					if (_concurrency != DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore)
					{
						// With concurrency on, the snapshot is taken of this object right after
						// reading. This is the baseline that IsDataEqual compares against before
						// an update.
						_concurrencyArray = GetSerializedObject(this);
					}
				}
			}
				catch (Exception exc)
				{
					// Every failure inside, including the not-found case, is rethrown with the SQL
					// text as the message and the original exception as the inner exception.
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
        }
        private void Get(long id)
        {
            // Passing null selects all columns and leaves _isReadOnly as the caller set it.
            Get(id, null);
        }

		/// <summary>
		/// Unsets a specified field as being null. For internal use only
		/// </summary>
		/// <param name="field">The field to unset</param>
		private void UnsetNull(DAO.Npc_proactive_actions.Fields field)
		{
			// Only clears the flag. Unlike SetNull, it does not mark the object dirty, because
			// every caller is a setter that has already done so or a loader that clears dirtiness
			// afterwards.
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// Marks a specified field as being null, and thus DBNull will be inserted into the database. For internal use only
		/// </summary>
		/// <param name="field">The field to set as null</param>
		public void SetNull(DAO.Npc_proactive_actions.Fields field)
		{
			// Marks dirty so Save writes the field. Save then writes DBNull for it.
			_isDirty = true;
			// Any field can be flagged, the key included. For Id the flag has no effect on writes,
			// because neither the INSERT nor the UPDATE sends the id column.
			_nullDictionary[field] = true;
		}
		/// <summary>
		/// Returns true if specified field is null; otherwise false.
		/// Note that a field could be non-null, but still have no value, such as an empty string.
		/// </summary>
		/// <param name="field">The field to check against for null</param>
		public bool IsNull(DAO.Npc_proactive_actions.Fields field)
		{
			// Every constructor seeds one entry for each of the eleven fields listed there, so a
			// lookup for any of those fields finds a value.
			return _nullDictionary[field];
		}
		private void ResetToDefault()
		{
			// Re-flags the ten data columns as null but leaves the Id flag and all backing values
			// unchanged. After Delete the properties still return the old values, while a later
			// Save writes NULL for each field until it is assigned again.
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Relation] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Affinity_min] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Affinity_max] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Only_not_engaged] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Probablility] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Via] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Npc_action] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Scene] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Affinity_yes] = true;
			_nullDictionary[DAO.Npc_proactive_actions.Fields.Affinity_no] = true;
			_oldPrimaryKeyValue = _id;
		}
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue. A missing row is not an
			// error here, because the DELETE simply affects no rows.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [" + LayerGenPrimaryKey + "]=" + _id;

			SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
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

			// Once _isUpdate is false, the next Save becomes an INSERT. With _isDirty false, that
			// Save does nothing until a setter or SetNull is called.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		public void Save()
		{
			// Performs a normal save, so a read-only object throws instead of being written.
			Save(false);
		}
		public void Save(bool forceSave)
		{
			// An unchanged object returns here before any other check, so even a read-only one
			// returns without error when nothing was assigned.
			if (!_isDirty)
				return;

			// A partial load would write NULL over the columns it never read;
			// forceSave skips this guard.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("npc_proactive_actions is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{
				SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.Text;
						// Both statements go in one command, and the value read back by
						// ExecuteScalar is taken from the trailing SELECT last_insert_rowid().
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// A field flagged null is written as DBNull. A row saved with no values set
						// holds NULLs.
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_max) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _affinity_max});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_min) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _affinity_min});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_no) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _affinity_no});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_yes) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _affinity_yes});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Npc_action) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _npc_action});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _only_not_engaged});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Probablility) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _probablility});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Relation) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _relation});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Scene) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _scene});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Via) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _via});
					object id = cmd.ExecuteScalar();

					// The new key is taken from SQLite's rowid, so any Id held before the insert
					// is replaced. _oldPrimaryKeyValue follows it so that later updates target
					// this row.
					_id = (long)id;
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
					if (_concurrency != DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore)
					{
						// The snapshot comes from a new instance built from the new id rather than
						// from this object.
						_concurrencyArray = GetSerializedObject(new DAO.Npc_proactive_actions(_id));
					}
					}
					catch (Exception exc)
					{
						// Matched on message text; Mono.Data.Sqlite raises it as its SqliteException.
						// When it is taken, nothing is rethrown here and the object stays in insert mode.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
				}
            }
            else
            {
				SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.Text;
					// Every data column is written on each update, whether or not it changed. The
					// WHERE clause matches @val11, the key captured at the last load or save.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET " + 
									"[" + "affinity_max" + "]=@val1" + ","+ 
									"[" + "affinity_min" + "]=@val2" + ","+ 
									"[" + "affinity_no" + "]=@val3" + ","+ 
									"[" + "affinity_yes" + "]=@val4" + ","+ 
									"[" + "npc_action" + "]=@val5" + ","+ 
									"[" + "only_not_engaged" + "]=@val6" + ","+ 
									"[" + "probablility" + "]=@val7" + ","+ 
									"[" + "relation" + "]=@val8" + ","+ 
									"[" + "scene" + "]=@val9" + ","+ 
									"[" + "via" + "]=@val10" + " WHERE "+ LayerGenPrimaryKey + "=@val11";
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_max) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _affinity_max});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_min) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _affinity_min});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_no) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _affinity_no});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Affinity_yes) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _affinity_yes});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Npc_action) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _npc_action});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Only_not_engaged) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _only_not_engaged});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Probablility) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _probablility});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Relation) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _relation});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Scene) ? new SqliteParameter("@val9", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.String) { Value = _scene});
						cmd.Parameters.Add(IsNull(DAO.Npc_proactive_actions.Fields.Via) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _via});
					// AddWithValue infers the parameter type from the boxed long.
					cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);

					// The check runs after the parameters are built but before anything is
					// written, and outside the try. OutOfSyncException therefore reaches the
					// caller unwrapped, and the object stays dirty.
					if ((_concurrency != DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore) && (!IsDataEqual()))
					{
						throw new DAO.OutOfSyncException("npc_proactive_actions: Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						cmd.ExecuteNonQuery();
						// Later updates match on the current _id from this point on.
						_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
					// The snapshot is refreshed so the next save compares against the row as
					// stored.
					if (_concurrency != DAO.Npc_proactive_actions.ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(new DAO.Npc_proactive_actions(_id));
					}
					}
					catch (Exception exc)
					{
						// On the update path, when this branch is taken the object stays dirty, so
						// a later Save attempts the same update again.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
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
		/// Loads the whole table in one query with no parameters. The result rows can be passed to
		/// the DataRow constructors.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [npc_proactive_actions]");
		}

		/// <summary>
		/// Returns a typed DataTable based on your SQL statement. For internal use only.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// sqlParamKey is the index of the {n} placeholder being replaced. sqlParamCount
			// numbers only the string arguments, so @valN skips over non-string ones.
			int sqlParamKey = 0;
			int sqlParamCount = 1;
			System.Collections.Generic.Dictionary<string, string> paramList = new System.Collections.Generic.Dictionary<string, string>();
			foreach (object sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
					// The quoted form is replaced first: '{0}', quotes included, becomes a bare
					// @val1, so a caller may write the placeholder inside quotes and still get a
					// parameter. The unquoted form is replaced next, for placeholders written
					// without quotes.
					sql = sql.Replace("'{" + sqlParamKey + "}'", "@val" + sqlParamCount);
					sql = sql.Replace("{" + sqlParamKey + "}", "@val" + sqlParamCount);
					paramList.Add("@val" + sqlParamCount, (string)sqlParam);
					++sqlParamCount;
				}
				else
				{
					// Non-string arguments are pasted into the SQL text. IFormattable values use
					// the invariant culture, so 1.5 is written as 1.5 even where the current
					// culture uses a decimal comma. Example: "a='{0}' AND b={1} AND c='{2}'" with
					// ("x", 5, "y") becomes "a=@val1 AND b=5 AND c=@val2".
					sql = sql.Replace("{" + sqlParamKey + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
				}
                sqlParamKey++;
			}
			// The method is static and has no instance connection string, so it looks one up
			// itself.
			string connectionString = Universal.GetConnectionString();
			SqliteConnection cnn = DAO.SingletonConnection.getConnection(connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (System.Collections.Generic.KeyValuePair<string, string> param in paramList)
				{
    				// Each string argument is bound as a string parameter under the name that was
    				// substituted into the SQL.
    				cmd.Parameters.AddWithValue(param.Key, param.Value);
				}

				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
					    using (DataSet ds = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(ds);
                            // A statement that produces no result set leaves the DataSet without
                            // tables, and the method falls through to return null.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
            return null;
		}
		/// <summary>
		/// Serializes the eleven fields in declaration order and concatenates the results. Longs
		/// take 8 bytes each, and strings take a length prefix plus their encoded bytes. An object
		/// whose four strings are all null therefore takes 7 × 8 + 4 × 1 = 60 bytes. Null flags are
		/// not included, only values.
		/// </summary>
		private byte[] GetSerializedObject(Npc_proactive_actions cls) 
		{
			byte[] serializedObjectId = ObjectToByteArray(cls.Id);
			byte[] serializedObjectRelation = ObjectToByteArray(cls.Relation);
			byte[] serializedObjectAffinity_min = ObjectToByteArray(cls.Affinity_min);
			byte[] serializedObjectAffinity_max = ObjectToByteArray(cls.Affinity_max);
			byte[] serializedObjectOnly_not_engaged = ObjectToByteArray(cls.Only_not_engaged);
			byte[] serializedObjectProbablility = ObjectToByteArray(cls.Probablility);
			byte[] serializedObjectVia = ObjectToByteArray(cls.Via);
			byte[] serializedObjectNpc_action = ObjectToByteArray(cls.Npc_action);
			byte[] serializedObjectScene = ObjectToByteArray(cls.Scene);
			byte[] serializedObjectAffinity_yes = ObjectToByteArray(cls.Affinity_yes);
			byte[] serializedObjectAffinity_no = ObjectToByteArray(cls.Affinity_no);
			// The buffer is exactly the sum of the parts, and each copy below writes at the sum of
			// the lengths before it. With Id at 8 bytes and Relation "ab" at 3 bytes, Affinity_min
			// starts at offset 11.
			byte[] serializedObject = new byte[serializedObjectId.Length +
											serializedObjectRelation.Length +
											serializedObjectAffinity_min.Length +
											serializedObjectAffinity_max.Length +
											serializedObjectOnly_not_engaged.Length +
											serializedObjectProbablility.Length +
											serializedObjectVia.Length +
											serializedObjectNpc_action.Length +
											serializedObjectScene.Length +
											serializedObjectAffinity_yes.Length +
											serializedObjectAffinity_no.Length
											];
			Array.Copy(serializedObjectId, 0, serializedObject, 0, serializedObjectId.Length);
			Array.Copy(serializedObjectRelation, 0, serializedObject, serializedObjectId.Length, serializedObjectRelation.Length);
			Array.Copy(serializedObjectAffinity_min, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length, serializedObjectAffinity_min.Length);
			Array.Copy(serializedObjectAffinity_max, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length, serializedObjectAffinity_max.Length);
			Array.Copy(serializedObjectOnly_not_engaged, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length, serializedObjectOnly_not_engaged.Length);
			Array.Copy(serializedObjectProbablility, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length + serializedObjectOnly_not_engaged.Length, serializedObjectProbablility.Length);
			Array.Copy(serializedObjectVia, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length + serializedObjectOnly_not_engaged.Length + serializedObjectProbablility.Length, serializedObjectVia.Length);
			Array.Copy(serializedObjectNpc_action, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length + serializedObjectOnly_not_engaged.Length + serializedObjectProbablility.Length + serializedObjectVia.Length, serializedObjectNpc_action.Length);
			Array.Copy(serializedObjectScene, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length + serializedObjectOnly_not_engaged.Length + serializedObjectProbablility.Length + serializedObjectVia.Length + serializedObjectNpc_action.Length, serializedObjectScene.Length);
			Array.Copy(serializedObjectAffinity_yes, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length + serializedObjectOnly_not_engaged.Length + serializedObjectProbablility.Length + serializedObjectVia.Length + serializedObjectNpc_action.Length + serializedObjectScene.Length, serializedObjectAffinity_yes.Length);
			Array.Copy(serializedObjectAffinity_no, 0, serializedObject, serializedObjectId.Length + serializedObjectRelation.Length + serializedObjectAffinity_min.Length + serializedObjectAffinity_max.Length + serializedObjectOnly_not_engaged.Length + serializedObjectProbablility.Length + serializedObjectVia.Length + serializedObjectNpc_action.Length + serializedObjectScene.Length + serializedObjectAffinity_yes.Length, serializedObjectAffinity_no.Length);
			return serializedObject;
		}
		protected bool IsDataEqual()
		{
			// The comparison is against a new instance built from the current Id, not from
			// _oldPrimaryKeyValue.
			DAO.Npc_proactive_actions cls = new DAO.Npc_proactive_actions(Id);
			byte[] clsSerializedData = _concurrencyArray;
			byte[] thisSerializedObject = GetSerializedObject(cls);
			// Every long serializes to 8 bytes, so only the string fields can change the total
			// length. When the lengths match, the loop compares byte by byte. Any mismatch returns
			// false, and Save then throws OutOfSyncException.
			if (clsSerializedData.Length != thisSerializedObject.Length)
			{
				return false;
			}
			else
			{
				for (int i = 0; i < clsSerializedData.Length; i++)
				{
					if (clsSerializedData[i] != thisSerializedObject[i])
						return false;
				}
			}
			return true;
		}
		private byte[] ObjectToByteArray(Object obj)
		{
			// Null is written as an empty string, one byte for its zero length prefix, so a field
			// loaded as NULL and an empty string compare as equal.
			if (obj == null)
				obj = string.Empty;
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					// A long is written as its 8 raw bytes. Everything else, which from
					// GetSerializedObject is always a string, is written through ToString with
					// BinaryWriter's length prefix. Strings under 128 encoded bytes get a one-byte
					// prefix, so "ab" becomes 3 bytes.
					if (obj is long)
						bw.Write((long)obj);
					else
						bw.Write(obj.ToString());
					// Flushing before ToArray makes sure any buffered bytes have reached the
					// MemoryStream.
					bw.Flush();
					return ms.ToArray();
				}
			}
		}
	}
}
