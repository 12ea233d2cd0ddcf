/*
 * Maps one row of the SQLite table cocina_utensilio_data onto an object and reads and writes that
 * row. Private fields hold the column values, and _nullDictionary records which columns are NULL.
 * The flags _isDirty, _isUpdate and _isReadOnly decide whether Save does nothing, INSERTs, UPDATEs
 * or refuses. Constructors either start blank, so that the first Save inserts, or load through Get
 * (by id, optionally only some columns) or Fill (from a DataRow). When the concurrency option is
 * not Ignore, a byte snapshot of the loaded values is kept, and before each UPDATE a fresh load of
 * the row is compared against it. The static GetAll and GetBySqlStatement return raw DataTables
 * that can be passed to the DataRow constructors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Mono.Data.Sqlite;
using System.IO;
using DAO;
using Fields = DAO.Cocina_utensilio_data.Fields;
using ConcurrencyOptions = DAO.Cocina_utensilio_data.ConcurrencyOptions;
namespace DAOData
{
	/// <summary>
	/// The data layer for the table 'cocina_utensilio_data', PK = id
	/// </summary>
	[Serializable]
	public abstract class Cocina_utensilio_data
	{
		#region Private Variables
		/// <summary>
		/// Each backing field mirrors one column. Value-type fields hold 0 when the column is NULL,
		/// so IsNull is the only way to tell a stored NULL from a stored zero.
		/// </summary>
		private long _id;
		private float _traction;
		private float _price;
		private string _name;
		private string _image;
		private long _min_level;
		private long _min_house;
		private long _min_cooking_desk;
		private long _req_talent;
		private long _id_family;
		private long _tipo_uso;
		private long _previous_utensilio;
		private long _size;
		private long _id_companyia;
		#endregion


		#region Common

		/// <summary>
		/// Set by every property setter and by SetNull. Save returns without touching the database
		/// while it is false. A successful load, insert, update or Delete clears it.
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// Field initializers run before constructor bodies, so this is already populated when each
		/// constructor copies it into _connectionString.
		/// </summary>
		readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>
		/// Used by Get, Save and Delete. The static GetBySqlStatement cannot see it and fetches the
		/// connection string itself.
		/// </summary>
		private readonly string _connectionString;

		/// <summary>
		/// Chooses the statement in Save: false gives INSERT, true gives UPDATE. Loading
		/// constructors set it true, a successful insert sets it true, and Delete sets it back to
		/// false.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// True when a non-empty field list was requested or a DataRow lacked any column. Save then
		/// throws ReadOnlyException unless forceSave is passed.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot from GetSerializedObject, taken after a load or save only when _concurrency is
		/// not Ignore. IsDataEqual compares a fresh load against it.
		/// </summary>
		private byte[] _concurrencyArray;

		/// <summary>
		/// Fixed for the lifetime of the instance. Anything other than Ignore turns on the snapshot
		/// and the out-of-sync check in Save.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency;

		protected const string LayerGenTableName = "cocina_utensilio_data";
		protected const string LayerGenTableNameDelimited = "[cocina_utensilio_data]";
		private const string LayerGenFieldNames = "[id_companyia],[id_family],[image],[min_cooking_desk],[min_house],[min_level],[name],[previous_utensilio],[price],[req_talent],[size],[tipo_uso],[traction]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13";
		/// <summary>
		/// Serves as the reader column name for the key in Get, as the key column in Delete and in
		/// the RowNotFoundException message, and as the column name mapped to Fields.Id.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// true means the column is NULL, and Save sends DBNull for it. It is indexed directly, so
		/// a Fields value without an entry would throw KeyNotFoundException in SetNull, UnsetNull
		/// or IsNull.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Translates each Fields value to its column name. Get builds the select list from it, and
		/// Fill uses it to find columns in a DataRow.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;

		/// <summary>
		/// This will create a blank data row representation
		/// </summary>
		protected Cocina_utensilio_data()
		{
			// With Ignore, no snapshot is taken and Save skips the out-of-sync check.
			_concurrency = ConcurrencyOptions.Ignore;
			// A blank instance has no row yet, so its first dirty Save runs the INSERT branch.
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			// Every field starts flagged null. A blank instance therefore inserts NULLs until its
			// properties are set.
			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			// Fields.Id maps to LayerGenPrimaryKey, so the key column name is defined in one
			// place.
			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load row with PK = 'id'
		/// </summary>
		protected Cocina_utensilio_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// The row is expected to exist, so Save will UPDATE it rather than insert.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			// Loads every column through SELECT *. A missing row raises RowNotFoundException
			// inside Get's try, so callers receive a plain Exception with that as InnerException.
			Get(id);

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load row with PK = 'id' with only supplied fields.
		/// </summary>
		/// <param name="id">Primary key value</param>
		/// <param name="fields">List of fields to load. You can add to the already provided default fields.</param>
		/// <remarks>Make sure to list the fields that will be necessary when using the missing dynamic fields (get_XYZ)</remarks>
		protected Cocina_utensilio_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Any non-empty list makes the instance read-only, even one naming every column,
			// because Get flags unselected columns as NULL.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			// Selects [id] plus only the listed columns. Every column not listed ends up flagged
			// null.
			Get(id, fields);

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load row from supplied DataRow
		/// </summary>
		protected Cocina_utensilio_data(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			// Fill assigns through the property setters, which mark the instance dirty and clear
			// null flags as they go.
			Fill(dr);
			// Clears the dirty flag raised by Fill's setters, so an unchanged row is not rewritten
			// by Save.
			_isDirty = false;

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This will create a blank data row representation
		/// </summary>
		protected Cocina_utensilio_data(ConcurrencyOptions concurrency)
		{
			// Must be assigned before any load, because Get and Fill read it to decide whether to
			// take a snapshot.
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load row with PK = 'id'
		/// </summary>
		protected Cocina_utensilio_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			// When concurrency is not Ignore, Get ends by storing the snapshot that later UPDATEs
			// are checked against.
			Get(id);

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load row with PK = 'id' with only supplied fields.
		/// </summary>
		/// <param name="id">Primary key value</param>
		/// <param name="fields">List of fields to load. You can add to the already provided default fields.</param>
		/// <remarks>Make sure to list the fields that will be necessary when using the missing dynamic fields (get_XYZ)</remarks>
		protected Cocina_utensilio_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Same read-only rule as the non-concurrency overload.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			Get(id, fields);

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Load row from supplied DataRow
		/// </summary>
		protected Cocina_utensilio_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			// Assigned before Fill runs, because Fill takes the snapshot only when this is not
			// Ignore.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;

			_nullDictionary = new Dictionary<Fields, bool>
			{
				{Fields.Id, true},
				{Fields.Traction, true},
				{Fields.Price, true},
				{Fields.Name, true},
				{Fields.Image, true},
				{Fields.Min_level, true},
				{Fields.Min_house, true},
				{Fields.Min_cooking_desk, true},
				{Fields.Req_talent, true},
				{Fields.Id_family, true},
				{Fields.Tipo_uso, true},
				{Fields.Previous_utensilio, true},
				{Fields.Size, true},
				{Fields.Id_companyia, true}
			};

			_internalNameDictionary = new Dictionary<Fields, string>
			{
				{Fields.Id, LayerGenPrimaryKey},
				{Fields.Traction, "traction"},
				{Fields.Price, "price"},
				{Fields.Name, "name"},
				{Fields.Image, "image"},
				{Fields.Min_level, "min_level"},
				{Fields.Min_house, "min_house"},
				{Fields.Min_cooking_desk, "min_cooking_desk"},
				{Fields.Req_talent, "req_talent"},
				{Fields.Id_family, "id_family"},
				{Fields.Tipo_uso, "tipo_uso"},
				{Fields.Previous_utensilio, "previous_utensilio"},
				{Fields.Size, "size"},
				{Fields.Id_companyia, "id_companyia"}
			};

			Fill(dr);
			// Clears the dirty flag after Fill. The snapshot Fill may have taken does not depend
			// on this flag.
			_isDirty = false;

			// Keep this last
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Primary key value.
		/// </summary>
		public virtual long Id
		{
			get { return _id; }
			// Unlike the other setters, this one does not clear the null flag. Fill and Get call
			// UnsetNull(Fields.Id) themselves right after assigning.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}

		/// <summary>
		/// Any assignment, including 0, clears the null flag, so Save writes the number instead of
		/// NULL.
		/// </summary>
		public virtual float Traction
		{
			get { return _traction; }
			set
			{
				_traction = value;
				_isDirty = true;
				UnsetNull(Fields.Traction);
			}
		}

		public virtual float Price
		{
			get { return _price; }
			set
			{
				_price = value;
				_isDirty = true;
				UnsetNull(Fields.Price);
			}
		}

		/// <summary>
		/// Assigning null flags the column NULL. Any non-null string clears the flag, so the null
		/// flag tracks the reference.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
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

		/// <summary>
		/// Same null handling as Name: null sets the flag and a non-null string clears it.
		/// </summary>
		public virtual string Image
		{
			get { return _image; }
			set
			{
				_image = value;
				_isDirty = true;
				if (value == null)
				{
					SetNull(Fields.Image);
				}
				else
				{
					UnsetNull(Fields.Image);
				}
			}
		}

		/// <summary>
		/// This and the later long properties follow Traction's pattern. Setting the value marks
		/// the instance dirty and makes the column non-NULL, and the only way back to NULL is
		/// SetNull.
		/// </summary>
		public virtual long Min_level
		{
			get { return _min_level; }
			set
			{
				_min_level = value;
				_isDirty = true;
				UnsetNull(Fields.Min_level);
			}
		}

		public virtual long Min_house
		{
			get { return _min_house; }
			set
			{
				_min_house = value;
				_isDirty = true;
				UnsetNull(Fields.Min_house);
			}
		}

		public virtual long Min_cooking_desk
		{
			get { return _min_cooking_desk; }
			set
			{
				_min_cooking_desk = value;
				_isDirty = true;
				UnsetNull(Fields.Min_cooking_desk);
			}
		}

		public virtual long Req_talent
		{
			get { return _req_talent; }
			set
			{
				_req_talent = value;
				_isDirty = true;
				UnsetNull(Fields.Req_talent);
			}
		}

		public virtual long Id_family
		{
			get { return _id_family; }
			set
			{
				_id_family = value;
				_isDirty = true;
				UnsetNull(Fields.Id_family);
			}
		}

		public virtual long Tipo_uso
		{
			get { return _tipo_uso; }
			set
			{
				_tipo_uso = value;
				_isDirty = true;
				UnsetNull(Fields.Tipo_uso);
			}
		}

		public virtual long Previous_utensilio
		{
			get { return _previous_utensilio; }
			set
			{
				_previous_utensilio = value;
				_isDirty = true;
				UnsetNull(Fields.Previous_utensilio);
			}
		}

		public virtual long Size
		{
			get { return _size; }
			set
			{
				_size = value;
				_isDirty = true;
				UnsetNull(Fields.Size);
			}
		}

		public virtual long Id_companyia
		{
			get { return _id_companyia; }
			set
			{
				_id_companyia = value;
				_isDirty = true;
				UnsetNull(Fields.Id_companyia);
			}
		}

		/// <summary>
		/// Loads the values of this instance from the supplied DataRow.
		/// Missing columns put the instance in a read-only state.
		/// </summary>
		/// <param name="dr">Row to load from</param>
		protected void Fill(DataRow dr)
		{
			// Each column is handled the same way. If it is present and non-NULL, it is assigned
			// through its property. If it is present and NULL, it is flagged null. If it is
			// absent, it is flagged null and the instance becomes read-only. For example, a row
			// from "SELECT id, name" sets Id and Name, flags the other twelve null and blocks Save
			// unless it is forced.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// Unboxing cast: the column must hold exactly an Int64, or the cast throws
					// InvalidCastException. The same applies to every (long) cast below.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// Without a key column the loaded object cannot identify its row, so saving is
				// blocked as with any other missing column.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}

			if (HasField(_internalNameDictionary[Fields.Traction], dr))
			{
				if (dr[_internalNameDictionary[Fields.Traction]] == DBNull.Value)
				{
					SetNull(Fields.Traction);
				}
				else
				{
					// Convert.ToSingle accepts any boxed numeric type. For example, a double 2.5
					// from the row becomes 2.5f, where a direct (float) cast on a boxed double
					// would throw.
					Traction = Convert.ToSingle(dr[_internalNameDictionary[Fields.Traction]]);
					UnsetNull(Fields.Traction);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Traction);
			}

			if (HasField(_internalNameDictionary[Fields.Price], dr))
			{
				if (dr[_internalNameDictionary[Fields.Price]] == DBNull.Value)
				{
					SetNull(Fields.Price);
				}
				else
				{
					Price = Convert.ToSingle(dr[_internalNameDictionary[Fields.Price]]);
					UnsetNull(Fields.Price);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Price);
			}

			if (HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{
					// Unboxing to string requires the column to hold text. Other types throw
					// InvalidCastException here.
					Name = (string)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Name);
			}

			if (HasField(_internalNameDictionary[Fields.Image], dr))
			{
				if (dr[_internalNameDictionary[Fields.Image]] == DBNull.Value)
				{
					SetNull(Fields.Image);
				}
				else
				{
					Image = (string)dr[_internalNameDictionary[Fields.Image]];
					UnsetNull(Fields.Image);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Image);
			}

			if (HasField(_internalNameDictionary[Fields.Min_level], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_level]] == DBNull.Value)
				{
					SetNull(Fields.Min_level);
				}
				else
				{
					Min_level = (long)dr[_internalNameDictionary[Fields.Min_level]];
					UnsetNull(Fields.Min_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_level);
			}

			if (HasField(_internalNameDictionary[Fields.Min_house], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_house]] == DBNull.Value)
				{
					SetNull(Fields.Min_house);
				}
				else
				{
					Min_house = (long)dr[_internalNameDictionary[Fields.Min_house]];
					UnsetNull(Fields.Min_house);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_house);
			}

			if (HasField(_internalNameDictionary[Fields.Min_cooking_desk], dr))
			{
				if (dr[_internalNameDictionary[Fields.Min_cooking_desk]] == DBNull.Value)
				{
					SetNull(Fields.Min_cooking_desk);
				}
				else
				{
					Min_cooking_desk = (long)dr[_internalNameDictionary[Fields.Min_cooking_desk]];
					UnsetNull(Fields.Min_cooking_desk);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Min_cooking_desk);
			}

			if (HasField(_internalNameDictionary[Fields.Req_talent], dr))
			{
				if (dr[_internalNameDictionary[Fields.Req_talent]] == DBNull.Value)
				{
					SetNull(Fields.Req_talent);
				}
				else
				{
					Req_talent = (long)dr[_internalNameDictionary[Fields.Req_talent]];
					UnsetNull(Fields.Req_talent);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Req_talent);
			}

			if (HasField(_internalNameDictionary[Fields.Id_family], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_family]] == DBNull.Value)
				{
					SetNull(Fields.Id_family);
				}
				else
				{
					Id_family = (long)dr[_internalNameDictionary[Fields.Id_family]];
					UnsetNull(Fields.Id_family);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_family);
			}

			if (HasField(_internalNameDictionary[Fields.Tipo_uso], dr))
			{
				if (dr[_internalNameDictionary[Fields.Tipo_uso]] == DBNull.Value)
				{
					SetNull(Fields.Tipo_uso);
				}
				else
				{
					Tipo_uso = (long)dr[_internalNameDictionary[Fields.Tipo_uso]];
					UnsetNull(Fields.Tipo_uso);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Tipo_uso);
			}

			if (HasField(_internalNameDictionary[Fields.Previous_utensilio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Previous_utensilio]] == DBNull.Value)
				{
					SetNull(Fields.Previous_utensilio);
				}
				else
				{
					Previous_utensilio = (long)dr[_internalNameDictionary[Fields.Previous_utensilio]];
					UnsetNull(Fields.Previous_utensilio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Previous_utensilio);
			}

			if (HasField(_internalNameDictionary[Fields.Size], dr))
			{
				if (dr[_internalNameDictionary[Fields.Size]] == DBNull.Value)
				{
					SetNull(Fields.Size);
				}
				else
				{
					Size = (long)dr[_internalNameDictionary[Fields.Size]];
					UnsetNull(Fields.Size);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Size);
			}

			if (HasField(_internalNameDictionary[Fields.Id_companyia], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_companyia]] == DBNull.Value)
				{
					SetNull(Fields.Id_companyia);
				}
				else
				{
					Id_companyia = (long)dr[_internalNameDictionary[Fields.Id_companyia]];
					UnsetNull(Fields.Id_companyia);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_companyia);
			}

			// Taken after every column is assigned, so the snapshot reflects the complete loaded
			// state.
			if (_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Checks for the existance of a particular field
		/// </summary>
		/// <param name="fieldName">Field to check for existance of</param>
		/// <param name="reader">Current reader</param>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan using string ==, which compares names case-sensitively. Get calls this
			// once per column, so each row costs one pass over the reader's columns for each of
			// the 13 fields.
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
		/// Checks for the existance of a particular field
		/// </summary>
		/// <param name="fieldName">Field to check for existance of</param>
		/// <param name="row">Current row</param>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Answers from the DataTable's column collection only and does not look at the row's
			// values.
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// This will load all data not flagged as dynamic based on the input primary key id
		/// </summary>
		/// <param name="id">Primary key id to load by.</param>
		/// <param name="fields">List of fields to load. You can add to the already provided defualt fields.</param>
		protected void Get(long id, List<Fields> fields)
		{
			// The select list always starts with [id], so the key is read even when the caller's
			// list omits it.
			string sql = "[id]," ;
			if (fields == null || fields.Count == 0)
			{
				// A null or empty list means a full load and an instance that is not read-only.
				sql = "*";
			}
			else
			{
				foreach (Fields f in fields)
				{
					// Each requested field is bracketed and appended. For example, {Name, Price}
					// yields "[id],[name],[price]," before trimming. Listing Fields.Id or a field
					// twice repeats the column.
					sql += '[' + _internalNameDictionary[f] + "],";
				}
				// Removes only the trailing comma left by the loop.
				sql = sql.TrimEnd(',');
			}

			// The key is appended as text. For example, id 7 with {Name, Price} gives "SELECT
			// [id],[name],[price] FROM [cocina_utensilio_data] WHERE id=7".
			sql = "SELECT " + sql + " FROM [" + LayerGenTableName + "] WHERE id=" + id;


			// The connection comes from SingletonConnection.getConnection. Only the command and
			// reader are wrapped in using here.
			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand dbcmd = new SqliteCommand())
			{
				dbcmd.CommandType = CommandType.Text;
				dbcmd.CommandText = sql;
				dbcmd.Connection = conn;
				try
				{
					using (SqliteDataReader reader = dbcmd.ExecuteReader())
					{
						// An empty result throws RowNotFoundException. The catch at the end of
						// this method wraps it, so callers receive a plain Exception whose inner
						// exception is RowNotFoundException.
						if (!reader.HasRows)
						{
							throw new DAO.RowNotFoundException("cocina_utensilio_data: Could not find row with " + LayerGenPrimaryKey + " of " + id);
						}
						// The loop assigns every row it reads, so if several rows matched, the
						// last one's values would remain.
						while (reader.Read())
						{



							// Read by column name and unboxed to long, so the key column must come
							// back as an Int64.
							Id = (long)reader[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);

							// HasField is tested first so that GetOrdinal is never called for a
							// column that was not selected. Unselected and NULL columns are both
							// flagged null, which is how a partial load marks the fields it
							// skipped.
							if (!HasField("traction", reader) || reader.IsDBNull(reader.GetOrdinal("traction")))
							{
								SetNull(Fields.Traction);
							}
							else
							{
								// Direct casts here require the provider to return exactly long.
								// The floats use Convert.ToSingle, as in Fill.
								Traction = Convert.ToSingle(reader["traction"]);
								UnsetNull(Fields.Traction);
							}





							if (!HasField("price", reader) || reader.IsDBNull(reader.GetOrdinal("price")))
							{
								SetNull(Fields.Price);
							}
							else
							{
								Price = Convert.ToSingle(reader["price"]);
								UnsetNull(Fields.Price);
							}





							if (!HasField("name", reader) || reader.IsDBNull(reader.GetOrdinal("name")))
							{
								SetNull(Fields.Name);
							}
							else
							{
								Name = (string)reader["name"];
								UnsetNull(Fields.Name);
							}





							if (!HasField("image", reader) || reader.IsDBNull(reader.GetOrdinal("image")))
							{
								SetNull(Fields.Image);
							}
							else
							{
								Image = (string)reader["image"];
								UnsetNull(Fields.Image);
							}





							if (!HasField("min_level", reader) || reader.IsDBNull(reader.GetOrdinal("min_level")))
							{
								SetNull(Fields.Min_level);
							}
							else
							{
								Min_level = (long)reader["min_level"];
								UnsetNull(Fields.Min_level);
							}





							if (!HasField("min_house", reader) || reader.IsDBNull(reader.GetOrdinal("min_house")))
							{
								SetNull(Fields.Min_house);
							}
							else
							{
								Min_house = (long)reader["min_house"];
								UnsetNull(Fields.Min_house);
							}





							if (!HasField("min_cooking_desk", reader) || reader.IsDBNull(reader.GetOrdinal("min_cooking_desk")))
							{
								SetNull(Fields.Min_cooking_desk);
							}
							else
							{
								Min_cooking_desk = (long)reader["min_cooking_desk"];
								UnsetNull(Fields.Min_cooking_desk);
							}





							if (!HasField("req_talent", reader) || reader.IsDBNull(reader.GetOrdinal("req_talent")))
							{
								SetNull(Fields.Req_talent);
							}
							else
							{
								Req_talent = (long)reader["req_talent"];
								UnsetNull(Fields.Req_talent);
							}





							if (!HasField("id_family", reader) || reader.IsDBNull(reader.GetOrdinal("id_family")))
							{
								SetNull(Fields.Id_family);
							}
							else
							{
								Id_family = (long)reader["id_family"];
								UnsetNull(Fields.Id_family);
							}





							if (!HasField("tipo_uso", reader) || reader.IsDBNull(reader.GetOrdinal("tipo_uso")))
							{
								SetNull(Fields.Tipo_uso);
							}
							else
							{
								Tipo_uso = (long)reader["tipo_uso"];
								UnsetNull(Fields.Tipo_uso);
							}





							if (!HasField("previous_utensilio", reader) || reader.IsDBNull(reader.GetOrdinal("previous_utensilio")))
							{
								SetNull(Fields.Previous_utensilio);
							}
							else
							{
								Previous_utensilio = (long)reader["previous_utensilio"];
								UnsetNull(Fields.Previous_utensilio);
							}





							if (!HasField("size", reader) || reader.IsDBNull(reader.GetOrdinal("size")))
							{
								SetNull(Fields.Size);
							}
							else
							{
								Size = (long)reader["size"];
								UnsetNull(Fields.Size);
							}





							if (!HasField("id_companyia", reader) || reader.IsDBNull(reader.GetOrdinal("id_companyia")))
							{
								SetNull(Fields.Id_companyia);
							}
							else
							{
								Id_companyia = (long)reader["id_companyia"];
								UnsetNull(Fields.Id_companyia);
							}



						}

						// The setters above marked the instance dirty. Clearing the flag here
						// makes a freshly loaded object clean.
						_isDirty = false;

						// Snapshot of exactly what was just read. Save's out-of-sync check
						// compares a later reload against it.
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception exc)
				{
					// Every failure inside the try, including RowNotFoundException and cast
					// errors, is rethrown as a plain Exception whose message carries the SQL text
					// and whose InnerException is the original.
					throw new Exception("SQL: " + dbcmd.CommandText, exc);
				}
			}
		}

		/// <summary>
		/// This will load all data not flagged as dynamic based on the input primary key id
		/// </summary>
		/// <param name="id">Primary key id to load by.</param>
		private void Get(long id)
		{
			// Passing null selects "*", so every column is loaded and _isReadOnly is left as the
			// constructor set it.
			Get(id, null);
		}

		/// <summary>
		/// Unlike SetNull, this does not touch _isDirty. Callers are property setters, which mark
		/// the instance dirty themselves, or loaders, which clear the flag afterwards.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// Manually set a field to a null value.
		/// </summary>
		public void SetNull(Fields field)
		{
			// Flagging a field null counts as a change, so the next Save writes NULL.
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Returns the null value for a field.
		/// </summary>
		public bool IsNull(Fields field)
		{
			// Throws KeyNotFoundException for a field without an entry in _nullDictionary.
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags every column except Id as NULL. The backing fields keep their old values, and _id
		/// is kept, so _oldPrimaryKeyValue ends up equal to the deleted id.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Traction] = true;
			_nullDictionary[Fields.Price] = true;
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Image] = true;
			_nullDictionary[Fields.Min_level] = true;
			_nullDictionary[Fields.Min_house] = true;
			_nullDictionary[Fields.Min_cooking_desk] = true;
			_nullDictionary[Fields.Req_talent] = true;
			_nullDictionary[Fields.Id_family] = true;
			_nullDictionary[Fields.Tipo_uso] = true;
			_nullDictionary[Fields.Previous_utensilio] = true;
			_nullDictionary[Fields.Size] = true;
			_nullDictionary[Fields.Id_companyia] = true;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// This will delete a row from the database based on the primary key loaded in this instance.
		/// </summary>
		public void Delete()
		{
			// Deletes by the current _id, not by _oldPrimaryKeyValue. On a blank instance _id is
			// 0.
			string sql = "DELETE FROM [" + LayerGenTableName + "] WHERE [" + LayerGenPrimaryKey + "]=" + _id;

			SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand dbcmd = new SqliteCommand())
			{
				dbcmd.Connection = conn;
				dbcmd.CommandType = CommandType.Text;
				dbcmd.CommandText = sql;
				try
				{
					dbcmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + dbcmd.CommandText, exc);
				}
			}

			// Reached only if ExecuteNonQuery succeeded. On failure the exception propagates and
			// every flag stays as it was. After the reset, setting Name and calling Save inserts a
			// new row with only name filled and a new id.
			ResetToDefault();

			_isDirty = false;
			_isUpdate = false;
		}

		/// <summary>
		/// This will persist the data to the database. If the record is an existing record (based on primary key)
		/// then an UPDATE statement will occur, otherwise an INSERT statement.
		/// This is equavalent to calling Save(false).
		/// </summary>
		/// <remarks>You cannot update data that was loaded with partial fields.</remarks>
		public void Save()
		{
			Save(false);
		}

		/// <summary>
		/// This will persist teh data to teh database. If the record is an existing record (based on primary key)
		/// then an UPDATE statement will occur, otherwise an INSERT statement.
		/// </summary>
		/// <param name="forceSave">Will force a save (UPDATE statement) if partial fields were loaded.</param>
		/// <remarks>You cannot update data that was loaded with partial fields unless forced.</remarks>
		public void Save(bool forceSave)
		{
			// A freshly loaded or blank instance is clean, so calling Save on it writes nothing.
			if (!_isDirty)
			{
				return;
			}
			// A partial load flags unloaded columns null. Without forceSave the UPDATE would
			// overwrite their stored values with NULL.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("cocina_utensilio_data is in a read-only state because only partial fields have been loaded!");
			}


			// _isUpdate decides the statement. Blank and deleted instances INSERT, and loaded or
			// already-saved instances UPDATE.
			if (!_isUpdate)
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

				using (SqliteCommand dbcmd = new SqliteCommand())
				{
					try
					{
						dbcmd.Connection = conn;
						dbcmd.CommandType = CommandType.Text;
						// The column list leaves out id, so SQLite assigns it. The trailing SELECT
						// last_insert_rowid() returns that new id as the scalar result. Parameters
						// are numbered in this alphabetical column order, not in the order the
						// fields are declared.
						dbcmd.CommandText = "INSERT INTO [cocina_utensilio_data] ([id_companyia],[id_family],[image],[min_cooking_desk],[min_house],[min_level],[name],[previous_utensilio],[price],[req_talent],[size],[tipo_uso],[traction]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13); SELECT last_insert_rowid();";
						// A field still flagged null is stored as SQL NULL, so a later load
						// reports it as null again.
						dbcmd.Parameters.Add(IsNull(Fields.Id_companyia) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val1", DbType.Int64) { Value = _id_companyia });
						dbcmd.Parameters.Add(IsNull(Fields.Id_family) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val2", DbType.Int64) { Value = _id_family });
						dbcmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val3", DbType.String) { Value = DBNull.Value }: new SqliteParameter("@val3", DbType.String) { Value = _image });
						dbcmd.Parameters.Add(IsNull(Fields.Min_cooking_desk) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val4", DbType.Int64) { Value = _min_cooking_desk });
						dbcmd.Parameters.Add(IsNull(Fields.Min_house) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val5", DbType.Int64) { Value = _min_house });
						dbcmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val6", DbType.Int64) { Value = _min_level });
						dbcmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value }: new SqliteParameter("@val7", DbType.String) { Value = _name });
						dbcmd.Parameters.Add(IsNull(Fields.Previous_utensilio) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val8", DbType.Int64) { Value = _previous_utensilio });
						dbcmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Single) { Value = DBNull.Value }: new SqliteParameter("@val9", DbType.Single) { Value = _price });
						dbcmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val10", DbType.Int64) { Value = _req_talent });
						dbcmd.Parameters.Add(IsNull(Fields.Size) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val11", DbType.Int64) { Value = _size });
						dbcmd.Parameters.Add(IsNull(Fields.Tipo_uso) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val12", DbType.Int64) { Value = _tipo_uso });
						dbcmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value }: new SqliteParameter("@val13", DbType.Single) { Value = _traction });

						// Yields the value of SELECT last_insert_rowid(), the key just generated
						// for this connection's insert.
						object o = dbcmd.ExecuteScalar();

						// Unboxed as long. The new key becomes both _id and the WHERE value for
						// later updates.
						_id = (long)o;
						_oldPrimaryKeyValue = _id;
						// From now on Save issues UPDATEs against the inserted row.
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot comes from a fresh load of the inserted row, so it
							// holds the values as stored and read back, not the in-memory ones.
							// This costs one extra SELECT.
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_data(_id));
						}
					}
					catch (Exception exc)
					{
						// Only a failure whose message mentions "is full" is passed to the
						// disk-full handler, and it is not rethrown here.
						if (exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							// All other failures are wrapped with the SQL text, as in Get.
							throw new Exception("SQL: " + dbcmd.CommandText, exc);
						}
					}
				}
			}
			else
			{
				SqliteConnection conn = SingletonConnection.getConnection(_connectionString);

				using (SqliteCommand dbcmd = new SqliteCommand())
				{
					dbcmd.Connection = conn;
					dbcmd.CommandType = CommandType.Text;
					// The SET list leaves out id, so an UPDATE never changes the key. The WHERE
					// clause targets _oldPrimaryKeyValue through @val14.
					dbcmd.CommandText = "UPDATE [cocina_utensilio_data] SET [id_companyia]=@val1,[id_family]=@val2,[image]=@val3,[min_cooking_desk]=@val4,[min_house]=@val5,[min_level]=@val6,[name]=@val7,[previous_utensilio]=@val8,[price]=@val9,[req_talent]=@val10,[size]=@val11,[tipo_uso]=@val12,[traction]=@val13 WHERE id=@val14";
					// Same null-to-DBNull mapping and alphabetical numbering as the INSERT branch.
					dbcmd.Parameters.Add(IsNull(Fields.Id_companyia) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val1", DbType.Int64) { Value = _id_companyia });
					dbcmd.Parameters.Add(IsNull(Fields.Id_family) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val2", DbType.Int64) { Value = _id_family });
					dbcmd.Parameters.Add(IsNull(Fields.Image) ? new SqliteParameter("@val3", DbType.String) { Value = DBNull.Value }: new SqliteParameter("@val3", DbType.String) { Value = _image });
					dbcmd.Parameters.Add(IsNull(Fields.Min_cooking_desk) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val4", DbType.Int64) { Value = _min_cooking_desk });
					dbcmd.Parameters.Add(IsNull(Fields.Min_house) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val5", DbType.Int64) { Value = _min_house });
					dbcmd.Parameters.Add(IsNull(Fields.Min_level) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val6", DbType.Int64) { Value = _min_level });
					dbcmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val7", DbType.String) { Value = DBNull.Value }: new SqliteParameter("@val7", DbType.String) { Value = _name });
					dbcmd.Parameters.Add(IsNull(Fields.Previous_utensilio) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val8", DbType.Int64) { Value = _previous_utensilio });
					dbcmd.Parameters.Add(IsNull(Fields.Price) ? new SqliteParameter("@val9", DbType.Single) { Value = DBNull.Value }: new SqliteParameter("@val9", DbType.Single) { Value = _price });
					dbcmd.Parameters.Add(IsNull(Fields.Req_talent) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val10", DbType.Int64) { Value = _req_talent });
					dbcmd.Parameters.Add(IsNull(Fields.Size) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val11", DbType.Int64) { Value = _size });
					dbcmd.Parameters.Add(IsNull(Fields.Tipo_uso) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value }: new SqliteParameter("@val12", DbType.Int64) { Value = _tipo_uso });
					dbcmd.Parameters.Add(IsNull(Fields.Traction) ? new SqliteParameter("@val13", DbType.Single) { Value = DBNull.Value }: new SqliteParameter("@val13", DbType.Single) { Value = _traction });
					// AddWithValue infers the parameter type from the boxed long.
					dbcmd.Parameters.AddWithValue("@val14", _oldPrimaryKeyValue);

					// The check runs before the write and outside the try. A mismatch throws
					// OutOfSyncException unwrapped and nothing is written. The reload inside
					// IsDataEqual throws a wrapped exception if the row has gone.
					if (_concurrency != ConcurrencyOptions.Ignore)
					{
						// Compares a fresh load by Id against the snapshot from the last load or
						// save. Any column changed in the database since then fails the check.
						if (!IsDataEqual())
						{
							throw new OutOfSyncException("cocina_utensilio_data: Row is out of sync with database! Changes not written to database!");
						}
					}

					try
					{
						dbcmd.ExecuteNonQuery();
						// The key is unchanged by the UPDATE, so this keeps the WHERE value
						// aligned with _id.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if (_concurrency != ConcurrencyOptions.Ignore)
						{
							// Refresh the snapshot so that the next save compares against what
							// the row now holds.
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_utensilio_data(_id));
						}
					}
					catch (Exception exc)
					{
						if (exc.Message.Contains("is full"))
						{
							// Same disk-full handling as the INSERT branch. Any other error is
							// wrapped with the SQL text.
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + dbcmd.CommandText, exc);
						}
					}
				}
			}

		}


		/// <summary>
		/// This will get all rows within a table.
		/// </summary>
		/// <remarks>Use with caution!</remarks>
		internal static DataTable GetAll()
		{

			// Returns every column of every row, in whatever order SQLite yields. Each row fits
			// the DataRow constructors without making them read-only.
			return GetBySqlStatement("SELECT * FROM [" + LayerGenTableName + "]");

		}

		/// <summary>
		/// This will get all row within a specific table based on a supplied SQL statement.
		/// </summary>
		/// <param name="sql">SQL statement that conforms the requirements of the underlying database.</param>
		/// <param name="sqlParams">Sql paramters that will be built into a parameterized query.</param>
		/// <remarks>
		/// For a single table, you should use it in the following way:
		/// <code>GetBySqlStatement("SELECT [table].* FROM [table] WHERE field={0} AND field={1}" value1, value2);</code>
		/// For a join statement, you should use it in the following way:
		/// <code>GetBySqlStatement("SELECT [table].*, [table2].[field] FROM [table] INNER JOIN [table2] ON [table2].field = [table].field WHERE field={0} AND field={1}" value1, value2);</code>
		///	You should ensure that the balance of {n}'s are matched with supplied number of args in sqlParams (e.g. 0, 1, 2...)
		/// You can supply values that should be replaced multiple times.<br /><br />
		/// All string values are automatically sent through a parameterized query.<br /><br />
		/// This method will return a DataTable.</remarks>
		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// i is the placeholder index for every argument, and j numbers only the string
			// parameters. For ("... name={0} AND size={1}", "pan", 3L): "pan" becomes @val1, bound
			// as a parameter, and 3 is written inline, giving "... name=@val1 AND size=3".
			int i = 0;
			int j = 1;

			// Keys are unique because j increases after each string argument.
			Dictionary<string, string> parameters = new Dictionary<string, string>();

			// A null argument is neither a string nor IFormattable, so it reaches o.ToString() and
			// throws NullReferenceException.
			foreach (object o in sqlParams)
			{
				if (o is string)
				{
					// The quoted form '{n}' is replaced first, so the quotes are dropped.
					// Otherwise '@val1' would remain a literal string instead of a parameter
					// reference.
					sql = sql.Replace("'{" + i + "}'", "@val" + (j));
					sql = sql.Replace("{" + i + "}", "@val" + (j));

					parameters.Add("@val"+(j), (string)o);

					j++;
				}
				else
				{
					// Non-string values are written into the SQL text. InvariantCulture makes a
					// float 2.5 render as "2.5" under any locale, so the decimal separator is
					// always a dot.
					sql = sql.Replace("{" + i + "}", o is IFormattable ? ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
				}
				i++;
			}

			// Being static, this method cannot use the instance's _connectionString and fetches
			// the connection string itself.
			SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());

			using (SqliteCommand dbcmd = new SqliteCommand())
			{
				dbcmd.Connection = conn;
				dbcmd.CommandType = CommandType.Text;
				dbcmd.CommandText = sql;

				foreach (KeyValuePair<string, string> kvp in parameters)
				{
					// Each value is bound as a string through AddWithValue.
					dbcmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}

				try
				{
					using(SqliteDataAdapter dbadap = new SqliteDataAdapter())
					{
						using (DataSet ds = new DataSet())
						{
							dbadap.SelectCommand = dbcmd;
							// The adapter runs the select command and loads its result into ds.
							dbadap.Fill(ds);
							if (ds.Tables.Count > 0)
							{
								// Only the first result table is returned. Any others produced by
								// a multi-statement query are ignored.
								return ds.Tables[0];
							}
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + dbcmd.CommandText, exc);
				}
			}
			// Reached only when the query produced no table.
			return null;
		}

		/// <summary>
		/// Returns a byte array of the object type
		/// </summary>
		private byte[] GetSerializedObject(Cocina_utensilio_data cls)
		{
			// Serializes the 14 property values in declaration order and concatenates the bytes.
			// Null flags are not included, so a NULL long column and a stored 0 produce the same
			// bytes.
			Byte[][] arrays = { 
								  ObjectToByteArray(cls.Id),
								  ObjectToByteArray(cls.Traction),
								  ObjectToByteArray(cls.Price),
								  ObjectToByteArray(cls.Name),
								  ObjectToByteArray(cls.Image),
								  ObjectToByteArray(cls.Min_level),
								  ObjectToByteArray(cls.Min_house),
								  ObjectToByteArray(cls.Min_cooking_desk),
								  ObjectToByteArray(cls.Req_talent),
								  ObjectToByteArray(cls.Id_family),
								  ObjectToByteArray(cls.Tipo_uso),
								  ObjectToByteArray(cls.Previous_utensilio),
								  ObjectToByteArray(cls.Size),
								  ObjectToByteArray(cls.Id_companyia),
							  };

			// The total is the sum of the parts. Ten longs at 8 bytes and two floats at 4 make 88
			// fixed bytes. With Name "pan" (1+3 bytes) and Image "a.png" (1+5 bytes), the total is
			// 98.
			Byte[] rv = new Byte[arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length + arrays[8].Length + arrays[9].Length + arrays[10].Length + arrays[11].Length + arrays[12].Length + arrays[13].Length];
			// Each later copy's destination offset is the sum of the lengths of all earlier
			// arrays, so the parts sit back to back with no gaps.
			Buffer.BlockCopy(arrays[0], 0, rv, 0, arrays[0].Length);
			Buffer.BlockCopy(arrays[1], 0, rv, arrays[0].Length, arrays[1].Length);
			Buffer.BlockCopy(arrays[2], 0, rv, arrays[0].Length + arrays[1].Length, arrays[2].Length);
			Buffer.BlockCopy(arrays[3], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length, arrays[3].Length);
			Buffer.BlockCopy(arrays[4], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length, arrays[4].Length);
			Buffer.BlockCopy(arrays[5], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length, arrays[5].Length);
			Buffer.BlockCopy(arrays[6], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length, arrays[6].Length);
			Buffer.BlockCopy(arrays[7], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length, arrays[7].Length);
			Buffer.BlockCopy(arrays[8], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length, arrays[8].Length);
			Buffer.BlockCopy(arrays[9], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length + arrays[8].Length, arrays[9].Length);
			Buffer.BlockCopy(arrays[10], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length + arrays[8].Length + arrays[9].Length, arrays[10].Length);
			Buffer.BlockCopy(arrays[11], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length + arrays[8].Length + arrays[9].Length + arrays[10].Length, arrays[11].Length);
			Buffer.BlockCopy(arrays[12], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length + arrays[8].Length + arrays[9].Length + arrays[10].Length + arrays[11].Length, arrays[12].Length);
			Buffer.BlockCopy(arrays[13], 0, rv, arrays[0].Length + arrays[1].Length + arrays[2].Length + arrays[3].Length + arrays[4].Length + arrays[5].Length + arrays[6].Length + arrays[7].Length + arrays[8].Length + arrays[9].Length + arrays[10].Length + arrays[11].Length + arrays[12].Length, arrays[13].Length);
			return rv;
		}

		/// <summary>
		/// Tests for the equality of data prior to persisting
		/// </summary>
		protected bool IsDataEqual()
		{
			// Reloads the row by the current Id with a full SELECT. If the row no longer exists,
			// that constructor's wrapped exception propagates from here.
			DAO.Cocina_utensilio_data ls = new DAO.Cocina_utensilio_data(Id);
			Byte[] b1 = _concurrencyArray;
			Byte[] b2 = GetSerializedObject(ls);
			// A length difference, for example a string column whose length changed, decides
			// inequality without a byte scan.
			if (b1.Length != b2.Length)
			{
				return false;
			}

			// The arrays are compared byte by byte. The first difference returns false, and equal
			// arrays mean every serialized value matched the snapshot.
			for (int i = 0; i < b1.Length; i++)
			{
				if (b1[i] != b2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Converts object to byte array
		/// </summary>
		private byte[] ObjectToByteArray(Object obj)
		{
			//Don't serialize empty object to byte array as it will throw an exception
			if (obj == null)
			{
				// A null Name or Image, as loaded from a NULL column, is written as the empty
				// string, so both write the one-byte length prefix.
				obj = string.Empty;
			}
			// The writer is flushed and read before the stream is disposed, so the returned array
			// is complete.
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					// Boxed longs and floats take fixed-size writes of 8 and 4 bytes. Everything
					// else goes through ToString.
					if (obj is long)
					{
						bw.Write((long)obj);
					}
					else if (obj is float)
					{
						bw.Write((float)obj);
					}
					else
					{
						// BinaryWriter writes a string as a 7-bit-encoded length prefix followed
						// by its UTF-8 bytes, so "pan" becomes 4 bytes.
						bw.Write(obj.ToString());
					}
					// Flush pushes any buffered bytes into the MemoryStream before ToArray copies
					// its contents.
					bw.Flush();
					return ms.ToArray();
				}
			}
		}		
		#endregion

	}

}
