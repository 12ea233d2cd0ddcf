/*
 * Maps one row of the SQLite table cocina_receta_resultado_adecuacion, an integer id plus ten
 * Int64 columns, to an abstract base object that a DAO subclass extends. Each constructor builds a
 * per-field NULL map and a field-to-column name map. Some constructors then load a row through
 * Get, which runs a SELECT by id, or through Fill, which copies from a DataRow. Property setters
 * mark the object dirty and clear that field's NULL flag. Save then inserts if the object was not
 * loaded, or updates the row by the id captured at load time, writing every column and NULL for
 * flagged fields. When the concurrency option is not Ignore, a byte snapshot of the loaded values
 * is compared with a fresh read before each update, and Delete removes the row and puts the object
 * back into insert mode.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using System.Text;
using Fields = DAO.Cocina_receta_resultado_adecuacion.Fields;
using ConcurrencyOptions = DAO.Cocina_receta_resultado_adecuacion.ConcurrencyOptions;

namespace DAOData
{
#region Base Class
	
	/// <summary>
	/// The base class that <see cref="DAO.Cocina_receta_resultado_adecuacion"/> inherits from. 
	/// Column values can be overriden using appropriate method.
	/// </summary>
	[Serializable]
	public abstract class Cocina_receta_resultado_adecuacion
	{
#region Variables

		/// <summary>
		/// Backing field for the primary key; stays at its default on a new object until Save's
		/// insert assigns the rowid returned by the database.
		/// </summary>
		private Int64 _id;		
		/// <summary>
		/// Each of the ten column fields keeps its last value even while its NULL flag is set; Save
		/// consults IsNull, not this value, to decide whether to write NULL.
		/// </summary>
		private Int64 _adecuacion;		
		private Int64 _ing2cal1;		
		private Int64 _ing2cal2;		
		private Int64 _ing2cal3;		
		private Int64 _ing3cal1;		
		private Int64 _ing3cal2;		
		private Int64 _ing3cal3;		
		private Int64 _ing4cal1;		
		private Int64 _ing4cal2;		
		private Int64 _ing4cal3;		

		/// <summary>
		/// Set by every property setter and by SetNull; Save returns without touching the database
		/// while it is false, and loads reset it after their own setter calls.
		/// </summary>
		private bool _isDirty;
		
		/// <summary>
		/// Copied from ConnectionString in each constructor and passed to the connection getter by
		/// Get, Delete and Save; the static search method reads the connection string again
		/// instead.
		/// </summary>
		private readonly string _connectionString;		
		/// <summary>
		/// Field initializer, so it is evaluated before any constructor body runs, which lets the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		
		
		/// <summary>
		/// False means the next Save inserts, true means it updates; set true by the loading
		/// constructors and after a successful insert, and false again by Delete.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when only some columns were loaded, through a non-empty field list or a DataRow
		/// lacking a column; Save then refuses to write unless forced, since an update writes every
		/// column and unloaded ones are flagged NULL.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Byte snapshot of the row's values, taken after a load or save when concurrency is not
		/// Ignore; IsDataEqual compares it with a fresh read before an update.
		/// </summary>
		private Byte[] _concurrencyArray;
		/// <summary>
		/// Fixed at construction; every constructor without a concurrency argument uses Ignore,
		/// which skips the snapshots and the pre-update check.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;	
		/// <summary>
		/// Id the row had when loaded or last saved; the UPDATE targets this value in its WHERE
		/// clause.
		/// </summary>
		private Int64 _oldPrimaryKeyValue;
		
#endregion //Variables

#region Constructors
		
		/// <summary>
		/// Create a new BASE Cocina_receta_resultado_adecuacion object.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion()
		{
			// A new, unloaded object: Ignore concurrency and insert mode, so the first Save that
			// finds it dirty runs an INSERT.
			_concurrency = ConcurrencyOptions.Ignore;
			
			_isUpdate = false;		
			_isDirty = false;		
			_isReadOnly = false;
			
			_connectionString = ConnectionString;

			// Every field starts flagged NULL, so any column never assigned before an insert is
			// written as NULL rather than as 0.
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

			// Maps each field to its column name; the id entry uses LayerGenPrimaryKey, and Fill
			// and the field-list form of Get look names up here.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
		}
		
		/// <summary>
		/// Create a BASE Cocina_receta_resultado_adecuacion object loaded from the row with the given id.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id)
		{
            _concurrency = ConcurrencyOptions.Ignore;

            // Update mode from the start, because the row is loaded right away and a later Save
            // should update it, not insert a copy.
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

            _internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

            // When no row has this id, Get throws an exception wrapped with the SQL text, so the
            // object is never returned and the line after this one never runs.
            Get(id);

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Create a BASE Cocina_receta_resultado_adecuacion object restricted to certain fields of a specific row.
        /// </summary>
        protected Cocina_receta_resultado_adecuacion(long id, List< Fields > fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;

            _isUpdate = true;
            _isDirty = false;
            // Any non-empty field list marks the object read-only; a null or empty list loads
            // every column and leaves it writable.
            _isReadOnly = (fields != null && fields.Count > 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

            _internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

            // Loads only the listed columns plus id; every column left out is flagged NULL.
            Get(id, fields);

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
        }
		
        /// <summary>
        /// Create a BASE Cocina_receta_resultado_adecuacion object and use an already opened DataRow (advanced).
        /// </summary>
        protected Cocina_receta_resultado_adecuacion(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;

            // _isDirty is not set here but after Fill, because Fill's property setters and SetNull
            // calls mark the object dirty.
            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

            _internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

            Fill(dr);
            // Clears the dirty flag that Fill raised, so a freshly filled object does not write
            // anything until something changes.
            _isDirty = false;

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
        }

		/// <summary>
		/// Same as the parameterless constructor but with the caller's concurrency option; nothing
		/// is loaded, so no snapshot exists until a save or load takes one.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(ConcurrencyOptions concurrency)
		{
            _concurrency = concurrency;

            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads the full row like the id-only constructor; with an option other than Ignore, Get
		/// also takes the snapshot that later updates are checked against.
		/// </summary>
		protected Cocina_receta_resultado_adecuacion(long id, ConcurrencyOptions concurrency)
		{
            _concurrency = concurrency;

            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

            Get(id);

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
		}

        /// <summary>
        ///  Create a BASE Cocina_receta_resultado_adecuacion object restricted to certain fields of a specific row.
        /// </summary>
        protected Cocina_receta_resultado_adecuacion(long id, List< Fields > fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;

            _isUpdate = true;
            _isDirty = false;
            // As in the two-argument form, a non-empty list makes the object read-only, so Save
            // throws unless called with forceSave.
            _isReadOnly = (fields != null && fields.Count > 0);

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

            _internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

            // _concurrency is assigned above before this call on purpose: Get checks it at its end
            // to decide whether to take the snapshot.
            Get(id, fields);

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
        } 	
		
        /// <summary>
        /// Create a BASE Cocina_receta_resultado_adecuacion object and use an already opened DataRow (advanced).
        /// </summary>
        protected Cocina_receta_resultado_adecuacion(DataRow dr , ConcurrencyOptions concurrency)
        {
            // Must be set before Fill, which takes a concurrency snapshot at its end when the
            // option is not Ignore.
            _concurrency = concurrency;

            _isUpdate = true;
            _isReadOnly = false;

            _connectionString = ConnectionString;

            _nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Adecuacion, true},
				{Fields.Ing2cal1, true},
				{Fields.Ing2cal2, true},
				{Fields.Ing2cal3, true},
				{Fields.Ing3cal1, true},
				{Fields.Ing3cal2, true},
				{Fields.Ing3cal3, true},
				{Fields.Ing4cal1, true},
				{Fields.Ing4cal2, true},
				{Fields.Ing4cal3, true}
			};

            _internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Adecuacion, "adecuacion"},
				{Fields.Ing2cal1, "ing2cal1"},
				{Fields.Ing2cal2, "ing2cal2"},
				{Fields.Ing2cal3, "ing2cal3"},
				{Fields.Ing3cal1, "ing3cal1"},
				{Fields.Ing3cal2, "ing3cal2"},
				{Fields.Ing3cal3, "ing3cal3"},
				{Fields.Ing4cal1, "ing4cal1"},
				{Fields.Ing4cal2, "ing4cal2"},
				{Fields.Ing4cal3, "ing4cal3"}
			};

            Fill(dr);
            _isDirty = false;

			//Save for concurrency
			_oldPrimaryKeyValue = _id;
        }		

#endregion //Constructors

#region Properties
		
		/// <summary>
		/// Setter is protected and, unlike the column setters, does not clear the Id NULL flag; the
		/// loaders call UnsetNull for it themselves.
		/// </summary>
		public virtual Int64 Id
		{
			get{ return _id; }
			protected set{ _id = value; _isDirty = true;}
		}
		
		/// <summary>
		/// Each column setter stores the value, marks the object dirty and clears the field's NULL
		/// flag, so assigning even 0 makes the column save as 0, not NULL.
		/// </summary>
		public virtual Int64 Adecuacion
		{
			get{ return _adecuacion; }
			set {_adecuacion = value; _isDirty = true; UnsetNull(Fields.Adecuacion);}
		}
		
		public virtual Int64 Ing2cal1
		{
			get{ return _ing2cal1; }
			set {_ing2cal1 = value; _isDirty = true; UnsetNull(Fields.Ing2cal1);}
		}
		
		public virtual Int64 Ing2cal2
		{
			get{ return _ing2cal2; }
			set {_ing2cal2 = value; _isDirty = true; UnsetNull(Fields.Ing2cal2);}
		}
		
		public virtual Int64 Ing2cal3
		{
			get{ return _ing2cal3; }
			set {_ing2cal3 = value; _isDirty = true; UnsetNull(Fields.Ing2cal3);}
		}
		
		public virtual Int64 Ing3cal1
		{
			get{ return _ing3cal1; }
			set {_ing3cal1 = value; _isDirty = true; UnsetNull(Fields.Ing3cal1);}
		}
		
		public virtual Int64 Ing3cal2
		{
			get{ return _ing3cal2; }
			set {_ing3cal2 = value; _isDirty = true; UnsetNull(Fields.Ing3cal2);}
		}
		
		public virtual Int64 Ing3cal3
		{
			get{ return _ing3cal3; }
			set {_ing3cal3 = value; _isDirty = true; UnsetNull(Fields.Ing3cal3);}
		}
		
		public virtual Int64 Ing4cal1
		{
			get{ return _ing4cal1; }
			set {_ing4cal1 = value; _isDirty = true; UnsetNull(Fields.Ing4cal1);}
		}
		
		public virtual Int64 Ing4cal2
		{
			get{ return _ing4cal2; }
			set {_ing4cal2 = value; _isDirty = true; UnsetNull(Fields.Ing4cal2);}
		}
		
		public virtual Int64 Ing4cal3
		{
			get{ return _ing4cal3; }
			set {_ing4cal3 = value; _isDirty = true; UnsetNull(Fields.Ing4cal3);}
		}

#endregion //Properties

#region Methods

        /// <summary>
        /// Takes a DataRow and fills all properties that are present in the Cocina_receta_resultado_adecuacion table.
        /// </summary>
        protected void Fill(DataRow dr)
        {
			// Each column follows the same three-way rule: a column missing from the row's table
			// is flagged NULL and makes the object read-only; DBNull is flagged NULL; any other
			// value is cast to Int64 and stored through its setter, and the cast throws if the
			// cell holds another type.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == System.DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// Goes through the protected setter, which marks the object dirty; the DataRow
					// constructors clear _isDirty afterwards.
					Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			} 
			else
			{
				// A missing id column flags the object read-only like any other absent column.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			
			if (HasField(_internalNameDictionary[Fields.Adecuacion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Adecuacion]] == System.DBNull.Value)
				{
					SetNull(Fields.Adecuacion);
				}
				else
				{
					Adecuacion = (Int64)dr[_internalNameDictionary[Fields.Adecuacion]];
					UnsetNull(Fields.Adecuacion);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Adecuacion);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing2cal1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing2cal1]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing2cal1);
				}
				else
				{
					Ing2cal1 = (Int64)dr[_internalNameDictionary[Fields.Ing2cal1]];
					UnsetNull(Fields.Ing2cal1);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing2cal1);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing2cal2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing2cal2]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing2cal2);
				}
				else
				{
					Ing2cal2 = (Int64)dr[_internalNameDictionary[Fields.Ing2cal2]];
					UnsetNull(Fields.Ing2cal2);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing2cal2);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing2cal3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing2cal3]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing2cal3);
				}
				else
				{
					Ing2cal3 = (Int64)dr[_internalNameDictionary[Fields.Ing2cal3]];
					UnsetNull(Fields.Ing2cal3);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing2cal3);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing3cal1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing3cal1]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing3cal1);
				}
				else
				{
					Ing3cal1 = (Int64)dr[_internalNameDictionary[Fields.Ing3cal1]];
					UnsetNull(Fields.Ing3cal1);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing3cal1);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing3cal2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing3cal2]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing3cal2);
				}
				else
				{
					Ing3cal2 = (Int64)dr[_internalNameDictionary[Fields.Ing3cal2]];
					UnsetNull(Fields.Ing3cal2);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing3cal2);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing3cal3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing3cal3]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing3cal3);
				}
				else
				{
					Ing3cal3 = (Int64)dr[_internalNameDictionary[Fields.Ing3cal3]];
					UnsetNull(Fields.Ing3cal3);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing3cal3);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing4cal1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing4cal1]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing4cal1);
				}
				else
				{
					Ing4cal1 = (Int64)dr[_internalNameDictionary[Fields.Ing4cal1]];
					UnsetNull(Fields.Ing4cal1);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing4cal1);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing4cal2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing4cal2]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing4cal2);
				}
				else
				{
					Ing4cal2 = (Int64)dr[_internalNameDictionary[Fields.Ing4cal2]];
					UnsetNull(Fields.Ing4cal2);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing4cal2);
			}
			
			if (HasField(_internalNameDictionary[Fields.Ing4cal3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Ing4cal3]] == System.DBNull.Value)
				{
					SetNull(Fields.Ing4cal3);
				}
				else
				{
					Ing4cal3 = (Int64)dr[_internalNameDictionary[Fields.Ing4cal3]];
					UnsetNull(Fields.Ing4cal3);
				}
			} 
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Ing4cal3);
			}
			
 

			// Snapshot taken last, after every field is filled, so it reflects the whole row as
			// loaded.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
        }
		
        /// <summary>
        /// Linear scan over the reader's column names with ordinal string equality; Get calls it
        /// once per column, so each check costs a pass over the result columns.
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
        /// Checks the row's table schema, not the cell, so a column that is present but holds
        /// DBNull still counts as present.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
			return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Used to get a row with only certain fields built in.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // The column list starts with [id] so the primary key is always selected; Get reads it
            // below without checking for it.
            string fieldNames = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // A null or empty list selects every column with *, which is also what the
                // one-argument Get asks for.
                fieldNames = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    fieldNames += "[" + _internalNameDictionary[field] + "],";
                }
                // Drops the trailing comma. Example: fields {Adecuacion, Ing2cal1} give
                // "[id],[adecuacion],[ing2cal1]".
                fieldNames = fieldNames.TrimEnd(new[] { ',' });
            }

            // The id is a long, so concatenating it puts only digits and an optional minus sign
            // into the WHERE clause.
            string sql = @"SELECT " + fieldNames + @" 
					FROM [cocina_receta_resultado_adecuacion] 
					WHERE 
					id=" + id;

			// The connection comes from DAO.SingletonConnection and is not disposed here; only the
			// command is disposed by the using block.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = conn;

				try
				{
					using (SqliteDataReader reader = cmd.ExecuteReader())
					{
                        // RowNotFoundException is raised inside the try, so the catch below wraps
                        // it; callers see an Exception whose message is the SQL and whose inner
                        // exception is this one.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("cocina_receta_resultado_adecuacion: Could not find row with id of " + id);

						//There will only even be one row returned.
						while (reader.Read())
						{
                            // Read by the LayerGenPrimaryKey name, which the SELECT always
                            // includes, so no presence check is needed.
                            Id =(Int64)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);

                            // Columns absent from a partial SELECT are flagged NULL just like
                            // database NULLs; the presence check runs first so GetOrdinal is never
                            // called with a missing name, which would throw.
                            if (!HasField("adecuacion",reader) || reader.IsDBNull(reader.GetOrdinal("adecuacion")))
							{
								SetNull(Fields.Adecuacion);
							}
							else
							{
								Adecuacion = (Int64)reader["adecuacion"];
								UnsetNull(Fields.Adecuacion);
							}	
							
                            if (!HasField("ing2cal1",reader) || reader.IsDBNull(reader.GetOrdinal("ing2cal1")))
							{
								SetNull(Fields.Ing2cal1);
							}
							else
							{
								Ing2cal1 = (Int64)reader["ing2cal1"];
								UnsetNull(Fields.Ing2cal1);
							}	
							
                            if (!HasField("ing2cal2",reader) || reader.IsDBNull(reader.GetOrdinal("ing2cal2")))
							{
								SetNull(Fields.Ing2cal2);
							}
							else
							{
								Ing2cal2 = (Int64)reader["ing2cal2"];
								UnsetNull(Fields.Ing2cal2);
							}	
							
                            if (!HasField("ing2cal3",reader) || reader.IsDBNull(reader.GetOrdinal("ing2cal3")))
							{
								SetNull(Fields.Ing2cal3);
							}
							else
							{
								Ing2cal3 = (Int64)reader["ing2cal3"];
								UnsetNull(Fields.Ing2cal3);
							}	
							
                            if (!HasField("ing3cal1",reader) || reader.IsDBNull(reader.GetOrdinal("ing3cal1")))
							{
								SetNull(Fields.Ing3cal1);
							}
							else
							{
								Ing3cal1 = (Int64)reader["ing3cal1"];
								UnsetNull(Fields.Ing3cal1);
							}	
							
                            if (!HasField("ing3cal2",reader) || reader.IsDBNull(reader.GetOrdinal("ing3cal2")))
							{
								SetNull(Fields.Ing3cal2);
							}
							else
							{
								Ing3cal2 = (Int64)reader["ing3cal2"];
								UnsetNull(Fields.Ing3cal2);
							}	
							
                            if (!HasField("ing3cal3",reader) || reader.IsDBNull(reader.GetOrdinal("ing3cal3")))
							{
								SetNull(Fields.Ing3cal3);
							}
							else
							{
								Ing3cal3 = (Int64)reader["ing3cal3"];
								UnsetNull(Fields.Ing3cal3);
							}	
							
                            if (!HasField("ing4cal1",reader) || reader.IsDBNull(reader.GetOrdinal("ing4cal1")))
							{
								SetNull(Fields.Ing4cal1);
							}
							else
							{
								Ing4cal1 = (Int64)reader["ing4cal1"];
								UnsetNull(Fields.Ing4cal1);
							}	
							
                            if (!HasField("ing4cal2",reader) || reader.IsDBNull(reader.GetOrdinal("ing4cal2")))
							{
								SetNull(Fields.Ing4cal2);
							}
							else
							{
								Ing4cal2 = (Int64)reader["ing4cal2"];
								UnsetNull(Fields.Ing4cal2);
							}	
							
                            if (!HasField("ing4cal3",reader) || reader.IsDBNull(reader.GetOrdinal("ing4cal3")))
							{
								SetNull(Fields.Ing4cal3);
							}
							else
							{
								Ing4cal3 = (Int64)reader["ing4cal3"];
								UnsetNull(Fields.Ing4cal3);
							}	
						}

						// Clears the dirty flag raised by the setters during the read, so a
						// freshly loaded object counts as unchanged.
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception ex)
				{
					// Every failure inside the try, the not-found case included, is rethrown
					// wrapped with the SQL text as the message.
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
        	
		/// <summary>
		/// Loads every column by passing a null field list.
		/// </summary>
		private void Get(Int64 id)
		{
            Get(id, null);
		}
		
#region Null Handlers

		//True means NULL
		private readonly Dictionary<Fields, bool> _nullDictionary;
		
		/// <summary>
		/// Marking a field NULL counts as a change, so Save writes it, and writes NULL in its place.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Private: only setters and loaders clear a flag, so outside code turns a NULL field back
		/// into a value by assigning its property.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// While this returns true the property still returns its last stored value, but Save
		/// writes NULL for the column.
		/// </summary>
		public bool IsNull(Fields field)
		{
			//True means NULL
			return _nullDictionary[field];
		}
#endregion //Null Handlers

#region Misc
		/// <summary>
		/// Field-to-column names filled in each constructor; Fill uses it for all columns, Get only
		/// when building a partial column list.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>
		/// Flags every column except Id as NULL and records the current id as the old key; the
		/// stored values and the Id flag stay as they were.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Adecuacion] = true;
			_nullDictionary[Fields.Ing2cal1] = true;
			_nullDictionary[Fields.Ing2cal2] = true;
			_nullDictionary[Fields.Ing2cal3] = true;
			_nullDictionary[Fields.Ing3cal1] = true;
			_nullDictionary[Fields.Ing3cal2] = true;
			_nullDictionary[Fields.Ing3cal3] = true;
			_nullDictionary[Fields.Ing4cal1] = true;
			_nullDictionary[Fields.Ing4cal2] = true;
			_nullDictionary[Fields.Ing4cal3] = true;
			
			//Save for concurrency
			_oldPrimaryKeyValue = _id;
		}
#endregion //Misc

#region Delete
		
		/// <summary>
		/// Deletes a row from the Cocina_receta_resultado_adecuacion table.
		/// Resets all values to default.
		/// </summary>
		public void Delete()
        {
			// Targets the row by the current _id, concatenated as digits into the statement.
			string sql = @"DELETE FROM [cocina_receta_resultado_adecuacion]
					WHERE 
					[id]=" + _id;

			SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{
					// The affected-row count is not checked, so deleting an id with no matching
					// row completes without error.
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			// Reached only after the DELETE succeeds; a failure is rethrown above and leaves the
			// object untouched.
			ResetToDefault();
			
			//If we change anything need to redo this.
			_isDirty = false;
			// With insert mode and a clean flag, Save does nothing until a property is set, then
			// inserts a new row with every unset column written as NULL.
			_isUpdate = false;
        }
#endregion //Delete

#region Save
        /// <summary>
        /// Does an insert or update based on if base object was loaded from DB or is a new object.
        /// Only updates fields that have been changed.
        /// </summary>
        public void Save()
        {
            // Unforced save, so a read-only object that has changes throws.
            Save(false);
        }

        /// <summary>
        /// Does an insert or update based on if base object was loaded from DB or is a new object.
        /// Only updates fields that have been changed.
        /// </summary>
        /// <param name="forceSave">If true, forces an update over concurrency checking or non-present fields (readonly)</param>
        public void Save(bool forceSave)
        {
            //No need to run save if nothing has been modified!
            if (!_isDirty)
            {
                // A clean object returns before the read-only check, so an unchanged, partially
                // loaded object saves silently.
                return;
            }
            
            //Not dirty but if created in a readonly state something is up.
            if (_isReadOnly && !forceSave)
            {
                // An update would overwrite every column, including those never loaded and
                // therefore flagged NULL; forceSave skips this guard.
                throw new DAO.ReadOnlyException("cocina_receta_resultado_adecuacion is in a read-only state because only partial fields have been loaded!");
            }
			
			if (!_isUpdate)
			{
				// Insert branch, taken for objects that were never loaded or have been deleted.
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						// The insert and SELECT last_insert_rowid() run as one command, so
						// ExecuteScalar returns the new row's id.
						cmd.CommandText = @"INSERT INTO [cocina_receta_resultado_adecuacion] ([adecuacion],[ing2cal1],[ing2cal2],[ing2cal3],[ing3cal1],[ing3cal2],[ing3cal3],[ing4cal1],[ing4cal2],[ing4cal3]) 
						VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); 
						SELECT last_insert_rowid();";
						
						// A NULL flag writes DBNull, so a field never set is stored as NULL and
						// reads back as null.
						cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion});
						cmd.Parameters.Add(IsNull(Fields.Ing2cal1) ? new SqliteParameter("@val2", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = _ing2cal1});
						cmd.Parameters.Add(IsNull(Fields.Ing2cal2) ? new SqliteParameter("@val3", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) { Value = _ing2cal2});
						cmd.Parameters.Add(IsNull(Fields.Ing2cal3) ? new SqliteParameter("@val4", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) { Value = _ing2cal3});
						cmd.Parameters.Add(IsNull(Fields.Ing3cal1) ? new SqliteParameter("@val5", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) { Value = _ing3cal1});
						cmd.Parameters.Add(IsNull(Fields.Ing3cal2) ? new SqliteParameter("@val6", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) { Value = _ing3cal2});
						cmd.Parameters.Add(IsNull(Fields.Ing3cal3) ? new SqliteParameter("@val7", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) { Value = _ing3cal3});
						cmd.Parameters.Add(IsNull(Fields.Ing4cal1) ? new SqliteParameter("@val8", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) { Value = _ing4cal1});
						cmd.Parameters.Add(IsNull(Fields.Ing4cal2) ? new SqliteParameter("@val9", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) { Value = _ing4cal2});
						cmd.Parameters.Add(IsNull(Fields.Ing4cal3) ? new SqliteParameter("@val10", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) { Value = _ing4cal3});
						
						object o = cmd.ExecuteScalar();
						// The returned scalar is cast straight to Int64 and becomes both the
						// current and the old key.
						_id = (Int64)o;
						
						//Save for concurrency
						_oldPrimaryKeyValue = _id;
						// Update mode from here on, so a later Save after further changes updates
						// this row instead of inserting another.
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot is built from a new DAO object created by the new id,
							// not from this object's in-memory values.
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_resultado_adecuacion(_id));
						}
					}
					catch(Exception ex)
					{
						// A full disk is recognised by message text and handed to the disk-full
						// handler instead of being rethrown.
						if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			} 
			else
			{
				SqliteConnection conn = DAO.SingletonConnection.getConnection(_connectionString);
				using(SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					// Every column is set, whether it changed or not, and the row is chosen by
					// @val11, the id captured at load, not the current Id.
					cmd.CommandText = @"UPDATE [cocina_receta_resultado_adecuacion] SET [adecuacion]=@val1,[ing2cal1]=@val2,[ing2cal2]=@val3,[ing2cal3]=@val4,[ing3cal1]=@val5,[ing3cal2]=@val6,[ing3cal3]=@val7,[ing4cal1]=@val8,[ing4cal2]=@val9,[ing4cal3]=@val10 WHERE id=@val11";
									
					// Same mapping as the insert: NULL fields are written as NULL, and every
					// column is written, not only the changed ones.
					cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new SqliteParameter("@val1", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val1", DbType.Int64) { Value = _adecuacion});
					cmd.Parameters.Add(IsNull(Fields.Ing2cal1) ? new SqliteParameter("@val2", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val2", DbType.Int64) { Value = _ing2cal1});
					cmd.Parameters.Add(IsNull(Fields.Ing2cal2) ? new SqliteParameter("@val3", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val3", DbType.Int64) { Value = _ing2cal2});
					cmd.Parameters.Add(IsNull(Fields.Ing2cal3) ? new SqliteParameter("@val4", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val4", DbType.Int64) { Value = _ing2cal3});
					cmd.Parameters.Add(IsNull(Fields.Ing3cal1) ? new SqliteParameter("@val5", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val5", DbType.Int64) { Value = _ing3cal1});
					cmd.Parameters.Add(IsNull(Fields.Ing3cal2) ? new SqliteParameter("@val6", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val6", DbType.Int64) { Value = _ing3cal2});
					cmd.Parameters.Add(IsNull(Fields.Ing3cal3) ? new SqliteParameter("@val7", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val7", DbType.Int64) { Value = _ing3cal3});
					cmd.Parameters.Add(IsNull(Fields.Ing4cal1) ? new SqliteParameter("@val8", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val8", DbType.Int64) { Value = _ing4cal1});
					cmd.Parameters.Add(IsNull(Fields.Ing4cal2) ? new SqliteParameter("@val9", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val9", DbType.Int64) { Value = _ing4cal2});
					cmd.Parameters.Add(IsNull(Fields.Ing4cal3) ? new SqliteParameter("@val10", DbType.Int64) { Value = System.DBNull.Value} : new SqliteParameter("@val10", DbType.Int64) { Value = _ing4cal3});
					// Added through AddWithValue, so its type is inferred from the Int64 value
					// rather than declared as for the other parameters.
					cmd.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
					
					//Concurrency check
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						// Thrown before the try, so OutOfSyncException reaches the caller
						// unwrapped and no UPDATE runs; IsDataEqual rereads the row by Id and
						// compares bytes with the snapshot.
						throw new DAO.OutOfSyncException("cocina_receta_resultado_adecuacion: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{

						// The affected-row count is not checked: an UPDATE that matches no row
						// still leads to the object being marked clean below.
						cmd.ExecuteNonQuery();
						
						//Save for concurrency
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// New snapshot after the write, so the next update is compared against
							// the values just saved.
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_resultado_adecuacion(_id));
						}
					}
					catch(Exception ex)
					{
						if (ex.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
        }

#endregion //Save
		
#region Search

		/// <summary>
		/// Every row of the table as a DataTable, via GetBySqlStatement with no parameters.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_receta_resultado_adecuacion]");
		}
		
        /// <summary>
        /// This method is used to build your own sql statement and return the results in a DataTable
        /// </summary>
        /// <param name="sql">SQL query. To embed parameters use {0}, {1}, {2} in your query which will then use the params array in the order specified.</param>
        /// <param name="sqlParams">Used as part of an parameterized query. If you use param {0}, {1}, {2} in your sql statement will use the parameters specified in this object array</param>
        /// <returns>Resulting records</returns>
        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // x counts every argument for the {x} placeholders, while paramLoc counts only
            // strings, so @val numbers skip non-string arguments.
            int x = 0;
            int paramLoc = 1;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            foreach (object o in sqlParams)
            {
                if (o is string)
                {
                    // The quoted form is replaced first so its quotes go too and the string binds
                    // as a parameter. Example: "WHERE a='{0}' AND b={1}" with ("x", 5) becomes
                    // "WHERE a=@val1 AND b=5", with @val1 bound to "x".
                    sql = sql.Replace("'{" + x + "}'", "@val" + paramLoc);
                    sql = sql.Replace("{" + x + "}", "@val" + paramLoc);
                    parameters.Add("@val" + paramLoc, (string)o);
                    ++paramLoc;
                }
                else
                {
                    // Non-strings are written into the SQL text itself; IFormattable values use
                    // the invariant culture, so 2.5 always prints with a period whatever the
                    // locale.
                    sql = sql.Replace("{" + x + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
                }

                ++x;
            }

			// Static, so it reads the connection string again instead of using an instance's copy.
			SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
			using(SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = conn;
				
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				//Fill in missing parameters
				foreach (KeyValuePair<string, string> param in parameters)
                {
					// Each string argument is bound under the @val name it replaced in the SQL.
					cmd.Parameters.AddWithValue(param.Key, param.Value);
                }
				
				try
				{
					using(SqliteDataAdapter adapter = new SqliteDataAdapter())
					using(DataSet ds = new DataSet())
					{
						adapter.SelectCommand = cmd;
						// Fill runs the command; only the first resulting table is returned, and
						// null when the command produced none.
						adapter.Fill(ds);
	
						if (ds.Tables.Count > 0)
							return ds.Tables[0];
						else
							return null;
					}
				}
				catch(Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
        }

#endregion //Search
	
#region Concurrency		
		/// <summary>
		/// Concatenates each field's 8-byte Int64 encoding in a fixed order, id first; with eleven
		/// fields the result is 88 bytes. NULL flags are not included, so only the stored values
		/// take part in the comparison.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_receta_resultado_adecuacion cls)
		{
			byte[] serialized_id = ObjectToByteArray(cls.Id);
			byte[] serialized_adecuacion = ObjectToByteArray(cls.Adecuacion);
			byte[] serialized_ing2cal1 = ObjectToByteArray(cls.Ing2cal1);
			byte[] serialized_ing2cal2 = ObjectToByteArray(cls.Ing2cal2);
			byte[] serialized_ing2cal3 = ObjectToByteArray(cls.Ing2cal3);
			byte[] serialized_ing3cal1 = ObjectToByteArray(cls.Ing3cal1);
			byte[] serialized_ing3cal2 = ObjectToByteArray(cls.Ing3cal2);
			byte[] serialized_ing3cal3 = ObjectToByteArray(cls.Ing3cal3);
			byte[] serialized_ing4cal1 = ObjectToByteArray(cls.Ing4cal1);
			byte[] serialized_ing4cal2 = ObjectToByteArray(cls.Ing4cal2);
			byte[] serialized_ing4cal3 = ObjectToByteArray(cls.Ing4cal3);
			byte[] combined = new byte[serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length+serialized_ing3cal1.Length+serialized_ing3cal2.Length+serialized_ing3cal3.Length+serialized_ing4cal1.Length+serialized_ing4cal2.Length+serialized_ing4cal3.Length];
			// Each copy's offset is the sum of the lengths before it; adding a column means adding
			// its array here and extending every later offset.
			System.Array.Copy(serialized_id, 0, combined, 0, serialized_id.Length);
			System.Array.Copy(serialized_adecuacion, 0, combined, serialized_id.Length, serialized_adecuacion.Length);
			System.Array.Copy(serialized_ing2cal1, 0, combined, serialized_id.Length+serialized_adecuacion.Length, serialized_ing2cal1.Length);
			System.Array.Copy(serialized_ing2cal2, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length, serialized_ing2cal2.Length);
			System.Array.Copy(serialized_ing2cal3, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length, serialized_ing2cal3.Length);
			System.Array.Copy(serialized_ing3cal1, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length, serialized_ing3cal1.Length);
			System.Array.Copy(serialized_ing3cal2, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length+serialized_ing3cal1.Length, serialized_ing3cal2.Length);
			System.Array.Copy(serialized_ing3cal3, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length+serialized_ing3cal1.Length+serialized_ing3cal2.Length, serialized_ing3cal3.Length);
			System.Array.Copy(serialized_ing4cal1, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length+serialized_ing3cal1.Length+serialized_ing3cal2.Length+serialized_ing3cal3.Length, serialized_ing4cal1.Length);
			System.Array.Copy(serialized_ing4cal2, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length+serialized_ing3cal1.Length+serialized_ing3cal2.Length+serialized_ing3cal3.Length+serialized_ing4cal1.Length, serialized_ing4cal2.Length);
			System.Array.Copy(serialized_ing4cal3, 0, combined, serialized_id.Length+serialized_adecuacion.Length+serialized_ing2cal1.Length+serialized_ing2cal2.Length+serialized_ing2cal3.Length+serialized_ing3cal1.Length+serialized_ing3cal2.Length+serialized_ing3cal3.Length+serialized_ing4cal1.Length+serialized_ing4cal2.Length, serialized_ing4cal3.Length);
			return combined;
		}
		
		/// <summary>
		/// Reads the current row by Id through a new DAO object and serializes it in the same way
		/// as the stored snapshot.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_receta_resultado_adecuacion oldData = new DAO.Cocina_receta_resultado_adecuacion(Id);
			
			byte[] oldSerialized = _concurrencyArray;
			byte[] newSerialized = GetSerializedObject(oldData);
			
			// Every field encodes to 8 bytes, so both arrays are 88 bytes long and the byte loop
			// decides the result.
			if (oldSerialized.Length != newSerialized.Length)
			{
				return false;
			}
			
			for (int i=0; i<oldSerialized.Length; ++i)
			{
				if (oldSerialized[i] != newSerialized[i])
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Converts the boxed value to Int64 and returns its bytes in the machine's byte order;
		/// GetSerializedObject passes only boxed Int64 values, so its calls never take the null
		/// branch.
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return new byte[0];

			return BitConverter.GetBytes(Convert.ToInt64(obj));
        }
#endregion //Concurrency

#endregion //Methods

#region Table Layout

		//Used by Generation
		protected const string LayerGenTableName = "cocina_receta_resultado_adecuacion";
		protected const string LayerGenTableNameDelimited = "[cocina_receta_resultado_adecuacion]";
		private const string LayerGenFieldNames = "[adecuacion],[ing2cal1],[ing2cal2],[ing2cal3],[ing3cal1],[ing3cal2],[ing3cal3],[ing4cal1],[ing4cal2],[ing4cal3]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";
		/// <summary>
		/// Key column name, used both in the name map and as the reader column Get reads the id
		/// from.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";
#endregion //Table Layout
	}
#endregion //Base Class
}
