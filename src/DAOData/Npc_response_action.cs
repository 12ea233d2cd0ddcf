/*
 * Maps one row of the SQLite table npc_response_action to an object holding a name and six integer
 * columns, and loads, inserts, updates and deletes that row. Each constructor first builds two
 * per-field dictionaries, one of null flags and one of column names, and only then loads data
 * through Get (by id, optionally a subset of columns) or Fill (from a DataRow), because both
 * loaders read those dictionaries. Property setters and SetNull mark the object dirty, and Save
 * then inserts when the object holds no loaded or saved row, and otherwise updates the row by its
 * previously loaded key. A partial load puts the object in a read-only state that Save refuses
 * without forceSave. When a concurrency option other than Ignore is chosen, a byte snapshot of the
 * values is taken after each load or write and compared with a fresh read before every update.
 * Static helpers run SELECT statements with numbered placeholders into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Mono.Data.Sqlite;
using UnityEngine;
using Fields = DAO.Npc_response_action.Fields;
using ConcurrencyOptions = DAO.Npc_response_action.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Base class for npc_response_action.
    /// </summary>
	[System.Serializable]
	public abstract class Npc_response_action
    {

        #region Private Member Variables
        /// <summary>
        /// Row key as currently held; Delete uses it directly, while the UPDATE in Save matches on
        /// _oldPrimaryKeyValue instead.
        /// </summary>
        private long _id;
        private string _name;
        private long _min_affinity;
        private long _dispersion_affinity;
        private long _inc_affinity_per_day;
        private long _inc_affinity_constant;
        private long _inc_social_life;
        private long _inc_relation;
        /// <summary>
        /// Set by every property setter and by SetNull, and cleared after a load or a successful
        /// write; while it is false, Save returns without touching the database.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Copied in each constructor from the ConnectionString field, whose initializer runs
        /// before any constructor body, so it already holds Universal.GetConnectionString() at that
        /// point.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Chooses Save's branch: false sends an INSERT, true an UPDATE. The loading constructors
        /// set it true, the others false, a successful insert sets it true and Delete sets it back
        /// to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// True after a load that did not bring every column: a non-empty field list passed to a
        /// constructor, or a DataRow that lacks any column in Fill.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken only when concurrency is not Ignore;
        /// IsDataEqual compares it with a fresh read before an update.
        /// </summary>
        private byte[] _concurrencyArray;

		#endregion

        #region Constructors, Destructors
		
		/// <summary>
		/// New unsaved object: every field starts flagged null and _isUpdate is false, so the first
		/// Save after a property is set inserts a row and writes NULL for each field never
		/// assigned. _id is still 0 when it is copied into _oldPrimaryKeyValue.
		/// </summary>
		protected Npc_response_action()
		{
		    _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			// Every field begins flagged null; the loaders and setters clear the flag only for
			// values they actually receive.
			_nullDictionary = new Dictionary<Fields, bool>();

			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Min_affinity, true);
			_nullDictionary.Add(Fields.Dispersion_affinity, true);
			_nullDictionary.Add(Fields.Inc_affinity_per_day, true);
			_nullDictionary.Add(Fields.Inc_affinity_constant, true);
			_nullDictionary.Add(Fields.Inc_social_life, true);
			_nullDictionary.Add(Fields.Inc_relation, true);
						
			_internalNameDictionary = new Dictionary<Fields, string>();

			// The key column name comes from LayerGenPrimaryKey and the others are literal column
			// names; Fill looks columns up through this map, and Get builds its partial column
			// list from it.
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
			_internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
			_internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
			_internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
			_internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
			_internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");

            // Recorded after loading so that a later UPDATE targets the key as loaded, even if a
            // subclass changes Id through its protected setter before saving.
            _oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// Loads the full row for id. Get throws when no row has that id, so construction fails
		/// rather than yielding an empty object.
		/// </summary>
		protected Npc_response_action(long id)
		{
		    _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();

			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Min_affinity, true);
			_nullDictionary.Add(Fields.Dispersion_affinity, true);
			_nullDictionary.Add(Fields.Inc_affinity_per_day, true);
			_nullDictionary.Add(Fields.Inc_affinity_constant, true);
			_nullDictionary.Add(Fields.Inc_social_life, true);
			_nullDictionary.Add(Fields.Inc_relation, true);
						
			_internalNameDictionary = new Dictionary<Fields, string>();

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
			_internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
			_internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
			_internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
			_internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
			_internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");
			
			// Get must run after both dictionaries exist, because it reads and writes the null
			// flags for every column.
			Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list leaves the object read-only, so
        /// Save then needs forceSave; a null or empty list loads every column and leaves it
        /// writable. Example: fields {Name} selects [id],[name], and the six numeric fields stay
        /// flagged null with value 0.
        /// </summary>
        protected Npc_response_action(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // Any non-empty list counts, even one that names every field.
            _isReadOnly = (fields != null && fields.Count != 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Min_affinity, true);
            _nullDictionary.Add(Fields.Dispersion_affinity, true);
            _nullDictionary.Add(Fields.Inc_affinity_per_day, true);
            _nullDictionary.Add(Fields.Inc_affinity_constant, true);
            _nullDictionary.Add(Fields.Inc_social_life, true);
            _nullDictionary.Add(Fields.Inc_relation, true);

            _internalNameDictionary = new Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
            _internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
            _internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
            _internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
            _internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
            _internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow, such as one row of the table GetAll returns. A row
        /// missing any column leaves the object read-only; a DBNull value only flags that field
        /// null.
        /// </summary>
        protected Npc_response_action(DataRow dr)
        {
		    _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			_nullDictionary = new Dictionary<Fields, bool>();

			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Min_affinity, true);
			_nullDictionary.Add(Fields.Dispersion_affinity, true);
			_nullDictionary.Add(Fields.Inc_affinity_per_day, true);
			_nullDictionary.Add(Fields.Inc_affinity_constant, true);
			_nullDictionary.Add(Fields.Inc_social_life, true);
			_nullDictionary.Add(Fields.Inc_relation, true);
						
			_internalNameDictionary = new Dictionary<Fields, string>();

			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
			_internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
			_internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
			_internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
			_internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
			_internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");
			
			Fill(dr);
			// Must follow Fill, because the setters called inside it set _isDirty to true; a
			// freshly filled object counts as unchanged.
			_isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the parameterless constructor but with a chosen concurrency mode; the first
        /// snapshot is taken by Save right after the insert.
        /// </summary>
        protected Npc_response_action(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Min_affinity, true);
            _nullDictionary.Add(Fields.Dispersion_affinity, true);
            _nullDictionary.Add(Fields.Inc_affinity_per_day, true);
            _nullDictionary.Add(Fields.Inc_affinity_constant, true);
            _nullDictionary.Add(Fields.Inc_social_life, true);
            _nullDictionary.Add(Fields.Inc_relation, true);

            _internalNameDictionary = new Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
            _internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
            _internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
            _internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
            _internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
            _internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");

            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Full load by id with a chosen concurrency mode; when the mode is not Ignore, Get ends by
        /// taking the snapshot that Save later checks.
        /// </summary>
        protected Npc_response_action(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Min_affinity, true);
            _nullDictionary.Add(Fields.Dispersion_affinity, true);
            _nullDictionary.Add(Fields.Inc_affinity_per_day, true);
            _nullDictionary.Add(Fields.Inc_affinity_constant, true);
            _nullDictionary.Add(Fields.Inc_social_life, true);
            _nullDictionary.Add(Fields.Inc_relation, true);

            _internalNameDictionary = new Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
            _internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
            _internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
            _internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
            _internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
            _internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a chosen concurrency mode; the read-only rule is the same as for the
        /// constructor without one.
        /// </summary>
        protected Npc_response_action(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = (fields != null && fields.Count != 0);
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Min_affinity, true);
            _nullDictionary.Add(Fields.Dispersion_affinity, true);
            _nullDictionary.Add(Fields.Inc_affinity_per_day, true);
            _nullDictionary.Add(Fields.Inc_affinity_constant, true);
            _nullDictionary.Add(Fields.Inc_social_life, true);
            _nullDictionary.Add(Fields.Inc_relation, true);

            _internalNameDictionary = new Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
            _internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
            _internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
            _internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
            _internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
            _internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow load with a chosen concurrency mode; Fill takes the snapshot itself when the
        /// mode is not Ignore.
        /// </summary>
        protected Npc_response_action(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>();

            _nullDictionary.Add(Fields.Id, true);
            _nullDictionary.Add(Fields.Name, true);
            _nullDictionary.Add(Fields.Min_affinity, true);
            _nullDictionary.Add(Fields.Dispersion_affinity, true);
            _nullDictionary.Add(Fields.Inc_affinity_per_day, true);
            _nullDictionary.Add(Fields.Inc_affinity_constant, true);
            _nullDictionary.Add(Fields.Inc_social_life, true);
            _nullDictionary.Add(Fields.Inc_relation, true);

            _internalNameDictionary = new Dictionary<Fields, string>();

            _internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);
            _internalNameDictionary.Add(Fields.Name, "name");
            _internalNameDictionary.Add(Fields.Min_affinity, "min_affinity");
            _internalNameDictionary.Add(Fields.Dispersion_affinity, "dispersion_affinity");
            _internalNameDictionary.Add(Fields.Inc_affinity_per_day, "inc_affinity_per_day");
            _internalNameDictionary.Add(Fields.Inc_affinity_constant, "inc_affinity_constant");
            _internalNameDictionary.Add(Fields.Inc_social_life, "inc_social_life");
            _internalNameDictionary.Add(Fields.Inc_relation, "inc_relation");

            Fill(dr);
            _isDirty = false;

            _oldPrimaryKeyValue = _id;
        }

		#endregion

	    #region Public Properties
        
        /// <summary>
        /// The setter is protected and marks the object dirty without touching the Id null flag;
        /// Fill and Get clear that flag themselves after assigning.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }
        
        /// <summary>
        /// The only property whose setter can mark its own field null; the numeric setters can only
        /// clear the flag, so a numeric column is set to NULL through SetNull.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set 
            { 
                _name = value; 
                _isDirty = true; 
                // Assigning null marks the name null, so Save writes NULL for it.
                if (value == null)
                    SetNull(Fields.Name);
                else
                    UnsetNull(Fields.Name); 
            }
        }
        
        /// <summary>
        /// Each numeric setter stores the value, marks the object dirty and clears the null flag,
        /// so assigning 0 makes Save write 0 rather than NULL.
        /// </summary>
        public virtual long Min_affinity
        {
            get { return _min_affinity; }
            set { _min_affinity = value; _isDirty = true; UnsetNull(Fields.Min_affinity); }
        }
        
        public virtual long Dispersion_affinity
        {
            get { return _dispersion_affinity; }
            set { _dispersion_affinity = value; _isDirty = true; UnsetNull(Fields.Dispersion_affinity); }
        }
        
        public virtual long Inc_affinity_per_day
        {
            get { return _inc_affinity_per_day; }
            set { _inc_affinity_per_day = value; _isDirty = true; UnsetNull(Fields.Inc_affinity_per_day); }
        }
        
        public virtual long Inc_affinity_constant
        {
            get { return _inc_affinity_constant; }
            set { _inc_affinity_constant = value; _isDirty = true; UnsetNull(Fields.Inc_affinity_constant); }
        }
        
        public virtual long Inc_social_life
        {
            get { return _inc_social_life; }
            set { _inc_social_life = value; _isDirty = true; UnsetNull(Fields.Inc_social_life); }
        }
        
        public virtual long Inc_relation
        {
            get { return _inc_relation; }
            set { _inc_relation = value; _isDirty = true; UnsetNull(Fields.Inc_relation); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies each column present in the row into its field through the property setters. A
        /// DBNull value flags the field null and leaves the previous value in place (0 or null in a
        /// new object); a missing column flags it null and switches the object to read-only, since
        /// a Save would write NULL over that column. The (long) casts expect boxed Int64 values;
        /// any other boxed type throws InvalidCastException.
        /// </summary>
        protected void Fill(DataRow dr)
        {
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
					SetNull(Fields.Id);
                else
                {
					// The protected Id setter marks the object dirty; the constructors clear
					// _isDirty after Fill returns.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
	        }
			else
			{
				// A row without the key column still fills the other fields, but Save now needs
				// forceSave.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
					SetNull(Fields.Name);
                else
                {
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Min_affinity], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_affinity]] == DBNull.Value)
					SetNull(Fields.Min_affinity);
                else
                {
					Min_affinity = (long)dr[_internalNameDictionary[Fields.Min_affinity]];
                    UnsetNull(Fields.Min_affinity);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_affinity);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Dispersion_affinity], dr))
			{
				if (dr[_internalNameDictionary[Fields.Dispersion_affinity]] == DBNull.Value)
					SetNull(Fields.Dispersion_affinity);
                else
                {
					Dispersion_affinity = (long)dr[_internalNameDictionary[Fields.Dispersion_affinity]];
                    UnsetNull(Fields.Dispersion_affinity);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Dispersion_affinity);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Inc_affinity_per_day], dr))
			{
				if (dr[_internalNameDictionary[Fields.Inc_affinity_per_day]] == DBNull.Value)
					SetNull(Fields.Inc_affinity_per_day);
                else
                {
					Inc_affinity_per_day = (long)dr[_internalNameDictionary[Fields.Inc_affinity_per_day]];
                    UnsetNull(Fields.Inc_affinity_per_day);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Inc_affinity_per_day);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Inc_affinity_constant], dr))
			{
				if (dr[_internalNameDictionary[Fields.Inc_affinity_constant]] == DBNull.Value)
					SetNull(Fields.Inc_affinity_constant);
                else
                {
					Inc_affinity_constant = (long)dr[_internalNameDictionary[Fields.Inc_affinity_constant]];
                    UnsetNull(Fields.Inc_affinity_constant);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Inc_affinity_constant);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Inc_social_life], dr))
			{
				if (dr[_internalNameDictionary[Fields.Inc_social_life]] == DBNull.Value)
					SetNull(Fields.Inc_social_life);
                else
                {
					Inc_social_life = (long)dr[_internalNameDictionary[Fields.Inc_social_life]];
                    UnsetNull(Fields.Inc_social_life);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Inc_social_life);
			}
	        
			if (HasField(_internalNameDictionary[Fields.Inc_relation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Inc_relation]] == DBNull.Value)
					SetNull(Fields.Inc_relation);
                else
                {
					Inc_relation = (long)dr[_internalNameDictionary[Fields.Inc_relation]];
                    UnsetNull(Fields.Inc_relation);
                }
	        }
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Inc_relation);
			}
			
            // Taken after all setters have run, so the snapshot reflects the values just read.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's column names with an exact, case-sensitive string comparison; Get
        /// relies on it because a partial SELECT returns only some columns. A reader with no
        /// columns gives false.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.GetName(i) == fieldName)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Asks the row's table whether it has a column of that name; Fill uses it to tell a
		/// missing column from a NULL value.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
		    return row.Table.Columns.Contains(fieldName);
		}

        /// <summary>
        /// Builds a SELECT of either every column or id plus the listed ones, runs it for the given
        /// id and copies each present, non-NULL column into its field through the setters; absent
        /// or NULL columns are flagged null. Any failure, including the RowNotFoundException for a
        /// missing id, reaches the caller wrapped in an Exception whose message is "SQL: " followed
        /// by the command text, with the original error as inner exception.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
			// The key starts every partial column list. Example: {Name, Min_affinity} gives
			// "[id],[name],[min_affinity]," and the trim below removes the final comma.
			string sqlCommandFields = "[id],";
			
			if (fields == null || fields.Count == 0) sqlCommandFields = "*";
			else
			{
				foreach (Fields field in fields)
					sqlCommandFields += "[" + _internalNameDictionary[field] + "],";
				sqlCommandFields = sqlCommandFields.TrimEnd(',');
			}
			
			// id is a long, so it is concatenated as plain digits.
			string sqlCommand = "SELECT " + sqlCommandFields + " FROM [npc_response_action] WHERE id=" + id;
			var conn = DAO.SingletonConnection.getConnection(_connectionString);
			
			using (var cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				cmd.Connection = conn;
				
				try
				{
					using (SqliteDataReader dr = cmd.ExecuteReader())
					{
						// Thrown inside the try, so the catch below wraps it like any other error.
						if (!dr.HasRows) throw new DAO.RowNotFoundException("npc_response_action: " +
											"Could not find row with id of " + id);
						while (dr.Read())
						{
							// The key is read without a HasField check, because every SELECT built
							// above contains id.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							// HasField comes first, so GetOrdinal is only asked for columns that
							// this SELECT returned.
							if (HasField("name", dr) && !dr.IsDBNull(dr.GetOrdinal("name")))
							{
								Name = (string)dr["name"];
								UnsetNull(Fields.Name);
							}
							else
								SetNull(Fields.Name);
							if (HasField("min_affinity", dr) && !dr.IsDBNull(dr.GetOrdinal("min_affinity")))
							{
								Min_affinity = (long)dr["min_affinity"];
								UnsetNull(Fields.Min_affinity);
							}
							else
								SetNull(Fields.Min_affinity);
							if (HasField("dispersion_affinity", dr) && !dr.IsDBNull(dr.GetOrdinal("dispersion_affinity")))
							{
								Dispersion_affinity = (long)dr["dispersion_affinity"];
								UnsetNull(Fields.Dispersion_affinity);
							}
							else
								SetNull(Fields.Dispersion_affinity);
							if (HasField("inc_affinity_per_day", dr) && !dr.IsDBNull(dr.GetOrdinal("inc_affinity_per_day")))
							{
								Inc_affinity_per_day = (long)dr["inc_affinity_per_day"];
								UnsetNull(Fields.Inc_affinity_per_day);
							}
							else
								SetNull(Fields.Inc_affinity_per_day);
							if (HasField("inc_affinity_constant", dr) && !dr.IsDBNull(dr.GetOrdinal("inc_affinity_constant")))
							{
								Inc_affinity_constant = (long)dr["inc_affinity_constant"];
								UnsetNull(Fields.Inc_affinity_constant);
							}
							else
								SetNull(Fields.Inc_affinity_constant);
							if (HasField("inc_social_life", dr) && !dr.IsDBNull(dr.GetOrdinal("inc_social_life")))
							{
								Inc_social_life = (long)dr["inc_social_life"];
								UnsetNull(Fields.Inc_social_life);
							}
							else
								SetNull(Fields.Inc_social_life);
							if (HasField("inc_relation", dr) && !dr.IsDBNull(dr.GetOrdinal("inc_relation")))
							{
								Inc_relation = (long)dr["inc_relation"];
								UnsetNull(Fields.Inc_relation);
							}
							else
								SetNull(Fields.Inc_relation);
						}

                        // The setters above marked the object dirty; a fresh load counts as
                        // unchanged.
                        _isDirty = false;

                        // Snapshot of the values as read, compared by IsDataEqual before the next
                        // update.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}

		/// <summary>
		/// A null field list makes Get select every column, so the object stays writable.
		/// </summary>
		private void Get(long id)
		{
		    Get(id, null);
		}

        /// <summary>
        /// Only clears the flag; callers mark the object dirty themselves, as the setters do.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }
        
        /// <summary>
        /// Set the field to null on the next database save.
        /// </summary>
        public void SetNull(Fields field)
        {
            // Marking a field null also marks the object dirty, so the next Save writes NULL
            // for that field.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Check to see if the specified field is set to null.
        /// </summary>
        public bool IsNull(Fields field)
        {
            // Reads the flag kept by SetNull, UnsetNull, the loaders and ResetToDefault; every
            // constructor adds all eight fields, so any of them is found.
            return _nullDictionary[field];
        }
        
        /// <summary>
        /// Flags every non-key field null after a delete, leaving the held values and the Id flag
        /// as they were, and points _oldPrimaryKeyValue at the current _id.
        /// </summary>
        private void ResetToDefault()
        {
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Min_affinity] = true;
			_nullDictionary[Fields.Dispersion_affinity] = true;
			_nullDictionary[Fields.Inc_affinity_per_day] = true;
			_nullDictionary[Fields.Inc_affinity_constant] = true;
			_nullDictionary[Fields.Inc_social_life] = true;
			_nullDictionary[Fields.Inc_relation] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the row with the current _id, then flags the data fields null and clears
        /// _isUpdate and _isDirty. A later Save therefore does nothing until a property is set, and
        /// then inserts a new row with a new key, writing NULL for each field that was not set
        /// again. On a database error the exception is wrapped with the SQL text and the object
        /// state is left as it was.
        /// </summary>
        public void Delete()
        {
            string sql = "DELETE FROM [npc_response_action] WHERE [id]=" + _id;

            var conn = DAO.SingletonConnection.getConnection(_connectionString);

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }

            ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
        }

        /// <summary>
        /// Insert or Update this row into the database depending on the
        /// primary key state.
        /// </summary>
	    public void Save()
	    {
	        Save(false);
	    }

        /// <summary>
        /// Returns at once when nothing changed, even with forceSave. The insert branch fills in
        /// the new key; the update branch writes every data column, or NULL where flagged, to the
        /// row matching _oldPrimaryKeyValue. A SQLite error whose message says the database is full
        /// goes to SqliteDatabase.HandleDiskFullException instead of being wrapped, and is not
        /// rethrown here.
        /// </summary>
        public void Save(bool forceSave)
        {
			if (!_isDirty) return;
			// A partially loaded object refuses to save unless forceSave is passed. Fields that
			// were not loaded are marked null and would be written as NULL.
			if (_isReadOnly && !forceSave) throw new DAO.ReadOnlyException("npc_response_action is in a read-only " +
				"state because only partial fields have been loaded!");
            if (!_isUpdate)
            {
                var conn = DAO.SingletonConnection.getConnection(_connectionString);
	            
                using (var cmd = new SqliteCommand())
                {
                    try
                    {
	                	cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // id is left out of the column list so SQLite assigns it; the second
                        // statement in the same command returns that key. The columns are in
                        // alphabetical order, and @val1 to @val7 follow it.
                        cmd.CommandText = "INSERT INTO [npc_response_action] ([dispersion_affinity],[inc_affinity_constant],[inc_affinity_per_day],[inc_relation],[inc_social_life],[min_affinity],[name]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7); SELECT last_insert_rowid();";
                        // Fields marked null are written as database NULL. The parameter order
                        // @val1 to @val7 must match the column list.
                        cmd.Parameters.Add(IsNull(Fields.Dispersion_affinity) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) {Value = this._dispersion_affinity});
                        cmd.Parameters.Add(IsNull(Fields.Inc_affinity_constant) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) {Value = this._inc_affinity_constant});
                        cmd.Parameters.Add(IsNull(Fields.Inc_affinity_per_day) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) {Value = this._inc_affinity_per_day});
                        cmd.Parameters.Add(IsNull(Fields.Inc_relation) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) {Value = this._inc_relation});
                        cmd.Parameters.Add(IsNull(Fields.Inc_social_life) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) {Value = this._inc_social_life});
                        cmd.Parameters.Add(IsNull(Fields.Min_affinity) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) {Value = this._min_affinity});
                        cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) {Value = this._name});

                        // ExecuteScalar returns the result of the final SELECT, the new rowid as a
                        // long.
                        var pk = cmd.ExecuteScalar();
                        // Assigned to the field rather than through Id, so the object does not
                        // become dirty again.
                        _id = (long)pk;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from an object built from the new id rather than
                            // from this instance.
                            _concurrencyArray = GetSerializedObject(new DAO.Npc_response_action(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message test selects the disk-full case, and the exception is then
                        // cast to SqliteException for the handler.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            }
            else
            {
                var conn = DAO.SingletonConnection.getConnection(_connectionString);

                using (var cmd = new SqliteCommand())
                {
                	cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
					// Every data column is written, not only the changed ones. Example: an object
					// loaded with {Name} only and saved with forceSave sets the six numeric
					// columns to NULL.
					cmd.CommandText = "UPDATE [npc_response_action] SET [dispersion_affinity]=@val1,[inc_affinity_constant]=@val2,[inc_affinity_per_day]=@val3,[inc_relation]=@val4,[inc_social_life]=@val5,[min_affinity]=@val6,[name]=@val7 WHERE id=@val8";
					cmd.Parameters.Add(IsNull(Fields.Dispersion_affinity) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) {Value = this._dispersion_affinity});
					cmd.Parameters.Add(IsNull(Fields.Inc_affinity_constant) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) {Value = this._inc_affinity_constant});
					cmd.Parameters.Add(IsNull(Fields.Inc_affinity_per_day) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) {Value = this._inc_affinity_per_day});
					cmd.Parameters.Add(IsNull(Fields.Inc_relation) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) {Value = this._inc_relation});
					cmd.Parameters.Add(IsNull(Fields.Inc_social_life) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) {Value = this._inc_social_life});
					cmd.Parameters.Add(IsNull(Fields.Min_affinity) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) {Value = this._min_affinity});
					cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.String) {Value = this._name});
					// The key as last loaded or saved, so the row is still found after a subclass
					// changes Id.
					cmd.Parameters.AddWithValue("@val8", this._oldPrimaryKeyValue);

				    // The check runs before the try, so OutOfSyncException reaches the caller
				    // unwrapped and nothing is written; with Ignore it is skipped entirely.
				    if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
				    {
				        throw new DAO.OutOfSyncException("npc_response_action: Row is out of sync with database! Changes not written to database!");
				    }
				    
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // The current key becomes the one that later updates target.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;

                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Fresh snapshot after writing, so the next update compares against
                            // the state just saved.
                            _concurrencyArray = GetSerializedObject(new DAO.Npc_response_action(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + cmd.CommandText, ex);
                        }
                    }
                }
            }
        }

        #endregion
        #region Static Methods

        /// <summary>
        /// Every column of every row, through GetBySqlStatement with no parameters.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [npc_response_action]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int i = 0;
            int j = 1;
            var sqlDictionary = new Dictionary<string, string>();
            foreach (var obj in sqlParams)
            {
                if (obj is string)
                {
                    // The quoted form is replaced first; otherwise the plain replace below would
                    // leave quotes around @valN, and SQL would read it as literal text.
                    sql = sql.Replace("\'{" + i + "}\'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    sqlDictionary.Add("@val" + j, (string)obj);
                    j++;
                }
                else
                {
                    // A null argument is neither a string nor formattable and throws at ToString.
                    sql = sql.Replace("{" + i + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());
                }
                i++;
            }

            // Static, so it has no instance _connectionString and asks Universal for the
            // connection string directly.
            var conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());

            using (var cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                foreach (KeyValuePair<string, string> kvp in sqlDictionary)
                {
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }

                try
                {
                    using (var adapter = new SqliteDataAdapter())
                    {
                        using (var dt = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(dt);
                            // Only the first result table is returned; further tables from a
                            // multi-statement query are dropped.
                            if (dt.Tables.Count > 0) return dt.Tables[0];
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + cmd.CommandText, ex);
                }
            }

            // Reached only when the query yields no table; a failing query throws instead.
            return null;
        }

        /// <summary>
        /// This flattens the fields into one byte array in a fixed order: id, name, then the six
        /// longs. Each long takes 8 bytes. The name takes a 4-byte length followed by its UTF-8
        /// bytes, and is encoded as "" when null. Example: Name "ab" gives 8 + (4 + 2) + 6*8 = 62
        /// bytes.
        /// </summary>
        private byte[] GetSerializedObject(Npc_response_action cls)
        {
            var id = ObjectToByteArray(cls.Id);
            var name = ObjectToByteArray(cls.Name);
            var min_affinity = ObjectToByteArray(cls.Min_affinity);
            var dispersion_affinity = ObjectToByteArray(cls.Dispersion_affinity);
            var inc_affinity_per_day = ObjectToByteArray(cls.Inc_affinity_per_day);
            var inc_affinity_constant = ObjectToByteArray(cls.Inc_affinity_constant);
            var inc_social_life = ObjectToByteArray(cls.Inc_social_life);
            var inc_relation = ObjectToByteArray(cls.Inc_relation);

            // The array length is the sum of the part lengths, and each part starts where the
            // previous ones end. Example: with Name "ab", id fills bytes 0 to 7, the name bytes 8
            // to 13, and Min_affinity starts at byte 14.
            var arr = new byte[id.Length + name.Length + min_affinity.Length + dispersion_affinity.Length + inc_affinity_per_day.Length + inc_affinity_constant.Length + inc_social_life.Length + inc_relation.Length];
            Array.Copy(id, 0, arr, 0, id.Length);
            Array.Copy(name, 0, arr, id.Length, name.Length);
            Array.Copy(min_affinity, 0, arr, id.Length + name.Length, min_affinity.Length);
            Array.Copy(dispersion_affinity, 0, arr, id.Length + name.Length + min_affinity.Length, dispersion_affinity.Length);
            Array.Copy(inc_affinity_per_day, 0, arr, id.Length + name.Length + min_affinity.Length + dispersion_affinity.Length, inc_affinity_per_day.Length);
            Array.Copy(inc_affinity_constant, 0, arr, id.Length + name.Length + min_affinity.Length + dispersion_affinity.Length + inc_affinity_per_day.Length, inc_affinity_constant.Length);
            Array.Copy(inc_social_life, 0, arr, id.Length + name.Length + min_affinity.Length + dispersion_affinity.Length + inc_affinity_per_day.Length + inc_affinity_constant.Length, inc_social_life.Length);
            Array.Copy(inc_relation, 0, arr, id.Length + name.Length + min_affinity.Length + dispersion_affinity.Length + inc_affinity_per_day.Length + inc_affinity_constant.Length + inc_social_life.Length, inc_relation.Length);

            return arr;
        }

        /// <summary>
        /// Builds an object from the current Id, serializes it, and compares the result byte by
        /// byte with the snapshot from the last load or save; any difference in length or content
        /// counts as changed. Example: a snapshot with Name "ab" is 62 bytes, while a stored name
        /// "abc" gives 63, so the length test fails at once. Save calls it only when concurrency is
        /// not Ignore, the same condition under which loads and saves fill _concurrencyArray.
        /// </summary>
        protected bool IsDataEqual()
        {
            var cls = new DAO.Npc_response_action(Id);
            var a1 = _concurrencyArray;
            var a2 = GetSerializedObject(cls);

            if (a1.Length != a2.Length) return false;

            for (var i = 0; i < a1.Length; i++)
                if (a1[i] != a2[i]) return false;

            return true;
        }

        /// <summary>
        /// A string becomes a 4-byte length prefix plus its UTF-8 bytes, so "ab" gives 6 bytes and
        /// names of different lengths always give arrays of different lengths. Any other value goes
        /// through Convert.ToInt64 to an 8-byte BitConverter encoding in the machine's byte order;
        /// both snapshots that are compared come from this method, so their byte order matches.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            // A null name, as one loaded from NULL, is encoded as "", a 4-byte zero length, so it
            // serializes like an empty name.
            if (obj == null) obj = string.Empty;
            var text = obj as string;
            if (text != null)
            {
                var textBytes = Encoding.UTF8.GetBytes(text);
                var lengthBytes = BitConverter.GetBytes(textBytes.Length);
                var result = new byte[lengthBytes.Length + textBytes.Length];
                Array.Copy(lengthBytes, 0, result, 0, lengthBytes.Length);
                Array.Copy(textBytes, 0, result, lengthBytes.Length, textBytes.Length);
                return result;
            }
            return BitConverter.GetBytes(Convert.ToInt64(obj));
        }

        #endregion
	
		#region Private and Protected Member Variables

        /// <summary>
        /// Read once per object from Universal.GetConnectionString().
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Per-field null flags; true makes Save write NULL for that field whatever value the
		/// backing field holds.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each field to its column name, for Fill and for the column list that Get builds.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
        /// <summary>
        /// Key of the row as last loaded or saved; the UPDATE's WHERE uses it, while Delete uses
        /// _id.
        /// </summary>
        private long _oldPrimaryKeyValue;
		
        protected const string LayerGenTableName = "npc_response_action";
		protected const string LayerGenTableNameDelimited = "[npc_response_action]";
		/// <summary>
		/// The same columns in the same alphabetical order as the INSERT and UPDATE text in Save,
		/// without id.
		/// </summary>
		private const string LayerGenFieldNames = "[dispersion_affinity],[inc_affinity_constant],[inc_affinity_per_day],[inc_relation],[inc_social_life],[min_affinity],[name]";
		/// <summary>
		/// One placeholder per column above, in the same order.
		/// </summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7";
        
		/// <summary>
		/// Key column name; Get reads the key by it, and it is the Id entry in
		/// _internalNameDictionary.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Fixed at construction; any value other than Ignore turns on the snapshots and the
		/// out-of-sync check in Save.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		#endregion
	}
} // END namespace DAOData
