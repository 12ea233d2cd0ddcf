/*
 * Maps one row of the SQLite table cocina_ingrediente_adecuacion, holding an id and three integer
 * columns, onto an object that can be loaded, edited, saved and deleted. A row comes in by id
 * through Get, which runs a SELECT, or from a DataRow through Fill; both pass values through the
 * property setters and record which columns were NULL in a shared null-flag dictionary. Save
 * chooses INSERT or UPDATE from _isUpdate, writes flagged fields as SQL NULL, and does nothing
 * unless a setter or SetNull has marked the object dirty. When concurrency checking is on, a byte
 * snapshot of the loaded values is compared with a fresh read of the row before each UPDATE. The
 * static methods run ad hoc queries into a DataTable through the same shared connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
/// <summary>
/// Abstract base for the table's row object; it is created only through the protected constructors,
/// and the DAO-side class of the same name is the one instantiated by the code here.
/// </summary>
[Serializable]
    public abstract  class Cocina_ingrediente_adecuacion
    {
        #region CodeSmith generated members
        
        //members for the object's properties
        private long _id;
        /// <summary>
        /// The three data columns are plain longs, so a NULL column is not stored here; it is
        /// tracked in _nullDictionary and the long keeps its last value.
        /// </summary>
        private long _id_familia1;
        private long _id_familia2;
        private long _adecuacion;
        /// <summary>
        /// True once any setter or SetNull runs; Save returns at once while this is false, so
        /// constructors and loaders reset it after filling values.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;

        /// <summary>
        /// Selects INSERT (false) or UPDATE (true) in Save; loading constructors set it true, a
        /// successful insert sets it true, and Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate = false;
         
        /// <summary>
        /// Set when only some columns were loaded; Save then throws unless called with forceSave,
        /// because its UPDATE writes all three columns.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// 32-byte snapshot of the four values as last loaded or saved, built by
        /// GetSerializedObject and compared by IsDataEqual.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Any value other than Ignore turns on snapshot taking after loads and saves and the
        /// out-of-sync check before an update.
        /// </summary>
        private readonly DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions _concurrency;
        protected const string LayerGenTableName = "cocina_ingrediente_adecuacion";
        protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_adecuacion]";
        private const string LayerGenFieldNames = "[adecuacion],[id_familia1],[id_familia2]";
        private const string LayerGenValueNames = "@val1,@val2,@val3";
        /// <summary>
        /// Column name read from the SELECT result in Get to fill Id.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// True means the field is NULL; every field starts as NULL, and each non-Id setter clears
        /// its own flag.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name, used by Fill to look up DataRow columns and by Get
        /// to build a partial column list.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, String> _internalNameDictionary;
        /// <summary>
        /// Key of the row as it is in the database, used in the UPDATE's WHERE clause so the row
        /// can still be found if Id has been changed since loading.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Field initializer, so it runs before any constructor body copies it into
        /// _connectionString.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();

        #region Create/Instantiate methods
        /// <summary>
        /// Builds an empty object for a new row: not an update, not dirty, all fields flagged NULL.
        /// It must be given a value or a SetNull before Save will insert anything.
        /// </summary>
        protected Cocina_ingrediente_adecuacion()
        {
            _concurrency = DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore;
             _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };
            
            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            // Records the key as it is now (0 for a new object), which Save replaces after an
            // insert.
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads the full row with this id; the dictionaries must exist before Get runs because Get
        /// sets and clears null flags through them.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(Int64 id) 
        {
            _concurrency = DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore;
             _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            // Throws if no row has this id, so the object is never created for a missing row.
            Get(id); 
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads only the listed columns plus id; a non-empty list makes the object read-only,
        /// while a null or empty list loads every column and leaves it writable.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(Int64 id, List<DAO.Cocina_ingrediente_adecuacion.Fields> fields)
        {
            _concurrency = DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore;
             _isUpdate = true;
            _isDirty = false;
            // Columns left out are flagged NULL by Get, so an ordinary Save would write NULL over
            // them; read-only mode blocks that.
            _isReadOnly = fields != null && fields.Count > 0;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            Get(id, fields); 
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow already fetched by a query such as GetBySqlStatement,
        /// without touching the database.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(DataRow dr)
        {
            _concurrency = DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore;
             _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            Fill(dr);
            // Fill goes through the property setters, which mark the object dirty, so this reset
            // keeps a freshly read row from being saved again for no reason.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency mode; no snapshot
        /// exists until the first insert or load.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };
            
            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads the full row by id with a chosen concurrency mode; when the mode is not Ignore,
        /// Get takes the snapshot right after reading.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(Int64 id, DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions concurrency) 
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            Get(id); 
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Partial load by field list with a chosen concurrency mode; read-only follows the same
        /// rule as the other field-list constructor.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(Int64 id, List<DAO.Cocina_ingrediente_adecuacion.Fields> fields, DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };
            
            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            


            #endregion
            Get(id, fields); 
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds from a DataRow with a chosen concurrency mode; Fill takes the snapshot when the
        /// mode is not Ignore.
        /// </summary>
        protected Cocina_ingrediente_adecuacion(DataRow dr, DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            #region null setup
            
            _nullDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, bool>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, true},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, true}
            };

            _internalNameDictionary = new Dictionary<DAO.Cocina_ingrediente_adecuacion.Fields, string>
            {
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id, "id"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1, "id_familia1"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2, "id_familia2"},
                {DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion, "adecuacion"}
            };
            

            #endregion

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Setter is protected, so only this class and derived ones can change the key; Save
        /// updates using _oldPrimaryKeyValue, not this value, to find the row.
        /// </summary>
        public virtual Int64 Id
        {
        get { return _id; }
        protected set
        {
            _id = value;
            _isDirty = true;
        }
        }
        public virtual Int64 Id_familia1
        {
        get { return _id_familia1; }
        // Each data setter marks the object dirty and clears the field's null flag, so assigning
        // any value, including 0, makes the column non-NULL on the next Save.
        set
        {
            _id_familia1 = value;
            _isDirty = true;
            UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1);
        }
        }
        public virtual Int64 Id_familia2
        {
        get { return _id_familia2; }
        set
        {
            _id_familia2 = value;
            _isDirty = true;
            UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2);
        }
        }
        public virtual Int64 Adecuacion
        {
        get { return _adecuacion; }
        set
        {
            _adecuacion = value;
            _isDirty = true;
            UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion);
        }
        }
        #endregion

     

        #region public methods
        /// <summary>
        /// Copies each known column from the DataRow into the object. A column that holds DBNull
        /// flags the field NULL; a column missing from the row's table flags it NULL and also makes
        /// the object read-only. With concurrency on, the snapshot is taken after all four fields
        /// are set. Callers must reset _isDirty afterwards, as both DataRow constructors do.
        /// </summary>
        protected void Fill(DataRow dr)  
        {
            //set members from DataRow
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id], dr)){
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id]] == DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id);
                else
                {
                    Id = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id]];
                    UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id);
                }
            }
            else
            {
                // A row from a query that did not select this column cannot be saved as a whole,
                // so saving is blocked unless forced.
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id);
            }
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1], dr)){
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1]] == DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1);
                else
                {
                    Id_familia1 = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1]];
                    UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1);
            }
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2], dr)){
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2]] == DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2);
                else
                {
                    Id_familia2 = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2]];
                    UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2);
            }
            if(HasField(_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion], dr)){
                if(dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion]] == DBNull.Value)
                    SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion);
                else
                {
                    Adecuacion = (Int64)dr[_internalNameDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion]];
                    UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion);
            }
            // The snapshot reflects the values just read, so a later IsDataEqual compares against
            // the row as it was at load time.
            if (_concurrency != DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        // checks to see if a SqliteDataReader has the specified field
        protected bool HasField(String fieldName, SqliteDataReader reader)
        {
            // Linear scan over the reader's column names with an exact, case-sensitive string
            // match.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }
            return false;
        }

        // checks to see if a DataRow has the specified field
        protected bool HasField(String fieldName, System.Data.DataRow row)
        {
            // Looks up the column by name in the DataRow's owning table rather than in the row
            // itself.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Runs a SELECT for one id and copies the result into the fields. With a field list, the
        /// column list starts with [id]; for example, the list {Adecuacion, Id_familia1} gives
        /// "[id],[adecuacion],[id_familia1]". Columns absent from the result or holding NULL are
        /// flagged NULL. It ends with the object not dirty and, with concurrency on, a fresh
        /// snapshot.
        /// </summary>
        protected void Get(Int64 id, List<DAO.Cocina_ingrediente_adecuacion.Fields> fields)
        {
            //build the fields to get
            String fieldString = "[id]," ;
            // A null or empty list selects every column with "*".
            if (fields == null || fields.Count == 0)
            {
                fieldString = "*";
            }
            else
            {
                foreach (DAO.Cocina_ingrediente_adecuacion.Fields field in fields)
                {
                    fieldString += "[" + _internalNameDictionary[field] + "],";
                }
                // Each appended name leaves a trailing comma, which is trimmed here so the SELECT
                // list is well formed.
                fieldString = fieldString.TrimEnd(new char[] {','});
            }

            //get the actual row from the table
            string strSql = "SELECT " + fieldString + " FROM [cocina_ingrediente_adecuacion] WHERE id=" + id;
            
            // The connection comes from a shared provider and is not disposed here; only the
            // command is.
            SqliteConnection sharedConn = DAO.SingletonConnection.getConnection(_connectionString);

            
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql;
                cmd.Connection = sharedConn;
                try
                {
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        // HasRows is checked before reading so a missing id throws, but the catch
                        // below wraps it, so callers receive a plain Exception whose inner
                        // exception is the RowNotFoundException.
                        if (!dr.HasRows)
                            throw new DAO.RowNotFoundException("cocina_ingrediente_adecuacion: Could not find row with id of " + id);
                        while (dr.Read()) // should only be one...
                        {
                            // id is always selected, so it is read without a HasField check.
                            Id = (Int64)dr[LayerGenPrimaryKey];
                            UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id);
                            // The column may be absent when a partial field list was used; both
                            // the absent case and the NULL case flag the field NULL.
                            if(HasField("id_familia1", dr) && !dr.IsDBNull(dr.GetOrdinal("id_familia1")))
                            {
                                Id_familia1 = (Int64)dr["id_familia1"];
                                UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1);
                            }
                            else
                                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1);
                            if(HasField("id_familia2", dr) && !dr.IsDBNull(dr.GetOrdinal("id_familia2")))
                            {
                                Id_familia2 = (Int64)dr["id_familia2"];
                                UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2);
                            }
                            else
                                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2);
                            if(HasField("adecuacion", dr) && !dr.IsDBNull(dr.GetOrdinal("adecuacion")))
                            {
                                Adecuacion = (Int64)dr["adecuacion"];
                                UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion);
                            }
                            else
                                SetNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion);
                            
                        }
                        // A freshly loaded row does not count as changed.
                        _isDirty = false;
                        // The snapshot is taken after the dirty flag is cleared, covering all
                        // values that were just read.
                        if (_concurrency != DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing row or a failed cast, is rethrown with the
                    // SQL text in the message and the original as inner exception.
                    throw new Exception(String.Concat("SQL: ", cmd.CommandText), ex);
                }
            }
        }

        
        /// <summary>
        /// Full-row load; passing null makes Get select "*".
        /// </summary>
        private void Get(Int64  id)
        {
            Get(id,null);
        }

        /// <summary>
        /// Only the property setters and loaders call this; outside code can set a flag with
        /// SetNull but clears one only by assigning a value.
        /// </summary>
        private void UnsetNull(DAO.Cocina_ingrediente_adecuacion.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Flagging a field null counts as a change, so the next Save writes it as NULL.
        /// </summary>
        public void SetNull(DAO.Cocina_ingrediente_adecuacion.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag alone; the matching property may still hold an old non-zero value while
        /// the field is flagged NULL.
        /// </summary>
        public bool IsNull(DAO.Cocina_ingrediente_adecuacion.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags the three data fields NULL but leaves their long values and the null flag for Id
        /// unchanged.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1] = true;
            _nullDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2] = true;
            _nullDictionary[DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the row whose key is the current _id, then turns the object back into an unsaved
        /// one. Because it ends not dirty, a later Save does nothing until a setter or SetNull
        /// runs, and then it inserts a new row with a new id.
        /// </summary>
        public void Delete()
        {
            string strSql = "DELETE FROM [cocina_ingrediente_adecuacion] WHERE [id]=" + _id;

            SqliteConnection sharedConn = DAO.SingletonConnection.getConnection(_connectionString);

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = sharedConn;

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Concat("SQL: ", cmd.CommandText), ex);
                }
            }

            // Runs only if the DELETE succeeded, since a failure throws out of the catch above.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Returns at once when nothing changed. A read-only object throws unless forceSave is
        /// true. Otherwise it inserts when _isUpdate is false and updates the row at
        /// _oldPrimaryKeyValue when true, writing all three data columns either way. After success
        /// the object is not dirty and, with concurrency on, gets a new snapshot.
        /// </summary>
        public void Save(bool forceSave)
        {
            if (!_isDirty)
            {
                return;
            }

            // The dirty check comes first, so an unchanged read-only object can call Save without
            // error.
            if ((_isReadOnly) && !forceSave)
            {
                throw new DAO.ReadOnlyException("cocina_ingrediente_adecuacion is in a read-only state because only partial fields have been loaded!");
            }

            if (!_isUpdate)
            {
                SqliteConnection sharedConn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = sharedConn;

                        cmd.CommandType = CommandType.Text;
                        // Both statements run in one command; ExecuteScalar returns the value of
                        // the final SELECT, the rowid SQLite assigned to the new row.
                        cmd.CommandText =
                            "INSERT INTO [cocina_ingrediente_adecuacion] ([adecuacion],[id_familia1],[id_familia2]) VALUES " +
                            "(@val1,@val2,@val3); SELECT last_insert_rowid();";

						// A field flagged null is stored as SQL NULL, so after a save and reload
						// it is still flagged null.
						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion) ? 
							new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value} : 
							new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });

						// Parameter names match the placeholders by position, so the order of
						// these Add calls must stay in line with the column list above.
						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1) ? 
							new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value} : 
							new SqliteParameter("@val2", DbType.Int64) { Value = _id_familia1 });

						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2) ? 
							new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value} : 
							new SqliteParameter("@val3", DbType.Int64) { Value = _id_familia2 });



                        object obj = cmd.ExecuteScalar();

                        // The new rowid becomes the object's key; the Id setter is not used, so
                        // this does not mark the object dirty.
                        _id = (Int64)obj;

                        _oldPrimaryKeyValue = _id;
                       
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from an object built with the new id rather than
                            // from this one, so it matches what the database now holds for that
                            // row.
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_adecuacion(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" is passed to the disk-full handler and
                        // not rethrown here; the object then stays dirty and not an update, so a
                        // later Save tries the insert again.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                            throw new Exception(String.Concat("SQL: ", cmd.CommandText), ex);
                    }
                }
            }
            else
            {
                SqliteConnection sharedConn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = sharedConn;

                    cmd.CommandType = CommandType.Text;
                    // Every data column is written, so a field not loaded and flagged NULL would
                    // be cleared; this is why partial loads are read-only.
                    cmd.CommandText =
                        "UPDATE [cocina_ingrediente_adecuacion] SET [adecuacion]=@val1,[id_familia1]=@val2,[id_familia2]=@val3 WHERE id=@val4";

						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_adecuacion.Fields.Adecuacion) ? 
							new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value} : 
							new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion });

						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia1) ? 
							new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value} : 
							new SqliteParameter("@val2", DbType.Int64) { Value = _id_familia1 });

						cmd.Parameters.Add(IsNull(DAO.Cocina_ingrediente_adecuacion.Fields.Id_familia2) ? 
							new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value} : 
							new SqliteParameter("@val3", DbType.Int64) { Value = _id_familia2 });


					// The WHERE uses the key as loaded, not the current Id, so the row is found
					// even if Id was changed in between.
					cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);
					
					// With concurrency on, the row is read again and compared with the snapshot
					// before writing; a mismatch throws OutOfSyncException outside the try, so it
					// reaches the caller unwrapped and nothing is written.
					if (_concurrency != DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore && ! IsDataEqual())
					{
						throw new DAO.OutOfSyncException("cocina_ingrediente_adecuacion: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						cmd.ExecuteNonQuery();

						// Once the row is written under the new Id, that Id becomes the key for
						// later updates.
						_oldPrimaryKeyValue = _id;
						
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != DAO.Cocina_ingrediente_adecuacion.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_adecuacion(_id));
						}
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						}
						else
							throw new Exception(String.Concat("SQL: ", cmd.CommandText), ex);
					}
				}
			}
		}

        #endregion

        #region static methods
		/// <summary>
		/// Reads the whole table; an empty parameter array means no placeholder replacement
		/// happens.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_adecuacion]", new object[] { });
		}


        internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
        {
            int i = 0;
            int j = 1;

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (object param in sqlParams)
            {
                
                if (param is string)
                {
                    // The quoted form '{0}' is replaced first so its surrounding quotes are
                    // removed; leaving them would put the parameter name inside a string literal.
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    // Catches an unquoted {0} for a string argument; both replacements use the
                    // same @val name.
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    parameters.Add("@val" + j, (String)param);
                    j++;
                }
                else
                {
                    // IFormattable values are written with the invariant culture, so 1.5 becomes
                    // "1.5" whatever the machine's locale.
                    sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                i++;

            }

            //because this is static, we can't get the connection string from the members
            String connectionString = Universal.GetConnectionString();

            //get an open connection
            SqliteConnection sharedConn = DAO.SingletonConnection.getConnection(connectionString);

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = sharedConn;

                
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                // Only string arguments were collected into the dictionary, so these are the only
                // bound parameters.
                foreach(KeyValuePair<string,string> entry in parameters)
                {
                    cmd.Parameters.AddWithValue(entry.Key, entry.Value);
                }

                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter())
                    {
                        using (System.Data.DataSet ds = new System.Data.DataSet())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            // A statement that returns no result set leaves the DataSet without
                            // tables, which ends in the null return below.
                            if (ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Concat("SQL: ", cmd.CommandText), ex);
                }
            }

            return null;
        }

        #endregion

        #region ObjectToByteArray methods
        /// <summary>
        /// Writes Id, Id_familia1, Id_familia2 and Adecuacion in that fixed order, eight bytes
        /// each, into one 32-byte array at offsets 0, 8, 16 and 24. Only the long values are
        /// captured, not the null flags, so flagging a field NULL without changing its value leaves
        /// the snapshot unchanged.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_ingrediente_adecuacion cls)
        {
            byte[] bId = ObjectToByteArray(cls.Id);
            byte[] bId_familia1 = ObjectToByteArray(cls.Id_familia1);
            byte[] bId_familia2 = ObjectToByteArray(cls.Id_familia2);
            byte[] bAdecuacion = ObjectToByteArray(cls.Adecuacion);
            // Sized from the parts rather than fixed at 32, so the offsets below stay correct if a
            // part's length changes.
            byte[] bTotal = new byte[bId.Length + bId_familia1.Length + bId_familia2.Length + bAdecuacion.Length];
            Array.Copy(bId, 0, bTotal, 0, bId.Length);
            Array.Copy(bId_familia1, 0, bTotal, bId.Length, bId_familia1.Length);
            Array.Copy(bId_familia2, 0, bTotal, bId.Length + bId_familia1.Length, bId_familia2.Length);
            Array.Copy(bAdecuacion, 0, bTotal, bId.Length + bId_familia1.Length + bId_familia2.Length, bAdecuacion.Length);
            return bTotal;
        }


        /// <summary>
        /// Reads the row again by Id and compares its snapshot with the one saved at the last load
        /// or save, byte for byte. A length mismatch or any differing byte returns false.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Building this object runs a SELECT, so it throws when the row has been deleted since
            // loading.
            DAO.Cocina_ingrediente_adecuacion currentData = new DAO.Cocina_ingrediente_adecuacion(Id);
            byte[] baOld = _concurrencyArray;
            byte[] baCur = GetSerializedObject(currentData);
            // With four longs both arrays are 32 bytes, so in practice the loop below decides the
            // result.
            if (baOld.Length != baCur.Length)
            {
                return false;
            }
            for (int i = 0; i < baOld.Length; i++)
            {
                if (baOld[i] != baCur[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Turns a value into its eight-byte form via Convert.ToInt64; null gives an empty array,
        /// which would shorten the snapshot.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if(obj == null)
                return new byte[]{};
            // BitConverter uses the machine's byte order, which is the same for both arrays being
            // compared.
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
        #endregion
        #endregion
    }
}
