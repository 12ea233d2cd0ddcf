using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace DAO
{
    /// <summary>
    /// Custom DAO functionality can be added here.
    /// </summary>
    [System.Serializable]
    public class Music_song_artist : DAOData.Music_song_artist
    {
        #region Constructors
        public Music_song_artist() : base() {}
        public Music_song_artist(long id) : base(id) { }
        public Music_song_artist(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Music_song_artist(DataRow dr) : base(dr) { }
        public Music_song_artist(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Music_song_artist(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Music_song_artist(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Music_song_artist(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
        #endregion
        #region Constants
        /// <summary>
        /// The name of the table that this class is based on.
        /// </summary>
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }
        /// <summary>
        /// The delimited name of the table that this class is based on.
        /// </summary>
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }
        /// <summary>
        /// Exposes whether the next Save updates an existing row rather than inserting a new one.
        /// </summary>
        protected internal new bool IsUpdate()
        {
            return _isUpdate;
        }
        /// <summary>
        /// The name of the primary key that this class is based on.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }
        #endregion
        #region Enums
        /// <summary>
        /// Ignore skips snapshot checks. Strict makes Save refuse an update when the stored row
        /// differs from what was loaded.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }
        /// <summary>
        /// Values are used as keys into the base class's null-state and column-name maps.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Name = 1
        }
        #endregion
    }

    /// <summary>
    /// A strong-typed collection of Music_song_artist objects.
    /// </summary>
    [System.Serializable]
    public class Music_song_artists : System.Collections.Generic.List<Music_song_artist>
    {
        private readonly Music_song_artist.ConcurrencyOptions _concurrency;

        /// <summary>
        /// Every artist that Load creates inherits this concurrency mode.
        /// </summary>
        public Music_song_artists(Music_song_artist.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Music_song_artists()
        {
            _concurrency = Music_song_artist.ConcurrencyOptions.Ignore;
        }
        #region Private Methods
        /// <summary>
        /// Fills the list based on a datarow collection.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            // Each load replaces the list's contents rather than appending to them.
            Clear();
            foreach (DataRow dr in dataRows)
                Add(new Music_song_artist(dr, _concurrency));
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns all records in the table based on a custom SQL WHERE clause.
        /// </summary>
        /// <param name="sql">This should be a custom where clause and must start with the WHERE statement.</param>
        /// <param name="sqlParams">Parameters to pass to the SQL statement.  Please format this using the standard {0}, {1} ... convention.</param>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // A null table leaves the list untouched, including any earlier contents.
            DataTable dt = DAOData.Music_song_artist.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }
        /// <summary>
        /// Returns all records in the table.
        /// </summary>
        public void GetAll()
        {
            DataTable dt = DAOData.Music_song_artist.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }
        #endregion
    }
}

namespace DAOData
{
	/// <summary>
	/// <para>This class is considered quasi-abstract since its default constructor is marked as protected.</para>
	/// <para>The DAO class Music_song_artist inherits from it; Music_song_artists is a list of such objects.</para>
	/// <para>Music_song_artist is a single object of Music_song_artist.  As such, it offers Music_song_artist.Save() to insert and update 
	/// itself automatically.  It also offers Music_song_artist.Delete() to delete itself.  Use a Music_song_artist object
	/// when you want to handle a single object.  Usually it is good practice to create a constructor in the Music_song_artist
	/// class that passes in columns that you wish to enter and then call Save.</para>
	/// <para>There are two static class methods below in addition to the object specific ones.
	/// GetAll() returns all rows of this table as a table and GetBySqlStatement() returns
	/// the rows selected by a custom SQL statement.</para>
	/// </summary>
	[Serializable]
	public abstract class Music_song_artist
	{
		#region Private Variables
		private long _id;
		private string _name;

		private bool _isDirty = false;
		readonly string _connectionString;
		protected bool _isUpdate;
		bool _isReadOnly = false;
		byte[] _concurrencyArray;
		readonly DAO.Music_song_artist.ConcurrencyOptions _concurrency = DAO.Music_song_artist.ConcurrencyOptions.Ignore;
		protected const string LayerGenTableName = "music_song_artist";
		protected const string LayerGenTableNameDelimited = "[music_song_artist]";
		private const string LayerGenFieldNames = "[name]";
		private const string LayerGenValueNames = "@val1";
		protected const string LayerGenPrimaryKey = "id";
		readonly Dictionary<DAO.Music_song_artist.Fields, bool> _nullDictionary = new Dictionary<DAO.Music_song_artist.Fields, bool> { 
			{ DAO.Music_song_artist.Fields.Id, true},
			{ DAO.Music_song_artist.Fields.Name, true}
		};                                         
		readonly Dictionary<DAO.Music_song_artist.Fields, string> _internalNameDictionary = new Dictionary<DAO.Music_song_artist.Fields, string> { 
			{ DAO.Music_song_artist.Fields.Id, LayerGenPrimaryKey},
			{ DAO.Music_song_artist.Fields.Name, "name"}
		};                                         
		long _oldPrimaryKeyValue;
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		#endregion
		#region Constructors
		#region Default Constructor
		protected Music_song_artist()
		{
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Primary Key Constructor
		protected Music_song_artist(long id)
		{
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Primary Key w/ Fields
		protected Music_song_artist(long id, List<DAO.Music_song_artist.Fields> fields)
		{
			_isUpdate = true;
			_isDirty = false;
			// Any explicit field list marks the object read-only, even if the list names every
			// field. Save then needs forceSave.
			_isReadOnly = (fields != null) && (fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region DataRow Constructor
		/// <summary>
		/// Construct the object from a DataRow
		/// </summary>
		/// <param name="dr">Row the values are read from</param>
		protected Music_song_artist(DataRow dr)
		{
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			// Remembers the key that was loaded, because the UPDATE targets the row by this old
			// value.
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region ConcurrencyOptions
		protected Music_song_artist(DAO.Music_song_artist.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Primary Key w/ ConcurrencyOptions
		protected Music_song_artist(long id, DAO.Music_song_artist.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Get(id);
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region Primary Key w/ Fields w/ ConcurrencyOptions
		protected Music_song_artist(long id, List<DAO.Music_song_artist.Fields> fields, DAO.Music_song_artist.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null) && (fields.Count > 0);
			_connectionString = ConnectionString;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#region DataRow w/ ConcurrencyOptions
		/// <summary>
		/// Construct the object from a DataRow
		/// </summary>
		/// <param name="dr">Row the values are read from</param>
		protected Music_song_artist(DataRow dr, DAO.Music_song_artist.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		#endregion
		#region Properties
		

		public virtual long Id {
				get{return _id;}
			protected set {
				_id = value;
				_isDirty = true;
			}
		}

		public virtual string Name {
				get{return _name;}
			set {
				_name = value;
				_isDirty = true;
				if (value == null)
					SetNull(DAO.Music_song_artist.Fields.Name);
				else
					UnsetNull(DAO.Music_song_artist.Fields.Name);
			}
		}

		#endregion
		#region DAO Methods
		protected void Fill(DataRow dr)
		{
			if (HasField(_internalNameDictionary[DAO.Music_song_artist.Fields.Id], dr))
			{
			  if (dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Id]] == DBNull.Value)
					SetNull(DAO.Music_song_artist.Fields.Id);
				else
				{
					Id = (long) dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Id]];
				UnsetNull(DAO.Music_song_artist.Fields.Id);
				}
			}
			else
			{
				// A column that is missing from the row means only part of the row was loaded. The
				// object becomes read-only so that Save cannot overwrite the absent columns with
				// NULL.
				_isReadOnly = true;
				SetNull(DAO.Music_song_artist.Fields.Id);
			}
			if (HasField(_internalNameDictionary[DAO.Music_song_artist.Fields.Name], dr))
			{
			  if (dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Name]] == DBNull.Value)
					SetNull(DAO.Music_song_artist.Fields.Name);
				else
				{
					// Assigning through the property sets _isDirty. The DataRow constructors
					// therefore clear _isDirty after Fill returns.
					Name = (string) dr[_internalNameDictionary[DAO.Music_song_artist.Fields.Name]];
				UnsetNull(DAO.Music_song_artist.Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Music_song_artist.Fields.Name);
			}
			// The snapshot is only needed when concurrency is checked. Under Ignore it stays null.
			if (_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(this);
		}
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int i = 0; i < reader.FieldCount; i++)       
			{
    			if (reader.GetName(i) == fieldName)
    				return true;
			}
			return false;
		}
		protected bool HasField(string fieldName, DataRow row) {
			return row.Table.Columns.Contains(fieldName);
		}
		protected void Get(long id, List<DAO.Music_song_artist.Fields> fields)
		{
			// The primary key is always selected first, so that Get can read the Id even when only
			// some fields are requested.
			string commaSeparatedStrings = "[id]," ; //always need to make this distinction between the singlular select and the plural
			if (fields == null || fields.Count == 0)
				commaSeparatedStrings = "*";
			else
			{
				foreach (var field in fields)
				{
					commaSeparatedStrings += "["+_internalNameDictionary[field]+"],";
				}
				// Removes the trailing comma left by the loop. For example, [id],[name], becomes
				// [id],[name].
				commaSeparatedStrings = commaSeparatedStrings.TrimEnd(',');
			}
			
			string sql =  "SELECT " + commaSeparatedStrings + " FROM [music_song_artist] WHERE id=" + id;

			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = connection;
                        
                try
                {
                    using(SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // An unknown id throws RowNotFoundException. That exception is then
                        // wrapped, like any other failure, in an Exception that carries the SQL
                        // text.
                        if (!dr.HasRows)
                            throw new DAO.RowNotFoundException("music_song_artist: Could not find row with id of " + id);
                        while(dr.Read()) {
							Id = (long) dr[LayerGenPrimaryKey];
							UnsetNull(DAO.Music_song_artist.Fields.Id);
		// With a partial field list, name may be absent from the reader. In that case it is marked
		// null, not read.
		if (!HasField("name",dr) || dr.IsDBNull(dr.GetOrdinal("name")))
			SetNull(DAO.Music_song_artist.Fields.Name);
		else
		{
			Name = (string) dr["name"];
		UnsetNull(DAO.Music_song_artist.Fields.Name);}
                        }
						_isDirty = false;
						// The snapshot is taken after all fields are set, so it matches the values
						// just loaded.
						if (_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch(Exception th)
                {
                    throw new Exception("SQL: " + cmd.CommandText, th);
                }
			}
		}

		private void Get(long id) {
			Get(id, null);
        }

		private void UnsetNull(DAO.Music_song_artist.Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		public void SetNull(DAO.Music_song_artist.Fields field)
		{
			// Marking a field null counts as a change, so Save will write it.
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		public bool IsNull(DAO.Music_song_artist.Fields field)
		{
			return _nullDictionary[field];
		}

		private void ResetToDefault()
		{
			// Only Name is reset to null. The in-memory values are kept.
			_nullDictionary[DAO.Music_song_artist.Fields.Name] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		public void Delete()
		{
			string commandText = "DELETE FROM [music_song_artist] WHERE [id]=" + _id.ToString();

			SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);

			using(SqliteCommand cmd = new SqliteCommand())
			{
                cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = commandText;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch(Exception th)
                {
                    throw new Exception("SQL: " + cmd.CommandText, th);
                }
			}
			// After a delete, the object is treated as new. A later Save on it would insert a new
			// row.
			ResetToDefault();
			_isDirty = false;
			_isUpdate=false;
		}

		public void Save()
		{
			Save(false);
		}
        public void Save(bool forceSave)
		{
			// Saving an object that has not changed does nothing and makes no database call.
			if (!_isDirty)
				return;
			// forceSave skips the partial-load guard. Columns that were not loaded are then
			// written as NULL.
			if (forceSave == false && _isReadOnly)
				throw new DAO.ReadOnlyException("music_song_artist is in a read-only state because only partial fields have been loaded!");
			if(!_isUpdate)
			{
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
			try {
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					// The insert and the SELECT of last_insert_rowid() run in one command, so the
					// new id comes back from ExecuteScalar on the same connection.
					cmd.CommandText = "INSERT INTO [music_song_artist] ([name]) VALUES (@val1); SELECT last_insert_rowid();";
									// A null Name is stored as SQL NULL.
									cmd.Parameters.Add(IsNull(DAO.Music_song_artist.Fields.Name) ? new SqliteParameter(LayerGenValueNames, DbType.String) {Value = DBNull.Value} : new SqliteParameter(LayerGenValueNames, DbType.String) {Value = _name});
				var affected = cmd.ExecuteScalar();
									_id = (long) affected;
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
			_isDirty = false;
			if (_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
				_concurrencyArray = GetSerializedObject(new DAO.Music_song_artist(_id));
			}
			catch (Exception ex)
			{
				// A disk-full error is detected by its message text and passed on to the disk-full
				// handler. Any other error is rethrown with the SQL text.
				if (ex.Message.Contains("is full"))
					SqliteDatabase.HandleDiskFullException((SqliteException)ex);
				else
					throw new Exception("SQL: " + cmd.CommandText, ex);
			}
				}
			}
			else
			{
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
                    cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [music_song_artist] SET [name]=@val1 WHERE id=@val2";
									cmd.Parameters.Add(IsNull(DAO.Music_song_artist.Fields.Name) ? new SqliteParameter(LayerGenValueNames, DbType.String) {Value = DBNull.Value} : new SqliteParameter(LayerGenValueNames, DbType.String) {Value = _name});
					// Matches on the key as it was loaded, not on the current _id.
					cmd.Parameters.AddWithValue("@val2", _oldPrimaryKeyValue);
					// Under Strict, the check runs before the write. An out-of-sync row throws and
					// nothing is written.
					if (_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
						if (!IsDataEqual())
							throw new DAO.OutOfSyncException("music_song_artist: Row is out of sync with database! Changes not written to database!");
		try {
					cmd.ExecuteNonQuery();
					_oldPrimaryKeyValue = _id;
					_isUpdate = true;
					_isDirty = false;
		if (_concurrency != DAO.Music_song_artist.ConcurrencyOptions.Ignore)
			_concurrencyArray = GetSerializedObject(new DAO.Music_song_artist(_id));
                }
			catch (Exception ex)
			{
				if (ex.Message.Contains("is full"))
					SqliteDatabase.HandleDiskFullException((SqliteException)ex);
				else
					throw new Exception("SQL: " + cmd.CommandText, ex);
			}
				}
			}
		}
		#endregion
		#region DAO Static
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [music_song_artist]");
		}
		internal static DataTable GetBySqlStatement(string sql, params object [] sqlParams)
		{
			int i = 0;
			// cnt counts only string parameters, so @val numbering can differ from the placeholder
			// index. For example, with (5, "x"), {1} becomes @val1.
			int cnt = 1;
			List<KeyValuePair<string, string>> sqlPairs = new List<KeyValuePair<string, string>>();
			// String parameters become bound @valN parameters. Any quotes around '{i}' are removed
			// first so that the parameter is not turned into a literal. Other types have their
			// ToString() text placed directly into the SQL.
			foreach (object sqlParam in sqlParams)
			{
				if (sqlParam is string)
				{
					// Quoted placeholders must be replaced before bare ones. Otherwise "{0}"
					// inside "'{0}'" would be replaced first and leave stray quotes around @val1.
					sql = sql.Replace("'{" + i + "}'", "@val" + cnt);
					sql = sql.Replace("{" + i + "}", "@val" + cnt);
					sqlPairs.Add(new KeyValuePair<string, string>("@val" + cnt, (string)sqlParam));
					cnt++;
				}
				else
                {
					sql = sql.Replace("{" + i + "}", sqlParam is IFormattable ? ((IFormattable)sqlParam).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlParam.ToString());
                }
				i++;
			}
			
			SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
			{
                cmd.Connection = connection;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (var v in sqlPairs)
					cmd.Parameters.AddWithValue(v.Key, v.Value);

                try
                {
                    using(SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using(DataSet ds = new DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            if (ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }
                    }
                }
                catch(Exception th)
                {
                    throw new Exception("SQL: " + cmd.CommandText, th);
                }
            }
            // A null result is returned when the query produces no result table. Callers then
            // leave their list unchanged.
            return null;
		}
		#endregion
		#region Concurrency
		/// <summary>
		/// Builds the snapshot used for concurrency checks. It is the Id as 8 bytes followed by the
		/// BinaryWriter form of Name, a length prefix and then the characters. A null Name is
		/// serialized as an empty string, so null and empty give the same bytes.
		/// </summary>
		private byte[] GetSerializedObject(Music_song_artist cls)
		{
			List<byte[]> objs = new List<byte[]> {
				ObjectToByteArray(cls.Id)
					,ObjectToByteArray(cls.Name ?? string.Empty)
			};
			// Concatenates the per-field arrays in order. For example, an 8-byte Id plus a 6-byte
			// encoded "Alice" gives 14 bytes.
			byte[] arr = objs.Aggregate<byte[], byte[]>(null, (current, obj) => {
                	if (current == null)
                		return obj;
                	else
                	{
						var newArray = new byte[current.Length + obj.Length];
						Array.Copy(current, 0, newArray, 0, current.Length);
						Array.Copy(obj, 0, newArray, current.Length, obj.Length);
						return newArray;
                	}
                });
			return arr;
		}
		protected bool IsDataEqual()
		{
			// Re-reads the row by Id with a new object. If the row has been deleted, this
			// constructor throws RowNotFoundException instead of returning false.
			var freshDataObject = new DAO.Music_song_artist(Id);
			byte[] x = _concurrencyArray;
			byte[] y = GetSerializedObject(freshDataObject);
			// A length mismatch already means the data differs, so the byte loop can stop early.
			if (x.Length != y.Length)
				return false;
			for (int i = 0; i < x.Length; i++)
			{
				if (x[i] != y[i])
					return false;
			}
			return true;
		}
		private byte[] ObjectToByteArray(Object obj)
		{
			if (obj == null)
        	    return new byte[0];
        	using (var ms = new MemoryStream())
        	{
        	    using (var writer = new BinaryWriter(ms))
        	    {
        	        if (obj is long)
        	            writer.Write((long)obj);
        	        else
        	            writer.Write(obj.ToString());
        	        writer.Flush();
        	    }
        	    return ms.ToArray();
        	}
		}
		#endregion
	}
}
