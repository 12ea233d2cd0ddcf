/*
 * Maps one row of the SQLite table story onto typed fields and writes it back. It tracks three
 * things: a null flag per column, a dirty flag, and whether the object stands for a stored row.
 * Every constructor builds the null and column-name dictionaries first, then either leaves the
 * object new, selects a row by id through Get, or copies a DataRow through Fill. Save runs an
 * INSERT that reads back the new rowid, or an UPDATE keyed by the primary key captured at load
 * time. Delete removes the row and turns the object back into an insert candidate. When the
 * concurrency option is not Ignore, a byte snapshot of all field values is taken after each load
 * or write, and it is compared against a fresh read before any UPDATE.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Story.Fields;

namespace DAOData
{
	[Serializable()]
	public abstract class Story
	{
		/// <summary>
		/// Field initializers run before any constructor body, so this value is already present
		/// when each constructor copies it into the readonly _connectionString.
		/// </summary>
		private string ConnectionString = Universal.GetConnectionString();
		
		// Variable declarations
		private Int64 _id;
		/// <summary>
		/// Backing values for the columns. A value only means something while its entry in
		/// _nullDictionary is false, because flagging a field null leaves the old value in place
		/// (zero on a fresh object).
		/// </summary>
		private Int64 _type;
		private Int64 _id_savegame;
		private Int64 _id_channel;
		private Int64 _id_youtuber;
		private Int64 _param1;
		private Int64 _param2;
		private Int64 _param3;
		/// <summary>
		/// Both date columns are kept as Single, unlike the Int64 columns around them, and are
		/// bound as DbType.Single when saved.
		/// </summary>
		private Single _creation_date;
		private Single _finish_date;
		private Int64 _complete;
		private Int64 _money;
		private Int64 _experience;
		private Int64 _min_views;
		private Int64 _min_subs;
		
		/// <summary>
		/// Set by every public setter and by SetNull, and cleared after a load and after a
		/// successful write. Save returns without touching the database while it is false.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Instance operations pass this to SingletonConnection.getConnection. The static
		/// GetBySqlStatement reads the connection string itself because it has no instance.
		/// </summary>
		private readonly string _connectionString; 
		/// <summary>
		/// Chooses between INSERT and UPDATE in Save. It is true for constructors that load a row,
		/// false for new objects, and set back to false by Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when a partial field list was requested or a DataRow lacked a column. Save then
		/// refuses to write unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot built by GetSerializedObject. It is only assigned when _concurrency is not
		/// Ignore, and IsDataEqual compares it against the stored row.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Readonly, so the option chosen at construction holds for the object's whole life. Ignore
		/// turns off every snapshot and the out-of-sync check.
		/// </summary>
		private readonly DAO.Story.ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "story";
		protected const string LayerGenTableNameDelimited = "[story]";
		private const string LayerGenFieldNames = "[complete],[creation_date],[experience],[finish_date],[id_channel],[id_savegame],[id_youtuber],[min_subs],[min_views],[money],[param1],[param2],[param3],[type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14";
		protected const string LayerGenPrimaryKey = "id";
		private Int64 _oldPrimaryKeyValue;

		#region Default Constructors
		/// <summary>
		/// Builds an unsaved object. _isUpdate is false, so the first Save after any setter inserts
		/// a new row.
		/// </summary>
		protected Story()
		{	
			// Ignore means no snapshot is taken and Save never runs the out-of-sync check for this
			// object.
			_concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			
			// Initialize values
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			
			// Set the connection string
			_connectionString = ConnectionString;
			
			// Every field starts out flagged as null until a load or a setter supplies a value. A
			// new object saved without setting any fields inserts NULLs.
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			// Each Fields value gets an entry here and in the name dictionary below. IsNull and
			// SetNull index these dictionaries directly, so a Fields value left out would throw
			// KeyNotFoundException.
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			// Enum-to-column map. Fill uses it to look up DataRow columns, and Get uses it to
			// build a partial column list.
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			// _id is still zero here, so the stored key stays zero until an insert assigns the
			// real rowid.
			_oldPrimaryKeyValue = _id;
			
		}
		
		/// <summary>
		/// Loads the full row with the given id. A missing row reaches the caller as an Exception
		/// whose inner exception is RowNotFoundException, because Get's catch wraps everything
		/// thrown inside its try.
		/// </summary>
		protected Story(Int64 id)
		{				
			_concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			
			// Initialize values
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			
			// Set the connection string
			_connectionString = ConnectionString;

			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			// Get must run before the key is captured, because _id only receives the stored value
			// inside Get.
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads only the listed columns. A null or empty list selects every column and leaves the
		/// object writable.
		/// </summary>
		protected Story(Int64 id, System.Collections.Generic.List<Fields> fields)
		{				
			_concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			
			// Initialize values
			_isUpdate = true;
			_isDirty = false;
			// Example: a list holding only Money selects [id] and [money]. Every other field stays
			// flagged null, so the object is made read-only to keep Save from writing NULLs over
			// the unread columns.
			_isReadOnly = fields != null && fields.Count > 0;
			
			
			// Set the connection string
			_connectionString = ConnectionString;

			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			// With concurrency Ignore no snapshot is taken, so even a partial load here never
			// compares data later.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Builds the object from a row already fetched, for example one taken from the DataTable
		/// that GetAll returns. No query is issued.
		/// </summary>
		protected Story(DataRow dr)
		{
			_concurrency = DAO.Story.ConcurrencyOptions.Ignore;
			
			_isUpdate = true;
			// Starts writable, but Fill turns on read-only as soon as any expected column is
			// absent from the row's table.
			_isReadOnly = false;
			
			// Set the connection string
			_connectionString = ConnectionString;

			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			Fill(dr);
			// Fill goes through the public setters and SetNull, which mark the object dirty.
			// Clearing the flag afterwards makes a freshly copied row count as unchanged.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion
		#region Concurrency Constructors
		/// <summary>
		/// Like the parameterless constructor but with a chosen concurrency option. No snapshot
		/// exists until the first insert, and the insert path in Save takes one by reloading the
		/// new row.
		/// </summary>
		protected Story(DAO.Story.ConcurrencyOptions concurrency)
		{	
			// A value other than Ignore makes every later load and write take a snapshot, and
			// makes every UPDATE check it first.
			_concurrency = concurrency;
			
			// Initialize values
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			
			
			// Set the connection string
			_connectionString = ConnectionString;
			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			_oldPrimaryKeyValue = _id;
			
		}
		
		/// <summary>
		/// Loads the full row. When concurrency is not Ignore, Get ends by taking the snapshot that
		/// later UPDATEs are checked against.
		/// </summary>
		protected Story(Int64 id, DAO.Story.ConcurrencyOptions concurrency)
		{				
			_concurrency = concurrency;
			
			// Initialize values
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			
			// Set the connection string
			_connectionString = ConnectionString;

			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Combines a partial load with a concurrency option. With a non-empty list the snapshot
		/// holds zeros for the unread fields, because GetSerializedObject reads the backing values.
		/// </summary>
		protected Story(Int64 id, System.Collections.Generic.List<Fields> fields, DAO.Story.ConcurrencyOptions concurrency)
		{				
			_concurrency = concurrency;
			
			// Initialize values
			_isUpdate = true;
			_isDirty = false;
			// Same rule as the non-concurrency overload: only a non-empty field list makes the
			// object read-only.
			_isReadOnly = fields != null && fields.Count > 0;
			
			
			// Set the connection string
			_connectionString = ConnectionString;

			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Copies a DataRow and, through Fill, takes a snapshot when concurrency is not Ignore.
		/// </summary>
		protected Story(DataRow dr, DAO.Story.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			
			_isUpdate = true;
			_isReadOnly = false;
			
			// Set the connection string
			_connectionString = ConnectionString;

			
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Type, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Id_channel, true);
			_nullDictionary.Add(Fields.Id_youtuber, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Creation_date, true);
			_nullDictionary.Add(Fields.Finish_date, true);
			_nullDictionary.Add(Fields.Complete, true);
			_nullDictionary.Add(Fields.Money, true);
			_nullDictionary.Add(Fields.Experience, true);
			_nullDictionary.Add(Fields.Min_views, true);
			_nullDictionary.Add(Fields.Min_subs, true);

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Type, "type");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Id_channel, "id_channel");
			_internalNameDictionary.Add(Fields.Id_youtuber, "id_youtuber");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Creation_date, "creation_date");
			_internalNameDictionary.Add(Fields.Finish_date, "finish_date");
			_internalNameDictionary.Add(Fields.Complete, "complete");
			_internalNameDictionary.Add(Fields.Money, "money");
			_internalNameDictionary.Add(Fields.Experience, "experience");
			_internalNameDictionary.Add(Fields.Min_views, "min_views");
			_internalNameDictionary.Add(Fields.Min_subs, "min_subs");

			// Fill must run after _concurrency is assigned above, because Fill reads the option to
			// decide whether to take the snapshot.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// The setter is protected, so outside code cannot change the key. Unlike the other setters
		/// it does not clear the null flag, so Fill and Get call UnsetNull(Fields.Id) right after
		/// assigning it.
		/// </summary>
		public virtual Int64 Id
		{
			get {return _id;}
			protected set 
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// The setters share one pattern: store the value, mark dirty, clear the null flag.
		/// Assigning even the value already held still makes the next Save write the whole row.
		/// </summary>
		public virtual Int64 Type
		{
			get {return _type;}
			set 
			{
				_type = value;
				_isDirty = true;
				UnsetNull(Fields.Type);
			}
		}

		/// <summary>
		/// Plain Int64 column. Setting it makes the field non-null, so the next Save binds this
		/// value instead of NULL.
		/// </summary>
		public virtual Int64 Id_savegame
		{
			get {return _id_savegame;}
			set 
			{
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(Fields.Id_savegame);
			}
		}

		public virtual Int64 Id_channel
		{
			get {return _id_channel;}
			set 
			{
				_id_channel = value;
				_isDirty = true;
				UnsetNull(Fields.Id_channel);
			}
		}

		public virtual Int64 Id_youtuber
		{
			get {return _id_youtuber;}
			set 
			{
				_id_youtuber = value;
				_isDirty = true;
				UnsetNull(Fields.Id_youtuber);
			}
		}

		public virtual Int64 Param1
		{
			get {return _param1;}
			set 
			{
				_param1 = value;
				_isDirty = true;
				UnsetNull(Fields.Param1);
			}
		}

		public virtual Int64 Param2
		{
			get {return _param2;}
			set 
			{
				_param2 = value;
				_isDirty = true;
				UnsetNull(Fields.Param2);
			}
		}

		public virtual Int64 Param3
		{
			get {return _param3;}
			set 
			{
				_param3 = value;
				_isDirty = true;
				UnsetNull(Fields.Param3);
			}
		}

		/// <summary>
		/// Fill converts this column with Convert.ToSingle before it reaches the setter, so any
		/// numeric type the row holds is accepted there.
		/// </summary>
		public virtual Single Creation_date
		{
			get {return _creation_date;}
			set 
			{
				_creation_date = value;
				_isDirty = true;
				UnsetNull(Fields.Creation_date);
			}
		}

		public virtual Single Finish_date
		{
			get {return _finish_date;}
			set 
			{
				_finish_date = value;
				_isDirty = true;
				UnsetNull(Fields.Finish_date);
			}
		}

		/// <summary>
		/// Stored as an Int64 column like the others. The code gives no special meaning to
		/// particular values.
		/// </summary>
		public virtual Int64 Complete
		{
			get {return _complete;}
			set 
			{
				_complete = value;
				_isDirty = true;
				UnsetNull(Fields.Complete);
			}
		}

		public virtual Int64 Money
		{
			get {return _money;}
			set 
			{
				_money = value;
				_isDirty = true;
				UnsetNull(Fields.Money);
			}
		}

		public virtual Int64 Experience
		{
			get {return _experience;}
			set 
			{
				_experience = value;
				_isDirty = true;
				UnsetNull(Fields.Experience);
			}
		}

		public virtual Int64 Min_views
		{
			get {return _min_views;}
			set 
			{
				_min_views = value;
				_isDirty = true;
				UnsetNull(Fields.Min_views);
			}
		}

		public virtual Int64 Min_subs
		{
			get {return _min_subs;}
			set 
			{
				_min_subs = value;
				_isDirty = true;
				UnsetNull(Fields.Min_subs);
			}
		}
		#endregion
		
		/// <summary>
		/// Copies a DataRow into the fields. A column missing from the row leaves that field null
		/// and makes the object read-only, because saving it would overwrite the stored value with
		/// NULL.
		/// </summary>
		protected void Fill(DataRow dr)
		{
		
			// Each column goes through the same three cases. A present value is assigned and
			// unflagged. A present DBNull is flagged null. An absent column is flagged null and
			// turns on read-only.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Id])] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// The unboxing cast needs the row to hold a boxed Int64. A column holding
					// another numeric type throws InvalidCastException here.
					this.Id = (Int64)dr[((string) _internalNameDictionary[Fields.Id])];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A missing id column also makes the object read-only. Without the id, an UPDATE
				// would target key zero.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Type], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Type])] == DBNull.Value)
				{
					SetNull(Fields.Type);
				}
				else
				{
					this.Type = (Int64)dr[((string) _internalNameDictionary[Fields.Type])];
					UnsetNull(Fields.Type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Id_savegame])] == DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
				else
				{
					this.Id_savegame = (Int64)dr[((string) _internalNameDictionary[Fields.Id_savegame])];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Id_channel], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Id_channel])] == DBNull.Value)
				{
					SetNull(Fields.Id_channel);
				}
				else
				{
					this.Id_channel = (Int64)dr[((string) _internalNameDictionary[Fields.Id_channel])];
					UnsetNull(Fields.Id_channel);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_channel);
			}
			if (HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Id_youtuber])] == DBNull.Value)
				{
					SetNull(Fields.Id_youtuber);
				}
				else
				{
					this.Id_youtuber = (Int64)dr[((string) _internalNameDictionary[Fields.Id_youtuber])];
					UnsetNull(Fields.Id_youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_youtuber);
			}
			if (HasField(_internalNameDictionary[Fields.Param1], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Param1])] == DBNull.Value)
				{
					SetNull(Fields.Param1);
				}
				else
				{
					this.Param1 = (Int64)dr[((string) _internalNameDictionary[Fields.Param1])];
					UnsetNull(Fields.Param1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param1);
			}
			if (HasField(_internalNameDictionary[Fields.Param2], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Param2])] == DBNull.Value)
				{
					SetNull(Fields.Param2);
				}
				else
				{
					this.Param2 = (Int64)dr[((string) _internalNameDictionary[Fields.Param2])];
					UnsetNull(Fields.Param2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param2);
			}
			if (HasField(_internalNameDictionary[Fields.Param3], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Param3])] == DBNull.Value)
				{
					SetNull(Fields.Param3);
				}
				else
				{
					this.Param3 = (Int64)dr[((string) _internalNameDictionary[Fields.Param3])];
					UnsetNull(Fields.Param3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param3);
			}
			if (HasField(_internalNameDictionary[Fields.Creation_date], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Creation_date])] == DBNull.Value)
				{
					SetNull(Fields.Creation_date);
				}
				else
				{
					// Convert.ToSingle accepts any convertible value. For example, a double 12.5
					// in the row becomes 12.5f.
					this.Creation_date = Convert.ToSingle(dr[((string) _internalNameDictionary[Fields.Creation_date])]);
					UnsetNull(Fields.Creation_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Creation_date);
			}
			if (HasField(_internalNameDictionary[Fields.Finish_date], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Finish_date])] == DBNull.Value)
				{
					SetNull(Fields.Finish_date);
				}
				else
				{
					this.Finish_date = Convert.ToSingle(dr[((string) _internalNameDictionary[Fields.Finish_date])]);
					UnsetNull(Fields.Finish_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Finish_date);
			}
			if (HasField(_internalNameDictionary[Fields.Complete], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Complete])] == DBNull.Value)
				{
					SetNull(Fields.Complete);
				}
				else
				{
					this.Complete = (Int64)dr[((string) _internalNameDictionary[Fields.Complete])];
					UnsetNull(Fields.Complete);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Complete);
			}
			if (HasField(_internalNameDictionary[Fields.Money], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Money])] == DBNull.Value)
				{
					SetNull(Fields.Money);
				}
				else
				{
					this.Money = (Int64)dr[((string) _internalNameDictionary[Fields.Money])];
					UnsetNull(Fields.Money);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Money);
			}
			if (HasField(_internalNameDictionary[Fields.Experience], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Experience])] == DBNull.Value)
				{
					SetNull(Fields.Experience);
				}
				else
				{
					this.Experience = (Int64)dr[((string) _internalNameDictionary[Fields.Experience])];
					UnsetNull(Fields.Experience);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Experience);
			}
			if (HasField(_internalNameDictionary[Fields.Min_views], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Min_views])] == DBNull.Value)
				{
					SetNull(Fields.Min_views);
				}
				else
				{
					this.Min_views = (Int64)dr[((string) _internalNameDictionary[Fields.Min_views])];
					UnsetNull(Fields.Min_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_views);
			}
			if (HasField(_internalNameDictionary[Fields.Min_subs], dr))
			{
				if (dr[((string) _internalNameDictionary[Fields.Min_subs])] == DBNull.Value)
				{
					SetNull(Fields.Min_subs);
				}
				else
				{
					this.Min_subs = (Int64)dr[((string) _internalNameDictionary[Fields.Min_subs])];
					UnsetNull(Fields.Min_subs);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_subs);
			}
			
			
			// The snapshot is taken from this object after every column is copied, so it holds
			// exactly the values just read.
			if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Allows you to determine if a SqliteDataReader instance contains a particular field.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
			// Linear scan over the reader's columns with an ordinal string comparison. It runs
			// once per optional column, for each row Get reads.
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
		/// Allows you to determine if a DataRow instance contains a particular field (column).
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			// The check is made against the row's owning table, so every row of one DataTable
			// gives the same answer.
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Selects one row by id, either all columns or [id] plus the listed ones, and copies each
		/// value into the fields.
		/// </summary>
		protected void Get(Int64 id, System.Collections.Generic.List<Fields> fields)
		{
			string sql = "";
			// [id] is always placed first so the key can be read even when the caller did not list
			// it.
			string fieldString = "[id],";

			if (fields == null || fields.Count == 0)
			{
				// "*" returns every column of the table, so none of the HasField checks below fail
				// and no field is flagged null for being absent.
				fieldString = "*";
			}
			else
			{
				foreach (Fields f in fields)
				{
					fieldString += "[" + _internalNameDictionary[f] + "],";
				}
				// Example: fields {Type, Money} build "[id],[type],[money]," and the trailing
				// comma is trimmed. Listing a field twice simply repeats its column in the SELECT.
				fieldString = fieldString.TrimEnd(new char[] {','});
			}
			
			// id is an Int64, so the concatenation adds only its decimal digits. For example, id 5
			// gives "... WHERE id=5".
			sql = "SELECT " + fieldString + " FROM [story] WHERE id=" + id;

			// The connection comes from SingletonConnection and is not disposed here. Only the
			// command and the reader are wrapped in using blocks.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
            {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so the catch below wraps it, and the caller sees
                        // an Exception carrying the SQL text.
                        if (!reader.HasRows) throw (new RowNotFoundException("story: Could not find row with id of " + id ));
                        // Every row read overwrites the fields, so if several rows matched, the
                        // values of the last one would remain.
                        while (reader.Read())
                        {

							// Read without a null or HasField check, because the column list built
							// above includes [id] in both forms.
							this.Id = (Int64)reader[((string) _internalNameDictionary[Fields.Id])];
							UnsetNull(Fields.Id);
							// HasField covers columns left out of a partial SELECT. An absent
							// column ends up flagged null, just like a stored NULL.
							if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")))
							{
								SetNull(Fields.Type);
							}
							else
							{
								this.Type = (Int64)reader["type"];
								UnsetNull(Fields.Type);
							}
							if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								SetNull(Fields.Id_savegame);
							}
							else
							{
								this.Id_savegame = (Int64)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							if (!HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
							{
								SetNull(Fields.Id_channel);
							}
							else
							{
								this.Id_channel = (Int64)reader["id_channel"];
								UnsetNull(Fields.Id_channel);
							}
							if (!HasField("id_youtuber", reader) || reader.IsDBNull(reader.GetOrdinal("id_youtuber")))
							{
								SetNull(Fields.Id_youtuber);
							}
							else
							{
								this.Id_youtuber = (Int64)reader["id_youtuber"];
								UnsetNull(Fields.Id_youtuber);
							}
							if (!HasField("param1", reader) || reader.IsDBNull(reader.GetOrdinal("param1")))
							{
								SetNull(Fields.Param1);
							}
							else
							{
								this.Param1 = (Int64)reader["param1"];
								UnsetNull(Fields.Param1);
							}
							if (!HasField("param2", reader) || reader.IsDBNull(reader.GetOrdinal("param2")))
							{
								SetNull(Fields.Param2);
							}
							else
							{
								this.Param2 = (Int64)reader["param2"];
								UnsetNull(Fields.Param2);
							}
							if (!HasField("param3", reader) || reader.IsDBNull(reader.GetOrdinal("param3")))
							{
								SetNull(Fields.Param3);
							}
							else
							{
								this.Param3 = (Int64)reader["param3"];
								UnsetNull(Fields.Param3);
							}
							if (!HasField("creation_date", reader) || reader.IsDBNull(reader.GetOrdinal("creation_date")))
							{
								SetNull(Fields.Creation_date);
							}
							else
							{
								this.Creation_date = (Single)reader["creation_date"];
								UnsetNull(Fields.Creation_date);
							}
							if (!HasField("finish_date", reader) || reader.IsDBNull(reader.GetOrdinal("finish_date")))
							{
								SetNull(Fields.Finish_date);
							}
							else
							{
								this.Finish_date = (Single)reader["finish_date"];
								UnsetNull(Fields.Finish_date);
							}
							if (!HasField("complete", reader) || reader.IsDBNull(reader.GetOrdinal("complete")))
							{
								SetNull(Fields.Complete);
							}
							else
							{
								this.Complete = (Int64)reader["complete"];
								UnsetNull(Fields.Complete);
							}
							if (!HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money")))
							{
								SetNull(Fields.Money);
							}
							else
							{
								this.Money = (Int64)reader["money"];
								UnsetNull(Fields.Money);
							}
							if (!HasField("experience", reader) || reader.IsDBNull(reader.GetOrdinal("experience")))
							{
								SetNull(Fields.Experience);
							}
							else
							{
								this.Experience = (Int64)reader["experience"];
								UnsetNull(Fields.Experience);
							}
							if (!HasField("min_views", reader) || reader.IsDBNull(reader.GetOrdinal("min_views")))
							{
								SetNull(Fields.Min_views);
							}
							else
							{
								this.Min_views = (Int64)reader["min_views"];
								UnsetNull(Fields.Min_views);
							}
							if (!HasField("min_subs", reader) || reader.IsDBNull(reader.GetOrdinal("min_subs")))
							{
								SetNull(Fields.Min_subs);
							}
							else
							{
								this.Min_subs = (Int64)reader["min_subs"];
								UnsetNull(Fields.Min_subs);
							}

						}
						
						// The setters above marked the object dirty. A freshly read row does not
						// count as edited, so the flag is cleared.
						_isDirty = false;

						// Taken after the dirty flag is cleared, so the snapshot records the
						// stored row before any edit.
						if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}

                    }
				
                }
                catch (Exception ex)
                {
                    // Any failure, including the missing-row case, is wrapped with the executed
                    // SQL as message and the original as inner exception.
                    throw new Exception("SQL: " + ((SqliteCommand) cmd).CommandText, ex);
                }
				

            }
		}
		
		/// <summary>
		/// A null field list makes Get select "*", so this overload always loads every column.
		/// </summary>
		private void Get(Int64 id)
		{
			Get(id, null);
		}
		
		#region Null Functionality
		/// <summary>
		/// true means the column is written as a database NULL on the next Save. Setters clear
		/// entries, and SetNull and Fill set them.
		/// </summary>
		private System.Collections.Generic.Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Keys are Fields values and values are bare column names without brackets. Get adds the
		/// brackets itself.
		/// </summary>
		private System.Collections.Generic.Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>
		/// Clears only the flag and leaves the dirty state alone. Callers that change data mark
		/// dirty themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Flagging a field as null marks the object dirty, so the next Save writes NULL for it.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Reads the flag straight from the dictionary. It returns the state held in memory, which
		/// may not yet be saved.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		#endregion
		/// <summary>
		/// Flags every column except Id as null. It does not clear the backing values, so a getter
		/// still returns the last value while IsNull reports true.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Type] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Id_channel] = true;
			_nullDictionary[Fields.Id_youtuber] = true;
			_nullDictionary[Fields.Param1] = true;
			_nullDictionary[Fields.Param2] = true;
			_nullDictionary[Fields.Param3] = true;
			_nullDictionary[Fields.Creation_date] = true;
			_nullDictionary[Fields.Finish_date] = true;
			_nullDictionary[Fields.Complete] = true;
			_nullDictionary[Fields.Money] = true;
			_nullDictionary[Fields.Experience] = true;
			_nullDictionary[Fields.Min_views] = true;
			_nullDictionary[Fields.Min_subs] = true;
			// Re-captures the key from the current _id, which Delete leaves unchanged.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes by the current _id. After this the object acts like a new one, and a later Save
		/// inserts a fresh row with a new rowid.
		/// </summary>
		public void Delete()
		{
			// The key is an Int64 concatenated as digits, like the SELECT in Get.
			string sql = "DELETE FROM [story] WHERE [id]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection  = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					// Wrapped with the SQL text. Because the throw happens before ResetToDefault,
					// a failed delete leaves the object's state untouched.
					throw new Exception("SQL: " + ((SqliteCommand) cmd).CommandText, ex);
				}

			}
			// Marks every non-key field as null, so a re-insert writes NULLs unless fields are set
			// again. _id keeps its value.
			ResetToDefault();
			// With dirty false and _isUpdate false, Save does nothing until a field is set. For
			// example, after Delete, setting Money = 10 and calling Save inserts a row with money
			// 10 and NULL in every other column.
			_isDirty = false;
			_isUpdate = false;
		}
		
		public void Save()
		{
			// Passes false, so a read-only object throws ReadOnlyException here instead of
			// writing.
			this.Save(false);
		}
		
		/// <summary>
		/// forceSave only bypasses the read-only guard. A clean object still returns early.
		/// </summary>
		public void Save(bool forceSave)
		{
			// Runs before the read-only check, so an unchanged read-only object returns quietly
			// without an exception.
			if (!_isDirty) return;
			
			// A row loaded with only some of its fields holds defaults for the rest. Saving it
			// without forceSave would overwrite the stored values with NULL, so it is refused.
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("story is in a read-only state because only partial fields have been loaded!");
			
			// Chooses INSERT or UPDATE. Both bind all fourteen non-key columns, so a save always
			// writes the whole row, not just the changed fields.
			if(!_isUpdate)
			{
				#region INSERT Functionality
				// Same shared connection as Get and Delete. The command is disposed at the end of
				// the using block, the connection is not.
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
	
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// Two statements in one command. ExecuteScalar returns the value of the
						// trailing SELECT last_insert_rowid(), the rowid the insert just assigned.
						cmd.CommandText = @"INSERT INTO [story] ([complete],[creation_date],[experience],[finish_date],[id_channel],[id_savegame],[id_youtuber],[min_subs],[min_views],[money],[param1],[param2],[param3],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14); SELECT last_insert_rowid();";

						// Fields flagged as null are written as a database NULL. After a reload, a
						// field set to null therefore reads back as null.
						cmd.Parameters.Add(IsNull(Fields.Complete) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _complete});

						cmd.Parameters.Add(IsNull(Fields.Creation_date) ? new SqliteParameter("@val2", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value = _creation_date});

						cmd.Parameters.Add(IsNull(Fields.Experience) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _experience});

						cmd.Parameters.Add(IsNull(Fields.Finish_date) ? new SqliteParameter("@val4", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single){Value = _finish_date});

						cmd.Parameters.Add(IsNull(Fields.Id_channel) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _id_channel});

						cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _id_savegame});

						cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = _id_youtuber});

						cmd.Parameters.Add(IsNull(Fields.Min_subs) ? new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value = _min_subs});

						cmd.Parameters.Add(IsNull(Fields.Min_views) ? new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64){Value = _min_views});

						cmd.Parameters.Add(IsNull(Fields.Money) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = _money});

						cmd.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val11", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Int64){Value = _param1});

						cmd.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val12", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64){Value = _param2});

						cmd.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val13", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Int64){Value = _param3});

						cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val14", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Int64){Value = _type});
						
						// Call Execute		
						object __myScalar = cmd.ExecuteScalar();
						// Assigned to the backing field rather than through Id, so no dirty flag
						// is set by storing the new key.
						_id = (Int64)__myScalar;
							_oldPrimaryKeyValue = _id;

						// From now on the object is tied to the new row, and the next Save issues
						// an UPDATE against it.
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from a new DAO.Story loaded from the database,
							// not from this object, so it reflects what SQLite actually stored.
							_concurrencyArray = GetSerializedObject(new DAO.Story(_id));
						}

					}
					catch (Exception ex)
					{
						// If its a SQLite error about the disk being full....
						if(ex.Message.Contains("is full"))
						{
							
							// The cast assumes the exception is a SqliteException. The exception
							// is not rethrown, so control leaves Save with _isUpdate and _isDirty
							// unchanged, and the next Save tries the insert again.
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							throw new Exception("SQL: " + ((SqliteCommand) cmd).CommandText, ex);
						}
					}

				}
				#endregion
			}	
			else
			{
				#region UPDATE Functionality
	
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Every column is written, and the row is found by @val15, the key captured at
					// load or insert rather than the current Id.
					cmd.CommandText = @"UPDATE [story] SET [complete]=@val1,[creation_date]=@val2,[experience]=@val3,[finish_date]=@val4,[id_channel]=@val5,[id_savegame]=@val6,[id_youtuber]=@val7,[min_subs]=@val8,[min_views]=@val9,[money]=@val10,[param1]=@val11,[param2]=@val12,[param3]=@val13,[type]=@val14 WHERE id=@val15";

					cmd.Parameters.Add(IsNull(Fields.Complete) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _complete});

					cmd.Parameters.Add(IsNull(Fields.Creation_date) ? new SqliteParameter("@val2", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Single){Value = _creation_date});

					cmd.Parameters.Add(IsNull(Fields.Experience) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _experience});

					cmd.Parameters.Add(IsNull(Fields.Finish_date) ? new SqliteParameter("@val4", DbType.Single){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Single){Value = _finish_date});

					cmd.Parameters.Add(IsNull(Fields.Id_channel) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _id_channel});

					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _id_savegame});

					cmd.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = _id_youtuber});

					cmd.Parameters.Add(IsNull(Fields.Min_subs) ? new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value = _min_subs});

					cmd.Parameters.Add(IsNull(Fields.Min_views) ? new SqliteParameter("@val9", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.Int64){Value = _min_views});

					cmd.Parameters.Add(IsNull(Fields.Money) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = _money});

					cmd.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val11", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11", DbType.Int64){Value = _param1});

					cmd.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val12", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", DbType.Int64){Value = _param2});

					cmd.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val13", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13", DbType.Int64){Value = _param3});

					cmd.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val14", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val14", DbType.Int64){Value = _type});
					// AddWithValue gives no explicit DbType, so the provider infers it from the
					// boxed Int64.
					cmd.Parameters.AddWithValue("@val15", _oldPrimaryKeyValue);
					
					
					// Checked after binding but before execution. A mismatch throws
					// OutOfSyncException outside the try below, so it reaches the caller unwrapped
					// and nothing is written.
					if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("story: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						// Call Execute
						cmd.ExecuteNonQuery();
						// Re-captures the key so the next UPDATE targets the same row. Dirty is
						// cleared only after ExecuteNonQuery returns without throwing.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Story.ConcurrencyOptions.Ignore)
						{
							// Reloads the row so later concurrency checks compare against what
							// this update wrote.
							_concurrencyArray = GetSerializedObject(new DAO.Story(_id));
						}

					}
					catch (Exception ex)
					{
						// If its a SQLite error about the disk being full....
						if(ex.Message.Contains("is full"))
						{
							
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
						{
							// A non-disk-full failure is wrapped with the UPDATE text. _isDirty
							// stays true, so the changes remain pending in memory.
							throw new Exception("SQL: " + ((SqliteCommand) cmd).CommandText, ex);
						}
					}

				}
				#endregion
			}

		}		
		
		#region GetAll Functions
		/// <summary>
		/// Returns every row of the table as a DataTable. Each row can be passed to the DataRow
		/// constructors to build objects.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [story]" );
		}
		#endregion

		
		#region GetBySqlStatement
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int count = 0;
			// Kept apart from count because only string arguments use parameter names. For (3,
			// "a", "b"), placeholder {0} is inlined and {1} and {2} become @val1 and @val2.
			int sqlCount = 1;
			System.Collections.Hashtable sqlParamHashTable = new System.Collections.Hashtable();
			foreach(object o in sqlParams)
			{
				if (o is string)
				{
					// The quoted form is replaced first, so '{1}' becomes @val1 rather than
					// '@val1', which SQLite would read as a literal string.
					sql = sql.Replace("'{" + count + "}'", "@val" + sqlCount);
					sql = sql.Replace("{" + count + "}", "@val" + sqlCount); // Double up just in case they use the same field twice and forget to quote it
					sqlParamHashTable.Add(("@val" + sqlCount), o);
					sqlCount++;
				}
				else
				{
					// Example: the argument 3.5 gives "3.5" under any culture. A null argument is
					// neither a string nor IFormattable and reaches o.ToString(), which throws
					// NullReferenceException.
					sql = sql.Replace("{" + count + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
				}
				count++;
			}
			
			// A static method has no instance field, so the connection string is fetched again
			// here.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				// Adds the collected string arguments as parameters. Hashtable order does not
				// matter because each parameter is matched by name.
				foreach(System.Collections.DictionaryEntry de in sqlParamHashTable)
				{
					cmd.Parameters.AddWithValue(de.Key as string, de.Value);
				}
				
				try
				{
					using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							dataAdapter.SelectCommand = cmd;
							dataAdapter.Fill(ds);
							
							if (ds.Tables.Count > 0)
							{
								// Only the first result table is returned, so any later statements
								// in the SQL contribute nothing.
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + ((SqliteCommand) cmd).CommandText, ex);
				}
				
			}
			
			// Reached when the command produced no result table, so callers can receive null
			// instead of an empty table.
			return null;
		}
		#endregion

				


		/// <summary>
		/// Concatenates the byte forms of all fifteen property values in declaration order.
		/// Thirteen Int64 values at 8 bytes and two Single values at 4 bytes give 112 bytes. Null
		/// flags are not part of it; only backing values count.
		/// </summary>
		private byte[] GetSerializedObject(Story cls)
		{
			byte[] obj1 = ObjectToByteArray(cls.Id);
			byte[] obj2 = ObjectToByteArray(cls.Type);
			byte[] obj3 = ObjectToByteArray(cls.Id_savegame);
			byte[] obj4 = ObjectToByteArray(cls.Id_channel);
			byte[] obj5 = ObjectToByteArray(cls.Id_youtuber);
			byte[] obj6 = ObjectToByteArray(cls.Param1);
			byte[] obj7 = ObjectToByteArray(cls.Param2);
			byte[] obj8 = ObjectToByteArray(cls.Param3);
			byte[] obj9 = ObjectToByteArray(cls.Creation_date);
			byte[] obj10 = ObjectToByteArray(cls.Finish_date);
			byte[] obj11 = ObjectToByteArray(cls.Complete);
			byte[] obj12 = ObjectToByteArray(cls.Money);
			byte[] obj13 = ObjectToByteArray(cls.Experience);
			byte[] obj14 = ObjectToByteArray(cls.Min_views);
			byte[] obj15 = ObjectToByteArray(cls.Min_subs);
			
			// Each copy starts at the sum of the lengths before it. For example, obj3
			// (Id_savegame) starts at byte 16, after the 8 bytes of Id and the 8 bytes of Type.
			Byte[] ret = new Byte[obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length + obj10.Length + obj11.Length + obj12.Length + obj13.Length + obj14.Length + obj15.Length];
			Array.Copy(obj1, 0, ret, 0, obj1.Length);
			Array.Copy(obj2, 0, ret, obj1.Length, obj2.Length);
			Array.Copy(obj3, 0, ret, obj1.Length + obj2.Length, obj3.Length);
			Array.Copy(obj4, 0, ret, obj1.Length + obj2.Length + obj3.Length, obj4.Length);
			Array.Copy(obj5, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length, obj5.Length);
			Array.Copy(obj6, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length, obj6.Length);
			Array.Copy(obj7, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length, obj7.Length);
			Array.Copy(obj8, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length, obj8.Length);
			Array.Copy(obj9, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length, obj9.Length);
			Array.Copy(obj10, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length, obj10.Length);
			Array.Copy(obj11, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length + obj10.Length, obj11.Length);
			Array.Copy(obj12, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length + obj10.Length + obj11.Length, obj12.Length);
			Array.Copy(obj13, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length + obj10.Length + obj11.Length + obj12.Length, obj13.Length);
			Array.Copy(obj14, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length + obj10.Length + obj11.Length + obj12.Length + obj13.Length, obj14.Length);
			Array.Copy(obj15, 0, ret, obj1.Length + obj2.Length + obj3.Length + obj4.Length + obj5.Length + obj6.Length + obj7.Length + obj8.Length + obj9.Length + obj10.Length + obj11.Length + obj12.Length + obj13.Length + obj14.Length, obj15.Length);
			return ret;
		}
		
		/// <summary>
		/// Reads the row again through DAO.Story using the current Id and compares it byte by byte
		/// with the stored snapshot. Any difference in any field counts as out of sync.
		/// </summary>
		protected bool IsDataEqual()
		{
			// If the row no longer exists, this constructor throws, and the exception reaches
			// Save's caller before any UPDATE runs.
			Story cls = new DAO.Story(this.Id);
			byte[] objData1 = _concurrencyArray;
			// Both arrays come from GetSerializedObject, so equal values always give equal
			// lengths, and the length test below only fails on differing layouts.
			byte[] objData2 = GetSerializedObject(cls);

			// Ensure both arrays are of the same size

			if (objData1.Length != objData2.Length)
			{
				return false;
			}
			
			for (int i = 0; i < objData1.Length; i++)
			{
				if (objData1[i] != objData2[i])
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// BitConverter uses the machine's byte order. Both snapshots are built in the same
		/// process, so they stay comparable. Every value passed in this class is an Int64 or a
		/// Single, so the string fallback below is not reached from here.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
        {
            // null gives an empty array, which adds zero bytes to the concatenated snapshot.
            if (obj == null) return new byte[]{};
			if (obj is Int64) return BitConverter.GetBytes((Int64)obj);
			if (obj is Single) return BitConverter.GetBytes((Single)obj);
			// The type name goes in front so that values of different types with the same text do
			// not produce equal bytes.
			return System.Text.Encoding.UTF8.GetBytes(obj.GetType().FullName + ":" + obj.ToString());
        }
	}
}
