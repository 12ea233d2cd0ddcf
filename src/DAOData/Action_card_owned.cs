using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Action_card_owned.Fields;

namespace DAOData
{
	/// <summary>
	/// Base row object for action_card_owned. It tracks per-field null flags, a dirty flag, a
	/// read-only flag for partial loads, and an optional byte snapshot for change detection.
	/// </summary>
	[System.Serializable]
	public abstract class Action_card_owned
	{
		#region variables

		private long _id;
		private long _id_card;
		private long _id_savegame;
		private long _card_read;
		private long _active;
		private bool _isDirty;
		private readonly string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly;

		private byte[] _concurrencyArray;
		private readonly DAO.Action_card_owned.ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "action_card_owned";
		protected const string LayerGenTableNameDelimited = "[action_card_owned]";
		private const string LayerGenFieldNames = "[active],[card_read],[id_card],[id_savegame]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Every field starts null. A field is written as NULL until it is set or loaded.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>();
		/// <summary>
		/// Maps each field to its column name. Get and Fill look up columns only through this map.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>();
		private long _oldPrimaryKeyValue;
		private readonly string ConnectionString = Universal.GetConnectionString();

		#endregion

		#region constructors

		/// <summary>
		/// Create a new Action_card_owned, populating all fields with default values.
		/// The Data Access Layer will call the other Action_card_owned constructors
		/// when loading from database.
		/// </summary>
		protected Action_card_owned()
		{
			_concurrency = DAO.Action_card_owned.ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			// In the default constructors _id is 0 here. Insert later replaces both values with
			// the new rowid.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned and populate it with
		/// data from its row in the DB.
		/// </summary>
		/// <param name="id">Primary Key</param>
		protected Action_card_owned(long id)
		{
			_concurrency = DAO.Action_card_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			Get(id);
			// Set after Get, so it holds the loaded key that Save uses in its WHERE clause.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned and populate it with
		/// data from its row in the DB, but only load the given fields.
		/// </summary>
		/// <param name="id">Primary key</param>
		/// <param name="fields">Field that should be loaded</param>
		protected Action_card_owned(long id, List<Fields> fields)
		{
			_concurrency = DAO.Action_card_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Only a non-empty field list makes the object read-only. Null or empty loads all
			// columns and stays writable.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned and populate it with
		/// data from a DataRow (e.g. from a User-defined query)
		/// </summary>
		/// <param name="dr">DataRow to populate from</param>
		/// <remarks>
		/// Fields missing from the data row are set to null
		/// and make this instance read only.
		/// </remarks>
		protected Action_card_owned(DataRow dr)
		{
			_concurrency = DAO.Action_card_owned.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			Fill(dr);
			// Fill runs property setters that mark the object dirty. Clearing the flag afterwards
			// makes a freshly filled object report no changes.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned, populating all fields with default values.
		/// The Data Access Layer will call the other Action_card_owned constructors
		/// when loading from database.
		/// </summary>
		/// <param name="concurrency"></param>
		protected Action_card_owned(DAO.Action_card_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned and populate it with
		/// data from its row in the DB.
		/// </summary>
		/// <param name="id">Primary Key</param>
		/// <param name="concurrency"></param>
		protected Action_card_owned(long id, DAO.Action_card_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned and populate it with
		/// data from its row in the DB, but only load the given fields.
		/// </summary>
		/// <param name="id">Primary key</param>
		/// <param name="fields">Field that should be loaded</param>
		/// <param name="concurrency"></param>
		protected Action_card_owned(long id, List<Fields> fields, DAO.Action_card_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");

			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Create a new Action_card_owned and populate it with
		/// data from a DataRow (e.g. from a User-defined query)
		/// </summary>
		/// <param name="dr">DataRow to populate from</param>
		/// <param name="concurrency"></param>
		/// <remarks>
		/// Fields missing from the data row are set to null
		/// and make this instance read only.
		/// </remarks>
		protected Action_card_owned(DataRow dr, DAO.Action_card_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Fields
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Id_card, true);
			_nullDictionary.Add(Fields.Id_savegame, true);
			_nullDictionary.Add(Fields.Card_read, true);
			_nullDictionary.Add(Fields.Active, true);

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Id_card, "id_card");
			_internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
			_internalNameDictionary.Add(Fields.Card_read, "card_read");
			_internalNameDictionary.Add(Fields.Active, "active");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region properties

		public virtual long Id
		{
			// Setting Id does not clear its null flag. Only loading or Fill does.
			get { return _id; }
			// protected so that the derived DAO class can set it
			protected set { _id = value; _isDirty = true; }
		}

		public virtual long Id_card
		{
			get{ return _id_card;}
			// Each setter clears the field's null flag and marks the object dirty, even when the
			// value is unchanged.
			set{ _id_card = value; _isDirty = true; UnsetNull(Fields.Id_card); }
		}

		public virtual long Id_savegame
		{
			get{ return _id_savegame;}
			set{ _id_savegame = value; _isDirty = true; UnsetNull(Fields.Id_savegame); }
		}

		public virtual long Card_read
		{
			get{ return _card_read;}
			set{ _card_read = value; _isDirty = true; UnsetNull(Fields.Card_read); }
		}

		public virtual long Active
		{
			get{ return _active;}
			set{ _active = value; _isDirty = true; UnsetNull(Fields.Active); }
		}

		#endregion

		#region data access methods

		/// <summary>
		/// Populate members from DataRow
		/// </summary>
		/// <param name="dr"></param>
		protected void Fill(DataRow dr)
		{
			if (this.HasField(_internalNameDictionary[Fields.Id], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) {
					this.SetNull(Fields.Id);
				}
				else {
					// The DataRow column must hold a boxed long. The unbox cast throws for other
					// integer types.
					this.Id = (long) dr[_internalNameDictionary[Fields.Id]];
					this.UnsetNull(Fields.Id);
				}
			}
			else 
			{
				// A DataRow lacking any column makes the object read-only. Saving it would
				// overwrite that column with NULL.
				this._isReadOnly = true;
				this.SetNull(Fields.Id);
			}

			if (this.HasField(_internalNameDictionary[Fields.Id_card], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Id_card]] == DBNull.Value) {
					this.SetNull(Fields.Id_card);
				}
				else {
					this.Id_card = (long) dr[_internalNameDictionary[Fields.Id_card]];
					this.UnsetNull(Fields.Id_card);
				}
			}
			else 
			{
				this._isReadOnly = true;
				this.SetNull(Fields.Id_card);
			}

			if (this.HasField(_internalNameDictionary[Fields.Id_savegame], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value) {
					this.SetNull(Fields.Id_savegame);
				}
				else {
					this.Id_savegame = (long) dr[_internalNameDictionary[Fields.Id_savegame]];
					this.UnsetNull(Fields.Id_savegame);
				}
			}
			else 
			{
				this._isReadOnly = true;
				this.SetNull(Fields.Id_savegame);
			}

			if (this.HasField(_internalNameDictionary[Fields.Card_read], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Card_read]] == DBNull.Value) {
					this.SetNull(Fields.Card_read);
				}
				else {
					this.Card_read = (long) dr[_internalNameDictionary[Fields.Card_read]];
					this.UnsetNull(Fields.Card_read);
				}
			}
			else 
			{
				this._isReadOnly = true;
				this.SetNull(Fields.Card_read);
			}

			if (this.HasField(_internalNameDictionary[Fields.Active], dr)) 
			{
				if (dr[_internalNameDictionary[Fields.Active]] == DBNull.Value) {
					this.SetNull(Fields.Active);
				}
				else {
					this.Active = (long) dr[_internalNameDictionary[Fields.Active]];
					this.UnsetNull(Fields.Active);
				}
			}
			else 
			{
				this._isReadOnly = true;
				this.SetNull(Fields.Active);
			}

			// The snapshot is taken after all fields are set, so it reflects the row as filled.
			if (_concurrency != DAO.Action_card_owned.ConcurrencyOptions.Ignore)
			{
				// track the original values
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Check if reader contains field
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Name matching here is case-sensitive. The DataRow overload below uses
			// DataColumnCollection.Contains, which ignores case.
			for (int i=0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName) return true;
			}
			return false;
		}

		/// <summary>
		/// Check if row contains field
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Populate class with data from database
		/// </summary>
		/// <param name="id">Primary Key</param>
		/// <param name="fields"></param>
		protected void Get(long id, List<Fields> fields)
		{
			// The id column is always selected first, so the reader at line 483 can read it
			// without a HasField check. A null or empty list selects every column.
			string fieldString = "[id],";
			if (fields == null || fields.Count == 0) 
			{
				fieldString = "*";
			}
			else
			{
				foreach (Fields field in fields) 
				{
					fieldString += "[" + _internalNameDictionary[field] + "],";
				}
				// This removes the trailing comma left by the loop, e.g. "[id],[active]," becomes
				// "[id],[active]".
				fieldString = fieldString.TrimEnd(',');
			}
			string CommandText = "SELECT " + fieldString + " FROM [action_card_owned] WHERE id=" + id;
			
			// The connection comes from the shared getter and is not disposed here. Only the
			// command is.
			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = CommandText;
				cmd.Connection = cn;

				try
				{
					using (SqliteDataReader rdr = cmd.ExecuteReader())
					{
						// The not-found exception is caught below and rethrown wrapped with the
						// SQL text. Callers see a plain Exception whose inner exception is
						// RowNotFoundException.
						if (!rdr.HasRows) throw new DAO.RowNotFoundException("action_card_owned: Could not find row with id of " + id);

						while (rdr.Read()) 
						{
							// The setter marks the object dirty. The flag is cleared after the loop.
							this.Id = (long) rdr[LayerGenPrimaryKey];
							this.UnsetNull(Fields.Id);
							// A column excluded by the field list is treated as null, the same as
							// a stored NULL.
							if (!this.HasField("id_card", rdr)){
								this.SetNull(Fields.Id_card);
							}
							else {
								if (rdr.IsDBNull(rdr.GetOrdinal("id_card"))) {
									this.SetNull(Fields.Id_card);
								}
								else {
									this.Id_card = (long) rdr["id_card"];
									this.UnsetNull(Fields.Id_card);
								}
							}
							if (!this.HasField("id_savegame", rdr)){
								this.SetNull(Fields.Id_savegame);
							}
							else {
								if (rdr.IsDBNull(rdr.GetOrdinal("id_savegame"))) {
									this.SetNull(Fields.Id_savegame);
								}
								else {
									this.Id_savegame = (long) rdr["id_savegame"];
									this.UnsetNull(Fields.Id_savegame);
								}
							}
							if (!this.HasField("card_read", rdr)){
								this.SetNull(Fields.Card_read);
							}
							else {
								if (rdr.IsDBNull(rdr.GetOrdinal("card_read"))) {
									this.SetNull(Fields.Card_read);
								}
								else {
									this.Card_read = (long) rdr["card_read"];
									this.UnsetNull(Fields.Card_read);
								}
							}
							if (!this.HasField("active", rdr)){
								this.SetNull(Fields.Active);
							}
							else {
								if (rdr.IsDBNull(rdr.GetOrdinal("active"))) {
									this.SetNull(Fields.Active);
								}
								else {
									this.Active = (long) rdr["active"];
									this.UnsetNull(Fields.Active);
								}
							}
						}
						this._isDirty = false;
						// A snapshot is kept only when concurrency is not Ignore. IsDataEqual
						// depends on it being set by a load or save.
						if (_concurrency != DAO.Action_card_owned.ConcurrencyOptions.Ignore)
						{
							// track the original values
							_concurrencyArray = GetSerializedObject(this);
						}	
					}
				}
				catch (Exception e) {
					// throw our own message
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
		}

		/// <summary>
		/// Populate class with data from database
		/// </summary>
		/// <param name="id">Primary Key</param>
		private void Get(long id){
			this.Get(id, null);
		}

		/// <summary>
		/// Clearing the null flag does not mark the object dirty. The property setters do that.
		/// </summary>
		private void UnsetNull(Fields field){
			_nullDictionary[field] = false;
		}
		/// <summary>
		/// Marking a field null also marks the object dirty, so Save will write NULL for it.
		/// </summary>
		public void SetNull(Fields field){
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		public bool IsNull(Fields field){
			return _nullDictionary[field];
		}
		private void ResetToDefault(){
			_nullDictionary[Fields.Id_card] = true;
			_nullDictionary[Fields.Id_savegame] = true;
			_nullDictionary[Fields.Card_read] = true;
			_nullDictionary[Fields.Active] = true;
			_oldPrimaryKeyValue = _id; // because the derived DAO class could have changed this
		}

		/// <summary>
		/// Delete record from datbase
		/// </summary>
		public void Delete()
		{
			// The key is taken from _id, not _oldPrimaryKeyValue. A key changed by a derived class
			// after loading deletes by the new value.
			string CommandText = "DELETE FROM [action_card_owned] WHERE [id]=" + this._id;

			SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = CommandText;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception e) {
					// throw our own message
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// After deletion the fields are null and _isUpdate is false. The next Save, once a
			// value is set, inserts a new row instead of updating.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Save (insert or update) the current
		/// Action_card_owned to the database.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Save (insert or update) the current
		/// Action_card_owned to the database.
		/// </summary>
		/// <param name="forceSave">If the object was loaded with Fields specified, then this will
		/// force a save when the object is in a Read-Only state</param>
		/// <remarks>Forcing the save should only be used when you've got a good reason.</remarks>
		public void Save(bool forceSave)
		{
			// Nothing is written and no exception is raised when the object is unchanged, even if
			// it is read-only.
			if (!_isDirty) return;
			// A partially loaded row refuses to save unless forced. A forced save writes NULL for
			// every field that was not loaded, because unloaded fields are still marked null.
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("action_card_owned is in a read-only state because only partial fields have been loaded!");
			if (!_isUpdate)
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// Both statements run in one command. The INSERT returns no result set, so
						// ExecuteScalar yields the new rowid from the SELECT, which SQLite returns
						// as Int64.
						cmd.CommandText = "INSERT INTO [action_card_owned] ([active],[card_read],[id_card],[id_savegame]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
						// Null fields are stored as SQL NULL. A row saved with unset fields reads
						// back as null.
						if (this.IsNull(Fields.Active)) cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = _active });
						if (this.IsNull(Fields.Card_read)) cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = _card_read });
						if (this.IsNull(Fields.Id_card)) cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = _id_card });
						if (this.IsNull(Fields.Id_savegame)) cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
						object result = cmd.ExecuteScalar();
						// The new key is taken only after a successful insert. On failure _id,
						// _isUpdate and _isDirty stay as they were, so a retry inserts again.
						this._id = (long) result;
						_oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;
						if (_concurrency != DAO.Action_card_owned.ConcurrencyOptions.Ignore)
						{
							// track the original values
							_concurrencyArray = GetSerializedObject(new DAO.Action_card_owned(_id));
						}
					}
					catch (Exception e) {
						// throw our own message
						if (e.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						} else {
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}
				}
			}
			else
			{
				SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [action_card_owned] SET [active]=@val1,[card_read]=@val2,[id_card]=@val3,[id_savegame]=@val4 WHERE id=@val5";
					if (this.IsNull(Fields.Active)) cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = _active });
					if (this.IsNull(Fields.Card_read)) cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = _card_read });
					if (this.IsNull(Fields.Id_card)) cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val3", DbType.Int64) { Value = _id_card });
					if (this.IsNull(Fields.Id_savegame)) cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value }); else cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame });
					// The WHERE uses the key the row was loaded or inserted with, not the current
					// _id. If a derived class changes Id, the update still targets the stored row
					// and moves it to the new key.
					cmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);
					// The check runs before the write, so an out-of-sync row throws and nothing is
					// written. It compares against the snapshot taken at the last load or save.
					if (_concurrency != DAO.Action_card_owned.ConcurrencyOptions.Ignore)
					{
						// check if still the same :)
						if (!IsDataEqual())
						{
							throw new DAO.OutOfSyncException("action_card_owned: Row is out of sync with database! Changes not written to database!");
						}
					}
					try
					{
						cmd.ExecuteNonQuery();
						_oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;
						if (_concurrency != DAO.Action_card_owned.ConcurrencyOptions.Ignore)
						{
							// track the original values
							_concurrencyArray = GetSerializedObject(new DAO.Action_card_owned(_id));
						}
					}
					catch (Exception e) {
						// throw our own message
						if (e.Message.Contains("is full")) {
							SqliteDatabase.HandleDiskFullException((SqliteException)e);
						} else {
							throw new Exception("SQL: " + cmd.CommandText, e);
						}
					}
				}
			}
		}

		/// <summary>
		/// Return all entries.
		/// </summary>
		/// <returns>System.Data.Datatable of entries found</returns>
		internal static DataTable GetAll()
		{
			return DAOData.Action_card_owned.GetBySqlStatement("SELECT * FROM [action_card_owned]");
		}

		/// <summary>
		/// Allows the user to specify a SQL statement with placeholders, e.g.
		/// GetBySqlStatement("SELECT * FROM [action_card_owned] WHERE [id_savegame]={0}", 3);
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="sqlParams"></param>
		/// <returns>System.Data.DataTable</returns>
		/// <remarks>The placeholders {0}, {1}, ... are replaced by the given parameters.</remarks>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// Placeholder {n} maps to @val(n+1). With sqlParams (3), "{0}" becomes @val1 bound to
			// 3. Every placeholder gets a parameter even if the SQL never uses it.
			int iCount = 0;
			int sqliteCount = 1;
			Dictionary<string, object> sqliteParams = new Dictionary<string, object>();
			//search sql for params and replace with a sqlite param
			foreach (object obj in sqlParams)
			{
				if(obj is string)
				{
					//replace string param with sqlite param and add to dictionary
					sql = sql.Replace("'{" + iCount + "}'", "@val" + sqliteCount); // sqlite db params start at val1
					sql = sql.Replace("{" + iCount + "}", "@val" + sqliteCount); // sqlite db params start at val1
					sqliteParams.Add("@val" + sqliteCount, (string)obj);
					sqliteCount++;
				}
				else
				{
					// Non-string values replace only the bare placeholder. A quoted '{n}' for a
					// number would become '@valN', a literal string.
					sql = sql.Replace("{" + iCount + "}", "@val" + sqliteCount);
					sqliteParams.Add("@val" + sqliteCount, obj);
					sqliteCount++;
				}
				iCount++;
			}

			SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				//Add parameters to command, which will be passed to the database
				foreach (KeyValuePair<string,object> item in sqliteParams)
				{
					cmd.Parameters.AddWithValue(item.Key, item.Value);
				}

				try
				{
					using (SqliteDataAdapter da = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);
							// Only the first result set is returned. Any further statements'
							// tables are dropped.
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception e) {
					// throw our own message
					throw new Exception("SQL: " + cmd.CommandText, e);
				}
			}
			// Reached only when the query produced no tables. Callers get null rather than an
			// empty table.
			return null;
		}

		#endregion

		#region public methods

		/// <summary>
		/// The snapshot holds values only, not null flags. A null field and a field holding 0
		/// serialize the same way.
		/// </summary>
		private byte[] GetSerializedObject(Action_card_owned cls)
		{
			byte[] b1 = this.ObjectToByteArray(cls.Id); // Int64
			byte[] b2 = this.ObjectToByteArray(cls.Id_card); // Int64
			byte[] b3 = this.ObjectToByteArray(cls.Id_savegame); // Int64
			byte[] b4 = this.ObjectToByteArray(cls.Card_read); // Int64
			byte[] b5 = this.ObjectToByteArray(cls.Active); // Int64
			// There are five Int64 values at 8 bytes each. For example, 40 bytes with fields at
			// offsets 0, 8, 16, 24 and 32, in the order Id, Id_card, Id_savegame, Card_read,
			// Active.
			byte[] bArray = new byte[b1.Length + b2.Length + b3.Length + b4.Length + b5.Length];
			System.Array.Copy(b1,0,bArray,0,b1.Length);
			System.Array.Copy(b2,0,bArray,b1.Length,b2.Length);
			System.Array.Copy(b3,0,bArray,b1.Length + b2.Length,b3.Length);
			System.Array.Copy(b4,0,bArray,b1.Length + b2.Length + b3.Length,b4.Length);
			System.Array.Copy(b5,0,bArray,b1.Length + b2.Length + b3.Length + b4.Length,b5.Length);
			return bArray;
		}

		protected bool IsDataEqual()
		{
			// This reloads the row by the current Id and compares its 40-byte serialization with
			// the snapshot. If the row is gone, the load throws instead of returning false.
			DAO.Action_card_owned cls1 = new DAO.Action_card_owned(this.Id);
			byte[] cls1Serial = _concurrencyArray; // (source)
			byte[] cls2Serial = GetSerializedObject(cls1); // (output)
			// Both arrays come from the same five Int64 fields, so the lengths always match (40
			// bytes). The byte loop decides the result.
			if (cls1Serial.Length != cls2Serial.Length)
			{
				return false;
			}
			else
			{
				for (int i=0; i<cls1Serial.Length; i++)
				{
					if (cls1Serial[i] != cls2Serial[i])
					{
						return false;
					}		
				}
				return true;
			}
		}

		private byte[] ObjectToByteArray(object obj)
		{
			// An empty array is returned for null. The properties passed here are longs and never
			// null.
			if(obj == null)
				return new byte[0];
			 
			// Yields 8 bytes in machine byte order. The snapshot and the reloaded row are built on
			// the same machine, so the order cancels out in the comparison.
			return BitConverter.GetBytes(Convert.ToInt64(obj));
		}

		#endregion
	}
}
