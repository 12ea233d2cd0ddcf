/*
 * Maps one row of the SQLite table mission_data to an object with typed properties, and keeps a
 * flag for each column saying whether it is NULL. Constructors either start an unsaved object or
 * load a row, all columns or a listed subset by id through Get, or from a DataRow through Fill;
 * both set properties and flags, and the constructor then clears the dirty mark. Property setters
 * and SetNull mark the object dirty. Save then inserts when no row is attached, or updates by the
 * remembered key, writing flagged columns as NULL. With a concurrency option other than Ignore, a
 * byte snapshot of the loaded values is compared with a fresh read before each update.
 */
namespace DAOData
{
    /// <summary>
    /// Marked for serialization, but the concurrency snapshot does not rely on it:
    /// GetSerializedObject builds its own bytes from the property values.
    /// </summary>
    [System.Serializable]
    public abstract class Mission_data
    {
        /// <summary>
        /// Instance field initializer, so Universal.GetConnectionString runs once per object,
        /// before any constructor body. Each constructor copies the result into _connectionString.
        /// The static GetBySqlStatement fetches the string again itself because it has no instance.
        /// </summary>
        readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Row key. It stays 0 on an unsaved object until Save inserts and stores the id the
        /// database assigned, and Delete leaves it unchanged.
        /// </summary>
        private long _id;
        /// <summary>
        /// Backing values for the columns. A column flagged NULL keeps whatever its field last held
        /// (0, or null for Objective, on a fresh object), and the getters return that value, so
        /// IsNull is the only way to tell a NULL column from a stored value.
        /// </summary>
        private long _house_req;
        private long _type;
        /// <summary>
        /// The only reference-typed column. It may hold null, and the setter turns a null into a
        /// NULL flag instead of clearing the flag.
        /// </summary>
        private string _objective;
        private long _incremental;
        private long _milestone;
        private long _rewardcash;
        private long _rewardxp;
        private long _rewarditem;
        private long _extracash;
        private long _extraxp;
        private long _extraitem;
        private long _rewardxp_perc;
        /// <summary>
        /// Set by every column setter, by the Id setter and by SetNull, so Get and Fill raise it as
        /// they assign. The loading constructors clear it afterwards, and Save returns without
        /// doing anything while it is false.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Per-object copy that Get, Delete and Save hand to DAO.SingletonConnection to obtain the
        /// connection they run on.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Chooses Save's branch: false inserts, true updates. It is true for every loading
        /// constructor, becomes true after a successful insert and goes back to false after Delete.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when a constructor gets a non-empty field list, or when Fill meets a DataRow whose
        /// table lacks any column. Nothing in this class clears it, so from then on only Save(true)
        /// can write the object.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Bytes from GetSerializedObject holding the values as last loaded or saved. It is only
        /// filled when _concurrency is not Ignore, and IsDataEqual compares it against a fresh read
        /// before an update.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Fixed per object by its constructor; it is Ignore unless one of the overloads that take
        /// an option was used.
        /// </summary>
        private readonly DAO.Mission_data.ConcurrencyOptions _concurrency;

        /// <summary>
        /// Table name, bare and bracketed. The SQL strings in this class spell out [mission_data]
        /// directly.
        /// </summary>
        protected const string LayerGenTableName = "mission_data";
        protected const string LayerGenTableNameDelimited = "[mission_data]";
        private const string LayerGenFieldNames = "[extracash],[extraitem],[extraxp],[house_req],[incremental],[milestone],[objective],[rewardcash],[rewarditem],[rewardxp],[rewardxp_perc],[type]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
        /// <summary>
        /// Key column name. Get reads the key back from the reader under this name.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// One flag per Fields member, where true means NULL. Every constructor seeds all thirteen
        /// as true, so a column that is never set or loaded is written as NULL, and IsNull throws
        /// KeyNotFoundException for a member not seeded here.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields member to its column name. Get builds its column list from it and Fill
        /// finds DataRow cells through it, so it must be filled before either one runs.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key used by the UPDATE's WHERE. It is taken from _id after each load, insert or
        /// successful update, so an Id changed through the protected setter in between does not
        /// change which row is targeted.
        /// </summary>
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// New unsaved object. _isUpdate is false, so the first Save inserts. Every field, Id
        /// included, starts flagged NULL, and _oldPrimaryKeyValue picks up the default 0 of _id.
        /// </summary>
        protected Mission_data()
        {
            _concurrency = DAO.Mission_data.ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            // Seed all thirteen flags as NULL. A setter or a loader clears a flag only for the
            // column it actually writes.
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            // Field-to-column map, built the same way in every constructor.
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row with this key through Get(id), which selects every column. Both
        /// dictionaries are built first because Get indexes them. A missing row makes Get throw, so
        /// the constructor fails instead of producing an empty object.
        /// </summary>
        protected Mission_data(long id)
        {
            _concurrency = DAO.Mission_data.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            // Get assigns through the property setters, and each of them marks the object dirty.
            Get(id);
            // Cleared after loading, so Save skips an object that was loaded and left unchanged.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list makes the object read-only,
        /// because Save writes all twelve columns and the unloaded ones are still flagged NULL. A
        /// null or empty list loads every column, and the object stays writable.
        /// </summary>
        protected Mission_data(long id, System.Collections.Generic.List<DAO.Mission_data.Fields> fields)
        {
            _concurrency = DAO.Mission_data.ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Example: a list holding only Type gives true, while null or an empty list gives
            // false.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            // Columns left out of the list keep the NULL flags seeded above.
            Get(id, fields);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow already in memory and runs no query of its own.
        /// _isDirty is not preset here, since Fill raises it through the setters and it is cleared
        /// right after.
        /// </summary>
        protected Mission_data(System.Data.DataRow dr)
        {
            _concurrency = DAO.Mission_data.ConcurrencyOptions.Ignore;
            // The update path is chosen whatever the row's source; Save will update by the id the
            // row carried.
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            // Fill may set _isReadOnly when the row's table lacks a column.
            Fill(dr);
            _isDirty = false;
            // If the row had no id column, _id stays 0, so this key is 0.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Like the parameterless constructor but with a chosen concurrency option. No snapshot
        /// exists until the first Save inserts and reloads the row.
        /// </summary>
        protected Mission_data(DAO.Mission_data.ConcurrencyOptions concurrency)
        {
            // Assigned first, here and in the other option-taking constructors, because Get and
            // Fill check it at their end to decide whether to take a snapshot.
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row. With an option other than Ignore, Get ends by recording the snapshot
        /// that later updates are compared against.
        /// </summary>
        protected Mission_data(long id, DAO.Mission_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            Get(id);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial or full load with a concurrency option, made read-only under the same rule as
        /// the two-argument field-list constructor. A partial snapshot still serializes all
        /// thirteen properties.
        /// </summary>
        protected Mission_data(long id, System.Collections.Generic.List<DAO.Mission_data.Fields> fields, DAO.Mission_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            Get(id, fields);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow load with a concurrency option. Fill takes the snapshot from the values it has
        /// just read.
        /// </summary>
        protected Mission_data(System.Data.DataRow dr, DAO.Mission_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, bool>();
            _nullDictionary.Add(DAO.Mission_data.Fields.Id, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.House_req, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Type, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Objective, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Incremental, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Milestone, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardcash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewarditem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extracash, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraxp, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Extraitem, true);
            _nullDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, true);
            _internalNameDictionary = new System.Collections.Generic.Dictionary<DAO.Mission_data.Fields, string>();
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Id, "id");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.House_req, "house_req");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Type, "type");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Objective, "objective");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Incremental, "incremental");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Milestone, "milestone");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardcash, "rewardcash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp, "rewardxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewarditem, "rewarditem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extracash, "extracash");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraxp, "extraxp");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Extraitem, "extraitem");
            _internalNameDictionary.Add(DAO.Mission_data.Fields.Rewardxp_perc, "rewardxp_perc");
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The setter is protected and, unlike the column setters, leaves the null flag alone, so
        /// Get and Fill clear the flag themselves after assigning. The key is not among the columns
        /// Save writes.
        /// </summary>
        public virtual long Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// This and the other long column properties share one pattern. Setting stores the value,
        /// marks the object dirty and clears the column's null flag, so setting 0 writes 0, not
        /// NULL. SetNull is the only way to write NULL to these columns.
        /// </summary>
        public virtual long House_req
        {
            get
            {
                return _house_req;
            }
            set
            {
                _house_req = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.House_req);
            }
        }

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
                UnsetNull(DAO.Mission_data.Fields.Type);
            }
        }

        public virtual string Objective
        {
            get
            {
                return _objective;
            }
            set
            {
                _objective = value;
                _isDirty = true;
                // Only Objective can be set to null. Null values set the flag instead of clearing
                // it, and Save then writes NULL.
                if (value == null)
                {
                    SetNull(DAO.Mission_data.Fields.Objective);
                }
                else
                {
                    UnsetNull(DAO.Mission_data.Fields.Objective);
                }
            }
        }

        public virtual long Incremental
        {
            get
            {
                return _incremental;
            }
            set
            {
                _incremental = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Incremental);
            }
        }

        public virtual long Milestone
        {
            get
            {
                return _milestone;
            }
            set
            {
                _milestone = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Milestone);
            }
        }

        public virtual long Rewardcash
        {
            get
            {
                return _rewardcash;
            }
            set
            {
                _rewardcash = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Rewardcash);
            }
        }

        public virtual long Rewardxp
        {
            get
            {
                return _rewardxp;
            }
            set
            {
                _rewardxp = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Rewardxp);
            }
        }

        public virtual long Rewarditem
        {
            get
            {
                return _rewarditem;
            }
            set
            {
                _rewarditem = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Rewarditem);
            }
        }

        public virtual long Extracash
        {
            get
            {
                return _extracash;
            }
            set
            {
                _extracash = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Extracash);
            }
        }

        public virtual long Extraxp
        {
            get
            {
                return _extraxp;
            }
            set
            {
                _extraxp = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Extraxp);
            }
        }

        public virtual long Extraitem
        {
            get
            {
                return _extraitem;
            }
            set
            {
                _extraitem = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Extraitem);
            }
        }

        public virtual long Rewardxp_perc
        {
            get
            {
                return _rewardxp_perc;
            }
            set
            {
                _rewardxp_perc = value;
                _isDirty = true;
                UnsetNull(DAO.Mission_data.Fields.Rewardxp_perc);
            }
        }

        /// <summary>Fills an Mission_data from a DataRow.</summary>
        /// <param name="dr">DataRow to use to fill the Mission_data.</param>
        protected void Fill(System.Data.DataRow dr)
        {
            //Obtain Id
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Id], dr) == true)
            {
                // Three cases for each column: the column is absent, the cell is DBNull, or it
                // holds a value. A DBNull only sets the flag, and the backing field keeps its
                // previous value.
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Id]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Id);
                }
                else
                {
                    // The unboxing cast needs the cell to hold exactly an Int64; an Int32 or any
                    // other boxed type throws InvalidCastException. The setter marks the object
                    // dirty. The constructors clear that, but a later direct call to Fill leaves
                    // the object dirty.
                    Id = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Id]];                    
                    // Needed because the Id setter does not clear the flag itself.
                    UnsetNull(DAO.Mission_data.Fields.Id);
                }
            }
            else
            {
                // A DataRow without this column makes the object read-only, because Save would
                // otherwise write NULL over the missing value.
                _isReadOnly = true;
                // Only the flag changes; the backing _id is not reset.
                SetNull(DAO.Mission_data.Fields.Id);
            }

            //Obtain House_req
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.House_req], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.House_req]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.House_req);
                }
                else
                {
                    // Same pattern as Id, except that this setter has already cleared the flag
                    // before the explicit UnsetNull.
                    House_req = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.House_req]];                    
                    UnsetNull(DAO.Mission_data.Fields.House_req);
                }
            }
            else
            {
                // A single absent column is enough to make the whole object read-only, and columns
                // present later in the row do not undo it.
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.House_req);
            }

            //Obtain Type
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Type], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Type]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Type);
                }
                else
                {
                    Type = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Type]];                    
                    UnsetNull(DAO.Mission_data.Fields.Type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Type);
            }

            //Obtain Objective
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Objective], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Objective]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Objective);
                }
                else
                {
                    // The cell is cast straight to string. Because the value is not null, the
                    // setter clears the flag as well.
                    Objective = (string)dr[_internalNameDictionary[DAO.Mission_data.Fields.Objective]];                    
                    UnsetNull(DAO.Mission_data.Fields.Objective);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Objective);
            }

            //Obtain Incremental
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Incremental], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Incremental]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Incremental);
                }
                else
                {
                    Incremental = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Incremental]];                    
                    UnsetNull(DAO.Mission_data.Fields.Incremental);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Incremental);
            }

            //Obtain Milestone
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Milestone], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Milestone]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Milestone);
                }
                else
                {
                    Milestone = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Milestone]];                    
                    UnsetNull(DAO.Mission_data.Fields.Milestone);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Milestone);
            }

            //Obtain Rewardcash
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Rewardcash], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewardcash]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Rewardcash);
                }
                else
                {
                    Rewardcash = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewardcash]];                    
                    UnsetNull(DAO.Mission_data.Fields.Rewardcash);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Rewardcash);
            }

            //Obtain Rewardxp
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Rewardxp], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewardxp]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Rewardxp);
                }
                else
                {
                    Rewardxp = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewardxp]];                    
                    UnsetNull(DAO.Mission_data.Fields.Rewardxp);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Rewardxp);
            }

            //Obtain Rewarditem
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Rewarditem], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewarditem]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Rewarditem);
                }
                else
                {
                    Rewarditem = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewarditem]];                    
                    UnsetNull(DAO.Mission_data.Fields.Rewarditem);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Rewarditem);
            }

            //Obtain Extracash
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Extracash], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Extracash]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Extracash);
                }
                else
                {
                    Extracash = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Extracash]];                    
                    UnsetNull(DAO.Mission_data.Fields.Extracash);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Extracash);
            }

            //Obtain Extraxp
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Extraxp], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Extraxp]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Extraxp);
                }
                else
                {
                    Extraxp = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Extraxp]];                    
                    UnsetNull(DAO.Mission_data.Fields.Extraxp);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Extraxp);
            }

            //Obtain Extraitem
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Extraitem], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Extraitem]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Extraitem);
                }
                else
                {
                    Extraitem = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Extraitem]];                    
                    UnsetNull(DAO.Mission_data.Fields.Extraitem);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Extraitem);
            }

            //Obtain Rewardxp_perc
            if (HasField(_internalNameDictionary[DAO.Mission_data.Fields.Rewardxp_perc], dr) == true)
            {
                if (dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewardxp_perc]] == System.DBNull.Value)
                {
                    SetNull(DAO.Mission_data.Fields.Rewardxp_perc);
                }
                else
                {
                    Rewardxp_perc = (long)dr[_internalNameDictionary[DAO.Mission_data.Fields.Rewardxp_perc]];                    
                    UnsetNull(DAO.Mission_data.Fields.Rewardxp_perc);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(DAO.Mission_data.Fields.Rewardxp_perc);
            }

            // Taken after every column has been processed, so the snapshot covers all thirteen
            // properties as they now stand.
            if(_concurrency != DAO.Mission_data.ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>Determines if a DataReader has a specific field.</summary>
        /// <param name="fieldName">DataReader field to check for.</param>
        /// <param name="reader">SqliteDataReader to check for field.</param>
        protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader)
        {
            // Linear scan over the result columns with an ordinal, case-sensitive string
            // comparison. Get calls it once per column for each row read, so each call costs up to
            // FieldCount comparisons.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Checks the table's column schema, not the cell, so a column that is present but holds
        /// DBNull still counts as present.
        /// </summary>
        protected bool HasField(string fieldName, System.Data.DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>Gets a Mission_data datarow from the database.</summary>
        /// <param name="id">Primary key of the row to get.</param>
        protected void Get(long id, System.Collections.Generic.List<DAO.Mission_data.Fields> fields)
        {
            // Builds the column list. Id always comes first so the key can be read back whatever
            // was asked for.
            System.Text.StringBuilder fieldsBuilder = new System.Text.StringBuilder();
            fieldsBuilder.Append("[id],");

            // For a null or empty list, the prefix is discarded and * selects every column.
            if (fields == null || fields.Count == 0)
            {
                fieldsBuilder.Remove(0, fieldsBuilder.Length);
                fieldsBuilder.Append("*");
            }
            else
            {
                foreach (DAO.Mission_data.Fields field in fields)
                {
                    // Example: a list of Type and Rewardcash gives "[id],[type],[rewardcash],",
                    // and the trailing comma is cut next. Listing Id itself would name the id
                    // column twice.
                    fieldsBuilder.Append("[" + _internalNameDictionary[field] + "],");
                }

                fieldsBuilder.Remove(fieldsBuilder.Length - 1, 1);
            }            

            // Example: id 5 with that list gives SELECT [id],[type],[rewardcash] FROM
            // [mission_data] WHERE id=5. The key is a long, so only digits and a possible minus
            // sign enter the text.
            string SQL = "SELECT " + fieldsBuilder.ToString() + " FROM [mission_data] WHERE id=" + id;
            // The connection comes from DAO.SingletonConnection. This method disposes only its
            // command and reader, not the connection.
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = SQL;
                cmd.Connection = conn;

                try
                {
                    using (Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        // This throw sits inside the try, so it reaches the caller wrapped in a
                        // System.Exception. That exception's message starts with the SQL text, and
                        // its InnerException is the RowNotFoundException.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("mission_data: Could not find row with id of " + id);

                        // With id as the primary key there is at most one row; if more came back,
                        // the last row's values would remain.
                        while (reader.Read())
                        {
                            // Read under the constant name. The column is always present because
                            // the column list always includes it.
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(DAO.Mission_data.Fields.Id);
                            // Columns left out of the SELECT are flagged NULL here instead of
                            // failing. The || short-circuits, so GetOrdinal, which would throw for
                            // an absent name, only runs after HasField has found the column.
                            if (!HasField("house_req", reader) || reader.IsDBNull(reader.GetOrdinal("house_req")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.House_req);
                            }
                            else
                            {
                                // Unboxing requires an Int64 in the reader. The setter marks the
                                // object dirty, and the constructor clears that afterwards.
                                House_req = (long)reader["house_req"];
                                UnsetNull(DAO.Mission_data.Fields.House_req);
                            }

                            if (!HasField("type", reader) || reader.IsDBNull(reader.GetOrdinal("type")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Type);
                            }
                            else
                            {
                                Type = (long)reader["type"];
                                UnsetNull(DAO.Mission_data.Fields.Type);
                            }

                            if (!HasField("objective", reader) || reader.IsDBNull(reader.GetOrdinal("objective")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Objective);
                            }
                            else
                            {
                                Objective = (string)reader["objective"];
                                UnsetNull(DAO.Mission_data.Fields.Objective);
                            }

                            if (!HasField("incremental", reader) || reader.IsDBNull(reader.GetOrdinal("incremental")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Incremental);
                            }
                            else
                            {
                                Incremental = (long)reader["incremental"];
                                UnsetNull(DAO.Mission_data.Fields.Incremental);
                            }

                            if (!HasField("milestone", reader) || reader.IsDBNull(reader.GetOrdinal("milestone")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Milestone);
                            }
                            else
                            {
                                Milestone = (long)reader["milestone"];
                                UnsetNull(DAO.Mission_data.Fields.Milestone);
                            }

                            if (!HasField("rewardcash", reader) || reader.IsDBNull(reader.GetOrdinal("rewardcash")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Rewardcash);
                            }
                            else
                            {
                                Rewardcash = (long)reader["rewardcash"];
                                UnsetNull(DAO.Mission_data.Fields.Rewardcash);
                            }

                            if (!HasField("rewardxp", reader) || reader.IsDBNull(reader.GetOrdinal("rewardxp")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Rewardxp);
                            }
                            else
                            {
                                Rewardxp = (long)reader["rewardxp"];
                                UnsetNull(DAO.Mission_data.Fields.Rewardxp);
                            }

                            if (!HasField("rewarditem", reader) || reader.IsDBNull(reader.GetOrdinal("rewarditem")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Rewarditem);
                            }
                            else
                            {
                                Rewarditem = (long)reader["rewarditem"];
                                UnsetNull(DAO.Mission_data.Fields.Rewarditem);
                            }

                            if (!HasField("extracash", reader) || reader.IsDBNull(reader.GetOrdinal("extracash")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Extracash);
                            }
                            else
                            {
                                Extracash = (long)reader["extracash"];
                                UnsetNull(DAO.Mission_data.Fields.Extracash);
                            }

                            if (!HasField("extraxp", reader) || reader.IsDBNull(reader.GetOrdinal("extraxp")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Extraxp);
                            }
                            else
                            {
                                Extraxp = (long)reader["extraxp"];
                                UnsetNull(DAO.Mission_data.Fields.Extraxp);
                            }

                            if (!HasField("extraitem", reader) || reader.IsDBNull(reader.GetOrdinal("extraitem")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Extraitem);
                            }
                            else
                            {
                                Extraitem = (long)reader["extraitem"];
                                UnsetNull(DAO.Mission_data.Fields.Extraitem);
                            }

                            if (!HasField("rewardxp_perc", reader) || reader.IsDBNull(reader.GetOrdinal("rewardxp_perc")) == true)
                            {
                                SetNull(DAO.Mission_data.Fields.Rewardxp_perc);
                            }
                            else
                            {
                                Rewardxp_perc = (long)reader["rewardxp_perc"];
                                UnsetNull(DAO.Mission_data.Fields.Rewardxp_perc);
                            }
                        }

                        // With a partial list, the columns not read keep their prior values (0 or
                        // null in a fresh object), and those values go into the snapshot.
                        if (_concurrency != DAO.Mission_data.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    // Every failure in the query, including the not-found case above, is rethrown
                    // with the SQL text as its message and the original exception as
                    // InnerException.
                    throw new System.Exception("SQL: " + cmd.CommandText, exc);
                }
            }
        }

        /// <summary>
        /// Full-row load: a null field list makes Get select every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Clears the flag without marking the object dirty. The setters and loaders that call it
        /// handle the dirty mark themselves.
        /// </summary>
        private void UnsetNull(DAO.Mission_data.Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Public way to store NULL in a column. Only the flag changes, and the property keeps
        /// returning its previous value. Example: setting Rewardcash to 50 and then calling
        /// SetNull(Rewardcash) leaves Rewardcash reading 50 while Save writes NULL; setting
        /// Rewardcash again clears the flag.
        /// </summary>
        public void SetNull(DAO.Mission_data.Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reads the flag; the indexer throws for a Fields member the constructors did not seed.
        /// </summary>
        public bool IsNull(DAO.Mission_data.Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Called after a Delete to flag every column except Id as NULL. The backing values and _id
        /// are left as they were, and _oldPrimaryKeyValue is resynced to _id.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[DAO.Mission_data.Fields.House_req] = true;
            _nullDictionary[DAO.Mission_data.Fields.Type] = true;
            _nullDictionary[DAO.Mission_data.Fields.Objective] = true;
            _nullDictionary[DAO.Mission_data.Fields.Incremental] = true;
            _nullDictionary[DAO.Mission_data.Fields.Milestone] = true;
            _nullDictionary[DAO.Mission_data.Fields.Rewardcash] = true;
            _nullDictionary[DAO.Mission_data.Fields.Rewardxp] = true;
            _nullDictionary[DAO.Mission_data.Fields.Rewarditem] = true;
            _nullDictionary[DAO.Mission_data.Fields.Extracash] = true;
            _nullDictionary[DAO.Mission_data.Fields.Extraxp] = true;
            _nullDictionary[DAO.Mission_data.Fields.Extraitem] = true;
            _nullDictionary[DAO.Mission_data.Fields.Rewardxp_perc] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes a row from the mission_data table.</summary>
        public void Delete()
        {
            // Deletes by the current _id, not by _oldPrimaryKeyValue. The key is a long, so only
            // digits and a possible minus sign enter the text.
            string SQL = "DELETE FROM [mission_data] WHERE [id]=" + _id;
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = SQL;

                try
                {
                    // Deleting a key that has no row affects nothing and raises no error, and the
                    // object's state is reset either way.
                    cmd.ExecuteNonQuery();
                }
                catch (System.Exception exc)
                {
                    throw new System.Exception("SQL: " + cmd.CommandText, exc);
                }
            }

            // Runs only when the DELETE did not throw. _isUpdate false means the next Save inserts
            // a new row, and _isDirty false means that Save does nothing until a property is set.
            // Example: after Delete, setting Type to 3 and calling Save inserts a row with type 3
            // and every other column NULL.
            ResetToDefault();

            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Saves the current Mission_data to the database.
        /// </summary>
        public void Save()
        {
            // Same as Save(false): a read-only object throws instead of being saved.
            Save(false);
        }

        /// <summary>
        /// Saves the current Mission_data to the database.
        /// </summary>
        /// <param name="forceSave">Whether or not to force the save (override Read-Only restrictions.)</param>
        public void Save(bool forceSave)
        {
			// Checked before the read-only test, so an unchanged object returns quietly even when
			// it is read-only, and forceSave cannot push an unchanged object to the database.
			if (!_isDirty)
			{
				return;
			}

			// Read-only means the object was loaded from a partial field list or a DataRow missing
			// a column. Saving it would overwrite the missing columns with NULL.
			if(_isReadOnly == true && forceSave == false)
            {
                // Thrown before any SQL runs, so nothing in the object changes.
                throw new DAO.ReadOnlyException("mission_data is in a read-only state because only partial fields have been loaded!");
            }
			Mono.Data.Sqlite.SqliteConnection conn;
            // Insert when no row is attached: this covers fresh objects and deleted ones.
            if (_isUpdate == false)
            {
                //Insert
				conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
                {
                    try
                    {
                        // Unlike in the update branch, the command setup sits inside the try, so
                        // any failure from here on is wrapped or routed as a disk-full error.
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
						// Id is not among the columns, so the database assigns it. The trailing
						// SELECT last_insert_rowid() on the same command supplies the new key to
						// ExecuteScalar.
						cmd.CommandText = "INSERT INTO [mission_data] ([extracash],[extraitem],[extraxp],[house_req],[incremental],[milestone],[objective],[rewardcash],[rewarditem],[rewardxp],[rewardxp_perc],[type]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12); SELECT last_insert_rowid();";
                        // A field marked null is written as DB NULL.
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Extracash) == true ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _extracash}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Extraitem) == true ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _extraitem}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Extraxp) == true ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _extraxp}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.House_req) == true ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _house_req}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Incremental) == true ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _incremental}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Milestone) == true ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = _milestone}));
                        // Objective is the only parameter bound as String; the other eleven are
                        // bound as Int64.
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Objective) == true ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {Value = _objective}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewardcash) == true ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) {Value = _rewardcash}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewarditem) == true ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _rewarditem}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewardxp) == true ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = _rewardxp}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewardxp_perc) == true ? new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = _rewardxp_perc}));
                        cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Type) == true ? new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = _type}));
                        // The cast below requires the scalar to come back as a boxed long.
                        object newID = cmd.ExecuteScalar();
						_id = (long) newID;
                        // The new key becomes the WHERE key for later updates.
                        _oldPrimaryKeyValue = _id;

                        // From here on, Save updates this row instead of inserting again.
                        _isUpdate = true;
                        // Cleared last, so a failure in the statement leaves the object dirty, and
                        // a later Save tries the insert again.
                        _isDirty = false;

                        if (_concurrency != DAO.Mission_data.ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from a second, fresh load of the new row rather
                            // than from this object, so it holds the values as the database reads
                            // them back. This costs one more SELECT.
                            _concurrencyArray = GetSerializedObject(new DAO.Mission_data(_id));
                        }
                    }
                    catch (System.Exception exc)
                    {
                        // Errors whose message contains "is full" are passed to
                        // SqliteDatabase.HandleDiskFullException as a SqliteException and are not
                        // rethrown by this method. When the statement itself failed, the flags
                        // above were never reached, so the object stays dirty and unsaved. Other
                        // errors are wrapped with the SQL text.
                        if (exc.Message.Contains("is full") == true)
                        {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)exc);
                        }
                        else
                        {
                            // The wrapping message is the command text, which holds only the @val
                            // names, not the bound values.
                            throw new System.Exception("SQL: " + cmd.CommandText, exc);
                        }
                    }
                }
            }
            else
            {
                //Update
				conn = DAO.SingletonConnection.getConnection(_connectionString);
                using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
					// id is not in the SET list, so an update never changes the row's key. The
					// WHERE matches @val13.
					cmd.CommandText = "UPDATE [mission_data] SET [extracash]=@val1,[extraitem]=@val2,[extraxp]=@val3,[house_req]=@val4,[incremental]=@val5,[milestone]=@val6,[objective]=@val7,[rewardcash]=@val8,[rewarditem]=@val9,[rewardxp]=@val10,[rewardxp_perc]=@val11,[type]=@val12 WHERE id=@val13";

                    // Same twelve parameters as the insert, in the same order.
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Extracash) == true ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _extracash}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Extraitem) == true ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _extraitem}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Extraxp) == true ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _extraxp}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.House_req) == true ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _house_req}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Incremental) == true ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _incremental}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Milestone) == true ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = _milestone}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Objective) == true ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.String) {Value = _objective}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewardcash) == true ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Int64) {Value = _rewardcash}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewarditem) == true ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _rewarditem}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewardxp) == true ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = _rewardxp}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Rewardxp_perc) == true ? new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Int64) {Value = _rewardxp_perc}));
                    cmd.Parameters.Add((IsNull(DAO.Mission_data.Fields.Type) == true ? new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = System.DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Int64) {Value = _type}));
					// Bound to _oldPrimaryKeyValue, the key as last loaded or saved.
					cmd.Parameters.AddWithValue("@val13", _oldPrimaryKeyValue);
                    #region Concurrency Matching
                    // Runs before the UPDATE and outside the try, so an OutOfSyncException reaches
                    // the caller unwrapped and nothing is written. IsDataEqual reloads the row by
                    // Id; if that row has since been deleted, the reload throws out of Save
                    // instead.
                    if(_concurrency != DAO.Mission_data.ConcurrencyOptions.Ignore && IsDataEqual() == false)
                    {
                        throw new DAO.OutOfSyncException("mission_data: Row is out of sync with database! Changes not written to database!");
                    }
                    #endregion                    
                    try
                    {
                        // The affected-row count is discarded, so an id that matches no row raises
                        // nothing.
                        cmd.ExecuteNonQuery();
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != DAO.Mission_data.ConcurrencyOptions.Ignore)
                        {
                            // Fresh snapshot from a reload, so the next update is compared against
                            // what was just written.
                            _concurrencyArray = GetSerializedObject(new DAO.Mission_data(_id));
                        }
                    }
                    catch (System.Exception exc)
                    {
                        // Same disk-full routing as in the insert branch. Because the flag updates
                        // above come after ExecuteNonQuery, a failed statement leaves the object
                        // dirty.
                        if (exc.Message.Contains("is full") == true)
                        {
                            SqliteDatabase.HandleDiskFullException((Mono.Data.Sqlite.SqliteException)exc);
                        }
                        else
                        {
                            throw new System.Exception("SQL: " + cmd.CommandText, exc);
                        }
                    }
                }
            }			
        }

        /// <summary>Returns a DataTable with all records for the Mission_data.</summary>
        internal static System.Data.DataTable GetAll()
        {
            // Every row and column of the table, returned as the first DataTable that
            // GetBySqlStatement yields.
            return GetBySqlStatement("SELECT * FROM [mission_data]");
        }

        /// <summary>Returns a DataTable based on a SQL statement.  If requesting a join, it is advisable to specify the field names rather than SELECT * so that you can get the primary key back and iterate through it later on.  Remember that numbered parameters (ie: {0}) make it SQL injection safe and thus you should not use string building to construct the SQL SELECT query for GetBySqlStatement().</summary>
        /// <param name="sql">The SQL statement to pass to the database.  WARNING: MAKE SURE THAT YOU USE PARAMETERIZED QUERIES TO AVOID SQL INJECTION!  Using string builder/params unescaped could compromise the database's security.</param>
        /// <param name="sqlParams">Optional parameters.  When providing a parameter for a string, place apostrophes around it.  Numbers require no apostrophes.  Parameters go in order as they appear of {0}, {1}, {2}, etc.  Curly braces that are not parameters require double curly braces {{ }} for the query to be properly parsed.</param>
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // paramNo follows the {n} placeholders across all arguments in order. literalNo counts
            // only the string arguments, each of which becomes a bound @valN parameter.
            int paramNo = 0;
            int literalNo = 1;
            System.Collections.Generic.Dictionary<string, string> literalParams = new System.Collections.Generic.Dictionary<string, string>();
            // Arguments are handled in order. A placeholder whose number has no argument stays in
            // the SQL text as written.
            foreach (object substitution in sqlParams)
            {
                if (substitution is string)
                {
                    // The quoted form is replaced first, so its apostrophes disappear along with
                    // it. Example: "WHERE objective='{0}' AND type={1}" with ("abc", 3) becomes
                    // "WHERE objective=@val1 AND type=3", with @val1 bound to abc.
                    sql = sql.Replace("'{" + paramNo + "}'", "@val" + literalNo);
                    // The bare form covers placeholders written without apostrophes. {1} does not
                    // match inside {10}, because the closing brace must follow the digit directly.
                    sql = sql.Replace("{" + paramNo + "}", "@val" + literalNo);
                    literalParams.Add("@val" + literalNo, (string) substitution);
                    // Numbering follows string arguments only. Example: with (5, "x"), {0} becomes
                    // 5 and "x" is bound as @val1 in place of {1}.
                    ++literalNo;
                }
                else
                {
					// Non-string values are formatted with the invariant culture. A null argument
					// throws NullReferenceException here.
					sql = sql.Replace("{" + paramNo + "}", substitution is System.IFormattable ? ((System.IFormattable)substitution).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : substitution.ToString());
                }

                ++paramNo;
            }

            // A static method, so the connection string is fetched here instead of from an
            // instance.
            Mono.Data.Sqlite.SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                foreach (System.Collections.Generic.KeyValuePair<string, string> litParam in literalParams)
                {
                    // Each string argument is bound as a string value through AddWithValue.
                    cmd.Parameters.AddWithValue(litParam.Key, litParam.Value);
                }

                try
                {
                    using (Mono.Data.Sqlite.SqliteDataAdapter adapter = new Mono.Data.Sqlite.SqliteDataAdapter())
                    {
                        using (System.Data.DataSet ds = new System.Data.DataSet())
                        {
                            adapter.SelectCommand = cmd;

                            // The adapter runs the command and fills the DataSet, and only the
                            // first result table is returned.
                            adapter.Fill(ds);
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    // Errors are rethrown with the final SQL text, after substitution, as the
                    // message.
                    throw new System.Exception("SQL: " + cmd.CommandText, exc);
                }
            }

            // Reached when the adapter produced no table.
            return null;
        }

        /// <summary>Returns serialized version of class.</summary>
        /// <param name="cls">Class to serialize for comparison later on.</param>
        private byte[] GetSerializedObject(Mission_data cls)
        {
            // Reads the thirteen properties through their virtual getters, so overrides in a
            // derived type change the snapshot. Null flags are not part of it: a NULL long column
            // loaded into a fresh object contributes the bytes of 0.
            byte[] prop_Id = ObjectToByteArray(cls.Id);
            byte[] prop_House_req = ObjectToByteArray(cls.House_req);
            byte[] prop_Type = ObjectToByteArray(cls.Type);
            byte[] prop_Objective = ObjectToByteArray(cls.Objective);
            byte[] prop_Incremental = ObjectToByteArray(cls.Incremental);
            byte[] prop_Milestone = ObjectToByteArray(cls.Milestone);
            byte[] prop_Rewardcash = ObjectToByteArray(cls.Rewardcash);
            byte[] prop_Rewardxp = ObjectToByteArray(cls.Rewardxp);
            byte[] prop_Rewarditem = ObjectToByteArray(cls.Rewarditem);
            byte[] prop_Extracash = ObjectToByteArray(cls.Extracash);
            byte[] prop_Extraxp = ObjectToByteArray(cls.Extraxp);
            byte[] prop_Extraitem = ObjectToByteArray(cls.Extraitem);
            byte[] prop_Rewardxp_perc = ObjectToByteArray(cls.Rewardxp_perc);
            // The total length is the sum of the parts. Each part is copied at the running sum of
            // the lengths before it, in the fixed order above.
            byte[] returnArr = new byte[prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length + prop_Rewardxp.Length + prop_Rewarditem.Length + prop_Extracash.Length + prop_Extraxp.Length + prop_Extraitem.Length + prop_Rewardxp_perc.Length];
            // Example: if Id gives 15 bytes and House_req also gives 15, House_req is copied at
            // offset 15 and Type at offset 30.
            System.Array.Copy(prop_Id, 0,returnArr, 0, prop_Id.Length);
            System.Array.Copy(prop_House_req, 0,returnArr, prop_Id.Length, prop_House_req.Length);
            System.Array.Copy(prop_Type, 0,returnArr, prop_Id.Length + prop_House_req.Length, prop_Type.Length);
            System.Array.Copy(prop_Objective, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length, prop_Objective.Length);
            System.Array.Copy(prop_Incremental, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length, prop_Incremental.Length);
            System.Array.Copy(prop_Milestone, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length, prop_Milestone.Length);
            System.Array.Copy(prop_Rewardcash, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length, prop_Rewardcash.Length);
            System.Array.Copy(prop_Rewardxp, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length, prop_Rewardxp.Length);
            System.Array.Copy(prop_Rewarditem, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length + prop_Rewardxp.Length, prop_Rewarditem.Length);
            System.Array.Copy(prop_Extracash, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length + prop_Rewardxp.Length + prop_Rewarditem.Length, prop_Extracash.Length);
            System.Array.Copy(prop_Extraxp, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length + prop_Rewardxp.Length + prop_Rewarditem.Length + prop_Extracash.Length, prop_Extraxp.Length);
            System.Array.Copy(prop_Extraitem, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length + prop_Rewardxp.Length + prop_Rewarditem.Length + prop_Extracash.Length + prop_Extraxp.Length, prop_Extraitem.Length);
            System.Array.Copy(prop_Rewardxp_perc, 0,returnArr, prop_Id.Length + prop_House_req.Length + prop_Type.Length + prop_Objective.Length + prop_Incremental.Length + prop_Milestone.Length + prop_Rewardcash.Length + prop_Rewardxp.Length + prop_Rewarditem.Length + prop_Extracash.Length + prop_Extraxp.Length + prop_Extraitem.Length, prop_Rewardxp_perc.Length);
            return returnArr;
        }

        /// <summary>Determines whether or not a record has been updated by another source.</summary>
        protected bool IsDataEqual()
        {
            // The comparison copy is loaded by the current Id through the full-row constructor,
            // which costs one SELECT per update.
            DAO.Mission_data y = new DAO.Mission_data(this.Id);
            byte[] returnArr = this._concurrencyArray;
            // Both arrays come from GetSerializedObject, so their layouts match field for field.
            byte[] yArr = GetSerializedObject(y);
            // Any difference in length or in a single byte counts as a change made elsewhere. A
            // field stored as NULL reads back null, which ObjectToByteArray turns into the bytes
            // of "".
            if (returnArr.Length != yArr.Length)
            {
                // Example: a snapshot with Rewardcash 100 against a stored value of 1000 differs
                // by one digit, so the lengths already differ and this returns false.
                return false;
            }
            else
            {
                // Byte-by-byte comparison; the first byte that differs ends the check.
                for (int i = 0; i < returnArr.Length; i++)
                {
                    if (returnArr[i] != yArr[i])
                    {
                        return false;
                    }
                }
                // Equal lengths and bytes mean that every property read back with the same type
                // name and text as when the snapshot was taken.
                return true;
            }
        }

        /// <summary>Converts an object to a byte array.</summary>
        /// <param name="obj">Object to convert to byte array.</param>
        private byte[] ObjectToByteArray(object obj)
        {
            // A null becomes an empty string, so a null Objective serializes as the type name
            // System.String followed by an empty value.
            if (obj == null)
            {
                obj = string.Empty;
            }

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms))
                {
                    // BinaryWriter.Write(string) writes a length prefix and then the UTF-8 bytes,
                    // so the type name and the value stay separable. Example: the long 5 gives
                    // 1+12 bytes for "System.Int64" and 1+1 for "5", 15 in all.
                    writer.Write(obj.GetType().FullName);
                    // The invariant culture keeps the text independent of the machine's locale, so
                    // the snapshot and the later comparison format numbers alike.
                    writer.Write(System.Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
                    writer.Flush();
                    // ToArray copies the buffer out before the using blocks dispose the writer and
                    // stream.
                    return ms.ToArray();
                }
            }
        }
    }
}
