/*
 * Maps one row of the SQLite table music_song_owned onto an object with five long columns, each
 * paired with a null flag kept in _nullDictionary. An instance is filled either by Get, which
 * queries by id and optionally only chosen columns, or by Fill from a DataRow, such as one from
 * the tables returned by the static GetAll and GetBySqlStatement. Property setters mark the object
 * dirty and clear that field's null flag. Save writes nothing unless the object is dirty, and it
 * inserts or updates depending on _isUpdate, which the load paths and Delete switch. When
 * concurrency is not Ignore, a byte snapshot of the values is taken after each load or save and
 * compared against a fresh read before an update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using System.Linq;
using UnityEngine;
using DAO;
namespace DAOData {
	using Fields = DAO.Music_song_owned.Fields;
	using ConcurrencyOptions = DAO.Music_song_owned.ConcurrencyOptions;

	/// <summary>
	/// The class is abstract and every constructor is protected, so instances come from subclasses;
	/// the shown code itself builds DAO.Music_song_owned objects for its concurrency reads.
	/// </summary>
	[System.SerializableAttribute]
	public abstract class Music_song_owned {
		#region Member Variables
		/// <summary>
		/// Backing values for the columns. A value counts only while its flag in _nullDictionary is
		/// false, because Save writes NULL for any flagged field whatever is stored here.
		/// </summary>
		private long _id;
		private long _id_song;
		private long _purchasestate;
		private long _remaining_views;
		private long _id_royalty;
	
		/// <summary>
		/// _isDirty gates Save. Every setter and SetNull set it, and a successful load, insert,
		/// update or Delete clears it.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Field initializers run before constructor bodies, so this value is ready when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
	
		/// <summary>
		/// _isUpdate chooses UPDATE over INSERT in Save. The constructors that load by id or
		/// DataRow set it; Delete and the constructors without an id leave it false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when only some columns were loaded; Save then throws unless forced.
		/// </summary>
		private bool _isReadOnly;
	
		/// <summary>
		/// Raw bytes of the five values, taken only when _concurrency is not Ignore; IsDataEqual
		/// compares a fresh read against it.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency;
	
		//temp store for the primary key when a user updates the primary key
		private long _oldPrimaryKeyValue;
	
		/// <summary>
		/// Per-field null flags. Every Fields value that is used must be a key, since IsNull,
		/// SetNull and UnsetNull index this dictionary directly.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name; used to build SELECT lists and to read
		/// DataRow columns.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
	
		#endregion
	
		#region Protected Constructors
		/// <summary>
		/// Creates an empty record meant for insertion: all fields are flagged null, _isUpdate is
		/// false, and the old key takes the default _id of 0.
		/// </summary>
		protected Music_song_owned() {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
	
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// Loads the full row with this id. Get throws, wrapped, when no row matches, so
		/// construction fails instead of yielding an empty record.
		/// </summary>
		protected Music_song_owned(long id) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// Loads only the listed columns plus id. A non-empty list marks the record read-only, so
		/// Save will not write the unloaded columns as NULL unless forced. A null or empty list
		/// loads every column, the same as the id-only constructor.
		/// </summary>
		protected Music_song_owned(long id, List<Fields> fields) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
	
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// Builds from an existing DataRow. Fill goes through the setters, which mark the object
		/// dirty, so _isDirty is cleared afterwards to treat the row as unchanged.
		/// </summary>
		protected Music_song_owned(DataRow dr) {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
			Fill(dr);
			_isDirty = false;
	
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// An empty insert record with a chosen concurrency mode; the first snapshot is taken after
		/// the first successful insert.
		/// </summary>
		protected Music_song_owned(ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
	
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// _concurrency is assigned before Get, so Get already stores a snapshot when the mode is
		/// not Ignore.
		/// </summary>
		protected Music_song_owned(long id, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
	
		protected Music_song_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
	
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// The concurrency mode is assigned before Fill so that Fill can take the snapshot.
		/// </summary>
		protected Music_song_owned(DataRow dr, ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_song, true);
			_nullDictionary.Add(Fields.Purchasestate, true);
			_nullDictionary.Add(Fields.Remaining_views, true);
			_nullDictionary.Add(Fields.Id_royalty, true);
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Id_song, "id_song");
			_internalNameDictionary.Add(Fields.Purchasestate, "purchasestate");
			_internalNameDictionary.Add(Fields.Remaining_views, "remaining_views");
			_internalNameDictionary.Add(Fields.Id_royalty, "id_royalty");
			Fill(dr);
			_isDirty = false;
	
			_oldPrimaryKeyValue = _id;
		}
		#endregion
	
		#region Identity Database Mapping
		/// <summary>
		/// The setter marks the record dirty but leaves _oldPrimaryKeyValue alone. That field keeps
		/// the key as loaded or last saved, and UPDATE matches on it. Unlike the other setters, it
		/// does not clear the null flag; Fill and Get do that themselves.
		/// </summary>
		public virtual long Id {
			get { return _id; }	
			protected set {
				_id = value;
				_isDirty = true;
			}
		}
	
		/// <summary>
		/// Each public setter also clears the field's null flag, so assigning 0 stores 0, not NULL;
		/// use SetNull to write NULL.
		/// </summary>
		public virtual long Id_song {
			get { return _id_song; }
			set {
				_id_song = value;
				_isDirty = true;
				UnsetNull(Fields.Id_song);
			}
		}
	
		public virtual long Purchasestate {
			get { return _purchasestate; }
			set {
				_purchasestate = value;
				_isDirty = true;
				UnsetNull(Fields.Purchasestate);
			}
		}
	
		public virtual long Remaining_views {
			get { return _remaining_views; }
			set {
				_remaining_views = value;
				_isDirty = true;
				UnsetNull(Fields.Remaining_views);
			}
		}
	
		public virtual long Id_royalty {
			get { return _id_royalty; }
			set {
				_id_royalty = value;
				_isDirty = true;
				UnsetNull(Fields.Id_royalty);
			}
		}
	
		#endregion
	
		#region Table Specific Constants
		protected const string LayerGenTableName = "music_song_owned";
		protected const string LayerGenTableNameDelimited = "[music_song_owned]";
		private const string LayerGenFieldNames = "[id_royalty],[id_song],[purchasestate],[remaining_views]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		protected const string LayerGenPrimaryKey = "id";
		#endregion
	
		#region Fill / HasField / Get / IsNull / Set / ResetDefaults Methods
		/// <summary>
		/// Copies each column from the row. A DBNull value sets the null flag, a present value goes
		/// through the setter, and a missing column both flags the field null and marks the record
		/// read-only. Non-null values are unboxed as long, so the column must hold Int64 values; a
		/// boxed int would throw InvalidCastException.
		/// </summary>
		protected void Fill(DataRow dr) {
			if (HasField(_internalNameDictionary[Fields.Id], dr)) {
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
					SetNull(Fields.Id);
				} else {
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
	
			if (HasField(_internalNameDictionary[Fields.Id_song], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_song]] == System.DBNull.Value) {
					SetNull(Fields.Id_song);
				} else {
					Id_song = (long) dr[_internalNameDictionary[Fields.Id_song]];
					UnsetNull(Fields.Id_song);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_song);
			}
	
			if (HasField(_internalNameDictionary[Fields.Purchasestate], dr)) {
				if (dr[_internalNameDictionary[Fields.Purchasestate]] == System.DBNull.Value) {
					SetNull(Fields.Purchasestate);
				} else {
					Purchasestate = (long) dr[_internalNameDictionary[Fields.Purchasestate]];
					UnsetNull(Fields.Purchasestate);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Purchasestate);
			}
	
			if (HasField(_internalNameDictionary[Fields.Remaining_views], dr)) {
				if (dr[_internalNameDictionary[Fields.Remaining_views]] == System.DBNull.Value) {
					SetNull(Fields.Remaining_views);
				} else {
					Remaining_views = (long) dr[_internalNameDictionary[Fields.Remaining_views]];
					UnsetNull(Fields.Remaining_views);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Remaining_views);
			}
	
			if (HasField(_internalNameDictionary[Fields.Id_royalty], dr)) {
				if (dr[_internalNameDictionary[Fields.Id_royalty]] == System.DBNull.Value) {
					SetNull(Fields.Id_royalty);
				} else {
					Id_royalty = (long) dr[_internalNameDictionary[Fields.Id_royalty]];
					UnsetNull(Fields.Id_royalty);
				}
			} else {
				_isReadOnly = true;
				SetNull(Fields.Id_royalty);
			}
			// The snapshot is taken after all five fields are set, so it reflects the row as
			// filled.
			if (_concurrency != ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this as Music_song_owned);
			}
	
		}
	
		/// <summary>
		/// Scans every column name with ordinal, case-sensitive equality, so a column under a
		/// different name or alias counts as absent.
		/// </summary>
		protected bool HasField(string fieldName,SqliteDataReader reader) {
			for(int i=0;i<reader.FieldCount;i++) {
				if (reader.GetName(i) == fieldName) {
					return true;
				}
			}
			return false;
		}
	
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}
	
		/// <summary>
		/// Builds the column list with [id] always first, because the loop reads the key from every
		/// row. Example: fields {Id_song, Purchasestate} and id 7 give SELECT
		/// [id],[id_song],[purchasestate] FROM [music_song_owned] WHERE id=7; a null or empty list
		/// gives SELECT *.
		/// </summary>
		protected void Get(long id, List<Fields> fields) {
			string fieldList = "[id],";
			if ((fields == null) || (fields.Count == 0)) {
				fieldList = "*";
			} else {
				foreach(Fields f in fields) {
					fieldList += "[" + _internalNameDictionary[f] + "],";
				}
				fieldList = fieldList.TrimEnd(',');
			}
			string sql = "SELECT " + fieldList + " FROM [music_song_owned] WHERE id=" + id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try {
					using(SqliteDataReader reader = cmd.ExecuteReader()){
						// The catch below also catches this RowNotFoundException and rethrows it
						// wrapped in a System.Exception, so callers see it only as the inner
						// exception.
						if (!reader.HasRows) throw new RowNotFoundException("music_song_owned: Could not find row with id of " + id);
	
						while (reader.Read()) {
							Id = (long) reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// A column left out of the SELECT is treated here the same as a stored
							// NULL.
							if (!HasField("id_song", reader) || reader.IsDBNull(reader.GetOrdinal("id_song"))) {
								SetNull(Fields.Id_song);
							} else {
								Id_song = (long) reader["id_song"];
								UnsetNull(Fields.Id_song);
							}
							if (!HasField("purchasestate", reader) || reader.IsDBNull(reader.GetOrdinal("purchasestate"))) {
								SetNull(Fields.Purchasestate);
							} else {
								Purchasestate = (long) reader["purchasestate"];
								UnsetNull(Fields.Purchasestate);
							}
							if (!HasField("remaining_views", reader) || reader.IsDBNull(reader.GetOrdinal("remaining_views"))) {
								SetNull(Fields.Remaining_views);
							} else {
								Remaining_views = (long) reader["remaining_views"];
								UnsetNull(Fields.Remaining_views);
							}
							if (!HasField("id_royalty", reader) || reader.IsDBNull(reader.GetOrdinal("id_royalty"))) {
								SetNull(Fields.Id_royalty);
							} else {
								Id_royalty = (long) reader["id_royalty"];
								UnsetNull(Fields.Id_royalty);
							}
						}
						// The setters above marked the object dirty; clearing the flag here makes
						// a freshly loaded record count as unchanged.
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this as Music_song_owned);
						}
					}
				}catch(System.Exception ex){
					// Every failure, a missing row included, surfaces as a System.Exception whose
					// message carries the SQL text.
					throw new System.Exception("SQL: "+cmd.CommandText,ex);
				}
			}
		}
		private void Get(long id) {
			Get(id, null);
		}
		/// <summary>
		/// Clears the flag without touching _isDirty; the setters set dirty themselves.
		/// </summary>
		private void UnsetNull(Fields field) {
			_nullDictionary[field] = false;
		}
	
		/// <summary>
		/// The public way to store NULL. It marks the record dirty, so the next Save writes NULL
		/// for this field even though the backing long keeps its old value.
		/// </summary>
		public void SetNull(Fields field) {
			_isDirty = true;
			_nullDictionary[field] = true;
		}
	
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any Fields value not registered
		/// in the constructors.
		/// </summary>
		public bool IsNull(Fields field) {
			return _nullDictionary[field];
		}
		/// <summary>
		/// Flags the four data fields null but leaves the Id flag and all backing values as they
		/// are.
		/// </summary>
		private void ResetToDefault() {
		   _nullDictionary[Fields.Id_song] = true;
		   _nullDictionary[Fields.Purchasestate] = true;
		   _nullDictionary[Fields.Remaining_views] = true;
		   _nullDictionary[Fields.Id_royalty] = true;
	
			_oldPrimaryKeyValue = _id;
		}
		#endregion
	
		#region Delete Methods
		/// <summary>
		/// Deletes by the current _id, after which the record becomes an unsaved insert candidate.
		/// Because _isDirty is cleared and the four data fields are flagged null, a later Save does
		/// nothing until a setter runs. It then writes NULL for every field that was not set again.
		/// </summary>
		public void Delete() {
			string sql = "DELETE FROM [music_song_owned] WHERE [id]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try{
					cmd.ExecuteNonQuery ();
				} catch (System.Exception ex) {
					throw new System.Exception("SQL: "+cmd.CommandText,ex);
				}
			}
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion
	
		#region Save
		public void Save() {
			Save(false);
		}
		public void Save(bool forceSave) {
			// A clean record returns at once, so calling Save again after a successful save issues
			// no SQL.
			if (!_isDirty) return;
			// Save throws here only when the record is marked read-only; a partial Get or a Fill
			// from a DataRow missing any column sets that mark. forceSave skips the check, and
			// since Save always writes all four columns, any column that was not loaded is written
			// as NULL.
			if ((_isReadOnly) && (!forceSave)) throw new DAO.ReadOnlyException("music_song_owned is in a read-only state because only partial fields have been loaded!");
	
			if (!_isUpdate) {
				//INSERT
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					try {
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = "INSERT INTO [music_song_owned] ([id_royalty],[id_song],[purchasestate],[remaining_views]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
						// A field still flagged null is written as SQL NULL, so a later read
						// returns NULL and the null flag survives a round trip.
						cmd.Parameters.Add(IsNull(Fields.Id_royalty) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_royalty});
						cmd.Parameters.Add(IsNull(Fields.Id_song) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_song});
						cmd.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _purchasestate});
						cmd.Parameters.Add(IsNull(Fields.Remaining_views) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _remaining_views});
						// The batch ends with SELECT last_insert_rowid(), so ExecuteScalar returns
						// the new row's id, which SQLite reports as a long.
						object objId = cmd.ExecuteScalar();
						_id = (long)objId;
						// Recording the new key here lets the next Save, now an UPDATE, match this
						// row.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							// The snapshot comes from a fresh DAO.Music_song_owned built with the
							// new id, not from the values held in memory.
							_concurrencyArray = GetSerializedObject(new DAO.Music_song_owned(_id));
						}
					} catch(System.Exception ex){
						// A disk-full error goes to SqliteDatabase.HandleDiskFullException and is
						// not rethrown here. If the insert itself failed, the assignments above
						// were skipped, so the record stays dirty and still set for insertion.
						if (ex.Message.Contains("is full")){
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}else{
							throw new System.Exception("SQL: "+cmd.CommandText,ex);
						}
					}
				}
			} else {
				//UPDATE
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// The WHERE clause matches _oldPrimaryKeyValue, the key as loaded or last
					// saved, not the current Id.
					cmd.CommandText = "UPDATE [music_song_owned] SET [id_royalty]=@val1,[id_song]=@val2,[purchasestate]=@val3,[remaining_views]=@val4 WHERE id=@val5";
					cmd.Parameters.Add(IsNull(Fields.Id_royalty) ? new SqliteParameter("@val1",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1",DbType.Int64) {Value = _id_royalty});
					cmd.Parameters.Add(IsNull(Fields.Id_song) ? new SqliteParameter("@val2",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2",DbType.Int64) {Value = _id_song});
					cmd.Parameters.Add(IsNull(Fields.Purchasestate) ? new SqliteParameter("@val3",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3",DbType.Int64) {Value = _purchasestate});
					cmd.Parameters.Add(IsNull(Fields.Remaining_views) ? new SqliteParameter("@val4",DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4",DbType.Int64) {Value = _remaining_views});
					cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
					// This check runs before any write. If another writer changed the row since
					// the last load or save, the fresh read differs from the snapshot, the update
					// is stopped, and the record stays dirty.
					if (_concurrency != ConcurrencyOptions.Ignore) {
						if (!IsDataEqual()) throw new OutOfSyncException("music_song_owned: Row is out of sync with database! Changes not written to database!");
					}
					try {
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(new DAO.Music_song_owned(_id));
						}
					} catch(System.Exception ex){
						if (ex.Message.Contains("is full")){
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}else{
							throw new System.Exception("SQL: "+cmd.CommandText,ex);
						}
					}
				}
			}
		}
		#endregion
	
		#region Get By SQL Statement
		/// <summary>
		/// Returns every row of the table; each DataRow has the column names Fill looks for.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [music_song_owned]");
		}
	
		internal static DataTable GetBySqlStatement(string sql,params object[] sqlParams) {
			int x = 0;
			// valCount advances only for strings, so the parameters are named @val1, @val2, ... in
			// the order of the string arguments, while x follows every argument's position.
			int valCount = 1;
			var rep = new Dictionary<string, string>();
			foreach(var p in sqlParams) {
				if (p is string) {
					sql = sql.Replace("'{" + x + "}'","@val" + valCount);
					sql = sql.Replace("{" + x + "}","@val" + valCount);
					rep.Add("@val" + valCount,p as string);
					valCount++;
				}	else {
					// A null argument is not a string, so it reaches this line, where p.ToString()
					// throws NullReferenceException before any SQL runs.
					sql = sql.Replace("{" + x + "}",p is IFormattable ? ((IFormattable)p).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : p.ToString());
				}
				x++;
	
			}
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach(var i in rep) {
					cmd.Parameters.AddWithValue(i.Key,i.Value);
				}
	
				try {
					using(SqliteDataAdapter adapter = new SqliteDataAdapter()){
						using(DataSet ds = new DataSet()){
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							// Returns the first result table; if the statement produced none, the
							// method falls through and returns null.
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						}
					}
				} catch (System.Exception ex) {
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
				return null;
	
			}
		}
		#endregion
		#region Concurrency-handling
	
		/// <summary>
		/// BitConverter turns each value into 8 bytes, so the result is always 40 bytes, in the
		/// order id, id_song, purchasestate, remaining_views, id_royalty. Null flags are not
		/// encoded; only the backing values are compared.
		/// </summary>
		private byte[] GetSerializedObject(Music_song_owned cls) {
			byte[] ba1 = ObjectToByteArray(cls.Id);
			byte[] ba2 = ObjectToByteArray(cls.Id_song);
			byte[] ba3 = ObjectToByteArray(cls.Purchasestate);
			byte[] ba4 = ObjectToByteArray(cls.Remaining_views);
			byte[] ba5 = ObjectToByteArray(cls.Id_royalty);
			byte[] jointedBytes = new byte[ba1.Length + ba2.Length + ba3.Length + ba4.Length + ba5.Length];
			System.Array.Copy(ba1, 0, jointedBytes, 0, ba1.Length);
			System.Array.Copy(ba2, 0, jointedBytes, ba1.Length, ba2.Length);
			System.Array.Copy(ba3, 0, jointedBytes, ba1.Length + ba2.Length, ba3.Length);
			System.Array.Copy(ba4, 0, jointedBytes, ba1.Length + ba2.Length + ba3.Length, ba4.Length);
			System.Array.Copy(ba5, 0, jointedBytes, ba1.Length + ba2.Length + ba3.Length + ba4.Length, ba5.Length);
			return jointedBytes;
		}
	
	
		/// <summary>
		/// Re-reads the row by Id and compares it byte by byte with the stored snapshot. A
		/// difference in any of the five values returns false.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Music_song_owned cls = new DAO.Music_song_owned(Id);
			byte[] ba1 = _concurrencyArray;
			byte[] ba2 = GetSerializedObject(cls);
			if (ba1.Length != ba2.Length) return false;
			for (int i = 0; i < ba1.Length; i++) {
				if (ba1[i] != ba2[i])
					return false;
			}
			return true;
		}
		/// <summary>
		/// Convert.ToInt64 accepts the long properties passed in, and a null object yields an empty
		/// array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
				return new byte[0];
			return System.BitConverter.GetBytes(System.Convert.ToInt64(obj));
		}
		#endregion
	}
}
