/*
 * Maps one row of the SQLite channel table onto an object and back. Constructors either load a row
 * by id through Get or copy one from a DataRow through Fill, then Save writes every column with an
 * INSERT or an UPDATE, and Delete removes the row. The property setters, Fill and Get share two
 * pieces of state: a dirty flag, which lets Save skip the write when nothing changed, and a
 * per-field null dictionary, which decides whether each column is sent as its value or as NULL.
 * Loading only some columns sets a read-only flag that makes Save throw unless forced. When a
 * concurrency option other than Ignore is chosen, a byte snapshot of all 37 values is kept after
 * each load or save, and an UPDATE first compares it with a fresh read of the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Channel.Fields;

namespace DAOData {
	/// <summary>
	/// Abstract, so instances come from a derived type. DAO.Channel is constructed directly in Save
	/// and IsDataEqual and passed where this type is expected, to re-read a row for the concurrency
	/// snapshot.
	/// </summary>
	[Serializable()]
	public abstract class Channel{
		#region Member Variables
		/// <summary>
		/// Row key. An INSERT sets it from last_insert_rowid, and Get and Delete put it into their
		/// SQL as a plain number.
		/// </summary>
		private Int64 _id;
		private System.String _name;
		private Int64 _type;
		private Int64 _views;
		private Int64 _subscribers;
		/// <summary>
		/// Float columns are read through Convert.ToSingle and written with DbType.Single, so they
		/// hold float precision however the database stores them.
		/// </summary>
		private float _status;
		private Int64 _id_savegame;
		private Int64 _language;
		private Int64 _seriuous0;
		private Int64 _seriuous1;
		private Int64 _seriuous2;
		private Int64 _seriuous3;
		private Int64 _seriuous4;
		private Int64 _know0;
		private Int64 _know1;
		private Int64 _know2;
		private Int64 _know3;
		private Int64 _know4;
		private Int64 _age0;
		private Int64 _age1;
		private Int64 _age2;
		private Int64 _age3;
		private Int64 _age4;
		private Int64 _sex0;
		private Int64 _sex1;
		private Int64 _sex2;
		private Int64 _sex3;
		private Int64 _sex4;
		private Int64 _id_youtuber;
		private Int64 _last_video_views;
		/// <summary>
		/// Held as a float like the other date-named field, not as a DateTime, and it round-trips
		/// through DbType.Single.
		/// </summary>
		private float _last_video_date;
		private float _creation_date;
		private Int64 _num_videos;
		private float _video_needed;
		private Int64 _record_creativity;
		private Int64 _record_recording;
		private Int64 _record_edition;
		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a successful load, insert
		/// or update. While it is false, Save returns without touching the database.
		/// </summary>
		private bool _isDirty = false;
		/// <summary>
		/// Copied from ConnectionString in every constructor before Get runs, so the load inside a
		/// constructor already has a connection string.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// Makes Save run an UPDATE when true and an INSERT when false. The constructors that load
		/// a row set it, a successful insert sets it, and Delete clears it, so a Save after Delete
		/// inserts a fresh row.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// True after a partial column load, or after Fill meets a DataRow that lacks a column.
		/// Save then refuses to write unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Concatenated bytes of all values as of the last load or save. It stays null while
		/// _concurrency is Ignore, and IsDataEqual reads it only when the option is not Ignore.
		/// </summary>
		private byte[]  _concurrencyArray = null;
		/// <summary>
		/// Readonly and defaulting to Ignore, so only the constructors that take a
		/// ConcurrencyOptions argument can turn the snapshot and the pre-update check on.
		/// </summary>
		private readonly DAO.Channel.ConcurrencyOptions _concurrency = DAO.Channel.ConcurrencyOptions.Ignore;
		#endregion

		#region Generated Static Variables
		#region Table Definition
		#region Constant Definitions
		/// <summary>
		/// Bare table name. The SQL strings in this class spell out [channel] directly.
		/// </summary>
		protected const string LayerGenTableName = "channel";
		
		/// <summary>
		/// Delimited form in square brackets, the quoting SQLite accepts for identifiers.
		/// </summary>
		protected const string LayerGenTableNameDelimited = "[channel]";
		
		private const string LayerGenFieldNames = "[age0],[age1],[age2],[age3],[age4],[creation_date],[id_savegame],[id_youtuber],[know0],[know1],[know2],[know3],[know4],[language],[last_video_date],[last_video_views],[name],[num_videos],[record_creativity],[record_edition],[record_recording],[seriuous0],[seriuous1],[seriuous2],[seriuous3],[seriuous4],[sex0],[sex1],[sex2],[sex3],[sex4],[status],[subscribers],[type],[video_needed],[views]";
		
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36";
		
		/// <summary>
		/// Key column name. Get reads the id through it, and _internalNameDictionary maps Fields.Id
		/// to it.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		#endregion
		#endregion
		#region Null Dictionary
		/// <summary>
		/// Every field starts flagged null. Each flag is cleared only when a value is loaded or
		/// assigned, and a flagged field is saved as NULL.
		/// </summary>
		private readonly Dictionary<Fields,bool> _nullDictionary = new Dictionary<Fields,bool>{
			{Fields.Id,true},
			{Fields.Name,true},
			{Fields.Type,true},
			{Fields.Views,true},
			{Fields.Subscribers,true},
			{Fields.Status,true},
			{Fields.Id_savegame,true},
			{Fields.Language,true},
			{Fields.Seriuous0,true},
			{Fields.Seriuous1,true},
			{Fields.Seriuous2,true},
			{Fields.Seriuous3,true},
			{Fields.Seriuous4,true},
			{Fields.Know0,true},
			{Fields.Know1,true},
			{Fields.Know2,true},
			{Fields.Know3,true},
			{Fields.Know4,true},
			{Fields.Age0,true},
			{Fields.Age1,true},
			{Fields.Age2,true},
			{Fields.Age3,true},
			{Fields.Age4,true},
			{Fields.Sex0,true},
			{Fields.Sex1,true},
			{Fields.Sex2,true},
			{Fields.Sex3,true},
			{Fields.Sex4,true},
			{Fields.Id_youtuber,true},
			{Fields.Last_video_views,true},
			{Fields.Last_video_date,true},
			{Fields.Creation_date,true},
			{Fields.Num_videos,true},
			{Fields.Video_needed,true},
			{Fields.Record_creativity,true},
			{Fields.Record_recording,true},
			{Fields.Record_edition,true}};
		#endregion
		#region Internal Name Dictionary
		/// <summary>
		/// Maps each Fields value to its column name. Fill looks up DataRow columns through it, and
		/// Get(id, fields) builds its SELECT list from it, so a Fields value with no entry here
		/// would throw KeyNotFoundException in both.
		/// </summary>
		private readonly Dictionary<Fields,string> _internalNameDictionary = new Dictionary<Fields,string>{
			{Fields.Id,LayerGenPrimaryKey},
			{Fields.Name,"name"},
			{Fields.Type,"type"},
			{Fields.Views,"views"},
			{Fields.Subscribers,"subscribers"},
			{Fields.Status,"status"},
			{Fields.Id_savegame,"id_savegame"},
			{Fields.Language,"language"},
			{Fields.Seriuous0,"seriuous0"},
			{Fields.Seriuous1,"seriuous1"},
			{Fields.Seriuous2,"seriuous2"},
			{Fields.Seriuous3,"seriuous3"},
			{Fields.Seriuous4,"seriuous4"},
			{Fields.Know0,"know0"},
			{Fields.Know1,"know1"},
			{Fields.Know2,"know2"},
			{Fields.Know3,"know3"},
			{Fields.Know4,"know4"},
			{Fields.Age0,"age0"},
			{Fields.Age1,"age1"},
			{Fields.Age2,"age2"},
			{Fields.Age3,"age3"},
			{Fields.Age4,"age4"},
			{Fields.Sex0,"sex0"},
			{Fields.Sex1,"sex1"},
			{Fields.Sex2,"sex2"},
			{Fields.Sex3,"sex3"},
			{Fields.Sex4,"sex4"},
			{Fields.Id_youtuber,"id_youtuber"},
			{Fields.Last_video_views,"last_video_views"},
			{Fields.Last_video_date,"last_video_date"},
			{Fields.Creation_date,"creation_date"},
			{Fields.Num_videos,"num_videos"},
			{Fields.Video_needed,"video_needed"},
			{Fields.Record_creativity,"record_creativity"},
			{Fields.Record_recording,"record_recording"},
			{Fields.Record_edition,"record_edition"}};
		#endregion
		#endregion

		#region Generated Instance Variables
		private Int64 _oldPrimaryKeyValue = 0;
		/// <summary>
		/// Field initializers run before any constructor body, so this value is ready when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		#endregion

		#region Generated Constructors
		/// <summary>
		/// New unsaved record: _isUpdate is false, every null flag is set and _id is 0. Save does
		/// nothing until a setter marks the object dirty, and then it inserts.
		/// </summary>
		protected Channel(){
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads every column of row id. If no row matches, the RowNotFoundException reaches the
		/// caller as the inner exception of the wrapping Exception that Get throws.
		/// </summary>
		protected Channel(Int64 id){
			_isUpdate = true;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// A non-empty field list loads only those columns plus id, and marks the object read-only.
		/// A null or empty list loads all columns and leaves it writable.
		/// </summary>
		protected Channel(Int64 id, List<Fields> fields){
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Copies a DataRow already fetched, for example from GetBySqlStatement, without another
		/// query. _isUpdate is true, so a later Save updates the row by its id.
		/// </summary>
		protected Channel(DataRow dr){
			_isUpdate = true;
			// Set before Fill, because Fill turns the flag on for any column the row lacks.
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			// Fill assigns through the setters, and they mark the object dirty. Clearing the flag
			// here keeps a freshly filled object from counting as changed.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// New unsaved record with the concurrency option chosen. No snapshot exists until the
		/// INSERT in Save takes one from a fresh read of the new row.
		/// </summary>
		protected Channel(DAO.Channel.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		
		protected Channel(Int64 id, DAO.Channel.ConcurrencyOptions concurrency){
			// Assigned before Get, because Get takes the snapshot only when this option is not
			// Ignore.
			_concurrency = concurrency;
			_isUpdate = true;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Channel(Int64 id, List<Fields> fields, DAO.Channel.ConcurrencyOptions concurrency){
			// Set first so that Get, which runs after it, takes the snapshot of the loaded
			// columns.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		protected Channel(DataRow dr, DAO.Channel.ConcurrencyOptions concurrency){
			// Set before Fill, which ends by taking the snapshot when this option is not Ignore.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion

		#region Generated Properties
		/// <summary>
		/// The setter is protected. It marks the object dirty but leaves the null dictionary alone,
		/// so Fill and Get clear Fields.Id themselves.
		/// </summary>
		public virtual Int64 Id 
		{
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}
		
		/// <summary>
		/// Only null sets the null flag. An empty string counts as a value and is saved as an empty
		/// string.
		/// </summary>
		public virtual string Name 
		{
			get { return _name; }
			set {
				_name = value;
				_isDirty = true; 
				if (value == null)
					SetNull(Fields.Name);
				else
					UnsetNull(Fields.Name);
			}
		}
		
		public virtual Int64 Type 
		{
			get { return _type; }
			// Any assignment, including 0, clears the null flag. After that the value is written
			// as given rather than as NULL.
			set { _type = value; _isDirty = true; UnsetNull(Fields.Type);}
		}
		
		public virtual Int64 Views 
		{
			get { return _views; }
			set { _views = value; _isDirty = true; UnsetNull(Fields.Views);}
		}
		
		public virtual Int64 Subscribers 
		{
			get { return _subscribers; }
			set { _subscribers = value; _isDirty = true; UnsetNull(Fields.Subscribers);}
		}
		
		/// <summary>
		/// Float property. Assigning 0 still clears the null flag, the same as for the integer
		/// properties.
		/// </summary>
		public virtual float Status 
		{
			get { return _status; }
			set { _status = value; _isDirty = true; UnsetNull(Fields.Status);}
		}
		
		public virtual Int64 Id_savegame 
		{
			get { return _id_savegame; }
			set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame);}
		}
		
		public virtual Int64 Language 
		{
			get { return _language; }
			set { _language = value; _isDirty = true; UnsetNull(Fields.Language);}
		}
		
		public virtual Int64 Seriuous0 
		{
			get { return _seriuous0; }
			set { _seriuous0 = value; _isDirty = true; UnsetNull(Fields.Seriuous0);}
		}
		
		public virtual Int64 Seriuous1 
		{
			get { return _seriuous1; }
			set { _seriuous1 = value; _isDirty = true; UnsetNull(Fields.Seriuous1);}
		}
		
		public virtual Int64 Seriuous2 
		{
			get { return _seriuous2; }
			set { _seriuous2 = value; _isDirty = true; UnsetNull(Fields.Seriuous2);}
		}
		
		public virtual Int64 Seriuous3 
		{
			get { return _seriuous3; }
			set { _seriuous3 = value; _isDirty = true; UnsetNull(Fields.Seriuous3);}
		}
		
		public virtual Int64 Seriuous4 
		{
			get { return _seriuous4; }
			set { _seriuous4 = value; _isDirty = true; UnsetNull(Fields.Seriuous4);}
		}
		
		public virtual Int64 Know0 
		{
			get { return _know0; }
			set { _know0 = value; _isDirty = true; UnsetNull(Fields.Know0);}
		}
		
		public virtual Int64 Know1 
		{
			get { return _know1; }
			set { _know1 = value; _isDirty = true; UnsetNull(Fields.Know1);}
		}
		
		public virtual Int64 Know2 
		{
			get { return _know2; }
			set { _know2 = value; _isDirty = true; UnsetNull(Fields.Know2);}
		}
		
		public virtual Int64 Know3 
		{
			get { return _know3; }
			set { _know3 = value; _isDirty = true; UnsetNull(Fields.Know3);}
		}
		
		public virtual Int64 Know4 
		{
			get { return _know4; }
			set { _know4 = value; _isDirty = true; UnsetNull(Fields.Know4);}
		}
		
		public virtual Int64 Age0 
		{
			get { return _age0; }
			set { _age0 = value; _isDirty = true; UnsetNull(Fields.Age0);}
		}
		
		public virtual Int64 Age1 
		{
			get { return _age1; }
			set { _age1 = value; _isDirty = true; UnsetNull(Fields.Age1);}
		}
		
		public virtual Int64 Age2 
		{
			get { return _age2; }
			set { _age2 = value; _isDirty = true; UnsetNull(Fields.Age2);}
		}
		
		public virtual Int64 Age3 
		{
			get { return _age3; }
			set { _age3 = value; _isDirty = true; UnsetNull(Fields.Age3);}
		}
		
		public virtual Int64 Age4 
		{
			get { return _age4; }
			set { _age4 = value; _isDirty = true; UnsetNull(Fields.Age4);}
		}
		
		public virtual Int64 Sex0 
		{
			get { return _sex0; }
			set { _sex0 = value; _isDirty = true; UnsetNull(Fields.Sex0);}
		}
		
		public virtual Int64 Sex1 
		{
			get { return _sex1; }
			set { _sex1 = value; _isDirty = true; UnsetNull(Fields.Sex1);}
		}
		
		public virtual Int64 Sex2 
		{
			get { return _sex2; }
			set { _sex2 = value; _isDirty = true; UnsetNull(Fields.Sex2);}
		}
		
		public virtual Int64 Sex3 
		{
			get { return _sex3; }
			set { _sex3 = value; _isDirty = true; UnsetNull(Fields.Sex3);}
		}
		
		public virtual Int64 Sex4 
		{
			get { return _sex4; }
			set { _sex4 = value; _isDirty = true; UnsetNull(Fields.Sex4);}
		}
		
		public virtual Int64 Id_youtuber 
		{
			get { return _id_youtuber; }
			set { _id_youtuber = value; _isDirty = true; UnsetNull(Fields.Id_youtuber);}
		}
		
		public virtual Int64 Last_video_views 
		{
			get { return _last_video_views; }
			set { _last_video_views = value; _isDirty = true; UnsetNull(Fields.Last_video_views);}
		}

		/// <summary>
		/// Float-typed date value. It is read back through Convert.ToSingle and stored with
		/// DbType.Single.
		/// </summary>
		public virtual float Last_video_date 
		{
			get { return _last_video_date; }
			set { _last_video_date = value; _isDirty = true; UnsetNull(Fields.Last_video_date);}
		}

		public virtual float Creation_date 
		{
			get { return _creation_date; }
			set { _creation_date = value; _isDirty = true; UnsetNull(Fields.Creation_date);}
		}

		public virtual Int64 Num_videos 
		{
			get { return _num_videos; }
			set { _num_videos = value; _isDirty = true; UnsetNull(Fields.Num_videos);}
		}

		/// <summary>
		/// Float property read and written like Status.
		/// </summary>
		public virtual float Video_needed 
		{
			get { return _video_needed; }
			set { _video_needed = value; _isDirty = true; UnsetNull(Fields.Video_needed);}
		}
		
		public virtual Int64 Record_creativity 
		{
			get { return _record_creativity; }
			set { _record_creativity = value; _isDirty = true; UnsetNull(Fields.Record_creativity);}
		}
		
		public virtual Int64 Record_recording 
		{
			get { return _record_recording; }
			set { _record_recording = value; _isDirty = true; UnsetNull(Fields.Record_recording);}
		}
		
		public virtual Int64 Record_edition 
		{
			get { return _record_edition; }
			set { _record_edition = value; _isDirty = true; UnsetNull(Fields.Record_edition);}
		}
		#endregion
		
		#region Generated Methods

		/// <summary>
		/// Handles each column in one of three ways. If the column holds a value, it is assigned
		/// through the setter and its flag is cleared. If it holds DBNull, the field is flagged
		/// null. If the row lacks the column, the object turns read-only and the field is flagged
		/// null. The integer casts need the row to hold boxed Int64 values, and a boxed int would
		/// throw InvalidCastException, while the float columns go through Convert.ToSingle.
		/// </summary>
		protected void Fill(DataRow dr) {
			#region Standard
			// Column names come from _internalNameDictionary, so a mapping changed there changes
			// which DataRow column is read.
			if(HasField(_internalNameDictionary[Fields.Id],dr))
			{
			    // A DBNull column leaves the field at its current value and only flags it, so Save
			    // will write NULL for it.
			    if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
			    else
			    {
					Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
					// The Id setter does not clear the null flag, so this call is what clears it.
					// For the other fields the matching UnsetNull only repeats what the setter
					// already did.
					UnsetNull(Fields.Id);
			    }
			}
			else
			{
				// The row lacks the key column. Read-only keeps a later Save from writing NULL
				// over columns this object never saw.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Name],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
					SetNull(Fields.Name);
			    else
			    {
					// A direct cast, so a column holding a non-string value throws
					// InvalidCastException here.
					Name = (System.String)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if(HasField(_internalNameDictionary[Fields.Type],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Type]] == DBNull.Value)
					SetNull(Fields.Type);
			    else
			    {
					Type = (Int64)dr[_internalNameDictionary[Fields.Type]];
					UnsetNull(Fields.Type);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Type);
			}
			if(HasField(_internalNameDictionary[Fields.Views],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Views]] == DBNull.Value)
					SetNull(Fields.Views);
			    else
			    {
					Views = (Int64)dr[_internalNameDictionary[Fields.Views]];
					UnsetNull(Fields.Views);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Views);
			}
			if(HasField(_internalNameDictionary[Fields.Subscribers],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Subscribers]] == DBNull.Value)
					SetNull(Fields.Subscribers);
			    else
			    {
					Subscribers = (Int64)dr[_internalNameDictionary[Fields.Subscribers]];
					UnsetNull(Fields.Subscribers);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Subscribers);
			}
			if(HasField(_internalNameDictionary[Fields.Status],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Status]] == DBNull.Value)
					SetNull(Fields.Status);
			    else
			    {
					// Convert.ToSingle accepts any numeric boxed type. A boxed double 2.5 becomes
					// 2.5f, where a (float) cast on a boxed double would throw.
					Status = Convert.ToSingle(dr[_internalNameDictionary[Fields.Status]]);
					UnsetNull(Fields.Status);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Status);
			}
			if(HasField(_internalNameDictionary[Fields.Id_savegame],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
					SetNull(Fields.Id_savegame);
			    else
			    {
					Id_savegame = (Int64)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			if(HasField(_internalNameDictionary[Fields.Language],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Language]] == DBNull.Value)
					SetNull(Fields.Language);
			    else
			    {
					Language = (Int64)dr[_internalNameDictionary[Fields.Language]];
					UnsetNull(Fields.Language);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Language);
			}
			if(HasField(_internalNameDictionary[Fields.Seriuous0],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Seriuous0]] == DBNull.Value)
					SetNull(Fields.Seriuous0);
			    else
			    {
					Seriuous0 = (Int64)dr[_internalNameDictionary[Fields.Seriuous0]];
					UnsetNull(Fields.Seriuous0);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Seriuous0);
			}
			if(HasField(_internalNameDictionary[Fields.Seriuous1],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Seriuous1]] == DBNull.Value)
					SetNull(Fields.Seriuous1);
			    else
			    {
					Seriuous1 = (Int64)dr[_internalNameDictionary[Fields.Seriuous1]];
					UnsetNull(Fields.Seriuous1);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Seriuous1);
			}
			if(HasField(_internalNameDictionary[Fields.Seriuous2],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Seriuous2]] == DBNull.Value)
					SetNull(Fields.Seriuous2);
			    else
			    {
					Seriuous2 = (Int64)dr[_internalNameDictionary[Fields.Seriuous2]];
					UnsetNull(Fields.Seriuous2);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Seriuous2);
			}
			if(HasField(_internalNameDictionary[Fields.Seriuous3],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Seriuous3]] == DBNull.Value)
					SetNull(Fields.Seriuous3);
			    else
			    {
					Seriuous3 = (Int64)dr[_internalNameDictionary[Fields.Seriuous3]];
					UnsetNull(Fields.Seriuous3);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Seriuous3);
			}
			if(HasField(_internalNameDictionary[Fields.Seriuous4],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Seriuous4]] == DBNull.Value)
					SetNull(Fields.Seriuous4);
			    else
			    {
					Seriuous4 = (Int64)dr[_internalNameDictionary[Fields.Seriuous4]];
					UnsetNull(Fields.Seriuous4);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Seriuous4);
			}
			if(HasField(_internalNameDictionary[Fields.Know0],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Know0]] == DBNull.Value)
					SetNull(Fields.Know0);
			    else
			    {
					Know0 = (Int64)dr[_internalNameDictionary[Fields.Know0]];
					UnsetNull(Fields.Know0);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Know0);
			}
			if(HasField(_internalNameDictionary[Fields.Know1],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Know1]] == DBNull.Value)
					SetNull(Fields.Know1);
			    else
			    {
					Know1 = (Int64)dr[_internalNameDictionary[Fields.Know1]];
					UnsetNull(Fields.Know1);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Know1);
			}
			if(HasField(_internalNameDictionary[Fields.Know2],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Know2]] == DBNull.Value)
					SetNull(Fields.Know2);
			    else
			    {
					Know2 = (Int64)dr[_internalNameDictionary[Fields.Know2]];
					UnsetNull(Fields.Know2);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Know2);
			}
			if(HasField(_internalNameDictionary[Fields.Know3],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Know3]] == DBNull.Value)
					SetNull(Fields.Know3);
			    else
			    {
					Know3 = (Int64)dr[_internalNameDictionary[Fields.Know3]];
					UnsetNull(Fields.Know3);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Know3);
			}
			if(HasField(_internalNameDictionary[Fields.Know4],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Know4]] == DBNull.Value)
					SetNull(Fields.Know4);
			    else
			    {
					Know4 = (Int64)dr[_internalNameDictionary[Fields.Know4]];
					UnsetNull(Fields.Know4);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Know4);
			}
			if(HasField(_internalNameDictionary[Fields.Age0],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Age0]] == DBNull.Value)
					SetNull(Fields.Age0);
			    else
			    {
					Age0 = (Int64)dr[_internalNameDictionary[Fields.Age0]];
					UnsetNull(Fields.Age0);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Age0);
			}
			if(HasField(_internalNameDictionary[Fields.Age1],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Age1]] == DBNull.Value)
					SetNull(Fields.Age1);
			    else
			    {
					Age1 = (Int64)dr[_internalNameDictionary[Fields.Age1]];
					UnsetNull(Fields.Age1);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Age1);
			}
			if(HasField(_internalNameDictionary[Fields.Age2],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Age2]] == DBNull.Value)
					SetNull(Fields.Age2);
			    else
			    {
					Age2 = (Int64)dr[_internalNameDictionary[Fields.Age2]];
					UnsetNull(Fields.Age2);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Age2);
			}
			if(HasField(_internalNameDictionary[Fields.Age3],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Age3]] == DBNull.Value)
					SetNull(Fields.Age3);
			    else
			    {
					Age3 = (Int64)dr[_internalNameDictionary[Fields.Age3]];
					UnsetNull(Fields.Age3);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Age3);
			}
			if(HasField(_internalNameDictionary[Fields.Age4],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Age4]] == DBNull.Value)
					SetNull(Fields.Age4);
			    else
			    {
					Age4 = (Int64)dr[_internalNameDictionary[Fields.Age4]];
					UnsetNull(Fields.Age4);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Age4);
			}
			if(HasField(_internalNameDictionary[Fields.Sex0],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Sex0]] == DBNull.Value)
					SetNull(Fields.Sex0);
			    else
			    {
					Sex0 = (Int64)dr[_internalNameDictionary[Fields.Sex0]];
					UnsetNull(Fields.Sex0);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex0);
			}
			if(HasField(_internalNameDictionary[Fields.Sex1],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Sex1]] == DBNull.Value)
					SetNull(Fields.Sex1);
			    else
			    {
					Sex1 = (Int64)dr[_internalNameDictionary[Fields.Sex1]];
					UnsetNull(Fields.Sex1);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex1);
			}
			if(HasField(_internalNameDictionary[Fields.Sex2],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Sex2]] == DBNull.Value)
					SetNull(Fields.Sex2);
			    else
			    {
					Sex2 = (Int64)dr[_internalNameDictionary[Fields.Sex2]];
					UnsetNull(Fields.Sex2);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex2);
			}
			if(HasField(_internalNameDictionary[Fields.Sex3],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Sex3]] == DBNull.Value)
					SetNull(Fields.Sex3);
			    else
			    {
					Sex3 = (Int64)dr[_internalNameDictionary[Fields.Sex3]];
					UnsetNull(Fields.Sex3);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex3);
			}
			if(HasField(_internalNameDictionary[Fields.Sex4],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Sex4]] == DBNull.Value)
					SetNull(Fields.Sex4);
			    else
			    {
					Sex4 = (Int64)dr[_internalNameDictionary[Fields.Sex4]];
					UnsetNull(Fields.Sex4);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Sex4);
			}
			if(HasField(_internalNameDictionary[Fields.Id_youtuber],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Id_youtuber]] == DBNull.Value)
					SetNull(Fields.Id_youtuber);
			    else
			    {
					Id_youtuber = (Int64)dr[_internalNameDictionary[Fields.Id_youtuber]];
					UnsetNull(Fields.Id_youtuber);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_youtuber);
			}
			if(HasField(_internalNameDictionary[Fields.Last_video_views],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Last_video_views]] == DBNull.Value)
					SetNull(Fields.Last_video_views);
			    else
			    {
					Last_video_views = (Int64)dr[_internalNameDictionary[Fields.Last_video_views]];
					UnsetNull(Fields.Last_video_views);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_video_views);
			}
			if(HasField(_internalNameDictionary[Fields.Last_video_date],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Last_video_date]] == DBNull.Value)
					SetNull(Fields.Last_video_date);
			    else
			    {
					// Converted the same way as Status, so a REAL value from the row becomes a
					// float.
					Last_video_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Last_video_date]]);
					UnsetNull(Fields.Last_video_date);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_video_date);
			}
			if(HasField(_internalNameDictionary[Fields.Creation_date],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Creation_date]] == DBNull.Value)
					SetNull(Fields.Creation_date);
			    else
			    {
					Creation_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Creation_date]]);
					UnsetNull(Fields.Creation_date);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Creation_date);
			}
			if(HasField(_internalNameDictionary[Fields.Num_videos],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Num_videos]] == DBNull.Value)
					SetNull(Fields.Num_videos);
			    else
			    {
					Num_videos = (Int64)dr[_internalNameDictionary[Fields.Num_videos]];
					UnsetNull(Fields.Num_videos);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Num_videos);
			}
			if(HasField(_internalNameDictionary[Fields.Video_needed],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Video_needed]] == DBNull.Value)
					SetNull(Fields.Video_needed);
			    else
			    {
					Video_needed = Convert.ToSingle(dr[_internalNameDictionary[Fields.Video_needed]]);
					UnsetNull(Fields.Video_needed);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Video_needed);
			}
			if(HasField(_internalNameDictionary[Fields.Record_creativity],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Record_creativity]] == DBNull.Value)
					SetNull(Fields.Record_creativity);
			    else
			    {
					Record_creativity = (Int64)dr[_internalNameDictionary[Fields.Record_creativity]];
					UnsetNull(Fields.Record_creativity);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Record_creativity);
			}
			if(HasField(_internalNameDictionary[Fields.Record_recording],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Record_recording]] == DBNull.Value)
					SetNull(Fields.Record_recording);
			    else
			    {
					Record_recording = (Int64)dr[_internalNameDictionary[Fields.Record_recording]];
					UnsetNull(Fields.Record_recording);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Record_recording);
			}
			if(HasField(_internalNameDictionary[Fields.Record_edition],dr))
			{
			    if (dr[_internalNameDictionary[Fields.Record_edition]] == DBNull.Value)
					SetNull(Fields.Record_edition);
			    else
			    {
					Record_edition = (Int64)dr[_internalNameDictionary[Fields.Record_edition]];
					UnsetNull(Fields.Record_edition);
			    }
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Record_edition);
			}
			#endregion//end standard
			// Runs after every field is assigned, so the snapshot holds the DataRow's values.
			// Under Ignore no snapshot is kept.
			if(_concurrency != DAO.Channel.ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);

		}

		/// <summary>
		/// Scans the reader's columns for an exact match, since string == compares ordinally. Get
		/// calls it once per column, so one full load makes 36 scans over the result's columns.
		/// </summary>
		protected bool HasField( string fieldName, SqliteDataReader reader ) {
		  for (int i=0; i < reader.FieldCount; i++){
			if (reader.GetName(i) == fieldName)
			  return true;
		    }
		    return false;
		}
		/// <summary>
		/// Looks up the column through the DataRow's table schema, so a row whose table lacks a
		/// column makes Fill treat that field as absent.
		/// </summary>
		protected bool HasField( string fieldName, DataRow row ) {
		  return row.Table.Columns.Contains( fieldName);
		}
		
		/// <summary>
		/// Builds the SELECT list from the requested fields, always led by id because the loop
		/// reads id without checking for it. For example, [Name, Views] gives
		/// "[id],[name],[views],", and TrimEnd strips the final comma. A null or empty list gives
		/// "*".
		/// </summary>
		protected void Get(Int64 id, List<Fields> fields) {
			string sqlFields = "[id],";
			
			if(fields == null || fields.Count == 0)
				sqlFields = "*";
			else
			{
				foreach(Fields f in fields)
					sqlFields += "[" + _internalNameDictionary[f] + "],";
				
				sqlFields = sqlFields.TrimEnd(',');
			}
			
			// The id is an Int64, so its decimal text goes straight into the WHERE clause.
			// Example: id 42 gives "... WHERE id=42".
			string strSql = "SELECT " + sqlFields + " FROM [channel] WHERE id=" + id;	
			
			// The connection comes from DAO.SingletonConnection and is not disposed here. Only the
			// command and the reader are.
			SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand com = new SqliteCommand()) {
				com.CommandType = CommandType.Text;
				com.CommandText = strSql;
				com.Connection = cnn;
	
				try {
					using (SqliteDataReader dr = com.ExecuteReader())
					{
				        // This throw sits inside the try, so the catch below wraps it. Callers see
				        // an Exception whose InnerException is the RowNotFoundException.
				        if(!dr.HasRows)
				            throw new DAO.RowNotFoundException("channel: Could not find row with id of " + id);
				        
						// id is matched exactly, so the loop is expected to run once. A second row
						// would overwrite every field with its own values.
						while (dr.Read()){
							#region Standard
							//  If the column allows nulls, this code will allow the object to 
							//	add support for checking for null values in the result set.
							Id = (Int64)dr[LayerGenPrimaryKey];
							// Needed because the Id setter leaves the null flag alone.
							UnsetNull(Fields.Id);
							// When only some fields were selected, HasField is false for the
							// others and the || skips GetOrdinal, which would throw for a missing
							// column. Those fields are flagged null.
							if(!HasField("name",dr) || dr.IsDBNull(dr.GetOrdinal("name")))
								SetNull(Fields.Name);
							else
							{
								// A plain cast of the reader value, so the column must come back
								// as a string.
								Name = (System.String)dr["name"];
								UnsetNull(Fields.Name);
							}
							if(!HasField("type",dr) || dr.IsDBNull(dr.GetOrdinal("type")))
								SetNull(Fields.Type);
							else
							{
								Type = (Int64)dr["type"];
								UnsetNull(Fields.Type);
							}
							if(!HasField("views",dr) || dr.IsDBNull(dr.GetOrdinal("views")))
								SetNull(Fields.Views);
							else
							{
								Views = (Int64)dr["views"];
								UnsetNull(Fields.Views);
							}
							if(!HasField("subscribers",dr) || dr.IsDBNull(dr.GetOrdinal("subscribers")))
								SetNull(Fields.Subscribers);
							else
							{
								Subscribers = (Int64)dr["subscribers"];
								UnsetNull(Fields.Subscribers);
							}
							if(!HasField("status",dr) || dr.IsDBNull(dr.GetOrdinal("status")))
								SetNull(Fields.Status);
							else
							{
								// Here the float goes through Convert.ToSingle, as in Fill, so a
								// boxed double from the reader is accepted as well as a boxed
								// float.
								Status = Convert.ToSingle(dr["status"]);
								UnsetNull(Fields.Status);
							}
							if(!HasField("id_savegame",dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame")))
								SetNull(Fields.Id_savegame);
							else
							{
								Id_savegame = (Int64)dr["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							if(!HasField("language",dr) || dr.IsDBNull(dr.GetOrdinal("language")))
								SetNull(Fields.Language);
							else
							{
								Language = (Int64)dr["language"];
								UnsetNull(Fields.Language);
							}
							if(!HasField("seriuous0",dr) || dr.IsDBNull(dr.GetOrdinal("seriuous0")))
								SetNull(Fields.Seriuous0);
							else
							{
								Seriuous0 = (Int64)dr["seriuous0"];
								UnsetNull(Fields.Seriuous0);
							}
							if(!HasField("seriuous1",dr) || dr.IsDBNull(dr.GetOrdinal("seriuous1")))
								SetNull(Fields.Seriuous1);
							else
							{
								Seriuous1 = (Int64)dr["seriuous1"];
								UnsetNull(Fields.Seriuous1);
							}
							if(!HasField("seriuous2",dr) || dr.IsDBNull(dr.GetOrdinal("seriuous2")))
								SetNull(Fields.Seriuous2);
							else
							{
								Seriuous2 = (Int64)dr["seriuous2"];
								UnsetNull(Fields.Seriuous2);
							}
							if(!HasField("seriuous3",dr) || dr.IsDBNull(dr.GetOrdinal("seriuous3")))
								SetNull(Fields.Seriuous3);
							else
							{
								Seriuous3 = (Int64)dr["seriuous3"];
								UnsetNull(Fields.Seriuous3);
							}
							if(!HasField("seriuous4",dr) || dr.IsDBNull(dr.GetOrdinal("seriuous4")))
								SetNull(Fields.Seriuous4);
							else
							{
								Seriuous4 = (Int64)dr["seriuous4"];
								UnsetNull(Fields.Seriuous4);
							}
							if(!HasField("know0",dr) || dr.IsDBNull(dr.GetOrdinal("know0")))
								SetNull(Fields.Know0);
							else
							{
								Know0 = (Int64)dr["know0"];
								UnsetNull(Fields.Know0);
							}
							if(!HasField("know1",dr) || dr.IsDBNull(dr.GetOrdinal("know1")))
								SetNull(Fields.Know1);
							else
							{
								Know1 = (Int64)dr["know1"];
								UnsetNull(Fields.Know1);
							}
							if(!HasField("know2",dr) || dr.IsDBNull(dr.GetOrdinal("know2")))
								SetNull(Fields.Know2);
							else
							{
								Know2 = (Int64)dr["know2"];
								UnsetNull(Fields.Know2);
							}
							if(!HasField("know3",dr) || dr.IsDBNull(dr.GetOrdinal("know3")))
								SetNull(Fields.Know3);
							else
							{
								Know3 = (Int64)dr["know3"];
								UnsetNull(Fields.Know3);
							}
							if(!HasField("know4",dr) || dr.IsDBNull(dr.GetOrdinal("know4")))
								SetNull(Fields.Know4);
							else
							{
								Know4 = (Int64)dr["know4"];
								UnsetNull(Fields.Know4);
							}
							if(!HasField("age0",dr) || dr.IsDBNull(dr.GetOrdinal("age0")))
								SetNull(Fields.Age0);
							else
							{
								Age0 = (Int64)dr["age0"];
								UnsetNull(Fields.Age0);
							}
							if(!HasField("age1",dr) || dr.IsDBNull(dr.GetOrdinal("age1")))
								SetNull(Fields.Age1);
							else
							{
								Age1 = (Int64)dr["age1"];
								UnsetNull(Fields.Age1);
							}
							if(!HasField("age2",dr) || dr.IsDBNull(dr.GetOrdinal("age2")))
								SetNull(Fields.Age2);
							else
							{
								Age2 = (Int64)dr["age2"];
								UnsetNull(Fields.Age2);
							}
							if(!HasField("age3",dr) || dr.IsDBNull(dr.GetOrdinal("age3")))
								SetNull(Fields.Age3);
							else
							{
								Age3 = (Int64)dr["age3"];
								UnsetNull(Fields.Age3);
							}
							if(!HasField("age4",dr) || dr.IsDBNull(dr.GetOrdinal("age4")))
								SetNull(Fields.Age4);
							else
							{
								Age4 = (Int64)dr["age4"];
								UnsetNull(Fields.Age4);
							}
							if(!HasField("sex0",dr) || dr.IsDBNull(dr.GetOrdinal("sex0")))
								SetNull(Fields.Sex0);
							else
							{
								Sex0 = (Int64)dr["sex0"];
								UnsetNull(Fields.Sex0);
							}
							if(!HasField("sex1",dr) || dr.IsDBNull(dr.GetOrdinal("sex1")))
								SetNull(Fields.Sex1);
							else
							{
								Sex1 = (Int64)dr["sex1"];
								UnsetNull(Fields.Sex1);
							}
							if(!HasField("sex2",dr) || dr.IsDBNull(dr.GetOrdinal("sex2")))
								SetNull(Fields.Sex2);
							else
							{
								Sex2 = (Int64)dr["sex2"];
								UnsetNull(Fields.Sex2);
							}
							if(!HasField("sex3",dr) || dr.IsDBNull(dr.GetOrdinal("sex3")))
								SetNull(Fields.Sex3);
							else
							{
								Sex3 = (Int64)dr["sex3"];
								UnsetNull(Fields.Sex3);
							}
							if(!HasField("sex4",dr) || dr.IsDBNull(dr.GetOrdinal("sex4")))
								SetNull(Fields.Sex4);
							else
							{
								Sex4 = (Int64)dr["sex4"];
								UnsetNull(Fields.Sex4);
							}
							if(!HasField("id_youtuber",dr) || dr.IsDBNull(dr.GetOrdinal("id_youtuber")))
								SetNull(Fields.Id_youtuber);
							else
							{
								Id_youtuber = (Int64)dr["id_youtuber"];
								UnsetNull(Fields.Id_youtuber);
							}
							if(!HasField("last_video_views",dr) || dr.IsDBNull(dr.GetOrdinal("last_video_views")))
								SetNull(Fields.Last_video_views);
							else
							{
								Last_video_views = (Int64)dr["last_video_views"];
								UnsetNull(Fields.Last_video_views);
							}
							if(!HasField("last_video_date",dr) || dr.IsDBNull(dr.GetOrdinal("last_video_date")))
								SetNull(Fields.Last_video_date);
							else
							{
								Last_video_date = Convert.ToSingle(dr["last_video_date"]);
								UnsetNull(Fields.Last_video_date);
							}
							if(!HasField("creation_date",dr) || dr.IsDBNull(dr.GetOrdinal("creation_date")))
								SetNull(Fields.Creation_date);
							else
							{
								Creation_date = Convert.ToSingle(dr["creation_date"]);
								UnsetNull(Fields.Creation_date);
							}
							if(!HasField("num_videos",dr) || dr.IsDBNull(dr.GetOrdinal("num_videos")))
								SetNull(Fields.Num_videos);
							else
							{
								Num_videos = (Int64)dr["num_videos"];
								UnsetNull(Fields.Num_videos);
							}
							if(!HasField("video_needed",dr) || dr.IsDBNull(dr.GetOrdinal("video_needed")))
								SetNull(Fields.Video_needed);
							else
							{
								Video_needed = Convert.ToSingle(dr["video_needed"]);
								UnsetNull(Fields.Video_needed);
							}
							if(!HasField("record_creativity",dr) || dr.IsDBNull(dr.GetOrdinal("record_creativity")))
								SetNull(Fields.Record_creativity);
							else
							{
								Record_creativity = (Int64)dr["record_creativity"];
								UnsetNull(Fields.Record_creativity);
							}
							if(!HasField("record_recording",dr) || dr.IsDBNull(dr.GetOrdinal("record_recording")))
								SetNull(Fields.Record_recording);
							else
							{
								Record_recording = (Int64)dr["record_recording"];
								UnsetNull(Fields.Record_recording);
							}
							if(!HasField("record_edition",dr) || dr.IsDBNull(dr.GetOrdinal("record_edition")))
								SetNull(Fields.Record_edition);
							else
							{
								Record_edition = (Int64)dr["record_edition"];
								UnsetNull(Fields.Record_edition);
							}
							#endregion //end standard
						}
						// The setters above marked the object dirty. A just-loaded object counts
						// as unchanged.
						_isDirty = false;
						// Taken from this object after loading. With a partial load, the columns
						// not selected keep their default values in the snapshot.
						if(_concurrency != DAO.Channel.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}

				}
				catch(Exception exc) {
					// Wraps every failure, including RowNotFoundException and cast errors, with
					// the SQL text in the message.
					throw new Exception("SQL: " + com.CommandText, exc);
				}							
			}//end using
		}
		
		/// <summary>
		/// Loads all columns by passing a null field list.
		/// </summary>
		private void Get (Int64 id) {
			Get(id, null);
		}

		/// <summary>
		/// Unlike SetNull, this does not mark the object dirty. The setters that call it mark dirty
		/// themselves.
		/// </summary>
		private void UnsetNull(Fields field) {
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Setting the null flag marks the object dirty, so Save writes NULL for that column.
		/// </summary>
		public void SetNull(Fields field) { 
			_isDirty = true; 
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// A new object returns true for every field until a value is loaded or assigned.
		/// </summary>
		public bool IsNull(Fields field) { 
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Flags the 36 non-key fields as null again but keeps their values in memory, and
		/// Fields.Id keeps its flag. If a setter later makes the object dirty, Save writes NULL for
		/// every field not reassigned.
		/// </summary>
		private void ResetToDefault() {
			_nullDictionary[Fields.Name] = true; // string
			_nullDictionary[Fields.Type] = true; // long
			_nullDictionary[Fields.Views] = true; // long
			_nullDictionary[Fields.Subscribers] = true; // long
			_nullDictionary[Fields.Status] = true; // float
			_nullDictionary[Fields.Id_savegame] = true; // long
			_nullDictionary[Fields.Language] = true; // long
			_nullDictionary[Fields.Seriuous0] = true; // long
			_nullDictionary[Fields.Seriuous1] = true; // long
			_nullDictionary[Fields.Seriuous2] = true; // long
			_nullDictionary[Fields.Seriuous3] = true; // long
			_nullDictionary[Fields.Seriuous4] = true; // long
			_nullDictionary[Fields.Know0] = true; // long
			_nullDictionary[Fields.Know1] = true; // long
			_nullDictionary[Fields.Know2] = true; // long
			_nullDictionary[Fields.Know3] = true; // long
			_nullDictionary[Fields.Know4] = true; // long
			_nullDictionary[Fields.Age0] = true; // long
			_nullDictionary[Fields.Age1] = true; // long
			_nullDictionary[Fields.Age2] = true; // long
			_nullDictionary[Fields.Age3] = true; // long
			_nullDictionary[Fields.Age4] = true; // long
			_nullDictionary[Fields.Sex0] = true; // long
			_nullDictionary[Fields.Sex1] = true; // long
			_nullDictionary[Fields.Sex2] = true; // long
			_nullDictionary[Fields.Sex3] = true; // long
			_nullDictionary[Fields.Sex4] = true; // long
			_nullDictionary[Fields.Id_youtuber] = true; // long
			_nullDictionary[Fields.Last_video_views] = true; // long
			_nullDictionary[Fields.Last_video_date] = true; // float
			_nullDictionary[Fields.Creation_date] = true; // float
			_nullDictionary[Fields.Num_videos] = true; // long
			_nullDictionary[Fields.Video_needed] = true; // float
			_nullDictionary[Fields.Record_creativity] = true; // long
			_nullDictionary[Fields.Record_recording] = true; // long
			_nullDictionary[Fields.Record_edition] = true; // long
			// _id is not changed here, so the next UPDATE would still target the same id.
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes by _id without checking how many rows were affected, and without the concurrency
		/// check that UPDATE uses. If no row matches, the object is still reset.
		/// </summary>
		public void Delete() {

			
			// _id is an Int64, so its digits go straight into the statement. Example: id 7 gives
			// "DELETE FROM [channel] WHERE [id]=7".
			string strDelete = "DELETE FROM [channel] WHERE [id]=" + _id;

			
			SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand com = new SqliteCommand()) {
				com.Connection = cnn;
				com.CommandType = CommandType.Text;
				com.CommandText = strDelete;

				try {
					com.ExecuteNonQuery();
				}
				catch (Exception exc) {
					throw new Exception("SQL: " + com.CommandText, exc);
				}	
						
			}
			
			// The reset runs only after ExecuteNonQuery succeeded. A failed delete leaves the
			// object's state unchanged.
			ResetToDefault();
			_isDirty = false;
			// From now on the object behaves as new, so a Save after setting a property inserts a
			// row with a new id.
			_isUpdate = false;

		}
		
		/// <summary>
		/// Unforced save, so a read-only object throws.
		/// </summary>
		public void Save() { Save(false); }
		
		/// <summary>
		/// Order of checks: nothing is done when the object is not dirty, a read-only object throws
		/// unless forced, and then _isUpdate chooses between INSERT and UPDATE.
		/// </summary>
		public void Save(bool forceSave) {
			if(!_isDirty)
				return;
			
			// A record loaded with only some columns, or filled from a row that lacked columns,
			// would write NULL over the columns it never read. So it is refused unless
			// forceSave is passed.
			if (_isReadOnly && !forceSave)
			   throw new DAO.ReadOnlyException("channel is in a read-only state because only partial fields have been loaded!");
			
			// INSERT path for an object that was never loaded or was deleted. The id column is
			// left out, so SQLite assigns it.
			if(!_isUpdate) {
				
				SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand com = new SqliteCommand()) {
					
					try {						
						com.Connection = cnn;
						com.CommandType = CommandType.Text;
						// The INSERT and SELECT last_insert_rowid() run as one command, so
						// ExecuteScalar returns the new key. Each @valN must match the Nth column
						// in the list, so adding a column means renumbering every later parameter
						// here and in the UPDATE.
						com.CommandText = "INSERT INTO [channel] ([age0],[age1],[age2],[age3],[age4],[creation_date],[id_savegame],[id_youtuber],[know0],[know1],[know2],[know3],[know4],[language],[last_video_date],[last_video_views],[name],[num_videos],[record_creativity],[record_edition],[record_recording],[seriuous0],[seriuous1],[seriuous2],[seriuous3],[seriuous4],[sex0],[sex1],[sex2],[sex3],[sex4],[status],[subscribers],[type],[video_needed],[views]) " +
						                                                    "VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36); SELECT last_insert_rowid();";
						// A field flagged as null is written as a database NULL. So after a round
						// trip an unset value reads back as null.
						com.Parameters.Add(IsNull(Fields.Age0) ? new SqliteParameter("@val1",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1",System.Data.DbType.Int64) {Value = _age0});
						// Every parameter is typed explicitly, so DBNull.Value and real values are
						// sent under the same DbType.
						com.Parameters.Add(IsNull(Fields.Age1) ? new SqliteParameter("@val2",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2",System.Data.DbType.Int64) {Value = _age1});
						com.Parameters.Add(IsNull(Fields.Age2) ? new SqliteParameter("@val3",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3",System.Data.DbType.Int64) {Value = _age2});
						com.Parameters.Add(IsNull(Fields.Age3) ? new SqliteParameter("@val4",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4",System.Data.DbType.Int64) {Value = _age3});
						com.Parameters.Add(IsNull(Fields.Age4) ? new SqliteParameter("@val5",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5",System.Data.DbType.Int64) {Value = _age4});
						// Float columns use DbType.Single, matching Convert.ToSingle on the read
						// side.
						com.Parameters.Add(IsNull(Fields.Creation_date) ? new SqliteParameter("@val6",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val6",System.Data.DbType.Single) {Value = _creation_date});
						com.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val7",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7",System.Data.DbType.Int64) {Value = _id_savegame});
						com.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val8",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8",System.Data.DbType.Int64) {Value = _id_youtuber});
						com.Parameters.Add(IsNull(Fields.Know0) ? new SqliteParameter("@val9",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9",System.Data.DbType.Int64) {Value = _know0});
						com.Parameters.Add(IsNull(Fields.Know1) ? new SqliteParameter("@val10",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10",System.Data.DbType.Int64) {Value = _know1});
						com.Parameters.Add(IsNull(Fields.Know2) ? new SqliteParameter("@val11",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val11",System.Data.DbType.Int64) {Value = _know2});
						com.Parameters.Add(IsNull(Fields.Know3) ? new SqliteParameter("@val12",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12",System.Data.DbType.Int64) {Value = _know3});
						com.Parameters.Add(IsNull(Fields.Know4) ? new SqliteParameter("@val13",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13",System.Data.DbType.Int64) {Value = _know4});
						com.Parameters.Add(IsNull(Fields.Language) ? new SqliteParameter("@val14",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14",System.Data.DbType.Int64) {Value = _language});
						com.Parameters.Add(IsNull(Fields.Last_video_date) ? new SqliteParameter("@val15",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val15",System.Data.DbType.Single) {Value = _last_video_date});
						com.Parameters.Add(IsNull(Fields.Last_video_views) ? new SqliteParameter("@val16",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16",System.Data.DbType.Int64) {Value = _last_video_views});
						// Name is the only column typed as DbType.String. The Name setter flags
						// null itself, so a null Name is sent as DBNull here.
						com.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val17",System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val17",System.Data.DbType.String) {Value = _name});
						com.Parameters.Add(IsNull(Fields.Num_videos) ? new SqliteParameter("@val18",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val18",System.Data.DbType.Int64) {Value = _num_videos});
						com.Parameters.Add(IsNull(Fields.Record_creativity) ? new SqliteParameter("@val19",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val19",System.Data.DbType.Int64) {Value = _record_creativity});
						com.Parameters.Add(IsNull(Fields.Record_edition) ? new SqliteParameter("@val20",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val20",System.Data.DbType.Int64) {Value = _record_edition});
						com.Parameters.Add(IsNull(Fields.Record_recording) ? new SqliteParameter("@val21",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val21",System.Data.DbType.Int64) {Value = _record_recording});
						com.Parameters.Add(IsNull(Fields.Seriuous0) ? new SqliteParameter("@val22",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val22",System.Data.DbType.Int64) {Value = _seriuous0});
						com.Parameters.Add(IsNull(Fields.Seriuous1) ? new SqliteParameter("@val23",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val23",System.Data.DbType.Int64) {Value = _seriuous1});
						com.Parameters.Add(IsNull(Fields.Seriuous2) ? new SqliteParameter("@val24",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val24",System.Data.DbType.Int64) {Value = _seriuous2});
						com.Parameters.Add(IsNull(Fields.Seriuous3) ? new SqliteParameter("@val25",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val25",System.Data.DbType.Int64) {Value = _seriuous3});
						com.Parameters.Add(IsNull(Fields.Seriuous4) ? new SqliteParameter("@val26",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val26",System.Data.DbType.Int64) {Value = _seriuous4});
						com.Parameters.Add(IsNull(Fields.Sex0) ? new SqliteParameter("@val27",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val27",System.Data.DbType.Int64) {Value = _sex0});
						com.Parameters.Add(IsNull(Fields.Sex1) ? new SqliteParameter("@val28",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val28",System.Data.DbType.Int64) {Value = _sex1});
						com.Parameters.Add(IsNull(Fields.Sex2) ? new SqliteParameter("@val29",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val29",System.Data.DbType.Int64) {Value = _sex2});
						com.Parameters.Add(IsNull(Fields.Sex3) ? new SqliteParameter("@val30",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val30",System.Data.DbType.Int64) {Value = _sex3});
						com.Parameters.Add(IsNull(Fields.Sex4) ? new SqliteParameter("@val31",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val31",System.Data.DbType.Int64) {Value = _sex4});
						com.Parameters.Add(IsNull(Fields.Status) ? new SqliteParameter("@val32",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val32",System.Data.DbType.Single) {Value = _status});
						com.Parameters.Add(IsNull(Fields.Subscribers) ? new SqliteParameter("@val33",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val33",System.Data.DbType.Int64) {Value = _subscribers});
						com.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val34",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val34",System.Data.DbType.Int64) {Value = _type});
						com.Parameters.Add(IsNull(Fields.Video_needed) ? new SqliteParameter("@val35",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val35",System.Data.DbType.Single) {Value = _video_needed});
						com.Parameters.Add(IsNull(Fields.Views) ? new SqliteParameter("@val36",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val36",System.Data.DbType.Int64) {Value = _views});

						// The key that last_insert_rowid returns is cast to Int64. The row has
						// been written even if this cast throws, but the object then still takes
						// the INSERT path.
						object objResult = com.ExecuteScalar();
						_id = (Int64)objResult;
						// Recorded so that the next Save, now an UPDATE, targets the new row.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Channel.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Channel(_id));
					}
					catch(Exception exc) {
						// Errors whose message contains "is full" go to
						// SqliteDatabase.HandleDiskFullException, and all others are rethrown
						// wrapped with the SQL text.
						if(exc.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						else
							throw new Exception("SQL: " + com.CommandText, exc);
					}
				}
			}
			else {
				// UPDATE path. Every column is rewritten, not just the changed ones, so a field
				// still flagged null overwrites its stored value with NULL.
				SqliteConnection cnn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand com = new SqliteCommand()) {
					com.Connection = cnn;
					com.CommandType = CommandType.Text;
					com.CommandText =
						"UPDATE [channel] SET [age0]=@val1,[age1]=@val2,[age2]=@val3,[age3]=@val4,[age4]=@val5,[creation_date]=@val6,[id_savegame]=@val7,[id_youtuber]=@val8,[know0]=@val9,[know1]=@val10,[know2]=@val11,[know3]=@val12,[know4]=@val13,[language]=@val14,[last_video_date]=@val15,[last_video_views]=@val16,[name]=@val17,[num_videos]=@val18,[record_creativity]=@val19,[record_edition]=@val20,[record_recording]=@val21,[seriuous0]=@val22,[seriuous1]=@val23,[seriuous2]=@val24,[seriuous3]=@val25,[seriuous4]=@val26,[sex0]=@val27,[sex1]=@val28,[sex2]=@val29,[sex3]=@val30,[sex4]=@val31,[status]=@val32,[subscribers]=@val33,[type]=@val34,[video_needed]=@val35,[views]=@val36 WHERE id=@val37";
					// Same bindings, in the same order, as the INSERT, with the same @valN
					// numbering.
					com.Parameters.Add(IsNull(Fields.Age0) ? new SqliteParameter("@val1",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1",System.Data.DbType.Int64) {Value = _age0});
					com.Parameters.Add(IsNull(Fields.Age1) ? new SqliteParameter("@val2",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2",System.Data.DbType.Int64) {Value = _age1});
					com.Parameters.Add(IsNull(Fields.Age2) ? new SqliteParameter("@val3",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3",System.Data.DbType.Int64) {Value = _age2});
					com.Parameters.Add(IsNull(Fields.Age3) ? new SqliteParameter("@val4",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4",System.Data.DbType.Int64) {Value = _age3});
					com.Parameters.Add(IsNull(Fields.Age4) ? new SqliteParameter("@val5",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5",System.Data.DbType.Int64) {Value = _age4});
					com.Parameters.Add(IsNull(Fields.Creation_date) ? new SqliteParameter("@val6",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val6",System.Data.DbType.Single) {Value = _creation_date});
					com.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val7",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7",System.Data.DbType.Int64) {Value = _id_savegame});
					com.Parameters.Add(IsNull(Fields.Id_youtuber) ? new SqliteParameter("@val8",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8",System.Data.DbType.Int64) {Value = _id_youtuber});
					com.Parameters.Add(IsNull(Fields.Know0) ? new SqliteParameter("@val9",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9",System.Data.DbType.Int64) {Value = _know0});
					com.Parameters.Add(IsNull(Fields.Know1) ? new SqliteParameter("@val10",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10",System.Data.DbType.Int64) {Value = _know1});
					com.Parameters.Add(IsNull(Fields.Know2) ? new SqliteParameter("@val11",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val11",System.Data.DbType.Int64) {Value = _know2});
					com.Parameters.Add(IsNull(Fields.Know3) ? new SqliteParameter("@val12",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12",System.Data.DbType.Int64) {Value = _know3});
					com.Parameters.Add(IsNull(Fields.Know4) ? new SqliteParameter("@val13",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13",System.Data.DbType.Int64) {Value = _know4});
					com.Parameters.Add(IsNull(Fields.Language) ? new SqliteParameter("@val14",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14",System.Data.DbType.Int64) {Value = _language});
					com.Parameters.Add(IsNull(Fields.Last_video_date) ? new SqliteParameter("@val15",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val15",System.Data.DbType.Single) {Value = _last_video_date});
					com.Parameters.Add(IsNull(Fields.Last_video_views) ? new SqliteParameter("@val16",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val16",System.Data.DbType.Int64) {Value = _last_video_views});
					com.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val17",System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val17",System.Data.DbType.String) {Value = _name});
					com.Parameters.Add(IsNull(Fields.Num_videos) ? new SqliteParameter("@val18",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val18",System.Data.DbType.Int64) {Value = _num_videos});
					com.Parameters.Add(IsNull(Fields.Record_creativity) ? new SqliteParameter("@val19",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val19",System.Data.DbType.Int64) {Value = _record_creativity});
					com.Parameters.Add(IsNull(Fields.Record_edition) ? new SqliteParameter("@val20",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val20",System.Data.DbType.Int64) {Value = _record_edition});
					com.Parameters.Add(IsNull(Fields.Record_recording) ? new SqliteParameter("@val21",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val21",System.Data.DbType.Int64) {Value = _record_recording});
					com.Parameters.Add(IsNull(Fields.Seriuous0) ? new SqliteParameter("@val22",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val22",System.Data.DbType.Int64) {Value = _seriuous0});
					com.Parameters.Add(IsNull(Fields.Seriuous1) ? new SqliteParameter("@val23",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val23",System.Data.DbType.Int64) {Value = _seriuous1});
					com.Parameters.Add(IsNull(Fields.Seriuous2) ? new SqliteParameter("@val24",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val24",System.Data.DbType.Int64) {Value = _seriuous2});
					com.Parameters.Add(IsNull(Fields.Seriuous3) ? new SqliteParameter("@val25",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val25",System.Data.DbType.Int64) {Value = _seriuous3});
					com.Parameters.Add(IsNull(Fields.Seriuous4) ? new SqliteParameter("@val26",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val26",System.Data.DbType.Int64) {Value = _seriuous4});
					com.Parameters.Add(IsNull(Fields.Sex0) ? new SqliteParameter("@val27",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val27",System.Data.DbType.Int64) {Value = _sex0});
					com.Parameters.Add(IsNull(Fields.Sex1) ? new SqliteParameter("@val28",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val28",System.Data.DbType.Int64) {Value = _sex1});
					com.Parameters.Add(IsNull(Fields.Sex2) ? new SqliteParameter("@val29",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val29",System.Data.DbType.Int64) {Value = _sex2});
					com.Parameters.Add(IsNull(Fields.Sex3) ? new SqliteParameter("@val30",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val30",System.Data.DbType.Int64) {Value = _sex3});
					com.Parameters.Add(IsNull(Fields.Sex4) ? new SqliteParameter("@val31",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val31",System.Data.DbType.Int64) {Value = _sex4});
					com.Parameters.Add(IsNull(Fields.Status) ? new SqliteParameter("@val32",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val32",System.Data.DbType.Single) {Value = _status});
					com.Parameters.Add(IsNull(Fields.Subscribers) ? new SqliteParameter("@val33",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val33",System.Data.DbType.Int64) {Value = _subscribers});
					com.Parameters.Add(IsNull(Fields.Type) ? new SqliteParameter("@val34",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val34",System.Data.DbType.Int64) {Value = _type});
					com.Parameters.Add(IsNull(Fields.Video_needed) ? new SqliteParameter("@val35",System.Data.DbType.Single) {Value = DBNull.Value} : new SqliteParameter("@val35",System.Data.DbType.Single) {Value = _video_needed});
					com.Parameters.Add(IsNull(Fields.Views) ? new SqliteParameter("@val36",System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val36",System.Data.DbType.Int64) {Value = _views});
					// Binds the id as last loaded or saved, not _id, for the WHERE clause.
					com.Parameters.AddWithValue("@val37", _oldPrimaryKeyValue);
					
	            	// Runs before the try, so OutOfSyncException reaches the caller unwrapped and
	            	// nothing is written. IsDataEqual costs one extra SELECT of the row.
	            	if(_concurrency != DAO.Channel.ConcurrencyOptions.Ignore && !IsDataEqual())
		               throw new DAO.OutOfSyncException("channel: Row is out of sync with database! Changes not written to database!");
					
					try {
						com.ExecuteNonQuery();
						// Runs only after ExecuteNonQuery returned without error. If the update
						// fails, the object stays dirty with its old key.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != DAO.Channel.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Channel(_id));
					}
					catch(Exception exc) {
						// Same error handling as the INSERT path.
						if(exc.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						else
							throw new Exception("SQL: " + com.CommandText, exc);
					}
				}
			}
		}
		#endregion
		#region Generated Static Getter Methods
		
		/// <summary>
		/// Loads the whole table into one DataTable. A row from it can be passed to the DataRow
		/// constructors.
		/// </summary>
		internal static DataTable GetAll () {
			return GetBySqlStatement("SELECT * FROM [channel]");
		}
		
		internal static DataTable GetBySqlStatement (string sql, params object[] sqlParams) {
			int paramCounter = 0;
			// Counts only string arguments, so @val numbering skips non-strings. In ("ab", 10,
			// "cd"), {2} becomes @val2.
			int dbParamCounter = 1;
			var parameters = new Dictionary<string, string>();

			foreach (var sqlParam in sqlParams){
				if(sqlParam is String)
				{
					// The quoted form is replaced first. Replacing the bare {n} first would leave
					// '@val1' in quotes, which SQL reads as a literal string.
					sql = sql.Replace("'{" + paramCounter + "}'", "@val" + dbParamCounter);
					sql = sql.Replace("{" + paramCounter + "}", "@val" + dbParamCounter);
					parameters.Add("@val" + dbParamCounter, (string)sqlParam);
					dbParamCounter++;
				}
				else
					sql = sql.Replace("{" + paramCounter + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
				paramCounter ++;
			}

			// A static method has no instance connection string, so it fetches one from Universal.
			var cnn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (var com = new SqliteCommand()) {
				com.Connection = cnn;
				com.CommandType = CommandType.Text;
				com.CommandText = sql;
				foreach (var parameter in parameters)
				{
					com.Parameters.AddWithValue(parameter.Key, parameter.Value);	
				}
				try {
					using (SqliteDataAdapter da = new SqliteDataAdapter()) {
						using (DataSet ds = new DataSet()) {
							da.SelectCommand = com;
	                        da.Fill(ds);
	                        // Returns the first result table, and the method returns null when the
	                        // statement produced none.
	                        if(ds.Tables.Count > 0) 
		                        return ds.Tables[0];
						}						
					}
				}
				catch(Exception exc) {
					throw new Exception("SQL: " + com.CommandText, exc);
				}							
			}
			
			return null;
		}
		
		/// <summary>
		/// Concatenates the byte encodings of all 37 property values in a fixed order. Int64 takes
		/// 8 bytes, float 4, and Name a 4-byte length plus UTF-8 text. With an empty Name the total
		/// is 32×8 + 4×4 + 4 = 276 bytes, and with Name "ab" it is 278. Null flags are not
		/// included, and null Name encodes like "".
		/// </summary>
		private byte[] GetSerializedObject(Channel cls) {
			byte[] val1 = ObjectToByteArray(cls.Id);
			// Mapping null to the empty string keeps a null Name from taking the zero-byte branch
			// in ObjectToByteArray, so both cases produce the same 4-byte prefix.
			byte[] val2 = ObjectToByteArray(cls.Name ?? string.Empty);
			byte[] val3 = ObjectToByteArray(cls.Type);
			byte[] val4 = ObjectToByteArray(cls.Views);
			byte[] val5 = ObjectToByteArray(cls.Subscribers);
			byte[] val6 = ObjectToByteArray(cls.Status);
			byte[] val7 = ObjectToByteArray(cls.Id_savegame);
			byte[] val8 = ObjectToByteArray(cls.Language);
			byte[] val9 = ObjectToByteArray(cls.Seriuous0);
			byte[] val10 = ObjectToByteArray(cls.Seriuous1);
			byte[] val11 = ObjectToByteArray(cls.Seriuous2);
			byte[] val12 = ObjectToByteArray(cls.Seriuous3);
			byte[] val13 = ObjectToByteArray(cls.Seriuous4);
			byte[] val14 = ObjectToByteArray(cls.Know0);
			byte[] val15 = ObjectToByteArray(cls.Know1);
			byte[] val16 = ObjectToByteArray(cls.Know2);
			byte[] val17 = ObjectToByteArray(cls.Know3);
			byte[] val18 = ObjectToByteArray(cls.Know4);
			byte[] val19 = ObjectToByteArray(cls.Age0);
			byte[] val20 = ObjectToByteArray(cls.Age1);
			byte[] val21 = ObjectToByteArray(cls.Age2);
			byte[] val22 = ObjectToByteArray(cls.Age3);
			byte[] val23 = ObjectToByteArray(cls.Age4);
			byte[] val24 = ObjectToByteArray(cls.Sex0);
			byte[] val25 = ObjectToByteArray(cls.Sex1);
			byte[] val26 = ObjectToByteArray(cls.Sex2);
			byte[] val27 = ObjectToByteArray(cls.Sex3);
			byte[] val28 = ObjectToByteArray(cls.Sex4);
			byte[] val29 = ObjectToByteArray(cls.Id_youtuber);
			byte[] val30 = ObjectToByteArray(cls.Last_video_views);
			byte[] val31 = ObjectToByteArray(cls.Last_video_date);
			byte[] val32 = ObjectToByteArray(cls.Creation_date);
			byte[] val33 = ObjectToByteArray(cls.Num_videos);
			byte[] val34 = ObjectToByteArray(cls.Video_needed);
			byte[] val35 = ObjectToByteArray(cls.Record_creativity);
			byte[] val36 = ObjectToByteArray(cls.Record_recording);
			byte[] val37 = ObjectToByteArray(cls.Record_edition);


			// The buffer is sized to the sum of all parts, so each Array.Copy below fits exactly.
			byte[] arr = new byte[val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length+val32.Length+val33.Length+val34.Length+val35.Length+val36.Length+val37.Length];
			// Each copy's offset is the sum of the lengths before it. For example, val2 starts at
			// 8 because val1, an Int64, takes 8 bytes.
			Array.Copy(val1,0,arr,0,val1.Length);
			Array.Copy(val2,0,arr,val1.Length,val2.Length);
			Array.Copy(val3,0,arr,val1.Length+val2.Length,val3.Length);
			Array.Copy(val4,0,arr,val1.Length+val2.Length+val3.Length,val4.Length);
			Array.Copy(val5,0,arr,val1.Length+val2.Length+val3.Length+val4.Length,val5.Length);
			Array.Copy(val6,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length,val6.Length);
			Array.Copy(val7,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length,val7.Length);
			Array.Copy(val8,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length,val8.Length);
			Array.Copy(val9,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length,val9.Length);
			Array.Copy(val10,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length,val10.Length);
			Array.Copy(val11,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length,val11.Length);
			Array.Copy(val12,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length,val12.Length);
			Array.Copy(val13,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length,val13.Length);
			Array.Copy(val14,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length,val14.Length);
			Array.Copy(val15,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length,val15.Length);
			Array.Copy(val16,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length,val16.Length);
			Array.Copy(val17,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length,val17.Length);
			Array.Copy(val18,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length,val18.Length);
			Array.Copy(val19,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length,val19.Length);
			Array.Copy(val20,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length,val20.Length);
			Array.Copy(val21,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length,val21.Length);
			Array.Copy(val22,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length,val22.Length);
			Array.Copy(val23,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length,val23.Length);
			Array.Copy(val24,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length,val24.Length);
			Array.Copy(val25,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length,val25.Length);
			Array.Copy(val26,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length,val26.Length);
			Array.Copy(val27,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length,val27.Length);
			Array.Copy(val28,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length,val28.Length);
			Array.Copy(val29,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length,val29.Length);
			Array.Copy(val30,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length,val30.Length);
			Array.Copy(val31,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length,val31.Length);
			Array.Copy(val32,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length,val32.Length);
			Array.Copy(val33,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length+val32.Length,val33.Length);
			Array.Copy(val34,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length+val32.Length+val33.Length,val34.Length);
			Array.Copy(val35,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length+val32.Length+val33.Length+val34.Length,val35.Length);
			Array.Copy(val36,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length+val32.Length+val33.Length+val34.Length+val35.Length,val36.Length);
			Array.Copy(val37,0,arr,val1.Length+val2.Length+val3.Length+val4.Length+val5.Length+val6.Length+val7.Length+val8.Length+val9.Length+val10.Length+val11.Length+val12.Length+val13.Length+val14.Length+val15.Length+val16.Length+val17.Length+val18.Length+val19.Length+val20.Length+val21.Length+val22.Length+val23.Length+val24.Length+val25.Length+val26.Length+val27.Length+val28.Length+val29.Length+val30.Length+val31.Length+val32.Length+val33.Length+val34.Length+val35.Length+val36.Length,val37.Length);
			return arr;
		}
		
		/// <summary>
		/// Re-reads the row by Id, encodes it the same way and compares it byte by byte with the
		/// snapshot from the last load or save. In-memory edits are not compared, only changes made
		/// in the database since then. If the row is gone, the constructor's load throws.
		/// </summary>
		protected bool IsDataEqual() {
			DAO.Channel clsComparison= new DAO.Channel(Id);

			// Taken from the last load or save, so this object's unsaved edits cannot cause a
			// mismatch.
			byte[] arrComparison = _concurrencyArray;
			byte[] arrNewRow = GetSerializedObject(clsComparison);

			// Differing lengths can only come from a different Name byte count, since every other
			// part has a fixed size. Example: "ab" against "abc" gives 278 against 279.
			if(arrComparison.Length != arrNewRow.Length)
				return false;
			for(int i = 0; i < arrComparison.Length; i++)
				if(arrComparison[i] != arrNewRow[i])
					return false;
			return true;
		}

		/// <summary>
		/// Encodes one boxed value. null gives zero bytes, Int64 gives 8 bytes and float gives 4,
		/// both in the machine's byte order. Anything else is encoded as UTF-8 of its ToString with
		/// a length prefix. The snapshot and the comparison are both encoded in this process, so
		/// byte order is the same on both sides.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			if(obj == null)
				return new byte[0];
			if(obj is Int64)
				return BitConverter.GetBytes((Int64)obj);
			if(obj is float)
				return BitConverter.GetBytes((float)obj);
			// The prefix is the UTF-8 byte count, not the character count. "é" gives a prefix of 2
			// followed by 2 bytes.
			byte[] text = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
			byte[] arr = new byte[text.Length + 4];
			// The int length takes 4 bytes, so the text starts at offset 4 and the array is
			// text.Length + 4 long.
			Array.Copy(BitConverter.GetBytes(text.Length),0,arr,0,4);
			Array.Copy(text,0,arr,4,text.Length);
			return arr;
		}
		#endregion
	}
	#region Support Classes
	#endregion
}
