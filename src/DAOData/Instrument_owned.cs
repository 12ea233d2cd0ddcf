using System.Collections.Generic;
using Mono.Data.Sqlite;
using System;
using System.Data;
using System.Text;
using Fields = DAO.Instrument_owned.Fields;

namespace DAOData {
	/// <summary>
	/// Base class for the instrument_owned table. This class has a lot of helper methods.
	/// </summary>
	[Serializable()]
	public abstract class Instrument_owned	{
		#region Private member vars

		// data members
		private long _id;
		private long _id_instrument;
		private long _purchase_state;
		private long _id_group;
		private long _id_savegame;

		private bool _isDirty = false;
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;

		// state attributes
		protected bool _isUpdate = false; // has this row been fetched from database
		private bool _isReadOnly = false; // is the row fetched partially (select of subset of columns)

		// concurrency columns
		private byte[] _concurrencyArray = null; // used to store the concurrency array - this array will contain the binary value of all columns (including primary key and join ids). This is used to determine if row is out of sync

		private readonly DAO.Instrument_owned.ConcurrencyOptions _concurrency;

		#endregion

		#region Layer ids, constants, dictionaries and readonly vars

		// layer ids
		protected const string LayerGenTableName = "instrument_owned";
		protected const string LayerGenTableNameDelimited = "[instrument_owned]";
		protected const string LayerGenPrimaryKey = "id"; // might be null - single primary key is expected!

		private const string LayerGenFieldNames = "[id_group],[id_instrument],[id_savegame],[purchase_state]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";

		/// <summary>
		/// Every field starts flagged null until it is loaded or assigned, and inserts write NULL
		/// for any field still flagged.
		/// </summary>
		private readonly Dictionary<DAO.Instrument_owned.Fields, bool> _nullDictionary = new Dictionary<DAO.Instrument_owned.Fields, bool> {
			{DAO.Instrument_owned.Fields.Id, true},
			{DAO.Instrument_owned.Fields.Id_instrument, true},
			{DAO.Instrument_owned.Fields.Purchase_state, true},
			{DAO.Instrument_owned.Fields.Id_group, true},
			{DAO.Instrument_owned.Fields.Id_savegame, true},
		};

		private readonly Dictionary<DAO.Instrument_owned.Fields, string> _internalNameDictionary = new Dictionary<DAO.Instrument_owned.Fields, string> {
			{DAO.Instrument_owned.Fields.Id, LayerGenPrimaryKey},
			{DAO.Instrument_owned.Fields.Id_instrument, "id_instrument"},
			{DAO.Instrument_owned.Fields.Purchase_state, "purchase_state"},
			{DAO.Instrument_owned.Fields.Id_group, "id_group"},
			{DAO.Instrument_owned.Fields.Id_savegame, "id_savegame"},
		};


		// primary key value (before update)
		private long _oldPrimaryKeyValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor which creates an empty DB object.
		/// </summary>
		protected Instrument_owned(){
			_concurrency = DAO.Instrument_owned.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;


			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Fetch the row with the given value of "id".
		/// </summary>
		protected Instrument_owned(long id){
			_concurrency = DAO.Instrument_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;


			// Get runs before the old key is cached, so _oldPrimaryKeyValue holds the loaded id
			// rather than 0.
			Get(id);

			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Fetch the row with the given value of "id".
		/// </summary>
		protected Instrument_owned(long id, List<DAO.Instrument_owned.Fields> fields){
			_concurrency = DAO.Instrument_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;

			// Passing any non-empty field list, even one that names every column, makes the object
			// read-only.
			_isReadOnly = (fields != null) && (fields.Count > 0); // set readonly if the user specificy a subset of the row
			_connectionString = ConnectionString;


			Get(id, fields);

			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Fetch the row based on a data row (containing all the columns).
		/// </summary>
		protected Instrument_owned(DataRow dr){
			_concurrency = DAO.Instrument_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);
			// Fill goes through the setters, which set the dirty flag, so the flag is cleared only
			// after the fill finishes.
			_isDirty = false;

			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Constructor which creates an empty DB object.
		/// </summary>
		protected Instrument_owned(DAO.Instrument_owned.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;


			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Fetch the row with the given value of "id".
		/// </summary>
		protected Instrument_owned(long id, DAO.Instrument_owned.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;


			Get(id);

			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Fetch the row with the given value of "id".
		/// </summary>
		protected Instrument_owned(long id, List<DAO.Instrument_owned.Fields> fields, DAO.Instrument_owned.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null) && (fields.Count > 0); // set readonly if the user specificy a subset of the row
			_connectionString = ConnectionString;


			Get(id, fields);

			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}

		/// <summary>
		/// Fetch the row based on a data row (containing all the columns).
		/// </summary>
		protected Instrument_owned(DataRow dr, DAO.Instrument_owned.ConcurrencyOptions concurrency){
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			Fill(dr);
			_isDirty = false;

			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;}
		#endregion

		#region Properties
		public virtual long Id { get {return _id; } protected set { _id = value; _isDirty = true; } }

		public virtual long Id_instrument { get {return _id_instrument; } set { _id_instrument = value; _isDirty = true; UnsetNull(Fields.Id_instrument); } }

		public virtual long Purchase_state { get {return _purchase_state; } set { _purchase_state = value; _isDirty = true; UnsetNull(Fields.Purchase_state); } }

		public virtual long Id_group { get {return _id_group; } set { _id_group = value; _isDirty = true; UnsetNull(Fields.Id_group); } }

		public virtual long Id_savegame { get {return _id_savegame; } set { _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame); } }

		#endregion

		#region Public helper methods

		protected void Fill(DataRow dr){

			if(HasField(_internalNameDictionary[Fields.Id],dr)){
				if (dr[ _internalNameDictionary[Fields.Id] ] == DBNull.Value){
					SetNull(Fields.Id);
				}
				else {
					// The property setters mark the object dirty during the fill, so callers must
					// clear _isDirty afterwards, as the DataRow constructors do.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull( Fields.Id );
				}
			}else{
				// A DataRow without a given column makes the whole object read-only, the same as a
				// partial Get, so Save then needs forceSave.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if(HasField(_internalNameDictionary[Fields.Id_instrument],dr)){
				if (dr[ _internalNameDictionary[Fields.Id_instrument] ] == DBNull.Value){
					SetNull(Fields.Id_instrument);
				}
				else {
					Id_instrument = (long)dr[_internalNameDictionary[Fields.Id_instrument]];
					UnsetNull( Fields.Id_instrument );
				}
			}else{
				_isReadOnly = true;
				SetNull(Fields.Id_instrument);
			}

			if(HasField(_internalNameDictionary[Fields.Purchase_state],dr)){
				if (dr[ _internalNameDictionary[Fields.Purchase_state] ] == DBNull.Value){
					SetNull(Fields.Purchase_state);
				}
				else {
					Purchase_state = (long)dr[_internalNameDictionary[Fields.Purchase_state]];
					UnsetNull( Fields.Purchase_state );
				}
			}else{
				_isReadOnly = true;
				SetNull(Fields.Purchase_state);
			}

			if(HasField(_internalNameDictionary[Fields.Id_group],dr)){
				if (dr[ _internalNameDictionary[Fields.Id_group] ] == DBNull.Value){
					SetNull(Fields.Id_group);
				}
				else {
					Id_group = (long)dr[_internalNameDictionary[Fields.Id_group]];
					UnsetNull( Fields.Id_group );
				}
			}else{
				_isReadOnly = true;
				SetNull(Fields.Id_group);
			}

			if(HasField(_internalNameDictionary[Fields.Id_savegame],dr)){
				if (dr[ _internalNameDictionary[Fields.Id_savegame] ] == DBNull.Value){
					SetNull(Fields.Id_savegame);
				}
				else {
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull( Fields.Id_savegame );
				}
			}else{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}

			// concurrency handling - save the state of this object
			if (_concurrency != DAO.Instrument_owned.ConcurrencyOptions.Ignore) {
				// The snapshot is taken only when concurrency checking is on, and it must follow
				// all field assignments.
				_concurrencyArray = GetSerializedObject(this);
			}
		}



		protected bool HasField(string fieldName, SqliteDataReader reader){
			for(int i = 0; i < reader.FieldCount; i++)
			{
				if(reader.GetName(i) == fieldName){
					return true;
				}
			}
			return false;
		}

		protected bool HasField(string fieldName, DataRow row){
			return row.Table.Columns.Contains(fieldName);
		}

		protected void Get(long id, List<DAO.Instrument_owned.Fields> fields){

			// build field names
			var fieldNames = "[id],";
			if(fields == null || fields.Count == 0){
				fieldNames = "*";
			}else{
				foreach (var field in fields) {
					fieldNames += "["+_internalNameDictionary[field]+"],";
				}
				fieldNames = fieldNames.TrimEnd(',');
			}

			// id is a long, so concatenating it into the SQL yields only digits. The column names
			// come only from the fixed name dictionary.
			var sql = "SELECT "+fieldNames+" FROM [instrument_owned] WHERE id="+id;
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()){
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = connection;

				try{
					using (SqliteDataReader dr = cmd.ExecuteReader()) {
						// A missing row throws here, inside the try, so callers receive it wrapped
						// in a generic Exception that carries the SQL text.
						if (dr.HasRows == false)
							throw new DAO.RowNotFoundException("instrument_owned: Could not find row with id of " + id);

						while (dr.Read()){
							// id - Int64
							Id = (long)dr["id"];
							UnsetNull( Fields.Id );

							// id_instrument - Int64

							if (!HasField("id_instrument",dr) || dr.IsDBNull(dr.GetOrdinal("id_instrument"))){
								SetNull( Fields.Id_instrument );
							}else{
								Id_instrument = (long)dr["id_instrument"];
								UnsetNull( Fields.Id_instrument );
							}
							// purchase_state - Int64

							if (!HasField("purchase_state",dr) || dr.IsDBNull(dr.GetOrdinal("purchase_state"))){
								SetNull( Fields.Purchase_state );
							}else{
								Purchase_state = (long)dr["purchase_state"];
								UnsetNull( Fields.Purchase_state );
							}
							// id_group - Int64

							if (!HasField("id_group",dr) || dr.IsDBNull(dr.GetOrdinal("id_group"))){
								SetNull( Fields.Id_group );
							}else{
								Id_group = (long)dr["id_group"];
								UnsetNull( Fields.Id_group );
							}
							// id_savegame - Int64

							if (!HasField("id_savegame",dr) || dr.IsDBNull(dr.GetOrdinal("id_savegame"))){
								SetNull( Fields.Id_savegame );
							}else{
								Id_savegame = (long)dr["id_savegame"];
								UnsetNull( Fields.Id_savegame );
							}

						}
						_isDirty = false;

						// concurrency handling - serialize the array so we can compare in the future when updating the db
						if (_concurrency != DAO.Instrument_owned.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception ex){
					throw new Exception("SQL: "+ cmd.CommandText, ex);
				}
			}
		}

		private void Get(long id){
			// call the extanded version, but with null fields (all fields)
			Get( id,null );
		}

		// private helper methods
		private void UnsetNull(Fields field) {
			_nullDictionary[field] = false;
		}
		public void SetNull(Fields field) {
			// Marking a field null also marks the row dirty, so Save will write NULL for it.
			// UnsetNull does not touch the dirty flag, because every property setter already sets
			// it.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		public bool IsNull(Fields field) {
			return _nullDictionary[field];
		}

		private void ResetToDefault() {
			// Fields.Id is left out, so its null flag keeps its last value.
			_nullDictionary[Fields.Id_instrument] =  true;
			_nullDictionary[Fields.Purchase_state] =  true;
			_nullDictionary[Fields.Id_group] =  true;
			_nullDictionary[Fields.Id_savegame] =  true;




			// save the original value of the primary key (used when updateing)
			_oldPrimaryKeyValue = _id;
		}
		public void Delete(){
			var sql = "DELETE FROM [instrument_owned] WHERE [id]="+_id;
			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()){
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try{
					cmd.ExecuteNonQuery();
				}
				catch(Exception ex){
					throw new Exception("SQL: "+ cmd.CommandText, ex);
				}
			}

			// After a delete the value fields are flagged null again. _id keeps the deleted key,
			// and because _isUpdate is cleared, the next Save inserts a new row.
			ResetToDefault();

			_isDirty = false;
			_isUpdate = false;
		}

		public void Save(){
			Save(false);
		}
		public void Save(bool forceSave){

			// only save if something needs saving
			if (!_isDirty)
				return;

			// check that object is not in a read-only state (i.e. partially loaded)
			if(_isReadOnly && forceSave != true)
				throw new DAO.ReadOnlyException("instrument_owned is in a read-only state because only partial fields have been loaded!");

			if(_isUpdate == false){
				// insert
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()){
					try{
						cmd.Connection = connection;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = "INSERT INTO [instrument_owned] ([id_group],[id_instrument],[id_savegame],[purchase_state]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
						// A field still flagged null is written as SQL NULL. A new object that
						// sets no values inserts NULL in all four columns.
						cmd.Parameters.Add( IsNull(Fields.Id_group) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_group}  );
						cmd.Parameters.Add( IsNull(Fields.Id_instrument) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_instrument}  );
						cmd.Parameters.Add( IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_savegame}  );
						cmd.Parameters.Add( IsNull(Fields.Purchase_state) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _purchase_state}  );

						var newId = cmd.ExecuteScalar();
						// The command text runs the INSERT and then returns last_insert_rowid(),
						// which comes back as a 64-bit integer, so the cast to long holds.
						_id = (long) newId;
						_oldPrimaryKeyValue = _id;	// remember to update cached primary key


					_isUpdate = true;
					// only mark clean if the insert command succeeded
					_isDirty = false;


						// concurrency handling - update serialized object
						if (_concurrency != DAO.Instrument_owned.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(new DAO.Instrument_owned(_id));
						}
					}
					catch (Exception ex) {
						// Only exceptions whose message contains "is full" go to the disk-full
						// handler. In that path nothing is rethrown here, and _isDirty stays true
						// because the assignment above was not reached.
						if(ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						else
							throw new Exception("SQL: "+ cmd.CommandText, ex);
					}

				}
			}else{
				// update
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand()){
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [instrument_owned] SET [id_group]=@val1,[id_instrument]=@val2,[id_savegame]=@val3,[purchase_state]=@val4 WHERE id=@val5";
					cmd.Parameters.Add( IsNull(Fields.Id_group) ? new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _id_group}  );
					cmd.Parameters.Add( IsNull(Fields.Id_instrument) ? new SqliteParameter("@val2", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) {Value = _id_instrument}  );
					cmd.Parameters.Add( IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _id_savegame}  );
					cmd.Parameters.Add( IsNull(Fields.Purchase_state) ? new SqliteParameter("@val4", DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _purchase_state}  );
					// The WHERE clause uses the key cached at load or insert time, so the UPDATE
					// targets the row that was loaded.
					cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

					// concurrency check
					if( (_concurrency != DAO.Instrument_owned.ConcurrencyOptions.Ignore) && !IsDataEqual() ) {
						throw new DAO.OutOfSyncException("instrument_owned: Row is out of sync with database! Changes not written to database!");
					}

					try{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;

				_isUpdate = true;
				// only mark clean if the update command succeeded
				_isDirty = false;

						// concurrency handling - update serialized object
						if (_concurrency != DAO.Instrument_owned.ConcurrencyOptions.Ignore) {
							_concurrencyArray = GetSerializedObject(new DAO.Instrument_owned(_id));
						}
					}
					catch (Exception ex) {
						if(ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						else
							throw new Exception("SQL: "+ cmd.CommandText, ex);
					}
				}
			}
		}

		#endregion

		#region Static Generic LayerGen methods
		/// <summary>
		/// Fetch all rows from the database as a DataTable
		/// </summary>
		internal static DataTable GetAll() {
			return GetBySqlStatement("SELECT * FROM [instrument_owned]");
		}

		/// <summary>
		/// Execute a sql statement directly on the database. String arguments replacing {#} are passed as parameters.
		/// i.e. DataTable dtbl = GetBySqlStatement("SELECT * FROM [instrument_owned] WHERE id_savegame={0}", 1);
		/// </summary>
		/// <returns>The rows returned by the statement, or null if there are none.</returns>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams){
			// substitute the {#} with "@val#" and handle strings selected
			int i = 0;
			int j = 1;
			var substituteDictionary = new Dictionary<string, string>();
			foreach (var param in sqlParams) {
				if (param is string) {
					// A quoted placeholder such as '{0}' is replaced first, including its quotes,
					// so a string argument becomes a bound parameter and not a literal. Example:
					// "name='{0}'" with "x" becomes "name=@val1", with @val1 bound to "x".
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					// j counts only string arguments, so @val numbering can differ from
					// placeholder indexes. For ("{0},{1}", 5, "a") the result is "5,@val1".
					sql = sql.Replace("{" + i + "}", "@val" + j);
					substituteDictionary.Add("@val" + j, (string) param);
					j++;
				}else{
					// Arguments that are not strings are spliced into the text through ToString()
					// and are not bound. A null argument throws here.
					sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				i++;
			}

			var connectionString = Universal.GetConnectionString();
			var connection = DAO.SingletonConnection.getConnection(connectionString);

			using (var cmd = new SqliteCommand()){
				cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach (var keyValuePair in substituteDictionary) {
					cmd.Parameters.AddWithValue(keyValuePair.Key,keyValuePair.Value );
				}

				try{
					using (var dao = new SqliteDataAdapter()) {
						using (var dataSet = new DataSet()) {
							dao.SelectCommand = cmd;
							dao.Fill(dataSet);	// fill the dataset with the rows returned from the select command
							if (dataSet.Tables.Count > 0)
								return dataSet.Tables[0];
						}
					}
				}
				catch(Exception ex){
					throw new Exception("SQL: "+cmd.CommandText, ex);
				}
			}

			// Reached only when the adapter produced no table. An empty result set still returns a
			// table with zero rows.
			return null;
		}

		#endregion

		#region Concurrency helper methods

		private byte[] GetSerializedObject(Instrument_owned cls){
			// columns could also be individually serialized

			byte[] serializedObject1 = ObjectToByteArray( cls.Id );
			byte[] serializedObject2 = ObjectToByteArray( cls.Id_instrument );
			byte[] serializedObject4 = ObjectToByteArray( cls.Purchase_state );
			byte[] serializedObject5 = ObjectToByteArray( cls.Id_group );
			byte[] serializedObject6 = ObjectToByteArray( cls.Id_savegame );

			byte[] returnObject = new byte[ serializedObject1.Length + serializedObject2.Length + serializedObject4.Length + serializedObject5.Length + serializedObject6.Length ];

			Array.Copy(serializedObject1 ,0,returnObject,0 ,serializedObject1.Length);
			Array.Copy(serializedObject2 ,0,returnObject,serializedObject1.Length ,serializedObject2.Length);
			Array.Copy(serializedObject4 ,0,returnObject,serializedObject1.Length + serializedObject2.Length ,serializedObject4.Length);
			Array.Copy(serializedObject5 ,0,returnObject,serializedObject1.Length + serializedObject2.Length + serializedObject4.Length ,serializedObject5.Length);
			Array.Copy(serializedObject6 ,0,returnObject,serializedObject1.Length + serializedObject2.Length + serializedObject4.Length + serializedObject5.Length ,serializedObject6.Length);

			return returnObject;
		}

		// compare local data with database data
		protected bool IsDataEqual(){
			// Loads a fresh copy of the row by the current Id, not by _oldPrimaryKeyValue. A
			// missing row makes that load throw RowNotFoundException instead of returning false.
			var objInDatabase = new DAO.Instrument_owned(this.Id);
			// Holds the snapshot taken at the last Fill, Get or successful Save, and stays null
			// when concurrency is Ignore. Only call this method when concurrency is on.
			var c1 = _concurrencyArray;
			var c2 = GetSerializedObject(objInDatabase);

			// The snapshot length is fixed at five 8-byte longs (40 bytes), so only the byte
			// compare below can tell rows apart. Both arrays must be built by GetSerializedObject
			// in the same field order for the compare to hold.
			if(c1.Length != c2.Length){
				return false;
			}

			for (int i = 0; i < c1.Length; i++) {
				if(c1[i] != c2[i]){
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Every value here is boxed from a long property, so the null and string branches are
		/// never taken with the current callers.
		/// </summary>
		private byte[] ObjectToByteArray(object obj){
			if(obj == null){
				return new byte[0];
			}
			if(obj is long){
				return BitConverter.GetBytes((long)obj);
			}
			return Encoding.UTF8.GetBytes(obj.ToString());
		}

		#endregion
	}
}
