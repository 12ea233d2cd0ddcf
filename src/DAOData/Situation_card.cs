/*
 * Maps one row of the SQLite table situation_card to an object with a long key, nine long columns
 * and one string column, and keeps a separate null flag per column, so an unset field is written
 * as NULL rather than as its default value. A row is loaded by key (all columns or a chosen
 * subset) or copied from a DataRow. Property setters mark the object dirty. Save then either
 * inserts a new row or updates the row the object was loaded from, and Delete removes it. The
 * shared flags _isDirty, _isUpdate, _isReadOnly and _oldPrimaryKeyValue decide what Save does, and
 * constructors must set them around the load in a fixed order. When a concurrency option other
 * than Ignore is chosen, a byte snapshot of the loaded values is kept, and an update is refused if
 * a fresh read of the row no longer matches it.
 */
using System;

using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
namespace DAOData{
	/// <summary>
	/// Abstract base; instances come from the concrete DAO.Situation_card, which IsDataEqual and
	/// Save also construct by key to re-read a row from the database.
	/// </summary>
	[Serializable()]
	public abstract class Situation_card{
		
		/// <summary>
		/// Primary key; filled from the id column on load, or from the value returned after an
		/// INSERT.
		/// </summary>
		private long _id;
		private long _video_type;
		private string _title;
		private long _section;
		private long _channel;
		private long _channel_type_filter;
		private long _min_user_level;
		private long _skill_improve;
		private long _skill_value;
		private long _emotion_good;
		private long _emotion_bad;
		/// <summary>
		/// Set by every property setter and by SetNull, and cleared after a load, a save or a
		/// delete; Save does nothing while it is false.
		/// </summary>
		private bool _isDirty = false;
		/// <summary>
		/// Field initializers run before any constructor body, so each constructor can copy this
		/// into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		
		/// <summary>
		/// True when the object stands for a row that already exists; Save issues an UPDATE when it
		/// is set and an INSERT when it is not, and Delete clears it again.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or a
		/// DataRow missing a column; Save then throws unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly = false;
		
		
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken only when _concurrency is not Ignore;
		/// IsDataEqual compares a fresh read against it.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Readonly, so only a constructor can change it from Ignore; it must be assigned before
		/// Get or Fill runs, because those methods take the snapshot only when it is not Ignore.
		/// </summary>
		private readonly DAO.Situation_card.ConcurrencyOptions _concurrency = DAO.Situation_card.ConcurrencyOptions.Ignore;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause; each constructor captures it after loading, so
		/// the update targets the row that was read, and a successful save copies _id into it
		/// again.
		/// </summary>
		private long _oldPrimaryKeyValue;

		protected const string LayerGenTableName = "situation_card";
		protected const string LayerGenTableNameDelimited = "[situation_card]";
		private const string LayerGenFieldNames = "[channel],[channel_type_filter],[emotion_bad],[emotion_good],[min_user_level],[section],[skill_improve],[skill_value],[title],[video_type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		protected const string LayerGenPrimaryKey = "id";
		
		/// <summary>
		/// Every flag starts true, so a new object inserts NULL into any column whose property was
		/// never assigned; the long fields still read as 0 in that case.
		/// </summary>
		private readonly Dictionary<DAO.Situation_card.Fields, bool> _nullDictionary = new Dictionary<DAO.Situation_card.Fields, bool>{			
			{DAO.Situation_card.Fields.Id, true},
			{DAO.Situation_card.Fields.Video_type, true},
			{DAO.Situation_card.Fields.Title, true},
			{DAO.Situation_card.Fields.Section, true},
			{DAO.Situation_card.Fields.Channel, true},
			{DAO.Situation_card.Fields.Channel_type_filter, true},
			{DAO.Situation_card.Fields.Min_user_level, true},
			{DAO.Situation_card.Fields.Skill_improve, true},
			{DAO.Situation_card.Fields.Skill_value, true},
			{DAO.Situation_card.Fields.Emotion_good, true},
			{DAO.Situation_card.Fields.Emotion_bad, true}		};
		
		/// <summary>
		/// Maps each field to its column name; Get builds its SELECT list from it and Fill uses it
		/// to find columns in a DataRow.
		/// </summary>
		private readonly Dictionary<DAO.Situation_card.Fields, string> _internalNameDictionary = new Dictionary<DAO.Situation_card.Fields, string>{
			{DAO.Situation_card.Fields.Id, LayerGenPrimaryKey},
			{DAO.Situation_card.Fields.Video_type, "video_type"},
			{DAO.Situation_card.Fields.Title, "title"},
			{DAO.Situation_card.Fields.Section, "section"},
			{DAO.Situation_card.Fields.Channel, "channel"},
			{DAO.Situation_card.Fields.Channel_type_filter, "channel_type_filter"},
			{DAO.Situation_card.Fields.Min_user_level, "min_user_level"},
			{DAO.Situation_card.Fields.Skill_improve, "skill_improve"},
			{DAO.Situation_card.Fields.Skill_value, "skill_value"},
			{DAO.Situation_card.Fields.Emotion_good, "emotion_good"},
			{DAO.Situation_card.Fields.Emotion_bad, "emotion_bad"}		};

		
		/// <summary>
		/// New, unsaved record: _isUpdate stays false, so the first Save inserts, and
		/// _oldPrimaryKeyValue is 0.
		/// </summary>
		protected Situation_card(){
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;	;
		}
	
		/// <summary>
		/// Loads every column of the row with this key. A missing row raises RowNotFoundException
		/// inside Get, which reaches the caller wrapped in a plain Exception carrying the SQL text.
		/// </summary>
		protected Situation_card(long id){
			_isUpdate = true;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;	;
		}
			
		/// <summary>
		/// A non-empty field list makes the object read-only, while a null or empty list loads all
		/// columns and leaves it writable; _isUpdate is set before Get so a later Save updates this
		/// row.
		/// </summary>
		protected Situation_card(long id, List<DAO.Situation_card.Fields> fields){
			_isUpdate = true;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;	;
		}
	
		/// <summary>
		/// Fill goes through the property setters, which mark the object dirty, so the flag is
		/// cleared afterwards to leave a freshly copied row clean. A column missing from the table
		/// still makes the object read-only, because Fill sets that flag.
		/// </summary>
		protected Situation_card(DataRow dr){
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;	;
		}
		
		/// <summary>
		/// New record with a concurrency option; no snapshot exists until the first insert, which
		/// re-reads the new row to take one.
		/// </summary>
		protected Situation_card(DAO.Situation_card.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;	;
		}
	
		/// <summary>
		/// _concurrency is assigned before Get so that Get records the snapshot of the loaded row.
		/// </summary>
		protected Situation_card(long id, DAO.Situation_card.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = true;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;	;
		}
			
		/// <summary>
		/// Same as the field-list constructor above, with the concurrency option set first so Get
		/// snapshots the partial load.
		/// </summary>
		protected Situation_card(long id, List<DAO.Situation_card.Fields> fields, DAO.Situation_card.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;	;
		}
	
		/// <summary>
		/// Same as the DataRow constructor, with the option set before Fill so the snapshot is
		/// taken at the end of Fill.
		/// </summary>
		protected Situation_card(DataRow dr, DAO.Situation_card.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;	;
		}
		
				
		/// <summary>
		/// Only subclasses can set the key. The setter marks the object dirty but leaves the Id
		/// null flag alone, so Get and Fill clear that flag themselves.
		/// </summary>
		public virtual long Id{
			get{
				return _id;
			}
			protected set{
	            _id = value;
				_isDirty = true;
			}
		}
				/// <summary>
				/// Each long setter marks the object dirty and clears the field's null flag, so
				/// assigning 0 writes 0 rather than NULL.
				/// </summary>
				public virtual long Video_type{
			get{
				return _video_type;
			}
			set{
				_video_type = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Video_type);
			}
		}
				/// <summary>
				/// Assigning null sets the Title null flag through SetNull, and any other string
				/// clears it; both paths leave the object dirty.
				/// </summary>
				public virtual string Title{
			get{
				return _title;
			}
			set{
				_title = value;
				_isDirty = true;
				if(value == null){
					SetNull(DAO.Situation_card.Fields.Title);
				}
				else{
					UnsetNull(DAO.Situation_card.Fields.Title);
				}
			}
		}
				public virtual long Section{
			get{
				return _section;
			}
			set{
				_section = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Section);
			}
		}
				public virtual long Channel{
			get{
				return _channel;
			}
			set{
				_channel = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Channel);
			}
		}
				public virtual long Channel_type_filter{
			get{
				return _channel_type_filter;
			}
			set{
				_channel_type_filter = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Channel_type_filter);
			}
		}
				public virtual long Min_user_level{
			get{
				return _min_user_level;
			}
			set{
				_min_user_level = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Min_user_level);
			}
		}
				public virtual long Skill_improve{
			get{
				return _skill_improve;
			}
			set{
				_skill_improve = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Skill_improve);
			}
		}
				public virtual long Skill_value{
			get{
				return _skill_value;
			}
			set{
				_skill_value = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Skill_value);
			}
		}
				public virtual long Emotion_good{
			get{
				return _emotion_good;
			}
			set{
				_emotion_good = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Emotion_good);
			}
		}
				public virtual long Emotion_bad{
			get{
				return _emotion_bad;
			}
			set{
				_emotion_bad = value;
				_isDirty = true;
				UnsetNull(DAO.Situation_card.Fields.Emotion_bad);
			}
		}
		
		/// <summary>
		/// For each column in turn: if the table lacks the column, the object becomes read-only and
		/// the field is flagged null; if the cell holds DBNull, the field is flagged null;
		/// otherwise the value is cast and assigned. The casts unbox, so a cell holding a type
		/// other than long (or string for title) throws InvalidCastException. SetNull also marks
		/// the object dirty, so callers other than the constructors see _isDirty set afterwards.
		/// </summary>
		protected void Fill(DataRow dr){
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Id], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Id]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Id);
				}
				else{
					Id = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Id]];
					UnsetNull(DAO.Situation_card.Fields.Id);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Id);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Video_type], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Video_type]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Video_type);
				}
				else{
					Video_type = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Video_type]];
					UnsetNull(DAO.Situation_card.Fields.Video_type);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Video_type);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Title], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Title]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Title);
				}
				else{
					Title = (string)dr[_internalNameDictionary[DAO.Situation_card.Fields.Title]];
					UnsetNull(DAO.Situation_card.Fields.Title);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Title);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Section], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Section]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Section);
				}
				else{
					Section = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Section]];
					UnsetNull(DAO.Situation_card.Fields.Section);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Section);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Channel], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Channel);
				}
				else{
					Channel = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel]];
					UnsetNull(DAO.Situation_card.Fields.Channel);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Channel);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Channel_type_filter], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel_type_filter]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Channel_type_filter);
				}
				else{
					Channel_type_filter = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Channel_type_filter]];
					UnsetNull(DAO.Situation_card.Fields.Channel_type_filter);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Channel_type_filter);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Min_user_level], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Min_user_level]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Min_user_level);
				}
				else{
					Min_user_level = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Min_user_level]];
					UnsetNull(DAO.Situation_card.Fields.Min_user_level);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Min_user_level);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Skill_improve], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_improve]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Skill_improve);
				}
				else{
					Skill_improve = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_improve]];
					UnsetNull(DAO.Situation_card.Fields.Skill_improve);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Skill_improve);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Skill_value], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_value]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Skill_value);
				}
				else{
					Skill_value = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Skill_value]];
					UnsetNull(DAO.Situation_card.Fields.Skill_value);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Skill_value);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Emotion_good], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_good]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Emotion_good);
				}
				else{
					Emotion_good = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_good]];
					UnsetNull(DAO.Situation_card.Fields.Emotion_good);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Emotion_good);
			}
			
			if(HasField(_internalNameDictionary[DAO.Situation_card.Fields.Emotion_bad], dr)){
				if(dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_bad]] == DBNull.Value){
					SetNull(DAO.Situation_card.Fields.Emotion_bad);
				}
				else{
					Emotion_bad = (long)dr[_internalNameDictionary[DAO.Situation_card.Fields.Emotion_bad]];
					UnsetNull(DAO.Situation_card.Fields.Emotion_bad);
				}
			}
			else{
				_isReadOnly = true;
				SetNull(DAO.Situation_card.Fields.Emotion_bad);
			}
			
			// The snapshot is taken after all columns are copied, so it reflects exactly what was
			// read from the row.
			if(_concurrency != DAO.Situation_card.ConcurrencyOptions.Ignore){
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Linear scan over the reader's columns using an ordinal string comparison, so the name
		/// must match the column name exactly.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader){
			for(int i = 0; i < reader.FieldCount; i++)
			    if (reader.GetName(i) == fieldName)
			        return true;

			return false;
		}
		
		/// <summary>
		/// The DataRow variant asks the row's table whether it has the column.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row){
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// Builds the column list for the SELECT. [id] is always included because the loop below
		/// reads it unconditionally. For example, the fields Title and Section with id 5 give
		/// SELECT [id],[title],[section] FROM [situation_card] WHERE id=5.
		/// </summary>
		protected void Get(long id, List<DAO.Situation_card.Fields> fields){
		
			string s = "[id],";
			
			if(fields == null || fields.Count == 0){
				s = "*";
			}
			else{
				foreach(DAO.Situation_card.Fields f in fields){
					s += "[" + _internalNameDictionary[f] + "],";
				}
				
				// Removes the trailing comma the loop leaves after the last column.
				s = s.TrimEnd(new char[]{','});
			}
			
			string sql = "SELECT " + s + " FROM [situation_card] WHERE id=" + id;

			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command is.
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);

			using(SqliteCommand command = new SqliteCommand()){
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				command.Connection = connection;
				try{
					using(SqliteDataReader reader = command.ExecuteReader()){
						// This throw is inside the try, so the catch below wraps it, and callers
						// receive an Exception whose inner exception is RowNotFoundException.
						if(!reader.HasRows){
							throw new DAO.RowNotFoundException("situation_card: Could not find row with id of " + id);
						}

						while(reader.Read()){
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Situation_card.Fields.Id);
							// A column that was not selected is flagged null, just like a column
							// holding NULL, so partial loads leave the unselected fields flagged
							// null.
							if(HasField("video_type", reader) && !reader.IsDBNull(reader.GetOrdinal("video_type"))){
								Video_type = (long)reader["video_type"];
								UnsetNull(DAO.Situation_card.Fields.Video_type);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Video_type);
							}
							if(HasField("title", reader) && !reader.IsDBNull(reader.GetOrdinal("title"))){
								Title = (string)reader["title"];
								UnsetNull(DAO.Situation_card.Fields.Title);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Title);
							}
							if(HasField("section", reader) && !reader.IsDBNull(reader.GetOrdinal("section"))){
								Section = (long)reader["section"];
								UnsetNull(DAO.Situation_card.Fields.Section);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Section);
							}
							if(HasField("channel", reader) && !reader.IsDBNull(reader.GetOrdinal("channel"))){
								Channel = (long)reader["channel"];
								UnsetNull(DAO.Situation_card.Fields.Channel);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Channel);
							}
							if(HasField("channel_type_filter", reader) && !reader.IsDBNull(reader.GetOrdinal("channel_type_filter"))){
								Channel_type_filter = (long)reader["channel_type_filter"];
								UnsetNull(DAO.Situation_card.Fields.Channel_type_filter);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Channel_type_filter);
							}
							if(HasField("min_user_level", reader) && !reader.IsDBNull(reader.GetOrdinal("min_user_level"))){
								Min_user_level = (long)reader["min_user_level"];
								UnsetNull(DAO.Situation_card.Fields.Min_user_level);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Min_user_level);
							}
							if(HasField("skill_improve", reader) && !reader.IsDBNull(reader.GetOrdinal("skill_improve"))){
								Skill_improve = (long)reader["skill_improve"];
								UnsetNull(DAO.Situation_card.Fields.Skill_improve);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Skill_improve);
							}
							if(HasField("skill_value", reader) && !reader.IsDBNull(reader.GetOrdinal("skill_value"))){
								Skill_value = (long)reader["skill_value"];
								UnsetNull(DAO.Situation_card.Fields.Skill_value);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Skill_value);
							}
							if(HasField("emotion_good", reader) && !reader.IsDBNull(reader.GetOrdinal("emotion_good"))){
								Emotion_good = (long)reader["emotion_good"];
								UnsetNull(DAO.Situation_card.Fields.Emotion_good);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Emotion_good);
							}
							if(HasField("emotion_bad", reader) && !reader.IsDBNull(reader.GetOrdinal("emotion_bad"))){
								Emotion_bad = (long)reader["emotion_bad"];
								UnsetNull(DAO.Situation_card.Fields.Emotion_bad);
							}
							else{
								SetNull(DAO.Situation_card.Fields.Emotion_bad);
							}
						}
						// The setters above marked the object dirty; clearing the flag here means
						// a load alone never causes Save to write.
						_isDirty = false;

						if(_concurrency != DAO.Situation_card.ConcurrencyOptions.Ignore){
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception e){
					// Every failure, including a missing row, is rethrown with the SQL text in the
					// message and the original exception as the inner exception.
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
		}
		
		/// <summary>
		/// Loading with a null field list selects *, so all columns are read and the object stays
		/// writable.
		/// </summary>
		private void Get(long id){
			Get(id, null);
		}
		
		/// <summary>
		/// Does not mark the object dirty; only the setters that call it do.
		/// </summary>
		private void UnsetNull(DAO.Situation_card.Fields field){
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Marks the column to be written as NULL on the next Save, but leaves the stored value, so
		/// the property getter still returns the old value.
		/// </summary>
		public void SetNull(DAO.Situation_card.Fields field){
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		public bool IsNull(DAO.Situation_card.Fields field){
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Flags every non-key column null without clearing the stored values or the Id flag, so
		/// after a Delete a re-insert writes NULL for each column that is not assigned again.
		/// </summary>
		private void ResetToDefault(){
			_nullDictionary[DAO.Situation_card.Fields.Video_type] = true;
			_nullDictionary[DAO.Situation_card.Fields.Title] = true;
			_nullDictionary[DAO.Situation_card.Fields.Section] = true;
			_nullDictionary[DAO.Situation_card.Fields.Channel] = true;
			_nullDictionary[DAO.Situation_card.Fields.Channel_type_filter] = true;
			_nullDictionary[DAO.Situation_card.Fields.Min_user_level] = true;
			_nullDictionary[DAO.Situation_card.Fields.Skill_improve] = true;
			_nullDictionary[DAO.Situation_card.Fields.Skill_value] = true;
			_nullDictionary[DAO.Situation_card.Fields.Emotion_good] = true;
			_nullDictionary[DAO.Situation_card.Fields.Emotion_bad] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes by the current _id rather than _oldPrimaryKeyValue. Afterwards the object is
		/// clean and in insert mode, so assigning a property and calling Save inserts a new row
		/// containing only the columns set after the delete.
		/// </summary>
		public void Delete(){
			string sql = "DELETE FROM [situation_card] WHERE [id]=" + _id;
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand command = new SqliteCommand()){
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				try{
					command.ExecuteNonQuery();
				}
				catch(Exception e){
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		public void Save(){
			Save(false);
		}
		
		/// <summary>
		/// The checks run in order: a clean object returns at once, even if it is read-only; a
		/// read-only object throws unless forceSave is true; and _isUpdate picks INSERT or UPDATE.
		/// </summary>
		public void Save(bool forceSave){
			if(!_isDirty){
				return;
			}
			
			if(_isReadOnly && !forceSave) {
				throw new DAO.ReadOnlyException("situation_card is in a read-only state because only partial fields have been loaded!"); 
			}
			
			if(!_isUpdate){
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand command = new SqliteCommand()){
					try{
						command.Connection = connection;
						command.CommandType = CommandType.Text;
						// The INSERT and SELECT last_insert_rowid() run as one command, and the
						// value ExecuteScalar returns is taken as the new row's key.
						command.CommandText = "INSERT INTO [situation_card] ([channel],[channel_type_filter],[emotion_bad],[emotion_good],[min_user_level],[section],[skill_improve],[skill_value],[title],[video_type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
						// Each parameter becomes DBNull when its field's null flag is set, and the
						// field value otherwise; @val1 to @val10 follow the alphabetical column
						// order in the statement text.
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Channel) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _channel});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Channel_type_filter) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _channel_type_filter});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Emotion_bad) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _emotion_bad});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Emotion_good) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _emotion_good});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Min_user_level) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _min_user_level});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Section) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _section});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Skill_improve) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = _skill_improve});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Skill_value) ? new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value = _skill_value});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Title) ? new SqliteParameter("@val9", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.String){Value = _title});
						command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Video_type) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = _video_type});
						object o = command.ExecuteScalar();
						// The new key is stored in both _id and _oldPrimaryKeyValue, and _isUpdate
						// is set, so the next Save updates this row instead of inserting another.
						_id = (long)o;
						_oldPrimaryKeyValue = _id;
					
						_isUpdate = true;
					
						_isDirty = false;
					
						if(_concurrency != DAO.Situation_card.ConcurrencyOptions.Ignore){
							// The snapshot is taken from a fresh read of the new row, so it holds
							// the stored values rather than the in-memory ones.
							_concurrencyArray = GetSerializedObject(new DAO.Situation_card(_id));
						}
					}
					catch(Exception e){
						// An error whose message contains "is full" goes to
						// SqliteDatabase.HandleDiskFullException and is not rethrown. Because the
						// failure happens before the assignments above, the object stays dirty and
						// in insert mode.
						if(e.Message.Contains("is full")) {
							//disk is full handling
							SqliteDatabase.HandleDiskFullException((SqliteException) e);							
						} else {
							throw new Exception("SQL: " + command.CommandText, e);
						}
					}
				}
			}
			else{
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand command = new SqliteCommand()){
					command.Connection = connection;
					command.CommandType = CommandType.Text;
					
					// Every column is written on each update, whatever changed. The WHERE clause
					// uses _oldPrimaryKeyValue, so it targets the row that was originally loaded.
					command.CommandText = "UPDATE [situation_card] SET [channel]=@val1,[channel_type_filter]=@val2,[emotion_bad]=@val3,[emotion_good]=@val4,[min_user_level]=@val5,[section]=@val6,[skill_improve]=@val7,[skill_value]=@val8,[title]=@val9,[video_type]=@val10 WHERE id=@val11";
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Channel) ? new SqliteParameter("@val1", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64){Value = _channel});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Channel_type_filter) ? new SqliteParameter("@val2", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64){Value = _channel_type_filter});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Emotion_bad) ? new SqliteParameter("@val3", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64){Value = _emotion_bad});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Emotion_good) ? new SqliteParameter("@val4", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64){Value = _emotion_good});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Min_user_level) ? new SqliteParameter("@val5", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", DbType.Int64){Value = _min_user_level});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Section) ? new SqliteParameter("@val6", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", DbType.Int64){Value = _section});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Skill_improve) ? new SqliteParameter("@val7", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", DbType.Int64){Value = _skill_improve});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Skill_value) ? new SqliteParameter("@val8", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", DbType.Int64){Value = _skill_value});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Title) ? new SqliteParameter("@val9", DbType.String){Value = DBNull.Value} : new SqliteParameter("@val9", DbType.String){Value = _title});
					command.Parameters.Add(IsNull(DAO.Situation_card.Fields.Video_type) ? new SqliteParameter("@val10", DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", DbType.Int64){Value = _video_type});
					command.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
					// This check runs outside the try, so OutOfSyncException reaches the caller
					// unwrapped. It re-reads the row by Id, so a row that has been deleted makes
					// the re-read throw instead.
					if(_concurrency != DAO.Situation_card.ConcurrencyOptions.Ignore && !IsDataEqual()){
						throw new DAO.OutOfSyncException("situation_card: Row is out of sync with database! Changes not written to database!");
					}

					try{
						command.ExecuteNonQuery();
						// After a successful update the current key becomes the key that future
						// updates match on.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
					
						_isDirty = false;
					
						if(_concurrency != DAO.Situation_card.ConcurrencyOptions.Ignore){
							_concurrencyArray = GetSerializedObject(new DAO.Situation_card(_id));
						}
					}
					catch(Exception e){
						if(e.Message.Contains("is full")) {
							//disk is full handling
							SqliteDatabase.HandleDiskFullException((SqliteException) e);							
						} else {
							throw new Exception("SQL: " + command.CommandText, e);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns every row of the table as a DataTable, or null if the adapter produced no table.
		/// </summary>
		internal static DataTable GetAll(){
			return GetBySqlStatement("SELECT * FROM [situation_card]");
		}
		
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams){
			int count = 0;
			int nextParamVal = 1;
			Dictionary<string, string> sqliteParams = new Dictionary<string, string>(); //using strings because with sqlite, everything is stored as a string anyway
			foreach(object o in sqlParams){
				if(o is string){
					sql = sql.Replace("'{" + count + "}'", "@val" + nextParamVal);
					sql = sql.Replace("{" + count + "}", "@val" + nextParamVal);
					sqliteParams.Add("@val" + nextParamVal, (string)o);
					nextParamVal++;
				}
				else{
					//numeric, don't use single quotes
					sql = sql.Replace("{" + count + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
				}
				count++;
			}

			// Static, so it reads the connection string itself rather than using the instance
			// field.
			SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

			using(SqliteCommand command = new SqliteCommand()){
				command.Connection = connection;
				command.CommandType = CommandType.Text;
				command.CommandText = sql;
				foreach(KeyValuePair<string, string> sqliteParam in sqliteParams){
					command.Parameters.AddWithValue(sqliteParam.Key, sqliteParam.Value);
				}
				try{
					using(SqliteDataAdapter adapter = new SqliteDataAdapter()){
						using(DataSet data = new DataSet()){
							adapter.SelectCommand = command;
							adapter.Fill(data);
							// Only the first result table is returned; when the statement yields
							// none, execution falls through to return null.
							if(data.Tables.Count > 0){
								return data.Tables[0];
							}
						}
					}
				}
				catch(Exception e){
					throw new Exception("SQL: " + command.CommandText, e);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Encodes Id and the ten columns in a fixed order and joins the results. Each long takes 8
		/// bytes, and the title is written as a length-prefixed UTF-8 string, with null treated as
		/// empty. For example, title "ab" gives 1 + 2 = 3 bytes, for 80 + 3 = 83 bytes in all. Null
		/// flags are not encoded, so a NULL column and a 0 give the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Situation_card cls){
			byte[] idBytes = ObjectToByteArray(cls.Id); 
			byte[] video_typeBytes = ObjectToByteArray(cls.Video_type); 
			byte[] titleBytes = ObjectToByteArray(cls.Title ?? string.Empty); 
			byte[] sectionBytes = ObjectToByteArray(cls.Section); 
			byte[] channelBytes = ObjectToByteArray(cls.Channel); 
			byte[] channel_type_filterBytes = ObjectToByteArray(cls.Channel_type_filter); 
			byte[] min_user_levelBytes = ObjectToByteArray(cls.Min_user_level); 
			byte[] skill_improveBytes = ObjectToByteArray(cls.Skill_improve); 
			byte[] skill_valueBytes = ObjectToByteArray(cls.Skill_value); 
			byte[] emotion_goodBytes = ObjectToByteArray(cls.Emotion_good); 
			byte[] emotion_badBytes = ObjectToByteArray(cls.Emotion_bad); 
			// The buffer size is the sum of all parts, and each copy below starts at the sum of
			// the lengths of the parts before it.
			byte[] plainBytesCombined = new byte [idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length + channel_type_filterBytes.Length + min_user_levelBytes.Length + skill_improveBytes.Length + skill_valueBytes.Length + emotion_goodBytes.Length + emotion_badBytes.Length]; 
			System.Array.Copy(idBytes, 0, plainBytesCombined, 0, idBytes.Length); 
			System.Array.Copy(video_typeBytes, 0, plainBytesCombined, idBytes.Length, video_typeBytes.Length); 
			System.Array.Copy(titleBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length, titleBytes.Length); 
			System.Array.Copy(sectionBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length, sectionBytes.Length); 
			System.Array.Copy(channelBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length, channelBytes.Length); 
			System.Array.Copy(channel_type_filterBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length, channel_type_filterBytes.Length); 
			System.Array.Copy(min_user_levelBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length + channel_type_filterBytes.Length, min_user_levelBytes.Length); 
			System.Array.Copy(skill_improveBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length + channel_type_filterBytes.Length + min_user_levelBytes.Length, skill_improveBytes.Length); 
			System.Array.Copy(skill_valueBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length + channel_type_filterBytes.Length + min_user_levelBytes.Length + skill_improveBytes.Length, skill_valueBytes.Length); 
			System.Array.Copy(emotion_goodBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length + channel_type_filterBytes.Length + min_user_levelBytes.Length + skill_improveBytes.Length + skill_valueBytes.Length, emotion_goodBytes.Length); 
			System.Array.Copy(emotion_badBytes, 0, plainBytesCombined, idBytes.Length + video_typeBytes.Length + titleBytes.Length + sectionBytes.Length + channelBytes.Length + channel_type_filterBytes.Length + min_user_levelBytes.Length + skill_improveBytes.Length + skill_valueBytes.Length + emotion_goodBytes.Length, emotion_badBytes.Length); 
			return plainBytesCombined;
		}
		
		/// <summary>
		/// Re-reads the row through a new DAO.Situation_card, encodes it and compares it with the
		/// stored snapshot, first by length and then byte by byte. Any difference returns false,
		/// which makes Save throw OutOfSyncException.
		/// </summary>
		protected bool IsDataEqual(){
			DAO.Situation_card cls = new DAO.Situation_card(Id);
			byte[] existingData = _concurrencyArray;
			byte[] currentData = GetSerializedObject(cls);
			if(existingData.Length != currentData.Length){
				return false;
			}
			for(int i = 0; i < existingData.Length; i++){
				if(existingData[i] != currentData[i]){
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Returns an empty array for null. A long is written as 8 bytes, and any other value as
		/// its ToString text, length-prefixed in UTF-8. ToArray is called after the writer's using
		/// block has flushed and closed the stream, which MemoryStream.ToArray still allows.
		/// </summary>
		private byte[] ObjectToByteArray(object obj){
			if(obj == null){
				return new byte[0];
			}

			using(MemoryStream ms = new MemoryStream()){
				using(BinaryWriter writer = new BinaryWriter(ms, Encoding.UTF8)){
					if(obj is long){
						writer.Write((long)obj);
					}
					else{
						writer.Write(obj.ToString());
					}
				}
				return ms.ToArray();
			}
		}
		
	}
}
