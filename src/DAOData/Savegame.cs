/*
 * Maps one row of the SQLite savegame table onto an in-memory record and writes it back.
 * Constructors fill the record in one of two ways: Get queries a row by id, and Fill copies a
 * DataRow. Both pass values through the property setters, record which fields are NULL in
 * _nullDictionary, and then clear _isDirty. Save inserts when _isUpdate is false and updates
 * otherwise. It skips the write when nothing changed, and it refuses a partially loaded record
 * unless forced. With a concurrency option other than Ignore, a byte snapshot taken after each
 * load or save is compared with a fresh reload before an update runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using DAO;
using Mono.Data.Sqlite;
using Fields = DAO.Savegame.Fields;
using ConcurrencyOptions = DAO.Savegame.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    ///  A generic savegame class that maps closely to the savegame table
    /// </summary>
    [System.Serializable]
    public abstract class Savegame
    {
		/// <summary>
		/// Evaluated for each new instance before any constructor body runs, so every constructor
		/// can copy it into the readonly _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
        /// <summary>
        /// Creates an unsaved record. Because _isUpdate is false, the first Save issues an INSERT
        /// and adopts the id SQLite assigns.
        /// </summary>
        protected Savegame ()
        {
            _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			// Every field, Id included, starts flagged null, so a field that is never assigned is
			// bound as NULL when Save runs. This table is rebuilt in every constructor, so a new
			// column must be added to each copy.
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			// Maps each field to its column name. Fill and the partial column list in Get look
			// names up here, but the reader loop in Get uses literal names, so a renamed column
			// has to change in both places.
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			// _id is still 0 here. The insert branch of Save replaces both _id and this key with
			// the rowid SQLite returns.
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the full row with this id. With _isUpdate true, the next Save issues an UPDATE.
        /// </summary>
        protected Savegame (long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			// Get must finish before the key is recorded, because _id holds the loaded id only
			// after Get has read the row.
			Get(id);
			_oldPrimaryKeyValue = _id;
        }
		
		/// <summary>
		/// Loads only the listed columns. A non-empty list makes the record read-only, so Save
		/// refuses to write unless forced. This stops columns that were never loaded from being
		/// overwritten with NULL.
		/// </summary>
		protected Savegame (long id, List<Fields> fields)
		{
            _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			// With a null or empty list, Get selects every column and _isReadOnly stays false.
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        /// Builds the record from a row already in memory, without a query. _isDirty is not set
        /// beforehand because the setters and SetNull calls inside Fill mark it dirty anyway; it is
        /// cleared only once Fill returns.
        /// </summary>
        protected Savegame (DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			// Starts false, but Fill sets it when the row's table lacks any mapped column.
			_isReadOnly = false;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Unsaved record with a chosen concurrency option. No snapshot exists until the first Save
        /// inserts the row and reloads it.
        /// </summary>
        protected Savegame (ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Full load with a chosen concurrency option. Get takes the snapshot once the row has been
        /// read.
        /// </summary>
        protected Savegame (long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			Get(id);
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load with a chosen concurrency option. The snapshot covers only the values that
        /// were read; unread fields keep their defaults in it.
        /// </summary>
        protected Savegame (long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			Get(id, fields);
			_oldPrimaryKeyValue = _id;
        }
    
        /// <summary>
        /// DataRow variant with a chosen concurrency option. Fill takes the snapshot at its end,
        /// before _isDirty is cleared here.
        /// </summary>
        protected Savegame (DataRow dr, ConcurrencyOptions concurrency)
        {
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			var nullDictionary = new Dictionary<Fields, bool> {
				{ Fields.Id, true },
				{ Fields.Current_date, true },
				{ Fields.Save_date, true },
				{ Fields.Name, true },
				{ Fields.Money, true },
				{ Fields.House, true },
				{ Fields.Work_hours, true },
				{ Fields.Study_hours, true },
				{ Fields.Study_times, true },
				{ Fields.Last_week, true },
				{ Fields.Last_month, true },
				{ Fields.Tutorial, true },
				{ Fields.Id_archienemigo, true },
				{ Fields.Arrow_times, true },
				{ Fields.Unpayed, true },
				{ Fields.Db_version, true },
				{ Fields.Random_hash, true },
				{ Fields.Cards_awarded, true }
			};
			_nullDictionary = nullDictionary;
			var internalNameDictionary = new Dictionary<Fields, string> {
				{ Fields.Id, LayerGenPrimaryKey },
				{ Fields.Current_date, "current_date" },
				{ Fields.Save_date, "save_date" },
				{ Fields.Name, "name" },
				{ Fields.Money, "money" },
				{ Fields.House, "house" },
				{ Fields.Work_hours, "work_hours" },
				{ Fields.Study_hours, "study_hours" },
				{ Fields.Study_times, "study_times" },
				{ Fields.Last_week, "last_week" },
				{ Fields.Last_month, "last_month" },
				{ Fields.Tutorial, "tutorial" },
				{ Fields.Id_archienemigo, "id_archienemigo" },
				{ Fields.Arrow_times, "arrow_times" },
				{ Fields.Unpayed, "unpayed" },
				{ Fields.Db_version, "db_version" },
				{ Fields.Random_hash, "random_hash" },
				{ Fields.Cards_awarded, "cards_awarded" }
			};
			_internalNameDictionary = internalNameDictionary;
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// The setter is protected and marks the record dirty. Save's UPDATE neither writes [id]
		/// nor finds the row by _id; it uses _oldPrimaryKeyValue instead, so changing Id alone does
		/// not move the stored row.
		/// </summary>
		public virtual long Id { 
			get { return _id; } 
			protected set { 
				 _id = value;
				_isDirty = true;
			} 
		}
        /// <summary>
        /// Value-type setters can only clear the null flag. To store NULL, call SetNull
        /// afterwards.
        /// </summary>
        public virtual float Current_date { 
			get { return _current_date; } 
			set { 
				 _current_date = value;
				_isDirty = true;
				UnsetNull(Fields.Current_date);
			} 
		}
        /// <summary>
        /// For string fields, assigning null flags the field as null. Save then writes a database
        /// NULL.
        /// </summary>
        public virtual string Save_date { 
			get { return _save_date; } 
			set { 
				_save_date = value;
				_isDirty = true;
                if (value == null)
                {
					SetNull(Fields.Save_date);
                }
                else
                {
					UnsetNull(Fields.Save_date);
                }
			} 
		}
        public virtual string Name { 
			get { return _name; } 
			set { 
				_name = value;
				_isDirty = true;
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
        public virtual float Money { 
			get { return _money; } 
			set { 
				 _money = value;
				_isDirty = true;
				UnsetNull(Fields.Money);
			} 
		}
        public virtual long House { 
			get { return _house; } 
			set { 
				 _house = value;
				_isDirty = true;
				UnsetNull(Fields.House);
			} 
		}
        public virtual float Work_hours { 
			get { return _work_hours; } 
			set { 
				 _work_hours = value;
				_isDirty = true;
				UnsetNull(Fields.Work_hours);
			} 
		}
        public virtual float Study_hours { 
			get { return _study_hours; } 
			set { 
				 _study_hours = value;
				_isDirty = true;
				UnsetNull(Fields.Study_hours);
			} 
		}
        public virtual long Study_times { 
			get { return _study_times; } 
			set { 
				 _study_times = value;
				_isDirty = true;
				UnsetNull(Fields.Study_times);
			} 
		}
        public virtual long Last_week { 
			get { return _last_week; } 
			set { 
				 _last_week = value;
				_isDirty = true;
				UnsetNull(Fields.Last_week);
			} 
		}
        public virtual long Last_month { 
			get { return _last_month; } 
			set { 
				 _last_month = value;
				_isDirty = true;
				UnsetNull(Fields.Last_month);
			} 
		}
        public virtual string Tutorial { 
			get { return _tutorial; } 
			set { 
				_tutorial = value;
				_isDirty = true;
                if (value == null)
                {
					SetNull(Fields.Tutorial);
                }
                else
                {
					UnsetNull(Fields.Tutorial);
                }
			} 
		}
        public virtual long Id_archienemigo { 
			get { return _id_archienemigo; } 
			set { 
				 _id_archienemigo = value;
				_isDirty = true;
				UnsetNull(Fields.Id_archienemigo);
			} 
		}
        public virtual long Arrow_times { 
			get { return _arrow_times; } 
			set { 
				 _arrow_times = value;
				_isDirty = true;
				UnsetNull(Fields.Arrow_times);
			} 
		}
        public virtual long Unpayed { 
			get { return _unpayed; } 
			set { 
				 _unpayed = value;
				_isDirty = true;
				UnsetNull(Fields.Unpayed);
			} 
		}
        public virtual long Db_version { 
			get { return _db_version; } 
			set { 
				 _db_version = value;
				_isDirty = true;
				UnsetNull(Fields.Db_version);
			} 
		}
        public virtual string Random_hash { 
			get { return _random_hash; } 
			set { 
				_random_hash = value;
				_isDirty = true;
                if (value == null)
                {
					SetNull(Fields.Random_hash);
                }
                else
                {
					UnsetNull(Fields.Random_hash);
                }
			} 
		}
        public virtual long Cards_awarded { 
			get { return _cards_awarded; } 
			set { 
				 _cards_awarded = value;
				_isDirty = true;
				UnsetNull(Fields.Cards_awarded);
			} 
		}
     
	    /// <summary>
	    /// Copies every mapped column from the row in declaration order. A DBNull value only sets
	    /// the null flag and leaves the backing field as it was, while a present value goes through
	    /// the property setter. A column missing from the row's table makes the record read-only
	    /// and flags that field null.
	    /// </summary>
	    protected void Fill(DataRow dr)
	    {			
			if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
					SetNull(Fields.Id);
                }
                else
                {
					// The unboxing cast needs the column to hold a boxed long. Float columns go
					// through Convert.ToSingle instead, which accepts any numeric type, such as
					// double.
					Id = (long) dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
                }
			}
            else
			{
				// This missing-column case keeps Save(false) from writing. If Save(true) is used,
				// the field's null flag makes that column be written as NULL.
				_isReadOnly = true;
				SetNull(Fields.Id);
            }
			if (HasField(_internalNameDictionary[Fields.Current_date], dr))
            {
                if (dr[_internalNameDictionary[Fields.Current_date]] == DBNull.Value)
                {
					SetNull(Fields.Current_date);
                }
                else
                {
					Current_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Current_date]]);
					UnsetNull(Fields.Current_date);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Current_date);
            }
			if (HasField(_internalNameDictionary[Fields.Save_date], dr))
            {
                if (dr[_internalNameDictionary[Fields.Save_date]] == DBNull.Value)
                {
					SetNull(Fields.Save_date);
                }
                else
                {
					Save_date = (string) dr[_internalNameDictionary[Fields.Save_date]];
					UnsetNull(Fields.Save_date);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Save_date);
            }
			if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
                {
					SetNull(Fields.Name);
                }
                else
                {
					Name = (string) dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
            }
			if (HasField(_internalNameDictionary[Fields.Money], dr))
            {
                if (dr[_internalNameDictionary[Fields.Money]] == DBNull.Value)
                {
					SetNull(Fields.Money);
                }
                else
                {
					Money = Convert.ToSingle(dr[_internalNameDictionary[Fields.Money]]);
					UnsetNull(Fields.Money);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Money);
            }
			if (HasField(_internalNameDictionary[Fields.House], dr))
            {
                if (dr[_internalNameDictionary[Fields.House]] == DBNull.Value)
                {
					SetNull(Fields.House);
                }
                else
                {
					House = (long) dr[_internalNameDictionary[Fields.House]];
					UnsetNull(Fields.House);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.House);
            }
			if (HasField(_internalNameDictionary[Fields.Work_hours], dr))
            {
                if (dr[_internalNameDictionary[Fields.Work_hours]] == DBNull.Value)
                {
					SetNull(Fields.Work_hours);
                }
                else
                {
					Work_hours = Convert.ToSingle(dr[_internalNameDictionary[Fields.Work_hours]]);
					UnsetNull(Fields.Work_hours);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Work_hours);
            }
			if (HasField(_internalNameDictionary[Fields.Study_hours], dr))
            {
                if (dr[_internalNameDictionary[Fields.Study_hours]] == DBNull.Value)
                {
					SetNull(Fields.Study_hours);
                }
                else
                {
					Study_hours = Convert.ToSingle(dr[_internalNameDictionary[Fields.Study_hours]]);
					UnsetNull(Fields.Study_hours);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Study_hours);
            }
			if (HasField(_internalNameDictionary[Fields.Study_times], dr))
            {
                if (dr[_internalNameDictionary[Fields.Study_times]] == DBNull.Value)
                {
					SetNull(Fields.Study_times);
                }
                else
                {
					Study_times = (long) dr[_internalNameDictionary[Fields.Study_times]];
					UnsetNull(Fields.Study_times);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Study_times);
            }
			if (HasField(_internalNameDictionary[Fields.Last_week], dr))
            {
                if (dr[_internalNameDictionary[Fields.Last_week]] == DBNull.Value)
                {
					SetNull(Fields.Last_week);
                }
                else
                {
					Last_week = (long) dr[_internalNameDictionary[Fields.Last_week]];
					UnsetNull(Fields.Last_week);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_week);
            }
			if (HasField(_internalNameDictionary[Fields.Last_month], dr))
            {
                if (dr[_internalNameDictionary[Fields.Last_month]] == DBNull.Value)
                {
					SetNull(Fields.Last_month);
                }
                else
                {
					Last_month = (long) dr[_internalNameDictionary[Fields.Last_month]];
					UnsetNull(Fields.Last_month);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_month);
            }
			if (HasField(_internalNameDictionary[Fields.Tutorial], dr))
            {
                if (dr[_internalNameDictionary[Fields.Tutorial]] == DBNull.Value)
                {
					SetNull(Fields.Tutorial);
                }
                else
                {
					Tutorial = (string) dr[_internalNameDictionary[Fields.Tutorial]];
					UnsetNull(Fields.Tutorial);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Tutorial);
            }
			if (HasField(_internalNameDictionary[Fields.Id_archienemigo], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_archienemigo]] == DBNull.Value)
                {
					SetNull(Fields.Id_archienemigo);
                }
                else
                {
					Id_archienemigo = (long) dr[_internalNameDictionary[Fields.Id_archienemigo]];
					UnsetNull(Fields.Id_archienemigo);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_archienemigo);
            }
			if (HasField(_internalNameDictionary[Fields.Arrow_times], dr))
            {
                if (dr[_internalNameDictionary[Fields.Arrow_times]] == DBNull.Value)
                {
					SetNull(Fields.Arrow_times);
                }
                else
                {
					Arrow_times = (long) dr[_internalNameDictionary[Fields.Arrow_times]];
					UnsetNull(Fields.Arrow_times);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Arrow_times);
            }
			if (HasField(_internalNameDictionary[Fields.Unpayed], dr))
            {
                if (dr[_internalNameDictionary[Fields.Unpayed]] == DBNull.Value)
                {
					SetNull(Fields.Unpayed);
                }
                else
                {
					Unpayed = (long) dr[_internalNameDictionary[Fields.Unpayed]];
					UnsetNull(Fields.Unpayed);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Unpayed);
            }
			if (HasField(_internalNameDictionary[Fields.Db_version], dr))
            {
                if (dr[_internalNameDictionary[Fields.Db_version]] == DBNull.Value)
                {
					SetNull(Fields.Db_version);
                }
                else
                {
					Db_version = (long) dr[_internalNameDictionary[Fields.Db_version]];
					UnsetNull(Fields.Db_version);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Db_version);
            }
			if (HasField(_internalNameDictionary[Fields.Random_hash], dr))
            {
                if (dr[_internalNameDictionary[Fields.Random_hash]] == DBNull.Value)
                {
					SetNull(Fields.Random_hash);
                }
                else
                {
					Random_hash = (string) dr[_internalNameDictionary[Fields.Random_hash]];
					UnsetNull(Fields.Random_hash);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Random_hash);
            }
			if (HasField(_internalNameDictionary[Fields.Cards_awarded], dr))
            {
                if (dr[_internalNameDictionary[Fields.Cards_awarded]] == DBNull.Value)
                {
					SetNull(Fields.Cards_awarded);
                }
                else
                {
					Cards_awarded = (long) dr[_internalNameDictionary[Fields.Cards_awarded]];
					UnsetNull(Fields.Cards_awarded);
                }
			}
            else
			{
				_isReadOnly = true;
				SetNull(Fields.Cards_awarded);
            }
			// The snapshot reads the values just assigned, so it reflects the row exactly as
			// supplied.
			if (_concurrency != ConcurrencyOptions.Ignore)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
		}
		
        /// <summary>
        /// Scans the reader's column names with an exact, case-sensitive string comparison. Get
        /// calls it once for each of the 17 non-key fields per row, so every read row costs 17
        /// scans.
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
        /// Checks the row's table schema, not the row's values, so a column that exists but holds
        /// DBNull still counts as present.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
							
		/// <summary>
		/// Reads one row by id. A null or empty list selects every column. Otherwise [id] is always
		/// selected first so the key can be read, followed by each listed field's column. For
		/// example, the fields {Name, Money} produce "[id],[name],[money]" once the trailing comma
		/// is trimmed.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			string fieldNames = "[id],";
			if (fields == null || fields.Count == 0)
			{
				fieldNames = "*";
			}
			else
			{
				foreach (Fields field in fields)
				{
					fieldNames += "[" + _internalNameDictionary[field] + "],"; 
				}
				fieldNames = fieldNames.TrimEnd(',');
			}
			// id is a long, so concatenating it adds only digits and an optional minus sign to the
			// statement.
			string sql = "SELECT " + fieldNames + " FROM [savegame] WHERE id=" + id;
			
            // The connection comes from SingletonConnection and is not closed or disposed here;
            // only the command is disposed.
            SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
                {
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
                    cmd.Connection = cnn;

                    try
                    {
                        using (SqliteDataReader reader = cmd.ExecuteReader())
					    {
						    // This throw sits inside the try, so callers receive it wrapped in the
						    // generic Exception built by the catch below, with
						    // RowNotFoundException as the inner exception.
						    if (!reader.HasRows)
						    {
							    throw new RowNotFoundException("savegame: Could not find row with id of " + id);
						    }			
							
						    while (reader.Read())
						    {   
                                // Read by name without a HasField check, because both "*" and the
                                // explicit list include the id column.
                                Id = (long) reader[LayerGenPrimaryKey];
						        UnsetNull(Fields.Id);
                                // A column left out of a partial select is treated like a stored
                                // NULL: the field is flagged null and keeps whatever value it held
                                // before.
                                if ((!HasField("current_date", reader)) || reader.IsDBNull(reader.GetOrdinal("current_date")))
                                {
						            SetNull(Fields.Current_date);
                                }
                                else
                                {
						            Current_date = Convert.ToSingle(reader["current_date"]);
						            UnsetNull(Fields.Current_date);
                                }
                                if ((!HasField("save_date", reader)) || reader.IsDBNull(reader.GetOrdinal("save_date")))
                                {
						            SetNull(Fields.Save_date);
                                }
                                else
                                {
						            Save_date = (string)reader["save_date"];
						            UnsetNull(Fields.Save_date);
                                }
                                if ((!HasField("name", reader)) || reader.IsDBNull(reader.GetOrdinal("name")))
                                {
						            SetNull(Fields.Name);
                                }
                                else
                                {
						            Name = (string)reader["name"];
						            UnsetNull(Fields.Name);
                                }
                                if ((!HasField("money", reader)) || reader.IsDBNull(reader.GetOrdinal("money")))
                                {
						            SetNull(Fields.Money);
                                }
                                else
                                {
						            Money = Convert.ToSingle(reader["money"]);
						            UnsetNull(Fields.Money);
                                }
                                if ((!HasField("house", reader)) || reader.IsDBNull(reader.GetOrdinal("house")))
                                {
						            SetNull(Fields.House);
                                }
                                else
                                {
						            House = (long)reader["house"];
						            UnsetNull(Fields.House);
                                }
                                if ((!HasField("work_hours", reader)) || reader.IsDBNull(reader.GetOrdinal("work_hours")))
                                {
						            SetNull(Fields.Work_hours);
                                }
                                else
                                {
						            Work_hours = Convert.ToSingle(reader["work_hours"]);
						            UnsetNull(Fields.Work_hours);
                                }
                                if ((!HasField("study_hours", reader)) || reader.IsDBNull(reader.GetOrdinal("study_hours")))
                                {
						            SetNull(Fields.Study_hours);
                                }
                                else
                                {
						            Study_hours = Convert.ToSingle(reader["study_hours"]);
						            UnsetNull(Fields.Study_hours);
                                }
                                if ((!HasField("study_times", reader)) || reader.IsDBNull(reader.GetOrdinal("study_times")))
                                {
						            SetNull(Fields.Study_times);
                                }
                                else
                                {
						            Study_times = (long)reader["study_times"];
						            UnsetNull(Fields.Study_times);
                                }
                                if ((!HasField("last_week", reader)) || reader.IsDBNull(reader.GetOrdinal("last_week")))
                                {
						            SetNull(Fields.Last_week);
                                }
                                else
                                {
						            Last_week = (long)reader["last_week"];
						            UnsetNull(Fields.Last_week);
                                }
                                if ((!HasField("last_month", reader)) || reader.IsDBNull(reader.GetOrdinal("last_month")))
                                {
						            SetNull(Fields.Last_month);
                                }
                                else
                                {
						            Last_month = (long)reader["last_month"];
						            UnsetNull(Fields.Last_month);
                                }
                                if ((!HasField("tutorial", reader)) || reader.IsDBNull(reader.GetOrdinal("tutorial")))
                                {
						            SetNull(Fields.Tutorial);
                                }
                                else
                                {
						            Tutorial = (string)reader["tutorial"];
						            UnsetNull(Fields.Tutorial);
                                }
                                if ((!HasField("id_archienemigo", reader)) || reader.IsDBNull(reader.GetOrdinal("id_archienemigo")))
                                {
						            SetNull(Fields.Id_archienemigo);
                                }
                                else
                                {
						            Id_archienemigo = (long)reader["id_archienemigo"];
						            UnsetNull(Fields.Id_archienemigo);
                                }
                                if ((!HasField("arrow_times", reader)) || reader.IsDBNull(reader.GetOrdinal("arrow_times")))
                                {
						            SetNull(Fields.Arrow_times);
                                }
                                else
                                {
						            Arrow_times = (long)reader["arrow_times"];
						            UnsetNull(Fields.Arrow_times);
                                }
                                if ((!HasField("unpayed", reader)) || reader.IsDBNull(reader.GetOrdinal("unpayed")))
                                {
						            SetNull(Fields.Unpayed);
                                }
                                else
                                {
						            Unpayed = (long)reader["unpayed"];
						            UnsetNull(Fields.Unpayed);
                                }
                                if ((!HasField("db_version", reader)) || reader.IsDBNull(reader.GetOrdinal("db_version")))
                                {
						            SetNull(Fields.Db_version);
                                }
                                else
                                {
						            Db_version = (long)reader["db_version"];
						            UnsetNull(Fields.Db_version);
                                }
                                if ((!HasField("random_hash", reader)) || reader.IsDBNull(reader.GetOrdinal("random_hash")))
                                {
						            SetNull(Fields.Random_hash);
                                }
                                else
                                {
						            Random_hash = (string)reader["random_hash"];
						            UnsetNull(Fields.Random_hash);
                                }
                                if ((!HasField("cards_awarded", reader)) || reader.IsDBNull(reader.GetOrdinal("cards_awarded")))
                                {
						            SetNull(Fields.Cards_awarded);
                                }
                                else
                                {
						            Cards_awarded = (long)reader["cards_awarded"];
						            UnsetNull(Fields.Cards_awarded);
                                }
						    }
						    // Cleared after the loop because every setter call above marked the
						    // record dirty. Without this, a freshly loaded record would be written
						    // back on the first Save.
						    _isDirty = false;
						
						
						    if (_concurrency != ConcurrencyOptions.Ignore)
                            {
                                _concurrencyArray = GetSerializedObject(this);
                            }
					    }
                    }
				    catch(Exception e)
					{
						// Every failure in the block, including RowNotFoundException, is rethrown
						// as a plain Exception whose message carries the SQL text.
						throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
		}
        /// <summary>
        /// Full-row load: passing null makes Get select all columns.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

	    /// <summary>
	    /// Private because flags are cleared only by setters and loaders. Unlike SetNull, it does
	    /// not mark the record dirty on its own.
	    /// </summary>
	    private void UnsetNull(Fields field)
	    {
	        _nullDictionary[field] = false;
	    }

		/// <summary>
		/// Marks the record dirty so Save writes the field. Save writes a null field as NULL.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
		    _nullDictionary[field] = true;
		}

		/// <summary>
		/// Reports the flag only. The backing field may still hold an old value, and the property
		/// getter returns that value.
		/// </summary>
		public bool IsNull(Fields field)
		{
		    return _nullDictionary[field];
		}
		
		/// <summary>
		/// Flags every field except Id as null but leaves the backing values and Id untouched.
		/// After Delete, a later Save inserts NULL for every field that has not been assigned
		/// again.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Current_date] = true;
			_nullDictionary[Fields.Save_date] = true;
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Money] = true;
			_nullDictionary[Fields.House] = true;
			_nullDictionary[Fields.Work_hours] = true;
			_nullDictionary[Fields.Study_hours] = true;
			_nullDictionary[Fields.Study_times] = true;
			_nullDictionary[Fields.Last_week] = true;
			_nullDictionary[Fields.Last_month] = true;
			_nullDictionary[Fields.Tutorial] = true;
			_nullDictionary[Fields.Id_archienemigo] = true;
			_nullDictionary[Fields.Arrow_times] = true;
			_nullDictionary[Fields.Unpayed] = true;
			_nullDictionary[Fields.Db_version] = true;
			_nullDictionary[Fields.Random_hash] = true;
			_nullDictionary[Fields.Cards_awarded] = true;
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Deletes by the current _id, whereas the UPDATE in Save targets _oldPrimaryKeyValue.
		/// Afterwards the object acts as unsaved: _isUpdate is false, so Save inserts a new row.
		/// That happens only once a setter or SetNull marks the record dirty again, because
		/// _isDirty is cleared here.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [savegame] WHERE [id]=" + _id;

            SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);

                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = cnn;

					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sql;
					
					
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch(Exception e)
					{
						throw new Exception("SQL: " + cmd.CommandText, e);
					}
				}
			
			// Reached only if the DELETE succeeded. A failure is rethrown above and leaves the
			// record's state unchanged.
			ResetToDefault();
			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// Unforced save: a dirty record loaded with a partial field list raises ReadOnlyException.
		/// </summary>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// Order of checks matters here. A clean record returns before the read-only test, so
		/// calling Save on an unmodified partial record never throws. forceSave bypasses only the
		/// read-only test. For a partial record, it writes NULL to every column that was not
		/// loaded, because Get flagged those fields null.
		/// </summary>
		public void Save(bool forceSave)
		{
			if (!_isDirty)
			{
				return;
			}
			
			if (_isReadOnly && !forceSave)
			{
	            throw new DAO.ReadOnlyException("savegame is in a read-only state because only partial fields have been loaded!");
			}
				
			// _isUpdate is false when the record has no row yet, because it was built by a
			// constructor without an id or has since been deleted.
			if (!_isUpdate)
			{
                SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);

                    using (SqliteCommand cmd = new SqliteCommand())
                    {
                        try
                        {
                            cmd.Connection = cnn;
						    cmd.CommandType = CommandType.Text;
						    // LayerGenFieldNames and LayerGenValueNames list the 17 columns and
						    // @val1 through @val17 in the same alphabetical order, and the
						    // parameters below follow that order. The id column is left out so
						    // SQLite assigns it, and the trailing SELECT returns that new rowid.
						    cmd.CommandText = "INSERT INTO [" + LayerGenTableName + "] (" + LayerGenFieldNames  + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";
						
							// Each parameter binds DBNull when the field is flagged null and the
							// backing field otherwise. A value left in a field flagged null is
							// therefore never written.
							cmd.Parameters.Add((IsNull(Fields.Arrow_times)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _arrow_times });
							cmd.Parameters.Add((IsNull(Fields.Cards_awarded)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cards_awarded });
							// Real columns are bound as Double while the fields are float. A null
							// field is written as a database NULL.
							cmd.Parameters.Add((IsNull(Fields.Current_date)) ? new SqliteParameter("@val3", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Double) { Value = _current_date });
							cmd.Parameters.Add((IsNull(Fields.Db_version)) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _db_version });
							cmd.Parameters.Add((IsNull(Fields.House)) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _house });
							cmd.Parameters.Add((IsNull(Fields.Id_archienemigo)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_archienemigo });
							cmd.Parameters.Add((IsNull(Fields.Last_month)) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _last_month });
							cmd.Parameters.Add((IsNull(Fields.Last_week)) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _last_week });
							cmd.Parameters.Add((IsNull(Fields.Money)) ? new SqliteParameter("@val9", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Double) { Value = _money });
							// A null string field is stored as NULL, so reloading keeps the null
							// flag.
							cmd.Parameters.Add((IsNull(Fields.Name)) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _name });
							cmd.Parameters.Add((IsNull(Fields.Random_hash)) ? new SqliteParameter("@val11", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.String) { Value = _random_hash });
							cmd.Parameters.Add((IsNull(Fields.Save_date)) ? new SqliteParameter("@val12", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.String) { Value = _save_date });
							cmd.Parameters.Add((IsNull(Fields.Study_hours)) ? new SqliteParameter("@val13", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Double) { Value = _study_hours });
							cmd.Parameters.Add((IsNull(Fields.Study_times)) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _study_times });
							cmd.Parameters.Add((IsNull(Fields.Tutorial)) ? new SqliteParameter("@val15", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.String) { Value = _tutorial });
							cmd.Parameters.Add((IsNull(Fields.Unpayed)) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _unpayed });
							cmd.Parameters.Add((IsNull(Fields.Work_hours)) ? new SqliteParameter("@val17", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Double) { Value = _work_hours });

                            // ExecuteScalar yields the rowid from the trailing SELECT, and the
                            // cast below expects it as a long.
                            object retVal = cmd.ExecuteScalar();
                            // Assigned to the backing field rather than through Id, so the record
                            // is not marked dirty again.
                            _id = (long)retVal;
						    // The next Save is now an UPDATE, and this key makes its WHERE clause
						    // target the newly inserted row.
						    _oldPrimaryKeyValue = _id;
						
					        // These state changes run only after the insert succeeded. If an
					        // exception is caught, _isUpdate and _isDirty keep their earlier
					        // values, so a later Save attempts the insert again.
					        _isUpdate = true;
						
						    _isDirty = false;
						
						    // Refreshes the snapshot so the next concurrency check compares
						    // against the row as stored.
						    if (_concurrency != ConcurrencyOptions.Ignore)
					        {
						        _concurrencyArray = GetSerializedObject(new DAO.Savegame(_id));
					        }
					    }
					    catch(Exception e)
					    {
						    // Storage-full failures are detected by message text and handed to the
						    // disk-full handler instead of being rethrown; Mono.Data.Sqlite raises
						    // them as its SqliteException.
						    if(e.Message.Contains("is full"))
						    {
							    // If the handler returns, Save returns without an exception even
							    // though nothing was written, and the record stays dirty and
							    // unsaved.
							    SqliteDatabase.HandleDiskFullException((SqliteException) e);
						    }
						    else
						    {
							    throw new Exception("SQL: " + cmd.CommandText, e);
						    }
					    }
				    }
            }
			else
            {
                // Update branch for a record that already has a row in the table.
                SqliteConnection cnn = SingletonConnection.getConnection(_connectionString);

                    using (SqliteCommand cmd = new SqliteCommand())
                    {
                        cmd.Connection = cnn;

						cmd.CommandType = CommandType.Text;
						// Every column except id is written whether or not it changed. The
						// parameters reuse the insert's numbering, with @val18 added for the key.
						cmd.CommandText = "UPDATE [" + LayerGenTableName + "] SET [arrow_times]=@val1,[cards_awarded]=@val2,[current_date]=@val3,[db_version]=@val4,[house]=@val5,[id_archienemigo]=@val6,[last_month]=@val7,[last_week]=@val8,[money]=@val9,[name]=@val10,[random_hash]=@val11,[save_date]=@val12,[study_hours]=@val13,[study_times]=@val14,[tutorial]=@val15,[unpayed]=@val16,[work_hours]=@val17 WHERE id=@val18";
						
						cmd.Parameters.Add((IsNull(Fields.Arrow_times)) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _arrow_times });
						cmd.Parameters.Add((IsNull(Fields.Cards_awarded)) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cards_awarded });
						cmd.Parameters.Add((IsNull(Fields.Current_date)) ? new SqliteParameter("@val3", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Double) { Value = _current_date });
						cmd.Parameters.Add((IsNull(Fields.Db_version)) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _db_version });
						cmd.Parameters.Add((IsNull(Fields.House)) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _house });
						cmd.Parameters.Add((IsNull(Fields.Id_archienemigo)) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _id_archienemigo });
						cmd.Parameters.Add((IsNull(Fields.Last_month)) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _last_month });
						cmd.Parameters.Add((IsNull(Fields.Last_week)) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = _last_week });
						cmd.Parameters.Add((IsNull(Fields.Money)) ? new SqliteParameter("@val9", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Double) { Value = _money });
						cmd.Parameters.Add((IsNull(Fields.Name)) ? new SqliteParameter("@val10", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.String) { Value = _name });
						cmd.Parameters.Add((IsNull(Fields.Random_hash)) ? new SqliteParameter("@val11", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.String) { Value = _random_hash });
						cmd.Parameters.Add((IsNull(Fields.Save_date)) ? new SqliteParameter("@val12", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.String) { Value = _save_date });
						cmd.Parameters.Add((IsNull(Fields.Study_hours)) ? new SqliteParameter("@val13", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val13", DbType.Double) { Value = _study_hours });
						cmd.Parameters.Add((IsNull(Fields.Study_times)) ? new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val14", DbType.Int64) { Value = _study_times });
						cmd.Parameters.Add((IsNull(Fields.Tutorial)) ? new SqliteParameter("@val15", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val15", DbType.String) { Value = _tutorial });
						cmd.Parameters.Add((IsNull(Fields.Unpayed)) ? new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val16", DbType.Int64) { Value = _unpayed });
						cmd.Parameters.Add((IsNull(Fields.Work_hours)) ? new SqliteParameter("@val17", DbType.Double) { Value = DBNull.Value } : new SqliteParameter("@val17", DbType.Double) { Value = _work_hours });
						// The row is located by the key it was loaded or inserted with, not by the
						// current Id. For a record loaded with id 5, the WHERE clause still reads
						// id=5 after a subclass sets Id to 9. The SET list has no id column, so
						// the stored key remains 5.
						cmd.Parameters.AddWithValue("@val18", _oldPrimaryKeyValue);

						// Checked before the try, so OutOfSyncException reaches the caller
						// unwrapped and nothing is written. IsDataEqual runs its own reload query
						// before this UPDATE.
						if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					    {
						    throw new OutOfSyncException("savegame: Row is out of sync with database! Changes not written to database!");
					    }

					    try
					    {
						    cmd.ExecuteNonQuery();
							// After a successful update the key moves to the current _id. If Id
							// had been changed from 5 to 9, the next UPDATE targets id=9.
							_oldPrimaryKeyValue = _id;
							
						    _isUpdate = true;
							
						    _isDirty = false;
							
						    if (_concurrency != ConcurrencyOptions.Ignore)
						    {
							    _concurrencyArray = GetSerializedObject(new DAO.Savegame(_id));
						    }
					    }
					    catch(Exception e)
					    {
						    // Same disk-full handling as the insert branch: if the handler
						    // returns, the record stays dirty and keeps its old key.
						    if(e.Message.Contains("is full"))
						    {
							    SqliteDatabase.HandleDiskFullException((SqliteException) e);
						    }
						    else
						    {
							    throw new Exception("SQL: " + cmd.CommandText, e);
						    }
					    }
					}
            }
		}
	    /// <summary>
	    /// Returns every row of the table, or null when no result table comes back.
	    /// </summary>
	    internal static DataTable GetAll()
	    {
	        return GetBySqlStatement("SELECT * FROM [savegame]");
	    }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            int current = 0;
            int sequence = 1;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            foreach (object param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form is replaced first so the quotes around a placeholder
                    // disappear with it. Otherwise the parameter name would sit inside a string
                    // literal as '@val1' and never be bound.
                    sql = sql.Replace("'{" + current + "}'", "@val" + sequence);
                    sql = sql.Replace("{" + current + "}", "@val" + sequence);
                    parameters.Add("@val" + sequence, (string)param);
                    // sequence advances only for strings. For ("a", 3, "b"), the two strings
                    // become @val1 and @val2 while current runs from 0 to 2.
                    sequence++;
                }
                else
                {
                    // Calling ToString on a null argument throws NullReferenceException.
                    // Non-string values go into the statement through ToString, with the
                    // invariant culture.
                    sql = sql.Replace("{" + current + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                current++;
            }

            // Being static, this method has no instance _connectionString and asks Universal for
            // the connection string itself.
            SqliteConnection cnn = SingletonConnection.getConnection(Universal.GetConnectionString());

                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;
                    foreach (KeyValuePair<string, string> param in parameters)
                    {
                        cmd.Parameters.AddWithValue(param.Key, param.Value);
                    }

                    try
                    {
                        using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                        using (DataSet dataSet = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(dataSet);
                            // Only the first result table is returned. A statement that yields no
                            // result set, such as an UPDATE, makes the method fall through and
                            // return null.
                            if (dataSet.Tables.Count > 0)
                            {
                                return dataSet.Tables[0];
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("SQL: " + cmd.CommandText, e);
                    }
                }

            return null;
        }

        /// <summary>
        /// Concatenates the encoded values of all 18 properties, in a fixed order and read through
        /// the virtual getters, into one array used for the concurrency comparison. Null flags are
        /// not included, so a Money flagged null with backing value 0 encodes the same as a Money
        /// of 0.
        /// </summary>
        private byte[] GetSerializedObject(Savegame cls)
        {
		    byte[] serializedId = ObjectToByteArray(cls.Id);
		    byte[] serializedCurrent_date = ObjectToByteArray(cls.Current_date);
		    byte[] serializedSave_date = ObjectToByteArray(cls.Save_date);
		    byte[] serializedName = ObjectToByteArray(cls.Name);
		    byte[] serializedMoney = ObjectToByteArray(cls.Money);
		    byte[] serializedHouse = ObjectToByteArray(cls.House);
		    byte[] serializedWork_hours = ObjectToByteArray(cls.Work_hours);
		    byte[] serializedStudy_hours = ObjectToByteArray(cls.Study_hours);
		    byte[] serializedStudy_times = ObjectToByteArray(cls.Study_times);
		    byte[] serializedLast_week = ObjectToByteArray(cls.Last_week);
		    byte[] serializedLast_month = ObjectToByteArray(cls.Last_month);
		    byte[] serializedTutorial = ObjectToByteArray(cls.Tutorial);
		    byte[] serializedId_archienemigo = ObjectToByteArray(cls.Id_archienemigo);
		    byte[] serializedArrow_times = ObjectToByteArray(cls.Arrow_times);
		    byte[] serializedUnpayed = ObjectToByteArray(cls.Unpayed);
		    byte[] serializedDb_version = ObjectToByteArray(cls.Db_version);
		    byte[] serializedRandom_hash = ObjectToByteArray(cls.Random_hash);
		    byte[] serializedCards_awarded = ObjectToByteArray(cls.Cards_awarded);
            // The total size is the sum of all part lengths, and each copy below starts at the sum
            // of the lengths before it. For Id 7, the first part is one text byte plus the 4-byte
            // prefix, so Current_date starts at offset 5.
            byte[] retVal = new byte[serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length + serializedId_archienemigo.Length + serializedArrow_times.Length + serializedUnpayed.Length + serializedDb_version.Length + serializedRandom_hash.Length + serializedCards_awarded.Length];
            System.Array.Copy(serializedId, retVal, serializedId.Length);
            System.Array.Copy(serializedCurrent_date, 0, retVal, serializedId.Length, serializedCurrent_date.Length);
            System.Array.Copy(serializedSave_date, 0, retVal, serializedId.Length + serializedCurrent_date.Length, serializedSave_date.Length);
            System.Array.Copy(serializedName, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length, serializedName.Length);
            System.Array.Copy(serializedMoney, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length, serializedMoney.Length);
            System.Array.Copy(serializedHouse, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length, serializedHouse.Length);
            System.Array.Copy(serializedWork_hours, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length, serializedWork_hours.Length);
            System.Array.Copy(serializedStudy_hours, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length, serializedStudy_hours.Length);
            System.Array.Copy(serializedStudy_times, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length, serializedStudy_times.Length);
            System.Array.Copy(serializedLast_week, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length, serializedLast_week.Length);
            System.Array.Copy(serializedLast_month, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length, serializedLast_month.Length);
            System.Array.Copy(serializedTutorial, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length, serializedTutorial.Length);
            System.Array.Copy(serializedId_archienemigo, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length, serializedId_archienemigo.Length);
            System.Array.Copy(serializedArrow_times, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length + serializedId_archienemigo.Length, serializedArrow_times.Length);
            System.Array.Copy(serializedUnpayed, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length + serializedId_archienemigo.Length + serializedArrow_times.Length, serializedUnpayed.Length);
            System.Array.Copy(serializedDb_version, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length + serializedId_archienemigo.Length + serializedArrow_times.Length + serializedUnpayed.Length, serializedDb_version.Length);
            System.Array.Copy(serializedRandom_hash, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length + serializedId_archienemigo.Length + serializedArrow_times.Length + serializedUnpayed.Length + serializedDb_version.Length, serializedRandom_hash.Length);
            System.Array.Copy(serializedCards_awarded, 0, retVal, serializedId.Length + serializedCurrent_date.Length + serializedSave_date.Length + serializedName.Length + serializedMoney.Length + serializedHouse.Length + serializedWork_hours.Length + serializedStudy_hours.Length + serializedStudy_times.Length + serializedLast_week.Length + serializedLast_month.Length + serializedTutorial.Length + serializedId_archienemigo.Length + serializedArrow_times.Length + serializedUnpayed.Length + serializedDb_version.Length + serializedRandom_hash.Length, serializedCards_awarded.Length);
            return retVal;
        }

        protected bool IsDataEqual ()
        {
            // Reloads by the current Id, not by _oldPrimaryKeyValue, and the snapshot being
            // compared comes from the last load or save.
            DAO.Savegame clsReloaded = new DAO.Savegame(Id);
            byte[] originalData = this._concurrencyArray;
            byte[] reloadedData = GetSerializedObject(clsReloaded);
            // A length mismatch catches any text that differs in length, such as Name "ab" versus
            // "abc". The byte loop then catches differences of equal length.
            if (originalData.Length != reloadedData.Length)
                return false;
            for (int i = 0; i < originalData.Length; i++)
            {
                if (originalData[i] != reloadedData[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes a value as a 4-byte length followed by its UTF-8 text. For example, Money 12.5
        /// gives "12.5", 4 bytes of text, so 8 bytes in all. The prefix keeps field boundaries
        /// apart: "ab" followed by "c" differs from "a" followed by "bc". null is encoded the same
        /// as "", so the two compare equal.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                obj = string.Empty;
            // Floats use the round-trip "R" format, so the text parses back to the same float.
            // Other values use invariant formatting, which keeps the bytes independent of the
            // thread's culture.
            string text = obj is float
                ? ((float)obj).ToString("R", CultureInfo.InvariantCulture)
                : Convert.ToString(obj, CultureInfo.InvariantCulture);
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] retVal = new byte[data.Length + 4];
            // The prefix stores data.Length in BitConverter's byte order. Snapshots are always
            // compared within one process, so both sides use the same order.
            System.Array.Copy(BitConverter.GetBytes(data.Length), retVal, 4);
            System.Array.Copy(data, 0, retVal, 4, data.Length);
            return retVal;
        }
		
		/// <summary>
		/// Backing fields keep their last value even when flagged null. _nullDictionary, not these
		/// values, decides whether Save writes NULL.
		/// </summary>
		private long _id;
		private float _current_date;
		private string _save_date;
		private string _name;
		private float _money;
		private long _house;
		private float _work_hours;
		private float _study_hours;
		private long _study_times;
		private long _last_week;
		private long _last_month;
		private string _tutorial;
		private long _id_archienemigo;
		private long _arrow_times;
		private long _unpayed;
		private long _db_version;
		private string _random_hash;
		private long _cards_awarded;

		/// <summary>
		/// Set by every setter and by SetNull. Cleared after loads, after a successful Save and
		/// after Delete. Save does nothing while it is false.
		/// </summary>
		private bool _isDirty;
		private readonly string _connectionString;
		/// <summary>
		/// Chooses INSERT when false and UPDATE when true in Save. It is protected, so subclasses
		/// can also change it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Set when a partial field list was loaded or a DataRow lacked a mapped column. While it
		/// is set, only Save(true) writes.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot from GetSerializedObject. It stays null until a load or save takes one
		/// with concurrency enabled.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction. Ignore disables both taking snapshots and the comparison before
		/// an update.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;
		protected const string LayerGenTableName = "savegame";
		protected const string LayerGenTableNameDelimited = "[savegame]";
		/// <summary>
		/// Must keep the same order as LayerGenValueNames and as the parameters bound in Save.
		/// Otherwise values land in the wrong columns.
		/// </summary>
		private const string LayerGenFieldNames = "[arrow_times],[cards_awarded],[current_date],[db_version],[house],[id_archienemigo],[last_month],[last_week],[money],[name],[random_hash],[save_date],[study_hours],[study_times],[tutorial],[unpayed],[work_hours]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17";
		/// <summary>
		/// Key column name, used both in the field-to-column map and when Get reads the key from
		/// the reader.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// Per-field null flags. Every constructor fills all 18 keys, and entries are only
		/// reassigned, never removed.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		/// <summary>
		/// Key used by the WHERE clause of Save's UPDATE. It is refreshed after each load, insert
		/// and successful update, and by ResetToDefault.
		/// </summary>
		private long _oldPrimaryKeyValue;
	}
}
