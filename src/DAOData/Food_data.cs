/*
 * Maps one row of the SQLite food_data table to an object: eleven data columns plus an integer id
 * key, each held in a private field with a matching null flag. Constructors either start an
 * unsaved object or load one, from the database by id through Get or from a DataRow through Fill,
 * and every loading constructor ends with the dirty flag cleared. Property setters mark the object
 * dirty, and Save then runs an INSERT for a new object or an UPDATE keyed by the id it was loaded
 * or last saved under, binding NULL for each flagged field. When a concurrency option other than
 * Ignore is chosen, a byte snapshot of the values is taken after each load or save and checked
 * against a snapshot of a DAO.Food_data built from the same id before an UPDATE is sent. Static
 * helpers return whole result sets as DataTables.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Food_data.Fields;
using ConcurrencyOptions = DAO.Food_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// The class is abstract, so objects come from derived types through the protected
    /// constructors. Each instance carries its own values, null flags, column-name map and
    /// concurrency snapshot; nothing is shared between instances except the constants at the end of
    /// the class.
    /// </summary>
    [Serializable]
    public abstract class Food_data
    {
        /// <summary>
        /// Key of the row. It is filled from the id column on load and from last_insert_rowid after
        /// an INSERT, and Delete uses it in its WHERE clause. It stays 0 on an object that has
        /// never been loaded or inserted.
        /// </summary>
        private long _id;
        private long _type;
        /// <summary>
        /// The three float fields (price, hunger_reward, energy_reward) are read with
        /// Convert.ToSingle on load and bound as DbType.Single on save; the long fields are unboxed
        /// directly and bound as DbType.Int64.
        /// </summary>
        private float _price;
        private float _hunger_reward;
        private long _level;
        private long _house;
        private long _motivation;
        /// <summary>
        /// The only reference-typed value. Null here corresponds to a null flag for Name, because
        /// the Name setter sets or clears the flag to match.
        /// </summary>
        private string _name;
        private long _endless;
        private long _solid;
        private float _energy_reward;
        private long _season;
        /// <summary>
        /// Save returns at once while this is false. Every property setter and SetNull set it; Get,
        /// the DataRow constructors, Delete and a successful Save clear it.
        /// </summary>
        private bool _isDirty;
        
        /// <summary>
        /// Field initializers run before any constructor body, so this already holds the connection
        /// string when a constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Connection string used by Get, Delete and Save; the static GetBySqlStatement asks
        /// Universal for its own because it has no instance.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Chooses the SQL that Save runs: false gives an INSERT, true an UPDATE. Loading
        /// constructors and a successful INSERT set it to true; Delete sets it back to false so the
        /// next Save inserts a new row.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// When true, Save throws ReadOnlyException unless forceSave is passed. Set by a partial
        /// Get and by Fill for each column the DataRow lacks; nothing in this class clears it
        /// again.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Snapshot of the serialized field values, taken after Fill, Get or a successful Save, but
        /// only when _concurrency is not Ignore. IsDataEqual compares a fresh snapshot against it
        /// before an UPDATE.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Readonly, so the concurrency mode chosen at construction holds for the life of the
        /// object. Ignore skips every snapshot and the pre-update check.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        /// <summary>
        /// Creates an empty, unsaved object: _isUpdate is false, so the first Save after setting a
        /// property runs an INSERT.
        /// </summary>
        protected Food_data()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
			
			_isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Every field starts as null. Setters and loads clear the flags, and Save writes NULL
            // for any field still flagged.
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            // Maps each Fields value to its column name. Fill and the partial Get look columns up
            // through it, so both dictionaries must be built before Get or Fill runs, which is why
            // every constructor creates them first.
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };
            // For a new object _id is still 0 here, so _oldPrimaryKeyValue starts at 0 and is only
            // given a real key after an INSERT.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with this id; the object comes back clean, marked for
        /// UPDATE, and not read-only.
        /// </summary>
        protected Food_data(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            // Set before Get because Get itself never touches _isUpdate; the object must already
            // be marked as an existing row.
            _isUpdate = true;
			
			_isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };
            // Get needs _concurrency and both dictionaries, so it is called only after they are
            // set. If no row has this id, the constructor fails with the exception Get throws.
            Get(id);
            // Recorded after Get so the key used later by UPDATE's WHERE clause is the id read
            // from the database.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A null or empty list behaves like the id-only
        /// constructor and loads everything.
        /// </summary>
        protected Food_data(long id, System.Collections.Generic.List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
			
			_isDirty = false;
            // A non-empty field list means only some columns are loaded. Save writes every column,
            // so the object is marked read-only to stop it from overwriting the unloaded ones with
            // NULL.
            _isReadOnly = ((fields != null) && (fields.Count > 0));
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };

            // Example: id 5 with fields [Price, Name] runs SELECT [id],[price],[name] FROM
            // [food_data] WHERE id=5, and every other field is flagged null.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow taken from an existing result set, such as a table from
        /// GetAll, without querying the database.
        /// </summary>
        protected Food_data(DataRow dr)
        {
            // Assigned before Fill because Fill's last step decides from _concurrency whether to
            // take the snapshot.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };

            // Fill goes through the property setters, which set _isDirty, so the flag is cleared
            // after Fill rather than before it; a freshly filled object then does nothing on Save.
            Fill(dr);
            _isDirty = false;
            // If the row had no id column, _id is still 0 and a later UPDATE targets id 0.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the default constructor but with a chosen concurrency mode; the first snapshot
        /// is only taken after the INSERT, inside Save.
        /// </summary>
        protected Food_data(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;

			_isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row by id with a chosen concurrency mode; when the mode is not Ignore,
        /// Get leaves a snapshot ready for the first Save.
        /// </summary>
        protected Food_data(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
			
			_isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency mode; the read-only rule from the other partial-load
        /// constructor applies here too.
        /// </summary>
        protected Food_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
			
			_isDirty = false;
            _isReadOnly = (fields != null) && (fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Fills from a DataRow with a chosen concurrency mode. Any column missing from the row's
        /// table makes the object read-only.
        /// </summary>
        protected Food_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>
                                  {
                                      { Fields.Id, true }, 
                                      { Fields.Type, true }, 
                                      { Fields.Price, true }, 
                                      { Fields.Hunger_reward, true }, 
                                      { Fields.Level, true }, 
                                      { Fields.House, true }, 
                                      { Fields.Motivation, true }, 
                                      { Fields.Name, true }, 
                                      { Fields.Endless, true }, 
                                      { Fields.Solid, true }, 
                                      { Fields.Energy_reward, true }, 
                                      { Fields.Season, true }, 
                                  };
            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>
                                          {
                                              { Fields.Id, LayerGenPrimaryKey }, 
                                              { Fields.Type, "type" }, 
                                              { Fields.Price, "price" }, 
                                              { Fields.Hunger_reward, "hunger_reward" }, 
                                              { Fields.Level, "level" }, 
                                              { Fields.House, "house" }, 
                                              { Fields.Motivation, "motivation" }, 
                                              { Fields.Name, "name" }, 
                                              { Fields.Endless, "endless" }, 
                                              { Fields.Solid, "solid" }, 
                                              { Fields.Energy_reward, "energy_reward" }, 
                                              { Fields.Season, "season" }, 
                                          };

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        #region Public Properties

        /// <summary>
        /// The key has a protected setter, so outside code cannot change it; it changes through
        /// loads and INSERT.
        /// </summary>
        public virtual long Id
        {
            get
            {
                return _id;
            }
            // Unlike the other setters this does not clear the Id null flag, which is why Fill
            // calls UnsetNull(Fields.Id) right after assigning it.
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Each data property follows one pattern: store the value, mark the object dirty, then
        /// clear the field's null flag so Save binds the value instead of NULL.
        /// </summary>
        public virtual long Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                _isDirty = true;
                UnsetNull(Fields.Type);
            }
        }

        /// <summary>
        /// Getters return the raw field even when the field is flagged null. A column loaded as
        /// NULL keeps whatever value the field held before, which is 0 on a new object, so callers
        /// must check IsNull(Fields.Price) to tell a stored NULL from a stored 0.
        /// </summary>
        public virtual float Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                _isDirty = true;
                UnsetNull(Fields.Price);
            }
        }

        public virtual float Hunger_reward
        {
            get
            {
                return _hunger_reward;
            }
            set
            {
                _hunger_reward = value;
                _isDirty = true;
                UnsetNull(Fields.Hunger_reward);
            }
        }

        public virtual long Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
                _isDirty = true;
                UnsetNull(Fields.Level);
            }
        }

        public virtual long House
        {
            get
            {
                return _house;
            }
            set
            {
                _house = value;
                _isDirty = true;
                UnsetNull(Fields.House);
            }
        }

        public virtual long Motivation
        {
            get
            {
                return _motivation;
            }
            set
            {
                _motivation = value;
                _isDirty = true;
                UnsetNull(Fields.Motivation);
            }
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
                // Name is the only property whose setter can flag its field as null again. A null
                // Name is saved as NULL.
                if (value == null)
                {
                    SetNull(Fields.Name);
                }
                else
                {
                    UnsetNull(Fields.Name);
                }
            }
        }

        public virtual long Endless
        {
            get
            {
                return _endless;
            }
            set
            {
                _endless = value;
                _isDirty = true;
                UnsetNull(Fields.Endless);
            }
        }

        public virtual long Solid
        {
            get
            {
                return _solid;
            }
            set
            {
                _solid = value;
                _isDirty = true;
                UnsetNull(Fields.Solid);
            }
        }

        public virtual float Energy_reward
        {
            get
            {
                return _energy_reward;
            }
            set
            {
                _energy_reward = value;
                _isDirty = true;
                UnsetNull(Fields.Energy_reward);
            }
        }

        public virtual long Season
        {
            get
            {
                return _season;
            }
            set
            {
                _season = value;
                _isDirty = true;
                UnsetNull(Fields.Season);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the object with data from the data row.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            // Each column is handled in one of three ways: present with a value (assigned through
            // the property, flag cleared), present as DBNull (flag set), or absent from the row's
            // table (flag set and the object made read-only, since Save would otherwise overwrite
            // that column with NULL).
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // The direct cast unboxes, so the DataRow must hold a boxed long here; any
                    // other numeric type raises InvalidCastException.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A missing id column also makes the object read-only, as does any other missing
                // column.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Type]] == System.DBNull.Value)
                {
                    SetNull(Fields.Type);
                }
                else
                {
                    // The integer columns all use this unboxing cast; only the three float columns
                    // go through Convert.ToSingle.
                    Type = (long)dr[_internalNameDictionary[Fields.Type]];
                    UnsetNull(Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Type);
            }

            if (HasField(_internalNameDictionary[Fields.Price], dr))
            {
                if (dr[_internalNameDictionary[Fields.Price]] == System.DBNull.Value)
                {
                    SetNull(Fields.Price);
                }
                else
                {
                    // Convert.ToSingle accepts any convertible numeric type, so a column held as a
                    // double such as 1.25 becomes 1.25f here, where an unboxing cast would have
                    // thrown.
                    Price = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
                    UnsetNull(Fields.Price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Price);
            }

            if (HasField(_internalNameDictionary[Fields.Hunger_reward], dr))
            {
                if (dr[_internalNameDictionary[Fields.Hunger_reward]] == System.DBNull.Value)
                {
                    SetNull(Fields.Hunger_reward);
                }
                else
                {
                    Hunger_reward = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Hunger_reward]]);
                    UnsetNull(Fields.Hunger_reward);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Hunger_reward);
            }

            if (HasField(_internalNameDictionary[Fields.Level], dr))
            {
                if (dr[_internalNameDictionary[Fields.Level]] == System.DBNull.Value)
                {
                    SetNull(Fields.Level);
                }
                else
                {
                    Level = (long)dr[_internalNameDictionary[Fields.Level]];
                    UnsetNull(Fields.Level);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Level);
            }

            if (HasField(_internalNameDictionary[Fields.House], dr))
            {
                if (dr[_internalNameDictionary[Fields.House]] == System.DBNull.Value)
                {
                    SetNull(Fields.House);
                }
                else
                {
                    House = (long)dr[_internalNameDictionary[Fields.House]];
                    UnsetNull(Fields.House);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.House);
            }

            if (HasField(_internalNameDictionary[Fields.Motivation], dr))
            {
                if (dr[_internalNameDictionary[Fields.Motivation]] == System.DBNull.Value)
                {
                    SetNull(Fields.Motivation);
                }
                else
                {
                    Motivation = (long)dr[_internalNameDictionary[Fields.Motivation]];
                    UnsetNull(Fields.Motivation);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Motivation);
            }

            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == System.DBNull.Value)
                {
                    SetNull(Fields.Name);
                }
                else
                {
                    // The cast needs the value to be a string; a non-text value in the name column
                    // raises InvalidCastException.
                    Name = (string)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }

            if (HasField(_internalNameDictionary[Fields.Endless], dr))
            {
                if (dr[_internalNameDictionary[Fields.Endless]] == System.DBNull.Value)
                {
                    SetNull(Fields.Endless);
                }
                else
                {
                    Endless = (long)dr[_internalNameDictionary[Fields.Endless]];
                    UnsetNull(Fields.Endless);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Endless);
            }

            if (HasField(_internalNameDictionary[Fields.Solid], dr))
            {
                if (dr[_internalNameDictionary[Fields.Solid]] == System.DBNull.Value)
                {
                    SetNull(Fields.Solid);
                }
                else
                {
                    Solid = (long)dr[_internalNameDictionary[Fields.Solid]];
                    UnsetNull(Fields.Solid);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Solid);
            }

            if (HasField(_internalNameDictionary[Fields.Energy_reward], dr))
            {
                if (dr[_internalNameDictionary[Fields.Energy_reward]] == System.DBNull.Value)
                {
                    SetNull(Fields.Energy_reward);
                }
                else
                {
                    Energy_reward = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Energy_reward]]);
                    UnsetNull(Fields.Energy_reward);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Energy_reward);
            }

            if (HasField(_internalNameDictionary[Fields.Season], dr))
            {
                if (dr[_internalNameDictionary[Fields.Season]] == System.DBNull.Value)
                {
                    SetNull(Fields.Season);
                }
                else
                {
                    Season = (long)dr[_internalNameDictionary[Fields.Season]];
                    UnsetNull(Fields.Season);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Season);
            }

            // Taken after every column is read, so the snapshot reflects the values just loaded;
            // columns absent from the row contribute whatever the fields held at that moment.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Checks to see if a field exists in a SqliteDataReader object.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            // Linear scan over the reader's columns using ordinal string equality, so the name
            // must match the column name's case exactly.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks to see if a field exists in a DataRow object.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            // Checks the table's column collection, which decides whether Fill reads a column or
            // treats it as missing and marks the object read-only.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Gets the row from database based on the primary key and populates all fields of this object.
        /// </summary>
        protected void Get(long id, System.Collections.Generic.List<Fields> fields)
        {
            // If there are columns passed, then set the string present to the names of those columns, else, stay with *
            string fieldNames = "[id],";
            // A null or empty list selects every column with *. Otherwise the list is built
            // starting from [id], so the key is read on every path.
            if ((fields == null) || (fields.Count == 0))
            {
                fieldNames = "*";
            }
            else
            {
                // Build the column list from the fields provided
                foreach (Fields field in fields)
                {
                    // Example: fields [Price, Name] turn "[id]," into "[id],[price],[name]," and
                    // the TrimEnd below removes the last comma.
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                }
                // Removes only trailing commas, leaving "[id],[price],[name]" for the SELECT.
                fieldNames = fieldNames.TrimEnd(new[] { ',' });
            }

            // Build the query and open the connection
            string sql = "SELECT " + fieldNames + " FROM [" + LayerGenTableName + "] WHERE id=" + id;
            // The connection comes from SingletonConnection and is not closed or disposed here;
            // only the command and the reader are disposed by their using blocks.
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        // This throw sits inside the try, so callers receive the
                        // RowNotFoundException as the InnerException of the wrapping "SQL: ..."
                        // Exception.
                        if (!reader.HasRows)
                        {
                            throw new RowNotFoundException("food_data: Could not find row with id of " + id);
                        }
                        while (reader.Read())
                        {
                            // The id column is present in both the * query and the column-list
                            // query, so it is read without a HasField check.
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // HasField is tested first, so GetOrdinal only runs for a column the
                            // reader actually has; a column left out of a partial SELECT is
                            // flagged null the same way a NULL value is.
                            if ((HasField("type", reader) == false) || reader.IsDBNull(reader.GetOrdinal("type")))
                            {
                                SetNull(Fields.Type);
                            }
                            else
                            {
                                Type = (long)reader["type"];
                                UnsetNull(Fields.Type);
                            }
                            if ((HasField("price", reader) == false) || reader.IsDBNull(reader.GetOrdinal("price")))
                            {
                                SetNull(Fields.Price);
                            }
                            else
                            {
                                Price = System.Convert.ToSingle(reader["price"]);
                                UnsetNull(Fields.Price);
                            }
                            if ((HasField("hunger_reward", reader) == false) || reader.IsDBNull(reader.GetOrdinal("hunger_reward")))
                            {
                                SetNull(Fields.Hunger_reward);
                            }
                            else
                            {
                                Hunger_reward = System.Convert.ToSingle(reader["hunger_reward"]);
                                UnsetNull(Fields.Hunger_reward);
                            }
                            if ((HasField("level", reader) == false) || reader.IsDBNull(reader.GetOrdinal("level")))
                            {
                                SetNull(Fields.Level);
                            }
                            else
                            {
                                Level = (long)reader["level"];
                                UnsetNull(Fields.Level);
                            }
                            if ((HasField("house", reader) == false) || reader.IsDBNull(reader.GetOrdinal("house")))
                            {
                                SetNull(Fields.House);
                            }
                            else
                            {
                                House = (long)reader["house"];
                                UnsetNull(Fields.House);
                            }
                            if ((HasField("motivation", reader) == false) || reader.IsDBNull(reader.GetOrdinal("motivation")))
                            {
                                SetNull(Fields.Motivation);
                            }
                            else
                            {
                                Motivation = (long)reader["motivation"];
                                UnsetNull(Fields.Motivation);
                            }
                            if ((HasField("name", reader) == false) || reader.IsDBNull(reader.GetOrdinal("name")))
                            {
                                SetNull(Fields.Name);
                            }
                            else
                            {
                                Name = (string)reader["name"];
                                UnsetNull(Fields.Name);
                            }
                            if ((HasField("endless", reader) == false) || reader.IsDBNull(reader.GetOrdinal("endless")))
                            {
                                SetNull(Fields.Endless);
                            }
                            else
                            {
                                Endless = (long)reader["endless"];
                                UnsetNull(Fields.Endless);
                            }
                            if ((HasField("solid", reader) == false) || reader.IsDBNull(reader.GetOrdinal("solid")))
                            {
                                SetNull(Fields.Solid);
                            }
                            else
                            {
                                Solid = (long)reader["solid"];
                                UnsetNull(Fields.Solid);
                            }
                            if ((HasField("energy_reward", reader) == false) || reader.IsDBNull(reader.GetOrdinal("energy_reward")))
                            {
                                SetNull(Fields.Energy_reward);
                            }
                            else
                            {
                                Energy_reward = System.Convert.ToSingle(reader["energy_reward"]);
                                UnsetNull(Fields.Energy_reward);
                            }
                            if ((HasField("season", reader) == false) || reader.IsDBNull(reader.GetOrdinal("season")))
                            {
                                SetNull(Fields.Season);
                            }
                            else
                            {
                                Season = (long)reader["season"];
                                UnsetNull(Fields.Season);
                            }
                        }
                        // The setters above set _isDirty, so it is cleared only after all columns
                        // are read.
                        _isDirty = false;
                        // The snapshot is taken only after the row is loaded, which is why the
                        // concurrency mode must be set before Get is called.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    // Any failure while reading is rethrown with the SQL text in the message and
                    // the original exception as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
        }

        /// <summary>
        /// Shorthand for a full load; passing null makes Get select every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Deletes the current object from the database based on the primary key field(s).
        /// </summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue, and the id is concatenated
            // into the SQL text as a number.
            string sql = "DELETE FROM [" + LayerGenTableName + "] WHERE [id]=" + _id + "";
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (System.Exception exc)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
            // Runs only after the DELETE succeeds. ResetToDefault flags every data field null but
            // keeps their values, and with _isUpdate false the next Save inserts. Example: after
            // Delete, setting Price = 2 and calling Save inserts a new row with price 2 and the
            // ten other columns NULL.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Saves the current object to the database by intelligently determining whether an insert or update should be performed.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
        
		/// <summary>
        /// Saves the current object to the database by intelligently determining whether an insert or update should be performed.
        /// </summary>
        /// <param name="forceSave">Setting forceSave to true provides the option to save all columns even though the object might be in a read-only state (due to a partial table load).</param>
        public void Save(bool forceSave)
        {
            // A clean object returns before any other check, so even a read-only object can call
            // Save without error when nothing has changed.
            if (_isDirty == false)
            {
                // Nothing to do
                return;
            }
            // A partial load would write NULL into every column that was not loaded, because
            // Save always writes all eleven columns. forceSave accepts that.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("food_data is in a read-only state because only partial fields have been loaded!");
            }
            // _isUpdate separates new objects, which get an INSERT and a new key, from loaded or
            // already inserted ones, which get an UPDATE.
            if (_isUpdate == false)
            {
                // INSERT
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // The column list and the @val1 to @val11 names in LayerGenValueNames are
                        // paired by position, so the Parameters.Add calls below must keep that
                        // order: @val1 is endless, @val7 is name, @val11 is type.
                        cmd.CommandText =
                            "INSERT INTO [" + LayerGenTableName + "] ([endless],[energy_reward],[house],[hunger_reward],[level],[motivation],[name],[price],[season],[solid],[type]) VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                        // A field flagged as null is written as SQL NULL, so reloading it later
                        // yields a null value.
                        cmd.Parameters.Add(IsNull(Fields.Endless)
                                               ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _endless});
                        cmd.Parameters.Add(IsNull(Fields.Energy_reward)
                                               ? new SqliteParameter("@val2", System.Data.DbType.Single) {Value = DBNull.Value}
                                               : new SqliteParameter("@val2", System.Data.DbType.Single) { Value = _energy_reward });
                        cmd.Parameters.Add(IsNull(Fields.House)
                                               ? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _house });
                        cmd.Parameters.Add(IsNull(Fields.Hunger_reward)
                                               ? new SqliteParameter("@val4", System.Data.DbType.Single) {Value = DBNull.Value}
                                               : new SqliteParameter("@val4", System.Data.DbType.Single) { Value = _hunger_reward });
                        cmd.Parameters.Add(IsNull(Fields.Level)
                                               ? new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _level });
                        cmd.Parameters.Add(IsNull(Fields.Motivation)
                                               ? new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _motivation });
                        cmd.Parameters.Add(IsNull(Fields.Name)
                                               ? new SqliteParameter("@val7", System.Data.DbType.String) {Value = DBNull.Value}
                                               : new SqliteParameter("@val7", System.Data.DbType.String) { Value = _name });
                        cmd.Parameters.Add(IsNull(Fields.Price)
                                               ? new SqliteParameter("@val8", System.Data.DbType.Single) {Value = DBNull.Value}
                                               : new SqliteParameter("@val8", System.Data.DbType.Single) { Value = _price });
                        cmd.Parameters.Add(IsNull(Fields.Season)
                                               ? new SqliteParameter("@val9", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _season });
                        cmd.Parameters.Add(IsNull(Fields.Solid)
                                               ? new SqliteParameter("@val10", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _solid });
                        cmd.Parameters.Add(IsNull(Fields.Type)
                                               ? new SqliteParameter("@val11", System.Data.DbType.Int64) {Value = DBNull.Value}
                                               : new SqliteParameter("@val11", System.Data.DbType.Int64) { Value = _type });
                        // The trailing SELECT last_insert_rowid() returns the new row's key as the
                        // scalar result, and the cast expects a boxed long.
                        var pk = cmd.ExecuteScalar();
                        _id = (long)pk;
                        _oldPrimaryKeyValue = _id;
                        // From here the object counts as an existing row, so the next Save runs an
                        // UPDATE against the new id.
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is built from a DAO.Food_data constructed from the new
                            // id rather than from this object, so later comparisons use what that
                            // object holds for the row.
                            _concurrencyArray = GetSerializedObject(new DAO.Food_data(_id));
                        }
                    }
                    catch (System.Exception exc)
                    {
						// A message containing "is full" is handed to
						// SqliteDatabase.HandleDiskFullException and not rethrown here. In that
						// case and on any other failure, _isDirty and _isUpdate keep their values,
						// so a later Save tries the INSERT again.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
						    throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
                }
            }
            else
            {
                // UPDATE
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (var cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // Every data column is written, including ones never loaded, which is why the
                    // read-only check above guards partial loads. The id column itself is not in
                    // the SET list.
                    cmd.CommandText =
                        "UPDATE [" + LayerGenTableName + "] SET [endless]=@val1,[energy_reward]=@val2,[house]=@val3,[hunger_reward]=@val4,[level]=@val5,[motivation]=@val6,[name]=@val7,[price]=@val8,[season]=@val9,[solid]=@val10,[type]=@val11 WHERE id=@val12";
                    cmd.Parameters.Add(IsNull(Fields.Endless)
                                           ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _endless });
                    cmd.Parameters.Add(IsNull(Fields.Energy_reward)
                                           ? new SqliteParameter("@val2", System.Data.DbType.Single) {Value = DBNull.Value}
                                           : new SqliteParameter("@val2", System.Data.DbType.Single) { Value = _energy_reward });
                    cmd.Parameters.Add(IsNull(Fields.House)
                                           ? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val3", System.Data.DbType.Int64) { Value = _house });
                    cmd.Parameters.Add(IsNull(Fields.Hunger_reward)
                                           ? new SqliteParameter("@val4", System.Data.DbType.Single) {Value = DBNull.Value}
                                           : new SqliteParameter("@val4", System.Data.DbType.Single) { Value = _hunger_reward });
                    cmd.Parameters.Add(IsNull(Fields.Level)
                                           ? new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _level });
                    cmd.Parameters.Add(IsNull(Fields.Motivation)
                                           ? new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _motivation });
                    cmd.Parameters.Add(IsNull(Fields.Name)
                                           ? new SqliteParameter("@val7", System.Data.DbType.String) {Value = DBNull.Value}
                                           : new SqliteParameter("@val7", System.Data.DbType.String) { Value = _name });
                    cmd.Parameters.Add(IsNull(Fields.Price)
                                           ? new SqliteParameter("@val8", System.Data.DbType.Single) {Value = DBNull.Value}
                                           : new SqliteParameter("@val8", System.Data.DbType.Single) { Value = _price });
                    cmd.Parameters.Add(IsNull(Fields.Season)
                                           ? new SqliteParameter("@val9", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _season });
                    cmd.Parameters.Add(IsNull(Fields.Solid)
                                           ? new SqliteParameter("@val10", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val10", System.Data.DbType.Int64) { Value = _solid });
                    cmd.Parameters.Add(IsNull(Fields.Type)
                                           ? new SqliteParameter("@val11", System.Data.DbType.Int64) {Value = DBNull.Value}
                                           : new SqliteParameter("@val11", System.Data.DbType.Int64) { Value = _type });

                    // The WHERE key is the id recorded at the last load or save, so the row that
                    // was read is the one updated.
                    cmd.Parameters.AddWithValue("@val12", _oldPrimaryKeyValue);
                    // This check runs before ExecuteNonQuery and outside the try, so an
                    // OutOfSyncException reaches the caller unwrapped and nothing is written. Its
                    // snapshot must exist, so it depends on a load or save having run with a mode
                    // other than Ignore.
                    if ((_concurrency != ConcurrencyOptions.Ignore) && (IsDataEqual() == false))
                    {
                        // Someone changed the data on us!! We can't allow this operation!
                        throw new OutOfSyncException("food_data: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // After a successful UPDATE the stored key and the snapshot follow the
                        // current id, so a second Save compares against the values just written.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(new DAO.Food_data(_id));
                        }
                    }
                    catch (System.Exception exc)
                    {
						// Same handling as the INSERT path; after a swallowed disk-full error the
						// object stays dirty.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
		                    throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
                }
            }
        }

        /// <summary>
        /// Gets all rows of the table as a DataTable.
        /// </summary>
        internal static System.Data.DataTable GetAll()
        {
            // Reads the table unfiltered; the result can be turned into objects through the
            // DataRow constructors.
            string sql = "SELECT * FROM [food_data]";
            return GetBySqlStatement(sql);
        }

        /// <summary>
        /// Runs a SQL statement with optional parameters and returns the result as a DataTable.
        /// </summary>
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // Now because each DAL obeys similar conventions, allow customizable SQL statements...
            int counter = 0;
            // Placeholders {0}, {1} and so on are numbered by argument position, while the
            // generated @valN names count only string arguments, so the two numbers can differ.
            int paramCounter = 1; // Because .NET dataproviders are all unique with param marker!!
            var parameters = new System.Collections.Generic.Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // Example: for "WHERE name='{0}' AND level={1}" with ("Apple", 3L), argument 0
                    // is a string, so '{0}' with its quotes becomes @val1 and "Apple" is bound as
                    // a parameter. Argument 1 is not a string, so the next replacement gives
                    // "WHERE name=@val1 AND level=3".
                    sql = sql.Replace("'{" + counter + "}'", "@val" + paramCounter); // For quoted replacement params, remove the 
                    sql = sql.Replace("{" + counter + "}", "@val" + paramCounter);   // single quotes and treat as unquoted param
                    // Adding the same key twice would throw, but paramCounter rises with each
                    // string, so every key is distinct.
                    parameters.Add("@val" + paramCounter, (string)param);
                    paramCounter++;
                }
                else
                {
                    // Non-string arguments are written into the SQL text itself. Formatting with
                    // the invariant culture keeps numbers valid SQL: 2.5f becomes "2.5" even where
                    // the current culture would write "2,5".
                    sql = sql.Replace("{" + counter + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                counter++;
            }
            // As a static method it has no instance connection string, so it asks Universal
            // directly.
            SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (var entry in parameters)
                {
                    cmd.Parameters.AddWithValue(entry.Key, entry.Value);
                }
                try
                {
                    using (var adapter = new SqliteDataAdapter())
                    {
                        using (var ds = new System.Data.DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(ds);
                            // The caller receives the first table from the DataSet. When the
                            // statement produces no table, the method falls through and returns
                            // null.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    // Like the instance methods, any failure is wrapped with the final SQL text,
                    // placeholders already substituted.
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
            return null;
        }

        /// <summary>
        /// Generates a byte array of all data fields for this object.
        /// </summary>
        private byte[] GetSerializedObject(Food_data cls)
        {
            // Field bytes are laid end to end in a fixed order with no separators. Example: with
            // name "Apple", the array is 8 bytes each for the eight long fields, 4 each for the
            // three floats and 5 for the UTF-8 name, 81 bytes in all.
            byte[] id = ObjectToByteArray(cls.Id);
            byte[] type = ObjectToByteArray(cls.Type);
            byte[] price = ObjectToByteArray(cls.Price);
            byte[] hunger_reward = ObjectToByteArray(cls.Hunger_reward);
            byte[] level = ObjectToByteArray(cls.Level);
            byte[] house = ObjectToByteArray(cls.House);
            byte[] motivation = ObjectToByteArray(cls.Motivation);
            byte[] name = ObjectToByteArray(cls.Name);
            byte[] endless = ObjectToByteArray(cls.Endless);
            byte[] solid = ObjectToByteArray(cls.Solid);
            byte[] energy_reward = ObjectToByteArray(cls.Energy_reward);
            byte[] season = ObjectToByteArray(cls.Season);
            // The total length is the sum of all twelve pieces, and each Array.Copy below starts
            // where the previous pieces end.
            var combinedArray = new byte[id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length + motivation.Length + name.Length + endless.Length + solid.Length + energy_reward.Length + season.Length];
            System.Array.Copy(id, 0, combinedArray, 0, id.Length);
            System.Array.Copy(type, 0, combinedArray, id.Length, type.Length);
            System.Array.Copy(price, 0, combinedArray, id.Length + type.Length, price.Length);
            System.Array.Copy(hunger_reward, 0, combinedArray, id.Length + type.Length + price.Length, hunger_reward.Length);
            System.Array.Copy(level, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length, level.Length);
            System.Array.Copy(house, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length, house.Length);
            System.Array.Copy(motivation, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length, motivation.Length);
            System.Array.Copy(name, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length + motivation.Length, name.Length);
            System.Array.Copy(endless, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length + motivation.Length + name.Length, endless.Length);
            System.Array.Copy(solid, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length + motivation.Length + name.Length + endless.Length, solid.Length);
            System.Array.Copy(energy_reward, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length + motivation.Length + name.Length + endless.Length + solid.Length, energy_reward.Length);
            System.Array.Copy(season, 0, combinedArray, id.Length + type.Length + price.Length + hunger_reward.Length + level.Length + house.Length + motivation.Length + name.Length + endless.Length + solid.Length + energy_reward.Length, season.Length);
            return combinedArray;
        }

        /// <summary>
        /// Checks if the data was modified in the database since this object was retrieved.
        /// </summary>
        protected bool IsDataEqual()
        {
            // Builds a DAO.Food_data from the current id and serializes it the same way, then
            // compares byte by byte. A length difference, such as a name that changed from "Apple"
            // to "Pear", returns false before the loop.
            var current = new DAO.Food_data(Id);
            byte[] origObject = _concurrencyArray;
            byte[] currObject = GetSerializedObject(current);
            // Now compare byte layout
            if (origObject.Length != currObject.Length)
            {
                return false;
            }
            // Same length: the first differing byte makes the data count as changed.
            for (int i = 0; i < origObject.Length; i++)
            {
                if (origObject[i] != currObject[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts an object to a byte array.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            // A null reference yields an empty array. Longs and floats give their fixed-size
            // BitConverter bytes in the machine's byte order, and any other value is UTF-8 text of
            // its ToString.
            if (obj == null)
                return new byte[0];
            if (obj is long)
                return System.BitConverter.GetBytes((long)obj);
            if (obj is float)
                return System.BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Clears the flag without marking the object dirty; the setters that call it set _isDirty
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the object dirty, so the next Save writes NULL for this field.
        /// </summary>
        public void SetNull(Fields field)
        {
            // The field's value itself is left unchanged; only the flag makes Save bind NULL, and
            // the getter still returns the old value.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reports the flag, not the value: true means the next Save writes NULL for this field and
        /// that a loaded column was NULL or absent.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Used after Delete. It flags every data field null but leaves the Id flag and all field
        /// values as they are.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Type] = true;
            _nullDictionary[Fields.Price] = true;
            _nullDictionary[Fields.Hunger_reward] = true;
            _nullDictionary[Fields.Level] = true;
            _nullDictionary[Fields.House] = true;
            _nullDictionary[Fields.Motivation] = true;
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Endless] = true;
            _nullDictionary[Fields.Solid] = true;
            _nullDictionary[Fields.Energy_reward] = true;
            _nullDictionary[Fields.Season] = true;
            // Delete leaves _id unchanged, so the stored key still names the deleted row until an
            // INSERT assigns a new one.
            _oldPrimaryKeyValue = _id;
        }

        #endregion

        /// <summary>
        /// Table name used by Get, Delete and Save; GetAll writes the same name as a literal.
        /// </summary>
        protected const string LayerGenTableName = "food_data";
		protected const string LayerGenTableNameDelimited = "[food_data]";
        /// <summary>
        /// Lists the same eleven columns, in the same order, as the INSERT statement's column list.
        /// </summary>
        private const string LayerGenFieldNames = "[endless],[energy_reward],[house],[hunger_reward],[level],[motivation],[name],[price],[season],[solid],[type]";
        /// <summary>
        /// Parameter names for the INSERT; their positions must match the column order and the
        /// order of the Parameters.Add calls in Save.
        /// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11";
        /// <summary>
        /// Key column name, used for the Fields.Id entry in _internalNameDictionary and to read the
        /// key from the reader in Get.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// Per-field null flags: true means the value is absent and Save binds NULL. All twelve
        /// fields start true in every constructor.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Fields-to-column-name map used by Fill and by the partial-load column list; it holds the
        /// same names Get reads directly.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key used in UPDATE's WHERE clause. It is set to _id after every load, insert and update.
        /// </summary>
        private long _oldPrimaryKeyValue;
    }
}
