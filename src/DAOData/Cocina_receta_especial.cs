using System;
using System.Collections.Generic;
using DAO;
using Mono.Data.Sqlite;
using System.Data;
using System.IO;
using Fields = DAO.Cocina_receta_especial.Fields;
using ConcurrencyOptions = DAO.Cocina_receta_especial.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Base record for one row of cocina_receta_especial. The primary key is tracked separately in
	/// _oldPrimaryKeyValue so an update targets the row as it was loaded, even after Id changes.
	/// </summary>
	[Serializable]
	public abstract class Cocina_receta_especial 
	{
		#region Private Members

		private Int64 _id;
		private string _nombre;
		private Int64 _gastronomia;
		private Int64 _ingrediente1;
		private Int64 _ingrediente2;
		private Int64 _ingrediente3;
		private Int64 _ingrediente4;
		private Int64 _valoracion;

		private bool _isDirty = false;
		readonly private string _connectionString;
		protected bool _isUpdate;
		private bool _isReadOnly = false;
		private byte[] _concurrencyArray;
		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
		private Int64 _oldPrimaryKeyValue;
		private readonly string ConnectionString = Universal.GetConnectionString();

		#endregion

		#region DAO Layer Generator Code

		protected const string LayerGenTableName = "cocina_receta_especial";
		protected const string LayerGenTableNameDelimited = "[cocina_receta_especial]";
		const string LayerGenFieldNames = "[gastronomia],[ingrediente1],[ingrediente2],[ingrediente3],[ingrediente4],[nombre],[valoracion]";
		const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
		protected const string LayerGenPrimaryKey = "id";

		readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
		{ 
			{ Fields.Id, true },
			{ Fields.Nombre, true },
			{ Fields.Gastronomia, true },
			{ Fields.Ingrediente1, true },
			{ Fields.Ingrediente2, true },
			{ Fields.Ingrediente3, true },
			{ Fields.Ingrediente4, true },
			{ Fields.Valoracion, true }
		};

		readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>
		{ 
			{ Fields.Id, LayerGenPrimaryKey },
			{ Fields.Nombre, "nombre" },
			{ Fields.Gastronomia, "gastronomia" },
			{ Fields.Ingrediente1, "ingrediente1" },
			{ Fields.Ingrediente2, "ingrediente2" },
			{ Fields.Ingrediente3, "ingrediente3" },
			{ Fields.Ingrediente4, "ingrediente4" },
			{ Fields.Valoracion, "valoracion" }
		};

		/// <summary>
		/// Default constructor that assumes an ignore concurrency mode.
		/// </summary>
		protected Cocina_receta_especial()
		{
			_isUpdate = false;
			_isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			// _id is still 0 here, so the old key is 0 until an insert sets it.
			this._oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Loads all the defined fields from the database based on the primary key.
		/// </summary>
		/// <param name="id">value of the primary key field</param>
		protected Cocina_receta_especial(Int64 id)
		{
			// A loaded row is updated on Save, never inserted. Get throws if the id does not
			// exist.
			_isUpdate = true;
			_isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			Get(id);
			_isDirty = false;
			this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the fields specified from the database based on the passed in primary key value.
		/// </summary>
		/// <param name="id">value of the primary key to retreive from the database</param>
		/// <param name="fields">List of table columns to retrieve</param>
		protected Cocina_receta_especial(Int64 id, List<Fields> fields)
		{
			_isUpdate = true;
			_isDirty = false;
			// A non-empty field list means columns may be missing, so Save refuses to run without
			// forceSave.
			this._isReadOnly = (fields != null && fields.Count > 0);
			this._connectionString = ConnectionString;
			Get(id, fields);
			_isDirty = false;
			this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the fields from the columns of the passed in data row.
		/// </summary>
		/// <param name="dr">DataRow with column names matching the names of the fields to initialize settings</param>
		protected Cocina_receta_especial(DataRow dr)
		{
			this._isUpdate = true;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Default constructor that allows specifying the concurrency mode when checking for updates.
		/// </summary>
		/// <param name="concurrency">sets the type of concurrency check to perform when updating</param>
		protected Cocina_receta_especial(ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency; 
			_isUpdate = false;
			this._isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			this._oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Loads all the defined fields from the database based on the primary key and sets the concurrency option.
		/// </summary>
		/// <param name="id">value of the primary key field</param>
		/// <param name="concurrency">sets the type of concurrency check to perform when updating</param>
		protected Cocina_receta_especial(Int64 id, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency; 
			_isUpdate = true;
			_isDirty = false;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			Get(id);
			_isDirty = false;
			this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the fields specified from the database based on the passed in primary key value sets the concurrency option.
		/// </summary>
		/// <param name="id">value of the primary key to retreive from the database</param>
		/// <param name="fields">List of table columns to retrieve</param>
		/// <param name="concurrency">sets the type of concurrency check to perform when updating</param>
		protected Cocina_receta_especial(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency; 
			_isUpdate = true;
			_isDirty = false;
			this._isReadOnly = (fields != null && fields.Count > 0);
			this._connectionString = ConnectionString;
			Get(id, fields);
			_isDirty = false;
			this._oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the fields from the columns of the passed in data row and sets the concurrency option.
		/// </summary>
		/// <param name="dr">DataRow with column names matching the names of the fields to initialize settings</param>
		/// <param name="concurrency">sets the type of concurrency check to perform when updating</param>
		protected Cocina_receta_especial(DataRow dr, ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency; 
			this._isUpdate = true;
			this._isReadOnly = false;
			this._connectionString = ConnectionString;
			Fill(dr);
			_isDirty = false;
			this._oldPrimaryKeyValue = _id;
		}

		#endregion

		#region Propeties

		#region Primary Key(s)
		
		public virtual Int64 Id 
		{
			get { return _id; } 
			// Changing Id alone does not move the row. Update still targets _oldPrimaryKeyValue,
			// so saving rewrites that row's id.
			protected set 
			{ 
				_id = value; 
				this._isDirty = true;
			}
		}

		#endregion
		#region Columns
		
		/// <summary>
		/// Assigning null marks the column null. Save then writes NULL.
		/// </summary>
		public virtual string Nombre 
		{
			get { return _nombre; } 
			set
			{
				_nombre = value; 
				this._isDirty = true;
				if (value == null)
				{
					SetNull(Fields.Nombre);
				}
				else
				{
					UnsetNull(Fields.Nombre);
				}
			}
		}
		
		/// <summary>
		/// Value-type setters always clear the null flag. The only way to mark one of these null is
		/// SetNull.
		/// </summary>
		public virtual Int64 Gastronomia 
		{
			get { return _gastronomia; } 
			set
			{
				_gastronomia = value; 
				this._isDirty = true;
				UnsetNull(Fields.Gastronomia);
			}
		}
		
		public virtual Int64 Ingrediente1 
		{
			get { return _ingrediente1; } 
			set
			{
				_ingrediente1 = value; 
				this._isDirty = true;
				UnsetNull(Fields.Ingrediente1);
			}
		}
		
		public virtual Int64 Ingrediente2 
		{
			get { return _ingrediente2; } 
			set
			{
				_ingrediente2 = value; 
				this._isDirty = true;
				UnsetNull(Fields.Ingrediente2);
			}
		}
		
		public virtual Int64 Ingrediente3 
		{
			get { return _ingrediente3; } 
			set
			{
				_ingrediente3 = value; 
				this._isDirty = true;
				UnsetNull(Fields.Ingrediente3);
			}
		}
		
		public virtual Int64 Ingrediente4 
		{
			get { return _ingrediente4; } 
			set
			{
				_ingrediente4 = value; 
				this._isDirty = true;
				UnsetNull(Fields.Ingrediente4);
			}
		}
		
		public virtual Int64 Valoracion 
		{
			get { return _valoracion; } 
			set
			{
				_valoracion = value; 
				this._isDirty = true;
				UnsetNull(Fields.Valoracion);
			}
		}
		#endregion
		#region Custom Properties
		
		#endregion
		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Loads the data for this class.
		/// </summary>
		/// <param name="dr">row holding the column values</param>
		protected void Fill(DataRow dr)
		{
			// Every column missing from the row makes the object read-only, because saving would
			// write NULL over the missing data.
			if (this.HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// Assigning through the properties marks the object dirty. The DataRow
					// constructors clear _isDirty after Fill for this reason.
					Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (this.HasField(_internalNameDictionary[Fields.Nombre], dr))
			{
				if (dr[_internalNameDictionary[Fields.Nombre]] == DBNull.Value)
				{
					SetNull(Fields.Nombre);
				}
				else
				{
					Nombre = (string)dr[_internalNameDictionary[Fields.Nombre]];
					UnsetNull(Fields.Nombre);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Nombre);
			}

			if (this.HasField(_internalNameDictionary[Fields.Gastronomia], dr))
			{
				if (dr[_internalNameDictionary[Fields.Gastronomia]] == DBNull.Value)
				{
					SetNull(Fields.Gastronomia);
				}
				else
				{
					Gastronomia = (Int64)dr[_internalNameDictionary[Fields.Gastronomia]];
					UnsetNull(Fields.Gastronomia);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Gastronomia);
			}

			if (this.HasField(_internalNameDictionary[Fields.Ingrediente1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ingrediente1]] == DBNull.Value)
				{
					SetNull(Fields.Ingrediente1);
				}
				else
				{
					Ingrediente1 = (Int64)dr[_internalNameDictionary[Fields.Ingrediente1]];
					UnsetNull(Fields.Ingrediente1);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Ingrediente1);
			}

			if (this.HasField(_internalNameDictionary[Fields.Ingrediente2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ingrediente2]] == DBNull.Value)
				{
					SetNull(Fields.Ingrediente2);
				}
				else
				{
					Ingrediente2 = (Int64)dr[_internalNameDictionary[Fields.Ingrediente2]];
					UnsetNull(Fields.Ingrediente2);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Ingrediente2);
			}

			if (this.HasField(_internalNameDictionary[Fields.Ingrediente3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ingrediente3]] == DBNull.Value)
				{
					SetNull(Fields.Ingrediente3);
				}
				else
				{
					Ingrediente3 = (Int64)dr[_internalNameDictionary[Fields.Ingrediente3]];
					UnsetNull(Fields.Ingrediente3);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Ingrediente3);
			}

			if (this.HasField(_internalNameDictionary[Fields.Ingrediente4], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ingrediente4]] == DBNull.Value)
				{
					SetNull(Fields.Ingrediente4);
				}
				else
				{
					Ingrediente4 = (Int64)dr[_internalNameDictionary[Fields.Ingrediente4]];
					UnsetNull(Fields.Ingrediente4);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Ingrediente4);
			}

			if (this.HasField(_internalNameDictionary[Fields.Valoracion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Valoracion]] == DBNull.Value)
				{
					SetNull(Fields.Valoracion);
				}
				else
				{
					Valoracion = (Int64)dr[_internalNameDictionary[Fields.Valoracion]];
					UnsetNull(Fields.Valoracion);
				}
			}
			else
			{
				this._isReadOnly = true;
				SetNull(Fields.Valoracion);
			}



			// Fill takes a snapshot so that updates of rows loaded from a table can also be
			// checked for concurrency.
			if (this._concurrency != ConcurrencyOptions.Ignore)
			{
				this._concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Checks the reader to see if a column exists.
		/// </summary>
		/// <param name="fieldName">name of the column</param>
		/// <param name="reader">reader to search</param>
		/// <returns>true if the column exists</returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			for (int FieldID = 0; FieldID < reader.FieldCount; FieldID++)
			{
				if (reader.GetName(FieldID) == fieldName)
				{
					return true;
				}

			}

			return false;
		}

		/// <summary>
		/// Checks the data table to see if a column exists.
		/// </summary>
		/// <param name="fieldName">name of the column</param>
		/// <param name="row">row whose table is searched</param>
		/// <returns>true if the column exists</returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Loads the fields in the field list for the specified primary key.
		/// </summary>
		/// <param name="id">value of the primary key</param>
		/// <param name="fields">columns to load, all when null or empty</param>
		protected void Get(Int64 id, List<Fields> fields)
		{
			// The id column is always selected when a field list is given, because the loop below
			// reads it unconditionally. With a null or empty list, every column is selected.
			string sqlFieldList = "[id],";

			if (fields == null || fields.Count == 0)
			{
				sqlFieldList = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					// If the list also names Fields.Id, the id column is selected twice.
					sqlFieldList += "[" + _internalNameDictionary[field] + "],"; 
				}

				sqlFieldList = sqlFieldList.TrimEnd(new char[] {','});
			}

			string sql = "SELECT " +
                sqlFieldList +
				" FROM [cocina_receta_especial] WHERE id=" + id;

			var conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try 
				{
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // An id with no row throws here, and the catch below rewraps it with the
                        // SQL text.
                        if (!reader.HasRows)
                        {
                            throw new RowNotFoundException("cocina_receta_especial: Could not find row with id of " + id);
                        }

                        while (reader.Read())
                        {
                            this.Id = (Int64)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);

                            // Columns absent from a partial select are marked null. Read-only mode
                            // from the constructor keeps them from being saved as NULL.
                            if (!this.HasField(@"nombre", reader) || reader.IsDBNull(reader.GetOrdinal(@"nombre")))
						    {
                                SetNull(Fields.Nombre);
						    }
						    else
						    {
                                this.Nombre = (string)reader["nombre"];
                                UnsetNull(Fields.Nombre);
						    }

                            if (!this.HasField(@"gastronomia", reader) || reader.IsDBNull(reader.GetOrdinal(@"gastronomia")))
						    {
                                SetNull(Fields.Gastronomia);
						    }
						    else
						    {
                                this.Gastronomia = (Int64)reader["gastronomia"];
                                UnsetNull(Fields.Gastronomia);
						    }

                            if (!this.HasField(@"ingrediente1", reader) || reader.IsDBNull(reader.GetOrdinal(@"ingrediente1")))
						    {
                                SetNull(Fields.Ingrediente1);
						    }
						    else
						    {
                                this.Ingrediente1 = (Int64)reader["ingrediente1"];
                                UnsetNull(Fields.Ingrediente1);
						    }

                            if (!this.HasField(@"ingrediente2", reader) || reader.IsDBNull(reader.GetOrdinal(@"ingrediente2")))
						    {
                                SetNull(Fields.Ingrediente2);
						    }
						    else
						    {
                                this.Ingrediente2 = (Int64)reader["ingrediente2"];
                                UnsetNull(Fields.Ingrediente2);
						    }

                            if (!this.HasField(@"ingrediente3", reader) || reader.IsDBNull(reader.GetOrdinal(@"ingrediente3")))
						    {
                                SetNull(Fields.Ingrediente3);
						    }
						    else
						    {
                                this.Ingrediente3 = (Int64)reader["ingrediente3"];
                                UnsetNull(Fields.Ingrediente3);
						    }

                            if (!this.HasField(@"ingrediente4", reader) || reader.IsDBNull(reader.GetOrdinal(@"ingrediente4")))
						    {
                                SetNull(Fields.Ingrediente4);
						    }
						    else
						    {
                                this.Ingrediente4 = (Int64)reader["ingrediente4"];
                                UnsetNull(Fields.Ingrediente4);
						    }

                            if (!this.HasField(@"valoracion", reader) || reader.IsDBNull(reader.GetOrdinal(@"valoracion")))
						    {
                                SetNull(Fields.Valoracion);
						    }
						    else
						    {
                                this.Valoracion = (Int64)reader["valoracion"];
                                UnsetNull(Fields.Valoracion);
						    }

						

                        }

                        // The snapshot is taken after all fields are set, so it matches what the
                        // database returned.
                        if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							this._concurrencyArray = GetSerializedObject(this);
						}
                    }
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

		}

		/// <summary>
		/// Loads all the defined fields in the table for the specified primary key.
		/// </summary>
		/// <param name="id">value of the primary key</param>
		private void Get(Int64 id)
		{
			Get(id, null);
		}

		private void UnsetNull(Fields field)
		{
			this._nullDictionary[field] = false;
		}

		/// <summary>
		/// Marking a field null also marks the object dirty. UnsetNull does not, because the
		/// setters that call it already do.
		/// </summary>
		public void SetNull(Fields field)
		{
			this._isDirty = true;
			this._nullDictionary[field] = true;
		}


		public bool IsNull(Fields field)
		{
			return this._nullDictionary[field];
		}


		/// <summary>
		/// Resets all values to their default values.
		/// </summary>
		private void ResetToDefault()
		{
			// The Id null flag is left as it is; only the data columns are reset.
			_nullDictionary[Fields.Nombre] = true; 
			_nullDictionary[Fields.Gastronomia] = true; 
			_nullDictionary[Fields.Ingrediente1] = true; 
			_nullDictionary[Fields.Ingrediente2] = true; 
			_nullDictionary[Fields.Ingrediente3] = true; 
			_nullDictionary[Fields.Ingrediente4] = true; 
			_nullDictionary[Fields.Valoracion] = true; 

			this._oldPrimaryKeyValue = _id;
		}


		/// <summary>
		/// Deletes the row from the database by the primary key.
		/// </summary>
		public void Delete()
		{

			// Deletion uses the current _id, not _oldPrimaryKeyValue.
			string sql = "DELETE FROM [cocina_receta_especial] WHERE [id]=" + _id;

			var conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			// Afterwards every column except the key is marked null and _isUpdate is false, so the
			// next Save inserts a new row with a new id. The field values stay in memory.
			ResetToDefault();

			


			_isDirty = false;
			_isUpdate = false;
		}

		public void Save()
		{
			Save(false);
		}


		/// <summary>
		/// Saves the row to the database. Insert if new, update if existing (based on the primary key).
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean object writes nothing. Loading through the property setters sets _isDirty,
			// so the constructors reset it afterwards.
			if (!this._isDirty)
			{
				return;
			}

			// Objects loaded with a partial field list, or from a row missing columns, would
			// overwrite the columns they never loaded with NULL. forceSave is the
			// only way past this check.
			if (_isReadOnly && forceSave == false)
			{
				throw new DAO.ReadOnlyException("cocina_receta_especial is in a read-only state because only partial fields have been loaded!");
			}


			// _isUpdate is false for new objects and after Delete; in that case Save inserts and
			// the database assigns the id.
			if (_isUpdate == false)
			{
                var conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// last_insert_rowid() returns the key just generated on this connection.
						// ExecuteScalar reads it, and it is stored as both the current key and the
						// old key.
						cmd.CommandText = "INSERT INTO [cocina_receta_especial] ([gastronomia],[ingrediente1],[ingrediente2],[ingrediente3],[ingrediente4],[nombre],[valoracion]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
								
						// A field marked null is written as SQL NULL.
						cmd.Parameters.Add(IsNull(Fields.Gastronomia) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _gastronomia });
						cmd.Parameters.Add(IsNull(Fields.Ingrediente1) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _ingrediente1 });
						cmd.Parameters.Add(IsNull(Fields.Ingrediente2) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _ingrediente2 });
						cmd.Parameters.Add(IsNull(Fields.Ingrediente3) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _ingrediente3 });
						cmd.Parameters.Add(IsNull(Fields.Ingrediente4) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _ingrediente4 });
						cmd.Parameters.Add(IsNull(Fields.Nombre) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _nombre });
						cmd.Parameters.Add(IsNull(Fields.Valoracion) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _valoracion });
						
						object result = cmd.ExecuteScalar();
						this._id = (Int64)result;
						
						this._oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;

						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							this._concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_especial(_id));
						}
					}
					

					catch (Exception ex)
					{
						// Errors whose message contains "is full" go to the disk-full handler
						// instead of being rethrown, and the object stays dirty because the state
						// updates after the call were skipped.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}

					
			}
			else
			{
                var conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "UPDATE [cocina_receta_especial] SET [gastronomia]=@val1,[ingrediente1]=@val2,[ingrediente2]=@val3,[ingrediente3]=@val4,[ingrediente4]=@val5,[nombre]=@val6,[valoracion]=@val7 WHERE id=@val8";
				
					cmd.Parameters.Add(IsNull(Fields.Gastronomia) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _gastronomia });
					cmd.Parameters.Add(IsNull(Fields.Ingrediente1) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _ingrediente1 });
					cmd.Parameters.Add(IsNull(Fields.Ingrediente2) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _ingrediente2 });
					cmd.Parameters.Add(IsNull(Fields.Ingrediente3) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _ingrediente3 });
					cmd.Parameters.Add(IsNull(Fields.Ingrediente4) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _ingrediente4 });
					cmd.Parameters.Add(IsNull(Fields.Nombre) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _nombre });
					cmd.Parameters.Add(IsNull(Fields.Valoracion) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _valoracion });
					
					// WHERE uses the key captured at load or last save, not the current _id, so
					// the row is still found if Id was changed in between.
					cmd.Parameters.AddWithValue("@val8", _oldPrimaryKeyValue);

					// The concurrency check runs before the write, so an out-of-sync row leaves
					// the database untouched and this object still dirty.
					if (this._concurrency != ConcurrencyOptions.Ignore && !this.IsDataEqual())
					{
						throw new OutOfSyncException("cocina_receta_especial: Row is out of sync with database! Changes not written to database!");
					}

					try	{
					cmd.ExecuteNonQuery();
							
					
						// After the write, the current key becomes the reference key for the next
						// update.
						this._oldPrimaryKeyValue = _id;
						this._isUpdate = true;
						this._isDirty = false;

						if (this._concurrency != ConcurrencyOptions.Ignore)
						{
							this._concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_especial(_id));
						}
					}
					

					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}else
						{
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}

			}
		}

		#endregion

		#region Public Static

		static internal DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_receta_especial]");
		}

		static internal DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{

			int count = 0;
			int paramCount = 1;

			Dictionary<String, String> sqlParameters = new Dictionary<String, String>();
			foreach(var param in sqlParams){
				if(param is String){
					// The quoted form is replaced first. If the unquoted form went first, '{n}'
					// would become '@valN', a string literal instead of a parameter.
					sql = sql.Replace("\'{" + count + "}\'", "@val" + paramCount);
					sql = sql.Replace("{" + count + "}", "@val" + paramCount);
					sqlParameters.Add("@val"+paramCount, (String) param);
					paramCount ++;
				}else{
				sql = sql.Replace("{" + count + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				count ++;
			}

            // Static queries use the global connection string, not an instance's string.
            var conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;

				foreach(var prms in sqlParameters)
					cmd.Parameters.AddWithValue(prms.Key, prms.Value);

				try{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								return ds.Tables[0];
							}
						}
					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}

			// Reached only when the query produced no result table at all. A query that matches no
			// rows still returns an empty table.
			return null;

		}



		#endregion

		#region Private

		#endregion

		#region Operators

		#endregion

		#endregion

		#region Column Storage

		#region Static Constructor
		#endregion

		#region Static Methods

		#endregion

		#region Instance Methods

		#region Internal/Private

		#endregion

		#region Public

		#endregion

		#endregion
		
		#endregion

		#region Operators and a Destructor

		#endregion

		#region Custom Methods

		/// <summary>
		/// Builds the snapshot compared by IsDataEqual: each field is converted to bytes and
		/// concatenated in a fixed order. Int64 fields take 8 bytes each. Nombre takes its
		/// BinaryWriter length prefix plus its characters, and a null Nombre, as a NULL column
		/// loads, counts as an empty string.
		/// Changing the field order or the encoding changes every snapshot, so old and new
		/// snapshots stop matching.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_receta_especial cls)
		{
			byte[] source = ObjectToByteArray(cls.Id);
			byte[] source1 = ObjectToByteArray(cls.Nombre ?? string.Empty);
			byte[] source2 = ObjectToByteArray(cls.Gastronomia);
			byte[] source3 = ObjectToByteArray(cls.Ingrediente1);
			byte[] source4 = ObjectToByteArray(cls.Ingrediente2);
			byte[] source5 = ObjectToByteArray(cls.Ingrediente3);
			byte[] source6 = ObjectToByteArray(cls.Ingrediente4);
			byte[] source7 = ObjectToByteArray(cls.Valoracion);

			byte[] buffer = new byte[
				  source.Length +
				  source1.Length +
				  source2.Length +
				  source3.Length +
				  source4.Length +
				  source5.Length +
				  source6.Length +
				  source7.Length];


		    Array.Copy(source, 0, buffer, 0, source.Length );
		    Array.Copy(source1, 0, buffer, source.Length, source1.Length);
		    Array.Copy(source2, 0, buffer, source.Length + source1.Length, source2.Length);
		    Array.Copy(source3, 0, buffer, source.Length + source1.Length + source2.Length, source3.Length);
		    Array.Copy(source4, 0, buffer, source.Length + source1.Length + source2.Length + source3.Length, source4.Length);
		    Array.Copy(source5, 0, buffer, source.Length + source1.Length + source2.Length + source3.Length + source4.Length, source5.Length);
		    Array.Copy(source6, 0, buffer, source.Length + source1.Length + source2.Length + source3.Length + source4.Length + source5.Length, source6.Length);
		    Array.Copy(source7, 0, buffer, source.Length + source1.Length + source2.Length + source3.Length + source4.Length + source5.Length + source6.Length, source7.Length);






		    return buffer;
		}

		/// <summary>
		/// Reloads the row by Id as a fresh DAO.Cocina_receta_especial and compares its bytes with
		/// the snapshot taken at load or last save. Any difference, including a change in name
		/// length, counts as out of sync.
		/// </summary>
		protected bool IsDataEqual() {

			// Loading by this.Id throws RowNotFoundException, wrapped in an Exception, if the row
			// was deleted elsewhere, so the check never returns false for that case.
			DAO.Cocina_receta_especial originRecord = new DAO.Cocina_receta_especial(this.Id);

			// The snapshot is only set when concurrency is not Ignore; Save only calls this method
			// under that same condition.
			byte[] sourceBytes = this._concurrencyArray;
			byte[] originBytes = GetSerializedObject(originRecord);
  

			if (sourceBytes.Length != originBytes.Length)
			{
				return false;
			}

			for (int i = 0; i < sourceBytes.Length; i++)
			{
				if (sourceBytes[i] != originBytes[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Int64 values are written as 8 raw bytes. Any other value is written as its ToString()
		/// text with a length prefix. A null value becomes an empty array, so it is distinct from
		/// an empty string, which writes a one-byte zero length.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) 
		{
			if(obj == null)
				return new byte[0];

			using (var ms = new MemoryStream()) 
			{ 
				using (var bw = new BinaryWriter(ms))
				{
					if (obj is Int64)
						bw.Write((Int64)obj);
					else
						bw.Write(obj.ToString());
					bw.Flush();
					return ms.ToArray(); 
				}
		 	} 
		}



		#endregion

		#region LayerGen_PassthroughCode

		#endregion

		#region LayerGen_CustomCode

		#endregion
	}
}
