/*
 * Maps one row of the SQLite table gaming_genre to an object that can be loaded by id, filled from
 * a DataRow, inserted, updated and deleted. Each field keeps its value, and a per-field null flag
 * decides whether Save writes that value or database NULL. Loading clears the dirty flag. Setting
 * a property marks the object dirty, and Save does nothing until then. A new object inserts on
 * Save and a loaded one updates, keyed by the id captured at load time. When a concurrency option
 * other than Ignore is used, a byte snapshot taken at load or save is compared with a fresh read
 * before each update. If the two differ, the write is refused.
 */
using System.Collections.Generic;
using Fields = DAO.Gaming_genre.Fields;
using ConcurrencyOptions = DAO.Gaming_genre.ConcurrencyOptions;

namespace DAOData
{
	#region Auto Generated Classes

	/// <summary>
	/// Abstract base holding the row state and SQL. The Fields and ConcurrencyOptions types it uses
	/// are the ones nested in DAO.Gaming_genre, which the update path and concurrency check also
	/// construct by id.
	/// </summary>
	[System.Serializable]
	public abstract class Gaming_genre
	{
		#region Private Fields

		/// <summary>
		/// Primary key. It is set from last_insert_rowid() after an insert, or from the id column
		/// on load, and stays 0 on a new object until the first Save.
		/// </summary>
		private long _id;
		private string _name;
		private float _target_serious_humor;
		private float _target_know_entertain;
		private float _target_age;
		private float _target_sex;
		private long _channel_type;

		// Helper Fields
		private bool _isDirty = false;
		/// <summary>
		/// Field initializers run before any constructor body, so this value exists when each
		/// constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;
		/// <summary>
		/// Chooses the SQL path in Save: false runs INSERT, true runs UPDATE. Constructors that
		/// load a row set it true, a successful insert sets it true, and Delete sets it back to
		/// false.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// Set when only some columns were loaded, either through a non-empty field list or a
		/// DataRow missing a column. Save then throws unless forceSave is passed, so a partial
		/// object cannot overwrite the other columns with NULL or stale values.
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Byte snapshot of all seven values from GetSerializedObject, taken after a load or save.
		/// It is only filled when _concurrency is not Ignore, and IsDataEqual compares it with the
		/// row's current contents.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Readonly, so it is fixed per instance by the constructor. Ignore, the default in
		/// constructors without the parameter, turns off both snapshotting and the out-of-sync
		/// check in Save.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		#endregion

		#region Layer Generated Fields

		protected const string LayerGenTableName = "gaming_genre";
		protected const string LayerGenTableNameDelimited = "[gaming_genre]";
		protected const string LayerGenPrimaryKey = "id";
		private const string LayerGenFieldNames = "[channel_type],[name],[target_age],[target_know_entertain],[target_serious_humor],[target_sex]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6";
		/// <summary>
		/// True means the field is NULL in the database sense, and Save sends DBNull for it
		/// regardless of the stored value. Every constructor starts all seven entries as true.
		/// Value-type setters clear the flag, so an unassigned float on a new object is inserted as
		/// NULL, not 0.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill and the field-list form of Get index it,
		/// so every constructor builds it before loading.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used in the UPDATE's WHERE clause. It is refreshed only after a load, an insert, an
		/// update or ResetToDefault, so if Id changes in between, the update still targets the row
		/// the object was loaded from.
		/// </summary>
		private long _oldPrimaryKeyValue;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Blank object for a new row: _isUpdate is false, so the first Save inserts.
		/// </summary>
		protected Gaming_genre()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            
			_connectionString = ConnectionString;

			// These seven entries must exist before any IsNull, SetNull or UnsetNull call. IsNull
			// uses the indexer getter, which throws for a missing key.
			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			// _id is still 0 here, so the recorded old key is 0 until an insert replaces it.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id. _concurrency is assigned first because Get
		/// reads it to decide whether to take the concurrency snapshot.
		/// </summary>
		protected Gaming_genre(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			// Load
			Get(id);
			// Captured after Get so the UPDATE's WHERE clause uses the key that was actually read.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads only the listed columns plus id. Any non-empty list makes the object read-only for
		/// Save, even when it names every field. A null or empty list loads everything and leaves
		/// it writable.
		/// </summary>
		protected Gaming_genre(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			// Load
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Builds the object from an already-fetched DataRow without querying. Fill marks it
		/// read-only if the row's table lacks any of the seven columns.
		/// </summary>
		protected Gaming_genre(System.Data.DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			// Fill assigns through the property setters, which set _isDirty, so the next line
			// clears it. A freshly filled object is therefore not written back by Save.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// New-row object with an explicit concurrency mode. No snapshot exists yet; the first
		/// insert takes one when the mode is not Ignore.
		/// </summary>
		protected Gaming_genre(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
            
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Same load as the id-only constructor, but the chosen concurrency mode lets Get take a
		/// snapshot right after reading.
		/// </summary>
		protected Gaming_genre(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			// Load
			Get(id);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load with a concurrency mode. Read-only follows the same rule as the other
		/// field-list constructor.
		/// </summary>
		protected Gaming_genre(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Example: fields = [Name] gives true and Save throws without forceSave; fields = null
			// or an empty list gives false.
			_isReadOnly = fields != null && fields.Count > 0;
			
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			// Load
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// DataRow fill with a concurrency mode. Fill takes the snapshot at its end because
		/// _concurrency is already set.
		/// </summary>
		protected Gaming_genre(System.Data.DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>();
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Target_serious_humor, true);
			_nullDictionary.Add(Fields.Target_know_entertain, true);
			_nullDictionary.Add(Fields.Target_age, true);
			_nullDictionary.Add(Fields.Target_sex, true);
			_nullDictionary.Add(Fields.Channel_type, true);
            
			_internalNameDictionary = new Dictionary<Fields, string>();
			_internalNameDictionary.Add(Fields.Id, "id");
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Target_serious_humor, "target_serious_humor");
			_internalNameDictionary.Add(Fields.Target_know_entertain, "target_know_entertain");
			_internalNameDictionary.Add(Fields.Target_age, "target_age");
			_internalNameDictionary.Add(Fields.Target_sex, "target_sex");
			_internalNameDictionary.Add(Fields.Channel_type, "channel_type");
			
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The setter is protected, so outside code cannot change the key. Loading assigns through
		/// it, which sets _isDirty; the load paths then clear it.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			protected set { _id = value; _isDirty = true; }
		}

		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{ 
				_name = value; 
				_isDirty = true; 
		
				// Assigning null to Name both stores null and sets the null flag, and Save then
				// writes NULL.
				if (value == null)
					SetNull(DAO.Gaming_genre.Fields.Name);
				else
					UnsetNull(DAO.Gaming_genre.Fields.Name); 
			}
		}

		public virtual float Target_serious_humor
		{
			get
			{
				return _target_serious_humor;
			}
			// A value-type assignment always clears the null flag, so setting 0 stores a real 0
			// rather than NULL. Only SetNull can make this field NULL again.
			set
			{ 
				_target_serious_humor = value; 
				_isDirty = true; 
		
				UnsetNull(DAO.Gaming_genre.Fields.Target_serious_humor);
			}
		}

		public virtual float Target_know_entertain
		{
			get
			{
				return _target_know_entertain;
			}
			set
			{ 
				_target_know_entertain = value; 
				_isDirty = true; 
		
				UnsetNull(DAO.Gaming_genre.Fields.Target_know_entertain);
			}
		}

		public virtual float Target_age
		{
			get
			{
				return _target_age;
			}
			set
			{ 
				_target_age = value; 
				_isDirty = true; 
		
				UnsetNull(DAO.Gaming_genre.Fields.Target_age);
			}
		}

		public virtual float Target_sex
		{
			get
			{
				return _target_sex;
			}
			set
			{ 
				_target_sex = value; 
				_isDirty = true; 
		
				UnsetNull(DAO.Gaming_genre.Fields.Target_sex);
			}
		}

		public virtual long Channel_type
		{
			get
			{
				return _channel_type;
			}
			set
			{ 
				_channel_type = value; 
				_isDirty = true; 
		
				UnsetNull(DAO.Gaming_genre.Fields.Channel_type);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Copies each column from the row into the object through the setters. A DBNull value sets
		/// the field's null flag. An absent column sets the flag and marks the object read-only.
		/// The loop ends with a concurrency snapshot when enabled.
		/// </summary>
		protected void Fill(System.Data.DataRow dr)
		{
			// HasField checks the row's table schema, so a query that selected fewer columns lands
			// in the else branch rather than throwing on the indexer.
			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Id]] != System.DBNull.Value)
				{
					this.Id = (long)dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Id]];
					this.UnsetNull(DAO.Gaming_genre.Fields.Id);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Id);
			}
			else
			{
                // A missing column makes the object read-only, so Save cannot write NULL over data
                // that was never loaded.
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Id);
			}

			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Name], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Name]] != System.DBNull.Value)
				{
					this.Name = (string)dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Name]];
					this.UnsetNull(DAO.Gaming_genre.Fields.Name);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Name);
			}
			else
			{
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Name);
			}

			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Target_serious_humor], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_serious_humor]] != System.DBNull.Value)
				{
					// Convert.ToSingle accepts any numeric cell type, such as a double from a REAL
					// column, and narrows it to float.
					this.Target_serious_humor = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_serious_humor]]);
					this.UnsetNull(DAO.Gaming_genre.Fields.Target_serious_humor);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Target_serious_humor);
			}
			else
			{
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Target_serious_humor);
			}

			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Target_know_entertain], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_know_entertain]] != System.DBNull.Value)
				{
					this.Target_know_entertain = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_know_entertain]]);
					this.UnsetNull(DAO.Gaming_genre.Fields.Target_know_entertain);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Target_know_entertain);
			}
			else
			{
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Target_know_entertain);
			}

			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Target_age], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_age]] != System.DBNull.Value)
				{
					this.Target_age = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_age]]);
					this.UnsetNull(DAO.Gaming_genre.Fields.Target_age);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Target_age);
			}
			else
			{
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Target_age);
			}

			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Target_sex], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_sex]] != System.DBNull.Value)
				{
					this.Target_sex = System.Convert.ToSingle(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Target_sex]]);
					this.UnsetNull(DAO.Gaming_genre.Fields.Target_sex);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Target_sex);
			}
			else
			{
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Target_sex);
			}

			if(this.HasField(_internalNameDictionary[DAO.Gaming_genre.Fields.Channel_type], dr))
			{
				if(dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Channel_type]] != System.DBNull.Value)
				{
					this.Channel_type = (long)dr[_internalNameDictionary[DAO.Gaming_genre.Fields.Channel_type]];
					this.UnsetNull(DAO.Gaming_genre.Fields.Channel_type);
				}
				else
					SetNull(DAO.Gaming_genre.Fields.Channel_type);
			}
			else
			{
                _isReadOnly = true;
				this.SetNull(DAO.Gaming_genre.Fields.Channel_type);
			}

			// The snapshot is taken after all fields are assigned, so it reflects the loaded row,
			// including empty bytes for a null Name.
			if(_concurrency != ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}

		#endregion

		#region Private Methods
		
		/// <summary>
		/// Linear scan of the reader's column names with ordinal string equality. Example: for
		/// "SELECT [id],[name]" it finds "name" and not "target_age".
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
		{
            for (int i = 0; i < reader.FieldCount; i++)
                if (reader.GetName(i) == fieldName)
                    return true;
            
            return false;		
		}

        /// <summary>
        /// Checks the DataRow's table columns, which covers rows from GetBySqlStatement queries
        /// that selected only some columns.
        /// </summary>
        protected bool HasField(string fieldName, System.Data.DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
		

		/// <summary>
		/// Builds the column list, runs the SELECT, and copies each present, non-NULL column into
		/// the object. Columns that are absent or NULL get their null flag set instead.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// The id column is always selected first, because the read loop casts reader[id] for
			// every row without a presence check.
			string selectFields = "[id],";

			// Null or empty list means every column. Example: fields = [Name, Target_age] gives
			// "[id],[name],[target_age]" after the trailing comma is trimmed.
			if(fields == null || fields.Count == 0)
				selectFields = "*";
			else
			{
				foreach(Fields field in fields)
					selectFields += "[" + _internalNameDictionary[field] + "],";
			
				selectFields = selectFields.TrimEnd(new char[]{','});
			}

			// From Layer Generator
			string sql = "SELECT " + selectFields + " FROM [" + LayerGenTableName + "] WHERE id=" + id;
			// A shared connection is obtained from DAO.SingletonConnection and is not disposed
			// here. Only the command and reader are scoped by using blocks.
			Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			
			using(Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{			
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;

				try
				{
					using(Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This exception is raised inside the try, so callers receive it as the
						// inner exception of the System.Exception thrown by the catch below.
						if(!reader.HasRows)
							throw new DAO.RowNotFoundException( "gaming_genre: Could not find row with id of " + id);

						while(reader.Read())
						{
							// An id cast to long is expected; if a query produced more than one
							// row, each iteration overwrites the fields and the last row wins.
							this.Id = (long)reader[LayerGenPrimaryKey];
							this.UnsetNull(DAO.Gaming_genre.Fields.Id);

							// The presence check runs before GetOrdinal, so a partial SELECT sets
							// the null flag instead of failing on the missing name.
							if(!this.HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
								SetNull(DAO.Gaming_genre.Fields.Name);
							else
							{
								this.Name = (string)reader["name"];
								this.UnsetNull(DAO.Gaming_genre.Fields.Name);
							}

							if(!this.HasField("target_serious_humor", reader) || reader.IsDBNull(reader.GetOrdinal("target_serious_humor")))
								SetNull(DAO.Gaming_genre.Fields.Target_serious_humor);
							else
							{
								this.Target_serious_humor = (float)reader["target_serious_humor"];
								this.UnsetNull(DAO.Gaming_genre.Fields.Target_serious_humor);
							}

							if(!this.HasField("target_know_entertain", reader) || reader.IsDBNull(reader.GetOrdinal("target_know_entertain")))
								SetNull(DAO.Gaming_genre.Fields.Target_know_entertain);
							else
							{
								this.Target_know_entertain = (float)reader["target_know_entertain"];
								this.UnsetNull(DAO.Gaming_genre.Fields.Target_know_entertain);
							}

							if(!this.HasField("target_age", reader) || reader.IsDBNull(reader.GetOrdinal("target_age")))
								SetNull(DAO.Gaming_genre.Fields.Target_age);
							else
							{
								this.Target_age = (float)reader["target_age"];
								this.UnsetNull(DAO.Gaming_genre.Fields.Target_age);
							}

							if(!this.HasField("target_sex", reader) || reader.IsDBNull(reader.GetOrdinal("target_sex")))
								SetNull(DAO.Gaming_genre.Fields.Target_sex);
							else
							{
								this.Target_sex = (float)reader["target_sex"];
								this.UnsetNull(DAO.Gaming_genre.Fields.Target_sex);
							}

							if(!this.HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type")))
								SetNull(DAO.Gaming_genre.Fields.Channel_type);
							else
							{
								this.Channel_type = (long)reader["channel_type"];
								this.UnsetNull(DAO.Gaming_genre.Fields.Channel_type);
							}
						}

						// Cleared after the loop because every setter and SetNull call above set
						// _isDirty to true.
						_isDirty = false;

						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				} 
				catch(System.Exception ex) 
				{	                	
					// Every failure, including a cast error or a row not found, is wrapped with
					// the SQL text so the failing statement appears in the message.
					throw new System.Exception("SQL: " + cmd.CommandText, ex); 
				}
			}
		}// End of Load method

		/// <summary>
		/// Full-column load. Passing null selects "*".
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}
		
		/// <summary>
		/// Clears the null flag only; _isDirty is untouched, so the setters set it themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Setting a field to null marks the object dirty, so Save will write NULL for that field.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Unlike UnsetNull, this marks the object dirty. A null flag set on an otherwise clean
			// object is therefore still written by the next Save.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Returns true for every field until it is assigned or loaded, since the constructors
		/// start all flags as true.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Sets all non-key fields to NULL.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Target_serious_humor] = true;
			_nullDictionary[Fields.Target_know_entertain] = true;
			_nullDictionary[Fields.Target_age] = true;
			_nullDictionary[Fields.Target_sex] = true;
			_nullDictionary[Fields.Channel_type] = true;

			// Values and _id stay in memory; only the flags change. A later Save writes NULL for
			// these fields unless they are reassigned.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the row by the current _id, then turns the object back into an unsaved one. Any
		/// SQL failure is rethrown wrapped before the state is reset.
		/// </summary>
		public void Delete()
		{
			// _id is a long, so the concatenated text is only digits and an optional minus sign.
			string sql = "DELETE FROM [gaming_genre] WHERE [id]=" + this._id;
			Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
			
			using(Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{
					cmd.ExecuteNonQuery();
				} 
				catch(System.Exception ex) 
				{ 
					throw new System.Exception("SQL: " + cmd.CommandText, ex); 
				}
			}
			
			// After this reset a Save runs INSERT, not UPDATE, but only once a setter or SetNull
			// has marked the object dirty again, because _isDirty is cleared next.
			this.ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		
		/// <summary>
		/// Respects the read-only state; use Save(true) to write a partially loaded object anyway.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Writes the object with INSERT when _isUpdate is false and UPDATE otherwise, then records
		/// the key and clears _isDirty. With concurrency on, it also refreshes the snapshot from a
		/// new object constructed by the saved id.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean object returns at once without opening a command, including right after any
			// load or Delete.
			if(!_isDirty)
				return;

			// With forceSave a partial object is written as well, and its unloaded columns go out
			// as NULL because their flags were left true.
			if(_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("gaming_genre is in a read-only state because only partial fields have been loaded!");

			//Create db connection	
			if(!_isUpdate) 
			{
				// New Record - INSERT
                Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using(Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = System.Data.CommandType.Text;
		
						// The trailing SELECT makes ExecuteScalar return the rowid of the inserted
						// row, which becomes the new _id.
						cmd.CommandText = "INSERT INTO [gaming_genre] ([channel_type],[name],[target_age],[target_know_entertain],[target_serious_humor],[target_sex]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6); SELECT last_insert_rowid();";
		
						// A field marked null is written as database NULL, so a later load sees it
						// as null.
						cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){ Value = _channel_type });
		
						cmd.Parameters.Add(IsNull(Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String){ Value = _name });
		
						cmd.Parameters.Add(IsNull(Fields.Target_age) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single){ Value = _target_age });
		
						cmd.Parameters.Add(IsNull(Fields.Target_know_entertain) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Single){ Value = _target_know_entertain });
		
						cmd.Parameters.Add(IsNull(Fields.Target_serious_humor) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){ Value = _target_serious_humor });
		
						cmd.Parameters.Add(IsNull(Fields.Target_sex) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single){ Value = _target_sex });
		
						// ExecuteScalar returns that rowid boxed as a long, which the cast below
						// relies on.
						object newKey = cmd.ExecuteScalar();
						_id = (long)newKey;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						// The snapshot comes from a new object constructed with the saved id, so
						// it holds what the database stored rather than this object's in-memory
						// values.
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Gaming_genre(_id));
					} 
					catch(System.Exception ex) 
					{ 
                        // Errors whose message contains "is full" are passed to
                        // SqliteDatabase.HandleDiskFullException and are not rethrown here. Any
                        // other error is wrapped with the SQL text.
                        if(ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        }
                        else
                        {
                            throw new System.Exception("SQL: " + cmd.CommandText, ex);
                        }
					}
				}
			} 
			else 
			{
				// Existing Record - UPDATE
                Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
				using(Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = System.Data.CommandType.Text;
					// All six non-key columns are written every time, so a field whose null flag
					// is set becomes NULL even if it was never changed.
					cmd.CommandText = "UPDATE [gaming_genre] SET [channel_type]=@val1,[name]=@val2,[target_age]=@val3,[target_know_entertain]=@val4,[target_serious_humor]=@val5,[target_sex]=@val6 WHERE id=@val7";
					cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64){ Value = _channel_type });
					cmd.Parameters.Add(IsNull(Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.String){ Value = _name });
					cmd.Parameters.Add(IsNull(Fields.Target_age) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Single){ Value = _target_age });
					cmd.Parameters.Add(IsNull(Fields.Target_know_entertain) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Single){ Value = _target_know_entertain });
					cmd.Parameters.Add(IsNull(Fields.Target_serious_humor) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Single){ Value = _target_serious_humor });
					cmd.Parameters.Add(IsNull(Fields.Target_sex) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single){ Value = System.DBNull.Value } : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Single){ Value = _target_sex });
					// @val7 is the key recorded at load, not the current Id. Example: loaded as 5
					// with Id later set to 9, the statement updates row 5.
					cmd.Parameters.AddWithValue ("@val7", _oldPrimaryKeyValue);

					// The check runs before the try, so an OutOfSyncException reaches the caller
					// unwrapped and nothing is written.
					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						if(!IsDataEqual())
							throw new DAO.OutOfSyncException("gaming_genre: Row is out of sync with database! Changes not written to database!");
					} // End of IF statement
					
					try
					{
						cmd.ExecuteNonQuery();
						// The new key becomes the reference for the next UPDATE's WHERE clause.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(new DAO.Gaming_genre(_id));
					} catch(System.Exception ex) { 
                        if(ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        }
                        else
                        {
                            throw new System.Exception("SQL: " + cmd.CommandText, ex);
                        }
					}
				}
			}// End of if/else isUpdate
		}//End of Save method
		
		// End of Layer Generator Methods
		
		internal static System.Data.DataTable GetAll()
		{
			// Every row and column of the table, returned as a DataTable whose rows can be passed
			// to the DataRow constructors.
			string sql = "SELECT * FROM [gaming_genre]";
			
			return GetBySqlStatement(sql);
		}
		
		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			int counter = 0;
			int parameterCounter = 1;
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			foreach(object param in sqlParams)
			{
				if(param is string)
				{
					// The quoted form is replaced first, so '{0}' loses its quotes and becomes a
					// bare parameter. Example: "WHERE name='{0}' AND channel_type={1}" with
					// ("Rock", 3L) gives "WHERE name=@val1 AND channel_type=3", with @val1 bound
					// to "Rock".
					sql = sql.Replace("'{" + counter + "}'", "@val" + parameterCounter);
					// Catches an unquoted {n} for a string argument too. After both replacements
					// this argument's placeholder is gone, so later indexes cannot match it.
					sql = sql.Replace("{" + counter + "}", "@val" + parameterCounter);
					parameters.Add("@val" + parameterCounter, (string)param);
					parameterCounter++;
				} 
				else 
				{
					// Non-string arguments are formatted with the invariant culture. Example: 1.5f
					// becomes "1.5" on every machine, never "1,5". Non-IFormattable values use
					// ToString().
					sql = sql.Replace("{" + counter + "}", param is System.IFormattable ? ((System.IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}

				counter++;
			}

			// The method is static, so it reads the connection string directly instead of from an
			// instance field.
			Mono.Data.Sqlite.SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				foreach(KeyValuePair<string, string> p in parameters)
					cmd.Parameters.AddWithValue(p.Key, p.Value);
		
				try
				{
					using(Mono.Data.Sqlite.SqliteDataAdapter da = new Mono.Data.Sqlite.SqliteDataAdapter())
					{
						using(System.Data.DataSet ds = new System.Data.DataSet())
						{
							da.SelectCommand = cmd;
							da.Fill(ds);

							// A query that returns no result set leaves the DataSet empty, and
							// execution falls through to return null.
							if(ds.Tables.Count > 0)
								return ds.Tables[0];
						}
					}
				} catch(System.Exception ex) { 
					throw new System.Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			return null;
		}
		
		/// <summary>
		/// Concatenates the byte forms of all seven values in a fixed order: 8 bytes per long, 4
		/// per float and UTF-8 for the name. Example: Name "Rock" gives 8 + 4 + 16 + 8 = 36 bytes.
		/// </summary>
		private byte[] GetSerializedObject(Gaming_genre cls)
		{
			byte[] a1 = ObjectToByteArray(cls.Id);
			byte[] a2 = ObjectToByteArray(cls.Name);
			byte[] a3 = ObjectToByteArray(cls.Target_serious_humor);
			byte[] a4 = ObjectToByteArray(cls.Target_know_entertain);
			byte[] a5 = ObjectToByteArray(cls.Target_age);
			byte[] a6 = ObjectToByteArray(cls.Target_sex);
			byte[] a7 = ObjectToByteArray(cls.Channel_type);
			// The total length is the sum of the parts. The copies below place each part at the
			// running offset of the parts before it.
			byte[] all =  new byte[a1.Length + a2.Length + a3.Length + a4.Length + a5.Length + a6.Length + a7.Length];

			System.Array.Copy(a1, 0, all, 0, a1.Length);
			System.Array.Copy(a2, 0, all, a1.Length, a2.Length);
			System.Array.Copy(a3, 0, all, a1.Length+a2.Length, a3.Length);
			System.Array.Copy(a4, 0, all, a1.Length+a2.Length+a3.Length, a4.Length);
			System.Array.Copy(a5, 0, all, a1.Length+a2.Length+a3.Length+a4.Length, a5.Length);
			System.Array.Copy(a6, 0, all, a1.Length+a2.Length+a3.Length+a4.Length+a5.Length, a6.Length);
			System.Array.Copy(a7, 0, all, a1.Length+a2.Length+a3.Length+a4.Length+a5.Length+a6.Length, a7.Length);
			return all;
		}

		/// <summary>
		/// Constructs DAO.Gaming_genre with the current Id, serializes it the same way, and
		/// compares it byte by byte with the stored snapshot. Any difference in length or content
		/// means the row differs from the snapshot.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Uses the current Id rather than _oldPrimaryKeyValue, so the comparison reads the row
			// with that Id.
			DAO.Gaming_genre cls = new DAO.Gaming_genre(this.Id);
			byte[] sourceArray = _concurrencyArray;
			byte[] destinationArray = GetSerializedObject(cls);

			// A length difference alone proves a mismatch, for example a name that changed from
			// "Rock" to "Pop".
			if(sourceArray.Length != destinationArray.Length)
				return false;
			
			else
			{
				for(int i=0; i<sourceArray.Length; i++)
				{
					if(sourceArray[i] != destinationArray[i])
						return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Gives an object's comparison bytes. Property values arrive boxed, so the type tests
		/// match the declared long and float types exactly.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			// A null name contributes no bytes, so a null name and an empty string give the same
			// snapshot.
			if (obj == null)
				return new byte[0];
			
			// BitConverter uses the machine's byte order. This is consistent because both
			// snapshots are built on the same machine.
			if (obj is long)
				return System.BitConverter.GetBytes((long)obj);

			if (obj is float)
				return System.BitConverter.GetBytes((float)obj);

			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
		#endregion
	}// End of Class
	#endregion
}// End of namespace
