/*
 * Maps one row of the SQLite table mini_historia to an object with 35 typed fields, and reads,
 * inserts, updates and deletes that row over a connection obtained from DAO.SingletonConnection.
 * Rows come in through Get, which runs a SELECT by id and reads a SqliteDataReader, or through
 * Fill, which copies from a DataRow; both assign through the property setters. Get clears the
 * dirty flag itself, and the DataRow constructors clear it after Fill. The setters and SetNull
 * share _isDirty and _nullDictionary, and Save reads both to return early, INSERT when _isUpdate
 * is false, or UPDATE keyed on _oldPrimaryKeyValue, binding DBNull for each field flagged null.
 * When a concurrency mode other than Ignore is chosen, Get, Fill and Save store a byte snapshot
 * from GetSerializedObject, which IsDataEqual checks before an UPDATE, while the static GetAll and
 * GetBySqlStatement return raw DataTables instead of objects.
 */
using System;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.IO;
using Fields = DAO.Mini_historia.Fields;
using ConcurrencyOptions = DAO.Mini_historia.ConcurrencyOptions;


namespace DAOData {

    /// <summary>
    /// Abstract, with every constructor protected, so instances come from a derived type.
    /// DAO.Mini_historia supplies the nested Fields and ConcurrencyOptions types aliased above, and
    /// Save and IsDataEqual also construct it from an id. The Serializable attribute marks the
    /// instance state for runtime serialization, but the concurrency check does not use that
    /// mechanism; it builds its own byte layout in GetSerializedObject.
    /// </summary>
    [Serializable]
    public abstract class Mini_historia {

        /// <summary>
        /// Table name without quoting. The bracketed form below is the same name in SQLite's
        /// square-bracket identifier syntax, which the hand-written SQL in Get, Delete, Save and
        /// GetAll also spells out inline.
        /// </summary>
        protected const string LayerGenTableName = "mini_historia";
        protected const string LayerGenTableNameDelimited = "[mini_historia]";
        private const string LayerGenFieldNames = "[cansancio_negativo],[cansancio_positivo],[channel_type],[description],[escenario],[fama_negativo],[fama_positivo],[hambre_negativo],[hambre_positivo],[item],[item_negativo],[item_positivo],[key_negative_button],[key_negative_response],[key_positive_button],[key_positive_response],[key_title],[keypoint],[money_negativo],[money_positivo],[nivel_amigo_negativo],[nivel_amigo_positivo],[parent],[parent_answer],[probabilidad],[render_imagen],[repetible],[status_subscriptores_negativo],[status_subscriptores_positivo],[subscriptores_negativo],[subscriptores_positivo],[var_max],[var_min],[var_name]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34";
        /// <summary>
        /// Name of the key column. It is the dictionary entry for Fields.Id and the column name Get
        /// reads the key from, while the SQL strings write it directly as id or [id].
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Backing value for Id. On a new object it stays 0 until a successful insert stores the
        /// database-assigned rowid here, and Delete builds its WHERE clause from it.
        /// </summary>
        private long _id;
        private string _description;
        private string _key_title;
        private string _key_positive_button;
        private string _key_negative_button;
        private string _key_positive_response;
        private string _key_negative_response;
        private string _escenario;
        private string _keypoint;
        private string _var_name;
        private long _var_min;
        private long _var_max;
        /// <summary>
        /// The only float field. It is read with Convert.ToSingle, bound as DbType.Single and
        /// serialized as four bytes, while the other 23 numeric fields, including _id, are longs
        /// and take eight.
        /// </summary>
        private float _probabilidad;
        private long _repetible;
        private long _parent;
        private long _parent_answer;
        private string _render_imagen;
        private string _item;
        private long _money_positivo;
        private long _fama_positivo;
        private long _cansancio_positivo;
        private long _hambre_positivo;
        private long _subscriptores_positivo;
        private long _status_subscriptores_positivo;
        private long _nivel_amigo_positivo;
        private long _item_positivo;
        private long _money_negativo;
        private long _fama_negativo;
        private long _cansancio_negativo;
        private long _hambre_negativo;
        private long _subscriptores_negativo;
        private long _status_subscriptores_negativo;
        private long _nivel_amigo_negativo;
        private long _item_negativo;
        private long _channel_type;
        /// <summary>
        /// Raised by every property setter and by SetNull. Save returns without touching the
        /// database while it is false. Get, Save and Delete clear it, and the id and DataRow
        /// constructors leave the object clean after loading, so a fresh load saves nothing until a
        /// property changes.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Field initializer, so Universal.GetConnectionString runs once per instance before any
        /// constructor body. Each constructor then copies the result into _connectionString, and
        /// every instance query passes that copy to DAO.SingletonConnection.getConnection. The
        /// static queries fetch their own string instead.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        private readonly string _connectionString;

        /// <summary>
        /// Chooses the statement in Save: false gives an INSERT, true an UPDATE. Constructors that
        /// load a row set it true and the others set it false. A successful insert sets it true,
        /// and Delete sets it back to false so that a later Save inserts again.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a load that did not bring every column. The id constructors set it when a
        /// non-empty field list is passed, and Fill sets it for any column missing from the
        /// DataRow. While it is true, Save throws unless forceSave is passed. Only the constructors
        /// assign false, so once set it stays for the object's lifetime.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot of the field values from GetSerializedObject, taken only when _concurrency
        /// is not Ignore: after Get, after Fill and after each successful Save. IsDataEqual
        /// compares it with a snapshot of a newly built DAO.Mini_historia for the same Id, and with
        /// Ignore it stays null.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction. Every constructor without a ConcurrencyOptions argument uses
        /// Ignore, which skips both the snapshots and the comparison before an UPDATE.
        /// </summary>
        private readonly DAO.Mini_historia.ConcurrencyOptions _concurrency;
        /// <summary>
        /// All fields start flagged null. A new object that is saved without setting a field writes
        /// NULL for it.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>() {
            { Fields.Id, true },
            { Fields.Description, true },
            { Fields.Key_title, true },
            { Fields.Key_positive_button, true },
            { Fields.Key_negative_button, true },
            { Fields.Key_positive_response, true },
            { Fields.Key_negative_response, true },
            { Fields.Escenario, true },
            { Fields.Keypoint, true },
            { Fields.Var_name, true },
            { Fields.Var_min, true },
            { Fields.Var_max, true },
            { Fields.Probabilidad, true },
            { Fields.Repetible, true },
            { Fields.Parent, true },
            { Fields.Parent_answer, true },
            { Fields.Render_imagen, true },
            { Fields.Item, true },
            { Fields.Money_positivo, true },
            { Fields.Fama_positivo, true },
            { Fields.Cansancio_positivo, true },
            { Fields.Hambre_positivo, true },
            { Fields.Subscriptores_positivo, true },
            { Fields.Status_subscriptores_positivo, true },
            { Fields.Nivel_amigo_positivo, true },
            { Fields.Item_positivo, true },
            { Fields.Money_negativo, true },
            { Fields.Fama_negativo, true },
            { Fields.Cansancio_negativo, true },
            { Fields.Hambre_negativo, true },
            { Fields.Subscriptores_negativo, true },
            { Fields.Status_subscriptores_negativo, true },
            { Fields.Nivel_amigo_negativo, true },
            { Fields.Item_negativo, true },
            { Fields.Channel_type, true }
        };
        /// <summary>
        /// Maps each field to its column name. Get uses it to build the select list and Fill uses
        /// it to index DataRow cells. Id maps through LayerGenPrimaryKey and the others to their
        /// lower-case column names. A Fields value without an entry here would make those lookups
        /// throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>() {
            { Fields.Id, LayerGenPrimaryKey },
            { Fields.Description, "description" },
            { Fields.Key_title, "key_title" },
            { Fields.Key_positive_button, "key_positive_button" },
            { Fields.Key_negative_button, "key_negative_button" },
            { Fields.Key_positive_response, "key_positive_response" },
            { Fields.Key_negative_response, "key_negative_response" },
            { Fields.Escenario, "escenario" },
            { Fields.Keypoint, "keypoint" },
            { Fields.Var_name, "var_name" },
            { Fields.Var_min, "var_min" },
            { Fields.Var_max, "var_max" },
            { Fields.Probabilidad, "probabilidad" },
            { Fields.Repetible, "repetible" },
            { Fields.Parent, "parent" },
            { Fields.Parent_answer, "parent_answer" },
            { Fields.Render_imagen, "render_imagen" },
            { Fields.Item, "item" },
            { Fields.Money_positivo, "money_positivo" },
            { Fields.Fama_positivo, "fama_positivo" },
            { Fields.Cansancio_positivo, "cansancio_positivo" },
            { Fields.Hambre_positivo, "hambre_positivo" },
            { Fields.Subscriptores_positivo, "subscriptores_positivo" },
            { Fields.Status_subscriptores_positivo, "status_subscriptores_positivo" },
            { Fields.Nivel_amigo_positivo, "nivel_amigo_positivo" },
            { Fields.Item_positivo, "item_positivo" },
            { Fields.Money_negativo, "money_negativo" },
            { Fields.Fama_negativo, "fama_negativo" },
            { Fields.Cansancio_negativo, "cansancio_negativo" },
            { Fields.Hambre_negativo, "hambre_negativo" },
            { Fields.Subscriptores_negativo, "subscriptores_negativo" },
            { Fields.Status_subscriptores_negativo, "status_subscriptores_negativo" },
            { Fields.Nivel_amigo_negativo, "nivel_amigo_negativo" },
            { Fields.Item_negativo, "item_negativo" },
            { Fields.Channel_type, "channel_type" }
        };
        private long _oldPrimaryKeyValue;

        #region .Ctors
        /// <summary>
        /// Starts a new, unsaved object. _isUpdate is false, so the first Save inserts, every field
        /// starts flagged null, and _id is 0, so the stored old key is 0 as well. Nothing is
        /// written until a property is set, because Save returns while _isDirty is false.
        /// </summary>
        protected Mini_historia() {
            this._concurrency = DAO.Mini_historia.ConcurrencyOptions.Ignore;
            this._isUpdate = false;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row for id and marks the object as an existing row. If no row has that
        /// id, Get throws, so construction fails instead of producing an empty object; the
        /// not-found exception arrives as the inner exception of an Exception that carries the SQL
        /// text.
        /// </summary>
        protected Mini_historia(long id) {
            this._concurrency = DAO.Mini_historia.ConcurrencyOptions.Ignore;
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;

            Get(id);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns. The read-only test is fields != null &amp;&amp;
        /// fields.Count &gt; 0, so a null or empty list selects every column and the object stays
        /// writable, while any non-empty list, even one naming every field, makes it read-only.
        /// </summary>
        protected Mini_historia(long id, List<Fields> fields) {
            this._concurrency = DAO.Mini_historia.ConcurrencyOptions.Ignore;
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = fields != null && fields.Count > 0;
            this._connectionString = ConnectionString;

            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow, such as the rows in the DataTable that GetAll or
        /// GetBySqlStatement returns, without running another query. _isDirty is not set
        /// beforehand; the setters that Fill calls raise it, and the next line clears it so the
        /// loaded object starts clean.
        /// </summary>
        protected Mini_historia(DataRow dr) {
            this._concurrency = DAO.Mini_historia.ConcurrencyOptions.Ignore;
            this._isUpdate = true;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;

            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// New unsaved object with a chosen concurrency mode. No snapshot is taken here. Save takes
        /// the first one after the insert succeeds, so the comparison applies only to later
        /// updates, and the INSERT itself is never checked.
        /// </summary>
        protected Mini_historia(DAO.Mini_historia.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            this._isUpdate = false;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the id constructor but with a concurrency mode. _concurrency is assigned before
        /// Get runs because Get reads it to decide whether to take the snapshot; reversing the
        /// order would leave the snapshot null while the check is still enabled.
        /// </summary>
        protected Mini_historia(long id, DAO.Mini_historia.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;

            //The call to the Get method sets the _concurrencyArray
            Get(id);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency mode. The snapshot Get takes covers all 35 properties,
        /// including the ones not selected, which keep their defaults of 0 or null, and the object
        /// is read-only whenever the list is non-empty.
        /// </summary>
        protected Mini_historia(long id, List<Fields> fields, DAO.Mini_historia.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = fields != null && fields.Count > 0;
            this._connectionString = ConnectionString;

            //The call to the Get method sets the _concurrencyArray
            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow load with a concurrency mode. As in the other constructors, _concurrency is set
        /// before Fill so that Fill can take its snapshot at the end, after every column has been
        /// copied.
        /// </summary>
        protected Mini_historia(DataRow dr, DAO.Mini_historia.ConcurrencyOptions concurrency) {
            _concurrency = concurrency;
            this._isUpdate = true;
            this._isReadOnly = false;
            this._connectionString = ConnectionString;


            //The call to the Fill method sets the _concurrencyArray
            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }
        #endregion .Ctors

        #region Properties

        /// <summary>
        /// The setter is protected, so only derived code and the loaders change the key. Unlike the
        /// other setters, it leaves the Id null flag alone; the loaders call UnsetNull(Fields.Id)
        /// themselves. The UPDATE writes no id column and targets _oldPrimaryKeyValue, while Delete
        /// uses _id.
        /// </summary>
        public virtual long Id {
            get { return _id; }
            protected set {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Assigning null flags the field null, and Save then stores NULL. Any other value, including
        /// "", clears the flag. The same rule holds for every string property.
        /// </summary>
        public virtual string Description {
            get {return _description;}
            set {
                this._description = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Description);
                } else {
                    UnsetNull(Fields.Description);
                }
            }
        }

        /// <summary>
        /// The five Key_ strings follow the Description rule for null. Nothing here limits their
        /// length, and every UPDATE sends each of them in full, whether it changed or not.
        /// </summary>
        public virtual string Key_title {
            get {return _key_title;}
            set {
                this._key_title = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Key_title);
                } else {
                    UnsetNull(Fields.Key_title);
                }
            }
        }

        public virtual string Key_positive_button {
            get {return _key_positive_button;}
            set {
                this._key_positive_button = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Key_positive_button);
                } else {
                    UnsetNull(Fields.Key_positive_button);
                }
            }
        }

        public virtual string Key_negative_button {
            get {return _key_negative_button;}
            set {
                this._key_negative_button = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Key_negative_button);
                } else {
                    UnsetNull(Fields.Key_negative_button);
                }
            }
        }

        public virtual string Key_positive_response {
            get {return _key_positive_response;}
            set {
                this._key_positive_response = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Key_positive_response);
                } else {
                    UnsetNull(Fields.Key_positive_response);
                }
            }
        }

        public virtual string Key_negative_response {
            get {return _key_negative_response;}
            set {
                this._key_negative_response = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Key_negative_response);
                } else {
                    UnsetNull(Fields.Key_negative_response);
                }
            }
        }

        public virtual string Escenario {
            get {return _escenario;}
            set {
                this._escenario = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Escenario);
                } else {
                    UnsetNull(Fields.Escenario);
                }
            }
        }

        public virtual string Keypoint {
            get {return _keypoint;}
            set {
                this._keypoint = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Keypoint);
                } else {
                    UnsetNull(Fields.Keypoint);
                }
            }
        }

        public virtual string Var_name {
            get {return _var_name;}
            set {
                this._var_name = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Var_name);
                } else {
                    UnsetNull(Fields.Var_name);
                }
            }
        }

        /// <summary>
        /// Value-type setters have no null case: any assignment, including 0, clears the null flag,
        /// and the only way back to NULL is SetNull(Fields.Var_min). The same holds for every long
        /// property and for the float property below.
        /// </summary>
        public virtual long Var_min {
            get {return _var_min;}
            set {
                this._var_min = value;
                _isDirty = true;
                UnsetNull(Fields.Var_min);
            }
        }

        /// <summary>
        /// Var_min and Var_max are stored independently; nothing in this class checks that one is
        /// below the other, and either may be null while the other holds a value.
        /// </summary>
        public virtual long Var_max {
            get {return _var_max;}
            set {
                this._var_max = value;
                _isDirty = true;
                UnsetNull(Fields.Var_max);
            }
        }

        /// <summary>
        /// Kept as a 32-bit float in memory even though the loaders accept other numeric cell types
        /// through Convert.ToSingle. A value that arrives as a double keeps only about seven
        /// significant digits, so 0.123456789 would be stored in memory as roughly 0.1234568.
        /// </summary>
        public virtual float Probabilidad {
            get {return _probabilidad;}
            set {
                this._probabilidad = value;
                _isDirty = true;
                UnsetNull(Fields.Probabilidad);
            }
        }

        /// <summary>
        /// Held as a long, not a bool, so any 64-bit value is accepted and written back unchanged.
        /// </summary>
        public virtual long Repetible {
            get {return _repetible;}
            set {
                this._repetible = value;
                _isDirty = true;
                UnsetNull(Fields.Repetible);
            }
        }

        /// <summary>
        /// A plain long. Nothing in this class checks that it matches the id of an existing row,
        /// and Parent_answer is stored just as independently.
        /// </summary>
        public virtual long Parent {
            get {return _parent;}
            set {
                this._parent = value;
                _isDirty = true;
                UnsetNull(Fields.Parent);
            }
        }

        public virtual long Parent_answer {
            get {return _parent_answer;}
            set {
                this._parent_answer = value;
                _isDirty = true;
                UnsetNull(Fields.Parent_answer);
            }
        }

        public virtual string Render_imagen {
            get {return _render_imagen;}
            set {
                this._render_imagen = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Render_imagen);
                } else {
                    UnsetNull(Fields.Render_imagen);
                }
            }
        }

        /// <summary>
        /// A string, unlike Item_positivo and Item_negativo, which are longs; the three are read,
        /// bound and serialized with different types.
        /// </summary>
        public virtual string Item {
            get {return _item;}
            set {
                this._item = value;
                _isDirty = true;
                if (value == null) {
                    SetNull(Fields.Item);
                } else {
                    UnsetNull(Fields.Item);
                }
            }
        }

        /// <summary>
        /// The positive and negative fields form two matching sets of eight longs in the same
        /// order: Money, Fama, Cansancio, Hambre, Subscriptores, Status_subscriptores, Nivel_amigo
        /// and Item. Each is independent, and no setter relates a value to its partner.
        /// </summary>
        public virtual long Money_positivo {
            get {return _money_positivo;}
            set {
                this._money_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Money_positivo);
            }
        }

        public virtual long Fama_positivo {
            get {return _fama_positivo;}
            set {
                this._fama_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Fama_positivo);
            }
        }

        public virtual long Cansancio_positivo {
            get {return _cansancio_positivo;}
            set {
                this._cansancio_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Cansancio_positivo);
            }
        }

        public virtual long Hambre_positivo {
            get {return _hambre_positivo;}
            set {
                this._hambre_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Hambre_positivo);
            }
        }

        public virtual long Subscriptores_positivo {
            get {return _subscriptores_positivo;}
            set {
                this._subscriptores_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Subscriptores_positivo);
            }
        }

        public virtual long Status_subscriptores_positivo {
            get {return _status_subscriptores_positivo;}
            set {
                this._status_subscriptores_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Status_subscriptores_positivo);
            }
        }

        public virtual long Nivel_amigo_positivo {
            get {return _nivel_amigo_positivo;}
            set {
                this._nivel_amigo_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Nivel_amigo_positivo);
            }
        }

        public virtual long Item_positivo {
            get {return _item_positivo;}
            set {
                this._item_positivo = value;
                _isDirty = true;
                UnsetNull(Fields.Item_positivo);
            }
        }

        public virtual long Money_negativo {
            get {return _money_negativo;}
            set {
                this._money_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Money_negativo);
            }
        }

        public virtual long Fama_negativo {
            get {return _fama_negativo;}
            set {
                this._fama_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Fama_negativo);
            }
        }

        public virtual long Cansancio_negativo {
            get {return _cansancio_negativo;}
            set {
                this._cansancio_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Cansancio_negativo);
            }
        }

        public virtual long Hambre_negativo {
            get {return _hambre_negativo;}
            set {
                this._hambre_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Hambre_negativo);
            }
        }

        public virtual long Subscriptores_negativo {
            get {return _subscriptores_negativo;}
            set {
                this._subscriptores_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Subscriptores_negativo);
            }
        }

        public virtual long Status_subscriptores_negativo {
            get {return _status_subscriptores_negativo;}
            set {
                this._status_subscriptores_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Status_subscriptores_negativo);
            }
        }

        public virtual long Nivel_amigo_negativo {
            get {return _nivel_amigo_negativo;}
            set {
                this._nivel_amigo_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Nivel_amigo_negativo);
            }
        }

        public virtual long Item_negativo {
            get {return _item_negativo;}
            set {
                this._item_negativo = value;
                _isDirty = true;
                UnsetNull(Fields.Item_negativo);
            }
        }

        public virtual long Channel_type {
            get {return _channel_type;}
            set {
                this._channel_type = value;
                _isDirty = true;
                UnsetNull(Fields.Channel_type);
            }
        }
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Trys to load all of the data from the passed DataRow
        /// </summary>
        /// <param name="dr">The DataRow that contains all of the data to load</param>
        protected void Fill(DataRow dr) {
            // Each column goes through the same three cases. If the column is present with a
            // value, the setter stores it and the flag is cleared. If it is present as DBNull, the
            // field is flagged null. If the column is absent from the table, the field is flagged
            // null and the object also becomes read-only, so a later Save cannot overwrite a
            // column that was never read.
            if (HasField(_internalNameDictionary[Fields.Id], dr)) {
                // DBNull.Value is a single shared instance, so the reference comparison with ==
                // identifies a SQL NULL cell. On that branch the backing field is not touched and
                // the getter still returns its previous value; on a fresh object that is null or
                // 0, so test IsNull instead of the value.
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) {
                    SetNull(Fields.Id);
                } else {
                    // The cast unboxes the cell, which requires the boxed value to be exactly a
                    // long. An Int64 cell passes, while a cell holding another numeric type throws
                    // InvalidCastException and stops Fill partway, with the earlier columns
                    // already assigned.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            } else {
                // Missing the key column alone is enough to make the object read-only, even when
                // every other column is present.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }

            if (HasField(_internalNameDictionary[Fields.Description], dr)) {
                if (dr[_internalNameDictionary[Fields.Description]] == DBNull.Value) {
                    SetNull(Fields.Description);
                } else {
                    // Strings are cast with (string), not converted, so a cell holding a
                    // non-string value throws InvalidCastException.
                    Description = (string)dr[_internalNameDictionary[Fields.Description]];
                    UnsetNull(Fields.Description);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Description);
            }

            if (HasField(_internalNameDictionary[Fields.Key_title], dr)) {
                if (dr[_internalNameDictionary[Fields.Key_title]] == DBNull.Value) {
                    SetNull(Fields.Key_title);
                } else {
                    Key_title = (string)dr[_internalNameDictionary[Fields.Key_title]];
                    UnsetNull(Fields.Key_title);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Key_title);
            }

            if (HasField(_internalNameDictionary[Fields.Key_positive_button], dr)) {
                if (dr[_internalNameDictionary[Fields.Key_positive_button]] == DBNull.Value) {
                    SetNull(Fields.Key_positive_button);
                } else {
                    Key_positive_button = (string)dr[_internalNameDictionary[Fields.Key_positive_button]];
                    UnsetNull(Fields.Key_positive_button);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Key_positive_button);
            }

            if (HasField(_internalNameDictionary[Fields.Key_negative_button], dr)) {
                if (dr[_internalNameDictionary[Fields.Key_negative_button]] == DBNull.Value) {
                    SetNull(Fields.Key_negative_button);
                } else {
                    Key_negative_button = (string)dr[_internalNameDictionary[Fields.Key_negative_button]];
                    UnsetNull(Fields.Key_negative_button);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Key_negative_button);
            }

            if (HasField(_internalNameDictionary[Fields.Key_positive_response], dr)) {
                if (dr[_internalNameDictionary[Fields.Key_positive_response]] == DBNull.Value) {
                    SetNull(Fields.Key_positive_response);
                } else {
                    Key_positive_response = (string)dr[_internalNameDictionary[Fields.Key_positive_response]];
                    UnsetNull(Fields.Key_positive_response);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Key_positive_response);
            }

            if (HasField(_internalNameDictionary[Fields.Key_negative_response], dr)) {
                if (dr[_internalNameDictionary[Fields.Key_negative_response]] == DBNull.Value) {
                    SetNull(Fields.Key_negative_response);
                } else {
                    Key_negative_response = (string)dr[_internalNameDictionary[Fields.Key_negative_response]];
                    UnsetNull(Fields.Key_negative_response);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Key_negative_response);
            }

            if (HasField(_internalNameDictionary[Fields.Escenario], dr)) {
                if (dr[_internalNameDictionary[Fields.Escenario]] == DBNull.Value) {
                    SetNull(Fields.Escenario);
                } else {
                    Escenario = (string)dr[_internalNameDictionary[Fields.Escenario]];
                    UnsetNull(Fields.Escenario);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Escenario);
            }

            if (HasField(_internalNameDictionary[Fields.Keypoint], dr)) {
                if (dr[_internalNameDictionary[Fields.Keypoint]] == DBNull.Value) {
                    SetNull(Fields.Keypoint);
                } else {
                    Keypoint = (string)dr[_internalNameDictionary[Fields.Keypoint]];
                    UnsetNull(Fields.Keypoint);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Keypoint);
            }

            if (HasField(_internalNameDictionary[Fields.Var_name], dr)) {
                if (dr[_internalNameDictionary[Fields.Var_name]] == DBNull.Value) {
                    SetNull(Fields.Var_name);
                } else {
                    Var_name = (string)dr[_internalNameDictionary[Fields.Var_name]];
                    UnsetNull(Fields.Var_name);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Var_name);
            }

            if (HasField(_internalNameDictionary[Fields.Var_min], dr)) {
                if (dr[_internalNameDictionary[Fields.Var_min]] == DBNull.Value) {
                    SetNull(Fields.Var_min);
                } else {
                    Var_min = (long)dr[_internalNameDictionary[Fields.Var_min]];
                    UnsetNull(Fields.Var_min);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Var_min);
            }

            if (HasField(_internalNameDictionary[Fields.Var_max], dr)) {
                if (dr[_internalNameDictionary[Fields.Var_max]] == DBNull.Value) {
                    SetNull(Fields.Var_max);
                } else {
                    Var_max = (long)dr[_internalNameDictionary[Fields.Var_max]];
                    UnsetNull(Fields.Var_max);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Var_max);
            }

            if (HasField(_internalNameDictionary[Fields.Probabilidad], dr)) {
                if (dr[_internalNameDictionary[Fields.Probabilidad]] == DBNull.Value) {
                    SetNull(Fields.Probabilidad);
                } else {
                    // Convert.ToSingle is used here instead of a cast because a REAL cell can be
                    // boxed as a double, and unboxing a double as float throws. Convert accepts
                    // any IConvertible numeric value, so a double 0.5 becomes 0.5f.
                    Probabilidad = Convert.ToSingle(dr[_internalNameDictionary[Fields.Probabilidad]]);
                    UnsetNull(Fields.Probabilidad);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Probabilidad);
            }

            if (HasField(_internalNameDictionary[Fields.Repetible], dr)) {
                if (dr[_internalNameDictionary[Fields.Repetible]] == DBNull.Value) {
                    SetNull(Fields.Repetible);
                } else {
                    Repetible = (long)dr[_internalNameDictionary[Fields.Repetible]];
                    UnsetNull(Fields.Repetible);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Repetible);
            }

            if (HasField(_internalNameDictionary[Fields.Parent], dr)) {
                if (dr[_internalNameDictionary[Fields.Parent]] == DBNull.Value) {
                    SetNull(Fields.Parent);
                } else {
                    Parent = (long)dr[_internalNameDictionary[Fields.Parent]];
                    UnsetNull(Fields.Parent);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Parent);
            }

            if (HasField(_internalNameDictionary[Fields.Parent_answer], dr)) {
                if (dr[_internalNameDictionary[Fields.Parent_answer]] == DBNull.Value) {
                    SetNull(Fields.Parent_answer);
                } else {
                    Parent_answer = (long)dr[_internalNameDictionary[Fields.Parent_answer]];
                    UnsetNull(Fields.Parent_answer);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Parent_answer);
            }

            if (HasField(_internalNameDictionary[Fields.Render_imagen], dr)) {
                if (dr[_internalNameDictionary[Fields.Render_imagen]] == DBNull.Value) {
                    SetNull(Fields.Render_imagen);
                } else {
                    Render_imagen = (string)dr[_internalNameDictionary[Fields.Render_imagen]];
                    UnsetNull(Fields.Render_imagen);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Render_imagen);
            }

            if (HasField(_internalNameDictionary[Fields.Item], dr)) {
                if (dr[_internalNameDictionary[Fields.Item]] == DBNull.Value) {
                    SetNull(Fields.Item);
                } else {
                    Item = (string)dr[_internalNameDictionary[Fields.Item]];
                    UnsetNull(Fields.Item);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Item);
            }

            if (HasField(_internalNameDictionary[Fields.Money_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Money_positivo]] == DBNull.Value) {
                    SetNull(Fields.Money_positivo);
                } else {
                    Money_positivo = (long)dr[_internalNameDictionary[Fields.Money_positivo]];
                    UnsetNull(Fields.Money_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Money_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Fama_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Fama_positivo]] == DBNull.Value) {
                    SetNull(Fields.Fama_positivo);
                } else {
                    Fama_positivo = (long)dr[_internalNameDictionary[Fields.Fama_positivo]];
                    UnsetNull(Fields.Fama_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Fama_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Cansancio_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Cansancio_positivo]] == DBNull.Value) {
                    SetNull(Fields.Cansancio_positivo);
                } else {
                    Cansancio_positivo = (long)dr[_internalNameDictionary[Fields.Cansancio_positivo]];
                    UnsetNull(Fields.Cansancio_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Cansancio_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Hambre_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Hambre_positivo]] == DBNull.Value) {
                    SetNull(Fields.Hambre_positivo);
                } else {
                    Hambre_positivo = (long)dr[_internalNameDictionary[Fields.Hambre_positivo]];
                    UnsetNull(Fields.Hambre_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Hambre_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Subscriptores_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Subscriptores_positivo]] == DBNull.Value) {
                    SetNull(Fields.Subscriptores_positivo);
                } else {
                    Subscriptores_positivo = (long)dr[_internalNameDictionary[Fields.Subscriptores_positivo]];
                    UnsetNull(Fields.Subscriptores_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Subscriptores_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Status_subscriptores_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Status_subscriptores_positivo]] == DBNull.Value) {
                    SetNull(Fields.Status_subscriptores_positivo);
                } else {
                    Status_subscriptores_positivo = (long)dr[_internalNameDictionary[Fields.Status_subscriptores_positivo]];
                    UnsetNull(Fields.Status_subscriptores_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Status_subscriptores_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Nivel_amigo_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Nivel_amigo_positivo]] == DBNull.Value) {
                    SetNull(Fields.Nivel_amigo_positivo);
                } else {
                    Nivel_amigo_positivo = (long)dr[_internalNameDictionary[Fields.Nivel_amigo_positivo]];
                    UnsetNull(Fields.Nivel_amigo_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Nivel_amigo_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Item_positivo], dr)) {
                if (dr[_internalNameDictionary[Fields.Item_positivo]] == DBNull.Value) {
                    SetNull(Fields.Item_positivo);
                } else {
                    Item_positivo = (long)dr[_internalNameDictionary[Fields.Item_positivo]];
                    UnsetNull(Fields.Item_positivo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Item_positivo);
            }

            if (HasField(_internalNameDictionary[Fields.Money_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Money_negativo]] == DBNull.Value) {
                    SetNull(Fields.Money_negativo);
                } else {
                    Money_negativo = (long)dr[_internalNameDictionary[Fields.Money_negativo]];
                    UnsetNull(Fields.Money_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Money_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Fama_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Fama_negativo]] == DBNull.Value) {
                    SetNull(Fields.Fama_negativo);
                } else {
                    Fama_negativo = (long)dr[_internalNameDictionary[Fields.Fama_negativo]];
                    UnsetNull(Fields.Fama_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Fama_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Cansancio_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Cansancio_negativo]] == DBNull.Value) {
                    SetNull(Fields.Cansancio_negativo);
                } else {
                    Cansancio_negativo = (long)dr[_internalNameDictionary[Fields.Cansancio_negativo]];
                    UnsetNull(Fields.Cansancio_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Cansancio_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Hambre_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Hambre_negativo]] == DBNull.Value) {
                    SetNull(Fields.Hambre_negativo);
                } else {
                    Hambre_negativo = (long)dr[_internalNameDictionary[Fields.Hambre_negativo]];
                    UnsetNull(Fields.Hambre_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Hambre_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Subscriptores_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Subscriptores_negativo]] == DBNull.Value) {
                    SetNull(Fields.Subscriptores_negativo);
                } else {
                    Subscriptores_negativo = (long)dr[_internalNameDictionary[Fields.Subscriptores_negativo]];
                    UnsetNull(Fields.Subscriptores_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Subscriptores_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Status_subscriptores_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Status_subscriptores_negativo]] == DBNull.Value) {
                    SetNull(Fields.Status_subscriptores_negativo);
                } else {
                    Status_subscriptores_negativo = (long)dr[_internalNameDictionary[Fields.Status_subscriptores_negativo]];
                    UnsetNull(Fields.Status_subscriptores_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Status_subscriptores_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Nivel_amigo_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Nivel_amigo_negativo]] == DBNull.Value) {
                    SetNull(Fields.Nivel_amigo_negativo);
                } else {
                    Nivel_amigo_negativo = (long)dr[_internalNameDictionary[Fields.Nivel_amigo_negativo]];
                    UnsetNull(Fields.Nivel_amigo_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Nivel_amigo_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Item_negativo], dr)) {
                if (dr[_internalNameDictionary[Fields.Item_negativo]] == DBNull.Value) {
                    SetNull(Fields.Item_negativo);
                } else {
                    Item_negativo = (long)dr[_internalNameDictionary[Fields.Item_negativo]];
                    UnsetNull(Fields.Item_negativo);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Item_negativo);
            }

            if (HasField(_internalNameDictionary[Fields.Channel_type], dr)) {
                if (dr[_internalNameDictionary[Fields.Channel_type]] == DBNull.Value) {
                    SetNull(Fields.Channel_type);
                } else {
                    // Channel_type is the last of the 35 columns; after this block each field has
                    // either a value or a null flag set by this call.
                    Channel_type = (long)dr[_internalNameDictionary[Fields.Channel_type]];
                    UnsetNull(Fields.Channel_type);
                }
            } else {
                _isReadOnly = true;
                SetNull(Fields.Channel_type);
            }

            // The snapshot is taken only after every column is assigned, so it reflects the loaded
            // values. With Ignore, no snapshot is taken.
            if (_concurrency != ConcurrencyOptions.Ignore) {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Determines if the SQLiteDataReader contains a specified column
        /// </summary>
        /// <param name="fieldName">The name of the column to look for</param>
        /// <param name="reader">The SQLiteDataReader to check</param>
        protected bool HasField(string fieldName, SqliteDataReader reader) {
            // Linear, case-sensitive scan of the column names, since == on strings compares
            // ordinally. With 35 columns in a full row and one lookup for each of the 34 non-key
            // columns in Get, a load makes at most 34 × 35 = 1,190 name comparisons.
            for (int i = 0; i < reader.FieldCount; i++) {
                if (reader.GetName(i) == fieldName) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if the DataRow contains a specified column
        /// </summary>
        /// <param name="fieldName">The name of the column to look for</param>
        /// <param name="row">The DataRow to check</param>
        protected bool HasField(string fieldName, DataRow row) {
            // Asks the column collection of the row's DataTable, so the answer concerns the
            // table's schema, not whether this row's cell holds a value.
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Automates the process of retrieving a DAO from the database using a primary key
        /// </summary>
        /// <param name="id">The primary key value to search for</param>
        protected void Get(long id, List<Fields> fields) {
            // The builder starts with [id] so that a partial load still returns the key, which the
            // read loop reads without a presence check.
            StringBuilder sb = new StringBuilder("[id],");

            // A null or empty list replaces the builder with *, selecting every column, including
            // id.
            if (fields == null || fields.Count == 0) {
                sb = new StringBuilder("*");
            } else {
                foreach (var field in fields) {
                    sb.Append("[" + _internalNameDictionary[field] + "],");
                }
                // Removes the trailing comma. For fields [Escenario, Parent] the builder holds
                // [id],[escenario],[parent], and for id 42 the query becomes SELECT
                // [id],[escenario],[parent] FROM [mini_historia] WHERE id=42.
                sb.Length--;
            }

            // The id is a long, so concatenating it yields plain decimal digits; a negative key
            // gives WHERE id=-7.
            string sql = string.Concat("SELECT ", sb.ToString(), " FROM [mini_historia] WHERE id=", id);
            // The connection comes from DAO.SingletonConnection and is not disposed here; only the
            // command and the reader are wrapped in using blocks.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
            using (SqliteCommand cmd = new SqliteCommand()) {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try {
                    using (SqliteDataReader reader = cmd.ExecuteReader()) {
                        // An empty result throws DAO.RowNotFoundException, but inside the try, so
                        // the catch below wraps it. Callers receive it as the InnerException of an
                        // Exception whose message starts with SQL: followed by the query.
                        if (reader.HasRows == false) {
                            throw new DAO.RowNotFoundException("mini_historia: Could not find row with id of " + id);
                        }

                        // If several rows came back, each pass would overwrite the fields, and the
                        // values of the last row would remain.
                        while (reader.Read()) {
                            // Read unconditionally because the select list contains [id] or *, and
                            // assigned through the setter, which raises _isDirty; the flag is
                            // cleared once the loop ends.
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // HasField runs first so that IsDBNull and GetOrdinal are never called
                            // for a column that a partial select left out, since || stops at the
                            // first true test. A missing column and a NULL column both leave the
                            // field flagged null and its value unchanged.
                            if (!HasField("description", reader) || reader.IsDBNull(reader.GetOrdinal("description"))) {
                                SetNull(Fields.Description);
                            } else {
                                // reader[...] returns an object, and the (string) cast throws
                                // InvalidCastException for a non-text value, which the catch below
                                // wraps with the SQL text.
                                Description = (string)reader["description"];
                                UnsetNull(Fields.Description);
                            }


                            if (!HasField("key_title", reader) || reader.IsDBNull(reader.GetOrdinal("key_title"))) {
                                SetNull(Fields.Key_title);
                            } else {
                                Key_title = (string)reader["key_title"];
                                UnsetNull(Fields.Key_title);
                            }


                            if (!HasField("key_positive_button", reader) || reader.IsDBNull(reader.GetOrdinal("key_positive_button"))) {
                                SetNull(Fields.Key_positive_button);
                            } else {
                                Key_positive_button = (string)reader["key_positive_button"];
                                UnsetNull(Fields.Key_positive_button);
                            }


                            if (!HasField("key_negative_button", reader) || reader.IsDBNull(reader.GetOrdinal("key_negative_button"))) {
                                SetNull(Fields.Key_negative_button);
                            } else {
                                Key_negative_button = (string)reader["key_negative_button"];
                                UnsetNull(Fields.Key_negative_button);
                            }


                            if (!HasField("key_positive_response", reader) || reader.IsDBNull(reader.GetOrdinal("key_positive_response"))) {
                                SetNull(Fields.Key_positive_response);
                            } else {
                                Key_positive_response = (string)reader["key_positive_response"];
                                UnsetNull(Fields.Key_positive_response);
                            }


                            if (!HasField("key_negative_response", reader) || reader.IsDBNull(reader.GetOrdinal("key_negative_response"))) {
                                SetNull(Fields.Key_negative_response);
                            } else {
                                Key_negative_response = (string)reader["key_negative_response"];
                                UnsetNull(Fields.Key_negative_response);
                            }


                            if (!HasField("escenario", reader) || reader.IsDBNull(reader.GetOrdinal("escenario"))) {
                                SetNull(Fields.Escenario);
                            } else {
                                Escenario = (string)reader["escenario"];
                                UnsetNull(Fields.Escenario);
                            }


                            if (!HasField("keypoint", reader) || reader.IsDBNull(reader.GetOrdinal("keypoint"))) {
                                SetNull(Fields.Keypoint);
                            } else {
                                Keypoint = (string)reader["keypoint"];
                                UnsetNull(Fields.Keypoint);
                            }


                            if (!HasField("var_name", reader) || reader.IsDBNull(reader.GetOrdinal("var_name"))) {
                                SetNull(Fields.Var_name);
                            } else {
                                Var_name = (string)reader["var_name"];
                                UnsetNull(Fields.Var_name);
                            }


                            if (!HasField("var_min", reader) || reader.IsDBNull(reader.GetOrdinal("var_min"))) {
                                SetNull(Fields.Var_min);
                            } else {
                                // The (long) cast unboxes the reader's value and succeeds only
                                // when the reader produced an Int64; any other boxed type throws.
                                Var_min = (long)reader["var_min"];
                                UnsetNull(Fields.Var_min);
                            }


                            if (!HasField("var_max", reader) || reader.IsDBNull(reader.GetOrdinal("var_max"))) {
                                SetNull(Fields.Var_max);
                            } else {
                                Var_max = (long)reader["var_max"];
                                UnsetNull(Fields.Var_max);
                            }


                            if (!HasField("probabilidad", reader) || reader.IsDBNull(reader.GetOrdinal("probabilidad"))) {
                                SetNull(Fields.Probabilidad);
                            } else {
                                // Same conversion choice as in Fill: Convert.ToSingle accepts
                                // whatever numeric type the reader returns for the column, where a
                                // direct unbox to float would throw.
                                Probabilidad = Convert.ToSingle(reader["probabilidad"]);
                                UnsetNull(Fields.Probabilidad);
                            }


                            if (!HasField("repetible", reader) || reader.IsDBNull(reader.GetOrdinal("repetible"))) {
                                SetNull(Fields.Repetible);
                            } else {
                                Repetible = (long)reader["repetible"];
                                UnsetNull(Fields.Repetible);
                            }


                            if (!HasField("parent", reader) || reader.IsDBNull(reader.GetOrdinal("parent"))) {
                                SetNull(Fields.Parent);
                            } else {
                                Parent = (long)reader["parent"];
                                UnsetNull(Fields.Parent);
                            }


                            if (!HasField("parent_answer", reader) || reader.IsDBNull(reader.GetOrdinal("parent_answer"))) {
                                SetNull(Fields.Parent_answer);
                            } else {
                                Parent_answer = (long)reader["parent_answer"];
                                UnsetNull(Fields.Parent_answer);
                            }


                            if (!HasField("render_imagen", reader) || reader.IsDBNull(reader.GetOrdinal("render_imagen"))) {
                                SetNull(Fields.Render_imagen);
                            } else {
                                Render_imagen = (string)reader["render_imagen"];
                                UnsetNull(Fields.Render_imagen);
                            }


                            if (!HasField("item", reader) || reader.IsDBNull(reader.GetOrdinal("item"))) {
                                SetNull(Fields.Item);
                            } else {
                                Item = (string)reader["item"];
                                UnsetNull(Fields.Item);
                            }


                            if (!HasField("money_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("money_positivo"))) {
                                SetNull(Fields.Money_positivo);
                            } else {
                                Money_positivo = (long)reader["money_positivo"];
                                UnsetNull(Fields.Money_positivo);
                            }


                            if (!HasField("fama_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("fama_positivo"))) {
                                SetNull(Fields.Fama_positivo);
                            } else {
                                Fama_positivo = (long)reader["fama_positivo"];
                                UnsetNull(Fields.Fama_positivo);
                            }


                            if (!HasField("cansancio_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("cansancio_positivo"))) {
                                SetNull(Fields.Cansancio_positivo);
                            } else {
                                Cansancio_positivo = (long)reader["cansancio_positivo"];
                                UnsetNull(Fields.Cansancio_positivo);
                            }


                            if (!HasField("hambre_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("hambre_positivo"))) {
                                SetNull(Fields.Hambre_positivo);
                            } else {
                                Hambre_positivo = (long)reader["hambre_positivo"];
                                UnsetNull(Fields.Hambre_positivo);
                            }


                            if (!HasField("subscriptores_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("subscriptores_positivo"))) {
                                SetNull(Fields.Subscriptores_positivo);
                            } else {
                                Subscriptores_positivo = (long)reader["subscriptores_positivo"];
                                UnsetNull(Fields.Subscriptores_positivo);
                            }


                            if (!HasField("status_subscriptores_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("status_subscriptores_positivo"))) {
                                SetNull(Fields.Status_subscriptores_positivo);
                            } else {
                                Status_subscriptores_positivo = (long)reader["status_subscriptores_positivo"];
                                UnsetNull(Fields.Status_subscriptores_positivo);
                            }


                            if (!HasField("nivel_amigo_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("nivel_amigo_positivo"))) {
                                SetNull(Fields.Nivel_amigo_positivo);
                            } else {
                                Nivel_amigo_positivo = (long)reader["nivel_amigo_positivo"];
                                UnsetNull(Fields.Nivel_amigo_positivo);
                            }


                            if (!HasField("item_positivo", reader) || reader.IsDBNull(reader.GetOrdinal("item_positivo"))) {
                                SetNull(Fields.Item_positivo);
                            } else {
                                Item_positivo = (long)reader["item_positivo"];
                                UnsetNull(Fields.Item_positivo);
                            }


                            if (!HasField("money_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("money_negativo"))) {
                                SetNull(Fields.Money_negativo);
                            } else {
                                Money_negativo = (long)reader["money_negativo"];
                                UnsetNull(Fields.Money_negativo);
                            }


                            if (!HasField("fama_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("fama_negativo"))) {
                                SetNull(Fields.Fama_negativo);
                            } else {
                                Fama_negativo = (long)reader["fama_negativo"];
                                UnsetNull(Fields.Fama_negativo);
                            }


                            if (!HasField("cansancio_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("cansancio_negativo"))) {
                                SetNull(Fields.Cansancio_negativo);
                            } else {
                                Cansancio_negativo = (long)reader["cansancio_negativo"];
                                UnsetNull(Fields.Cansancio_negativo);
                            }


                            if (!HasField("hambre_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("hambre_negativo"))) {
                                SetNull(Fields.Hambre_negativo);
                            } else {
                                Hambre_negativo = (long)reader["hambre_negativo"];
                                UnsetNull(Fields.Hambre_negativo);
                            }


                            if (!HasField("subscriptores_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("subscriptores_negativo"))) {
                                SetNull(Fields.Subscriptores_negativo);
                            } else {
                                Subscriptores_negativo = (long)reader["subscriptores_negativo"];
                                UnsetNull(Fields.Subscriptores_negativo);
                            }


                            if (!HasField("status_subscriptores_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("status_subscriptores_negativo"))) {
                                SetNull(Fields.Status_subscriptores_negativo);
                            } else {
                                Status_subscriptores_negativo = (long)reader["status_subscriptores_negativo"];
                                UnsetNull(Fields.Status_subscriptores_negativo);
                            }


                            if (!HasField("nivel_amigo_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("nivel_amigo_negativo"))) {
                                SetNull(Fields.Nivel_amigo_negativo);
                            } else {
                                Nivel_amigo_negativo = (long)reader["nivel_amigo_negativo"];
                                UnsetNull(Fields.Nivel_amigo_negativo);
                            }


                            if (!HasField("item_negativo", reader) || reader.IsDBNull(reader.GetOrdinal("item_negativo"))) {
                                SetNull(Fields.Item_negativo);
                            } else {
                                Item_negativo = (long)reader["item_negativo"];
                                UnsetNull(Fields.Item_negativo);
                            }


                            if (!HasField("channel_type", reader) || reader.IsDBNull(reader.GetOrdinal("channel_type"))) {
                                SetNull(Fields.Channel_type);
                            } else {
                                Channel_type = (long)reader["channel_type"];
                                UnsetNull(Fields.Channel_type);
                            }

                        }
                        // Clears the dirty flag that the setters raised while loading, so a
                        // freshly read object saves nothing until something changes.
                        _isDirty = false;
                        // The snapshot taken here is the baseline IsDataEqual compares against
                        // before a later UPDATE.
                        if (_concurrency != ConcurrencyOptions.Ignore) {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                } catch (Exception ex) {
                    // Every failure in the block, including a missing row and cast errors in the
                    // read loop, is rethrown with the SQL text in the message and the original
                    // exception as InnerException.
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Full load: the null list makes the other overload select every column.
        /// </summary>
        private void Get(long id) {
            Get(id, null);
        }

        /// <summary>
        /// Marks the DAO's field as not null
        /// </summary>
        /// <param name="field">The field to mark as not null</param>
        private void UnsetNull(Fields field) {
            // Clears only the flag and leaves _isDirty alone, because each caller has just
            // assigned through a property setter, which already raised it.
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Sets the DAO's field to the DBNull.Value
        /// </summary>
        /// <param name="field">The field to set null</param>
        public void SetNull(Fields field) {
            // Marking a field null counts as a change, so the next Save writes NULL for it.
            _isDirty = true;
            // The stored value is not touched, so the getter keeps returning it; only IsNull and
            // Save see the field as null, and Save binds DBNull in its place.
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Returns true if the field is null
        /// </summary>
        /// <param name="field">The field to check</param>
        public bool IsNull(Fields field) {
            // Reads the flag, not the value: a long field flagged null can still return a nonzero
            // number from its getter.
            return _nullDictionary[field];
        }

        /// <summary>
        /// Resets the DAO's fields to null, as if it's a new DAO
        /// </summary>
        private void ResetToDefault() {
            // Only the null flags are reset. The backing values stay in memory and the Id flag is
            // untouched. A later Save writes NULL for each field unless it is set again.
            _nullDictionary[Fields.Description] = true;
            _nullDictionary[Fields.Key_title] = true;
            _nullDictionary[Fields.Key_positive_button] = true;
            _nullDictionary[Fields.Key_negative_button] = true;
            _nullDictionary[Fields.Key_positive_response] = true;
            _nullDictionary[Fields.Key_negative_response] = true;
            _nullDictionary[Fields.Escenario] = true;
            _nullDictionary[Fields.Keypoint] = true;
            _nullDictionary[Fields.Var_name] = true;
            _nullDictionary[Fields.Var_min] = true;
            _nullDictionary[Fields.Var_max] = true;
            _nullDictionary[Fields.Probabilidad] = true;
            _nullDictionary[Fields.Repetible] = true;
            _nullDictionary[Fields.Parent] = true;
            _nullDictionary[Fields.Parent_answer] = true;
            _nullDictionary[Fields.Render_imagen] = true;
            _nullDictionary[Fields.Item] = true;
            _nullDictionary[Fields.Money_positivo] = true;
            _nullDictionary[Fields.Fama_positivo] = true;
            _nullDictionary[Fields.Cansancio_positivo] = true;
            _nullDictionary[Fields.Hambre_positivo] = true;
            _nullDictionary[Fields.Subscriptores_positivo] = true;
            _nullDictionary[Fields.Status_subscriptores_positivo] = true;
            _nullDictionary[Fields.Nivel_amigo_positivo] = true;
            _nullDictionary[Fields.Item_positivo] = true;
            _nullDictionary[Fields.Money_negativo] = true;
            _nullDictionary[Fields.Fama_negativo] = true;
            _nullDictionary[Fields.Cansancio_negativo] = true;
            _nullDictionary[Fields.Hambre_negativo] = true;
            _nullDictionary[Fields.Subscriptores_negativo] = true;
            _nullDictionary[Fields.Status_subscriptores_negativo] = true;
            _nullDictionary[Fields.Nivel_amigo_negativo] = true;
            _nullDictionary[Fields.Item_negativo] = true;
            _nullDictionary[Fields.Channel_type] = true;

            // Aligns the stored key with _id. After Delete, _isUpdate is false, so the key matters
            // again only once a Save inserts and replaces both values.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the data related to the DAO from the database.
        /// </summary>
        public void Delete() {
            // The key comes from _id, not _oldPrimaryKeyValue, and is concatenated as decimal
            // text. Deleting a key that matches no row, such as 0 on a never-saved object, runs
            // without error and still resets the object.
            string sql = "DELETE FROM [mini_historia] WHERE [id]=" + _id;
            SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
            using (SqliteCommand cmd = new SqliteCommand()) {
            	cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                try {
                    cmd.ExecuteNonQuery();
                } catch (Exception ex) {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            // Runs only after the DELETE succeeds; a failed statement throws first and leaves the
            // object unchanged.
            ResetToDefault();
            _isDirty = false;
            // With _isUpdate false the object acts as new: once a property is set, Save takes the
            // INSERT path and the row gets a new database-assigned id, while _isReadOnly keeps
            // whatever value it had.
            _isUpdate = false;
        }

        /// <summary>
        /// Saves all of the data associated with the DAO to the database.
        /// </summary>
        public void Save() {
            // Normal save: a read-only object throws rather than being written.
            Save(false);
        }

        /// <summary>
        /// Saves all of the data associated with the DAO to the database.
        /// </summary>
        public void Save(bool forceSave) {
            // Clean objects are skipped, so two Save calls in a row issue one statement, and a new
            // object with no property set is never inserted.
            if (_isDirty == false) {
                return;
            }

            // A partial load makes the object read-only, so saving it would overwrite columns that
            // were never read. forceSave skips this guard, and every unloaded field is then
            // written as NULL.
            if (_isReadOnly && !forceSave) {
                // Thrown before a connection is fetched, so the database is untouched and the
                // object keeps its dirty state.
                throw new DAO.ReadOnlyException("mini_historia is in a read-only state because only partial fields have been loaded!");
            } else {
                // The statement is chosen by _isUpdate alone, not by the id value, so a row loaded
                // with key 0 is still updated and a new object is inserted whatever Id holds.
                if (_isUpdate == false) {

                    // The INSERT path has no concurrency check, since there is no earlier snapshot
                    // for a row that has not been stored yet.
                    SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
                    using (SqliteCommand cmd = new SqliteCommand()) {
                        try {
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.Text;

                            // The trailing SELECT last_insert_rowid() runs in the same command on
                            // the same connection, so ExecuteScalar returns the rowid SQLite
                            // assigned to the most recent insert on that connection.
                            cmd.CommandText = "INSERT INTO [mini_historia] ([cansancio_negativo],[cansancio_positivo],[channel_type],[description],[escenario],[fama_negativo],[fama_positivo],[hambre_negativo],[hambre_positivo],[item],[item_negativo],[item_positivo],[key_negative_button],[key_negative_response],[key_positive_button],[key_positive_response],[key_title],[keypoint],[money_negativo],[money_positivo],[nivel_amigo_negativo],[nivel_amigo_positivo],[parent],[parent_answer],[probabilidad],[render_imagen],[repetible],[status_subscriptores_negativo],[status_subscriptores_positivo],[subscriptores_negativo],[subscriptores_positivo],[var_max],[var_min],[var_name]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34); SELECT last_insert_rowid();";
                            // A field flagged null is written as DBNull, so it reads back as null.
                            // The @valN numbering follows the bracketed column list in the INSERT,
                            // which is alphabetical and differs from the field declaration order,
                            // so each parameter must keep its slot.
                            cmd.Parameters.Add((IsNull(Fields.Cansancio_negativo)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _cansancio_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Cansancio_positivo)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cansancio_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Channel_type)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _channel_type });
                            // Strings are bound as DbType.String. An empty string is not flagged
                            // null, so "" is stored as empty text and reads back as "" rather than
                            // null.
                            cmd.Parameters.Add((IsNull(Fields.Description)) ? new SqliteParameter("@val4", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.String) { Value = _description });
                            cmd.Parameters.Add((IsNull(Fields.Escenario)) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _escenario });
                            cmd.Parameters.Add((IsNull(Fields.Fama_negativo)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _fama_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Fama_positivo)) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _fama_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Hambre_negativo)) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _hambre_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Hambre_positivo)) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _hambre_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Item)) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _item });
                            cmd.Parameters.Add((IsNull(Fields.Item_negativo)) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _item_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Item_positivo)) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _item_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Key_negative_button)) ? new SqliteParameter("@val13", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.String) { Value = _key_negative_button });
                            cmd.Parameters.Add((IsNull(Fields.Key_negative_response)) ? new SqliteParameter("@val14", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.String) { Value = _key_negative_response });
                            cmd.Parameters.Add((IsNull(Fields.Key_positive_button)) ? new SqliteParameter("@val15", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.String) { Value = _key_positive_button });
                            cmd.Parameters.Add((IsNull(Fields.Key_positive_response)) ? new SqliteParameter("@val16", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.String) { Value = _key_positive_response });
                            cmd.Parameters.Add((IsNull(Fields.Key_title)) ? new SqliteParameter("@val17", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.String) { Value = _key_title });
                            cmd.Parameters.Add((IsNull(Fields.Keypoint)) ? new SqliteParameter("@val18", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.String) { Value = _keypoint });
                            cmd.Parameters.Add((IsNull(Fields.Money_negativo)) ? new SqliteParameter("@val19", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Int64) { Value = _money_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Money_positivo)) ? new SqliteParameter("@val20", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val20", DbType.Int64) { Value = _money_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Nivel_amigo_negativo)) ? new SqliteParameter("@val21", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val21", DbType.Int64) { Value = _nivel_amigo_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Nivel_amigo_positivo)) ? new SqliteParameter("@val22", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val22", DbType.Int64) { Value = _nivel_amigo_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Parent)) ? new SqliteParameter("@val23", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val23", DbType.Int64) { Value = _parent });
                            cmd.Parameters.Add((IsNull(Fields.Parent_answer)) ? new SqliteParameter("@val24", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val24", DbType.Int64) { Value = _parent_answer });
                            // The float column is the only one bound as DbType.Single.
                            cmd.Parameters.Add((IsNull(Fields.Probabilidad)) ? new SqliteParameter("@val25", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val25", DbType.Single) { Value = _probabilidad });
                            cmd.Parameters.Add((IsNull(Fields.Render_imagen)) ? new SqliteParameter("@val26", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val26", DbType.String) { Value = _render_imagen });
                            cmd.Parameters.Add((IsNull(Fields.Repetible)) ? new SqliteParameter("@val27", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val27", DbType.Int64) { Value = _repetible });
                            cmd.Parameters.Add((IsNull(Fields.Status_subscriptores_negativo)) ? new SqliteParameter("@val28", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val28", DbType.Int64) { Value = _status_subscriptores_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Status_subscriptores_positivo)) ? new SqliteParameter("@val29", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val29", DbType.Int64) { Value = _status_subscriptores_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Subscriptores_negativo)) ? new SqliteParameter("@val30", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val30", DbType.Int64) { Value = _subscriptores_negativo });
                            cmd.Parameters.Add((IsNull(Fields.Subscriptores_positivo)) ? new SqliteParameter("@val31", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val31", DbType.Int64) { Value = _subscriptores_positivo });
                            cmd.Parameters.Add((IsNull(Fields.Var_max)) ? new SqliteParameter("@val32", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val32", DbType.Int64) { Value = _var_max });
                            cmd.Parameters.Add((IsNull(Fields.Var_min)) ? new SqliteParameter("@val33", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val33", DbType.Int64) { Value = _var_min });
                            cmd.Parameters.Add((IsNull(Fields.Var_name)) ? new SqliteParameter("@val34", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val34", DbType.String) { Value = _var_name });

                            // The cast unboxes the scalar and requires it to arrive as a long. The
                            // id is then copied into _oldPrimaryKeyValue so that the next Save
                            // updates this same row.
                            object newID = cmd.ExecuteScalar();
                            _id = (long)newID;

                            _oldPrimaryKeyValue = _id;

                            // The object now refers to a stored row, so later saves take the
                            // UPDATE path.
                            _isUpdate = true;
                            _isDirty = false;
                            if (_concurrency != ConcurrencyOptions.Ignore) {
                                // The new snapshot comes from a DAO.Mini_historia built from the
                                // assigned id rather than from this object, so the baseline is
                                // whatever that object holds for the row, not the values just
                                // bound.
                                _concurrencyArray = GetSerializedObject(new DAO.Mini_historia(_id));
                            }
                        } catch (Exception ex) {
                            // A disk-full failure is detected by its message text and handed to
                            // SqliteDatabase.HandleDiskFullException instead of being rethrown.
                            // Mono.Data.Sqlite raises it as its SqliteException.
                            if (ex.Message.Contains("is full")) {
                                // If the handler returns instead of throwing, the assignments
                                // after ExecuteScalar have not run, so _isUpdate and _isDirty are
                                // unchanged and the next Save tries the INSERT again.
                                SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                            } else {
                                throw new Exception("SQL: " + cmd.CommandText, ex);
                            }
                        }
                    }
                } else {
                    // The UPDATE writes all 34 non-key columns every time, not only the ones that
                    // changed, so changing one property rewrites the whole row from memory,
                    // including NULL for each field flagged null.
                    SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
                    using (SqliteCommand cmd = new SqliteCommand()) {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Uses the same @val1 to @val34 numbering as the INSERT, so each column
                        // keeps the parameter it had there; @val35 carries the key for the WHERE
                        // clause.
                        cmd.CommandText = "UPDATE [mini_historia] SET [cansancio_negativo]=@val1,[cansancio_positivo]=@val2,[channel_type]=@val3,[description]=@val4,[escenario]=@val5,[fama_negativo]=@val6,[fama_positivo]=@val7,[hambre_negativo]=@val8,[hambre_positivo]=@val9,[item]=@val10,[item_negativo]=@val11,[item_positivo]=@val12,[key_negative_button]=@val13,[key_negative_response]=@val14,[key_positive_button]=@val15,[key_positive_response]=@val16,[key_title]=@val17,[keypoint]=@val18,[money_negativo]=@val19,[money_positivo]=@val20,[nivel_amigo_negativo]=@val21,[nivel_amigo_positivo]=@val22,[parent]=@val23,[parent_answer]=@val24,[probabilidad]=@val25,[render_imagen]=@val26,[repetible]=@val27,[status_subscriptores_negativo]=@val28,[status_subscriptores_positivo]=@val29,[subscriptores_negativo]=@val30,[subscriptores_positivo]=@val31,[var_max]=@val32,[var_min]=@val33,[var_name]=@val34 WHERE id=@val35";
                        cmd.Parameters.Add((IsNull(Fields.Cansancio_negativo)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _cansancio_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Cansancio_positivo)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cansancio_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Channel_type)) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _channel_type });
                        cmd.Parameters.Add((IsNull(Fields.Description)) ? new SqliteParameter("@val4", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.String) { Value = _description });
                        cmd.Parameters.Add((IsNull(Fields.Escenario)) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _escenario });
                        cmd.Parameters.Add((IsNull(Fields.Fama_negativo)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _fama_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Fama_positivo)) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _fama_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Hambre_negativo)) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _hambre_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Hambre_positivo)) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _hambre_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Item)) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _item });
                        cmd.Parameters.Add((IsNull(Fields.Item_negativo)) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _item_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Item_positivo)) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _item_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Key_negative_button)) ? new SqliteParameter("@val13", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.String) { Value = _key_negative_button });
                        cmd.Parameters.Add((IsNull(Fields.Key_negative_response)) ? new SqliteParameter("@val14", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.String) { Value = _key_negative_response });
                        cmd.Parameters.Add((IsNull(Fields.Key_positive_button)) ? new SqliteParameter("@val15", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.String) { Value = _key_positive_button });
                        cmd.Parameters.Add((IsNull(Fields.Key_positive_response)) ? new SqliteParameter("@val16", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.String) { Value = _key_positive_response });
                        cmd.Parameters.Add((IsNull(Fields.Key_title)) ? new SqliteParameter("@val17", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.String) { Value = _key_title });
                        cmd.Parameters.Add((IsNull(Fields.Keypoint)) ? new SqliteParameter("@val18", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val18", DbType.String) { Value = _keypoint });
                        cmd.Parameters.Add((IsNull(Fields.Money_negativo)) ? new SqliteParameter("@val19", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val19", DbType.Int64) { Value = _money_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Money_positivo)) ? new SqliteParameter("@val20", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val20", DbType.Int64) { Value = _money_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Nivel_amigo_negativo)) ? new SqliteParameter("@val21", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val21", DbType.Int64) { Value = _nivel_amigo_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Nivel_amigo_positivo)) ? new SqliteParameter("@val22", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val22", DbType.Int64) { Value = _nivel_amigo_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Parent)) ? new SqliteParameter("@val23", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val23", DbType.Int64) { Value = _parent });
                        cmd.Parameters.Add((IsNull(Fields.Parent_answer)) ? new SqliteParameter("@val24", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val24", DbType.Int64) { Value = _parent_answer });
                        cmd.Parameters.Add((IsNull(Fields.Probabilidad)) ? new SqliteParameter("@val25", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val25", DbType.Single) { Value = _probabilidad });
                        cmd.Parameters.Add((IsNull(Fields.Render_imagen)) ? new SqliteParameter("@val26", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val26", DbType.String) { Value = _render_imagen });
                        cmd.Parameters.Add((IsNull(Fields.Repetible)) ? new SqliteParameter("@val27", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val27", DbType.Int64) { Value = _repetible });
                        cmd.Parameters.Add((IsNull(Fields.Status_subscriptores_negativo)) ? new SqliteParameter("@val28", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val28", DbType.Int64) { Value = _status_subscriptores_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Status_subscriptores_positivo)) ? new SqliteParameter("@val29", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val29", DbType.Int64) { Value = _status_subscriptores_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Subscriptores_negativo)) ? new SqliteParameter("@val30", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val30", DbType.Int64) { Value = _subscriptores_negativo });
                        cmd.Parameters.Add((IsNull(Fields.Subscriptores_positivo)) ? new SqliteParameter("@val31", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val31", DbType.Int64) { Value = _subscriptores_positivo });
                        cmd.Parameters.Add((IsNull(Fields.Var_max)) ? new SqliteParameter("@val32", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val32", DbType.Int64) { Value = _var_max });
                        cmd.Parameters.Add((IsNull(Fields.Var_min)) ? new SqliteParameter("@val33", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val33", DbType.Int64) { Value = _var_min });
                        cmd.Parameters.Add((IsNull(Fields.Var_name)) ? new SqliteParameter("@val34", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val34", DbType.String) { Value = _var_name });
                        // AddWithValue infers the parameter type from the boxed long, while the
                        // other parameters set their DbType explicitly.
                        cmd.Parameters.AddWithValue("@val35", _oldPrimaryKeyValue);

                        // Checked after the parameters are built but before anything runs, and
                        // outside the try, so OutOfSyncException reaches the caller unwrapped,
                        // nothing is written, and the object stays dirty. IsDataEqual builds a
                        // fresh DAO.Mini_historia for the comparison, and a successful update
                        // builds another for the new snapshot.
                        if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) {
                            throw new DAO.OutOfSyncException("mini_historia: Row is out of sync with database! Changes not written to database!");
                        }

                        try {
                            // The affected-row count is not read. If no row has the key in @val35,
                            // the statement changes nothing and the object is still marked clean.
                            cmd.ExecuteNonQuery();

                            // Re-anchors the WHERE key to the current _id for the next update.
                            _oldPrimaryKeyValue = _id;

                            _isUpdate = true;
                            _isDirty = false;
                            // Refreshes the baseline, so the next update is compared against the
                            // state after this one rather than the state first loaded.
                            if (_concurrency != ConcurrencyOptions.Ignore) {
                                _concurrencyArray = GetSerializedObject(new DAO.Mini_historia(_id));
                            }
                        } catch (Exception ex) {
                            // When ExecuteNonQuery throws, the assignments after it are skipped,
                            // so if the disk-full handler returns, _isDirty stays true and a later
                            // Save sends the same UPDATE again.
                            if (ex.Message.Contains("is full")) {
                                SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                            } else {
                                throw new Exception("SQL: " + cmd.CommandText, ex);
                            }
                        }
                    }
                }
            }
        }
        #endregion Public Methods

        #region Static Methods
        /// <summary>
        /// Gets all of the rows of the mini_historia table
        /// </summary>
        /// <returns>The DataTable that holds all of the rows</returns>
        internal static DataTable GetAll() {
            // SELECT * returns every column, so a row from this table passed to a DataRow
            // constructor loads without becoming read-only, provided the table's column names
            // match the dictionary entries.
            return GetBySqlStatement("SELECT * FROM [mini_historia]");
        }

        /// <summary>
        /// Gets all of the rows with a specific SQL command
        /// </summary>
        /// <param name="sql">The SQL statement used to load the DataTable</param>
        /// <param name="sqlParams">Any parameters contained within the sql</param>
        /// <returns>The DataTable that is returned by the SQL command</returns>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams) {
            // Placeholders {0}, {1} and so on refer to sqlParams by position. Strings become bound
            // parameters @val1, @val2 in the order they occur, and '{i}' is replaced together with
            // its quotes so the parameter does not end up inside a literal. Any other value is
            // inlined as text, formatted with the invariant culture when it is IFormattable, so
            // 2.5 is written as 2.5 and never 2,5.
            int i = 0;
            // valueCount counts only string arguments while i counts all of them, so @val numbers
            // can lag behind placeholder numbers: with arguments 5L and "a", {0} becomes 5 and {1}
            // becomes @val1.
            int valueCount = 1;
            var parameters = new Dictionary<string, string>();
            // Worked case: for WHERE escenario='{0}' AND parent={1} with arguments "x" and 3L, the
            // first pass turns '{0}' into @val1 and records @val1 = x, and the second writes 3 in
            // place of {1}, leaving WHERE escenario=@val1 AND parent=3 with one bound parameter.
            foreach (object item in sqlParams) {
                if (item is string) {
                    sql = sql.Replace("'{" + i + "}'", "@val" + valueCount);
                    sql = sql.Replace("{" + i + "}", "@val" + valueCount);
                    parameters.Add("@val" + valueCount, (string)item);
                    valueCount++;
                } else {
                    // A null argument is neither a string nor IFormattable, so it reaches
                    // item.ToString() and throws NullReferenceException before any query runs.
                    sql = sql.Replace("{" + i + "}", item is IFormattable ? ((IFormattable)item).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : item.ToString());
                }
                i++;
            }

            // Static, so it has no instance _connectionString and asks
            // Universal.GetConnectionString again on each call.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand()) {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                // Each value is added as a string whatever the column type, because the dictionary
                // collects string arguments only.
                foreach (KeyValuePair<string, string> item in parameters) {
                    cmd.Parameters.AddWithValue(item.Key, item.Value);
                }
                try {
                    using (SqliteDataAdapter da = new SqliteDataAdapter()) {
                        using (DataSet ds = new DataSet()) {
                            da.SelectCommand = cmd;
                            // The adapter runs the command and adds each result table to the
                            // DataSet. Only the first table is returned, and the catch wraps any
                            // failure with the SQL text, as the instance queries do.
                            da.Fill(ds);
                            if (ds.Tables.Count > 0) {
                                return ds.Tables[0];
                            }
                        }
                    }
                } catch (Exception ex) {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }
            // Reached when the command produced no result table, so callers must handle a null
            // DataTable.
            return null;
        }

        /// <summary>
        /// Serializes the values of the DAO into a byte array used to check whether it matches the database.
        /// </summary>
        /// <param name="cls">The Object to serialize</param>
        private byte[] GetSerializedObject(Mini_historia cls) {
            // Each value is encoded by ObjectToByteArray, and the pieces are joined in declaration
            // order, not column order. With 23 longs at 8 bytes, one float at 4 and 11 strings
            // with a length prefix, an object whose strings are all null or empty gives 184 + 4 +
            // 11 = 199 bytes, and a Description of "ab" adds 2 more, for 201. Null flags are not
            // encoded, so a field flagged null with value 0 matches a stored 0, and null matches
            // "".
            byte[] array1 = ObjectToByteArray(cls.Id);
            byte[] array2 = ObjectToByteArray(cls.Description);
            byte[] array3 = ObjectToByteArray(cls.Key_title);
            byte[] array4 = ObjectToByteArray(cls.Key_positive_button);
            byte[] array5 = ObjectToByteArray(cls.Key_negative_button);
            byte[] array6 = ObjectToByteArray(cls.Key_positive_response);
            byte[] array7 = ObjectToByteArray(cls.Key_negative_response);
            byte[] array8 = ObjectToByteArray(cls.Escenario);
            byte[] array9 = ObjectToByteArray(cls.Keypoint);
            byte[] array10 = ObjectToByteArray(cls.Var_name);
            byte[] array11 = ObjectToByteArray(cls.Var_min);
            byte[] array12 = ObjectToByteArray(cls.Var_max);
            byte[] array13 = ObjectToByteArray(cls.Probabilidad);
            byte[] array14 = ObjectToByteArray(cls.Repetible);
            byte[] array15 = ObjectToByteArray(cls.Parent);
            byte[] array16 = ObjectToByteArray(cls.Parent_answer);
            byte[] array17 = ObjectToByteArray(cls.Render_imagen);
            byte[] array18 = ObjectToByteArray(cls.Item);
            byte[] array19 = ObjectToByteArray(cls.Money_positivo);
            byte[] array20 = ObjectToByteArray(cls.Fama_positivo);
            byte[] array21 = ObjectToByteArray(cls.Cansancio_positivo);
            byte[] array22 = ObjectToByteArray(cls.Hambre_positivo);
            byte[] array23 = ObjectToByteArray(cls.Subscriptores_positivo);
            byte[] array24 = ObjectToByteArray(cls.Status_subscriptores_positivo);
            byte[] array25 = ObjectToByteArray(cls.Nivel_amigo_positivo);
            byte[] array26 = ObjectToByteArray(cls.Item_positivo);
            byte[] array27 = ObjectToByteArray(cls.Money_negativo);
            byte[] array28 = ObjectToByteArray(cls.Fama_negativo);
            byte[] array29 = ObjectToByteArray(cls.Cansancio_negativo);
            byte[] array30 = ObjectToByteArray(cls.Hambre_negativo);
            byte[] array31 = ObjectToByteArray(cls.Subscriptores_negativo);
            byte[] array32 = ObjectToByteArray(cls.Status_subscriptores_negativo);
            byte[] array33 = ObjectToByteArray(cls.Nivel_amigo_negativo);
            byte[] array34 = ObjectToByteArray(cls.Item_negativo);
            byte[] array35 = ObjectToByteArray(cls.Channel_type);
            // The length is the sum of the 35 parts, so the copies below fill the array exactly
            // with no gap and no spare byte.
            byte[] array = new byte[
            array1.Length +
            array2.Length +
            array3.Length +
            array4.Length +
            array5.Length +
            array6.Length +
            array7.Length +
            array8.Length +
            array9.Length +
            array10.Length +
            array11.Length +
            array12.Length +
            array13.Length +
            array14.Length +
            array15.Length +
            array16.Length +
            array17.Length +
            array18.Length +
            array19.Length +
            array20.Length +
            array21.Length +
            array22.Length +
            array23.Length +
            array24.Length +
            array25.Length +
            array26.Length +
            array27.Length +
            array28.Length +
            array29.Length +
            array30.Length +
            array31.Length +
            array32.Length +
            array33.Length +
            array34.Length +
            array35.Length];
            // Each copy starts where the previous parts end: the offset of part N is the total
            // length of parts 1 to N-1. Id fills bytes 0 to 7, so Description starts at 8; if it
            // is "ab", it fills 8 to 10 and Key_title starts at 11.
            Array.Copy(array1, 0, array, 0, array1.Length);
            Array.Copy(array2, 0, array, array1.Length, array2.Length);
            Array.Copy(array3, 0, array, array1.Length + array2.Length, array3.Length);
            Array.Copy(array4, 0, array, array1.Length + array2.Length + array3.Length, array4.Length);
            Array.Copy(array5, 0, array, array1.Length + array2.Length + array3.Length + array4.Length, array5.Length);
            Array.Copy(array6, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length, array6.Length);
            Array.Copy(array7, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length, array7.Length);
            Array.Copy(array8, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length, array8.Length);
            Array.Copy(array9, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length, array9.Length);
            Array.Copy(array10, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length, array10.Length);
            Array.Copy(array11, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length, array11.Length);
            Array.Copy(array12, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length, array12.Length);
            Array.Copy(array13, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length, array13.Length);
            Array.Copy(array14, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length, array14.Length);
            Array.Copy(array15, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length, array15.Length);
            Array.Copy(array16, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length, array16.Length);
            Array.Copy(array17, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length, array17.Length);
            Array.Copy(array18, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length, array18.Length);
            Array.Copy(array19, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length, array19.Length);
            Array.Copy(array20, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length, array20.Length);
            Array.Copy(array21, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length, array21.Length);
            Array.Copy(array22, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length, array22.Length);
            Array.Copy(array23, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length, array23.Length);
            Array.Copy(array24, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length, array24.Length);
            Array.Copy(array25, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length, array25.Length);
            Array.Copy(array26, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length, array26.Length);
            Array.Copy(array27, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length, array27.Length);
            Array.Copy(array28, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length, array28.Length);
            Array.Copy(array29, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length, array29.Length);
            Array.Copy(array30, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length + array29.Length, array30.Length);
            Array.Copy(array31, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length + array29.Length + array30.Length, array31.Length);
            Array.Copy(array32, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length + array29.Length + array30.Length + array31.Length, array32.Length);
            Array.Copy(array33, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length + array29.Length + array30.Length + array31.Length + array32.Length, array33.Length);
            Array.Copy(array34, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length + array29.Length + array30.Length + array31.Length + array32.Length + array33.Length, array34.Length);
            Array.Copy(array35, 0, array, array1.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length + array12.Length + array13.Length + array14.Length + array15.Length + array16.Length + array17.Length + array18.Length + array19.Length + array20.Length + array21.Length + array22.Length + array23.Length + array24.Length + array25.Length + array26.Length + array27.Length + array28.Length + array29.Length + array30.Length + array31.Length + array32.Length + array33.Length + array34.Length, array35.Length);
            return array;
        }

        /// <summary>
        /// Compares the stored snapshot with one taken from a DAO.Mini_historia built from the
        /// current Id. A length mismatch returns false at once; otherwise the bytes are compared in
        /// order, and the first difference returns false. The stored array is null under Ignore,
        /// and Save calls this only when the mode is not Ignore.
        /// </summary>
        protected bool IsDataEqual() {
            DAO.Mini_historia currentvalues = new DAO.Mini_historia(Id);
            byte[] array1 = _concurrencyArray;
            byte[] array2 = GetSerializedObject(currentvalues);
            // Different lengths mean some string changed length. For example, Keypoint going from
            // "a" to "ab" makes the fresh array one byte longer, so no byte comparison is needed.
            if (array1.Length != array2.Length) {
                return false;
            }
            // Equal lengths still need the full comparison, since a long, the float, or a string
            // of the same length can differ in value.
            for (int i = 0; i < array1.Length; i++) {
                if (array1[i] != array2[i]) {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Encodes one value with BinaryWriter: a long as 8 little-endian bytes, a float as 4, and
        /// a string as its UTF-8 bytes after a 7-bit encoded length, so a string under 128 bytes
        /// gets a one-byte prefix. Any other type is written as the string from its ToString.
        /// </summary>
        private byte[] ObjectToByteArray(object obj) {
            // A null string is written as an empty one, a single length byte of 0, because
            // BinaryWriter cannot write a null.
            if (obj == null) {
                obj = string.Empty;
            }

            using (var ms = new MemoryStream()) {
                using (var writer = new BinaryWriter(ms)) {
                    // The type tests look at the boxed value: a long property arrives as a boxed
                    // Int64 and takes the first branch, the float property takes the second, and a
                    // string property takes the third.
                    if (obj is long) {
                        writer.Write((long)obj);
                    } else if (obj is float) {
                        writer.Write((float)obj);
                    } else if (obj is string) {
                        writer.Write((string)obj);
                    } else {
                        writer.Write(obj.ToString());
                    }
                    // Flush pushes any buffered bytes into the stream before ToArray copies them,
                    // and the copy stays valid after the using blocks dispose the writer and the
                    // stream.
                    writer.Flush();
                    return ms.ToArray();
                }
            }
        }
        #endregion
    }
}
