/*
 * Maps one row of the SQLite table [story_data] onto an abstract record object that can be loaded,
 * edited, saved and deleted over a shared connection. Each constructor first fills two
 * per-instance maps: a null flag per field and a column name per field. It then optionally loads
 * the row by key (Get) or from a DataRow (Fill); both loaders assign through the property setters
 * and then clear the dirty flag. Save chooses INSERT or UPDATE from _isUpdate, writes NULL for
 * each field flagged null, and matches the UPDATE by the key captured at the last load or save.
 * When a concurrency option other than Ignore is chosen, a byte encoding of the loaded values is
 * kept and compared with a fresh reload before each UPDATE, while static helpers return whole
 * tables for queries with {n} placeholders.
 */
namespace DAOData
{
	#region Namespaces

	#region System Namespaces
	using System;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
    using System.Data;
    using DAO;
    using System.IO;
    using Fields = DAO.Story_data.Fields;
    using ConcurrencyOptions = DAO.Story_data.ConcurrencyOptions;

	#endregion
    #endregion

    #region StructGenerator Generated Code

	[System.SerializableAttribute()]
	public abstract class Story_data 
	{
		#region Constructors

		/// <summary>
		/// A new, unsaved record: _isUpdate is false, so the first Save runs an INSERT. Every field
		/// starts marked null, and unset fields are saved as NULL.
		/// </summary>
		protected Story_data()
		{
			// New records default to ConcurrencyOptions.Ignore, so no snapshot is kept and Save
			// skips the out-of-sync comparison; _concurrency is readonly, so this cannot change
			// later.
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			// The connection string is read once here and kept for the object's lifetime; Get,
			// Delete and Save use this copy, while the static GetBySqlStatement reads it afresh on
			// each call.
			_connectionString = ConnectionString;
			// The flags must exist before Get or Fill runs, because IsNull looks each one up by
			// key and a missing key would throw KeyNotFoundException.
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			// Column names used by Fill and by a partial Get to build the SELECT list; the key
			// column comes from LayerGenPrimaryKey, so both must match the table's columns.
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			// For a new record _id is still 0 here; Save replaces both values with the new rowid
			// after the first INSERT.
			_oldPrimaryKeyValue = _id;
		}	

		/// <summary>
		/// Loads the full row with this key; _isUpdate is true, so a later Save issues an UPDATE.
		/// If no row has the key, Get throws and construction fails.
		/// </summary>
		protected Story_data(Int64 id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			// Get must run after both maps are filled; it also clears _isDirty, which its calls to
			// the property setters set.
			Get(id);
			// Captured after loading so that the UPDATE in Save matches the row by the key it was
			// loaded with.
			_oldPrimaryKeyValue = _id;
		}	

		/// <summary>
		/// Loads only the listed columns plus id, leaving unlisted fields flagged null; a null or
		/// empty list loads every column.
		/// </summary>
		protected Story_data(Int64 id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;			
			// A list with at least one field loads only part of the row, so Save refuses to write
			// unless forced, because the fields that were not loaded would otherwise be stored as
			// NULL.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// Builds the record from a row of a DataTable, such as one returned by GetAll or
        /// GetBySqlStatement. _isDirty is not set before Fill because Fill's setters set it anyway.
        /// </summary>
        protected Story_data(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			// Fill goes through the property setters, which mark the object dirty, so the flag is
			// cleared afterwards; a row missing any mapped column has already made the object
			// read-only.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Same as the parameterless constructor but with a chosen concurrency option; no snapshot
		/// exists until the first Save inserts the row and reloads it.
		/// </summary>
		protected Story_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			_oldPrimaryKeyValue = _id;
		}	

		/// <summary>
		/// Loads the full row like the id-only constructor; with any option other than Ignore, Get
		/// also stores the value snapshot that the UPDATE in Save compares against.
		/// </summary>
		protected Story_data(Int64 id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			Get(id);
			_oldPrimaryKeyValue = _id;
		}	

		/// <summary>
		/// Partial load with a chosen concurrency option; as in the two-argument form, a non-empty
		/// list makes the object read-only.
		/// </summary>
		protected Story_data(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;			
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// Builds from a DataRow with a chosen option; Fill takes the concurrency snapshot at its
        /// end because _concurrency is already assigned when it runs.
        /// </summary>
        protected Story_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary.Add(Fields.Id, true);
			_nullDictionary.Add(Fields.Name, true);
			_nullDictionary.Add(Fields.Condition1_type, true);
			_nullDictionary.Add(Fields.Condition1_min_val, true);
			_nullDictionary.Add(Fields.Condition2_type, true);
			_nullDictionary.Add(Fields.Condition2_min_val, true);
			_nullDictionary.Add(Fields.Duration, true);
			_nullDictionary.Add(Fields.Generate_random, true);
			_nullDictionary.Add(Fields.Can_repeat, true);
			_nullDictionary.Add(Fields.Param1, true);
			_nullDictionary.Add(Fields.Param2, true);
			_nullDictionary.Add(Fields.Param3, true);
			_nullDictionary.Add(Fields.Paramstring1, true);
			_internalNameDictionary.Add(Fields.Id, LayerGenPrimaryKey);	// "id"			
			_internalNameDictionary.Add(Fields.Name, "name");
			_internalNameDictionary.Add(Fields.Condition1_type, "condition1_type");
			_internalNameDictionary.Add(Fields.Condition1_min_val, "condition1_min_val");
			_internalNameDictionary.Add(Fields.Condition2_type, "condition2_type");
			_internalNameDictionary.Add(Fields.Condition2_min_val, "condition2_min_val");
			_internalNameDictionary.Add(Fields.Duration, "duration");
			_internalNameDictionary.Add(Fields.Generate_random, "generate_random");
			_internalNameDictionary.Add(Fields.Can_repeat, "can_repeat");
			_internalNameDictionary.Add(Fields.Param1, "param1");
			_internalNameDictionary.Add(Fields.Param2, "param2");
			_internalNameDictionary.Add(Fields.Param3, "param3");
			_internalNameDictionary.Add(Fields.Paramstring1, "paramstring1");
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
		
		#endregion

		#region Public Properties

        /// <summary>
        /// The setter is protected and marks the object dirty but leaves the null flag alone.
        /// Neither the INSERT nor the UPDATE in Save writes the id column; the INSERT takes the key
        /// from last_insert_rowid instead.
        /// </summary>
        public virtual Int64 Id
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
        /// String setters derive the null flag from the value: null flags the field so that Save
        /// writes NULL, while any other string, even an empty one, clears the flag.
        /// </summary>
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

				if( value == null )
				{
					SetNull(Fields.Name);
				}
				else
				{
					UnsetNull(Fields.Name);
				}			
			}
		}

        public virtual string Condition1_type
		{
			get
			{
				return _condition1_type;
			}
			set
			{
				_condition1_type = value;
				_isDirty = true;

				if( value == null )
				{
					SetNull(Fields.Condition1_type);
				}
				else
				{
					UnsetNull(Fields.Condition1_type);
				}			
			}
		}

        /// <summary>
        /// Numeric setters always clear the null flag because a value type cannot be null; SetNull
        /// is the only way to store NULL for this field.
        /// </summary>
        public virtual Int64 Condition1_min_val
		{
			get
			{
				return _condition1_min_val;
			}
			set
			{
				_condition1_min_val = value;
				_isDirty = true;
				UnsetNull(Fields.Condition1_min_val);
			}
		}

        public virtual string Condition2_type
		{
			get
			{
				return _condition2_type;
			}
			set
			{
				_condition2_type = value;
				_isDirty = true;

				if( value == null )
				{
					SetNull(Fields.Condition2_type);
				}
				else
				{
					UnsetNull(Fields.Condition2_type);
				}			
			}
		}

        public virtual Int64 Condition2_min_val
		{
			get
			{
				return _condition2_min_val;
			}
			set
			{
				_condition2_min_val = value;
				_isDirty = true;
				UnsetNull(Fields.Condition2_min_val);
			}
		}

        /// <summary>
        /// Held as float and sent with DbType.Single, so values have single precision; Fill and Get
        /// convert the stored value with Convert.ToSingle.
        /// </summary>
        public virtual float Duration
		{
			get
			{
				return _duration;
			}
			set
			{
				_duration = value;
				_isDirty = true;
				UnsetNull(Fields.Duration);
			}
		}

        public virtual Int64 Generate_random
		{
			get
			{
				return _generate_random;
			}
			set
			{
				_generate_random = value;
				_isDirty = true;
				UnsetNull(Fields.Generate_random);
			}
		}

        public virtual Int64 Can_repeat
		{
			get
			{
				return _can_repeat;
			}
			set
			{
				_can_repeat = value;
				_isDirty = true;
				UnsetNull(Fields.Can_repeat);
			}
		}

        public virtual Int64 Param1
		{
			get
			{
				return _param1;
			}
			set
			{
				_param1 = value;
				_isDirty = true;
				UnsetNull(Fields.Param1);
			}
		}

        public virtual Int64 Param2
		{
			get
			{
				return _param2;
			}
			set
			{
				_param2 = value;
				_isDirty = true;
				UnsetNull(Fields.Param2);
			}
		}

        public virtual Int64 Param3
		{
			get
			{
				return _param3;
			}
			set
			{
				_param3 = value;
				_isDirty = true;
				UnsetNull(Fields.Param3);
			}
		}

        public virtual string Paramstring1
		{
			get
			{
				return _paramstring1;
			}
			set
			{
				_paramstring1 = value;
				_isDirty = true;

				if( value == null )
				{
					SetNull(Fields.Paramstring1);
				}
				else
				{
					UnsetNull(Fields.Paramstring1);
				}			
			}
		}
 		#endregion

		#region Public Methods

		/// <summary>
		/// Fills the class with values
		/// </summary>
		/// <param name="dr">Datarow containing values</param>
        protected void Fill(DataRow dr)
		{
			// Each field follows the same pattern. A present column holding DBNull flags the field
			// null, and a value is assigned through the setter with its flag cleared. A missing
			// column flags the field null and makes the object read-only, since saving it would
			// overwrite that column with NULL.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value) SetNull(Fields.Id);
				else
				{
					// Assigning through the protected Id setter marks the object dirty; the
					// constructors clear _isDirty after Fill returns. The cast requires the column
					// to hold a boxed Int64.
					Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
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
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value) SetNull(Fields.Name);
				else
				{
					// A direct cast, so a non-text value in this column throws
					// InvalidCastException.
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if (HasField(_internalNameDictionary[Fields.Condition1_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Condition1_type]] == DBNull.Value) SetNull(Fields.Condition1_type);
				else
				{
					Condition1_type = (string)dr[_internalNameDictionary[Fields.Condition1_type]];
					UnsetNull(Fields.Condition1_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Condition1_type);
			}
			if (HasField(_internalNameDictionary[Fields.Condition1_min_val], dr))
			{
				if (dr[_internalNameDictionary[Fields.Condition1_min_val]] == DBNull.Value) SetNull(Fields.Condition1_min_val);
				else
				{
					Condition1_min_val = (Int64)dr[_internalNameDictionary[Fields.Condition1_min_val]];
					UnsetNull(Fields.Condition1_min_val);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Condition1_min_val);
			}
			if (HasField(_internalNameDictionary[Fields.Condition2_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Condition2_type]] == DBNull.Value) SetNull(Fields.Condition2_type);
				else
				{
					Condition2_type = (string)dr[_internalNameDictionary[Fields.Condition2_type]];
					UnsetNull(Fields.Condition2_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Condition2_type);
			}
			if (HasField(_internalNameDictionary[Fields.Condition2_min_val], dr))
			{
				if (dr[_internalNameDictionary[Fields.Condition2_min_val]] == DBNull.Value) SetNull(Fields.Condition2_min_val);
				else
				{
					Condition2_min_val = (Int64)dr[_internalNameDictionary[Fields.Condition2_min_val]];
					UnsetNull(Fields.Condition2_min_val);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Condition2_min_val);
			}
			if (HasField(_internalNameDictionary[Fields.Duration], dr))
			{
				if (dr[_internalNameDictionary[Fields.Duration]] == DBNull.Value) SetNull(Fields.Duration);
				else
				{
					// Convert.ToSingle is used instead of an unboxing cast, because a (float) cast
					// on a boxed double or any other numeric type throws; this accepts any
					// convertible numeric value.
					Duration = Convert.ToSingle(dr[_internalNameDictionary[Fields.Duration]]);
					UnsetNull(Fields.Duration);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Duration);
			}
			if (HasField(_internalNameDictionary[Fields.Generate_random], dr))
			{
				if (dr[_internalNameDictionary[Fields.Generate_random]] == DBNull.Value) SetNull(Fields.Generate_random);
				else
				{
					Generate_random = (Int64)dr[_internalNameDictionary[Fields.Generate_random]];
					UnsetNull(Fields.Generate_random);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Generate_random);
			}
			if (HasField(_internalNameDictionary[Fields.Can_repeat], dr))
			{
				if (dr[_internalNameDictionary[Fields.Can_repeat]] == DBNull.Value) SetNull(Fields.Can_repeat);
				else
				{
					Can_repeat = (Int64)dr[_internalNameDictionary[Fields.Can_repeat]];
					UnsetNull(Fields.Can_repeat);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Can_repeat);
			}
			if (HasField(_internalNameDictionary[Fields.Param1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Param1]] == DBNull.Value) SetNull(Fields.Param1);
				else
				{
					Param1 = (Int64)dr[_internalNameDictionary[Fields.Param1]];
					UnsetNull(Fields.Param1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param1);
			}
			if (HasField(_internalNameDictionary[Fields.Param2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Param2]] == DBNull.Value) SetNull(Fields.Param2);
				else
				{
					Param2 = (Int64)dr[_internalNameDictionary[Fields.Param2]];
					UnsetNull(Fields.Param2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param2);
			}
			if (HasField(_internalNameDictionary[Fields.Param3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Param3]] == DBNull.Value) SetNull(Fields.Param3);
				else
				{
					Param3 = (Int64)dr[_internalNameDictionary[Fields.Param3]];
					UnsetNull(Fields.Param3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Param3);
			}
			if (HasField(_internalNameDictionary[Fields.Paramstring1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Paramstring1]] == DBNull.Value) SetNull(Fields.Paramstring1);
				else
				{
					Paramstring1 = (string)dr[_internalNameDictionary[Fields.Paramstring1]];
					UnsetNull(Fields.Paramstring1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Paramstring1);
			}

            // The snapshot is built only after every field is set, from the values just filled, so
            // a later UPDATE can tell whether the stored row has changed since this load.
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
		}

		/// <summary>
		/// Scans the reader's columns by exact string comparison. Get uses it so that columns left
		/// out of a partial SELECT are flagged null instead of reaching GetOrdinal, which throws
		/// for an absent name.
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
		/// Checks only the DataRow's table schema; a column that exists but holds DBNull is still
		/// reported as present.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
		    return (row.Table.Columns.Contains(fieldName));
		}

		/// <summary>
		/// Builds the SELECT list from the requested fields and always includes id. For example,
		/// fields {Name, Duration} with id 5 give SELECT [id],[name],[duration] FROM [story_data]
		/// WHERE id=5, while a null or empty list gives SELECT *.
		/// </summary>
		protected void Get(Int64 id, List<Fields> fields)
		{
			String sqlFields = "[id],";
			if (fields==null || fields.Count==0)
				sqlFields = "*";
			else
			{
				foreach(Fields field  in fields)
					sqlFields += ("[" + _internalNameDictionary[field] + "],");
				// Removes the trailing comma left by the loop, so "[id],[name]," becomes
				// "[id],[name]".
				sqlFields = sqlFields.TrimEnd(',');
			}
			// The key is an Int64, so it is written into the text as its decimal digits rather
			// than bound as a parameter.
			string sql = "SELECT " + sqlFields + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;
			// Only the command is disposed at the end of this block; this method does not close
			// the connection obtained here.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{								
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// This throw is inside the try, so callers receive it as the inner
						// exception of the System.Exception raised by the catch below, not as a
						// RowNotFoundException.
						if (!reader.HasRows)
							throw new RowNotFoundException("story_data: Could not find row with id of " + id);
						else while (reader.Read())
						{
							// id is read without a presence check because the SELECT list always
							// contains it.
							Id = (Int64)reader[LayerGenPrimaryKey]; UnsetNull(Fields.Id);
							// Each column is flagged null when it was not selected or holds NULL;
							// otherwise its value goes through the setter. These reads use literal
							// column names, which must match the ones in _internalNameDictionary.
							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
								SetNull(Fields.Name);
							else
							{
								Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}
							if (!HasField("condition1_type", reader) || reader.IsDBNull(reader.GetOrdinal("condition1_type")))
								SetNull(Fields.Condition1_type);
							else
							{
								Condition1_type = (string)reader["condition1_type"];
								UnsetNull(Fields.Condition1_type);
							}
							if (!HasField("condition1_min_val", reader) || reader.IsDBNull(reader.GetOrdinal("condition1_min_val")))
								SetNull(Fields.Condition1_min_val);
							else
							{
								Condition1_min_val = (Int64)reader["condition1_min_val"];
								UnsetNull(Fields.Condition1_min_val);
							}
							if (!HasField("condition2_type", reader) || reader.IsDBNull(reader.GetOrdinal("condition2_type")))
								SetNull(Fields.Condition2_type);
							else
							{
								Condition2_type = (string)reader["condition2_type"];
								UnsetNull(Fields.Condition2_type);
							}
							if (!HasField("condition2_min_val", reader) || reader.IsDBNull(reader.GetOrdinal("condition2_min_val")))
								SetNull(Fields.Condition2_min_val);
							else
							{
								Condition2_min_val = (Int64)reader["condition2_min_val"];
								UnsetNull(Fields.Condition2_min_val);
							}
							if (!HasField("duration", reader) || reader.IsDBNull(reader.GetOrdinal("duration")))
								SetNull(Fields.Duration);
							else
							{
								// As in Fill, a conversion instead of a cast, so that a stored
								// double becomes a float.
								Duration = Convert.ToSingle(reader["duration"]);
								UnsetNull(Fields.Duration);
							}
							if (!HasField("generate_random", reader) || reader.IsDBNull(reader.GetOrdinal("generate_random")))
								SetNull(Fields.Generate_random);
							else
							{
								Generate_random = (Int64)reader["generate_random"];
								UnsetNull(Fields.Generate_random);
							}
							if (!HasField("can_repeat", reader) || reader.IsDBNull(reader.GetOrdinal("can_repeat")))
								SetNull(Fields.Can_repeat);
							else
							{
								Can_repeat = (Int64)reader["can_repeat"];
								UnsetNull(Fields.Can_repeat);
							}
							if (!HasField("param1", reader) || reader.IsDBNull(reader.GetOrdinal("param1")))
								SetNull(Fields.Param1);
							else
							{
								Param1 = (Int64)reader["param1"];
								UnsetNull(Fields.Param1);
							}
							if (!HasField("param2", reader) || reader.IsDBNull(reader.GetOrdinal("param2")))
								SetNull(Fields.Param2);
							else
							{
								Param2 = (Int64)reader["param2"];
								UnsetNull(Fields.Param2);
							}
							if (!HasField("param3", reader) || reader.IsDBNull(reader.GetOrdinal("param3")))
								SetNull(Fields.Param3);
							else
							{
								Param3 = (Int64)reader["param3"];
								UnsetNull(Fields.Param3);
							}
							if (!HasField("paramstring1", reader) || reader.IsDBNull(reader.GetOrdinal("paramstring1")))
								SetNull(Fields.Paramstring1);
							else
							{
								Paramstring1 = (string)reader["paramstring1"];
								UnsetNull(Fields.Paramstring1);
							}
							
						}

						// Cleared after the loop because each setter above set it; a freshly
						// loaded object therefore writes nothing on Save until something changes.
						_isDirty = false;

						// Snapshot of the values as loaded, which IsDataEqual compares against
						// before each UPDATE.
						if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
					}
				}
				catch (System.Exception exc)
				{
					// Any failure, including the row-not-found case, is rethrown with the SQL text
					// in the message and the original exception as InnerException.
					throw new System.Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}

		/// <summary>
		/// Loads every column, because a null list makes Get select *.
		/// </summary>
		private void Get(Int64 id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Clears only the flag and does not mark the object dirty; the setters that call it set
		/// _isDirty themselves.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Marking a field null also marks the object dirty, so the next Save writes NULL for that
		/// field.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any Fields value that the
		/// constructors did not register.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every non-key field null, so a later save writes those columns as NULL; the field
		/// values themselves and the Id flag are left unchanged.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Condition1_type] = true;
			_nullDictionary[Fields.Condition1_min_val] = true;
			_nullDictionary[Fields.Condition2_type] = true;
			_nullDictionary[Fields.Condition2_min_val] = true;
			_nullDictionary[Fields.Duration] = true;
			_nullDictionary[Fields.Generate_random] = true;
			_nullDictionary[Fields.Can_repeat] = true;
			_nullDictionary[Fields.Param1] = true;
			_nullDictionary[Fields.Param2] = true;
			_nullDictionary[Fields.Param3] = true;
			_nullDictionary[Fields.Paramstring1] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes the row by the current _id, then turns the object back into an unsaved record,
		/// so the next Save after any change runs an INSERT that receives a new rowid.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[id]=" + _id;
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				try
				{
					// A key with no matching row affects nothing and raises no error.
					cmd.ExecuteNonQuery();                    
				}
				catch (System.Exception exc)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, exc);
				}
			}
			// Reached only when the DELETE succeeded; on failure the exception leaves the object's
			// state as it was.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate false, Save takes the INSERT path; with _isDirty false, nothing is
			// written until a setter or SetNull marks a change.
			_isUpdate = false;
		}

		public void Save()
		{
			// Unforced, so a read-only object that has changes makes Save(bool) throw
			// ReadOnlyException.
			Save(false);
		}

		/// <summary>
		/// The order of the checks matters. An unchanged object returns at once, even when
		/// read-only, and a read-only object with changes throws unless forced. Otherwise _isUpdate
		/// chooses INSERT for new or deleted records and UPDATE for loaded or already inserted
		/// ones.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty) return;
			else if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("story_data is in a read-only state because only partial fields have been loaded!");
			else if (!_isUpdate)
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{					
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// Both statements run in one command, so ExecuteScalar returns the value
						// of the trailing SELECT, which is the rowid SQLite assigned to the
						// inserted row.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// Null fields are stored as SQL NULL, so after a save and reload a field
						// that was null reads back as null and IsNull returns true for it.
						cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = (this.IsNull(Fields.Can_repeat) ? (object)DBNull.Value : _can_repeat) });
						// Parameter numbers follow the alphabetical column order of
						// LayerGenFieldNames, not the order of the properties, so @val2 is
						// condition1_min_val; adding a column means keeping both lists aligned.
						cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = (this.IsNull(Fields.Condition1_min_val) ? (object)DBNull.Value : _condition1_min_val) });
						cmd.Parameters.Add(new SqliteParameter("@val3", DbType.String) { Value = (this.IsNull(Fields.Condition1_type) ? (object)DBNull.Value : _condition1_type) });
						cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = (this.IsNull(Fields.Condition2_min_val) ? (object)DBNull.Value : _condition2_min_val) });
						cmd.Parameters.Add(new SqliteParameter("@val5", DbType.String) { Value = (this.IsNull(Fields.Condition2_type) ? (object)DBNull.Value : _condition2_type) });
						cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Single) { Value = (this.IsNull(Fields.Duration) ? (object)DBNull.Value : _duration) });
						cmd.Parameters.Add(new SqliteParameter("@val7", DbType.Int64) { Value = (this.IsNull(Fields.Generate_random) ? (object)DBNull.Value : _generate_random) });
						cmd.Parameters.Add(new SqliteParameter("@val8", DbType.String) { Value = (this.IsNull(Fields.Name) ? (object)DBNull.Value : _name) });
						cmd.Parameters.Add(new SqliteParameter("@val9", DbType.Int64) { Value = (this.IsNull(Fields.Param1) ? (object)DBNull.Value : _param1) });
						cmd.Parameters.Add(new SqliteParameter("@val10", DbType.Int64) { Value = (this.IsNull(Fields.Param2) ? (object)DBNull.Value : _param2) });
						cmd.Parameters.Add(new SqliteParameter("@val11", DbType.Int64) { Value = (this.IsNull(Fields.Param3) ? (object)DBNull.Value : _param3) });
						cmd.Parameters.Add(new SqliteParameter("@val12", DbType.String) { Value = (this.IsNull(Fields.Paramstring1) ? (object)DBNull.Value : _paramstring1) });
						// The cast below requires the scalar to be a boxed Int64, the type in
						// which SQLite integers are returned.
						object recordsAffected = cmd.ExecuteScalar();
						// _id is set directly instead of through the setter so the object does not
						// become dirty again, and the key used for later UPDATEs moves to the new
						// rowid along with it.
						_id = (Int64)recordsAffected;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
                        
						if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot comes from a DAO.Story_data freshly loaded from the
                            // database, so it reflects the stored values, such as duration read
                            // back through Convert.ToSingle, rather than this object's fields.
                            _concurrencyArray = GetSerializedObject(new DAO.Story_data(_id));
                        }                        
					}
					catch (System.Exception exc)
					{
					    // A disk-full error is recognized only by its message text and handed to
					    // HandleDiskFullException without being rethrown. In that case _isDirty
					    // stays true and _isUpdate is unchanged, so a later Save retries the same
					    // statement. Mono.Data.Sqlite raises it as its SqliteException.
					    if (exc.Message.Contains("is full"))
					    {
					        SqliteDatabase.HandleDiskFullException((SqliteException) exc);
					    }
					    else
					    {
					        // Any other failure is rethrown with the SQL text, leaving _isUpdate
					        // and _isDirty as they were.
					        throw new System.Exception("SQL: " + cmd.CommandText, exc);
					    }
					}
				}
			}
			else
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{					
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// The id column is not in the SET list; the row is matched by @val13, the key
					// captured at the last load or save.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET [can_repeat]=@val1,[condition1_min_val]=@val2,[condition1_type]=@val3,[condition2_min_val]=@val4,[condition2_type]=@val5,[duration]=@val6,[generate_random]=@val7,[name]=@val8,[param1]=@val9,[param2]=@val10,[param3]=@val11,[paramstring1]=@val12 WHERE id=@val13";
					cmd.Parameters.Add(new SqliteParameter("@val1", DbType.Int64) { Value = (this.IsNull(Fields.Can_repeat) ? (object)DBNull.Value : _can_repeat) });
					cmd.Parameters.Add(new SqliteParameter("@val2", DbType.Int64) { Value = (this.IsNull(Fields.Condition1_min_val) ? (object)DBNull.Value : _condition1_min_val) });
					cmd.Parameters.Add(new SqliteParameter("@val3", DbType.String) { Value = (this.IsNull(Fields.Condition1_type) ? (object)DBNull.Value : _condition1_type) });
					cmd.Parameters.Add(new SqliteParameter("@val4", DbType.Int64) { Value = (this.IsNull(Fields.Condition2_min_val) ? (object)DBNull.Value : _condition2_min_val) });
					cmd.Parameters.Add(new SqliteParameter("@val5", DbType.String) { Value = (this.IsNull(Fields.Condition2_type) ? (object)DBNull.Value : _condition2_type) });
					cmd.Parameters.Add(new SqliteParameter("@val6", DbType.Single) { Value = (this.IsNull(Fields.Duration) ? (object)DBNull.Value : _duration) });
					cmd.Parameters.Add(new SqliteParameter("@val7", DbType.Int64) { Value = (this.IsNull(Fields.Generate_random) ? (object)DBNull.Value : _generate_random) });
					cmd.Parameters.Add(new SqliteParameter("@val8", DbType.String) { Value = (this.IsNull(Fields.Name) ? (object)DBNull.Value : _name) });
					cmd.Parameters.Add(new SqliteParameter("@val9", DbType.Int64) { Value = (this.IsNull(Fields.Param1) ? (object)DBNull.Value : _param1) });
					cmd.Parameters.Add(new SqliteParameter("@val10", DbType.Int64) { Value = (this.IsNull(Fields.Param2) ? (object)DBNull.Value : _param2) });
					cmd.Parameters.Add(new SqliteParameter("@val11", DbType.Int64) { Value = (this.IsNull(Fields.Param3) ? (object)DBNull.Value : _param3) });
					cmd.Parameters.Add(new SqliteParameter("@val12", DbType.String) { Value = (this.IsNull(Fields.Paramstring1) ? (object)DBNull.Value : _paramstring1) });
					// AddWithValue infers the parameter's type from the boxed Int64.
					cmd.Parameters.AddWithValue("@val13", _oldPrimaryKeyValue);

					// The out-of-sync check runs before the try, so OutOfSyncException reaches the
					// caller unwrapped and nothing is written. IsDataEqual reloads the row by Id,
					// so if the row has been deleted, that reload throws instead.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new OutOfSyncException(
                            "story_data: Row is out of sync with database! Changes not written to database!");
                    }
				
					try
					{
						cmd.ExecuteNonQuery();						
						// Realigns the matching key with _id for the next UPDATE.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
                        
						if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Refreshes the snapshot from a new load, so the next UPDATE compares
                            // against the values just written.
                            _concurrencyArray = GetSerializedObject(new DAO.Story_data(_id));
                        }
                        
					}
					catch (System.Exception exc)
					{
					    // On a disk-full error the snapshot refresh above is not reached, so a
					    // retried Save still compares against the earlier load.
					    if (exc.Message.Contains("is full"))
					    {
					        SqliteDatabase.HandleDiskFullException((SqliteException) exc);
					    }
					    else
					    {
					        throw new System.Exception("SQL: " + cmd.CommandText, exc);
					    }
					}
				}
			}
		}
        
		#endregion

		#region Internal Methods

		/// <summary>
		/// Returns the whole table as a DataTable; the DataRow constructors can turn each of its
		/// rows into a record.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM " + LayerGenTableNameDelimited, new object[] { });
		}

		internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
		{
			// i is the placeholder index and counts every argument, while q numbers only the
			// string arguments, so @val numbers can differ from placeholder numbers.
			int i = 0;
			int q = 1;

            // We will use this dictionary to hold any parameters embedded in string parameters
			Dictionary<string,string> coll = new Dictionary<string, string>();
            
            foreach(object param in sqlParams)
			{
				if (param is String)
				{
					// The quoted form is replaced first so the quotes around a string placeholder
					// are dropped; replacing {i} first would leave '@val1', a literal string
					// rather than a parameter.
					sql = sql.Replace(("'{" + i.ToString() + "}'"),("@val" + q));
					sql = sql.Replace(("{" + i.ToString() + "}"),("@val" + q));
					// q only increases, so each key is distinct and Add never meets a duplicate.
					coll.Add("@val" + q,(string)param);
					q++;
				}
				else
				{
					// Arguments that are not strings are inserted as their invariant-culture text,
					// so a float keeps '.' as the decimal separator. A null argument throws a
					// NullReferenceException here.
					sql = sql.Replace(("{" + i.ToString() + "}"),(param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString()));
				}
				// i advances for strings too, so {n} always refers to the n-th argument.
				i++;
			}


		    // Static, so it reads the connection string here instead of using an instance's copy.
		    SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
                
                // Adds any parameters that are in string format
                foreach (KeyValuePair<string, string> pair in coll)
                {
                    // Each string argument is bound as a parameter; numbers and other values were
                    // already written into the text.
                    cmd.Parameters.AddWithValue(pair.Key, pair.Value);
                }

				try
				{
					using (SqliteDataAdapter adptr = new SqliteDataAdapter())
					{
						using (DataSet dataSet = new DataSet())
						{
							adptr.SelectCommand = cmd;
							adptr.Fill(dataSet);
							// Only the first result table is returned.
							if (dataSet.Tables.Count > 0) return dataSet.Tables[0];
						}
					}
				}
				catch (System.Exception exc)
				{
					throw new System.Exception("SQL: " + cmd.CommandText, exc);
				}
			}

			// Reached only when the statement produced no result table, such as a statement that
			// returns no rows set.
			return null;
		}
        
	    /// <summary>
	    /// Encodes the thirteen property values in a fixed order and concatenates them into one
	    /// array, which serves as a fingerprint of the row. Because it reads through the virtual
	    /// properties, an override in a derived class is what gets encoded.
	    /// </summary>
	    private byte[] GetSerializedObject(Story_data cls)
	    {
	        byte[] cachedId = ObjectToByteArray(cls.Id);
	        byte[] cachedName = ObjectToByteArray(cls.Name);
	        byte[] cachedCondition1_type = ObjectToByteArray(cls.Condition1_type);
	        byte[] cachedCondition1_min_val = ObjectToByteArray(cls.Condition1_min_val);
	        byte[] cachedCondition2_type = ObjectToByteArray(cls.Condition2_type);
	        byte[] cachedCondition2_min_val = ObjectToByteArray(cls.Condition2_min_val);
	        byte[] cachedDuration = ObjectToByteArray(cls.Duration);
	        byte[] cachedGenerate_random = ObjectToByteArray(cls.Generate_random);
	        byte[] cachedCan_repeat = ObjectToByteArray(cls.Can_repeat);
	        byte[] cachedParam1 = ObjectToByteArray(cls.Param1);
	        byte[] cachedParam2 = ObjectToByteArray(cls.Param2);
	        byte[] cachedParam3 = ObjectToByteArray(cls.Param3);
	        byte[] cachedParamstring1 = ObjectToByteArray(cls.Paramstring1);
	        // The total length is the sum of the parts. For example, Id takes 8 bytes and a Name
	        // of "abc" takes 4 (one length byte plus three characters), so those two alone take
	        // 12.
	        byte[] toReturn =
	            new byte[
	                cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	                cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length +
	                cachedGenerate_random.Length + cachedCan_repeat.Length + cachedParam1.Length + cachedParam2.Length +
	                cachedParam3.Length + cachedParamstring1.Length];

	        // Each part is copied at the running sum of the lengths before it; in the example
	        // above, Condition1_type starts at offset 12.
	        Array.Copy(cachedId, 0, toReturn, 0, cachedId.Length);
	        Array.Copy(cachedName, 0, toReturn, cachedId.Length, cachedName.Length);
	        Array.Copy(cachedCondition1_type, 0, toReturn, cachedId.Length + cachedName.Length,
	            cachedCondition1_type.Length);
	        Array.Copy(cachedCondition1_min_val, 0, toReturn, cachedId.Length + cachedName.Length + cachedCondition1_type.Length, cachedCondition1_min_val.Length);
	        Array.Copy(cachedCondition2_type, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length,
	            cachedCondition2_type.Length);
	        Array.Copy(cachedCondition2_min_val, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length, cachedCondition2_min_val.Length);
	        Array.Copy(cachedDuration, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length, cachedDuration.Length);
	        Array.Copy(cachedGenerate_random, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length,
	            cachedGenerate_random.Length);
	        Array.Copy(cachedCan_repeat, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length +
	            cachedGenerate_random.Length, cachedCan_repeat.Length);
	        Array.Copy(cachedParam1, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length +
	            cachedGenerate_random.Length + cachedCan_repeat.Length, cachedParam1.Length);
	        Array.Copy(cachedParam2, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length +
	            cachedGenerate_random.Length + cachedCan_repeat.Length + cachedParam1.Length, cachedParam2.Length);
	        Array.Copy(cachedParam3, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length +
	            cachedGenerate_random.Length + cachedCan_repeat.Length + cachedParam1.Length + cachedParam2.Length,
	            cachedParam3.Length);
	        Array.Copy(cachedParamstring1, 0, toReturn,
	            cachedId.Length + cachedName.Length + cachedCondition1_type.Length + cachedCondition1_min_val.Length +
	            cachedCondition2_type.Length + cachedCondition2_min_val.Length + cachedDuration.Length +
	            cachedGenerate_random.Length + cachedCan_repeat.Length + cachedParam1.Length + cachedParam2.Length +
	            cachedParam3.Length, cachedParamstring1.Length);
	        // Because every string carries its own length prefix, moving characters between
	        // neighbouring string fields changes the bytes; "ab" then "c" encodes as 2,a,b,1,c,
	        // but "a" then "bc" as 1,a,2,b,c.
	        return toReturn;
	    }

	    /// <summary>
	    /// Reloads the row by the current Id and compares its encoding with the stored snapshot,
	    /// first by length and then byte by byte. It reads _concurrencyArray directly, so it relies
	    /// on Get, Fill or Save having stored a snapshot, which each does whenever concurrency is
	    /// not Ignore.
	    /// </summary>
	    protected bool IsDataEqual()
        {
            // A fresh, full load that reads its own connection string at construction; if no row
            // has this Id, the constructor throws instead of this method returning false.
            DAO.Story_data newCopy = new DAO.Story_data(Id);
            byte[] myByteArray = _concurrencyArray;
            byte[] newByteArray = GetSerializedObject(newCopy);

            // Different lengths already prove a difference, such as a string that changed length,
            // and keep the loop below within both arrays.
            if (myByteArray.Length != newByteArray.Length)
            {
                return false;
            }

            for (int i = 0; i < myByteArray.Length; i++)
            {
                if (myByteArray[i] != newByteArray[i])
                {
                    return false;
                }
            }

            return true;
        }
	    
        /// <summary>
        /// A null string, such as a field loaded as NULL, is written as "", one length-prefix
        /// byte, so null and "" serialize alike. Int64 and float values are written as 8 and 4 raw
        /// bytes; anything else is written as a length-prefixed string.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                obj = String.Empty;
            
            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    // These checks match the boxed type exactly, so an Int32 or a double would
                    // take the string branch instead.
                    if (obj is Int64)
                        writer.Write((Int64)obj);
                    else if (obj is float)
                        writer.Write((float)obj);
                    else
                        writer.Write(obj.ToString());
                    writer.Flush();
                    // ToArray copies the written bytes after Flush, so the result is complete
                    // before the writer and stream are disposed.
                    return ms.ToArray();
                }
            }
        }
		#endregion

		#region Private Properties
		/// <summary>
		/// Each constructor reads this once into _connectionString.
		/// </summary>
		private string ConnectionString
		{
			get
			{
				return Universal.GetConnectionString();
			}		
		}
		#endregion				
	
		#region Declarations
		/// <summary>
		/// Numeric fields start at 0 and strings at null; a null-flagged field keeps such a value
		/// until one is loaded or set.
		/// </summary>
		private Int64 _id = Convert.ToInt64(0);
		private string _name;
		private string _condition1_type;
		private Int64 _condition1_min_val = Convert.ToInt64(0);
		private string _condition2_type;
		private Int64 _condition2_min_val = Convert.ToInt64(0);
		private float _duration = Convert.ToSingle(0);
		private Int64 _generate_random = Convert.ToInt64(0);
		private Int64 _can_repeat = Convert.ToInt64(0);
		private Int64 _param1 = Convert.ToInt64(0);
		private Int64 _param2 = Convert.ToInt64(0);
		private Int64 _param3 = Convert.ToInt64(0);
		private string _paramstring1;
		/// <summary>
		/// Set by every setter and by SetNull, and cleared after each load and successful save or
		/// delete; Save does nothing while it is false.
		/// </summary>
		private bool _isDirty = false;
		private readonly string _connectionString;
		/// <summary>
		/// False for a new or deleted record, so Save inserts; true once the record is loaded or
		/// inserted, so Save updates.
		/// </summary>
		protected bool _isUpdate = false;
		/// <summary>
		/// Set for partial loads; Save throws while it is set unless forced, and once set nothing
		/// in this class clears it.
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Encoded field values from the last load or save; it stays null while concurrency is
		/// Ignore.
		/// </summary>
		private byte[] _concurrencyArray = null;
		/// <summary>
		/// Readonly, so the concurrency mode chosen at construction holds for the object's
		/// lifetime.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;		
		protected const string LayerGenTableName = "story_data";
		protected const string LayerGenTableNameDelimited = "[story_data]";
		private const string LayerGenFieldNames = "[can_repeat],[condition1_min_val],[condition1_type],[condition2_min_val],[condition2_type],[duration],[generate_random],[name],[param1],[param2],[param3],[paramstring1]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// Keyed by field; true means Save writes NULL for that column.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>();
		private readonly Dictionary<Fields, string> _internalNameDictionary = new Dictionary<Fields, string>();
		/// <summary>
		/// The key the UPDATE matches on, set from _id at the end of each constructor, in
		/// ResetToDefault and after each successful save.
		/// </summary>
		private Int64 _oldPrimaryKeyValue;
		#endregion				
    }
	#endregion
}
