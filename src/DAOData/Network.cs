/*
 * Maps one row of the SQLite table network onto an object. Constructors either start a new unsaved
 * record or load an existing one by id, by id with a chosen column list, or from a DataRow, and
 * Save then writes it back with INSERT or UPDATE depending on _isUpdate. Each column has a flag in
 * _nullDictionary, so a field can be NULL even when its backing field is a value type; setters
 * clear the flag, SetNull raises it, and the insert and update commands send DBNull for any
 * flagged field. Setters and SetNull mark the record dirty, loading clears that mark, and Save
 * does nothing while the record is clean. When a ConcurrencyOptions other than Ignore is given, a
 * byte snapshot of the loaded values is kept and compared before each UPDATE; GetBySqlStatement
 * and GetAll are static helpers that return query results as a DataTable.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Fields = DAO.Network.Fields;
using ConcurrencyOptions = DAO.Network.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract, so instances come from derived types; the code below itself builds DAO.Network
    /// objects when it needs a second copy of a row for the concurrency snapshot.
    /// </summary>
    [System.Serializable]    
    public abstract class Network
    {
        /// <summary>
        /// Row key, filled by loading or by the rowid returned after an INSERT; it is 0 on a record
        /// that has never been loaded or saved.
        /// </summary>
        private long _id;
        private string _name;
        /// <summary>
        /// Backing fields for the columns; a value-type field keeps its default when the column is
        /// NULL, so IsNull, not the value, tells whether the field holds data.
        /// </summary>
        private long _req_min_subs;
        private long _cond_views_month;
        private long _cond_subs_month;
        private long _cond_events_month;
        private long _cond_encargos_month;
        private float _cpm;
        private long _strike_protection;
        private long _events;
        private long _encargos;
        /// <summary>
        /// Raised by every setter and by SetNull, cleared after a load, a Delete or a successful
        /// Save; Save returns at once while it is false.
        /// </summary>
        private bool _isDirty;
        private readonly string _connectionString;
        /// <summary>
        /// Chooses UPDATE (true) or INSERT (false) in Save; the loading constructors set it, a
        /// successful INSERT sets it, and Delete clears it.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Blocks Save unless forceSave is passed; it is raised by a non-empty partial field list
        /// or by a DataRow whose table lacks a column.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken after a load or save when concurrency is
        /// not Ignore; IsDataEqual compares a new serialization against it.
        /// </summary>
        private byte[] _concurrencyArray;
        /// <summary>
        /// Ignore by default; only the constructors that take a ConcurrencyOptions change it, and
        /// Ignore skips every snapshot and the out-of-sync check in Save.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;

        protected const string LayerGenTableName = "network";
        protected const string LayerGenTableNameDelimited = "[" + LayerGenTableName + "]";
        private const string LayerGenFieldNames = "[cond_encargos_month],[cond_events_month],[cond_subs_month],[cond_views_month],[cpm],[encargos],[events],[name],[req_min_subs],[strike_protection]";
        /// <summary>
        /// Ten placeholders, one per non-key column; the key is left out because SQLite assigns it
        /// and Save reads it back with last_insert_rowid.
        /// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";

        /// <summary>
        /// One flag per column, true meaning NULL; every constructor seeds all eleven as true, so a
        /// field that is never assigned is written as NULL.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Fields, bool>  _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name; Fill uses it to look columns up in a DataRow
        /// and Get uses it to build a partial SELECT list.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Fields, string>  _internalNameDictionary;

        /// <summary>
        /// Key used in the WHERE clause of the UPDATE; it is refreshed to _id after each load,
        /// insert, update and Delete.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// the constructors copy it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Column name of the key; Get always selects it and reads it from the reader without
        /// checking for its presence.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Starts a new, empty record that the first Save will insert.
        /// </summary>
        protected Network()
        {
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            // Every column begins flagged NULL, so a field the caller never assigns is written as
            // NULL by Save.
            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");


            // _id is still 0 here, so the old key is 0 until the first INSERT replaces it.
            _oldPrimaryKeyValue = _id;        
        }

        /// <summary>
        /// Loads the row with this id; Get throws if no row matches, and it clears the dirty flag
        /// that its own property assignments raise, so the record starts clean.
        /// </summary>
        protected Network(long id)
        {
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");
 

            // The dictionaries must exist before this call, since the setters and SetNull that Get
            // calls write into _nullDictionary.
            Get( id);
            // Recorded after Get so that the UPDATE targets the key that was actually loaded.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus the key; a null or empty list loads every column and
        /// leaves the record writable.
        /// </summary>
        protected Network(long id, List<Fields> fields)
        {
            _isUpdate = true;
            _isDirty = false;

            // Loading only some fields makes the record read-only, since saving it would overwrite
            // the columns that were not read with NULL.
            _isReadOnly = ( fields != null && fields.Count > 0 );

            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");


            Get( id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Fills from a row that was already fetched, for instance from GetBySqlStatement or
        /// GetAll; no query is run.
        /// </summary>
        protected Network(System.Data.DataRow dr)
        {
            _isUpdate = true;
            // Fill may still raise _isReadOnly afterwards if the row's table lacks any column.
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");

            // Fill assigns through the setters, which raise _isDirty, so the flag is cleared only
            // after Fill returns.
            Fill(dr);
            _isDirty = false;

            // Taken from the row's id, or 0 when the row has no id column or holds NULL there.
            _oldPrimaryKeyValue = _id;
        }
        
        /// <summary>
        /// Same as the new-record constructor but with concurrency set; no snapshot is taken yet,
        /// the first Save takes one after its INSERT.
        /// </summary>
        protected Network(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");


            _oldPrimaryKeyValue = _id;        
        }

        protected Network(long id, ConcurrencyOptions concurrency)
        {
            // Must be set before Get, which takes the snapshot only when _concurrency is not
            // Ignore; otherwise the loaded record would have no snapshot to compare against.
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");
 

            Get( id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with concurrency tracking; the read-only rule is the same as in the partial
        /// constructor without concurrency.
        /// </summary>
        protected Network(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;

            _isReadOnly = ( fields != null && fields.Count > 0 );

            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");


            Get( id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow constructor with concurrency; because _concurrency is set first, Fill takes the
        /// snapshot at its end.
        /// </summary>
        protected Network(System.Data.DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Req_min_subs, true);
            _nullDictionary.Add(Fields.Cond_views_month, true);
            _nullDictionary.Add(Fields.Cond_subs_month, true);
            _nullDictionary.Add(Fields.Cond_events_month, true);
            _nullDictionary.Add(Fields.Cond_encargos_month, true);
            _nullDictionary.Add(Fields.Cpm, true);
            _nullDictionary.Add(Fields.Strike_protection, true);
            _nullDictionary.Add(Fields.Events, true);
            _nullDictionary.Add(Fields.Encargos, true);

            _internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Req_min_subs, "req_min_subs");
            _internalNameDictionary.Add(Fields.Cond_views_month, "cond_views_month");
            _internalNameDictionary.Add(Fields.Cond_subs_month, "cond_subs_month");
            _internalNameDictionary.Add(Fields.Cond_events_month, "cond_events_month");
            _internalNameDictionary.Add(Fields.Cond_encargos_month, "cond_encargos_month");
            _internalNameDictionary.Add(Fields.Cpm, "cpm");
            _internalNameDictionary.Add(Fields.Strike_protection, "strike_protection");
            _internalNameDictionary.Add(Fields.Events, "events");
            _internalNameDictionary.Add(Fields.Encargos, "encargos");

            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;       
        }
        
        /// <summary>
        /// The setter is protected, so only this class and derived classes change the key; it marks
        /// the record dirty but leaves the null flag to its callers, as Fill and Get handle it
        /// themselves.
        /// </summary>
        public virtual long Id 
        { 
            get { return _id; } 
            protected set { _id = value; _isDirty = true; }
        }

        /// <summary>
        /// Name is the only reference-type column, so assigning null flags it NULL and any other
        /// value clears the flag; the string itself is stored either way.
        /// </summary>
        public virtual string Name 
        { 
            get { return _name; }
        set
        {
            _name = value;
            _isDirty = true;
            if (value == null) SetNull(Fields.Name);
            else UnsetNull(Fields.Name);
        }
        }
        /// <summary>
        /// Value-type setters always clear the null flag, so SetNull is the only way to make these
        /// columns NULL; e.g. setting Req_min_subs to 0 stores 0, not NULL.
        /// </summary>
        public virtual long Req_min_subs 
        { 
            get { return _req_min_subs; }
        set
        {
            _req_min_subs = value;
            _isDirty = true;
            UnsetNull(Fields.Req_min_subs);
        }
        }
        public virtual long Cond_views_month 
        { 
            get { return _cond_views_month; }
        set
        {
            _cond_views_month = value;
            _isDirty = true;
            UnsetNull(Fields.Cond_views_month);
        }
        }
        public virtual long Cond_subs_month 
        { 
            get { return _cond_subs_month; }
        set
        {
            _cond_subs_month = value;
            _isDirty = true;
            UnsetNull(Fields.Cond_subs_month);
        }
        }
        public virtual long Cond_events_month 
        { 
            get { return _cond_events_month; }
        set
        {
            _cond_events_month = value;
            _isDirty = true;
            UnsetNull(Fields.Cond_events_month);
        }
        }
        public virtual long Cond_encargos_month 
        { 
            get { return _cond_encargos_month; }
        set
        {
            _cond_encargos_month = value;
            _isDirty = true;
            UnsetNull(Fields.Cond_encargos_month);
        }
        }
        /// <summary>
        /// Stored with DbType.Single in Save and read back through Convert.ToSingle in Fill and
        /// Get.
        /// </summary>
        public virtual float Cpm 
        { 
            get { return _cpm; }
        set
        {
            _cpm = value;
            _isDirty = true;
            UnsetNull(Fields.Cpm);
        }
        }
        public virtual long Strike_protection 
        { 
            get { return _strike_protection; }
        set
        {
            _strike_protection = value;
            _isDirty = true;
            UnsetNull(Fields.Strike_protection);
        }
        }
        public virtual long Events 
        { 
            get { return _events; }
        set
        {
            _events = value;
            _isDirty = true;
            UnsetNull(Fields.Events);
        }
        }
        public virtual long Encargos 
        { 
            get { return _encargos; }
        set
        {
            _encargos = value;
            _isDirty = true;
            UnsetNull(Fields.Encargos);
        }
        }
        
        /// <summary>
        /// Copies each column of dr into the object. For each field a missing column makes the
        /// record read-only and flags the field NULL, a DBNull cell flags it NULL without touching
        /// the backing field, and any other value goes through the setter. Callers clear _isDirty
        /// afterwards.
        /// </summary>
        protected void Fill(System.Data.DataRow dr)
        {
            // Column names come from _internalNameDictionary, so the key is looked up as id, the
            // same name Get reads.
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Id]] == DBNull.Value ){
                    SetNull(Fields.Id);
                }else{
                    // The unboxing cast succeeds only if the cell holds a boxed long; any other
                    // numeric type raises InvalidCastException.
                    this.Id = (long) dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Name]] == DBNull.Value ){
                    SetNull(Fields.Name);
                }else{
                    this.Name = (string) dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name);
            }
            if (HasField(_internalNameDictionary[Fields.Req_min_subs], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Req_min_subs]] == DBNull.Value ){
                    SetNull(Fields.Req_min_subs);
                }else{
                    this.Req_min_subs = (long) dr[_internalNameDictionary[Fields.Req_min_subs]];
                    UnsetNull(Fields.Req_min_subs);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Req_min_subs);
            }
            if (HasField(_internalNameDictionary[Fields.Cond_views_month], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Cond_views_month]] == DBNull.Value ){
                    SetNull(Fields.Cond_views_month);
                }else{
                    this.Cond_views_month = (long) dr[_internalNameDictionary[Fields.Cond_views_month]];
                    UnsetNull(Fields.Cond_views_month);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cond_views_month);
            }
            if (HasField(_internalNameDictionary[Fields.Cond_subs_month], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Cond_subs_month]] == DBNull.Value ){
                    SetNull(Fields.Cond_subs_month);
                }else{
                    this.Cond_subs_month = (long) dr[_internalNameDictionary[Fields.Cond_subs_month]];
                    UnsetNull(Fields.Cond_subs_month);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cond_subs_month);
            }
            if (HasField(_internalNameDictionary[Fields.Cond_events_month], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Cond_events_month]] == DBNull.Value ){
                    SetNull(Fields.Cond_events_month);
                }else{
                    this.Cond_events_month = (long) dr[_internalNameDictionary[Fields.Cond_events_month]];
                    UnsetNull(Fields.Cond_events_month);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cond_events_month);
            }
            if (HasField(_internalNameDictionary[Fields.Cond_encargos_month], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Cond_encargos_month]] == DBNull.Value ){
                    SetNull(Fields.Cond_encargos_month);
                }else{
                    this.Cond_encargos_month = (long) dr[_internalNameDictionary[Fields.Cond_encargos_month]];
                    UnsetNull(Fields.Cond_encargos_month);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cond_encargos_month);
            }
            if (HasField(_internalNameDictionary[Fields.Cpm], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Cpm]] == DBNull.Value ){
                    SetNull(Fields.Cpm);
                }else{
                    // Convert.ToSingle accepts whatever numeric type the cell holds, such as a
                    // double, where a direct float unboxing cast would fail.
                    this.Cpm = Convert.ToSingle(dr[_internalNameDictionary[Fields.Cpm]]);
                    UnsetNull(Fields.Cpm);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Cpm);
            }
            if (HasField(_internalNameDictionary[Fields.Strike_protection], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Strike_protection]] == DBNull.Value ){
                    SetNull(Fields.Strike_protection);
                }else{
                    this.Strike_protection = (long) dr[_internalNameDictionary[Fields.Strike_protection]];
                    UnsetNull(Fields.Strike_protection);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Strike_protection);
            }
            if (HasField(_internalNameDictionary[Fields.Events], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Events]] == DBNull.Value ){
                    SetNull(Fields.Events);
                }else{
                    this.Events = (long) dr[_internalNameDictionary[Fields.Events]];
                    UnsetNull(Fields.Events);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Events);
            }
            if (HasField(_internalNameDictionary[Fields.Encargos], dr))
            {
                if ( dr[_internalNameDictionary[Fields.Encargos]] == DBNull.Value ){
                    SetNull(Fields.Encargos);
                }else{
                    this.Encargos = (long) dr[_internalNameDictionary[Fields.Encargos]];
                    UnsetNull(Fields.Encargos);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Encargos);
            }

            // The snapshot is taken after every column has been assigned, so it reflects the
            // values just loaded.
            if( _concurrency != ConcurrencyOptions.Ignore ){
                _concurrencyArray = GetSerializedObject(this);
            }
        }
        
        /// <summary>
        /// Case-sensitive linear scan of the reader's column names; Get needs it because a partial
        /// SELECT leaves columns out and GetOrdinal on a missing name throws.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for(int x = 0; x < reader.FieldCount; x++)
            {
                if( reader.GetName(x) == fieldName)
                {
                    return true;
                }
            }

            return false;
        }
    
        /// <summary>
        /// DataRow version: asks the row's table whether it has a column of that name.
        /// </summary>
        protected bool HasField(string fieldName, System.Data.DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        
        protected void Get(long id, List<Fields> fields)
        {

            // The key is always selected first so Id can be read even with a partial list; e.g.
            // [Name, Cpm] builds "[id],[name],[cpm]," which TrimEnd turns into
            // "[id],[name],[cpm]".
            string fieldNames = "[" + LayerGenPrimaryKey + "],";
            // A null or empty list selects every column with *, which drops the key prefix built
            // above.
            if( fields == null || fields.Count == 0 ){
                fieldNames = "*";
            }else{
                foreach ( Fields field in fields ){
                    fieldNames = fieldNames + "[" + _internalNameDictionary[field] + "],";
                }
                fieldNames = fieldNames.TrimEnd(',');
            }
            
            
            
            // The column list comes only from the fixed names in _internalNameDictionary, while
            // the id is passed as a parameter.
            string sql = "SELECT " + fieldNames + " FROM [network] WHERE id=@id";
            // The connection comes from DAO.SingletonConnection and is not disposed here; only the
            // command is.
            SqliteConnection conn = DAO.SingletonConnection.getConnection( _connectionString );
            using ( SqliteCommand cmd = new SqliteCommand() ) {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader rdr = cmd.ExecuteReader())
                    {
                        // The catch below wraps this, so the caller receives an Exception whose
                        // inner exception is the RowNotFoundException.
                        if (rdr.HasRows == false)
                        {
                            throw new DAO.RowNotFoundException("network: Could not find row with id of " + id);
                        } 
                        // Id is read without a HasField check because the SELECT list always
                        // includes the key column.
                        while (rdr.Read()){
					// Assigning through the property sets the dirty flag, so the constructors that
					// load by id rely on Get clearing it once the row has been read.
					Id =  (long) rdr[LayerGenPrimaryKey];
                    UnsetNull(Fields.Id);
                    // A column left out of a partial SELECT and a NULL column are treated alike,
                    // since both flag the field NULL; HasField is checked first because GetOrdinal
                    // throws on a missing name.
                    if( HasField("name", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "name" ) ) ){

                        Name =  (string) rdr["name"];
                        UnsetNull(Fields.Name);
                    }else{
                        SetNull(Fields.Name);
                    }
                    if( HasField("req_min_subs", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "req_min_subs" ) ) ){

                        Req_min_subs =  (long) rdr["req_min_subs"];
                        UnsetNull(Fields.Req_min_subs);
                    }else{
                        SetNull(Fields.Req_min_subs);
                    }
                    if( HasField("cond_views_month", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "cond_views_month" ) ) ){

                        Cond_views_month =  (long) rdr["cond_views_month"];
                        UnsetNull(Fields.Cond_views_month);
                    }else{
                        SetNull(Fields.Cond_views_month);
                    }
                    if( HasField("cond_subs_month", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "cond_subs_month" ) ) ){

                        Cond_subs_month =  (long) rdr["cond_subs_month"];
                        UnsetNull(Fields.Cond_subs_month);
                    }else{
                        SetNull(Fields.Cond_subs_month);
                    }
                    if( HasField("cond_events_month", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "cond_events_month" ) ) ){

                        Cond_events_month =  (long) rdr["cond_events_month"];
                        UnsetNull(Fields.Cond_events_month);
                    }else{
                        SetNull(Fields.Cond_events_month);
                    }
                    if( HasField("cond_encargos_month", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "cond_encargos_month" ) ) ){

                        Cond_encargos_month =  (long) rdr["cond_encargos_month"];
                        UnsetNull(Fields.Cond_encargos_month);
                    }else{
                        SetNull(Fields.Cond_encargos_month);
                    }
                    if( HasField("cpm", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "cpm" ) ) ){

                        // Convert.ToSingle rather than a cast, for the same reason as in Fill.
                        Cpm =  Convert.ToSingle(rdr["cpm"]);
                        UnsetNull(Fields.Cpm);
                    }else{
                        SetNull(Fields.Cpm);
                    }
                    if( HasField("strike_protection", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "strike_protection" ) ) ){

                        Strike_protection =  (long) rdr["strike_protection"];
                        UnsetNull(Fields.Strike_protection);
                    }else{
                        SetNull(Fields.Strike_protection);
                    }
                    if( HasField("events", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "events" ) ) ){

                        Events =  (long) rdr["events"];
                        UnsetNull(Fields.Events);
                    }else{
                        SetNull(Fields.Events);
                    }
                    if( HasField("encargos", rdr) && !rdr.IsDBNull( rdr.GetOrdinal( "encargos" ) ) ){

                        Encargos =  (long) rdr["encargos"];
                        UnsetNull(Fields.Encargos);
                    }else{
                        SetNull(Fields.Encargos);
                    }
                        }
                        // Clears the dirty mark raised by the setters and SetNull calls above,
                        // which also covers the NULL branches.
                        _isDirty = false;
                        
                        if( _concurrency != ConcurrencyOptions.Ignore ){
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }catch(Exception e){
                    // Every failure, including the not-found case, is rethrown with the SQL text
                    // prefixed to the message.
                    throw new Exception("SQL: " + cmd.CommandText, e);
                }
            }
        }
        
        /// <summary>
        /// Loading by id alone is Get with no field list, so every column is read and the record
        /// stays writable.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        
        /// <summary>
        /// Clearing the flag does not mark the record dirty; the setters that call it raise the
        /// dirty mark themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;        
        }
        
        /// <summary>
        /// Marking a field null also makes the record dirty, so a later Save writes NULL for that
        /// column.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;         
        }
        
        /// <summary>
        /// Returns the stored flag; all eleven columns are registered by every constructor, so any
        /// of them can be asked.
        /// </summary>
        public bool IsNull(Fields field )
        {
            return _nullDictionary[field];
        }
        
        /// <summary>
        /// Flags every non-key column NULL but leaves the backing values and the key's flag
        /// untouched, then records _id as the old key.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Req_min_subs] = true;
            _nullDictionary[Fields.Cond_views_month] = true;
            _nullDictionary[Fields.Cond_subs_month] = true;
            _nullDictionary[Fields.Cond_events_month] = true;
            _nullDictionary[Fields.Cond_encargos_month] = true;
            _nullDictionary[Fields.Cpm] = true;
            _nullDictionary[Fields.Strike_protection] = true;
            _nullDictionary[Fields.Events] = true;
            _nullDictionary[Fields.Encargos] = true;
             _oldPrimaryKeyValue = _id;
        }
        /// <summary>
        /// Deletes the row whose key is _id, then turns the object back into an unsaved record:
        /// flags reset to NULL, dirty cleared and _isUpdate false, so a later Save inserts a new
        /// row once a setter has run.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [network] WHERE " + "[id]=@id";
            SqliteConnection conn = DAO.SingletonConnection.getConnection( _connectionString );
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                // The current _id, not _oldPrimaryKeyValue, picks the row to delete.
                cmd.Parameters.AddWithValue("@id", _id);
                try
                {
                    cmd.ExecuteNonQuery();                    
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }                    
            }

            // Reached only when the DELETE succeeded, since a failure is rethrown out of the using
            // block first.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }
        
        /// <summary>
        /// Same as Save(false), so a partially loaded record throws instead of saving.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
        
        /// <summary>
        /// Writes the record when it is dirty: INSERT for a new or deleted record, UPDATE for a
        /// loaded one; forceSave lets a read-only record through.
        /// </summary>
        public void Save(bool forceSave)
        {
            // A clean record issues no SQL at all, so calling Save straight after a load does
            // nothing.
            if (!_isDirty) return;
    
            // A partially loaded record would write NULL over the columns it never read, so
            // saving it needs forceSave.
            if(_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("network is in a read-only state because only partial fields have been loaded!");
            }
            
            // INSERT path, taken by records built without loading and by records reset by Delete.
            if (!_isUpdate)
            {
                SqliteConnection conn = DAO.SingletonConnection.getConnection( _connectionString );
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {                       
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // Both statements run in one command, and ExecuteScalar returns the first
                        // column of the first result row, which is the rowid of the new row.
                        cmd.CommandText = "INSERT INTO [network] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
                        // A field marked null is written as SQL NULL; a record saved with unset
                        // fields reads them back as null.
                        cmd.Parameters.Add(IsNull(Fields.Cond_encargos_month) ? new SqliteParameter("@val1", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int32 ){Value = _cond_encargos_month});	
                        cmd.Parameters.Add(IsNull(Fields.Cond_events_month) ? new SqliteParameter("@val2", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int32 ){Value = _cond_events_month});	
                        cmd.Parameters.Add(IsNull(Fields.Cond_subs_month) ? new SqliteParameter("@val3", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int32 ){Value = _cond_subs_month});	
                        cmd.Parameters.Add(IsNull(Fields.Cond_views_month) ? new SqliteParameter("@val4", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int32 ){Value = _cond_views_month});	
                        cmd.Parameters.Add(IsNull(Fields.Cpm) ? new SqliteParameter("@val5", System.Data.DbType.Single ){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Single ){Value = _cpm});	
                        cmd.Parameters.Add(IsNull(Fields.Encargos) ? new SqliteParameter("@val6", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int32 ){Value = _encargos});	
                        cmd.Parameters.Add(IsNull(Fields.Events) ? new SqliteParameter("@val7", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int32 ){Value = _events});	
                        // Name goes in as SQL NULL when null, so a later load sees a null Name.
                        cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", System.Data.DbType.String ){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.String ){Value = _name});	
                        cmd.Parameters.Add(IsNull(Fields.Req_min_subs) ? new SqliteParameter("@val9", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int32 ){Value = _req_min_subs});	
                        cmd.Parameters.Add(IsNull(Fields.Strike_protection) ? new SqliteParameter("@val10", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int32 ){Value = _strike_protection});		
                        
                        object result = cmd.ExecuteScalar();
                        // Assigned to the field rather than through the Id setter, so the record
                        // is not made dirty again before the flag is cleared below.
                        _id = (long) result;
                        _oldPrimaryKeyValue = _id;

                        _isUpdate = true;
                        _isDirty = false;
                        
                        if( _concurrency != ConcurrencyOptions.Ignore ){
                            // The snapshot is built from a new DAO.Network constructed with the
                            // new key, not from this object.
                            _concurrencyArray = GetSerializedObject(new DAO.Network(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A message containing "is full" is handed to
                        // SqliteDatabase.HandleDiskFullException instead of being wrapped; the
                        // flag assignments above did not run, so the record stays dirty and
                        // unsaved.
                        if( ex.Message.Contains("is full") ){
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex );
                        }else{
                            throw new Exception("SQL: " + cmd.CommandText, ex);                    
                        }
                    }
                }
            }
            else
            {        
                // UPDATE path, taken by records that were loaded or already inserted.
                SqliteConnection conn = DAO.SingletonConnection.getConnection( _connectionString );
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                        // All ten columns are written, not only those that changed, which is why a
                        // partially loaded record needs forceSave to get here.
                        cmd.CommandText = "UPDATE [network] SET [cond_encargos_month]=@val1,[cond_events_month]=@val2,[cond_subs_month]=@val3,[cond_views_month]=@val4,[cpm]=@val5,[encargos]=@val6,[events]=@val7,[name]=@val8,[req_min_subs]=@val9,[strike_protection]=@val10 WHERE id=@val11"; 
                            cmd.Parameters.Add(IsNull(Fields.Cond_encargos_month) ? new SqliteParameter("@val1", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int32 ){Value = _cond_encargos_month});	
                            cmd.Parameters.Add(IsNull(Fields.Cond_events_month) ? new SqliteParameter("@val2", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int32 ){Value = _cond_events_month});	
                            cmd.Parameters.Add(IsNull(Fields.Cond_subs_month) ? new SqliteParameter("@val3", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int32 ){Value = _cond_subs_month});	
                            cmd.Parameters.Add(IsNull(Fields.Cond_views_month) ? new SqliteParameter("@val4", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int32 ){Value = _cond_views_month});	
                            cmd.Parameters.Add(IsNull(Fields.Cpm) ? new SqliteParameter("@val5", System.Data.DbType.Single ){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Single ){Value = _cpm});	
                            cmd.Parameters.Add(IsNull(Fields.Encargos) ? new SqliteParameter("@val6", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int32 ){Value = _encargos});	
                            cmd.Parameters.Add(IsNull(Fields.Events) ? new SqliteParameter("@val7", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int32 ){Value = _events});	
                            cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", System.Data.DbType.String ){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.String ){Value = _name});	
                            cmd.Parameters.Add(IsNull(Fields.Req_min_subs) ? new SqliteParameter("@val9", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int32 ){Value = _req_min_subs});	
                            cmd.Parameters.Add(IsNull(Fields.Strike_protection) ? new SqliteParameter("@val10", System.Data.DbType.Int32 ){Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int32 ){Value = _strike_protection});	
                        // The WHERE key is the one recorded at load or at the last save, not the
                        // current _id.
                        cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
                        // The check runs before the statement executes, so when the data differ
                        // nothing is written and the record stays dirty.
                        if( _concurrency != ConcurrencyOptions.Ignore && !IsDataEqual() ){
                            throw new DAO.OutOfSyncException("network: Row is out of sync with database! Changes not written to database!");
                        }
                        
                        try{
                            cmd.ExecuteNonQuery();
                            // After success the current key becomes the old key used by the next
                            // update.
                            _oldPrimaryKeyValue = _id;

                            _isUpdate = true;
                            _isDirty = false;
                            
                            if( _concurrency != ConcurrencyOptions.Ignore ){
                                // Refreshing the snapshot makes the next Save compare against the
                                // values just written.
                                _concurrencyArray = GetSerializedObject(new DAO.Network(_id));
                            }
                        }
                        catch (Exception ex)
                        {
                            if( ex.Message.Contains("is full") ){
                                SqliteDatabase.HandleDiskFullException((SqliteException)ex );
                            }else{
                                throw new Exception("SQL: " + cmd.CommandText, ex);                    
                            }
                        } 
                    }
                }        
            }

        
        /// <summary>
        /// Returns every row of the table as a DataTable; each row can be passed to the DataRow
        /// constructors.
        /// </summary>
        internal static System.Data.DataTable GetAll(  )
        {
            return GetBySqlStatement("SELECT * FROM [network]");
        }
    
        internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // x is the placeholder index and counts every argument, while paramCount counts string
            // arguments only, so the two diverge after the first non-string.
            int x = 0;
            int paramCount = 1;
            System.Collections.Generic.Dictionary<string,string> params_dict = new System.Collections.Generic.Dictionary<string,string>();
            foreach(object param in sqlParams)
            {
                // Note: We don't quote string or date objects, the user 
                // needs to do that in the sql parameters themselves to
                // prevent sql-injection attacks.
                if( param is string ){
                    // The quoted form is replaced first; replacing the bare {x} first would leave
                    // the quotes around @valN and turn it into a string literal.
                    sql = sql.Replace("\'{" + x + "}\'", "@val"+ paramCount);
                    sql = sql.Replace("{" + x + "}", "@val"+ paramCount);
                    params_dict.Add("@val"+ paramCount, (string)param );
                    ++paramCount;
                }else{
                    // Non-string values are inserted as text, so their ToString form must be valid
                    // SQL; a float is formatted by the invariant culture.
                    sql = sql.Replace("{" + x + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                ++x;
            }
            // Static, so it reads the connection string directly instead of the instance field.
            SqliteConnection conn = DAO.SingletonConnection.getConnection( Universal.GetConnectionString() );
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                // Each string argument is bound by its generated name, with its value kept as a
                // string.
                foreach(System.Collections.Generic.KeyValuePair<string,string> par in params_dict){
                    cmd.Parameters.AddWithValue(par.Key, par.Value);   
                }
                try
                {
                    using (SqliteDataAdapter sda = new SqliteDataAdapter())
                    {
                        using(System.Data.DataSet ds = new System.Data.DataSet())
                        {
                            sda.SelectCommand = cmd;
                            sda.Fill(ds);
                            // Returns the first table of the filled DataSet; if the query yields
                            // no table, control falls through to the final return of null.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }catch(Exception e){
                    throw new Exception("SQL: " + cmd.CommandText, e);   
                }
            }
            return null;
        }
        
        /// <summary>
        /// Concatenates the byte forms of all eleven properties of cls, in declaration order, into
        /// one array. With Name "abc" the result is 79 bytes: nine longs of 8 bytes, 4 bytes for
        /// Cpm and 3 for the name; a null Name contributes no bytes.
        /// </summary>
        private byte[] GetSerializedObject(Network cls)
        {
            byte[] serializedCls;
            byte[] serializedCls_Id = ObjectToByteArray( cls.Id );
            byte[] serializedCls_Name = ObjectToByteArray( cls.Name );
            byte[] serializedCls_Req_min_subs = ObjectToByteArray( cls.Req_min_subs );
            byte[] serializedCls_Cond_views_month = ObjectToByteArray( cls.Cond_views_month );
            byte[] serializedCls_Cond_subs_month = ObjectToByteArray( cls.Cond_subs_month );
            byte[] serializedCls_Cond_events_month = ObjectToByteArray( cls.Cond_events_month );
            byte[] serializedCls_Cond_encargos_month = ObjectToByteArray( cls.Cond_encargos_month );
            byte[] serializedCls_Cpm = ObjectToByteArray( cls.Cpm );
            byte[] serializedCls_Strike_protection = ObjectToByteArray( cls.Strike_protection );
            byte[] serializedCls_Events = ObjectToByteArray( cls.Events );
            byte[] serializedCls_Encargos = ObjectToByteArray( cls.Encargos );


            // Sized to the sum of the parts; each Array.Copy below writes its part at the running
            // total of the lengths before it.
            serializedCls = new byte[
                serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length + serializedCls_Cond_events_month.Length + serializedCls_Cond_encargos_month.Length + serializedCls_Cpm.Length + serializedCls_Strike_protection.Length + serializedCls_Events.Length + serializedCls_Encargos.Length
            ];

            System.Array.Copy( serializedCls_Id, 0, serializedCls, 0, serializedCls_Id.Length );
            System.Array.Copy( serializedCls_Name, 0, serializedCls, serializedCls_Id.Length, serializedCls_Name.Length );
            System.Array.Copy( serializedCls_Req_min_subs, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length, serializedCls_Req_min_subs.Length );
            System.Array.Copy( serializedCls_Cond_views_month, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length, serializedCls_Cond_views_month.Length );
            System.Array.Copy( serializedCls_Cond_subs_month, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length, serializedCls_Cond_subs_month.Length );
            System.Array.Copy( serializedCls_Cond_events_month, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length, serializedCls_Cond_events_month.Length );
            System.Array.Copy( serializedCls_Cond_encargos_month, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length + serializedCls_Cond_events_month.Length, serializedCls_Cond_encargos_month.Length );
            System.Array.Copy( serializedCls_Cpm, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length + serializedCls_Cond_events_month.Length + serializedCls_Cond_encargos_month.Length, serializedCls_Cpm.Length );
            System.Array.Copy( serializedCls_Strike_protection, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length + serializedCls_Cond_events_month.Length + serializedCls_Cond_encargos_month.Length + serializedCls_Cpm.Length, serializedCls_Strike_protection.Length );
            System.Array.Copy( serializedCls_Events, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length + serializedCls_Cond_events_month.Length + serializedCls_Cond_encargos_month.Length + serializedCls_Cpm.Length + serializedCls_Strike_protection.Length, serializedCls_Events.Length );
            System.Array.Copy( serializedCls_Encargos, 0, serializedCls, serializedCls_Id.Length + serializedCls_Name.Length + serializedCls_Req_min_subs.Length + serializedCls_Cond_views_month.Length + serializedCls_Cond_subs_month.Length + serializedCls_Cond_events_month.Length + serializedCls_Cond_encargos_month.Length + serializedCls_Cpm.Length + serializedCls_Strike_protection.Length + serializedCls_Events.Length, serializedCls_Encargos.Length );

            return serializedCls;
        }
        
        /// <summary>
        /// Builds a DAO.Network from this.Id, serializes it the same way as the snapshot and
        /// compares byte by byte; a length difference, such as a name changing from "ab" to "abc",
        /// settles the result at once.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Network newCls = new DAO.Network(this.Id);
            
            // The snapshot from the last load or save, not the current in-memory values, so local
            // edits that are not yet saved do not count as a conflict.
            byte[] originalArray = _concurrencyArray;
            byte[] newArray = GetSerializedObject(newCls);
            
            if(originalArray.Length != newArray.Length){
                return false;
            }
            
            for( int x = 0; x < originalArray.Length; ++x )
            {
                if(originalArray[x] != newArray[x]){
                    return false;
                }
            }
            
            return true;
        }
        
        /// <summary>
        /// Converts one property value to bytes: null gives an empty array, a string its UTF-8
        /// bytes, a long 8 bytes and a float 4 bytes from BitConverter in machine byte order, and
        /// anything else the UTF-8 of its ToString.
        /// </summary>
        private byte[] ObjectToByteArray(System.Object obj)
        {
            if( obj == null )
                return new byte[0];
            if( obj is string )
                return System.Text.Encoding.UTF8.GetBytes((string)obj);
            if( obj is long )
                return BitConverter.GetBytes((long)obj);
            if( obj is float )
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
    }
}
