/*
 * Maps rows of the SQLite table cloth_item onto objects, one row per instance, through a subclass
 * because the class is abstract. A constructor starts an unsaved object, loads a row by id (all
 * columns or a chosen subset), or copies a DataRow. Each constructor builds the null-flag and
 * column-name dictionaries before any load, because Get and Fill read both. Setters store a value,
 * mark the object dirty and clear its null flag; Save then inserts or updates all 25 non-key
 * columns and Delete removes the row by id. With a concurrency option other than Ignore, a byte
 * snapshot of the loaded values is compared with a fresh copy before each update.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.IO;

namespace DAOData
{
    /// <summary>
    /// Every constructor is protected and the class is abstract, so instances come only through a
    /// subclass. Being serializable, a formatter-serialized instance carries all of these fields,
    /// including the connection string, both dictionaries and the concurrency snapshot.
    /// </summary>
    [Serializable]
    public abstract class Cloth_item
    {
        /// <summary>
        /// Row key read from the id column. It is zero on a fresh object until Save stores the
        /// rowid returned by the insert. Delete and IsDataEqual use this value, while the UPDATE's
        /// WHERE clause uses _oldPrimaryKeyValue instead.
        /// </summary>
        private long _id;
        /// <summary>
        /// Held as float. Save sends it as DbType.Single, and both loaders read it back through
        /// Convert.ToSingle rather than a direct cast.
        /// </summary>
        private float _price;
        /// <summary>
        /// The backing fields keep their values even while a field is flagged null in
        /// _nullDictionary. A numeric field flagged null still holds zero or an earlier value, and
        /// Save sends DBNull in its place whatever the field holds.
        /// </summary>
        private long _level;
        private long _reward_motivation;
        private long _reward_social;
        private long _reward_script;
        private long _reward_interpret;
        private long _reward_audio;
        private long _reward_edition;
        private long _reward_effects;
        private long _type;
        private long _model;
        private long _variation;
        private long _color;
        private long _num_house;
        private long _sex;
        /// <summary>
        /// Like the other four string fields, this one may hold null. Its setter treats null as a
        /// request to store NULL.
        /// </summary>
        private string _title;
        private long _is_in_character_creation;
        private string _store_icon_path;
        private long _dresscode;
        private long _dresscode_color;
        private long _buy_location;
        private string _path_prefab;
        private string _path_texture;
        private string _color_hex;
        private long _season;
        /// <summary>
        /// Set by every property setter and by SetNull. It is cleared after a load, an insert, an
        /// update and a delete. While it is false, Save returns at once without touching the
        /// database.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Copied from ConnectionString in every constructor. Get, Delete and Save pass it to
        /// DAO.SingletonConnection.getConnection; the static GetBySqlStatement has no instance and
        /// fetches the string itself.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Chooses between UPDATE and INSERT in Save. The id and DataRow constructors set it to
        /// true and the new-object constructors to false. A successful insert turns it true, and
        /// Delete turns it false again.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True when only some columns were loaded. Save(false) then throws instead of writing
        /// NULL into the columns that were not loaded.
        /// </summary>
        private bool _isReadOnly;
        
        /// <summary>
        /// Field initializers run before any constructor body, so this is already set when each
        /// constructor copies it into _connectionString. Universal.GetConnectionString() is
        /// therefore called once per instance.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Holds the bytes GetSerializedObject produced at the last load or save. It is only
        /// written when _concurrency is not Ignore, and IsDataEqual compares against it before an
        /// update.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed for the life of the instance. Constructors without a concurrency parameter use
        /// Ignore, which skips both taking snapshots and the out-of-sync check in Save.
        /// </summary>
        private readonly DAO.Cloth_item.ConcurrencyOptions _concurrency;
        
        /// <summary>
        /// Starts a new unsaved object without any query. _isUpdate false sends the first Save down
        /// the INSERT path. Every field starts flagged null, so a column never assigned is inserted
        /// as NULL rather than as zero.
        /// </summary>
        protected Cloth_item()
        {
            _concurrency = DAO.Cloth_item.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // All 26 keys, Id included, start at true, and a setter or a load clears the flag of
            // each field that gets a value. IsNull, SetNull and UnsetNull index this dictionary
            // directly, so a Fields value absent from it would throw KeyNotFoundException.
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            // Maps each Fields value to its column name. Get builds its column list from it and
            // Fill looks up DataRow columns with it. Get's reader and Save's SQL spell the names
            // literally, so renaming a column means changing both places.
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            // _id is still zero at this point, so the old key stays zero until an insert records
            // the new rowid.
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads the full row with the given id, and _isUpdate true makes a later Save update that
        /// row. The two dictionaries are built first because the Get call at the end reads both of
        /// them.
        /// </summary>
        protected Cloth_item(Int64 id)
        {
            _concurrency = DAO.Cloth_item.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            // Get selects every column here. If no row has this id, the constructor ends with an
            // Exception wrapping DAO.RowNotFoundException, and no object is produced.
            Get(id);
            // Set only after the load so that the UPDATE's WHERE clause targets the id just read.
            // Get itself never touches _oldPrimaryKeyValue.
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Loads only the listed columns plus id. A null or empty list loads every column and
        /// leaves the object writable, the same as the id-only constructor.
        /// </summary>
        protected Cloth_item(Int64 id, List<DAO.Cloth_item.Fields> fields)
        {
            _concurrency = DAO.Cloth_item.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // For example, fields {Price} makes the object read-only, so Save(false) throws, while
            // null or an empty list leaves it writable. The null test comes first so that
            // fields.Count is never read on a null list.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            // Columns outside the list are absent from the reader, so Get flags them null. Their
            // backing fields keep their defaults: zero for numbers and null for strings.
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Copies a row already fetched, such as one from the DataTable GetAll returns, without
        /// another query. _isDirty is not set before Fill; Fill's setters and SetNull calls set it,
        /// and the line after Fill clears it.
        /// </summary>
        protected Cloth_item(System.Data.DataRow dr)
        {
            _concurrency = DAO.Cloth_item.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            // Starts writable, but Fill switches it to true when the row's table lacks any mapped
            // column. A DataTable from a SELECT of only a few columns is one such case.
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            Fill(dr);
            // Cleared because Fill marked the object dirty while copying. Without this, a Save
            // right after construction would rewrite the row with the values it already holds.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// New unsaved object with the chosen concurrency option. No snapshot is taken here; the
        /// first one is taken after the insert succeeds, so the out-of-sync check applies only to
        /// later updates.
        /// </summary>
        protected Cloth_item(DAO.Cloth_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Same as the id constructor, but with concurrency other than Ignore, Get stores a
        /// snapshot of the loaded values. _concurrency is assigned first so that Get's check at its
        /// end sees the chosen option.
        /// </summary>
        protected Cloth_item(Int64 id, DAO.Cloth_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            Get(id);
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Partial load with concurrency. The snapshot Get takes includes the unselected fields as
        /// they stand after construction: zero for numbers, and the empty string for null strings.
        /// </summary>
        protected Cloth_item(Int64 id, List<DAO.Cloth_item.Fields> fields, DAO.Cloth_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Fill takes the snapshot itself at its end when concurrency is not Ignore. It can do so
        /// because _concurrency is assigned here before Fill runs.
        /// </summary>
        protected Cloth_item(System.Data.DataRow dr, DAO.Cloth_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<DAO.Cloth_item.Fields, bool>()
            {
                {DAO.Cloth_item.Fields.Id, true},
                {DAO.Cloth_item.Fields.Price, true},
                {DAO.Cloth_item.Fields.Level, true},
                {DAO.Cloth_item.Fields.Reward_motivation, true},
                {DAO.Cloth_item.Fields.Reward_social, true},
                {DAO.Cloth_item.Fields.Reward_script, true},
                {DAO.Cloth_item.Fields.Reward_interpret, true},
                {DAO.Cloth_item.Fields.Reward_audio, true},
                {DAO.Cloth_item.Fields.Reward_edition, true},
                {DAO.Cloth_item.Fields.Reward_effects, true},
                {DAO.Cloth_item.Fields.Type, true},
                {DAO.Cloth_item.Fields.Model, true},
                {DAO.Cloth_item.Fields.Variation, true},
                {DAO.Cloth_item.Fields.Color, true},
                {DAO.Cloth_item.Fields.Num_house, true},
                {DAO.Cloth_item.Fields.Sex, true},
                {DAO.Cloth_item.Fields.Title, true},
                {DAO.Cloth_item.Fields.Is_in_character_creation, true},
                {DAO.Cloth_item.Fields.Store_icon_path, true},
                {DAO.Cloth_item.Fields.Dresscode, true},
                {DAO.Cloth_item.Fields.Dresscode_color, true},
                {DAO.Cloth_item.Fields.Buy_location, true},
                {DAO.Cloth_item.Fields.Path_prefab, true},
                {DAO.Cloth_item.Fields.Path_texture, true},
                {DAO.Cloth_item.Fields.Color_hex, true},
                {DAO.Cloth_item.Fields.Season, true}
            };
            _internalNameDictionary = new Dictionary<DAO.Cloth_item.Fields, string>
            {
                {DAO.Cloth_item.Fields.Id, "id"},
                {DAO.Cloth_item.Fields.Price, "price"},
                {DAO.Cloth_item.Fields.Level, "level"},
                {DAO.Cloth_item.Fields.Reward_motivation, "reward_motivation"},
                {DAO.Cloth_item.Fields.Reward_social, "reward_social"},
                {DAO.Cloth_item.Fields.Reward_script, "reward_script"},
                {DAO.Cloth_item.Fields.Reward_interpret, "reward_interpret"},
                {DAO.Cloth_item.Fields.Reward_audio, "reward_audio"},
                {DAO.Cloth_item.Fields.Reward_edition, "reward_edition"},
                {DAO.Cloth_item.Fields.Reward_effects, "reward_effects"},
                {DAO.Cloth_item.Fields.Type, "type"},
                {DAO.Cloth_item.Fields.Model, "model"},
                {DAO.Cloth_item.Fields.Variation, "variation"},
                {DAO.Cloth_item.Fields.Color, "color"},
                {DAO.Cloth_item.Fields.Num_house, "num_house"},
                {DAO.Cloth_item.Fields.Sex, "sex"},
                {DAO.Cloth_item.Fields.Title, "title"},
                {DAO.Cloth_item.Fields.Is_in_character_creation, "is_in_character_creation"},
                {DAO.Cloth_item.Fields.Store_icon_path, "store_icon_path"},
                {DAO.Cloth_item.Fields.Dresscode, "dresscode"},
                {DAO.Cloth_item.Fields.Dresscode_color, "dresscode_color"},
                {DAO.Cloth_item.Fields.Buy_location, "buy_location"},
                {DAO.Cloth_item.Fields.Path_prefab, "path_prefab"},
                {DAO.Cloth_item.Fields.Path_texture, "path_texture"},
                {DAO.Cloth_item.Fields.Color_hex, "color_hex"},
                {DAO.Cloth_item.Fields.Season, "season"}
            };
            // Fill may set _isReadOnly, and the dirty flag it leaves is cleared on the next line.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Table name without and with SQLite bracket quoting. The statements in this class write
        /// [cloth_item] literally, so changing these constants alone does not change any query.
        /// </summary>
        protected const string LayerGenTableName = "cloth_item";
        
        protected const string LayerGenTableNameDelimited = "[cloth_item]";
        
        private const string LayerGenFieldNames = "[buy_location],[color],[color_hex],[dresscode],[dresscode_color]," +
            "[is_in_character_creation],[level],[model],[num_house],[path_prefab],[path_texture],[price],[reward_audio]," +
            "[reward_edition],[reward_effects],[reward_interpret],[reward_motivation],[reward_script],[reward_social]," +
            "[season],[sex],[store_icon_path],[title],[type],[variation]";
        
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11" +
            ",@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25";
        
        /// <summary>
        /// Used by Get to read reader["id"]. The WHERE clauses write id literally.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        
        /// <summary>
        /// true means Save writes NULL for that field whatever its backing field holds. Filled with
        /// 26 entries in every constructor.
        /// </summary>
        private readonly Dictionary<DAO.Cloth_item.Fields, bool> _nullDictionary;
        
        /// <summary>
        /// Read by Get to build partial column lists and by Fill to index DataRow columns.
        /// </summary>
        private readonly Dictionary<DAO.Cloth_item.Fields, string> _internalNameDictionary;
        
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// The setter is protected and, unlike the other setters, does not clear the Id null flag;
        /// the loaders call UnsetNull for Id themselves. Save never writes the id column, so
        /// assigning Id does not change the stored key.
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

        
        /// <summary>
        /// Every numeric setter follows this pattern: store the value, mark the object dirty, clear
        /// the null flag. Assigning 0 is therefore a real value written as 0; storing NULL needs
        /// SetNull.
        /// </summary>
        public virtual float Price
        {
           get { return _price; }
           set 
           { 
              _price = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Price);
           }
        }

        
        public virtual Int64 Level
        {
           get { return _level; }
           set 
           { 
              _level = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Level);
           }
        }

        
        public virtual Int64 Reward_motivation
        {
           get { return _reward_motivation; }
           set 
           { 
              _reward_motivation = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_motivation);
           }
        }

        
        public virtual Int64 Reward_social
        {
           get { return _reward_social; }
           set 
           { 
              _reward_social = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_social);
           }
        }

        
        public virtual Int64 Reward_script
        {
           get { return _reward_script; }
           set 
           { 
              _reward_script = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_script);
           }
        }

        
        public virtual Int64 Reward_interpret
        {
           get { return _reward_interpret; }
           set 
           { 
              _reward_interpret = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_interpret);
           }
        }

        
        public virtual Int64 Reward_audio
        {
           get { return _reward_audio; }
           set 
           { 
              _reward_audio = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_audio);
           }
        }

        
        public virtual Int64 Reward_edition
        {
           get { return _reward_edition; }
           set 
           { 
              _reward_edition = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_edition);
           }
        }

        
        public virtual Int64 Reward_effects
        {
           get { return _reward_effects; }
           set 
           { 
              _reward_effects = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Reward_effects);
           }
        }

        
        public virtual Int64 Type
        {
           get { return _type; }
           set 
           { 
              _type = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Type);
           }
        }

        
        public virtual Int64 Model
        {
           get { return _model; }
           set 
           { 
              _model = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Model);
           }
        }

        
        public virtual Int64 Variation
        {
           get { return _variation; }
           set 
           { 
              _variation = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Variation);
           }
        }

        
        public virtual Int64 Color
        {
           get { return _color; }
           set 
           { 
              _color = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Color);
           }
        }

        
        public virtual Int64 Num_house
        {
           get { return _num_house; }
           set 
           { 
              _num_house = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Num_house);
           }
        }

        
        public virtual Int64 Sex
        {
           get { return _sex; }
           set 
           { 
              _sex = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Sex);
           }
        }

        
        /// <summary>
        /// String setters differ from numeric ones. Assigning null flags the field null, so Save
        /// writes NULL. Any other value, the empty string included, clears the flag and is written
        /// as given.
        /// </summary>
        public virtual string Title
        {
            get { return _title; }
            set 
            { 
                _title = value;
                _isDirty = true;
                if(value == null)
                {
                    SetNull(DAO.Cloth_item.Fields.Title);
                }
                else
                {
                    UnsetNull(DAO.Cloth_item.Fields.Title);
                }
            }
        }

        
        public virtual Int64 Is_in_character_creation
        {
           get { return _is_in_character_creation; }
           set 
           { 
              _is_in_character_creation = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Is_in_character_creation);
           }
        }

        
        public virtual string Store_icon_path
        {
            get { return _store_icon_path; }
            set 
            { 
                _store_icon_path = value;
                _isDirty = true;
                if(value == null)
                {
                    SetNull(DAO.Cloth_item.Fields.Store_icon_path);
                }
                else
                {
                    UnsetNull(DAO.Cloth_item.Fields.Store_icon_path);
                }
            }
        }

        
        public virtual Int64 Dresscode
        {
           get { return _dresscode; }
           set 
           { 
              _dresscode = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Dresscode);
           }
        }

        
        public virtual Int64 Dresscode_color
        {
           get { return _dresscode_color; }
           set 
           { 
              _dresscode_color = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Dresscode_color);
           }
        }

        
        public virtual Int64 Buy_location
        {
           get { return _buy_location; }
           set 
           { 
              _buy_location = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Buy_location);
           }
        }

        
        public virtual string Path_prefab
        {
            get { return _path_prefab; }
            set 
            { 
                _path_prefab = value;
                _isDirty = true;
                if(value == null)
                {
                    SetNull(DAO.Cloth_item.Fields.Path_prefab);
                }
                else
                {
                    UnsetNull(DAO.Cloth_item.Fields.Path_prefab);
                }
            }
        }

        
        public virtual string Path_texture
        {
            get { return _path_texture; }
            set 
            { 
                _path_texture = value;
                _isDirty = true;
                if(value == null)
                {
                    SetNull(DAO.Cloth_item.Fields.Path_texture);
                }
                else
                {
                    UnsetNull(DAO.Cloth_item.Fields.Path_texture);
                }
            }
        }

        
        public virtual string Color_hex
        {
            get { return _color_hex; }
            set 
            { 
                _color_hex = value;
                _isDirty = true;
                if(value == null)
                {
                    SetNull(DAO.Cloth_item.Fields.Color_hex);
                }
                else
                {
                    UnsetNull(DAO.Cloth_item.Fields.Color_hex);
                }
            }
        }

        
        public virtual Int64 Season
        {
           get { return _season; }
           set 
           { 
              _season = value;
              _isDirty = true;
              UnsetNull(DAO.Cloth_item.Fields.Season);
           }
        }

        
        /// <summary>
        /// Copies the values from a DataRow. A NULL column is flagged as null. A column the row
        /// does not have is also flagged as null, and it makes the object read-only, so Save will
        /// not overwrite it with NULL.
        /// </summary>
        protected void Fill(System.Data.DataRow dr)
        {
                 // Each block has three outcomes. A present column holding DBNull only sets the
                 // null flag and leaves the backing field as it was. A present value goes through
                 // the property setter. A missing column sets the read-only flag.
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Id], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Id]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Id);
                     }
                     else
                     {
                        // (Int64) is an unboxing cast, so the DataTable column must hold boxed
                        // Int64 values; a boxed Int32 or Decimal would throw InvalidCastException.
                        // Price is the only field converted rather than cast.
                        Id = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Id]];
                        UnsetNull(DAO.Cloth_item.Fields.Id);
                     }
                  }
                 else
                 {
                     // No later block clears this flag. One missing column anywhere keeps the
                     // whole object read-only for Save(false).
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Id);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Price], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Price]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Price);
                     }
                     else
                     {
                        // Convert.ToSingle accepts any IConvertible, so a double column narrows to
                        // float precision. For example, 19.99 is stored as the float nearest to
                        // 19.99.
                        Price = Convert.ToSingle(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Price]]);
                        UnsetNull(DAO.Cloth_item.Fields.Price);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Price);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Level], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Level]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Level);
                     }
                     else
                     {
                        Level = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Level]];
                        UnsetNull(DAO.Cloth_item.Fields.Level);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Level);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_motivation], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_motivation]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_motivation);
                     }
                     else
                     {
                        Reward_motivation = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_motivation]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_motivation);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_motivation);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_social], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_social]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_social);
                     }
                     else
                     {
                        Reward_social = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_social]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_social);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_social);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_script], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_script]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_script);
                     }
                     else
                     {
                        Reward_script = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_script]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_script);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_script);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_interpret], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_interpret]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_interpret);
                     }
                     else
                     {
                        Reward_interpret = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_interpret]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_interpret);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_interpret);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_audio], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_audio]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_audio);
                     }
                     else
                     {
                        Reward_audio = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_audio]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_audio);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_audio);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_edition], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_edition]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_edition);
                     }
                     else
                     {
                        Reward_edition = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_edition]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_edition);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_edition);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Reward_effects], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_effects]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_effects);
                     }
                     else
                     {
                        Reward_effects = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Reward_effects]];
                        UnsetNull(DAO.Cloth_item.Fields.Reward_effects);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Reward_effects);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Type], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Type]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Type);
                     }
                     else
                     {
                        Type = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Type]];
                        UnsetNull(DAO.Cloth_item.Fields.Type);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Type);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Model], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Model]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Model);
                     }
                     else
                     {
                        Model = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Model]];
                        UnsetNull(DAO.Cloth_item.Fields.Model);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Model);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Variation], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Variation]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Variation);
                     }
                     else
                     {
                        Variation = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Variation]];
                        UnsetNull(DAO.Cloth_item.Fields.Variation);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Variation);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Color], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Color]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Color);
                     }
                     else
                     {
                        Color = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Color]];
                        UnsetNull(DAO.Cloth_item.Fields.Color);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Color);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Num_house], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Num_house]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Num_house);
                     }
                     else
                     {
                        Num_house = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Num_house]];
                        UnsetNull(DAO.Cloth_item.Fields.Num_house);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Num_house);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Sex], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Sex]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Sex);
                     }
                     else
                     {
                        Sex = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Sex]];
                        UnsetNull(DAO.Cloth_item.Fields.Sex);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Sex);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Title], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Title]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Title);
                     }
                     else
                     {
                        // The DBNull case was handled above, so this cast only sees non-null
                        // values and needs a string column.
                        Title = (string)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Title]];
                        UnsetNull(DAO.Cloth_item.Fields.Title);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Title);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Is_in_character_creation], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Is_in_character_creation]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Is_in_character_creation);
                     }
                     else
                     {
                        Is_in_character_creation = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Is_in_character_creation]];
                        UnsetNull(DAO.Cloth_item.Fields.Is_in_character_creation);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Is_in_character_creation);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Store_icon_path], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Store_icon_path]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Store_icon_path);
                     }
                     else
                     {
                        Store_icon_path = (string)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Store_icon_path]];
                        UnsetNull(DAO.Cloth_item.Fields.Store_icon_path);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Store_icon_path);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Dresscode], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Dresscode]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Dresscode);
                     }
                     else
                     {
                        Dresscode = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Dresscode]];
                        UnsetNull(DAO.Cloth_item.Fields.Dresscode);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Dresscode);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Dresscode_color], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Dresscode_color]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Dresscode_color);
                     }
                     else
                     {
                        Dresscode_color = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Dresscode_color]];
                        UnsetNull(DAO.Cloth_item.Fields.Dresscode_color);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Dresscode_color);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Buy_location], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Buy_location]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Buy_location);
                     }
                     else
                     {
                        Buy_location = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Buy_location]];
                        UnsetNull(DAO.Cloth_item.Fields.Buy_location);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Buy_location);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Path_prefab], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Path_prefab]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Path_prefab);
                     }
                     else
                     {
                        Path_prefab = (string)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Path_prefab]];
                        UnsetNull(DAO.Cloth_item.Fields.Path_prefab);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Path_prefab);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Path_texture], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Path_texture]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Path_texture);
                     }
                     else
                     {
                        Path_texture = (string)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Path_texture]];
                        UnsetNull(DAO.Cloth_item.Fields.Path_texture);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Path_texture);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Color_hex], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Color_hex]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Color_hex);
                     }
                     else
                     {
                        Color_hex = (string)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Color_hex]];
                        UnsetNull(DAO.Cloth_item.Fields.Color_hex);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Color_hex);
                 }
                 if(HasField(_internalNameDictionary[DAO.Cloth_item.Fields.Season], dr))
                  {
                     if(dr[_internalNameDictionary[DAO.Cloth_item.Fields.Season]] == System.DBNull.Value)
                     {
                        SetNull(DAO.Cloth_item.Fields.Season);
                     }
                     else
                     {
                        Season = (Int64)dr[_internalNameDictionary[DAO.Cloth_item.Fields.Season]];
                        UnsetNull(DAO.Cloth_item.Fields.Season);
                     }
                  }
                 else
                 {
                     _isReadOnly = true;
                     SetNull(DAO.Cloth_item.Fields.Season);
                 }
         // The snapshot is serialized from this object after every field is set, so it reflects
         // the row exactly as copied.
         if(_concurrency != DAO.Cloth_item.ConcurrencyOptions.Ignore)
         {
            //Make a copy of all of the current values so we can verify them later
            _concurrencyArray = GetSerializedObject(this);
         }
      }
      
      /// <summary>
      /// Scans the reader's column names in order with exact, case-sensitive comparison, so "Price"
      /// would not match "price". Get calls it once per field per row, which makes a full load 25
      /// scans over the result columns.
      /// </summary>
      protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
      {
         for(int i = 0; i < reader.FieldCount; i++)
         {
            if(reader.GetName(i) == fieldName)
            {
               return true;
            }
         }
         return false;
      }
      
      /// <summary>
      /// Lets Fill test a column before indexing the row. DataRow's string indexer throws
      /// ArgumentException for a column the table does not have.
      /// </summary>
      protected bool HasField(string fieldName, DataRow row)
      {
         return row.Table.Columns.Contains(fieldName);
      }

      
      protected void Get(Int64 id, List<DAO.Cloth_item.Fields> fields)
      {
         // The list starts with [id] so the reader always holds the key that is read first. For
         // example, fields {Price, Title} give "[id],[price],[title]," and the trailing comma is
         // trimmed below. Listing Id in fields as well puts [id] in the list twice.
         string sql = "[" + _internalNameDictionary[DAO.Cloth_item.Fields.Id] + "],";
         if(fields == null || fields.Count == 0)
         {
            // A null or empty list replaces the whole list, including the [id], prefix, with *.
            sql = "*";
         }
         else
         {
            foreach(DAO.Cloth_item.Fields field in fields)
            {
               sql += "[" + _internalNameDictionary[field] + "],";
            }
            sql = sql.TrimEnd(new Char[] { ',' });
         }
         // The id is a long concatenated as digits, giving for example SELECT * FROM [cloth_item]
         // WHERE id=42, so no quoting is involved.
         sql = "SELECT " + sql + 
            " FROM [cloth_item] WHERE id=" + id;
         
         // The connection from DAO.SingletonConnection is neither opened nor disposed here, so it
         // must arrive open for ExecuteReader to work. Only the command is disposed when the using
         // block ends.
         Mono.Data.Sqlite.SqliteConnection _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
         using(Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand())
         {
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = sql;
            command.Connection = _sqlConnection;
            
            try
            {
               using(Mono.Data.Sqlite.SqliteDataReader reader = command.ExecuteReader())
               {
                  // HasRows is false when no row has this id. The exception thrown here sits
                  // inside the try, so the catch below wraps it.
                  if(!reader.HasRows)
                  {
                     throw new DAO.RowNotFoundException(
                        "cloth_item: Could not find row with id of " + id);
                  }
               
                  // Each row read overwrites the fields, so if more than one row matched, the last
                  // one read would be kept.
                  while(reader.Read())
                  {
                     // The properties are set through their setters, which marks the object dirty.
                     // The flag is cleared again once the row has been read.
                     this.Id = (Int64)reader[LayerGenPrimaryKey]; UnsetNull(DAO.Cloth_item.Fields.Id);
                     // HasField is tested first so that GetOrdinal, which throws for a column not
                     // in the result, is only reached for selected columns. A column left out of a
                     // partial load is flagged null, the same as a database NULL.
                     if(!HasField("price", reader)|| reader.IsDBNull(reader.GetOrdinal("price")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Price);
                     }
                     else
                     {
                        // Convert.ToSingle accepts the value whether the provider returns it as a
                        // boxed double, float or integer.
                        this.Price = Convert.ToSingle(reader["price"]); UnsetNull(DAO.Cloth_item.Fields.Price);
                     }
                     if(!HasField("level", reader)|| reader.IsDBNull(reader.GetOrdinal("level")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Level);
                     }
                     else
                     {
                        // The unboxing cast requires the reader to return a boxed Int64. Any other
                        // boxed type throws InvalidCastException, which the catch below wraps.
                        this.Level = (Int64)reader["level"]; UnsetNull(DAO.Cloth_item.Fields.Level);
                     }
                     if(!HasField("reward_motivation", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_motivation")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_motivation);
                     }
                     else
                     {
                        this.Reward_motivation = (Int64)reader["reward_motivation"]; UnsetNull(DAO.Cloth_item.Fields.Reward_motivation);
                     }
                     if(!HasField("reward_social", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_social")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_social);
                     }
                     else
                     {
                        this.Reward_social = (Int64)reader["reward_social"]; UnsetNull(DAO.Cloth_item.Fields.Reward_social);
                     }
                     if(!HasField("reward_script", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_script")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_script);
                     }
                     else
                     {
                        this.Reward_script = (Int64)reader["reward_script"]; UnsetNull(DAO.Cloth_item.Fields.Reward_script);
                     }
                     if(!HasField("reward_interpret", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_interpret")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_interpret);
                     }
                     else
                     {
                        this.Reward_interpret = (Int64)reader["reward_interpret"]; UnsetNull(DAO.Cloth_item.Fields.Reward_interpret);
                     }
                     if(!HasField("reward_audio", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_audio")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_audio);
                     }
                     else
                     {
                        this.Reward_audio = (Int64)reader["reward_audio"]; UnsetNull(DAO.Cloth_item.Fields.Reward_audio);
                     }
                     if(!HasField("reward_edition", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_edition")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_edition);
                     }
                     else
                     {
                        this.Reward_edition = (Int64)reader["reward_edition"]; UnsetNull(DAO.Cloth_item.Fields.Reward_edition);
                     }
                     if(!HasField("reward_effects", reader)|| reader.IsDBNull(reader.GetOrdinal("reward_effects")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Reward_effects);
                     }
                     else
                     {
                        this.Reward_effects = (Int64)reader["reward_effects"]; UnsetNull(DAO.Cloth_item.Fields.Reward_effects);
                     }
                     if(!HasField("type", reader)|| reader.IsDBNull(reader.GetOrdinal("type")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Type);
                     }
                     else
                     {
                        this.Type = (Int64)reader["type"]; UnsetNull(DAO.Cloth_item.Fields.Type);
                     }
                     if(!HasField("model", reader)|| reader.IsDBNull(reader.GetOrdinal("model")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Model);
                     }
                     else
                     {
                        this.Model = (Int64)reader["model"]; UnsetNull(DAO.Cloth_item.Fields.Model);
                     }
                     if(!HasField("variation", reader)|| reader.IsDBNull(reader.GetOrdinal("variation")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Variation);
                     }
                     else
                     {
                        this.Variation = (Int64)reader["variation"]; UnsetNull(DAO.Cloth_item.Fields.Variation);
                     }
                     if(!HasField("color", reader)|| reader.IsDBNull(reader.GetOrdinal("color")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Color);
                     }
                     else
                     {
                        this.Color = (Int64)reader["color"]; UnsetNull(DAO.Cloth_item.Fields.Color);
                     }
                     if(!HasField("num_house", reader)|| reader.IsDBNull(reader.GetOrdinal("num_house")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Num_house);
                     }
                     else
                     {
                        this.Num_house = (Int64)reader["num_house"]; UnsetNull(DAO.Cloth_item.Fields.Num_house);
                     }
                     if(!HasField("sex", reader)|| reader.IsDBNull(reader.GetOrdinal("sex")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Sex);
                     }
                     else
                     {
                        this.Sex = (Int64)reader["sex"]; UnsetNull(DAO.Cloth_item.Fields.Sex);
                     }
                     if(!HasField("title", reader) || reader.IsDBNull(reader.GetOrdinal("title")))
                     {
                        this.SetNull(DAO.Cloth_item.Fields.Title);
                     }
                     else
                     {
                        // Strings are cast directly; the IsDBNull test above keeps DBNull from
                        // reaching the cast.
                        this.Title = (string)reader["title"];
                        UnsetNull(DAO.Cloth_item.Fields.Title);
                     }
                     if(!HasField("is_in_character_creation", reader)|| reader.IsDBNull(reader.GetOrdinal("is_in_character_creation")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Is_in_character_creation);
                     }
                     else
                     {
                        this.Is_in_character_creation = (Int64)reader["is_in_character_creation"]; UnsetNull(DAO.Cloth_item.Fields.Is_in_character_creation);
                     }
                     if(!HasField("store_icon_path", reader) || reader.IsDBNull(reader.GetOrdinal("store_icon_path")))
                     {
                        this.SetNull(DAO.Cloth_item.Fields.Store_icon_path);
                     }
                     else
                     {
                        this.Store_icon_path = (string)reader["store_icon_path"];
                        UnsetNull(DAO.Cloth_item.Fields.Store_icon_path);
                     }
                     if(!HasField("dresscode", reader)|| reader.IsDBNull(reader.GetOrdinal("dresscode")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Dresscode);
                     }
                     else
                     {
                        this.Dresscode = (Int64)reader["dresscode"]; UnsetNull(DAO.Cloth_item.Fields.Dresscode);
                     }
                     if(!HasField("dresscode_color", reader)|| reader.IsDBNull(reader.GetOrdinal("dresscode_color")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Dresscode_color);
                     }
                     else
                     {
                        this.Dresscode_color = (Int64)reader["dresscode_color"]; UnsetNull(DAO.Cloth_item.Fields.Dresscode_color);
                     }
                     if(!HasField("buy_location", reader)|| reader.IsDBNull(reader.GetOrdinal("buy_location")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Buy_location);
                     }
                     else
                     {
                        this.Buy_location = (Int64)reader["buy_location"]; UnsetNull(DAO.Cloth_item.Fields.Buy_location);
                     }
                     if(!HasField("path_prefab", reader) || reader.IsDBNull(reader.GetOrdinal("path_prefab")))
                     {
                        this.SetNull(DAO.Cloth_item.Fields.Path_prefab);
                     }
                     else
                     {
                        this.Path_prefab = (string)reader["path_prefab"];
                        UnsetNull(DAO.Cloth_item.Fields.Path_prefab);
                     }
                     if(!HasField("path_texture", reader) || reader.IsDBNull(reader.GetOrdinal("path_texture")))
                     {
                        this.SetNull(DAO.Cloth_item.Fields.Path_texture);
                     }
                     else
                     {
                        this.Path_texture = (string)reader["path_texture"];
                        UnsetNull(DAO.Cloth_item.Fields.Path_texture);
                     }
                     if(!HasField("color_hex", reader) || reader.IsDBNull(reader.GetOrdinal("color_hex")))
                     {
                        this.SetNull(DAO.Cloth_item.Fields.Color_hex);
                     }
                     else
                     {
                        this.Color_hex = (string)reader["color_hex"];
                        UnsetNull(DAO.Cloth_item.Fields.Color_hex);
                     }
                     if(!HasField("season", reader)|| reader.IsDBNull(reader.GetOrdinal("season")))
                     {
                        SetNull(DAO.Cloth_item.Fields.Season);
                     }
                     else
                     {
                        this.Season = (Int64)reader["season"]; UnsetNull(DAO.Cloth_item.Fields.Season);
                     }
                  }               
                  // Values just read from the database are not changes.
                  _isDirty = false;
                  // Taken after _isDirty is cleared and serialized from this object. After a
                  // partial load, the unselected fields enter the snapshot as zero or as the empty
                  // string.
                  if(_concurrency != DAO.Cloth_item.ConcurrencyOptions.Ignore)
                  {
                     //Make a copy of all of the current values so we can verify them later
                     _concurrencyArray = GetSerializedObject(this);
                  }
               }
            }
            catch (Exception ex)
            {
               // Every failure inside the try, DAO.RowNotFoundException and invalid casts
               // included, reaches the caller as the InnerException of a plain Exception. That
               // exception's message is "SQL: " followed by the query text.
               throw new Exception("SQL: " + command.CommandText, ex);
            }
         }
      }
      
      /// <summary>
      /// A null field list makes Get select every column and leaves _isReadOnly as the constructor
      /// set it.
      /// </summary>
      private void Get(Int64 id)
      {
         Get(id, null);
      }

      /// <summary>
      /// Clears the flag without marking the object dirty. Setters mark dirty themselves, and the
      /// loaders call this right after a setter that already did.
      /// </summary>
      private void UnsetNull(DAO.Cloth_item.Fields field)
      {
         _nullDictionary[field] = false;
      }
      
      /// <summary>
      /// Marks the object dirty so the next Save writes NULL, but the backing field keeps its
      /// value. After Price = 5 and SetNull(Price), the Price getter still returns 5 while Save
      /// writes NULL.
      /// </summary>
      public void SetNull(DAO.Cloth_item.Fields field)
      {
            _isDirty = true;
         _nullDictionary[field] = true;
      }

      /// <summary>
      /// Reports only the flag. A numeric field flagged null still returns a number from its getter
      /// (zero on a fresh object), so callers should test IsNull before trusting the value.
      /// </summary>
      public bool IsNull(DAO.Cloth_item.Fields field)
      {
         return _nullDictionary[field];
      }
      
      /// <summary>
      /// Flags every field except Id as null, without touching the backing fields or the dirty
      /// flag. After Delete, the getters therefore still return the deleted row's values, while a
      /// later Save would insert NULL for every field not assigned again.
      /// </summary>
      private void ResetToDefault()
      {
         _nullDictionary[DAO.Cloth_item.Fields.Price] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Level] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_motivation] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_social] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_script] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_interpret] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_audio] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_edition] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Reward_effects] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Type] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Model] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Variation] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Color] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Num_house] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Sex] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Title] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Is_in_character_creation] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Store_icon_path] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Dresscode] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Dresscode_color] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Buy_location] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Path_prefab] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Path_texture] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Color_hex] = true;
         _nullDictionary[DAO.Cloth_item.Fields.Season] = true;
         // _id still holds the deleted key, so _oldPrimaryKeyValue takes that key too.
         _oldPrimaryKeyValue = _id;
      }

      /// <summary>
      /// Removes the row whose key is the current _id, not _oldPrimaryKeyValue. The dirty and
      /// read-only flags are not consulted, and a DELETE that matches no row completes without
      /// error.
      /// </summary>
      public void Delete()
      {
         // _id is concatenated as digits, for example DELETE FROM [cloth_item] WHERE [id]=42. On
         // an object that was never saved it is 0.
         string sql = "DELETE FROM [cloth_item] WHERE [id]=" + _id;
         
         Mono.Data.Sqlite.SqliteConnection _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
         using(Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand())
         {
            command.Connection = _sqlConnection;
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = sql;
            
            try
            {
               command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
               throw new Exception("SQL: " + command.CommandText, ex);
            }
         }
         // Reached only when the DELETE ran without error, because the catch rethrows. On failure
         // the object keeps its flags and values unchanged.
         ResetToDefault();
         _isDirty = false;
         // The next Save takes the INSERT path. Assigning a field and saving after a delete
         // creates a new row with a new id rather than restoring the old one.
         _isUpdate = false;
      }
      
      /// <summary>
      /// Equivalent to Save(false): a read-only object throws instead of writing.
      /// </summary>
      public void Save()
      {
         Save(false);
      }

      public void Save(bool forceSave)
      {
         // A clean object returns before any SQL, so two Saves in a row run at most one statement.
         // The read-only check comes after this one, so a partial load that was never changed does
         // not throw.
         if(!_isDirty)
         {
            return;
         }
         // Objects loaded with only some columns, or filled from a row that lacked some columns,
         // refuse to save. Otherwise they would overwrite the columns they never loaded with
         // NULL. forceSave skips this check and writes NULL there anyway.
         if(_isReadOnly && !forceSave)
         {
            throw new DAO.ReadOnlyException(
               "cloth_item is in a read-only state because only partial " +
               "fields have been loaded!");
         }
         
         Mono.Data.Sqlite.SqliteConnection _sqlConnection;
         Mono.Data.Sqlite.SqliteParameter param;

         // Objects with no row yet take the INSERT branch: new objects and objects just deleted.
         if(!_isUpdate)
         {
            _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
            using(Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand())
            {
               try
               {
                  command.Connection = _sqlConnection;
                  command.CommandType = System.Data.CommandType.Text;
                  // The command holds two statements: the INSERT, then SELECT last_insert_rowid().
                  // ExecuteScalar returns the single value of the second one, which becomes the
                  // new key.
                  command.CommandText = "INSERT INTO [cloth_item] " + 
                     "(" + LayerGenFieldNames + ") " + 
                     "VALUES " + 
                     "(" + LayerGenValueNames + "); " +
                     " SELECT last_insert_rowid();";
                  // A field flagged as null is stored as a database NULL. After saving and
                  // reloading, such a field reads back as null.
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Buy_location) ? param = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = _buy_location });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Color) ? param = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = _color });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Color_hex) ? param = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.String) { Value = _color_hex });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Dresscode) ? param = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = _dresscode });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Dresscode_color) ? param = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) { Value = _dresscode_color });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Is_in_character_creation) ? param = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) { Value = _is_in_character_creation });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Level) ? param = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) { Value = _level });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Model) ? param = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) { Value = _model });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Num_house) ? param = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) { Value = _num_house });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Path_prefab) ? param = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.String) { Value = _path_prefab });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Path_texture) ? param = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.String) { Value = _path_texture });
                  // Price goes out as DbType.Single. Every other numeric column is sent as Int64
                  // and each text column as String, matching the types the loaders read back.
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Price) ? param = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) { Value = _price });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_audio) ? param = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64) { Value = _reward_audio });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_edition) ? param = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Int64) { Value = _reward_edition });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_effects) ? param = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Int64) { Value = _reward_effects });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_interpret) ? param = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Int64) { Value = _reward_interpret });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_motivation) ? param = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Int64) { Value = _reward_motivation });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_script) ? param = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Int64) { Value = _reward_script });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_social) ? param = new Mono.Data.Sqlite.SqliteParameter("@val19", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val19", System.Data.DbType.Int64) { Value = _reward_social });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Season) ? param = new Mono.Data.Sqlite.SqliteParameter("@val20", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val20", System.Data.DbType.Int64) { Value = _season });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Sex) ? param = new Mono.Data.Sqlite.SqliteParameter("@val21", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val21", System.Data.DbType.Int64) { Value = _sex });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Store_icon_path) ? param = new Mono.Data.Sqlite.SqliteParameter("@val22", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val22", System.Data.DbType.String) { Value = _store_icon_path });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Title) ? param = new Mono.Data.Sqlite.SqliteParameter("@val23", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val23", System.Data.DbType.String) { Value = _title });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Type) ? param = new Mono.Data.Sqlite.SqliteParameter("@val24", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val24", System.Data.DbType.Int64) { Value = _type });
                  command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Variation) ? param = new Mono.Data.Sqlite.SqliteParameter("@val25", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val25", System.Data.DbType.Int64) { Value = _variation });
                  Object result = command.ExecuteScalar();
                  // The unboxing cast expects last_insert_rowid() as a boxed Int64.
                  _id = (Int64)result;
                  // Recording the new key lets the next Save update this same row.
                  _oldPrimaryKeyValue = _id;
                  // Switching to update mode makes further Saves of this object UPDATE the
                  // inserted row instead of inserting again.
                  _isUpdate = true;
                  _isDirty = false;
                  // The snapshot is taken from a DAO.Cloth_item constructed with the new id rather
                  // than from this object.
                  if(_concurrency != DAO.Cloth_item.ConcurrencyOptions.Ignore)
                  {
                     //Make a copy of the row as stored so we can verify it later
                     _concurrencyArray = GetSerializedObject(new DAO.Cloth_item(_id));
                  }
               }
               catch (Exception ex)
               {
                  // A failure whose message contains "is full" goes to
                  // SqliteDatabase.HandleDiskFullException and is not rethrown here. Unless that
                  // handler throws, Save returns normally; the flags after the statement were
                  // skipped, so the object stays dirty and unsaved, and a later Save tries again.
                  if(ex.Message.Contains("is full"))
                  {
                     SqliteDatabase.HandleDiskFullException(
                        (SqliteException)ex);
                  }
                  else
                  {
                     throw new Exception("SQL: " + command.CommandText, ex);
                  }
               }
            }
         }
         else
         {
            // Rewrites all 25 non-key columns in one statement, whether or not each one changed,
            // and sets flagged fields to NULL. The id column is never in the SET list.
            _sqlConnection = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand())
            {
               command.Connection = _sqlConnection;
               command.CommandType = System.Data.CommandType.Text;
               command.CommandText = "UPDATE [cloth_item] SET" + 
                  " [buy_location]=@val1," +
                  "[color]=@val2," +
                  "[color_hex]=@val3," +
                  "[dresscode]=@val4," +
                  "[dresscode_color]=@val5," +
                  "[is_in_character_creation]=@val6," +
                  "[level]=@val7," +
                  "[model]=@val8," +
                  "[num_house]=@val9," +
                  "[path_prefab]=@val10," +
                  "[path_texture]=@val11," +
                  "[price]=@val12," +
                  "[reward_audio]=@val13," +
                  "[reward_edition]=@val14," +
                  "[reward_effects]=@val15," +
                  "[reward_interpret]=@val16," +
                  "[reward_motivation]=@val17," +
                  "[reward_script]=@val18," +
                  "[reward_social]=@val19," +
                  "[season]=@val20," +
                  "[sex]=@val21," +
                  "[store_icon_path]=@val22," +
                  "[title]=@val23," +
                  "[type]=@val24," +
                  "[variation]=@val25" +
                  " WHERE id=@val26";

               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Buy_location) ? param = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) { Value =  _buy_location });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Color) ? param = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) { Value =  _color });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Color_hex) ? param = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.String) { Value =  _color_hex });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Dresscode) ? param = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) { Value =  _dresscode });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Dresscode_color) ? param = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) { Value =  _dresscode_color });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Is_in_character_creation) ? param = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) { Value =  _is_in_character_creation });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Level) ? param = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) { Value =  _level });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Model) ? param = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) { Value =  _model });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Num_house) ? param = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) { Value =  _num_house });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Path_prefab) ? param = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.String) { Value =  _path_prefab });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Path_texture) ? param = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.String) { Value =  _path_texture });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Price) ? param = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) { Value =  _price });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_audio) ? param = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Int64) { Value =  _reward_audio });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_edition) ? param = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Int64) { Value =  _reward_edition });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_effects) ? param = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Int64) { Value =  _reward_effects });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_interpret) ? param = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Int64) { Value =  _reward_interpret });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_motivation) ? param = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Int64) { Value =  _reward_motivation });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_script) ? param = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val18", System.Data.DbType.Int64) { Value =  _reward_script });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Reward_social) ? param = new Mono.Data.Sqlite.SqliteParameter("@val19", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val19", System.Data.DbType.Int64) { Value =  _reward_social });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Season) ? param = new Mono.Data.Sqlite.SqliteParameter("@val20", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val20", System.Data.DbType.Int64) { Value =  _season });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Sex) ? param = new Mono.Data.Sqlite.SqliteParameter("@val21", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val21", System.Data.DbType.Int64) { Value =  _sex });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Store_icon_path) ? param = new Mono.Data.Sqlite.SqliteParameter("@val22", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val22", System.Data.DbType.String) { Value =  _store_icon_path });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Title) ? param = new Mono.Data.Sqlite.SqliteParameter("@val23", System.Data.DbType.String) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val23", System.Data.DbType.String) { Value =  _title });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Type) ? param = new Mono.Data.Sqlite.SqliteParameter("@val24", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val24", System.Data.DbType.Int64) { Value =  _type });
               command.Parameters.Add(IsNull(DAO.Cloth_item.Fields.Variation) ? param = new Mono.Data.Sqlite.SqliteParameter("@val25", System.Data.DbType.Int64) { Value = DBNull.Value } : param = new Mono.Data.Sqlite.SqliteParameter("@val25", System.Data.DbType.Int64) { Value =  _variation });
               // @val26 is added untyped through AddWithValue, unlike the typed column parameters.
               // It carries the key recorded at load or at the last save.
               command.Parameters.AddWithValue("@val26", _oldPrimaryKeyValue);
               
               //Check for concurrency
               if(_concurrency != DAO.Cloth_item.ConcurrencyOptions.Ignore)
               {
                  // Runs before the try, so DAO.OutOfSyncException, and any exception from
                  // IsDataEqual's own load, reaches the caller unwrapped. Nothing has been written
                  // at that point.
                  Boolean isDataEqual = IsDataEqual();
                  if(!isDataEqual)
                  {
                     throw new DAO.OutOfSyncException(
                        "cloth_item: Row is out of sync with database! Changes not " +
                        "written to database!");
                  }
               }
               
               try
               {
                  // As with inserts, the flags below are updated only when the statement succeeds.
                  command.ExecuteNonQuery();
                  // Keeps the WHERE key in step with _id for the next update.
                  _oldPrimaryKeyValue = _id;
                  _isUpdate = true;
                  _isDirty = false;
                  // The fresh snapshot makes the next update compare against the values as stored
                  // now, not as first loaded.
                  if(_concurrency != DAO.Cloth_item.ConcurrencyOptions.Ignore)
                  {
                     //Make a copy of the row as stored so we can verify it later
                     _concurrencyArray = GetSerializedObject(new DAO.Cloth_item(_id));
                  }
               }
               catch (Exception ex)
               {
                  // Same handling as the insert path. A disk-full error leaves the object dirty,
                  // so a later Save sends the same UPDATE again.
                  if(ex.Message.Contains("is full"))
                  {
                     SqliteDatabase.HandleDiskFullException(
                        (SqliteException)ex);
                  }
                  else
                  {
                     throw new Exception("SQL: " + command.CommandText, ex);
                  }
               }
            }
         }
      }
      
      /// <summary>
      /// Returns every row of the table through GetBySqlStatement without parameters, so it shares
      /// that method's null result and exception wrapping.
      /// </summary>
      internal static DataTable GetAll()
      {
         return GetBySqlStatement("SELECT * FROM [cloth_item]");
      }
      
      internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
      {
         // i indexes sqlParams and matches {i}, while j numbers only the string parameters. With
         // the arguments (3L, "Hat"), {0} becomes 3 and {1} becomes @val1.
         int i = 0;
         int j = 1;
         Dictionary<string, string> strings = new Dictionary<string, string>();
         // Placeholders are replaced in parameter order. A null element is neither string nor
         // IFormattable, so it reaches param.ToString(), which throws NullReferenceException.
         foreach(object param in sqlParams)
         {
            if(param is string)
            {
               // The quoted form '{i}' is replaced first so its quotes go with it: title='{0}'
               // becomes title=@val1, not title='@val1', which SQLite would read as a literal
               // string.
               sql = sql.Replace("'{" + i + "}'", "@val" + j);
               // A bare {i} is also bound, so title={0} works as well. The braces keep {1} from
               // matching inside {10} or {11}.
               sql = sql.Replace("{" + i + "}", "@val" + j);
               // Each key is new, because j rises by one per string parameter.
               strings.Add("@val" + j, (string)param);
               j++;
            }
            else
            {
               // Non-string values go into the SQL text in their invariant-culture form, so a float
               // keeps '.' as its decimal separator whatever the current culture.
               sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
            }
            i++;
         }
         
         // Static, so it fetches the connection string itself instead of using _connectionString.
         Mono.Data.Sqlite.SqliteConnection _sqlConnection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
         using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand())
         {
            command.Connection = _sqlConnection;
            command.CommandType = CommandType.Text;
            command.CommandText = sql;
            // Binds the string values collected above; non-string values are already part of the
            // SQL text.
            foreach(KeyValuePair<string, string> p in strings)
            {
               command.Parameters.AddWithValue(p.Key, p.Value);
            }
            
            try
            {
               using(Mono.Data.Sqlite.SqliteDataAdapter adapter = new Mono.Data.Sqlite.SqliteDataAdapter())
               {
                  using(DataSet set = new DataSet())
                  {
                     adapter.SelectCommand = command;
                     // The adapter runs the command and loads its rows into the DataSet; the first
                     // table it created is returned.
                     adapter.Fill(set);
                     // When Fill created no table, the method falls through to return null, so
                     // callers must check for it.
                     if(set.Tables.Count > 0)
                     {
                        return set.Tables[0];
                     }
                  }
               }
            }
            catch (Exception ex)
            {
               throw new Exception("SQL: " + command.CommandText, ex);
            }
         }
         //no data found
         return null;
      }
      
      /// <summary>
      /// Flattens the 26 property values of cls, in declaration order from Id to Season, into one
      /// array. Each long takes 8 bytes, Price 4, and each string a length prefix plus its UTF-8
      /// bytes. With every string null the total is 20 × 8 + 4 + 5 × 1 = 169 bytes.
      /// </summary>
      private byte[] GetSerializedObject(Cloth_item cls)
      {
         // Values are read through the public virtual properties, not the backing fields, and null
         // flags are not included.
         byte[] arrId = ObjectToByteArray(cls.Id);
         byte[] arrPrice = ObjectToByteArray(cls.Price);
         byte[] arrLevel = ObjectToByteArray(cls.Level);
         byte[] arrReward_motivation = ObjectToByteArray(cls.Reward_motivation);
         byte[] arrReward_social = ObjectToByteArray(cls.Reward_social);
         byte[] arrReward_script = ObjectToByteArray(cls.Reward_script);
         byte[] arrReward_interpret = ObjectToByteArray(cls.Reward_interpret);
         byte[] arrReward_audio = ObjectToByteArray(cls.Reward_audio);
         byte[] arrReward_edition = ObjectToByteArray(cls.Reward_edition);
         byte[] arrReward_effects = ObjectToByteArray(cls.Reward_effects);
         byte[] arrType = ObjectToByteArray(cls.Type);
         byte[] arrModel = ObjectToByteArray(cls.Model);
         byte[] arrVariation = ObjectToByteArray(cls.Variation);
         byte[] arrColor = ObjectToByteArray(cls.Color);
         byte[] arrNum_house = ObjectToByteArray(cls.Num_house);
         byte[] arrSex = ObjectToByteArray(cls.Sex);
         byte[] arrTitle = ObjectToByteArray(cls.Title);
         byte[] arrIs_in_character_creation = ObjectToByteArray(cls.Is_in_character_creation);
         byte[] arrStore_icon_path = ObjectToByteArray(cls.Store_icon_path);
         byte[] arrDresscode = ObjectToByteArray(cls.Dresscode);
         byte[] arrDresscode_color = ObjectToByteArray(cls.Dresscode_color);
         byte[] arrBuy_location = ObjectToByteArray(cls.Buy_location);
         byte[] arrPath_prefab = ObjectToByteArray(cls.Path_prefab);
         byte[] arrPath_texture = ObjectToByteArray(cls.Path_texture);
         byte[] arrColor_hex = ObjectToByteArray(cls.Color_hex);
         byte[] arrSeason = ObjectToByteArray(cls.Season);
         // The total length is the sum of the parts, so equal totals can still hide different
         // values and the caller compares byte by byte.
         byte[] returnVal = new byte[arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length + arrDresscode_color.Length + arrBuy_location.Length + arrPath_prefab.Length + arrPath_texture.Length + arrColor_hex.Length + arrSeason.Length];
         System.Array.Copy(arrId, 0, returnVal, 0, arrId.Length);
         System.Array.Copy(arrPrice, 0, returnVal, arrId.Length, arrPrice.Length);
         // Each destination offset is the sum of the lengths before it: Id at 0, Price at 8, Level
         // at 12, Reward_motivation at 20, and so on in steps of 8 up to Sex.
         System.Array.Copy(arrLevel, 0, returnVal, arrId.Length + arrPrice.Length, arrLevel.Length);
         System.Array.Copy(arrReward_motivation, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length, arrReward_motivation.Length);
         System.Array.Copy(arrReward_social, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length, arrReward_social.Length);
         System.Array.Copy(arrReward_script, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length, arrReward_script.Length);
         System.Array.Copy(arrReward_interpret, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length, arrReward_interpret.Length);
         System.Array.Copy(arrReward_audio, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length, arrReward_audio.Length);
         System.Array.Copy(arrReward_edition, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length, arrReward_edition.Length);
         System.Array.Copy(arrReward_effects, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length, arrReward_effects.Length);
         System.Array.Copy(arrType, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length, arrType.Length);
         System.Array.Copy(arrModel, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length, arrModel.Length);
         System.Array.Copy(arrVariation, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length, arrVariation.Length);
         System.Array.Copy(arrColor, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length, arrColor.Length);
         System.Array.Copy(arrNum_house, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length, arrNum_house.Length);
         System.Array.Copy(arrSex, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length, arrSex.Length);
         // Title starts at 15 × 8 + 4 = 124. From here on, offsets shift with string lengths; a
         // Title of "Hat" takes 4 bytes (a length byte of 3 plus three characters), so
         // Is_in_character_creation starts at 128.
         System.Array.Copy(arrTitle, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length, arrTitle.Length);
         System.Array.Copy(arrIs_in_character_creation, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length, arrIs_in_character_creation.Length);
         System.Array.Copy(arrStore_icon_path, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length, arrStore_icon_path.Length);
         System.Array.Copy(arrDresscode, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length, arrDresscode.Length);
         System.Array.Copy(arrDresscode_color, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length, arrDresscode_color.Length);
         System.Array.Copy(arrBuy_location, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length + arrDresscode_color.Length, arrBuy_location.Length);
         System.Array.Copy(arrPath_prefab, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length + arrDresscode_color.Length + arrBuy_location.Length, arrPath_prefab.Length);
         System.Array.Copy(arrPath_texture, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length + arrDresscode_color.Length + arrBuy_location.Length + arrPath_prefab.Length, arrPath_texture.Length);
         System.Array.Copy(arrColor_hex, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length + arrDresscode_color.Length + arrBuy_location.Length + arrPath_prefab.Length + arrPath_texture.Length, arrColor_hex.Length);
         System.Array.Copy(arrSeason, 0, returnVal, arrId.Length + arrPrice.Length + arrLevel.Length + arrReward_motivation.Length + arrReward_social.Length + arrReward_script.Length + arrReward_interpret.Length + arrReward_audio.Length + arrReward_edition.Length + arrReward_effects.Length + arrType.Length + arrModel.Length + arrVariation.Length + arrColor.Length + arrNum_house.Length + arrSex.Length + arrTitle.Length + arrIs_in_character_creation.Length + arrStore_icon_path.Length + arrDresscode.Length + arrDresscode_color.Length + arrBuy_location.Length + arrPath_prefab.Length + arrPath_texture.Length + arrColor_hex.Length, arrSeason.Length);
         return returnVal;
      }
      
      /// <summary>
      /// Builds a DAO.Cloth_item from the current Id and compares its serialized values with the
      /// stored snapshot. It uses Id, not _oldPrimaryKeyValue, and needs _concurrencyArray to be
      /// set, which a load or save under a non-Ignore option provides.
      /// </summary>
      protected Boolean IsDataEqual()
      {
         // The comparison object is created on every call, so each concurrency-checked update
         // costs an extra load.
         DAO.Cloth_item cls = new DAO.Cloth_item(this.Id);
         byte[] arr1 = _concurrencyArray;
         byte[] arr2 = GetSerializedObject(cls);
         // Different lengths mean that at least one string differs in length. There is no need to
         // compare bytes in that case.
         if(arr1.Length != arr2.Length)
         {
            return false;
         }
         // Equal-length arrays are compared in order and the first differing byte returns false.
         // For example, Level 5 against Level 6 differs at byte 12, the low byte of Level in
         // BinaryWriter's little-endian form.
         for(int i = 0; i < arr1.Length; i++)
         {
            if(arr1[i] != arr2[i])
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Picks a BinaryWriter overload by runtime type: a long writes 8 little-endian bytes, a
      /// float 4, and anything else its ToString() as a length-prefixed UTF-8 string. A boxed int
      /// would not match long and would be written as text; the only caller passes long, float and
      /// string properties.
      /// </summary>
      private byte[] ObjectToByteArray(Object obj)
      {
         // A null string, as a field loaded as NULL holds, is written as the empty string, so
         // both yield the one-byte length prefix.
         if(obj == null)
         {
            obj = string.Empty;
         }
         using (var ms = new MemoryStream())
         using (var writer = new BinaryWriter(ms))
         {
            if(obj is long)
            {
               writer.Write((long)obj);
            }
            else if(obj is float)
            {
               writer.Write((float)obj);
            }
            else
            {
               writer.Write(obj.ToString());
            }
            // Flushed before ToArray so every written byte is in the stream. ToArray copies the
            // whole stream regardless of its position.
            writer.Flush();
            return ms.ToArray();
         }
      }
   }
}
