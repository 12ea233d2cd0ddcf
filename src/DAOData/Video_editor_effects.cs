using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
#if !UNITY_IPHONE && !UNITY_ANDROID
#endif
using DAO;
using Mono.Data.Sqlite;
using Fields = DAO.Video_editor_effects.Fields;
using ConcurrencyOptions = DAO.Video_editor_effects.ConcurrencyOptions;
namespace DAOData
{
/// <summary>
/// The base class that handles video_editor_effects in the database.  Do not instantiate this class directly.
/// Instead, use the DAO.Video_editor_effects class, which inherits from this class.
/// </summary>
[Serializable()]
public abstract class Video_editor_effects
{
	#region Properties and Fields

	private long _id;
	private string _name;
	private long _software_version;
	private long _render_points;
	private long _skill;
	private long _improvement;
	private bool _isDirty;
	private readonly string _connectionString;
	protected bool _isUpdate;
	private bool _isReadOnly;
	private byte[] _concurrencyArray;
	private readonly ConcurrencyOptions _concurrency;
	private readonly Dictionary<Fields, Boolean> _nullDictionary;
	private readonly Dictionary<Fields, string> _internalNameDictionary;
	private long _oldPrimaryKeyValue;

	// Primary Key Properties
	
	
	/// <summary>
	/// Gets or sets the value for Id.  This is also the Primary Key for the table and record respectively.
	/// </summary>
	public virtual long Id
	{
		get
		{
			return this._id;
		} protected set {
			this._id = value;	
			this._isDirty = true;
		}
	}
	
	/// <summary>
	/// Gets or sets the value for Name.  This can be set to null.
	/// </summary>
	public virtual string Name
	{
		get
		{
			return this._name;
		} set {
			this._name = value;	
			this._isDirty = true;	
			if (value == null) {
				this.SetNull(Fields.Name);
			} else {
				this.UnsetNull(Fields.Name);
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the value for Software_version. This can be set to null.
	/// </summary>
	public virtual long Software_version
	{
		get
		{
			return this._software_version;
		} set {
			this._software_version = value;	
			this._isDirty = true;
			this.UnsetNull(Fields.Software_version);
		}
	}
	
	/// <summary>
	/// Gets or sets the value for Render_points. This can be set to null.
	/// </summary>
	public virtual long Render_points
	{
		get
		{
			return this._render_points;
		} set {
			this._render_points = value;	
			this._isDirty = true;
			this.UnsetNull(Fields.Render_points);
		}
	}
	
	/// <summary>
	/// Gets or sets the value for Skill. This can be set to null.
	/// </summary>
	public virtual long Skill
	{
		get
		{
			return this._skill;
		} set {
			this._skill = value;	
			this._isDirty = true;
			this.UnsetNull(Fields.Skill);
		}
	}
	
	/// <summary>
	/// Gets or sets the value for Improvement. This can be set to null.
	/// </summary>
	public virtual long Improvement
	{
		get
		{
			return this._improvement;
		} set {
			this._improvement = value;	
			this._isDirty = true;
			this.UnsetNull(Fields.Improvement);
		}
	}

	
	#endregion
	
	#region Constructors

	private readonly string ConnectionString = Universal.GetConnectionString();

	// Default Constructor
	protected Video_editor_effects() {
		_concurrency = DAO.Video_editor_effects.ConcurrencyOptions.Ignore;
		_isUpdate = false;
		this._isDirty = false;
		_isReadOnly = false;

		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 

		this._oldPrimaryKeyValue = _id;
	}

	// PrimaryKeyConstructor PK, One Key Field
	protected Video_editor_effects(long id) {
		_concurrency = DAO.Video_editor_effects.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		this._isDirty = false;
		_isReadOnly = false;
		_connectionString = this.ConnectionString;


		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		Get(id);
		this._oldPrimaryKeyValue = _id;

	}
	
	/// PrimaryKeyConstructor PK, One Key Field
	protected Video_editor_effects(long id, List<Fields> fields) {
		_concurrency = DAO.Video_editor_effects.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		this._isDirty = false;
		_isReadOnly = fields != null && fields.Count > 0;
		

		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		Get(id, fields);
		this._oldPrimaryKeyValue = _id;

	}
    
	protected Video_editor_effects(DataRow dr)
	{
		_concurrency = DAO.Video_editor_effects.ConcurrencyOptions.Ignore;
		_isUpdate = true;
		_isReadOnly = false;
		

		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		Fill(dr);
		this._isDirty = false;
		this._oldPrimaryKeyValue = _id;
	}

	// Default Constructor
	protected Video_editor_effects(ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = false;
		this._isDirty = false;
		_isReadOnly = false;


		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		this._oldPrimaryKeyValue = _id;
	}

	// PrimaryKeyConstructor PK, One Key Field
	protected Video_editor_effects(long id, ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = true;
		this._isDirty = false;
		_isReadOnly = false;
		

		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		Get(id);
		this._oldPrimaryKeyValue = _id;

	}
	
	/// PrimaryKeyConstructor PK, One Key Field
	protected Video_editor_effects(long id, List<Fields> fields, ConcurrencyOptions concurrency) {
		_concurrency = concurrency;
		_isUpdate = true;
		this._isDirty = false;
		_isReadOnly = fields != null && fields.Count > 0;
		

		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		Get(id, fields);
		this._oldPrimaryKeyValue = _id;

	}
    
	protected Video_editor_effects(DataRow dr, ConcurrencyOptions concurrency)
	{
		_concurrency = concurrency;
		_isUpdate = true;
		_isReadOnly = false;
		

		_connectionString = this.ConnectionString;
		_nullDictionary = new Dictionary<Fields, Boolean>();
		_nullDictionary.Add(Fields.Id, true);
		_nullDictionary.Add(Fields.Name, true);
		_nullDictionary.Add(Fields.Software_version, true);
		_nullDictionary.Add(Fields.Render_points, true);
		_nullDictionary.Add(Fields.Skill, true);
		_nullDictionary.Add(Fields.Improvement, true);

		_internalNameDictionary = new Dictionary<Fields, string>();
		_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey); 
		_internalNameDictionary.Add(Fields.Name, "name"); 
		_internalNameDictionary.Add(Fields.Software_version, "software_version"); 
		_internalNameDictionary.Add(Fields.Render_points, "render_points"); 
		_internalNameDictionary.Add(Fields.Skill, "skill"); 
		_internalNameDictionary.Add(Fields.Improvement, "improvement"); 
		Fill(dr);
		this._isDirty = false;
		this._oldPrimaryKeyValue = _id;
	}

	#endregion

	#region Instance Members
	
	/// <summary>
	/// Fill is the main method for setting all of the Properties and base class fields based on the data coming from the row
	/// </summary>
	/// <param name="dr">The data row that contains the data from the database</param>		
	protected void Fill(DataRow dr)
	{
		if (HasField(_internalNameDictionary[Fields.Id], dr)) {
			if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value) {
				this.SetNull(Fields.Id);
			} else {
				Id = (long) dr[_internalNameDictionary[Fields.Id]];
				this.UnsetNull(Fields.Id);
			}
		} else {
			this._isReadOnly = true;
			this.SetNull(Fields.Id);
		}

		if (HasField(_internalNameDictionary[Fields.Name], dr)) {
			if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value) {
				this.SetNull(Fields.Name);
			} else {
				Name = (string) dr[_internalNameDictionary[Fields.Name]];
				this.UnsetNull(Fields.Name);
			}
		} else {
			this._isReadOnly = true;
			this.SetNull(Fields.Name);
		}

		if (HasField(_internalNameDictionary[Fields.Software_version], dr)) {
			if (dr[_internalNameDictionary[Fields.Software_version]] == System.DBNull.Value) {
				this.SetNull(Fields.Software_version);
			} else {
				Software_version = (long) dr[_internalNameDictionary[Fields.Software_version]];
				this.UnsetNull(Fields.Software_version);
			}
		} else {
			this._isReadOnly = true;
			this.SetNull(Fields.Software_version);
		}

		if (HasField(_internalNameDictionary[Fields.Render_points], dr)) {
			if (dr[_internalNameDictionary[Fields.Render_points]] == System.DBNull.Value) {
				this.SetNull(Fields.Render_points);
			} else {
				Render_points = (long) dr[_internalNameDictionary[Fields.Render_points]];
				this.UnsetNull(Fields.Render_points);
			}
		} else {
			this._isReadOnly = true;
			this.SetNull(Fields.Render_points);
		}

		if (HasField(_internalNameDictionary[Fields.Skill], dr)) {
			if (dr[_internalNameDictionary[Fields.Skill]] == System.DBNull.Value) {
				this.SetNull(Fields.Skill);
			} else {
				Skill = (long) dr[_internalNameDictionary[Fields.Skill]];
				this.UnsetNull(Fields.Skill);
			}
		} else {
			this._isReadOnly = true;
			this.SetNull(Fields.Skill);
		}

		if (HasField(_internalNameDictionary[Fields.Improvement], dr)) {
			if (dr[_internalNameDictionary[Fields.Improvement]] == System.DBNull.Value) {
				this.SetNull(Fields.Improvement);
			} else {
				Improvement = (long) dr[_internalNameDictionary[Fields.Improvement]];
				this.UnsetNull(Fields.Improvement);
			}
		} else {
			this._isReadOnly = true;
			this.SetNull(Fields.Improvement);
		}

		if (_concurrency != ConcurrencyOptions.Ignore)
		{
			_concurrencyArray = GetSerializedObject(this);
		}
	}

	protected bool HasField(string fieldName, SqliteDataReader reader) {
		for (int i = 0; i < reader.FieldCount; i++) {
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
	/// Get a set of fields for the current row.  This will over write all values contained in this object.
	/// </summary>
	/// <param name="fields"></param>
	protected void Get(long id, List<Fields> fields) {
		string fieldStr = "[id],";
		if (fields == null || fields.Count == 0) {
			fieldStr = "*";
		} else {
			foreach (Fields field in fields) {
				fieldStr = fieldStr + "[" + _internalNameDictionary[field] + "],";
			} 

			fieldStr = fieldStr.TrimEnd(new char[]{','});
		}

		string sqlCmd = "SELECT " + fieldStr + " FROM [video_editor_effects] WHERE id=" + id;

		SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

		using (SqliteCommand cmd = new SqliteCommand()) {
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sqlCmd;
			cmd.Connection = conn;
			try {
				using (SqliteDataReader rdr = cmd.ExecuteReader()) {
					
					if (!rdr.HasRows) {
						throw new RowNotFoundException("video_editor_effects: Could not find row with id of " + id);
					}

					while (rdr.Read()) {
				
							Id = (long) rdr[LayerGenPrimaryKey];
							this.UnsetNull(Fields.Id);

							if (HasField("name", rdr) && !rdr.IsDBNull(rdr.GetOrdinal("name"))) {
								Name = (string) rdr["name"];
								this.UnsetNull(Fields.Name);
							} else {
								this.SetNull(Fields.Name);
							}

							if (HasField("software_version", rdr) && !rdr.IsDBNull(rdr.GetOrdinal("software_version"))) {
								Software_version = (long) rdr["software_version"];
								this.UnsetNull(Fields.Software_version);
							} else {
								this.SetNull(Fields.Software_version);
							}

							if (HasField("render_points", rdr) && !rdr.IsDBNull(rdr.GetOrdinal("render_points"))) {
								Render_points = (long) rdr["render_points"];
								this.UnsetNull(Fields.Render_points);
							} else {
								this.SetNull(Fields.Render_points);
							}

							if (HasField("skill", rdr) && !rdr.IsDBNull(rdr.GetOrdinal("skill"))) {
								Skill = (long) rdr["skill"];
								this.UnsetNull(Fields.Skill);
							} else {
								this.SetNull(Fields.Skill);
							}

							if (HasField("improvement", rdr) && !rdr.IsDBNull(rdr.GetOrdinal("improvement"))) {
								Improvement = (long) rdr["improvement"];
								this.UnsetNull(Fields.Improvement);
							} else {
								this.SetNull(Fields.Improvement);
							}


					}
					this._isDirty = false;
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(this);
					}


				}
			}
			catch (Exception e) {
				throw new Exception("SQL: " + cmd.CommandText, e);
			}

		}
	}
	
	private void Get(long id) {
		this.Get(id, null);
	}

	/// <summary>
	/// Unsets the indicated field to null.
	/// </summary>
	/// <param name="field">The field.</param>
	private void UnsetNull(Fields field) {
		_nullDictionary[field] = false;
	}	
	
	/// <summary>
	/// Sets the indicated field to null.
	/// </summary>
	/// <param name="field">The field.</param>
	public void SetNull(Fields field) {
		this._isDirty = true;
		_nullDictionary[field] = true;
	}

	/// <summary>
	/// Determines whether the indicated field is null.
	/// </summary>
	/// <param name="field">The field.</param>
	/// <returns></returns>
	public bool IsNull(Fields field) {
		return _nullDictionary[field];
	}

	/// <summary>
	/// Resets the object to it's default state (the state it was when it was first constructed).
	/// If this object corresponds to a database row, then it is recommended that you do not call
	/// this function, but rather simply get a new object.
	/// </summary>
	private void ResetToDefault() {
		this._nullDictionary[Fields.Name] = true;
		this._nullDictionary[Fields.Software_version] = true;
		this._nullDictionary[Fields.Render_points] = true;
		this._nullDictionary[Fields.Skill] = true;
		this._nullDictionary[Fields.Improvement] = true;

		_oldPrimaryKeyValue = _id;
	}

	
	/// <summary>
	/// Deletes this row from the database.  Use caution, as the data will be gone forever!
	/// </summary>
	public void Delete() {
		string sql = "DELETE FROM [video_editor_effects] WHERE [id]=" + _id;

		SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

		using (SqliteCommand cmd = new SqliteCommand()) {
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			try {
				cmd.ExecuteNonQuery();
			}
			catch (Exception e) {
				throw new Exception("SQL: " + cmd.CommandText, e);	
			}
		}

		ResetToDefault();
		this._isDirty = false;
		this._isUpdate = false;

	}
	
	/// <summary>
	/// Saves the object to the database. This distinguishes between its two modes (Update and Insert) and acts
	/// accordingly.  It also populates the PrimaryKey property of this object when it is saved.
	/// </summary>
	public void Save() {
		this.Save(false);
	}


	/// <summary>
	/// Saves the object to the database. This distinguishes between its two modes (Update and Insert) and acts
	/// accordingly.  It also populates the PrimaryKey property of this object when it is saved.
	/// It also forces a save even when the isReadOnly properties is set to true!
	/// </summary>
	public void Save(Boolean forceSave) {
		if (!this._isDirty) {
			return;
		}

		if (_isReadOnly && !forceSave) {
			throw new DAO.ReadOnlyException("video_editor_effects is in a read-only state because only partial fields have been loaded!");
		}



		SqliteConnection conn;

		if (!_isUpdate) {
			conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) {
				try {
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "INSERT INTO [video_editor_effects] ([improvement],[name],[render_points],[skill],[software_version]) VALUES (@val1,@val2,@val3,@val4,@val5); SELECT last_insert_rowid();";
					cmd.Parameters.Add(IsNull(Fields.Improvement) ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _improvement});
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val2", DbType.String) {Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.String) {Value = _name});
					cmd.Parameters.Add(IsNull(Fields.Render_points) ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _render_points});
					cmd.Parameters.Add(IsNull(Fields.Skill) ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _skill});
					cmd.Parameters.Add(IsNull(Fields.Software_version) ? new SqliteParameter("@val5", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _software_version});

					object insertId = cmd.ExecuteScalar();
					_id = (long) insertId;
					_oldPrimaryKeyValue = _id;
					this._isUpdate = true;
					this._isDirty = false;
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						_concurrencyArray = GetSerializedObject(new DAO.Video_editor_effects(_id));
					}
				}
				catch (Exception e) {
					if (e.Message.Contains("is full")) {
						SqliteDatabase.HandleDiskFullException((SqliteException) e);
					} else {
						throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}

			}
		} else {
			conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand()) 
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "UPDATE [video_editor_effects] SET [improvement]=@val1,[name]=@val2,[render_points]=@val3,[skill]=@val4,[software_version]=@val5 WHERE id=@val6";
				cmd.Parameters.Add(IsNull(Fields.Improvement	) ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) {Value = _improvement});
				cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val2", DbType.String) {Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.String) {Value = _name});
				cmd.Parameters.Add(IsNull(Fields.Render_points) ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) {Value = _render_points});
				cmd.Parameters.Add(IsNull(Fields.Skill) ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) {Value = _skill});
				cmd.Parameters.Add(IsNull(Fields.Software_version) ? new SqliteParameter("@val5", DbType.Int64) {Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) {Value = _software_version});

                cmd.Parameters.AddWithValue("@val6", _oldPrimaryKeyValue);
				
   				if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
					throw new OutOfSyncException("video_editor_effects: Row is out of sync with database! Changes not written to database!");
				}

                try {
				    cmd.ExecuteNonQuery();
                    _oldPrimaryKeyValue = _id;
				    this._isUpdate = true;
				    this._isDirty = false;
				    if (_concurrency != ConcurrencyOptions.Ignore)
				    {
					    _concurrencyArray = GetSerializedObject(new DAO.Video_editor_effects(_id));
				    }
                }
                catch (Exception e) {
					if (e.Message.Contains("is full")) {
						SqliteDatabase.HandleDiskFullException((SqliteException) e);
					} else {
						throw new Exception("SQL: " + cmd.CommandText, e);
					}
                }
				
			}
		}
	}

	#endregion
	
	#region Static Methods

	protected const string LayerGenTableName = "video_editor_effects";

	protected const string LayerGenTableNameDelimited = "[video_editor_effects]";

	private const string LayerGenFieldNames = "[improvement],[name],[render_points],[skill],[software_version]";

	private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5";

	protected const string LayerGenPrimaryKey = "id";

	/// <summary>
	/// Gets all data and returns as a DataTable.
	/// </summary>
	/// <returns></returns>
	internal static DataTable GetAll() {
		return (GetBySqlStatement("SELECT * FROM [video_editor_effects]"));
	}

	/// <summary>
	/// GetDataTableBySQLStatement is the main method for retrieving DataTable objects. 
	/// Pass in any SQL sting with optional parameters, and a DataTable object will be returned.
	/// 
	/// {0} within the SQLStatement is replaced with the appropriate parameter from params[]
	/// </summary>
	/// <param name="sql"></param>
	/// <param name="sqlParams"></param>
	/// <returns></returns>
	internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
		int i = 0;
		int paramCount = 1;
		Dictionary<string, string>  dict = new Dictionary<string, string>();
		foreach (object param in sqlParams) {
			if (param is string) {
				sql = sql.Replace("'{" + i + "}'", "@val" + paramCount);
				sql = sql.Replace("{" + i + "}", "@val" + paramCount);
				dict.Add("@val" + paramCount, (string) param);
				paramCount++;
			} else {
				sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
			}
			i++;
		}

		SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
		
		using(SqliteCommand command = new SqliteCommand())
		{
			command.Connection = conn;
			command.CommandType = CommandType.Text;
			command.CommandText = sql;

			foreach (KeyValuePair<string, string> pair in dict) {
				command.Parameters.AddWithValue(pair.Key, pair.Value);
			}

			try {
				using (SqliteDataAdapter adapter = new SqliteDataAdapter())
				{
					using (DataSet ds = new DataSet())
					{
						adapter.SelectCommand = command;
						adapter.Fill(ds);
						if (ds.Tables.Count > 0)
							return ds.Tables[0];
					}
				}
			}
			catch (Exception e) {
				throw new Exception("SQL: " + command.CommandText, e);
			}
		}
		return null;
	}

	#endregion

	#region Concurrency Handling

	private byte[] GetSerializedObject(Video_editor_effects cls) { 

		byte[] id = ObjectToByteArray(cls.Id);
		byte[] name = ObjectToByteArray(cls.Name ?? string.Empty);
		byte[] software_version = ObjectToByteArray(cls.Software_version);
		byte[] render_points = ObjectToByteArray(cls.Render_points);
		byte[] skill = ObjectToByteArray(cls.Skill);
		byte[] improvement = ObjectToByteArray(cls.Improvement);
                
        byte[] ret = new byte[id.Length + name.Length + software_version.Length + render_points.Length + skill.Length + improvement.Length];
        System.Array.Copy(id, 0, ret, 0, id.Length);
        System.Array.Copy(name, 0, ret, id.Length, name.Length);
        System.Array.Copy(software_version, 0, ret, id.Length + name.Length, software_version.Length);
        System.Array.Copy(render_points, 0, ret, id.Length + name.Length + software_version.Length, render_points.Length);
        System.Array.Copy(skill, 0, ret, id.Length + name.Length + software_version.Length + render_points.Length, skill.Length);
        System.Array.Copy(improvement, 0, ret, id.Length + name.Length + software_version.Length + render_points.Length + skill.Length, improvement.Length);
        return ret;
	}

	protected bool IsDataEqual() {
		var freshObj = new DAO.Video_editor_effects(this.Id);
		byte[] orig = this._concurrencyArray;
		byte[] current = GetSerializedObject(freshObj);

		if (orig.Length != current.Length) {
			return false;
		}

		for (var i = 0; i < orig.Length; i++) {
			if (orig[i] != current[i]) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Takes an object instance and turns it into a byte array.
	/// </summary>
	/// <param name="obj">The object to covert to a byte array.</param>
	/// <returns></returns>
	private byte[] ObjectToByteArray(Object obj)
	{
		if(obj == null)
            return new byte[0];
        
		using (var memoryStream = new MemoryStream())
		using (var writer = new BinaryWriter(memoryStream))
		{
			writer.Write(obj.GetType().FullName);
			writer.Write(Convert.ToString(obj, CultureInfo.InvariantCulture));
			writer.Flush();
			return memoryStream.ToArray();
		}
	}

	#endregion
	
}

}
