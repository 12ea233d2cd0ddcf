/*
 * Maps rows of the SQLite table technology_item to an in-memory object and writes them back. A
 * constructor either starts a blank, unsaved object or fills one from the database by id (Get) or
 * from a DataRow (Fill). Both loaders assign through the property setters and then clear the dirty
 * flag. Each column keeps a null flag in _nullDictionary, which Save reads to choose between the
 * stored value and SQL NULL. Save inserts while _isUpdate is false and otherwise updates the row
 * found by _oldPrimaryKeyValue, refusing partial loads unless forced. With a concurrency option
 * other than Ignore, a byte fingerprint taken after each load or save is compared with a fresh
 * read of the row before every update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace DAOData
{
    /// <summary>
    /// The class is abstract and every constructor is protected. The concurrency code creates
    /// DAO.Technology_item instances with an id so it can re-read the stored row, both after a save
    /// and inside IsDataEqual.
    /// </summary>
    [Serializable]
    public abstract class Technology_item
    {
        #region Variables
        // Class Variables
        private long _id;
        /// <summary>
        /// These are the backing values of the columns. A value only counts as set when the
        /// matching _nullDictionary flag is false. A column marked null keeps whatever value was
        /// last assigned, which is 0 (or null for the path) on a fresh object, and the getters
        /// return that value regardless of the flag.
        /// </summary>
        private float _price;
        private long _level;
        private long _reward_script;
        private long _reward_interpret;
        private long _reward_audio;
        private long _reward_edition;
        private long _reward_effects;
        private long _reward_rendering;
        private long _model;
        private long _num_house;
        private long _model_level;
        /// <summary>
        /// This is the only reference-typed column, and its setter is the only one that marks the
        /// field null when given null. Every long or float column must be made null through
        /// SetNull.
        /// </summary>
        private string _image_path;
        private long _life_time;
        private long _special_feature_1;
        private long _special_feature_2;
        private long _channel_type;
      
        // DAO Variables
        private bool _isDirty;
        /// <summary>
        /// Each constructor copies ConnectionString into this field. Field initializers run before
        /// constructor bodies, so ConnectionString already holds the value from
        /// Universal.GetConnectionString when a constructor reads it.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// When this is false, Save issues an INSERT. When it is true, Save issues an UPDATE.
        /// Constructors that load a row set it to true, a successful insert sets it to true, and
        /// Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// This is set when only part of the columns were loaded, either from a non-empty field
        /// list passed to a constructor or from a DataRow that lacks a column in Fill. While it is
        /// set, Save(false) throws before touching the database.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Holds the fingerprint built by GetSerializedObject after a load, insert or update.
        /// IsDataEqual compares it with the row as currently stored. While concurrency is Ignore
        /// nothing assigns it, so it stays null.
        /// </summary>
        private byte[] _concurrencyArray;

        /// <summary>
        /// Fixed at construction. Any value other than Ignore turns on the fingerprint snapshots in
        /// Fill, Get and Save, and the out-of-sync check before each update.
        /// </summary>
        private readonly DAO.Technology_item.ConcurrencyOptions _concurrency;
        #endregion

        #region Layergen variables
        // Layergen variables
        protected const string LayerGenTableName = "technology_item";
        protected const string LayerGenTableNameDelimited = "[technology_item]";
        private const string LayerGenFieldNames = "[channel_type],[image_path],[level],[life_time],[model],[model_level],[num_house],[price],[reward_audio],[reward_edition],[reward_effects],[reward_interpret],[reward_rendering],[reward_script],[special_feature_1],[special_feature_2]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,"
            +"@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16";
        /// <summary>
        /// Column name of the key. Get reads the loaded id through this name, and
        /// _internalNameDictionary maps Fields.Id to it.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        // checks if the fields are initialized
        private readonly Dictionary<DAO.Technology_item.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name. Fill uses it to look up columns in a DataRow,
        /// and Get uses it to build the column list for a partial load.
        /// </summary>
        private readonly Dictionary<DAO.Technology_item.Fields, string> _internalNameDictionary;

        private long _oldPrimaryKeyValue;
        /// <summary>
        /// The field initializer evaluates this once per instance. The static GetBySqlStatement has
        /// no instance, so it calls Universal.GetConnectionString itself.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new, unsaved object. _isUpdate is false, so the first Save inserts. Every null
        /// flag starts true, and _id is still 0, so _oldPrimaryKeyValue also starts at 0 until an
        /// insert replaces it.
        /// </summary>
        protected Technology_item()
        {
            _concurrency = DAO.Technology_item.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // A value of true means null. Every column starts null, so a Save before any setter
            // runs writes NULL for every data column. Each setter clears only its own flag.
            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

            // These names must match the table's columns exactly, because Fill looks them up in
            // the DataRow and Get writes them into the SELECT list between brackets.
            _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // The value is still 0 here. The insert branch of Save overwrites both _id and this
            // field with the generated key.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the whole row with this id and prepares the object for updates. Concurrency is
        /// Ignore here, so Get keeps no fingerprint.
        /// </summary>
        protected Technology_item(long id)
        {
            _concurrency = DAO.Technology_item.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            // Both dictionaries must exist before Get runs below. The setters and SetNull inside
            // Get write into _nullDictionary, and a missing dictionary would throw a
            // NullReferenceException there.
            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

             _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // fill all fields
            Get(id);

            // This runs after Get, so it holds the loaded key. If no row matches, Get throws and
            // the constructor does not finish.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. Columns that are not listed end up marked null,
        /// because Get finds them absent from the reader.
        /// </summary>
        protected Technology_item(long id, List<DAO.Technology_item.Fields> fields)
        {
            _concurrency = DAO.Technology_item.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // For example, fields = {Price} gives true. A null or empty list gives false, and Get
            // then selects every column, so the object stays writable.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

            _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // fill all fields
            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a row that was already fetched, such as one from the DataTable
        /// returned by GetAll or GetBySqlStatement. No query of its own is issued.
        /// </summary>
        protected Technology_item(DataRow dr)
        {
            _concurrency = DAO.Technology_item.ConcurrencyOptions.Ignore;
            // The row is taken to exist already, so a later Save updates the record whose key Fill
            // reads from the row. Fill itself may still switch _isReadOnly to true if columns are
            // missing.
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

            _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // Fill our fields
            Fill(dr);

            // Fill assigns through the setters, which set _isDirty. Clearing it here means a
            // freshly built object is not written back on its first Save.
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor, except that it keeps the given concurrency
        /// option. A new object has no fingerprint yet. The insert branch of Save never checks one
        /// and creates it after inserting.
        /// </summary>
        protected Technology_item(DAO.Technology_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

            _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row with the given concurrency option. With any option but Ignore, Get
        /// stores the fingerprint right after reading, before this constructor records the key.
        /// </summary>
        protected Technology_item(long id, DAO.Technology_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

             _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // fill all fields
            Get(id);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a concurrency option. The read-only rule from the field list applies
        /// exactly as in the constructor without the option.
        /// </summary>
        protected Technology_item(long id, List<DAO.Technology_item.Fields> fields, DAO.Technology_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

            _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // fill all fields
            Get(id, fields);

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow variant with a concurrency option. Fill takes the fingerprint at its end when
        /// the option is not Ignore, since _concurrency is assigned first.
        /// </summary>
        protected Technology_item(DataRow dr, DAO.Technology_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<DAO.Technology_item.Fields, bool>
                {
                    {DAO.Technology_item.Fields.Id, true},
                    {DAO.Technology_item.Fields.Price, true},
                    {DAO.Technology_item.Fields.Level, true},
                    {DAO.Technology_item.Fields.Reward_script, true},
                    {DAO.Technology_item.Fields.Reward_interpret, true},
                    {DAO.Technology_item.Fields.Reward_audio, true},
                    {DAO.Technology_item.Fields.Reward_edition, true},
                    {DAO.Technology_item.Fields.Reward_effects, true},
                    {DAO.Technology_item.Fields.Reward_rendering, true},
                    {DAO.Technology_item.Fields.Model, true},
                    {DAO.Technology_item.Fields.Num_house, true},
                    {DAO.Technology_item.Fields.Model_level, true},
                    {DAO.Technology_item.Fields.Image_path, true},
                    {DAO.Technology_item.Fields.Life_time, true},
                    {DAO.Technology_item.Fields.Special_feature_1, true},
                    {DAO.Technology_item.Fields.Special_feature_2, true},
                    {DAO.Technology_item.Fields.Channel_type, true},
                };

             _internalNameDictionary = new Dictionary<DAO.Technology_item.Fields, string>()
                {
                    { DAO.Technology_item.Fields.Id, LayerGenPrimaryKey},
                    { DAO.Technology_item.Fields.Price, "price"},
                    { DAO.Technology_item.Fields.Level, "level"},
                    { DAO.Technology_item.Fields.Reward_script, "reward_script"},
                    { DAO.Technology_item.Fields.Reward_interpret, "reward_interpret"},
                    { DAO.Technology_item.Fields.Reward_audio, "reward_audio"},
                    { DAO.Technology_item.Fields.Reward_edition, "reward_edition"},
                    { DAO.Technology_item.Fields.Reward_effects, "reward_effects"},
                    { DAO.Technology_item.Fields.Reward_rendering, "reward_rendering"},
                    { DAO.Technology_item.Fields.Model, "model"},
                    { DAO.Technology_item.Fields.Num_house, "num_house"},
                    { DAO.Technology_item.Fields.Model_level, "model_level"},
                    { DAO.Technology_item.Fields.Image_path, "image_path"},
                    { DAO.Technology_item.Fields.Life_time, "life_time"},
                    { DAO.Technology_item.Fields.Special_feature_1, "special_feature_1"},
                    { DAO.Technology_item.Fields.Special_feature_2, "special_feature_2"},
                    { DAO.Technology_item.Fields.Channel_type, "channel_type"},
                };

            // Fill our fields
            Fill(dr);

            // Cleared after Fill for the same reason as in the other DataRow constructor. The
            // fingerprint Fill already took is unaffected, because it holds only column values.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter is protected and, unlike the others, leaves the null flag alone, so Fill and
        /// Get clear the Id flag themselves. The insert branch of Save writes _id directly and does
        /// not use this setter.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }

        /// <summary>
        /// Every public setter stores the value, marks the object dirty and clears the null flag.
        /// Assigning the value it already holds still counts as a change, so the next Save writes
        /// the row.
        /// </summary>
        public virtual float Price
        {
            get { return _price; }
            set { _price = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Price); }
        }

        /// <summary>
        /// A long column cannot be made null through its setter. Callers use SetNull for that, and
        /// the old value stays in the backing field until it is overwritten.
        /// </summary>
        public virtual long Level
        {
            get { return _level; }
            set { _level = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Level); }
        }

        /// <summary>
        /// The properties are virtual. The loaders assign through them and GetSerializedObject
        /// reads through them, while Save reads the backing fields directly. An override therefore
        /// changes what is loaded and fingerprinted, but not what is written.
        /// </summary>
        public virtual long Reward_script
        {
            get { return _reward_script; }
            set { _reward_script = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Reward_script); }
        }

        public virtual long Reward_interpret
        {
            get { return _reward_interpret; }
            set { _reward_interpret = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Reward_interpret); }
        }

        public virtual long Reward_audio
        {
            get { return _reward_audio; }
            set { _reward_audio = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Reward_audio); }
        }

        public virtual long Reward_edition
        {
            get { return _reward_edition; }
            set { _reward_edition = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Reward_edition); }
        }

        public virtual long Reward_effects
        {
            get { return _reward_effects; }
            set { _reward_effects = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Reward_effects); }
        }

        public virtual long Reward_rendering
        {
            get { return _reward_rendering; }
            set { _reward_rendering = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Reward_rendering); }
        }

        public virtual long Model
        {
            get { return _model; }
            set { _model = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Model); }
        }

        public virtual long Num_house
        {
            get { return _num_house; }
            set { _num_house = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Num_house); }
        }

        public virtual long Model_level
        {
            get { return _model_level; }
            set { _model_level = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Model_level); }
        }

        /// <summary>
        /// Assigning null goes through SetNull, so Save writes SQL NULL. Any non-null string clears
        /// the flag.
        /// </summary>
        public virtual string Image_path
        {
            get { return _image_path; }
            set { _image_path = value; _isDirty = true; if(value == null) SetNull(DAO.Technology_item.Fields.Image_path); else UnsetNull(DAO.Technology_item.Fields.Image_path); }
        }

        public virtual long Life_time
        {
            get { return _life_time; }
            set { _life_time = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Life_time); }
        }

        public virtual long Special_feature_1
        {
            get { return _special_feature_1; }
            set { _special_feature_1 = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Special_feature_1); }
        }

        public virtual long Special_feature_2
        {
            get { return _special_feature_2; }
            set { _special_feature_2 = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Special_feature_2); }
        }

        public virtual long Channel_type
        {
            get { return _channel_type; }
            set { _channel_type = value; _isDirty = true; UnsetNull(DAO.Technology_item.Fields.Channel_type); }
        }
        #endregion
      
        #region Methods
        // Fills the object form a DataRow
        protected void Fill(DataRow dr)
        {
            // Id int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Id], dr))
            {
                // A column that is present but holds DBNull only marks the field null. The backing
                // value and the read-only state are left as they are.
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Id]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Id);
                }
                else
                {
                    // This is an unboxing cast, so the DataRow must hold the key as Int64. A value
                    // boxed as any other type, such as Int32, throws InvalidCastException. The
                    // same rule applies to every long column below.
                    Id = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Id]];
                    // This call is needed because the Id setter, unlike the other setters, does
                    // not clear the null flag.
                    UnsetNull(DAO.Technology_item.Fields.Id);
                }
            }
            else
            {
                // A column that is missing from the row's table means a partial row. The field is
                // marked null and the object is locked against Save(false). Each of the 17 columns
                // is handled this way, so one missing column is enough.
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Id);
            }

            // Price float(12)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Price], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Price]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Price);
                }
                else
                {
                    // Convert.ToSingle is used instead of a cast, so a double or any other
                    // convertible numeric value in the row is accepted. A double beyond float's
                    // range becomes infinity.
                    Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Technology_item.Fields.Price]]);
                    UnsetNull(DAO.Technology_item.Fields.Price);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Price);
            }

            // Level int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Level], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Level]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Level);
                }
                else
                {
                    // Same unboxing rule as for Id. A column filled by a provider that boxed it as
                    // Int32 would fail here.
                    Level = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Level]];
                    UnsetNull(DAO.Technology_item.Fields.Level);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Level);
            }

            // Reward_script int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_script], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_script]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Reward_script);
                }
                else
                {
                    Reward_script = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_script]];
                    UnsetNull(DAO.Technology_item.Fields.Reward_script);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Reward_script);
            }

            // Reward_interpret int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_interpret], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_interpret]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Reward_interpret);
                }
                else
                {
                    Reward_interpret = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_interpret]];
                    UnsetNull(DAO.Technology_item.Fields.Reward_interpret);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Reward_interpret);
            }

            // Reward_audio int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_audio], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_audio]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Reward_audio);
                }
                else
                {
                    Reward_audio = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_audio]];
                    UnsetNull(DAO.Technology_item.Fields.Reward_audio);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Reward_audio);
            }

            // Reward_edition int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_edition], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_edition]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Reward_edition);
                }
                else
                {
                    Reward_edition = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_edition]];
                    UnsetNull(DAO.Technology_item.Fields.Reward_edition);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Reward_edition);
            }

            // Reward_effects int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_effects], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_effects]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Reward_effects);
                }
                else
                {
                    Reward_effects = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_effects]];
                    UnsetNull(DAO.Technology_item.Fields.Reward_effects);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Reward_effects);
            }

            // Reward_rendering int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Reward_rendering], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_rendering]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Reward_rendering);
                }
                else
                {
                    Reward_rendering = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Reward_rendering]];
                    UnsetNull(DAO.Technology_item.Fields.Reward_rendering);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Reward_rendering);
            }

            // Model int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Model], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Model]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Model);
                }
                else
                {
                    Model = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Model]];
                    UnsetNull(DAO.Technology_item.Fields.Model);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Model);
            }

            // Num_house int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Num_house], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Num_house]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Num_house);
                }
                else
                {
                    Num_house = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Num_house]];
                    UnsetNull(DAO.Technology_item.Fields.Num_house);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Num_house);
            }

            // Model_level int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Model_level], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Model_level]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Model_level);
                }
                else
                {
                    Model_level = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Model_level]];
                    UnsetNull(DAO.Technology_item.Fields.Model_level);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Model_level);
            }

            // Image_path varchar(16)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Image_path], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Image_path]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Image_path);
                }
                else
                {
                    // Cast to string, so the column must arrive as text. The setter never receives
                    // null here, because DBNull was handled above.
                    Image_path = (string)dr[_internalNameDictionary[DAO.Technology_item.Fields.Image_path]];
                    UnsetNull(DAO.Technology_item.Fields.Image_path);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Image_path);
            }

            // Life_time int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Life_time], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Life_time]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Life_time);
                }
                else
                {
                    Life_time = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Life_time]];
                    UnsetNull(DAO.Technology_item.Fields.Life_time);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Life_time);
            }

            // Special_feature_1 int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_1], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_1]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Special_feature_1);
                }
                else
                {
                    Special_feature_1 = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_1]];
                    UnsetNull(DAO.Technology_item.Fields.Special_feature_1);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Special_feature_1);
            }

            // Special_feature_2 int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_2], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_2]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Special_feature_2);
                }
                else
                {
                    Special_feature_2 = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Special_feature_2]];
                    UnsetNull(DAO.Technology_item.Fields.Special_feature_2);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Special_feature_2);
            }

            // Channel_type int(10)

            if (HasField(_internalNameDictionary[DAO.Technology_item.Fields.Channel_type], dr))
            {
                if (dr[_internalNameDictionary[DAO.Technology_item.Fields.Channel_type]] == DBNull.Value)
                {
                    SetNull(DAO.Technology_item.Fields.Channel_type);
                }
                else
                {
                    Channel_type = (long)dr[_internalNameDictionary[DAO.Technology_item.Fields.Channel_type]];
                    UnsetNull(DAO.Technology_item.Fields.Channel_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Technology_item.Fields.Channel_type);
            }
            // The fingerprint is taken only after every column is assigned, so it captures the
            // fully loaded state. When Fill runs from a constructor, _concurrency is already set,
            // because every constructor assigns it first.
            if (_concurrency != DAO.Technology_item.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's columns one by one and compares names with ==, which is ordinal and
        /// case-sensitive. Get calls it up to 16 times per row, and each call walks every selected
        /// column.
        /// </summary>
        protected bool HasField(String fieldName, SqliteDataReader reader) {
            for (int i = 0; i < reader.FieldCount; i++) {
                if (reader.GetName(i) == fieldName) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the DataTable's schema for the column, not whether this row has a value. A
        /// present column with DBNull still returns true.
        /// </summary>
        protected bool HasField(String fieldName, DataRow row) {
            return row.Table.Columns.Contains(fieldName);
        }

        // Get a single record
        protected void Get(long id, List<DAO.Technology_item.Fields> fields)
        {

            // The key is always selected, so the unchecked read of the id below cannot miss.
            // Example: fields {Price, Level} build "[id],[price],[level]," and trimming gives
            // "[id],[price],[level]".
            string fieldsStr = "[id],";
            // A null or empty list selects every column. This matches the constructors, which mark
            // the object read-only only for a non-empty list.
            if (fields == null || fields.Count == 0)
            {
                // get all fields
                fieldsStr = "*";
            }
            else
            {
                // go over the list and generate the fields list
                foreach (var field in fields) fieldsStr += '[' + _internalNameDictionary[field] + "],";

                // trim the last comma
                fieldsStr = fieldsStr.TrimEnd(',');
            }

            // The id is a long and is formatted straight into the text. With id 5 and the list
            // above, this produces SELECT [id],[price],[level] FROM [technology_item] WHERE id=5.
            String sql = "SELECT " + fieldsStr + " FROM [technology_item] WHERE id=" + id;

            //Create our connection
            var myConn = DAO.SingletonConnection.getConnection(_connectionString);

            //Create our command object
            using (SqliteCommand myComm = new SqliteCommand())
            {
                myComm.CommandType = CommandType.Text;
                myComm.CommandText = sql;
                // The connection comes from DAO.SingletonConnection and is not disposed here. Only
                // the command and the reader are in using blocks.
                myComm.Connection = myConn;

                // Everything inside is caught and rethrown as a plain Exception carrying the SQL
                // text, including the RowNotFoundException below. Callers therefore find the
                // not-found case as the InnerException.
                try
                {
                    //Execute our query
                    using (SqliteDataReader dr = myComm.ExecuteReader())
                    {
                        // Raises an exception if no rows are found
                        if (!dr.HasRows)
                            throw new DAO.RowNotFoundException("technology_item: Could not find row with id of " + id);

                        // Loads our data
                        while (dr.Read()) {
                            // Read without HasField because [id] is in every select list. The
                            // value is unboxed, so the key must come back from the reader as
                            // Int64.
                            Id = (long) dr[LayerGenPrimaryKey];
                            UnsetNull(DAO.Technology_item.Fields.Id);

                            // The || short-circuits, so GetOrdinal only runs when the column was
                            // selected. A column left out of a partial select is marked null here,
                            // which is how unloaded fields end up null.
                            if (!HasField("price", dr) || dr.IsDBNull(dr.GetOrdinal("price"))){
                                SetNull(DAO.Technology_item.Fields.Price);
                            }else{
                                // Converted rather than cast, because the boxed numeric type the
                                // reader returns for this column need not be float.
                                Price = Convert.ToSingle(dr["price"]);
                                UnsetNull(DAO.Technology_item.Fields.Price);
                            }

                            // Each long column follows the same pattern: absent or DBNull marks it
                            // null, and otherwise it is unboxed as Int64 and assigned through the
                            // setter.
                            if (!HasField("level", dr) || dr.IsDBNull(dr.GetOrdinal("level"))){
                                SetNull(DAO.Technology_item.Fields.Level);
                            }else{
                                Level = (long) dr["level"];
                                UnsetNull(DAO.Technology_item.Fields.Level);
                            }

                            if (!HasField("reward_script", dr) || dr.IsDBNull(dr.GetOrdinal("reward_script"))){
                                SetNull(DAO.Technology_item.Fields.Reward_script);
                            }else{
                                Reward_script = (long) dr["reward_script"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_script);
                            }

                            if (!HasField("reward_interpret", dr) || dr.IsDBNull(dr.GetOrdinal("reward_interpret"))){
                                SetNull(DAO.Technology_item.Fields.Reward_interpret);
                            }else{
                                Reward_interpret = (long) dr["reward_interpret"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_interpret);
                            }

                            if (!HasField("reward_audio", dr) || dr.IsDBNull(dr.GetOrdinal("reward_audio"))){
                                SetNull(DAO.Technology_item.Fields.Reward_audio);
                            }else{
                                Reward_audio = (long) dr["reward_audio"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_audio);
                            }

                            if (!HasField("reward_edition", dr) || dr.IsDBNull(dr.GetOrdinal("reward_edition"))){
                                SetNull(DAO.Technology_item.Fields.Reward_edition);
                            }else{
                                Reward_edition = (long) dr["reward_edition"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_edition);
                            }

                            if (!HasField("reward_effects", dr) || dr.IsDBNull(dr.GetOrdinal("reward_effects"))){
                                SetNull(DAO.Technology_item.Fields.Reward_effects);
                            }else{
                                Reward_effects = (long) dr["reward_effects"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_effects);
                            }

                            if (!HasField("reward_rendering", dr) || dr.IsDBNull(dr.GetOrdinal("reward_rendering"))){
                                SetNull(DAO.Technology_item.Fields.Reward_rendering);
                            }else{
                                Reward_rendering = (long) dr["reward_rendering"];
                                UnsetNull(DAO.Technology_item.Fields.Reward_rendering);
                            }

                            if (!HasField("model", dr) || dr.IsDBNull(dr.GetOrdinal("model"))){
                                SetNull(DAO.Technology_item.Fields.Model);
                            }else{
                                Model = (long) dr["model"];
                                UnsetNull(DAO.Technology_item.Fields.Model);
                            }

                            if (!HasField("num_house", dr) || dr.IsDBNull(dr.GetOrdinal("num_house"))){
                                SetNull(DAO.Technology_item.Fields.Num_house);
                            }else{
                                Num_house = (long) dr["num_house"];
                                UnsetNull(DAO.Technology_item.Fields.Num_house);
                            }

                            if (!HasField("model_level", dr) || dr.IsDBNull(dr.GetOrdinal("model_level"))){
                                SetNull(DAO.Technology_item.Fields.Model_level);
                            }else{
                                Model_level = (long) dr["model_level"];
                                UnsetNull(DAO.Technology_item.Fields.Model_level);
                            }

                            if (!HasField("image_path", dr) || dr.IsDBNull(dr.GetOrdinal("image_path"))){
                                SetNull(DAO.Technology_item.Fields.Image_path);
                            }else{
                                // A text column. DBNull never reaches this cast because the check
                                // above handles it.
                                Image_path = (string) dr["image_path"];
                                UnsetNull(DAO.Technology_item.Fields.Image_path);
                            }

                            if (!HasField("life_time", dr) || dr.IsDBNull(dr.GetOrdinal("life_time"))){
                                SetNull(DAO.Technology_item.Fields.Life_time);
                            }else{
                                Life_time = (long) dr["life_time"];
                                UnsetNull(DAO.Technology_item.Fields.Life_time);
                            }

                            if (!HasField("special_feature_1", dr) || dr.IsDBNull(dr.GetOrdinal("special_feature_1"))){
                                SetNull(DAO.Technology_item.Fields.Special_feature_1);
                            }else{
                                Special_feature_1 = (long) dr["special_feature_1"];
                                UnsetNull(DAO.Technology_item.Fields.Special_feature_1);
                            }

                            if (!HasField("special_feature_2", dr) || dr.IsDBNull(dr.GetOrdinal("special_feature_2"))){
                                SetNull(DAO.Technology_item.Fields.Special_feature_2);
                            }else{
                                Special_feature_2 = (long) dr["special_feature_2"];
                                UnsetNull(DAO.Technology_item.Fields.Special_feature_2);
                            }

                            if (!HasField("channel_type", dr) || dr.IsDBNull(dr.GetOrdinal("channel_type"))){
                                SetNull(DAO.Technology_item.Fields.Channel_type);
                            }else{
                                Channel_type = (long) dr["channel_type"];
                                UnsetNull(DAO.Technology_item.Fields.Channel_type);
                            }
                        } // while
                        // Loading goes through the setters, so the object is marked clean again here.
                        _isDirty = false;
                        // Taken from this object after the last row has been read and after
                        // _isDirty is cleared, so the snapshot and the clean state describe the
                        // same values.
                        if (_concurrency != DAO.Technology_item.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }// using
                }
                catch (Exception e)
                {
                    // The original exception becomes the InnerException. The message carries the
                    // SQL, which includes the id that was searched for.
                    throw new Exception("SQL: " + myComm.CommandText, e);
                }
            }
        }

        // Get the record with all fields
        private void Get(long id)
        {
            // A null list takes the branch in Get that selects every column with *.
            Get(id, null);
        }

        // Mark a field as not null
        private void UnsetNull(DAO.Technology_item.Fields field)
        {
            // Does not touch _isDirty. Callers that change data, the setters and the loaders,
            // handle the flag themselves.
            _nullDictionary[field] = false;
        }

        // Set a field as null
        public void SetNull(DAO.Technology_item.Fields field)
        {
            // Setting a field to null makes the object dirty, so the next Save writes that
            // column as NULL.
            _isDirty = true;
            // The backing value is kept. IsNull is the only way to tell a null column from one
            // that simply holds 0.
            _nullDictionary[field] = true;
        }

        // Check if a field is null
        public bool IsNull(DAO.Technology_item.Fields field)
        {
            // The lookup throws KeyNotFoundException for a Fields value that is not a key. All 17
            // fields of this class are entered in every constructor.
            return _nullDictionary[field];
        }

        // Reset the object's fields to default values.
        // We use this method after we delete the object from the database.
        private void ResetToDefault()
        {
            // Fields
            _nullDictionary[DAO.Technology_item.Fields.Price] = true;
            // Only the null flags change. The backing values stay, and the Id flag is not reset,
            // so Id still returns the key of the deleted row.
            _nullDictionary[DAO.Technology_item.Fields.Level] = true;
            _nullDictionary[DAO.Technology_item.Fields.Reward_script] = true;
            _nullDictionary[DAO.Technology_item.Fields.Reward_interpret] = true;
            _nullDictionary[DAO.Technology_item.Fields.Reward_audio] = true;
            _nullDictionary[DAO.Technology_item.Fields.Reward_edition] = true;
            _nullDictionary[DAO.Technology_item.Fields.Reward_effects] = true;
            _nullDictionary[DAO.Technology_item.Fields.Reward_rendering] = true;
            _nullDictionary[DAO.Technology_item.Fields.Model] = true;
            _nullDictionary[DAO.Technology_item.Fields.Num_house] = true;
            _nullDictionary[DAO.Technology_item.Fields.Model_level] = true;
            _nullDictionary[DAO.Technology_item.Fields.Image_path] = true;
            _nullDictionary[DAO.Technology_item.Fields.Life_time] = true;
            _nullDictionary[DAO.Technology_item.Fields.Special_feature_1] = true;
            _nullDictionary[DAO.Technology_item.Fields.Special_feature_2] = true;
            _nullDictionary[DAO.Technology_item.Fields.Channel_type] = true;

            // Keeps the deleted row's key. Because Delete then sets _isUpdate to false, the next
            // Save inserts instead of updating this key.
            _oldPrimaryKeyValue = _id;
        }

        // Delete the current record
        public void Delete()
        {
            // Matches rows by _id, not by _oldPrimaryKeyValue, and formats the long straight into
            // the text. A key that matches no row deletes nothing and raises no error.
            String sqlCommand = String.Format(
                "DELETE FROM [technology_item] WHERE [id]={0}", _id);

            //Create our connection
            var myConn = DAO.SingletonConnection.getConnection(_connectionString);

            //Create our command
            using (SqliteCommand myComm = new SqliteCommand())
            {
                myComm.Connection = myConn;
                myComm.CommandType = CommandType.Text;
                myComm.CommandText = sqlCommand;
                try
                {
                    //Execute our query
                    myComm.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Errors are wrapped with the SQL text. The reset below is then skipped, so
                    // the object keeps its state and can be deleted again.
                    throw new Exception("SQL: " + myComm.CommandText, e);
                }
            }
            // The reset and the flag changes happen only after the delete succeeded.
            ResetToDefault();
            // Cleared so that an earlier pending change does not count. ResetToDefault writes the
            // null flags directly and does not mark the object dirty. A Save right after Delete
            // therefore returns without writing, unless a setter or SetNull runs first.
            _isDirty = false;
            // With _isUpdate false, the next Save after a change inserts a new row and takes its
            // key from last_insert_rowid.
            _isUpdate = false;
        }

        // Save the object both in memory and database
        public void Save()
        {
            // Same as Save(false), so a read-only object throws ReadOnlyException.
            Save(false);
        }

        // skip read-only check if forceSave set to true
        public void Save(bool forceSave)
        {
            // A clean object makes no database call at all, so two saves in a row issue one
            // statement.
            if (_isDirty == false)
            {
                return;
            }

            // Objects loaded with only some columns, or filled from a DataRow that lacks columns,
            // are read-only. Saving them would write NULL over the columns that were never
            // loaded, unless forceSave is given.
            if ((_isReadOnly == true) && (forceSave == false))
            {
                // Thrown before any connection or command is created, so nothing is written.
                throw new DAO.ReadOnlyException(
                    "technology_item is in a read-only state because only partial fields have been loaded!");

            }
            // Objects that are new, or were deleted, take the insert branch. Objects that were
            // loaded or already saved take the update branch.
            if(!_isUpdate){
                var myConn = DAO.SingletonConnection.getConnection(_connectionString);

                //Create our command
                using (SqliteCommand myComm = new SqliteCommand()) {
                    // This try covers building and running the command. Only the disk-full case in
                    // the catch below keeps the exception from reaching the caller.
                    try{
                    myComm.Connection = myConn;
                    myComm.CommandType = CommandType.Text;
                    // One command holds two statements: the INSERT and a SELECT of the new rowid.
                    // ExecuteScalar returns the first column of the first row of that SELECT. The
                    // id column is not in the insert list, so the table assigns the key.
                    myComm.CommandText =
                        "INSERT INTO [technology_item] (" +
                        "[channel_type]," +
                        "[image_path]," +
                        "[level]," +
                        "[life_time]," +
                        "[model]," +
                        "[model_level]," +
                        "[num_house]," +
                        "[price]," +
                        "[reward_audio]," +
                        "[reward_edition]," +
                        "[reward_effects]," +
                        "[reward_interpret]," +
                        "[reward_rendering]," +
                        "[reward_script]," +
                        "[special_feature_1]," +
                        "[special_feature_2]" +
                        ") VALUES (" +
                        "@val1," +
                        "@val2," +
                        "@val3," +
                        "@val4," +
                        "@val5," +
                        "@val6," +
                        "@val7," +
                        "@val8," +
                        "@val9," +
                        "@val10," +
                        "@val11," +
                        "@val12," +
                        "@val13," +
                        "@val14," +
                        "@val15," +
                        "@val16); " +
                        "SELECT last_insert_rowid();";

            // Parameters are numbered in the alphabetical column order of the INSERT, not the
            // order the fields are declared. @val1 must stay channel_type, and so on. A field
            // marked null is written as SQL NULL.
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Channel_type)
                                      ? new SqliteParameter("@val1", DbType.Int64) {Value = _channel_type}
                                      : new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value});
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Image_path)
                                      ? new SqliteParameter("@val2", DbType.String) {Value = _image_path}
                                      : new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value});
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Level)
                                      ? new SqliteParameter("@val3", DbType.Int64) {Value = _level}
                                      : new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value});
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Life_time)
                                      ? new SqliteParameter("@val4", DbType.Int64) {Value = _life_time}
                                      : new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Model)
                                      ? new SqliteParameter("@val5", DbType.Int64) {Value = _model}
                                      : new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Model_level)
                                      ? new SqliteParameter("@val6", DbType.Int64) {Value = _model_level}
                                      : new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Num_house)
                                      ? new SqliteParameter("@val7", DbType.Int64) {Value = _num_house}
                                      : new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value });
            // Price is the only float parameter and is sent as DbType.Single. Every other numeric
            // column is sent as Int64.
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Price)
                                      ? new SqliteParameter("@val8", DbType.Single) {Value = _price}
                                      : new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_audio)
                                      ? new SqliteParameter("@val9", DbType.Int64) {Value = _reward_audio}
                                      : new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_edition)
                                      ? new SqliteParameter("@val10", DbType.Int64) {Value = _reward_edition}
                                      : new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_effects)
                                      ? new SqliteParameter("@val11", DbType.Int64) {Value = _reward_effects}
                                      : new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_interpret)
                                      ? new SqliteParameter("@val12", DbType.Int64) {Value = _reward_interpret}
                                      : new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_rendering)
                                      ? new SqliteParameter("@val13", DbType.Int64) {Value = _reward_rendering}
                                      : new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_script)
                                      ? new SqliteParameter("@val14", DbType.Int64) {Value = _reward_script}
                                      : new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Special_feature_1)
                                      ? new SqliteParameter("@val15", DbType.Int64) {Value = _special_feature_1}
                                      : new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Special_feature_2)
                                      ? new SqliteParameter("@val16", DbType.Int64) {Value = _special_feature_2}
                                      : new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value });

                        // Yields the value of the trailing SELECT last_insert_rowid().
                        Object result = myComm.ExecuteScalar();
                        // Unboxed directly into _id, bypassing the Id setter so _isDirty is not
                        // set again. SQLite returns the rowid as a 64-bit integer.
                        _id = (long) result;
                        // Keeps the WHERE key of later updates in step with the new row.
                        _oldPrimaryKeyValue = _id;

                        // From now on Save updates this row.
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Technology_item.ConcurrencyOptions.Ignore) {
                            // The fingerprint comes from a fresh load of the stored row, not from
                            // this object. It reflects what the database holds after the insert,
                            // including any values the table itself supplied.
                            _concurrencyArray = GetSerializedObject(new DAO.Technology_item(_id));
                        }
                    }
                    catch(Exception e)
                    {
                        // A disk-full error is detected by its message text and passed to the
                        // handler instead of being rethrown. In that case no exception reaches the
                        // caller, and _isDirty stays true because the success lines were never
                        // reached. Mono.Data.Sqlite raises the error as its SqliteException.
                        if (e.Message.Contains("is full")) {
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        }
                        else {
                            // Any other failure is wrapped with the SQL text. The state flags stay
                            // as they were, so another Save tries the insert again.
                            throw new Exception("SQL: " + myComm.CommandText, e);
                        }
                    }
                }
            } else{
                //Create our connection
                var myConn = DAO.SingletonConnection.getConnection(_connectionString);

                //Create our command
                using (SqliteCommand myComm = new SqliteCommand())
                {
                    myComm.Connection = myConn;
                    myComm.CommandType = CommandType.Text;
                    // All 16 data columns are written on every update, changed or not. The key is
                    // not in the SET list: the row is found by id=@val17, and its id does not
                    // change.
                    myComm.CommandText = "UPDATE [technology_item] SET " +
                                         "[channel_type]=@val1," +
                                         "[image_path]=@val2," +
                                         "[level]=@val3," +
                                         "[life_time]=@val4," +
                                         "[model]=@val5," +
                                         "[model_level]=@val6," +
                                         "[num_house]=@val7," +
                                         "[price]=@val8," +
                                         "[reward_audio]=@val9," +
                                         "[reward_edition]=@val10," +
                                         "[reward_effects]=@val11," +
                                         "[reward_interpret]=@val12," +
                                         "[reward_rendering]=@val13," +
                                         "[reward_script]=@val14," +
                                         "[special_feature_1]=@val15," +
                                         "[special_feature_2]=@val16" +
                                         " WHERE id=@val17";

            // The numbering matches the SET list above and is the same as in the insert branch.
            // Null fields are again written as SQL NULL.
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Channel_type)
                                      ? new SqliteParameter("@val1", DbType.Int64) {Value = _channel_type}
                                      : new SqliteParameter("@val1", DbType.Int64) {Value = DBNull.Value});
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Image_path)
                                      ? new SqliteParameter("@val2", DbType.String) {Value = _image_path}
                                      : new SqliteParameter("@val2", DbType.String) {Value = DBNull.Value});
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Level)
                                      ? new SqliteParameter("@val3", DbType.Int64) {Value = _level}
                                      : new SqliteParameter("@val3", DbType.Int64) {Value = DBNull.Value});
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Life_time)
                                      ? new SqliteParameter("@val4", DbType.Int64) {Value = _life_time}
                                      : new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Model)
                                      ? new SqliteParameter("@val5", DbType.Int64) {Value = _model}
                                      : new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Model_level)
                                      ? new SqliteParameter("@val6", DbType.Int64) {Value = _model_level}
                                      : new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Num_house)
                                      ? new SqliteParameter("@val7", DbType.Int64) {Value = _num_house}
                                      : new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Price)
                                      ? new SqliteParameter("@val8", DbType.Single) {Value = _price}
                                      : new SqliteParameter("@val8", DbType.Single) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_audio)
                                      ? new SqliteParameter("@val9", DbType.Int64) {Value = _reward_audio}
                                      : new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_edition)
                                      ? new SqliteParameter("@val10", DbType.Int64) {Value = _reward_edition}
                                      : new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_effects)
                                      ? new SqliteParameter("@val11", DbType.Int64) {Value = _reward_effects}
                                      : new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_interpret)
                                      ? new SqliteParameter("@val12", DbType.Int64) {Value = _reward_interpret}
                                      : new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_rendering)
                                      ? new SqliteParameter("@val13", DbType.Int64) {Value = _reward_rendering}
                                      : new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Reward_script)
                                      ? new SqliteParameter("@val14", DbType.Int64) {Value = _reward_script}
                                      : new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Special_feature_1)
                                      ? new SqliteParameter("@val15", DbType.Int64) {Value = _special_feature_1}
                                      : new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value });
            myComm.Parameters.Add(!IsNull(DAO.Technology_item.Fields.Special_feature_2)
                                      ? new SqliteParameter("@val16", DbType.Int64) {Value = _special_feature_2}
                                      : new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value });
            // The WHERE value is _oldPrimaryKeyValue, the key as it was loaded or last saved.
            // AddWithValue infers the parameter type from the long.
            myComm.Parameters.AddWithValue("@val17", _oldPrimaryKeyValue);

                    // Runs before the update and outside the try below. OutOfSyncException
                    // therefore reaches the caller unwrapped, and nothing is written. IsDataEqual
                    // re-reads the row, which costs one extra SELECT per update.
                    if (_concurrency != DAO.Technology_item.ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! " +
                                                     "Changes not written to database!");
                    }

                    // Only the execution and the bookkeeping after success are inside this try, so
                    // the flags change only when the update ran.
                    try {
                        //Execute our query
                        myComm.ExecuteNonQuery();

                        // After a successful update, the stored key and the current key agree
                        // again.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Technology_item.ConcurrencyOptions.Ignore) {
                            // The new fingerprint comes from re-reading the row, the same way as
                            // after an insert. The next update is then checked against this state.
                            _concurrencyArray = GetSerializedObject(new DAO.Technology_item(_id));
                        }
                    }
                    catch (Exception e) {
                        if (e.Message.Contains("is full")) {
                            // Same handling as in the insert branch: the handler receives the
                            // exception and the object stays dirty.
                            SqliteDatabase.HandleDiskFullException((SqliteException) e);
                        }
                        else {
                            throw new Exception("SQL: " + myComm.CommandText, e);
                        }
                    }
                }
            }
        }

        // Returns all the data from the table as a DataTable
        internal static System.Data.DataTable GetAll()
        {
            // Returns every row and column of the table. Its rows can be passed to the DataRow
            // constructors, which find all columns present and stay writable.
            return GetBySqlStatement("SELECT * FROM [technology_item]");
        }

        // Executes and returns the results from the sql statement as a DataTable
        // Uses {?} for SQL parameters as with string.Format()
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // Build the sql statement to be used as a prepared statement
            int paramIndex = 0;
            // valIndex counts only string arguments, while paramIndex counts all of them, so the
            // two can differ. Example: the arguments (3, "x") turn {0} into 3 and {1} into @val1.
            int valIndex = 1;
            Dictionary<string, string> paramVals = new Dictionary<string, string>();
            foreach(object sqlArg in sqlParams){
                // Strings become real parameters. Example: "WHERE [image_path]='{0}'" with "a.png"
                // becomes "WHERE [image_path]=@val1", with @val1 bound to "a.png". The quotes are
                // removed along with the placeholder because the parameter carries the value by
                // itself.
                if(sqlArg is string)
                {
                    // replace single quote marks
                    sql = sql.Replace("'{" + paramIndex + "}'", "@val" + valIndex);
                    // just in case the parameter didn't have single quotes
                    sql = sql.Replace("{" + paramIndex + "}", "@val" + valIndex);
                    // Add never meets a duplicate name here, because valIndex only grows.
                    paramVals.Add("@val" + valIndex, (string)sqlArg);
                    valIndex++;
                }
                else{
                    // Replace parameter
                    sql = sql.Replace("{" + paramIndex + "}", sqlArg is IFormattable ? ((IFormattable)sqlArg).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : sqlArg.ToString());
                }
                // Advanced for every argument, string or not, so {n} always refers to the n-th
                // argument. Non-string arguments were formatted into the text just above, using
                // the invariant culture for IFormattable values, so 1.5f appears as 1.5 whatever
                // the current culture.
                paramIndex++;
            }

            //Create our connection
            var myConn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            //Create our command
            using (var myComm = new SqliteCommand())
            {
                myComm.Connection = myConn;
                myComm.CommandType = CommandType.Text;
                myComm.CommandText = sql;
                foreach(var pair in paramVals){
                    // Every collected value is a string, so AddWithValue binds each parameter as
                    // text.
                    IDbDataParameter param = myComm.Parameters.AddWithValue(pair.Key, pair.Value);
                }

                try
                {
                    // The adapter runs the command through SelectCommand and fills a DataSet. Only
                    // the first result table is returned.
                    using (var myAdapter = new SqliteDataAdapter())
                    {
                        //Execute our query
                        using (var myData = new DataSet())
                        {
                            myAdapter.SelectCommand = myComm;

                            myAdapter.Fill(myData);

                            // A statement that produces no result set adds no table. The method
                            // then falls through and returns null.
                            if (myData.Tables.Count > 0)
                            {
                                return myData.Tables[0];
                            }
                        } // using
                    } // using
                }
                catch (Exception e)
                {
                    // Wraps the error with the final SQL text, in which string arguments appear as
                    // their @valN names rather than their values.
                    throw new Exception("SQL: " + myComm.CommandText, e);
                }
            }
            // Reached only when no table was produced, so callers of GetBySqlStatement and GetAll
            // must handle null.
            return null;
        }
        #endregion

        #region Concurrency
        /// <summary>
        /// Packs every field, in a fixed order, into one byte array that serves as a fingerprint of
        /// the row. A long takes 8 bytes and a float takes 4. Image_path becomes the UTF-8 bytes of
        /// "s:" plus the text, or just "s:" when it is null. Null flags are not part of the
        /// fingerprint, so a field that is null and a field that holds 0 give the same bytes.
        /// </summary>
        private byte[] GetSerializedObject(Technology_item cls)
        {
            // Each value is boxed into object, so the type tests in ObjectToByteArray pick the
            // encoding: the long properties take the long branch and Price takes the float branch.
            byte[] idArray = ObjectToByteArray(cls.Id);
            byte[] priceArray = ObjectToByteArray(cls.Price);
            byte[] levelArray = ObjectToByteArray(cls.Level);
            byte[] reward_scriptArray = ObjectToByteArray(cls.Reward_script);
            byte[] reward_interpretArray = ObjectToByteArray(cls.Reward_interpret);
            byte[] reward_audioArray = ObjectToByteArray(cls.Reward_audio);
            byte[] reward_editionArray = ObjectToByteArray(cls.Reward_edition);
            byte[] reward_effectsArray = ObjectToByteArray(cls.Reward_effects);
            byte[] reward_renderingArray = ObjectToByteArray(cls.Reward_rendering);
            byte[] modelArray = ObjectToByteArray(cls.Model);
            byte[] num_houseArray = ObjectToByteArray(cls.Num_house);
            byte[] model_levelArray = ObjectToByteArray(cls.Model_level);
            byte[] image_pathArray = ObjectToByteArray(cls.Image_path ?? string.Empty);
            byte[] life_timeArray = ObjectToByteArray(cls.Life_time);
            byte[] special_feature_1Array = ObjectToByteArray(cls.Special_feature_1);
            byte[] special_feature_2Array = ObjectToByteArray(cls.Special_feature_2);
            byte[] channel_typeArray = ObjectToByteArray(cls.Channel_type);

            // Length example: the 15 long columns give 120 bytes and Price gives 4. An Image_path
            // of "a.png" becomes "s:a.png", which is 7 bytes, for 131 bytes in total. A null path
            // gives 2 bytes and 126 in total.
            byte[] rv =
                new byte[idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                         reward_interpretArray.Length + reward_audioArray.Length + reward_editionArray.Length +
                         reward_effectsArray.Length + reward_renderingArray.Length + modelArray.Length +
                         num_houseArray.Length + model_levelArray.Length + image_pathArray.Length +
                         life_timeArray.Length + special_feature_1Array.Length + special_feature_2Array.Length +
                         channel_typeArray.Length];
            // Each copy's offset is the sum of the lengths of the parts before it, in the same
            // order as above. In the 131-byte example, id starts at 0, price at 8, level at 12,
            // image_path at 92, life_time at 99 and channel_type at 123.
            System.Buffer.BlockCopy(idArray, 0, rv, 0, idArray.Length);
            System.Buffer.BlockCopy(priceArray, 0, rv, idArray.Length, priceArray.Length);
            System.Buffer.BlockCopy(levelArray, 0, rv, idArray.Length + priceArray.Length, levelArray.Length);
            System.Buffer.BlockCopy(reward_scriptArray, 0, rv, idArray.Length + priceArray.Length + levelArray.Length,
                                    reward_scriptArray.Length);
            System.Buffer.BlockCopy(reward_interpretArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length,
                                    reward_interpretArray.Length);
            System.Buffer.BlockCopy(reward_audioArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length, reward_audioArray.Length);
            System.Buffer.BlockCopy(reward_editionArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length, reward_editionArray.Length);
            System.Buffer.BlockCopy(reward_effectsArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length, reward_effectsArray.Length);
            System.Buffer.BlockCopy(reward_renderingArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length,
                                    reward_renderingArray.Length);
            System.Buffer.BlockCopy(modelArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length, modelArray.Length);
            System.Buffer.BlockCopy(num_houseArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length, num_houseArray.Length);
            System.Buffer.BlockCopy(model_levelArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length + num_houseArray.Length,
                                    model_levelArray.Length);
            // Image_path is the only variable-length part, so every offset from here on depends on
            // its length. The offsets before it are fixed.
            System.Buffer.BlockCopy(image_pathArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length + num_houseArray.Length +
                                    model_levelArray.Length, image_pathArray.Length);
            System.Buffer.BlockCopy(life_timeArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length + num_houseArray.Length +
                                    model_levelArray.Length + image_pathArray.Length, life_timeArray.Length);
            System.Buffer.BlockCopy(special_feature_1Array, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length + num_houseArray.Length +
                                    model_levelArray.Length + image_pathArray.Length + life_timeArray.Length,
                                    special_feature_1Array.Length);
            System.Buffer.BlockCopy(special_feature_2Array, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length + num_houseArray.Length +
                                    model_levelArray.Length + image_pathArray.Length + life_timeArray.Length +
                                    special_feature_1Array.Length, special_feature_2Array.Length);
            // The last copy ends exactly at rv.Length, because the offsets add up to the same sum
            // that sized rv.
            System.Buffer.BlockCopy(channel_typeArray, 0, rv,
                                    idArray.Length + priceArray.Length + levelArray.Length + reward_scriptArray.Length +
                                    reward_interpretArray.Length + reward_audioArray.Length +
                                    reward_editionArray.Length + reward_effectsArray.Length +
                                    reward_renderingArray.Length + modelArray.Length + num_houseArray.Length +
                                    model_levelArray.Length + image_pathArray.Length + life_timeArray.Length +
                                    special_feature_1Array.Length + special_feature_2Array.Length,
                                    channel_typeArray.Length);
            return rv;
        }

        /// <summary>
        /// Returns true only if the fingerprint taken at the last load or save matches, byte for
        /// byte, one built from the row as it is stored now. Save calls it only when concurrency is
        /// not Ignore. Every path that then sets _isUpdate also fills _concurrencyArray.
        /// </summary>
        protected bool IsDataEqual()
        {
            // A fresh load by the current Id. In-memory edits to this object play no part in the
            // comparison. Only changes that reached the stored row since the snapshot make it
            // differ.
            var item = new DAO.Technology_item(Id);
            var itemBytes = _concurrencyArray;
            var thisBytes = GetSerializedObject(item);

            // Lengths can differ only through Image_path, the one variable-length part, and a
            // different length already means the data changed.
            if (itemBytes.Length != thisBytes.Length)
            {
                return false;
            }
            // Stops at the first differing byte.
            for (int i = 0; i < itemBytes.Length; i++)
            {
                if (itemBytes[i] != thisBytes[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Chooses an encoding from the runtime type. BitConverter writes bytes in the machine's
        /// byte order, and both fingerprints are built with the same method.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null) return new byte[0];
            if (obj is long) return BitConverter.GetBytes((long)obj);
            if (obj is float) return BitConverter.GetBytes((float)obj);
            // Any object that is neither long nor float goes through string concatenation. For
            // Image_path that is the text itself after the prefix.
            return Encoding.UTF8.GetBytes("s:" + obj);
        }
        #endregion
    }
}
