/*
 * Maps one row of the SQLite table narrativa_pasos to an object and back, over a shared connection
 * from DAO.SingletonConnection. Constructors either start a new unsaved row or load one through
 * Get (by id, optionally a subset of columns) or Fill (from a DataRow); both loaders then clear
 * the dirty flag their property setters raised. Setters and SetNull record changes in _isDirty and
 * a per-field null dictionary, and Save turns that into an INSERT for a new object or an UPDATE
 * keyed by the old primary key. A non-Ignore concurrency option keeps a byte snapshot that is
 * rechecked before each UPDATE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace DAOData {
	/// <summary>
	/// Abstract base: every constructor is protected, and the concrete DAO.Narrativa_pasos type is
	/// what Save and IsDataEqual instantiate to re-read a row from the database.
	/// </summary>
	[Serializable()]
	public abstract class Narrativa_pasos {
		#region Declarations
		/// <summary>
		/// Backing values for the five columns; whether each is null is tracked separately in
		/// _nullDictionary, so a value of 0 does not by itself mean NULL.
		/// </summary>
		private long _id;
		private long _id_savegame;
		private long _paso;
		private float _time;
		private long _completado;
		
		/// <summary>
		/// Raised by every property setter and by SetNull, cleared after a load, insert, update or
		/// delete; Save does nothing while it is false.
		/// </summary>
		private bool _isDirty;
		
		/// <summary>
		/// Field initializers run before any constructor body, so this is already set when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		
		/// <summary>
		/// Chooses between INSERT (false) and UPDATE (true) in Save; it is true after loading and
		/// after a successful insert, and false for a new object or after Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Marks an object loaded with only some columns; Save refuses it unless forced.
		/// </summary>
		private bool _isReadOnly;
		
		/// <summary>
		/// Byte snapshot of the row as last read or written, built only when concurrency is not
		/// Ignore; IsDataEqual compares it with a fresh read.
		/// </summary>
		private byte[] _concurrencyArray;
		private readonly DAO.Narrativa_pasos.ConcurrencyOptions _concurrency;
		
		protected const string LayerGenTableName = "narrativa_pasos";
		protected const string LayerGenTableNameDelimited = "[narrativa_pasos]";
		private const string LayerGenFieldNames = "[completado],[id_savegame],[paso],[time]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		protected const string LayerGenPrimaryKey = "id";
		
		/// <summary>
		/// Every field starts as null (true) and is cleared by UnsetNull when a value is assigned
		/// or loaded.
		/// </summary>
		private readonly Dictionary<DAO.Narrativa_pasos.Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name, used by Fill and by Get when building a partial
		/// column list.
		/// </summary>
		private readonly Dictionary<DAO.Narrativa_pasos.Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// Primary key the row had when loaded or inserted; the UPDATE targets this value in its
		/// WHERE clause rather than the current _id. For a new object it is the default 0.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Starts a new, unsaved row: _isUpdate is false so the first Save inserts, and all fields
		/// stay null until assigned.
		/// </summary>
		protected Narrativa_pasos() {
			_concurrency = DAO.Narrativa_pasos.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Loads the row with this id through Get, which throws if no such row exists.
		/// </summary>
		protected Narrativa_pasos(long id) {
			_concurrency = DAO.Narrativa_pasos.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			Get(id);
			
			// Set after Get so the update key is the id actually read from the database.
			_oldPrimaryKeyValue = _id;
		}
		
		protected Narrativa_pasos(long id, List<DAO.Narrativa_pasos.Fields> fields) {
			_concurrency = DAO.Narrativa_pasos.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list makes the object read-only, because Save writes every column
			// and would overwrite the columns that were not loaded with NULL.
			_isReadOnly = (fields != null && fields.Count != 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			// Only the listed columns plus id are selected; the rest end up marked null.
			Get(id, fields);
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Builds the object from a DataRow, such as one from GetAll or GetBySqlStatement.
		/// </summary>
		protected Narrativa_pasos(DataRow dr) {
			_concurrency = DAO.Narrativa_pasos.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			Fill(dr);
			// Fill goes through the property setters, which raise the dirty flag, so it is cleared
			// here; the load itself is not a change to save.
			_isDirty = false;
			
			_oldPrimaryKeyValue = _id;
		}
		
		// Concurrency
		protected Narrativa_pasos(DAO.Narrativa_pasos.ConcurrencyOptions concurrency) {
			// Same as the parameterless constructor but with a chosen concurrency mode; no
			// snapshot exists until the first insert builds one.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// The mode is set before Get because Get takes the snapshot only when it is not Ignore.
		/// </summary>
		protected Narrativa_pasos(long id, DAO.Narrativa_pasos.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			Get(id);
			
			_oldPrimaryKeyValue = _id;
		}
		
		protected Narrativa_pasos(long id, List<DAO.Narrativa_pasos.Fields> fields, DAO.Narrativa_pasos.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count != 0);
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			Get(id, fields);
			
			_oldPrimaryKeyValue = _id;
		}
		
		protected Narrativa_pasos(DataRow dr, DAO.Narrativa_pasos.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, bool>() {
				{DAO.Narrativa_pasos.Fields.Id, true},
				{DAO.Narrativa_pasos.Fields.Id_savegame, true},
				{DAO.Narrativa_pasos.Fields.Paso, true},
				{DAO.Narrativa_pasos.Fields.Time, true},
				{DAO.Narrativa_pasos.Fields.Completado, true}
			};
			_internalNameDictionary = new Dictionary<DAO.Narrativa_pasos.Fields, string>() {
				{DAO.Narrativa_pasos.Fields.Id, "id"},
				{DAO.Narrativa_pasos.Fields.Id_savegame, "id_savegame"},
				{DAO.Narrativa_pasos.Fields.Paso, "paso"},
				{DAO.Narrativa_pasos.Fields.Time, "time"},
				{DAO.Narrativa_pasos.Fields.Completado, "completado"}
			};
			
			Fill(dr);
			_isDirty = false;
			
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Id has a protected setter and, unlike the other properties, does not clear its null
		/// flag; Fill and Get call UnsetNull right after assigning it.
		/// </summary>
		public virtual long Id {
			get {
				return _id;
			}
			protected set {
				_id = value;
				_isDirty = true;
			}
		}
		
		/// <summary>
		/// Each public setter marks the object dirty and the field non-null, so assigning 0 stores
		/// 0 rather than NULL.
		/// </summary>
		public virtual long Id_savegame {
			get {
				return _id_savegame;
			}
			set {
				_id_savegame = value;
				_isDirty = true;
				UnsetNull(DAO.Narrativa_pasos.Fields.Id_savegame);
			}
		}
		
		public virtual long Paso {
			get {
				return _paso;
			}
			set {
				_paso = value;
				_isDirty = true;
				UnsetNull(DAO.Narrativa_pasos.Fields.Paso);
			}
		}
		
		/// <summary>
		/// Written with DbType.Single in Save.
		/// </summary>
		public virtual float Time {
			get {
				return _time;
			}
			set {
				_time = value;
				_isDirty = true;
				UnsetNull(DAO.Narrativa_pasos.Fields.Time);
			}
		}
		
		public virtual long Completado {
			get {
				return _completado;
			}
			set {
				_completado = value;
				_isDirty = true;
				UnsetNull(DAO.Narrativa_pasos.Fields.Completado);
			}
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Reads each column the row's table has: DBNull marks the field null, any other value is
		/// assigned through its property. A column missing from the table also marks the field null
		/// and makes the object read-only, so a later Save cannot overwrite that column with NULL
		/// unless forced.
		/// </summary>
		protected void Fill(DataRow dr) {
			if (HasField(_internalNameDictionary[DAO.Narrativa_pasos.Fields.Id], dr)) {
				if(dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Id]] == DBNull.Value) {
					SetNull(DAO.Narrativa_pasos.Fields.Id);
				} else {
					// The cast unboxes, so the column value must be a boxed long; any other
					// integer type would throw InvalidCastException.
					Id = (long)dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Id]];
					UnsetNull(DAO.Narrativa_pasos.Fields.Id);
				}
				
			} else {
				_isReadOnly = true;
				SetNull(DAO.Narrativa_pasos.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Narrativa_pasos.Fields.Id_savegame], dr)) {
				if(dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Id_savegame]] == DBNull.Value) {
					SetNull(DAO.Narrativa_pasos.Fields.Id_savegame);
				} else {
					Id_savegame = (long)dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Id_savegame]];
					UnsetNull(DAO.Narrativa_pasos.Fields.Id_savegame);
				}
				
			} else {
				_isReadOnly = true;
				SetNull(DAO.Narrativa_pasos.Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[DAO.Narrativa_pasos.Fields.Paso], dr)) {
				if(dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Paso]] == DBNull.Value) {
					SetNull(DAO.Narrativa_pasos.Fields.Paso);
				} else {
					Paso = (long)dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Paso]];
					UnsetNull(DAO.Narrativa_pasos.Fields.Paso);
				}
				
			} else {
				_isReadOnly = true;
				SetNull(DAO.Narrativa_pasos.Fields.Paso);
			}
			if (HasField(_internalNameDictionary[DAO.Narrativa_pasos.Fields.Time], dr)) {
				if(dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Time]] == DBNull.Value) {
					SetNull(DAO.Narrativa_pasos.Fields.Time);
				} else {
					// Convert.ToSingle accepts any numeric type the column holds, such as a
					// double, where an unboxing cast to float would need an exact float.
					Time = Convert.ToSingle(dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Time]]);
					UnsetNull(DAO.Narrativa_pasos.Fields.Time);
				}
				
			} else {
				_isReadOnly = true;
				SetNull(DAO.Narrativa_pasos.Fields.Time);
			}
			if (HasField(_internalNameDictionary[DAO.Narrativa_pasos.Fields.Completado], dr)) {
				if(dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Completado]] == DBNull.Value) {
					SetNull(DAO.Narrativa_pasos.Fields.Completado);
				} else {
					Completado = (long)dr[_internalNameDictionary[DAO.Narrativa_pasos.Fields.Completado]];
					UnsetNull(DAO.Narrativa_pasos.Fields.Completado);
				}
				
			} else {
				_isReadOnly = true;
				SetNull(DAO.Narrativa_pasos.Fields.Completado);
			}
			
			// Taken after all fields are set, so the snapshot reflects the loaded row.
			if (_concurrency != DAO.Narrativa_pasos.ConcurrencyOptions.Ignore) {
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Linear scan over the reader's columns; the comparison is exact and case-sensitive, so
		/// "Paso" would not match "paso".
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader) {
			for (int i = 0; i < reader.FieldCount; i++) {
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Checks the DataRow's table schema, not whether the value is null.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}
		
		/// <summary>
		/// With fields [Paso, Time] the list grows from "[id]," to "[id],[paso],[time]," and the
		/// trailing comma is trimmed; null or empty selects "*". The read loop takes the id column
		/// unconditionally, which is why the list is seeded with it.
		/// </summary>
		protected void Get(long id, List<DAO.Narrativa_pasos.Fields> fields) {
			string fieldList = "[id],";
			if (fields == null || fields.Count == 0) {
				fieldList = "*";
			} else {
				// always add the PK
				foreach(DAO.Narrativa_pasos.Fields field in fields) {
					fieldList += "[" + _internalNameDictionary[field] + "],";
				}
				
				fieldList = fieldList.TrimEnd(',');
			}
			
			// NEED TO USE CommandType.Text with SQLiteDataReader
			string sql = "SELECT " + fieldList + 
					" FROM [narrativa_pasos] WHERE id=" + id;
			
			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command and reader are.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				
				try {
					using (SqliteDataReader dr = cmd.ExecuteReader()) {
						if (!dr.HasRows) {
							// This throw is inside the try, so callers receive a generic Exception
							// whose message is the SQL text and whose InnerException is this
							// RowNotFoundException.
							throw new DAO.RowNotFoundException("narrativa_pasos: Could not find row with id of " + id);
						}
					
						// should only have 1 - this is to read it from the reader
						while(dr.Read()) {
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Narrativa_pasos.Fields.Id);
							// A column left out of a partial select fails HasField and is marked
							// null, the same as a stored NULL.
							if (!HasField("id_savegame", dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame"))) {
								SetNull(DAO.Narrativa_pasos.Fields.Id_savegame);
							} else {
								Id_savegame = (long)dr["id_savegame"];
								UnsetNull(DAO.Narrativa_pasos.Fields.Id_savegame);
							}
							if (!HasField("paso", dr) || dr.IsDBNull(dr.GetOrdinal("paso"))) {
								SetNull(DAO.Narrativa_pasos.Fields.Paso);
							} else {
								Paso = (long)dr["paso"];
								UnsetNull(DAO.Narrativa_pasos.Fields.Paso);
							}
							if (!HasField("time", dr) || dr.IsDBNull(dr.GetOrdinal("time"))) {
								SetNull(DAO.Narrativa_pasos.Fields.Time);
							} else {
								Time = Convert.ToSingle(dr["time"]);
								UnsetNull(DAO.Narrativa_pasos.Fields.Time);
							}
							if (!HasField("completado", dr) || dr.IsDBNull(dr.GetOrdinal("completado"))) {
								SetNull(DAO.Narrativa_pasos.Fields.Completado);
							} else {
								Completado = (long)dr["completado"];
								UnsetNull(DAO.Narrativa_pasos.Fields.Completado);
							}
							
						}
						
						// The setters above raised the dirty flag; clearing it here means a
						// freshly loaded object has nothing to save.
						_isDirty = false;
						
						if (_concurrency != DAO.Narrativa_pasos.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
						// Close when done reading.
					}
				} catch(Exception sqlex) {
					// Any failure in the read, including from the loop, is rethrown with the SQL
					// text as the message.
					throw new Exception("SQL: " + cmd.CommandText, sqlex);
				}
			}
		}
		
		private void Get(long id) {
			Get(id, null);
		}
		
		/// <summary>
		/// Unlike SetNull, this does not mark the object dirty; it is only called next to an
		/// assignment that already did.
		/// </summary>
		private void UnsetNull(DAO.Narrativa_pasos.Fields field) {
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Marking a field null also dirties the object, so a Save writes NULL for it.
		/// </summary>
		public void SetNull(DAO.Narrativa_pasos.Fields field) {
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// All five fields are keys from construction, so any defined field can be asked.
		/// </summary>
		public bool IsNull(DAO.Narrativa_pasos.Fields field) {
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Marks the four data columns null but leaves their stored values and the Id null flag
		/// unchanged; the old key moves to the current _id.
		/// </summary>
		private void ResetToDefault() {
			_nullDictionary[DAO.Narrativa_pasos.Fields.Id_savegame] = true;
			_nullDictionary[DAO.Narrativa_pasos.Fields.Paso] = true;
			_nullDictionary[DAO.Narrativa_pasos.Fields.Time] = true;
			_nullDictionary[DAO.Narrativa_pasos.Fields.Completado] = true;
			
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Delegated Methods
		/// <summary>
		/// Deletes by the current _id. Afterwards the object counts as new and clean: Save does
		/// nothing until a property is set, and then inserts a new row with a fresh id rather than
		/// restoring the old one.
		/// </summary>
		public void Delete() {
			string sql = "DELETE FROM [narrativa_pasos] WHERE [id]=" + _id;
			
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try {
					cmd.ExecuteNonQuery();
				} catch (Exception sqlex) {
					throw new Exception("SQL: " + cmd.CommandText, sqlex);
				}
			}
			
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		public void Save() {
			Save(false);
		}
		
		public void Save(bool forceSave) {
			// Returning early on a clean object means Save after a load or a previous Save issues
			// no SQL.
			if (!_isDirty) return;
			
			// forceSave lets a read-only object be written anyway. Fields that were not loaded are
			// then stored as NULL.
			if (_isReadOnly && forceSave != true) {
				throw new DAO.ReadOnlyException("narrativa_pasos is in a read-only state because only partial fields have been loaded!");
			}
			
			// The statement also selects last_insert_rowid(), so one ExecuteScalar both inserts
			// and returns the generated key.
			if (!_isUpdate) {
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					try {
						cmd.Connection = conn;
						
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = "INSERT INTO [narrativa_pasos] " +
							"(" + LayerGenFieldNames + ") " +
							"VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// Completado, Id_savegame, Paso and Time go in as SQL NULL whenever their
						// field is marked null, and reloading the row shows it as null.
						cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Completado) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _completado } );
						cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_savegame } );
						cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Paso) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _paso } );
						cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Time) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _time } );
						
						object rid = cmd.ExecuteScalar();
						// The cast assumes the scalar arrives as a boxed long.
						_id = (long)rid;
						
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != DAO.Narrativa_pasos.ConcurrencyOptions.Ignore) {
							// The snapshot is rebuilt from a fresh read of the inserted row, so it
							// holds what the database stored rather than this object's in-memory
							// values.
							_concurrencyArray = GetSerializedObject(new DAO.Narrativa_pasos(_id));
						}
					} catch (Exception sqlex) {
						// A disk-full error is handed to SqliteDatabase.HandleDiskFullException
						// and not rethrown here, so Save returns with the object still dirty and
						// still new; any other error is wrapped with the SQL text.
						if (sqlex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)sqlex);
						} else {
							throw new Exception("SQL: " + cmd.CommandText, sqlex);
						}
					}
				}
			}
			
			else {
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()) {
					cmd.Connection = conn;
					
					cmd.CommandType = CommandType.Text;
					// Every data column is written, which is why partially loaded objects are
					// read-only.
					cmd.CommandText = "UPDATE [narrativa_pasos] SET " +
							"[completado]=@val1," +
							"[id_savegame]=@val2," +
							"[paso]=@val3," +
							"[time]=@val4" +
							" WHERE id=@val5";
					cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Completado) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _completado } );
					cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Id_savegame) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _id_savegame } );
					cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Paso) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _paso } );
					cmd.Parameters.Add(IsNull(DAO.Narrativa_pasos.Fields.Time) ? new SqliteParameter("@val4", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Single) { Value = _time } );
					
					// The old key lets the UPDATE find the row even if Id changed after loading;
					// after success _oldPrimaryKeyValue follows _id.
					cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
					
					// This check runs before the try, so an OutOfSyncException reaches the caller
					// unwrapped and nothing is written. IsDataEqual reloads the row by Id, and if
					// the row has been deleted that load throws instead.
					if (_concurrency != DAO.Narrativa_pasos.ConcurrencyOptions.Ignore && !IsDataEqual()) {
						throw new DAO.OutOfSyncException("narrativa_pasos: Row is out of sync with database! Changes not written to database!");
					}
					
					try {
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != DAO.Narrativa_pasos.ConcurrencyOptions.Ignore) {
							// A fresh snapshot after the update makes the next check compare
							// against the values just written.
							_concurrencyArray = GetSerializedObject(new DAO.Narrativa_pasos(_id));
						}
					} catch (Exception sqlex) {
						if (sqlex.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)sqlex);
						} else {
							throw new Exception("SQL: " + cmd.CommandText, sqlex);
						}
					}
				}
			}
		}
		#endregion
		
		#region Public Methods - Getters/GetByAlternateKeys
		/// <summary>
		/// Returns every row; each can become an object through the DataRow constructor.
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [narrativa_pasos]");
		}
		#endregion
		
		#region Public Methods - SQL
		// THIS IS REQUIRED FOR EXTERNAL CUSTOM/ADVANCED CLAUSES
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
			// SINGLE QUOTES MUST BE REPLACED!!!!!!!!!!!!!
			int j = 0;
			// j counts every parameter position; k counts only string parameters, since only those
			// become SQL parameters.
			int k = 1;
			Dictionary<string, string> d = new Dictionary<string, string>();
			// Example: "WHERE paso={0} AND x='{1}'" with (3, "abc") becomes "WHERE paso=3 AND
			// x=@val1" with @val1 bound to "abc". The quoted form is replaced first so its quotes
			// are dropped; non-strings are written into the SQL text.
			foreach (var i in sqlParams) {
				if (i is string) {
					sql = sql.Replace("'{" + j + "}'", "@val" + k);
					sql = sql.Replace("{" + j + "}", "@val" + k);
					d.Add("@val" + k, (string)i);
					k++;
				} else {
					// IFormattable values use the invariant culture, so 1.5f becomes "1.5" rather
					// than "1,5" under a comma-decimal locale.
					sql = sql.Replace("{" + j + "}", i is IFormattable ? ((IFormattable)i).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : i.ToString());
				}
				j++;
			}
			
			// Static, so it takes the connection string from Universal directly instead of from an
			// instance field.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand()) {
				cmd.Connection = conn;

				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach (var kvp in d) {
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
				
				try {
					using (SqliteDataAdapter da = new SqliteDataAdapter()) {
						using (DataSet ds = new DataSet()) {
							da.SelectCommand = cmd;
							da.Fill(ds);
							
							// Only the first result table is returned; if the statement produced
							// none, the method falls through and returns null.
							if (ds.Tables.Count > 0) {
								return ds.Tables[0];
							}
						}
					}
				} catch (Exception sqlex) {					
					throw new Exception("SQL: " + cmd.CommandText, sqlex);
				}
			}
			
			return null;
		}
		#endregion
		
		#region Concurrency
		/// <summary>
		/// Concatenates the byte forms of Id, Id_savegame, Paso, Time and Completado in that order:
		/// four 8-byte longs and one 4-byte float give 36 bytes. Null flags are not included, only
		/// the stored values.
		/// </summary>
		private byte[] GetSerializedObject(Narrativa_pasos cls) {
			byte[] x0 = ObjectToByteArray(cls.Id);
			byte[] x1 = ObjectToByteArray(cls.Id_savegame);
			byte[] x2 = ObjectToByteArray(cls.Paso);
			byte[] x3 = ObjectToByteArray(cls.Time);
			byte[] x4 = ObjectToByteArray(cls.Completado);
			byte[] combinedBytes = new byte[x0.Length + x1.Length + x2.Length + x3.Length + x4.Length];
			Array.Copy(x0, 0, combinedBytes, 0, x0.Length);
			Array.Copy(x1, 0, combinedBytes, x0.Length, x1.Length);
			Array.Copy(x2, 0, combinedBytes, x0.Length + x1.Length, x2.Length);
			Array.Copy(x3, 0, combinedBytes, x0.Length + x1.Length + x2.Length, x3.Length);
			Array.Copy(x4, 0, combinedBytes, x0.Length + x1.Length + x2.Length + x3.Length, x4.Length);
			return combinedBytes;
		}
		
		/// <summary>
		/// Reads the current database row by this object's Id and compares its snapshot with the
		/// one from the last load or save, byte by byte; any difference, such as a change by
		/// another writer, returns false.
		/// </summary>
		protected bool IsDataEqual() {
			// this == dirty             ; concurrencyarray == saved
			DAO.Narrativa_pasos saved = new DAO.Narrativa_pasos(this.Id);
			
			byte[] beforeArray = _concurrencyArray;
			byte[] afterArray = GetSerializedObject(saved);
			
			// first check if lengths are different           
			if (beforeArray.Length != afterArray.Length) return false;
			
			for (int i = 0; i < beforeArray.Length; i++) {
				if (beforeArray[i] != afterArray[i]) return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Each property arrives boxed, so the type tests pick BitConverter for long and float;
		/// null gives an empty array and any other type its UTF-8 text.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) {
			if(obj == null) {
				return new byte[0];
			}
			if (obj is long) {
				return BitConverter.GetBytes((long)obj);
			}
			if (obj is float) {
				return BitConverter.GetBytes((float)obj);
			}
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
	}
}
