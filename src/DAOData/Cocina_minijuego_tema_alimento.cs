/*
 * Maps rows of the SQLite table cocina_minijuego_tema_alimento to an object with a long key and
 * four long columns, each with its own null flag. Constructors either start a new row or load one
 * by id (all columns or a chosen subset) or from a DataRow; loading goes through Get or Fill,
 * which assign through the property setters and then clear the dirty flag. Save inserts when the
 * object has not been loaded or saved yet, and otherwise updates the row matched by the key
 * recorded at load time; it refuses partially loaded objects unless forced. When a concurrency
 * option other than Ignore is chosen, a byte snapshot of the five values is kept and compared with
 * a fresh read before each update. Static helpers run SELECT statements into a DataTable, binding
 * string arguments as parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
namespace DAOData
{
    /// <summary>
    /// This object represents the properties and methods of a cocina_minijuego_tema_alimento.
    /// </summary>
    [System.Serializable]
    public abstract class Cocina_minijuego_tema_alimento
    {
        /// <summary>
        /// Initialized for each instance from Universal.GetConnectionString() before any
        /// constructor body runs; every constructor copies it into _connectionString, which is what
        /// the instance methods pass to SingletonConnection.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Backing value for Id; it stays 0 on a new object until Save inserts the row and reads
        /// back last_insert_rowid().
        /// </summary>
        private long _id;
        private long _tema;
        private long _alimento;
        private long _booster;
        private long _detractor;
        /// <summary>
        /// Set by every property setter and by SetNull; Save returns without touching the database
        /// while this is false, and loads, Save and Delete clear it.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Chooses between INSERT (false) and UPDATE (true) in Save; it becomes true after any load
        /// or successful insert and goes back to false after Delete.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a partial load by field list, or after Fill from a row whose table lacks any
        /// of the five columns; Save then throws unless called with forceSave.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the five values taken at load or save time and compared by IsDataEqual; it
        /// is only assigned when the concurrency option is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Set to Ignore by every constructor that takes no concurrency argument; any other value
        /// turns on the snapshots and the out-of-sync check before an UPDATE.
        /// </summary>
        private readonly DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions _concurrency;

        protected const string LayerGenTableName = "cocina_minijuego_tema_alimento";
        protected const string LayerGenTableNameDelimited = "[cocina_minijuego_tema_alimento]";
        private const string LayerGenFieldNames = "[alimento],[booster],[detractor],[tema]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4";
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// One null flag per field; all start true, so a new object inserts NULL for every column
        /// whose property was never set.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each field to its column name; Fill and the partial SELECT list in Get look names
        /// up here, so a new column needs an entry in every constructor.
        /// </summary>
        private readonly Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row as last loaded or saved; the UPDATE in Save matches on this value rather
        /// than on the current Id.
        /// </summary>
        private long _oldPrimaryKeyValue;
        #region Constructors

        /// <summary>
        /// New-row form: nothing is loaded and _isUpdate is false, so the first Save after setting
        /// a property inserts.
        /// </summary>
        protected Cocina_minijuego_tema_alimento()
        {
            _concurrency = DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // The same five-entry null and name tables are rebuilt in each of the seven
            // constructors; a field added to one table has to be added in all of them.
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            // _id is still 0 here, so an unsaved object records 0 as its old key.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads the whole row for id through Get; if the row is missing, Get throws, so the
        /// constructor does not return an object.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(long id)
        {
            _concurrency = DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            // Get leaves _isDirty false after its setters marked it, so an object loaded this way
            // writes nothing on Save until a property changes.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Loads only the listed columns plus id; columns not in the list end up flagged null.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(long id, List<DAO.Cocina_minijuego_tema_alimento.Fields> fields)
        {
            _concurrency = DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A partial load cannot be saved without forceSave, because the columns that were not
            // loaded would be written back as NULL.
            _isReadOnly = ((fields != null) && (fields.Count > 0));
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            // Get is handed the same list; a null or empty list makes it select every column, and
            // the read-only flag above stays false in that case.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Builds the object from a row already fetched, for example from GetAll, without running a
        /// query.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(DataRow dr)
        {
            _concurrency = DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            // Fill assigns through the setters, which mark the object dirty; the next line clears
            // that so an unchanged row is not rewritten on Save.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// New-row form with a chosen concurrency option; no snapshot exists until the first Save
        /// stores one.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Same as the id constructor but with the given concurrency option.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(long id, DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            // _concurrency has to be assigned before this call, because Get reads it to decide
            // whether to take the snapshot.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Partial load with a chosen concurrency option; the read-only rule and the snapshot both
        /// apply.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(long id, List<DAO.Cocina_minijuego_tema_alimento.Fields> fields, DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = ((fields != null) && (fields.Count > 0));
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// DataRow form with a chosen concurrency option; Fill takes the snapshot at its end when
        /// the option is not Ignore.
        /// </summary>
        protected Cocina_minijuego_tema_alimento(DataRow dr, DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, bool>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, true },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, true }
            };
            _internalNameDictionary = new Dictionary<DAO.Cocina_minijuego_tema_alimento.Fields, string>()
            {
                { DAO.Cocina_minijuego_tema_alimento.Fields.Id, LayerGenPrimaryKey },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Tema, "tema" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Alimento, "alimento" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Booster, "booster" },
                { DAO.Cocina_minijuego_tema_alimento.Fields.Detractor, "detractor" }
            };
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Primary Key 
        /// Save is insert unless the primary key is set or explicitly told to forceUpdate
        /// AutoIncrement
        /// </summary>
        public virtual long Id
        {
            get
            {
                return _id;
            }
            protected set  //protected only because these need to be calculated, but for 
				// convienience of data binding I do not want to have to create separate objects
				// without the calculated fields.
            {
                // Unlike the other setters this does not clear the null flag; Fill and Get call
                // UnsetNull for Id themselves right after assigning it.
                _id = value;
                _isDirty = true;
            }
        }
        /// <summary>
        /// Each of the four data setters stores the value, marks the object dirty and clears that
        /// field's null flag, so Save writes the value instead of NULL.
        /// </summary>
        public virtual long Tema
        {
            get
            {
                return _tema;
            }
            set 
            {
                _tema = value;
                _isDirty = true;
                // Without this, a value set after SetNull would still be written as NULL.
                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema);
            }
        }
        public virtual long Alimento
        {
            get
            {
                return _alimento;
            }
            set 
            {
                _alimento = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento);
            }
        }
        public virtual long Booster
        {
            get
            {
                return _booster;
            }
            set 
            {
                _booster = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster);
            }
        }
        public virtual long Detractor
        {
            get
            {
                return _detractor;
            }
            set 
            {
                _detractor = value;
                _isDirty = true;
                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor);
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Fills the object with the appropriate data
        /// </summary>
        /// <param name="dr">Row holding the values</param>
        protected void Fill(DataRow dr)
        {
            // Handles each of the five columns the same way: a column present with DBNull is
            // flagged null; a column present with a value is cast to long and assigned; a column
            // missing from the row's table is flagged null and makes the object read-only, because
            // saving would write NULL over a column that was never read.
            if(HasField(_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Id], dr))
            {
                if(dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Id]] == System.DBNull.Value)
                {
                    SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Id);
                }
                else
                {
                    // The cast unboxes, so the column must hold a boxed Int64; a value of any
                    // other type throws InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Id]];
                    // Needed because the Id setter does not clear the flag.
                    UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Id);
                }
            }
            else
            {
                // A DataRow without the id column also blocks a plain Save.
                _isReadOnly = true;
                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Id);
            }

            if(HasField(_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Tema], dr))
            {
                if(dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Tema]] == System.DBNull.Value)
                {
                    SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema);
                }
                else
                {
                    // Goes through the setter, so _isDirty becomes true here; the DataRow
                    // constructors clear it after Fill returns.
                    Tema = (long)dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Tema]];
                    UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema);
            }

            if(HasField(_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Alimento], dr))
            {
                if(dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Alimento]] == System.DBNull.Value)
                {
                    SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento);
                }
                else
                {
                    Alimento = (long)dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Alimento]];
                    UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento);
            }

            if(HasField(_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Booster], dr))
            {
                if(dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Booster]] == System.DBNull.Value)
                {
                    SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster);
                }
                else
                {
                    Booster = (long)dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Booster]];
                    UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster);
            }

            if(HasField(_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Detractor], dr))
            {
                if(dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Detractor]] == System.DBNull.Value)
                {
                    SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor);
                }
                else
                {
                    Detractor = (long)dr[_internalNameDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Detractor]];
                    UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor);
            }

            // Taken after all five values are assigned, so the snapshot matches what was just
            // read.
            if(_concurrency != DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's column names with ordinal, case-sensitive string equality; Get needs
        /// it because a partial SELECT leaves some columns out of the result.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for(int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }
            return false;
        }

        protected bool HasField(string fieldName, DataRow row)
        {
            // Checks the table's schema, not the value, so a column that is present but holds
            // DBNull still counts as present.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds the column list, runs the SELECT on the shared connection and copies the row into
        /// the fields through the setters. For example, fields {Tema, Booster} gives
        /// "[id],[tema],[booster]" once the trailing comma is trimmed, and a null or empty list
        /// selects *.
        /// </summary>
        protected void Get(long id, List<DAO.Cocina_minijuego_tema_alimento.Fields> fields)
        {
            // [id] is always in the list, because the read loop below reads it without checking.
            string selectStatement = "[id],";
            if((fields == null) || (fields.Count == 0))
            {
                selectStatement = "*";
            }
            else
            {
                foreach(DAO.Cocina_minijuego_tema_alimento.Fields field in fields )
                {
                    selectStatement += "[" + _internalNameDictionary[field] + "],";
                }
                selectStatement = selectStatement.TrimEnd(',');
            }
            
            // id is a long, so the concatenated text holds only digits and possibly a minus sign.
            string sqlCommand = "SELECT " + selectStatement + " FROM [cocina_minijuego_tema_alimento]" + " WHERE id=" + id ;
            // The connection comes from SingletonConnection and is not disposed here; only the
            // command is in a using block.
            SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqlCommand;
                cmd.Connection = cn;
                try
                {
                    using(SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // Thrown inside the try, so the catch below wraps it: callers receive a
                        // plain Exception whose InnerException is the RowNotFoundException.
                        if(!reader.HasRows)
                        {
                            throw new DAO.RowNotFoundException("cocina_minijuego_tema_alimento: Could not find row with id of " + id);
                        }
                        while (reader.Read())
                        {
                            // Unboxing cast; the key column must come back as Int64.
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Id);
                            // A column left out of a partial SELECT fails HasField and is flagged
                            // null, the same as a stored NULL, which is why partial loads are
                            // read-only.
                            if(!HasField("tema", reader) || reader.IsDBNull(reader.GetOrdinal("tema")))
                            {
                                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema);
                            }
                            else
                            {
                                Tema = (long)reader["tema"];
                                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema);
                            }
                            if(!HasField("alimento", reader) || reader.IsDBNull(reader.GetOrdinal("alimento")))
                            {
                                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento);
                            }
                            else
                            {
                                Alimento = (long)reader["alimento"];
                                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento);
                            }
                            if(!HasField("booster", reader) || reader.IsDBNull(reader.GetOrdinal("booster")))
                            {
                                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster);
                            }
                            else
                            {
                                Booster = (long)reader["booster"];
                                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster);
                            }
                            if(!HasField("detractor", reader) || reader.IsDBNull(reader.GetOrdinal("detractor")))
                            {
                                SetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor);
                            }
                            else
                            {
                                Detractor = (long)reader["detractor"];
                                UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor);
                            }
                        }

                        // The setters above marked the object dirty; it is cleared so freshly
                        // loaded data does not count as a change.
                        _isDirty = false;

                        // The snapshot records the values just read, which IsDataEqual later
                        // compares with the database.
                        if(_concurrency != DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Every failure here, including the row-not-found case, reaches the caller
                    // with the SQL text in the message and the original exception as
                    // InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }
        /// <summary>
        /// Fills the object with the appropriate data
        /// </summary>
        /// <param name="id">Primary Key Value</param>
        private void Get(long id)
        {
            // A null field list makes Get select every column and leave the read-only flag alone.
            Get(id, null);
        }
        private void UnsetNull(DAO.Cocina_minijuego_tema_alimento.Fields field)
        {
            // Clears the flag without marking the object dirty; the setters mark it dirty
            // themselves.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// nulls out a field
        /// </summary>
        public void SetNull(DAO.Cocina_minijuego_tema_alimento.Fields field)
        {
            // Marks the object dirty so Save writes the NULL; the backing value is kept and only
            // the flag changes.
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// tells whether a field is null
        /// </summary>
        public bool IsNull(DAO.Cocina_minijuego_tema_alimento.Fields field)
        {
            // Dictionary lookup: a Fields value outside the five keys throws KeyNotFoundException.
            return _nullDictionary[field];
        }
        /// <summary>
        /// sets fields to empty or null values depending on datatype
        /// </summary>
        private void ResetToDefault()
        {
            // Only the four data fields are flagged null; Id's flag and all the backing values are
            // left as they were.
            _nullDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Tema] = true;
            _nullDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Alimento] = true;
            _nullDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Booster] = true;
            _nullDictionary[DAO.Cocina_minijuego_tema_alimento.Fields.Detractor] = true;
            // Records the current _id as the old key.
            _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes the current row
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue; the long is concatenated as
            // digits.
            string text = "DELETE FROM [cocina_minijuego_tema_alimento] WHERE [id]=" + _id;
            SqliteConnection sqlCn = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand sqlCmd = new SqliteCommand())
            {
                sqlCmd.Connection = sqlCn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = text;
                try
                {
                    sqlCmd.ExecuteNonQuery();
                }
                catch(Exception ex)
                {
                    // Wraps the failure with the SQL text; the reset below does not run in that
                    // case, so the object keeps its state.
                    throw new Exception("SQL: " + sqlCmd.CommandText, ex);
                }
            }
            // After the delete the data fields are flagged null, the object is clean and _isUpdate
            // is false, so a later Save inserts a new row once a property is set, and the database
            // assigns a fresh id because the INSERT does not list id.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        /// <summary>
        /// Saves changes to the database, or inserts a new row if doesn't already exist, or is forc to force the update
        /// </summary>
        public void Save()
        {
            // With forceSave false, a read-only object throws instead of saving.
            Save(false);
        }
        /// <summary>
        /// Saves changes to the database, or inserts a new row if doesn't already exist, or is forc to force the update
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean object makes Save a no-op with no exception, even when it is read-only.
            if(!this._isDirty)
            {
                return;
            }
            // forceSave lets a partial object be written; columns flagged null are then stored as
            // NULL.
            if(this._isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("cocina_minijuego_tema_alimento is in a read-only state because only partial fields have been loaded!");
            }

            // Insert path for objects not loaded or saved before; the else branch updates.
            if(!_isUpdate)
            {
                //Insert
                SqliteConnection sqlCn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand sqlCmd = new SqliteCommand())
                {
                    try
                    {
                        sqlCmd.Connection = sqlCn;
                        sqlCmd.CommandType = CommandType.Text;
                        // The SELECT after the INSERT runs in the same command, and ExecuteScalar
                        // returns its single value, the new rowid.
                        sqlCmd.CommandText = "INSERT INTO [cocina_minijuego_tema_alimento] ([alimento],[booster],[detractor],[tema]) VALUES (@val1,@val2,@val3,@val4); SELECT last_insert_rowid();";
                        // A field flagged null is written as SQL NULL, so after a round trip
                        // through the database it is still null.
                        sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento) ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) {Value = _alimento});
                        sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster) ? new SqliteParameter("@val2", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) {Value = _booster});
                        sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor) ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) {Value = _detractor});
                        sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema) ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) {Value = _tema});
                        object rawId = sqlCmd.ExecuteScalar();
                        // Unboxing cast; SQLite returns the rowid as Int64.
                        _id = (long)rawId;
                        // The new key becomes the match key for later updates.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from a fresh load of the inserted row rather than
                            // from this object, so it records what the database now holds.
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_minijuego_tema_alimento(_id));
                        }
                    }
                    catch(Exception ex)
                    {
                        // Disk-full errors are matched by message text and passed to
                        // HandleDiskFullException without being rethrown here; if the INSERT
                        // itself failed, _isUpdate stays false and _isDirty stays true, so another
                        // Save tries the insert again.
                        if(ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        }
                        else
                        {
                            // Other failures are rethrown with the SQL text and the original
                            // exception as InnerException.
                            throw new Exception("SQL: " + sqlCmd.CommandText, ex);
                        }
                    }
                }
            }
            else
            {
                //Update
                SqliteConnection sqlCn = DAO.SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand sqlCmd = new SqliteCommand())
                {
                    sqlCmd.Connection = sqlCn;
                    sqlCmd.CommandType = CommandType.Text;
                    // The SET list leaves out id, so an update never changes the row's key; @val5
                    // selects which row is written.
                    sqlCmd.CommandText = "UPDATE [cocina_minijuego_tema_alimento] SET [alimento]=@val1,[booster]=@val2,[detractor]=@val3,[tema]=@val4 WHERE id=@val5";
                    sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Alimento) ? new SqliteParameter("@val1", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) {Value = _alimento});
                    sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Booster) ? new SqliteParameter("@val2", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) {Value = _booster});
                    sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Detractor) ? new SqliteParameter("@val3", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) {Value = _detractor});
                    sqlCmd.Parameters.Add(IsNull(DAO.Cocina_minijuego_tema_alimento.Fields.Tema) ? new SqliteParameter("@val4", DbType.Int64) {Value = System.DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) {Value = _tema});
                    // _oldPrimaryKeyValue, not _id, identifies the row; AddWithValue takes its
                    // type from the long.
                    sqlCmd.Parameters.AddWithValue("@val5", _oldPrimaryKeyValue);

                    // This check runs before the try, so OutOfSyncException reaches the caller
                    // unwrapped and nothing is written.
                    if(_concurrency != DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore)
                    {
                        if(!IsDataEqual())
                        {
                            throw new DAO.OutOfSyncException("cocina_minijuego_tema_alimento: Row is out of sync with database! Changes not written to database!");
                        }
                    }

                    try
                    {
                        sqlCmd.ExecuteNonQuery();
                        // Moves the match key to the current Id once the write succeeds.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if(_concurrency != DAO.Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is refreshed from the database so the next update
                            // compares against what this Save wrote.
                            _concurrencyArray = GetSerializedObject(new DAO.Cocina_minijuego_tema_alimento(_id));
                        }
                    }
                    catch(Exception ex)
                    {
                        // Same disk-full handling as the insert path; on a failed UPDATE the
                        // object stays dirty.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sqlCmd.CommandText, ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads every row of the table into a DataTable; each row can be handed to a DataRow
        /// constructor.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [cocina_minijuego_tema_alimento]");
        }
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int sqlValNameIndex = 1;
            Dictionary<string, string> sqlStringParams = new Dictionary<string, string>();
            foreach(object param in sqlParams)
            {
                if(param is string)
                {
                    // The quoted form is replaced first so '{0}' turns into a bare @val1; the
                    // quotes would otherwise make SQLite read '@val1' as literal text.
                    sql = sql.Replace("'{" + i+"}'", "@val"+sqlValNameIndex);
                    sql = sql.Replace("{" + i+"}", "@val"+sqlValNameIndex);
                    sqlStringParams.Add("@val"+sqlValNameIndex, (string)param);
                    sqlValNameIndex++;
                }
                else
                {
                    // IFormattable values use the invariant culture so a number such as 1.5
                    // becomes "1.5" whatever the locale; a null element reaches param.ToString()
                    // and throws NullReferenceException.
                    sql = sql.Replace("{" + i+"}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                i++;
            }
            // Static method with no instance connection string, so it asks Universal directly.
            SqliteConnection sqlCn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand sqlCmd = new SqliteCommand())
            {
                sqlCmd.Connection = sqlCn;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = sql;
                foreach(KeyValuePair<string, string> kvp in sqlStringParams)
                {
                    // Only string arguments are bound; the others are already in the SQL text.
                    sqlCmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }
                try
                {
                    using(SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using(DataSet ds = new DataSet())
                        {
                            adapter.SelectCommand = sqlCmd;
                            adapter.Fill(ds);
                            if(ds.Tables.Count > 0)
                            {
                                // Only the first result table is returned; a statement producing
                                // several result sets gives the first.
                                return ds.Tables[0];
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Wraps failures with the SQL text after substitution, which includes inlined
                    // non-string values.
                    throw new Exception("SQL: " + sqlCmd.CommandText, ex);
                }
            }
            // Reached only when the statement produces no result table.
            return null;
        }
        /// <summary>
        /// Concatenates the five values in the order Id, Tema, Alimento, Booster, Detractor; each
        /// long gives 8 bytes from BitConverter, so the result is 40 bytes. Null flags are not
        /// included, so a field flagged null is compared by its leftover backing value.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_minijuego_tema_alimento cls)
        {
            byte[] AId = ObjectToByteArray(cls.Id);
            byte[] ATema = ObjectToByteArray(cls.Tema);
            byte[] AAlimento = ObjectToByteArray(cls.Alimento);
            byte[] ABooster = ObjectToByteArray(cls.Booster);
            byte[] ADetractor = ObjectToByteArray(cls.Detractor);
            // Total length is the sum of the five parts; each copy below starts where the previous
            // part ended, for example Tema at offset 8 and Detractor at 32.
            byte[] ret = new byte[AId.Length + ATema.Length + AAlimento.Length + ABooster.Length + ADetractor.Length];
            System.Array.Copy(AId, 0, ret, 0, AId.Length);
            System.Array.Copy(ATema, 0, ret, AId.Length, ATema.Length);
            System.Array.Copy(AAlimento, 0, ret, AId.Length + ATema.Length, AAlimento.Length);
            System.Array.Copy(ABooster, 0, ret, AId.Length + ATema.Length + AAlimento.Length, ABooster.Length);
            System.Array.Copy(ADetractor, 0, ret, AId.Length + ATema.Length + AAlimento.Length + ABooster.Length, ADetractor.Length);
            return ret;
        }
        /// <summary>
        /// Reloads the row by current Id, serializes it the same way and compares it byte for byte
        /// with the stored snapshot; true means the five stored values still match what this object
        /// last read or wrote.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Cocina_minijuego_tema_alimento data = new DAO.Cocina_minijuego_tema_alimento(Id);
            byte[] ArrB = this._concurrencyArray;
            byte[] ArrA = GetSerializedObject(data);
            // With five longs both arrays are 40 bytes; the length test only matters if
            // ObjectToByteArray takes a different branch for one side.
            if(ArrB.Length != ArrA.Length)
            {
                return false;
            }
            // Stops at the first differing byte.
            for(int i = 0; i < ArrB.Length; i++)
            {
                if(ArrB[i] != ArrA[i])
                {
                    return false;
                }
            }
            return true;
        }
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null object contributes no bytes.
            if(obj == null)
            {
                return new byte[0];
            }

            if(obj is long)
            {
                // A boxed long gives 8 bytes in the machine's byte order, the branch every call
                // from GetSerializedObject takes.
                return BitConverter.GetBytes((long)obj);
            }
            // Any other type is turned into the UTF-8 bytes of its ToString text.
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion Methods
    }
}
