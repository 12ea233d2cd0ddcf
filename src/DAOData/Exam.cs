namespace DAOData
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Text;
	using Mono.Data.Sqlite;
	using DAO;
	using Fields = DAO.Exam.Fields;
	using ConcurrencyOptions = DAO.Exam.ConcurrencyOptions;

	/// <summary>
	/// Data class for row in the exam table.
	/// </summary>
	[Serializable]
	public abstract class Exam
	{
		#region Constructors
		/// <summary>
		/// The connection string is read once per instance, and every constructor copies it into
		/// _connectionString before any Get call. Get needs it to open the shared connection.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString(); 
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using the default Concurrency Strategy (Ignore).
		/// </summary>
		protected Exam() : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			// Save Connection String
			_connectionString = ConnectionString;
			
			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			// Every field starts flagged null. A new object saved without setting a field stores 0
			// for that field.
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;
		
			// On a new object _id is still 0 here. The real key is assigned by Save's insert.
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using the default Concurrency Strategy (Ignore).
		/// </summary>
		/// <param name="id"></param>
		protected Exam(long id) : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;

            // Save Connection String
			_connectionString = ConnectionString;
			
			// The load has to come after both dictionaries and the connection string are set,
			// because Get relies on all three.
			Get(id);
		
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using the default Concurrency Strategy (Ignore).
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields"></param>
		protected Exam(long id, List<Fields> fields) : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty field list marks the object read-only, even when the list names every
			// field.
			_isReadOnly = (fields != null && fields.Count > 0);

			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;

            // Save Connection String
			_connectionString = ConnectionString;
			
			Get(id, fields);
		
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using the default Concurrency Strategy (Ignore).
		/// </summary>
		/// <param name="dr"></param>
		protected Exam(DataRow dr) : base()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = true;
			_isReadOnly = false;

			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;

            // Save Connection String
			_connectionString = ConnectionString;
			
			// _isDirty is cleared after Fill because the property setters used inside Fill set it.
			// Without this the row would be rewritten on the next Save.
			Fill(dr);
			_isDirty = false;
		
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using a Concurrency Strategy of your choice.
		/// </summary>
		/// <param name="concurrency"></param>
		protected Exam(ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;

			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;

			// Save Connection String
			_connectionString = ConnectionString;
			
			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;
		
			_oldPrimaryKeyValue = _id;
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using a Concurrency Strategy of your choice.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="concurrency"></param>
		protected Exam(long id, ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;

			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;

            // Save Connection String
			_connectionString = ConnectionString;
			
			Get(id);
		
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using a Concurrency Strategy of your choice.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields"></param>
		/// <param name="concurrency"></param>
		protected Exam(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = (fields != null && fields.Count > 0);

			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;

            // Save Connection String
			_connectionString = ConnectionString;
			
			Get(id, fields);
		
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Exam" /> class using a Concurrency Strategy of your choice.
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="concurrency"></param>
		protected Exam(DataRow dr, ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
			
			_isUpdate = true;
			_isReadOnly = false;

			// Populate Nullables for when the Data Reader's values ARE NULL, otherwise Nullables will have default values (i.e int = 0, float = 0.0f)
			Dictionary<Fields, bool> internalNulldictionary = new Dictionary<Fields, bool>
			{
	    			{ Fields.Id, true},
                    { Fields.Id_savegame, true},
                    { Fields.Hours_study_week, true},
                    { Fields.Times_study_week, true},
                    { Fields.Times_study_month, true},
                    { Fields.Mark, true},
                    { Fields.Day, true},
                    { Fields.Done, true},
                    { Fields.Mom_appeared, true},
                    { Fields.Mom_appeared_after, true}
			};
			_nullDictionary = internalNulldictionary;

			// Populate Dictionary for getting Table/Property Names
            Dictionary<Fields, string> internalInternalNameDictionary = new Dictionary<Fields, string>
            {
                { Fields.Id, LayerGenPrimaryKey},
                { Fields.Id_savegame, "id_savegame"},
                { Fields.Hours_study_week, "hours_study_week"},
                { Fields.Times_study_week, "times_study_week"},
                { Fields.Times_study_month, "times_study_month"},
                { Fields.Mark, "mark"},
                { Fields.Day, "day"},
                { Fields.Done, "done"},
                { Fields.Mom_appeared, "mom_appeared"},
                { Fields.Mom_appeared_after, "mom_appeared_after"}
            };
            _internalNameDictionary = internalInternalNameDictionary;

            // Save Connection String
			_connectionString = ConnectionString;
			
			Fill(dr);
			_isDirty = false;
		
			_oldPrimaryKeyValue = _id;
		}
		#endregion
		
		#region Public Properties
		
        /// <summary>
        /// Sets and retrieves the id.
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
        /// Sets and retrieves the id_savegame.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual long Id_savegame
        {
            get
            {
                return _id_savegame;
            }
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(Fields.Id_savegame);
            }
        }

        /// <summary>
        /// Sets and retrieves the hours_study_week.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual float Hours_study_week
        {
            get
            {
                return _hours_study_week;
            }
            set
            {
                _hours_study_week = value;
                _isDirty = true;
                UnsetNull(Fields.Hours_study_week);
            }
        }

        /// <summary>
        /// Sets and retrieves the times_study_week.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual long Times_study_week
        {
            get
            {
                return _times_study_week;
            }
            set
            {
                _times_study_week = value;
                _isDirty = true;
                UnsetNull(Fields.Times_study_week);
            }
        }

        /// <summary>
        /// Sets and retrieves the times_study_month.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual long Times_study_month
        {
            get
            {
                return _times_study_month;
            }
            set
            {
                _times_study_month = value;
                _isDirty = true;
                UnsetNull(Fields.Times_study_month);
            }
        }

        /// <summary>
        /// Sets and retrieves the mark.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual float Mark
        {
            get
            {
                return _mark;
            }
            set
            {
                _mark = value;
                _isDirty = true;
                UnsetNull(Fields.Mark);
            }
        }

        /// <summary>
        /// Sets and retrieves the day.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual float Day
        {
            get
            {
                return _day;
            }
            set
            {
                _day = value;
                _isDirty = true;
                UnsetNull(Fields.Day);
            }
        }

        /// <summary>
        /// Sets and retrieves the done.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual long Done
        {
            get
            {
                return _done;
            }
            set
            {
                _done = value;
                _isDirty = true;
                UnsetNull(Fields.Done);
            }
        }

        /// <summary>
        /// Sets and retrieves the mom_appeared.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual long Mom_appeared
        {
            get
            {
                return _mom_appeared;
            }
            set
            {
                _mom_appeared = value;
                _isDirty = true;
                UnsetNull(Fields.Mom_appeared);
            }
        }

        /// <summary>
        /// Sets and retrieves the mom_appeared_after.  If the field is nullable, you are responsible for checking the corresponding
        /// isNull###() method before accessing a column.  Failure to do so could result in a DAOException.
        /// </summary>
        public virtual long Mom_appeared_after
        {
            get
            {
                return _mom_appeared_after;
            }
            set
            {
                _mom_appeared_after = value;
                _isDirty = true;
                UnsetNull(Fields.Mom_appeared_after);
            }
        }

		#endregion
		
		#region Public Methods

		#region Fill
		/// <summary>
		/// Fill member vars from a data row.
		/// </summary>
		/// <param name="dr">DataRow: row</param>
		protected void Fill(DataRow dr)
		{
			// Need to pull values to populate class fields from the data row - check for nullables

			// Obtaining id: non-nullable
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				// Fill follows the same null rules as Get but works on a DataRow. Any column
				// missing from the row's table makes the object read-only, because a full save
				// would write NULL over that column.
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// The cast needs the DataRow value to be a boxed long. This holds for Sqlite
					// integer columns filled through SqliteDataAdapter.
					this.Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			// Obtaining id_savegame: nullable
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == System.DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
				else
				{
					this.Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_savegame);
			}
			// Obtaining hours_study_week: nullable
			if (HasField(_internalNameDictionary[Fields.Hours_study_week], dr))
			{
				if (dr[_internalNameDictionary[Fields.Hours_study_week]] == System.DBNull.Value)
				{
					SetNull(Fields.Hours_study_week);
				}
				else
				{
					this.Hours_study_week = Convert.ToSingle(dr[_internalNameDictionary[Fields.Hours_study_week]]);
					UnsetNull(Fields.Hours_study_week);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hours_study_week);
			}
			// Obtaining times_study_week: nullable
			if (HasField(_internalNameDictionary[Fields.Times_study_week], dr))
			{
				if (dr[_internalNameDictionary[Fields.Times_study_week]] == System.DBNull.Value)
				{
					SetNull(Fields.Times_study_week);
				}
				else
				{
					this.Times_study_week = (long)dr[_internalNameDictionary[Fields.Times_study_week]];
					UnsetNull(Fields.Times_study_week);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Times_study_week);
			}
			// Obtaining times_study_month: nullable
			if (HasField(_internalNameDictionary[Fields.Times_study_month], dr))
			{
				if (dr[_internalNameDictionary[Fields.Times_study_month]] == System.DBNull.Value)
				{
					SetNull(Fields.Times_study_month);
				}
				else
				{
					this.Times_study_month = (long)dr[_internalNameDictionary[Fields.Times_study_month]];
					UnsetNull(Fields.Times_study_month);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Times_study_month);
			}
			// Obtaining mark: nullable
			if (HasField(_internalNameDictionary[Fields.Mark], dr))
			{
				if (dr[_internalNameDictionary[Fields.Mark]] == System.DBNull.Value)
				{
					SetNull(Fields.Mark);
				}
				else
				{
					this.Mark = Convert.ToSingle(dr[_internalNameDictionary[Fields.Mark]]);
					UnsetNull(Fields.Mark);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Mark);
			}
			// Obtaining day: nullable
			if (HasField(_internalNameDictionary[Fields.Day], dr))
			{
				if (dr[_internalNameDictionary[Fields.Day]] == System.DBNull.Value)
				{
					SetNull(Fields.Day);
				}
				else
				{
					this.Day = Convert.ToSingle(dr[_internalNameDictionary[Fields.Day]]);
					UnsetNull(Fields.Day);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Day);
			}
			// Obtaining done: nullable
			if (HasField(_internalNameDictionary[Fields.Done], dr))
			{
				if (dr[_internalNameDictionary[Fields.Done]] == System.DBNull.Value)
				{
					SetNull(Fields.Done);
				}
				else
				{
					this.Done = (long)dr[_internalNameDictionary[Fields.Done]];
					UnsetNull(Fields.Done);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Done);
			}
			// Obtaining mom_appeared: nullable
			if (HasField(_internalNameDictionary[Fields.Mom_appeared], dr))
			{
				if (dr[_internalNameDictionary[Fields.Mom_appeared]] == System.DBNull.Value)
				{
					SetNull(Fields.Mom_appeared);
				}
				else
				{
					this.Mom_appeared = (long)dr[_internalNameDictionary[Fields.Mom_appeared]];
					UnsetNull(Fields.Mom_appeared);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Mom_appeared);
			}
			// Obtaining mom_appeared_after: nullable
			if (HasField(_internalNameDictionary[Fields.Mom_appeared_after], dr))
			{
				if (dr[_internalNameDictionary[Fields.Mom_appeared_after]] == System.DBNull.Value)
				{
					SetNull(Fields.Mom_appeared_after);
				}
				else
				{
					this.Mom_appeared_after = (long)dr[_internalNameDictionary[Fields.Mom_appeared_after]];
					UnsetNull(Fields.Mom_appeared_after);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Mom_appeared_after);
			}

			// Under a non-Ignore strategy, the snapshot is taken from the row's values as given. A
			// later Save compares against what is currently in the database for this Id.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}
		
		/// <summary>
		/// Determines whether the data reader holds the given field.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="reader"></param>
		protected bool HasField(string fieldName, SqliteDataReader reader) 
		{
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
		/// Determines whether the data row holds the given field.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="row"></param>
		protected bool HasField(string fieldName, DataRow row)
		{
			return (row.Table.Columns.Contains(fieldName));
		}
		#endregion

		#region Get
		/// <summary>
		/// Pull member vars from data_reader.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="fields"></param>
		protected void Get(long id, List<Fields> fields)
		{
			string sql;
			
			// The primary key is always selected first for a partial load, because the read loop
			// below casts reader["id"] unconditionally. A field list that also includes Id would
			// select it twice.
			string fieldString = "[" + LayerGenPrimaryKey + "]" + ",";
							
			// A null or empty list loads every column. Any non-empty list also makes the object
			// read-only through the constructors.
			if (fields == null || fields.Count == 0)
			{
				fieldString = "*";
			}
			else
			{
				foreach(Fields field in fields)
				{
					fieldString += "[" + _internalNameDictionary[field] + "]" + ",";
				}
				fieldString = fieldString.TrimEnd(',');
			}
							
			// The id is concatenated directly because it is a long. Only the field names come from
			// the fixed name dictionary, never from caller text.
			sql = "SELECT " + fieldString + " FROM " + LayerGenTableNameDelimited + " WHERE id=" + id;

			// Get the shared connection
			SqliteConnection existingConnection = SingletonConnection.getConnection(_connectionString); 
			
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = existingConnection;
				
				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
						// An unknown id throws RowNotFoundException. It is caught just below and
						// rewrapped together with the SQL text, so callers see a plain Exception
						// with the row error as its inner exception.
						if (!reader.HasRows)
						{
							throw new RowNotFoundException(LayerGenTableName + ": Could not find row with id of " + id + "");
						}

						while (reader.Read())
						{
							// Property setters mark the object dirty while loading. _isDirty is
							// reset after the loop, so a freshly loaded object counts as unchanged.
							this.Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);

							// Nullables: Check for null, and set accordingly in the Nullable Dictionary
                            if (!HasField("id_savegame", reader) || reader.IsDBNull(reader.GetOrdinal("id_savegame")))
							{
								SetNull(Fields.Id_savegame);
							}
							else
							{
								this.Id_savegame = (long)reader["id_savegame"];
								UnsetNull(Fields.Id_savegame);
							}
							
                            if (!HasField("hours_study_week", reader) || reader.IsDBNull(reader.GetOrdinal("hours_study_week")))
							{
								SetNull(Fields.Hours_study_week);
							}
							else
							{
								// Floats go through Convert.ToSingle because SQLite returns REAL
								// as double, which cannot be unboxed straight to float. Integer
								// columns are unboxed as long, so a column stored with another
								// type throws here.
								this.Hours_study_week = Convert.ToSingle(reader["hours_study_week"]);
								UnsetNull(Fields.Hours_study_week);
							}
							
                            if (!HasField("times_study_week", reader) || reader.IsDBNull(reader.GetOrdinal("times_study_week")))
							{
								SetNull(Fields.Times_study_week);
							}
							else
							{
								this.Times_study_week = (long)reader["times_study_week"];
								UnsetNull(Fields.Times_study_week);
							}
							
                            if (!HasField("times_study_month", reader) || reader.IsDBNull(reader.GetOrdinal("times_study_month")))
							{
								SetNull(Fields.Times_study_month);
							}
							else
							{
								this.Times_study_month = (long)reader["times_study_month"];
								UnsetNull(Fields.Times_study_month);
							}
							
                            if (!HasField("mark", reader) || reader.IsDBNull(reader.GetOrdinal("mark")))
							{
								SetNull(Fields.Mark);
							}
							else
							{
								this.Mark = Convert.ToSingle(reader["mark"]);
								UnsetNull(Fields.Mark);
							}
							
                            if (!HasField("day", reader) || reader.IsDBNull(reader.GetOrdinal("day")))
							{
								SetNull(Fields.Day);
							}
							else
							{
								this.Day = Convert.ToSingle(reader["day"]);
								UnsetNull(Fields.Day);
							}
							
                            if (!HasField("done", reader) || reader.IsDBNull(reader.GetOrdinal("done")))
							{
								SetNull(Fields.Done);
							}
							else
							{
								this.Done = (long)reader["done"];
								UnsetNull(Fields.Done);
							}
							
                            if (!HasField("mom_appeared", reader) || reader.IsDBNull(reader.GetOrdinal("mom_appeared")))
							{
								SetNull(Fields.Mom_appeared);
							}
							else
							{
								this.Mom_appeared = (long)reader["mom_appeared"];
								UnsetNull(Fields.Mom_appeared);
							}
							
                            if (!HasField("mom_appeared_after", reader) || reader.IsDBNull(reader.GetOrdinal("mom_appeared_after")))
							{
								SetNull(Fields.Mom_appeared_after);
							}
							else
							{
								this.Mom_appeared_after = (long)reader["mom_appeared_after"];
								UnsetNull(Fields.Mom_appeared_after);
							}
						}
						_isDirty = false;

						// The snapshot is taken only after every field is read, so it reflects the
						// full loaded state. Under Ignore no snapshot is kept.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		
		/// <summary>
		/// Pull member vars from data_reader.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}
		#endregion
		#region Nullables
		/// <summary>
		/// Populate nullable table columns to correspond to the reader's column values, which may be NULL.
		/// </summary>
		/// <param name="field">Fields</param>
		private void UnsetNull(Fields field)
		{
			// This only changes the flag and leaves _isDirty alone. The setters and loaders decide
			// dirtiness themselves.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// This method manually nulls out a Nullable class property.
		/// </summary>
		/// <param name="field">Fields</param>
		public void SetNull(Fields field)
		{
			// Nulling a field counts as a change, so Save will write it. Per the save logic it is
			// stored as NULL.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		
		/// <summary>
		/// Determines if the table column object is Nullable or not.
		/// </summary>
		/// <param name="field">Fields</param>
		/// <returns>bool</returns>
		public bool IsNull(Fields field)
		{
			// Every Fields value is seeded in the constructors, so this lookup never misses for a
			// known field.
			return _nullDictionary[field];
		}
		#endregion
		#region Delete
		/// <summary>
		/// This method resets the objects properties to their default values.  It does NOT remove the element from the database!
		/// </summary>
		private void ResetToDefault()
		{	
			// Fields.Id keeps its current null flag because the key value is left as it is.
			_nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Hours_study_week] = true;
            _nullDictionary[Fields.Times_study_week] = true;
            _nullDictionary[Fields.Times_study_month] = true;
            _nullDictionary[Fields.Mark] = true;
            _nullDictionary[Fields.Day] = true;
            _nullDictionary[Fields.Done] = true;
            _nullDictionary[Fields.Mom_appeared] = true;
            _nullDictionary[Fields.Mom_appeared_after] = true;
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Deletes a record from the exam table by its primary key.
		/// </summary>
		public void Delete()
		{
			// The key is concatenated into the SQL rather than bound. It is a long, so the text is
			// only digits and an optional minus sign.
			string sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE " + "[id]" + "=" + _id;

			// Get the shared connection
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);             

			using (SqliteCommand cmd = new SqliteCommand())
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
			
			// After the row is removed, all non-key fields are flagged null and the object reverts
			// to insert mode. A following Save therefore inserts a new row with a new id. _id
			// itself is kept.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}
		#endregion

		#region Save
		/// <summary>
		/// Saves the current instance to the database - does not force a save of partially loaded rows.
		/// </summary>
		public void Save()
		{
			Save(false);
		}
		
		/// <summary>
		/// Saves the current instance to the database.
		/// </summary>
		/// <param name="forceSave">Forces the save of partially loaded rows</param>
		public void Save(bool forceSave)
		{
			// A clean object is never written. This also means a freshly built object with no
			// property set does not insert an empty row.
			if (_isDirty == false) 
			{
				return;
			}
			
			// Objects loaded with a field subset, or filled from a row missing columns, are
			// read-only. This is because saving would overwrite the unloaded columns with NULL.
			// forceSave accepts that loss.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException(LayerGenTableName + " is in a read-only state because only partial fields have been loaded!");
			}

			// _isUpdate decides between INSERT and UPDATE. It is false for new objects and after
			// Delete, and true after any load or successful insert.
			if (_isUpdate == false) // INSERT row to database
			{
				// Get the shared connection
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString); 
				
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// Both statements run on one command, and ExecuteScalar returns the new
						// rowid from the trailing SELECT. That rowid becomes _id, so the caller
						// never assigns the key for an insert.
						cmd.CommandText = "INSERT INTO " + LayerGenTableNameDelimited + " (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						// A field flagged null is written as SQL NULL, so a later load reports
						// IsNull true for it. The @val order must match LayerGenFieldNames,
						// which is alphabetical, not the order of the properties.
						cmd.Parameters.Add(IsNull(Fields.Day) ? new SqliteParameter("@val1", DbType.Single) { Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Single) { Value = _day}); // float		
						cmd.Parameters.Add(IsNull(Fields.Done) ? new SqliteParameter("@val2", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = _done}); // BigInt		
						cmd.Parameters.Add(IsNull(Fields.Hours_study_week) ? new SqliteParameter("@val3", DbType.Single) { Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Single) { Value = _hours_study_week}); // float		
						cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame}); // BigInt		
						cmd.Parameters.Add(IsNull(Fields.Mark) ? new SqliteParameter("@val5", DbType.Single) { Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Single) { Value = _mark}); // float		
						cmd.Parameters.Add(IsNull(Fields.Mom_appeared) ? new SqliteParameter("@val6", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) { Value = _mom_appeared}); // BigInt		
						cmd.Parameters.Add(IsNull(Fields.Mom_appeared_after) ? new SqliteParameter("@val7", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) { Value = _mom_appeared_after}); // BigInt		
						cmd.Parameters.Add(IsNull(Fields.Times_study_month) ? new SqliteParameter("@val8", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) { Value = _times_study_month}); // BigInt		
						cmd.Parameters.Add(IsNull(Fields.Times_study_week) ? new SqliteParameter("@val9", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) { Value = _times_study_week}); // BigInt		
						object val = cmd.ExecuteScalar();
						
						// The cast requires the scalar to be a long. SQLite reports
						// last_insert_rowid as a 64-bit integer.
						_id = (long)val;
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Exam(_id));
						}
					}
					catch (Exception ex)
					{
						// A disk-full error is recognized only by its message text and is handed
						// to SqliteDatabase instead of being rethrown. In that case _isDirty stays
						// true and _isUpdate stays false, so a later Save tries the insert again.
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
			else // UPDATE row to database
			{
				// Get the shared connection
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Column names and parameter numbers here must stay in step with the
					// parameters added below and with LayerGenFieldNames. The primary key comes
					// last as @val10.
					cmd.CommandText = "UPDATE " + LayerGenTableNameDelimited + " SET " + "[day]" + "=@val1" + "," + "[done]" + "=@val2" + "," + "[hours_study_week]" + "=@val3" + "," + "[id_savegame]" + "=@val4" + "," + "[mark]" + "=@val5" + "," + "[mom_appeared]" + "=@val6" + "," + "[mom_appeared_after]" + "=@val7" + "," + "[times_study_month]" + "=@val8" + "," + "[times_study_week]" + "=@val9" + " WHERE " + LayerGenPrimaryKey + "=@val10";
					cmd.Parameters.Add(IsNull(Fields.Day) ? new SqliteParameter("@val1", DbType.Single) { Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Single) { Value = _day}); // float
					cmd.Parameters.Add(IsNull(Fields.Done) ? new SqliteParameter("@val2", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = _done}); // BigInt
					cmd.Parameters.Add(IsNull(Fields.Hours_study_week) ? new SqliteParameter("@val3", DbType.Single) { Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Single) { Value = _hours_study_week}); // float
					cmd.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val4", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) { Value = _id_savegame}); // BigInt
					cmd.Parameters.Add(IsNull(Fields.Mark) ? new SqliteParameter("@val5", DbType.Single) { Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Single) { Value = _mark}); // float
					cmd.Parameters.Add(IsNull(Fields.Mom_appeared) ? new SqliteParameter("@val6", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) { Value = _mom_appeared}); // BigInt
					cmd.Parameters.Add(IsNull(Fields.Mom_appeared_after) ? new SqliteParameter("@val7", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) { Value = _mom_appeared_after}); // BigInt
					cmd.Parameters.Add(IsNull(Fields.Times_study_month) ? new SqliteParameter("@val8", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) { Value = _times_study_month}); // BigInt
					cmd.Parameters.Add(IsNull(Fields.Times_study_week) ? new SqliteParameter("@val9", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) { Value = _times_study_week}); // BigInt
					// The WHERE clause matches the key captured at load time, not the current _id.
					// This way the row that was read is the one that gets updated.
					cmd.Parameters.AddWithValue("@val10", _oldPrimaryKeyValue);

					// The out-of-sync check runs before the write, so a detected conflict throws
					// and the database row is left untouched. The parameters are built first but
					// never executed on that path.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException(LayerGenTableName + ": Row is out of sync with database! Changes not written to database!");
					}

					try
					{
						cmd.ExecuteNonQuery();
						
						// The old key is refreshed only after a successful write, so a failed
						// UPDATE still targets the originally loaded row on retry.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Exam(_id));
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
		
		#region GetAll
		/// <summary>
		/// Get All rows in a SQL table as a DataTable.
		/// </summary>
		/// <returns>A DataTable</returns>
        /// <remarks>This function is extremely dangerous...it brings back the ENTIRE table as a DataTable!  Only use this kind of function if you are 100% certain the result set is very small!</remarks>
        internal static DataTable GetAll()
        {
            string sql = "SELECT * FROM " + LayerGenTableNameDelimited;
            return GetBySqlStatement(sql);
        }
		#endregion


		#region GetBySqlStatement
		/// <summary>
		/// Get a Data Table by a valid SQL statement (be very careful!)
		/// </summary>
		/// <returns>The result set as a DataTable.</returns>
		/// <param name="sql">Valid SQL Statement</param>
		/// <param name="sqlParams">Parameters to a SQL Statement</param>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// Clean-up args, and replace 'param' sql clauses with @val
			int i = 0;
			// j numbers only the string arguments, so @valN indices skip non-string ones. For
			// example, args ("a", 5, "b") turn {0} into @val1, {1} into the text 5, and {2} into
			// @val2.
			int j = 1;
            Dictionary<string, string> oDict = new Dictionary<string, string>();
			foreach (object o in sqlParams)
			{
				if (o is string)
				{
					// The quoted form '{i}' is replaced first, so a placeholder written inside
					// quotes loses its quotes and becomes a bound parameter. Otherwise it would
					// stay a literal around @valN.
					sql = sql.Replace("'{" + i + "}'", "@val" + j);
					sql = sql.Replace("{" + i + "}", "@val" + j);
					oDict.Add("@val" + j, (string)o);
					j += 1;
				}
				else
				{
					// Non-string arguments are inlined as text through ToString, not bound. A null
					// argument throws here.
					sql = sql.Replace("{" + i + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
				}
				i += 1;
			}

			// Get the shared connection
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString()); 

            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> kvp in oDict)
				{
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try
				{
	                using (SqliteDataAdapter sda = new SqliteDataAdapter())
	                {
	                    using (DataSet ds = new DataSet())
	                    {
	                        sda.SelectCommand = cmd;
	                        sda.Fill(ds);
	                        // Returns the first result table. Null is returned only when the
	                        // statement produces no table at all; a query matching no rows still
	                        // yields an empty table.
	                        if (ds.Tables.Count > 0)
	                        {
	                            return ds.Tables[0];
	                        }
	                    }
	                }
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
            }
            // Reached when the adapter filled no tables, for example with a statement that returns
            // no result set.
            return null;
		}
		#endregion

		#region GetSerializedObject
        /// <summary>
        /// Builds the concurrency snapshot by joining the raw bytes of every property in
        /// declaration order. A long gives 8 bytes and a float gives 4, so a full Exam yields 8*7 +
        /// 4*3 = 68 bytes. Reordering these lines or the types changes the layout, and snapshots
        /// taken before such a change would no longer match.
        /// </summary>
        private byte[] GetSerializedObject(Exam cls)
        {
			// Null flags are not part of the snapshot. A column that is NULL and one holding 0
			// both serialize as the default value, so a change between them alone is not seen as
			// out of sync.
			byte[] buffer0 = ObjectToByteArray(cls.Id);
			byte[] buffer1 = ObjectToByteArray(cls.Id_savegame);
			byte[] buffer2 = ObjectToByteArray(cls.Hours_study_week);
			byte[] buffer3 = ObjectToByteArray(cls.Times_study_week);
			byte[] buffer4 = ObjectToByteArray(cls.Times_study_month);
			byte[] buffer5 = ObjectToByteArray(cls.Mark);
			byte[] buffer6 = ObjectToByteArray(cls.Day);
			byte[] buffer7 = ObjectToByteArray(cls.Done);
			byte[] buffer8 = ObjectToByteArray(cls.Mom_appeared);
			byte[] buffer9 = ObjectToByteArray(cls.Mom_appeared_after);
			byte[] buffer = new byte[buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length + buffer5.Length + buffer6.Length + buffer7.Length + buffer8.Length + buffer9.Length];
			Array.Copy(buffer0, 0, buffer, 0, buffer0.Length);
			Array.Copy(buffer1, 0, buffer, buffer0.Length, buffer1.Length);
			Array.Copy(buffer2, 0, buffer, buffer0.Length + buffer1.Length, buffer2.Length);
			Array.Copy(buffer3, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length, buffer3.Length);
			Array.Copy(buffer4, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length, buffer4.Length);
			Array.Copy(buffer5, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length, buffer5.Length);
			Array.Copy(buffer6, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length + buffer5.Length, buffer6.Length);
			Array.Copy(buffer7, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length + buffer5.Length + buffer6.Length, buffer7.Length);
			Array.Copy(buffer8, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length + buffer5.Length + buffer6.Length + buffer7.Length, buffer8.Length);
			Array.Copy(buffer9, 0, buffer, buffer0.Length + buffer1.Length + buffer2.Length + buffer3.Length + buffer4.Length + buffer5.Length + buffer6.Length + buffer7.Length + buffer8.Length, buffer9.Length);
			return buffer;
        }

        #endregion

		#region IsDataEqual
        /// <summary>
        /// Re-reads the row by Id through DAO.Exam and compares its serialized values byte for byte
        /// with the snapshot taken at the last load or save. Any difference in length or content
        /// counts as changed by someone else. This only works when a snapshot exists, so it is
        /// called only when the concurrency option is not Ignore.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Exam cls = new DAO.Exam(this.Id);
            byte[] b1 = _concurrencyArray;
            byte[] b2 = GetSerializedObject(cls);

            if (b1.Length != b2.Length)
            {
                return false;
            }

            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ObjectToByteArray
        /// <summary>
        /// Longs and floats are encoded with BitConverter, so the bytes follow the machine's
        /// endianness. That is fine here because both sides of the comparison are produced in the
        /// same process. Other types fall back to UTF-8 text, and null gives an empty array.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }
            if (obj is long)
            {
                return BitConverter.GetBytes((long)obj);
            }
            if (obj is float)
            {
                return BitConverter.GetBytes((float)obj);
            }
            return Encoding.UTF8.GetBytes(obj.ToString());
        }
        #endregion
		#endregion
		
		#region Private vars
		protected bool _isUpdate;
		private bool _isReadOnly;
		private byte[] _concurrencyArray;
		/// <summary>
		/// This is fixed at construction. It decides whether loads and saves keep a snapshot and
		/// whether updates are checked against the database.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		private long _id;
		private long _id_savegame;
		private float _hours_study_week;
		private long _times_study_week;
		private long _times_study_month;
		private float _mark;
		private float _day;
		private long _done;
		private long _mom_appeared;
		private long _mom_appeared_after;
		#endregion

		#region Private vars NOT saved in the database
		protected const string LayerGenTableName = "exam";
		protected const string LayerGenTableNameDelimited = "[exam]";
		private const string LayerGenFieldNames = "[day],[done],[hours_study_week],[id_savegame],[mark],[mom_appeared],[mom_appeared_after],[times_study_month],[times_study_week]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9";
		protected const string LayerGenPrimaryKey = "id";

		private bool _isDirty;
		private readonly string _connectionString;
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		
		/// <summary>
		/// This holds the key the row had when it was last read or written. UPDATE matches on it,
		/// so the row can still be found if _id is changed in between.
		/// </summary>
		private long _oldPrimaryKeyValue;
		#endregion
		
	}
}
