/*
 * Maps one row of the cocina_receta_default SQLite table onto an abstract object with a backing
 * field per column, a null flag per field and a dirty flag. Rows come in through Get, which runs a
 * SELECT by id, or through Fill, which copies a DataRow such as those GetAll and GetBySqlStatement
 * return. Both paths use the property setters and then clear the dirty flag. Save inserts while
 * _isUpdate is false and otherwise updates by _oldPrimaryKeyValue, binding NULL for every flagged
 * field. With a concurrency option other than Ignore, loads and saves keep a byte snapshot that an
 * update compares with a fresh read.
 */
using System;
using DAO;
using Mono.Data.Sqlite;
using Fields = DAO.Cocina_receta_default.Fields;
using ConcurrencyOptions = DAO.Cocina_receta_default.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// cocina_receta_default class. Base class for Cocina_receta_default.
	/// </summary>
	[Serializable]
	public abstract class Cocina_receta_default
	{
		#region Instance Variables

		/// <summary>
		/// Key of the row. The INSERT never writes it: the value comes back from
		/// last_insert_rowid(). Delete matches on it directly, and IsDataEqual rereads the row
		/// through the Id getter that returns it.
		/// </summary>
		private long _id;
		/// <summary>
		/// Name is the only column held in a reference type. Every shown path that clears its null
		/// flag has just stored a non-null string, so a null _name always comes with the flag set.
		/// </summary>
		private string _name;
		/// <summary>
		/// This field and the five long fields after it are 64-bit columns. They are read by a
		/// direct unbox and bound as DbType.Int64. A value of 0 here cannot be told apart from a
		/// stored NULL except by asking IsNull.
		/// </summary>
		private long _id_gastronomia;
		private long _id_ingrediente1;
		private long _id_ingrediente2;
		private long _id_ingrediente3;
		private long _id_ingrediente4;
		private long _peso;
		/// <summary>
		/// The ten float fields from here down are read through Convert.ToSingle and bound as
		/// DbType.Single. A REAL value from the database is narrowed to float precision on every
		/// load.
		/// </summary>
		private float _adecuacion;
		private float _valoracion;
		private float _trending_start;
		private float _trending_grow;
		private float _trending_decrease;
		private float _trending_date_change;
		private float _trending_current;
		private float _hype;
		private float _launch_date;
		private float _retire_date;


		/// <summary>
		/// Raised by every property setter and by SetNull. Cleared after Get, after the DataRow
		/// constructors copy a row, after a successful save and after Delete. Save returns at once
		/// while it is false, so an object that was only loaded never writes.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// Copied once per instance from ConnectionString and handed to
		/// SingletonConnection.getConnection by Get, Delete and Save. The static GetBySqlStatement
		/// cannot reach it and asks Universal.GetConnectionString again.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// Picks the branch in Save: false runs an INSERT, true an UPDATE. Constructors that load a
		/// row start it at true and the others at false. A successful insert sets it, and Delete
		/// clears it.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Field initializers run before any constructor body, so this value already exists when
		/// each constructor copies it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		/// <summary>
		/// True after a partial load. That happens when a constructor received a non-empty field
		/// list, or when Fill met a DataRow lacking one of the 18 columns. Save(false) throws while
		/// it is set; Save(true) writes anyway.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Snapshot built by GetSerializedObject after each load or save while _concurrency is not
		/// Ignore. It stays null while concurrency is ignored. IsDataEqual compares it, byte for
		/// byte, with a snapshot of a fresh read.
		/// </summary>
		private byte[] _concurrencyArray = null;
		/// <summary>
		/// Readonly with an initializer, yet each constructor assigns it again, which C# allows
		/// inside a constructor body. Every check in the class only separates Ignore from any other
		/// value.
		/// </summary>
		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
		
		
		/// <summary>
		/// Plain and bracket-quoted forms of the table name. The SQL text inside the class writes
		/// the bracketed name out literally rather than building it from these constants.
		/// </summary>
		protected const string LayerGenTableName = "cocina_receta_default";
		protected const string LayerGenTableNameDelimited = "[cocina_receta_default]";

		private const string LayerGenFieldNames = "[adecuacion],[hype],[id_gastronomia],[id_ingrediente1],[id_ingrediente2],[id_ingrediente3],[id_ingrediente4],[launch_date],[name],[peso],[retire_date],[trending_current],[trending_date_change],[trending_decrease],[trending_grow],[trending_start],[valoracion]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17";
   
		/// <summary>
		/// Column name of the key. Get reads the id through it, and each constructor maps Fields.Id
		/// to it in _internalNameDictionary.
		/// </summary>
		protected const string LayerGenPrimaryKey = "id";

		/// <summary>
		/// True means the field is treated as null. Every field starts as null until it is loaded
		/// or set. Save writes NULL for any field still flagged.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Fields,bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name. Fill uses it to find columns in a DataRow,
		/// and Get uses it to build the SELECT list. It holds the same 18 keys as _nullDictionary.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Fields,string> _internalNameDictionary;
		private long _oldPrimaryKeyValue;
  
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an empty object for a new row. Nothing is loaded, every field is flagged null
		/// and _isUpdate is false, so the first Save inserts. Until a setter or SetNull runs, the
		/// object is not dirty and Save does nothing.
		/// </summary>
		protected Cocina_receta_default() 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;

			_isDirty = false;
			_isReadOnly = false;

			// Must happen in every constructor, because _connectionString is readonly and has no
			// initializer of its own.
			_connectionString = ConnectionString;
			// Each constructor builds its own copy of both dictionaries. All 18 entries start at
			// true, so any field never set or loaded is bound as NULL by Save.
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			// Fields.Id points at LayerGenPrimaryKey. Every other entry is the column name written
			// out, and these names must match the names used in the SQL text of Get and Save.
			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			// No row has been loaded, so _id still holds its default of 0 and the old key becomes
			// 0 too. The insert replaces both before any update can run.
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Loads the full row for id and throws when it does not exist. Loading through the setters
		/// marks the object dirty; Get then clears the flag.
		/// </summary>
		protected Cocina_receta_default(long id) 
		{
			_concurrency = ConcurrencyOptions.Ignore;
			// The row already exists, so a later Save updates it instead of inserting.
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			// Get selects every column, flags stored NULLs and leaves the object clean. A missing
			// id surfaces as the wrapped exception described in Get.
			Get(id);
			 // Taken after the load so the UPDATE in Save matches the id just read.
			 _oldPrimaryKeyValue = _id;

		}
  
		/// <summary>
		/// Loads only the listed columns plus id. Any non-empty list makes the object read-only for
		/// Save(false): the columns left out stay flagged null, and an update would bind NULL for
		/// each of them.
		/// </summary>
		protected Cocina_receta_default(long id, System.Collections.Generic.List<Fields> fields) 
        {
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Example: a null or empty list gives false and then loads like the id-only
			// constructor. A list holding Fields.Name gives true.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			// Get puts [id] ahead of the listed columns and calls SetNull for every column the
			// SELECT did not return.
			Get(id, fields);
			 _oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Builds the object from a row already fetched, such as a row of the table GetAll or
		/// GetBySqlStatement return, without querying. The row is taken to exist, so _isUpdate is
		/// true and Save will update by its id.
		/// </summary>
		protected Cocina_receta_default(System.Data.DataRow dr) {

			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			// Fill goes through the property setters, which raise _isDirty. It also sets
			// _isReadOnly if any of the 18 columns is absent from the row's table.
			Fill(dr);
			// Clears the flag the setters raised, so a row just copied in is not written back by
			// the next Save.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;

		}
		
		/// <summary>
		/// Same as the parameterless constructor but with a chosen concurrency option. With any
		/// option other than Ignore, the first successful insert stores a snapshot of the row as
		/// read back.
		/// </summary>
		protected Cocina_receta_default(ConcurrencyOptions concurrency) 
		{
			_concurrency = concurrency;
			_isUpdate = false;

			_isDirty = false;
			_isReadOnly = false;

			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// Loads the whole row like the id-only constructor, and with concurrency enabled also
		/// records the first snapshot.
		/// </summary>
		protected Cocina_receta_default(long id, ConcurrencyOptions concurrency) 
		{
			// Must be assigned before Get runs, because Get reads it to decide whether to take the
			// snapshot.
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			Get(id);
			 _oldPrimaryKeyValue = _id;

		}
  
		/// <summary>
		/// Combines the field-list load with a concurrency option. As in the other loading
		/// constructors, _concurrency is set first so that Get can read it.
		/// </summary>
		protected Cocina_receta_default(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) 
        {
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			// Same rule as the field-list constructor: any non-empty list marks the object
			// read-only.
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			Get(id, fields);
			_oldPrimaryKeyValue = _id;

		}

		/// <summary>
		/// DataRow variant with a concurrency option. Fill takes the snapshot at its end when the
		/// option is not Ignore, which is why _concurrency is assigned before Fill runs.
		/// </summary>
		protected Cocina_receta_default(System.Data.DataRow dr, ConcurrencyOptions concurrency) {

			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			_nullDictionary = new System.Collections.Generic.Dictionary<Fields, bool> {{Fields.Id, true},
			                                                                           {Fields.Name, true},
			                                                                           {Fields.Id_gastronomia, true},
			                                                                           {Fields.Id_ingrediente1, true},
			                                                                           {Fields.Id_ingrediente2, true},
			                                                                           {Fields.Id_ingrediente3, true},
			                                                                           {Fields.Id_ingrediente4, true},
			                                                                           {Fields.Peso, true},
			                                                                           {Fields.Adecuacion, true},
			                                                                           {Fields.Valoracion, true},
			                                                                           {Fields.Trending_start, true},
			                                                                           {Fields.Trending_grow, true},
			                                                                           {Fields.Trending_decrease, true},
			                                                                           {
				                                                                           Fields.Trending_date_change,
				                                                                           true
			                                                                           },
			                                                                           {
				                                                                           Fields.Trending_current,
				                                                                           true
			                                                                           },
			                                                                           {Fields.Hype, true},
			                                                                           {Fields.Launch_date, true},
			                                                                           {
				                                                                           Fields.Retire_date, true
			                                                                           }
			};

			_internalNameDictionary = new System.Collections.Generic.Dictionary<Fields, string> {
			                                                                                     { Fields.Id, LayerGenPrimaryKey },
			                                                                                     {
				                                                                                     Fields.Name,
				                                                                                     "name"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_gastronomia,
				                                                                                     "id_gastronomia"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente1
				                                                                                     , "id_ingrediente1"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente2
				                                                                                     , "id_ingrediente2"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente3
				                                                                                     , "id_ingrediente3"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Id_ingrediente4
				                                                                                     , "id_ingrediente4"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Peso, "peso"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Adecuacion,
				                                                                                     "adecuacion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Valoracion,
				                                                                                     "valoracion"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_start
				                                                                                     , "trending_start"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Trending_grow
				                                                                                     , "trending_grow"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_decrease,
				                                                                                     "trending_decrease"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_date_change
				                                                                                     ,
				                                                                                     "trending_date_change"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.
					                                                                                     Trending_current
				                                                                                     , "trending_current"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Hype, "hype"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Launch_date,
				                                                                                     "launch_date"
			                                                                                     },
			                                                                                     {
				                                                                                     Fields.Retire_date,
				                                                                                     "retire_date"
			                                                                                     }
			                                                                                     };
            
			// Fill may also raise _isReadOnly. _isDirty is cleared only afterwards, once the
			// setters have raised it.
			Fill(dr);
			_isDirty = false;
			_oldPrimaryKeyValue = _id;

		}
		#endregion
  
		#region Public Properties

		/// <summary>
		/// Returns the stored key: 0 before any load or insert, and unchanged after Delete.
		/// </summary>
		public virtual long Id
		{
			get {return _id;}
			// Protected, so code outside the class hierarchy cannot point an object at another
			// row. It marks the object dirty but leaves the null flag alone, so Fill and Get call
			// UnsetNull(Fields.Id) straight after. Save never writes this column.
			protected set {_id = value; _isDirty = true;}
		}
		/// <summary>
		/// The only property whose setter can flag its own field null, because it is the only
		/// reference-typed column.
		/// </summary>
		public virtual string Name
		{
			get {return _name;}
			set {_name = value; _isDirty = true;
			     // Example: Name = null stores null and flags the field, so Save binds DBNull.
			     // Name = "pan" afterwards clears the flag again.
			     if(value == null){SetNull(Fields.Name);}else{UnsetNull(Fields.Name);}}
		}
		/// <summary>
		/// The value-typed setters all follow one pattern: store, mark dirty, clear the null flag.
		/// A value-typed column can become NULL again only through SetNull.
		/// </summary>
		public virtual long Id_gastronomia
		{
			get {return _id_gastronomia;}
			set {_id_gastronomia = value; _isDirty = true; UnsetNull(Fields.Id_gastronomia);}
		}
		public virtual long Id_ingrediente1
		{
			get {return _id_ingrediente1;}
			set {_id_ingrediente1 = value; _isDirty = true; UnsetNull(Fields.Id_ingrediente1);}
		}
		public virtual long Id_ingrediente2
		{
			get {return _id_ingrediente2;}
			set {_id_ingrediente2 = value; _isDirty = true; UnsetNull(Fields.Id_ingrediente2);}
		}
		public virtual long Id_ingrediente3
		{
			get {return _id_ingrediente3;}
			set {_id_ingrediente3 = value; _isDirty = true; UnsetNull(Fields.Id_ingrediente3);}
		}
		public virtual long Id_ingrediente4
		{
			get {return _id_ingrediente4;}
			set {_id_ingrediente4 = value; _isDirty = true; UnsetNull(Fields.Id_ingrediente4);}
		}
		/// <summary>
		/// Bound as DbType.Int64 on save like the id columns. Get and Fill read it with a direct
		/// long unbox.
		/// </summary>
		public virtual long Peso
		{
			get {return _peso;}
			set {_peso = value; _isDirty = true; UnsetNull(Fields.Peso);}
		}
		/// <summary>
		/// The float setters match the long ones. Any float is accepted without range checks,
		/// including NaN.
		/// </summary>
		public virtual float Adecuacion
		{
			get {return _adecuacion;}
			set {_adecuacion = value; _isDirty = true; UnsetNull(Fields.Adecuacion);}
		}
		public virtual float Valoracion
		{
			get {return _valoracion;}
			set {_valoracion = value; _isDirty = true; UnsetNull(Fields.Valoracion);}
		}
		public virtual float Trending_start
		{
			get {return _trending_start;}
			set {_trending_start = value; _isDirty = true; UnsetNull(Fields.Trending_start);}
		}
		public virtual float Trending_grow
		{
			get {return _trending_grow;}
			set {_trending_grow = value; _isDirty = true; UnsetNull(Fields.Trending_grow);}
		}
		public virtual float Trending_decrease
		{
			get {return _trending_decrease;}
			set {_trending_decrease = value; _isDirty = true; UnsetNull(Fields.Trending_decrease);}
		}
		public virtual float Trending_date_change
		{
			get {return _trending_date_change;}
			set {_trending_date_change = value; _isDirty = true; UnsetNull(Fields.Trending_date_change);}
		}
		public virtual float Trending_current
		{
			get {return _trending_current;}
			set {_trending_current = value; _isDirty = true; UnsetNull(Fields.Trending_current);}
		}
		public virtual float Hype
		{
			get {return _hype;}
			set {_hype = value; _isDirty = true; UnsetNull(Fields.Hype);}
		}
		public virtual float Launch_date
		{
			get {return _launch_date;}
			set {_launch_date = value; _isDirty = true; UnsetNull(Fields.Launch_date);}
		}
		public virtual float Retire_date
		{
			get {return _retire_date;}
			set {_retire_date = value; _isDirty = true; UnsetNull(Fields.Retire_date);}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Copies one DataRow into the fields, column by column. A column missing from the row's
		/// table means read-only plus a null flag; DBNull means a null flag only; anything else
		/// goes through the setter. Fill leaves _isDirty raised, and its callers clear it.
		/// </summary>
		protected void Fill(System.Data.DataRow dr) 
		{
			// Looks the column up by its mapped name. A DataRow whose columns carry other names
			// counts as missing and makes the object read-only.
			if(HasField(_internalNameDictionary[Fields.Id], dr))
			{
				// A stored NULL keeps the backing field as it was and only flags it. SetNull also
				// marks the object dirty.
				if(dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{ 
					// Direct unbox: the DataRow value must be boxed as exactly a long, so the
					// column's DataType must be Int64. Any other numeric box throws
					// InvalidCastException, and Fill has no catch around it.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					// The Id setter does not touch null flags, so the flag is cleared here by
					// hand. For the other columns the setters already clear it, and the matching
					// UnsetNull calls repeat that.
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// A row missing any column counts as a partial load. Save then refuses to write
				// unless forced, because a write would replace the missing columns with NULL.
				_isReadOnly = true;
				// The key keeps whatever value it had, 0 for a new instance, while its flag
				// reports null.
				SetNull(Fields.Id);
			}
			if(HasField(_internalNameDictionary[Fields.Name], dr))
			{
				if(dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
				{
					SetNull(Fields.Name);
				}
				else
				{ 
					// The cast requires a string value; a name column holding any other type
					// throws here.
					Name = (String)dr[_internalNameDictionary[Fields.Name]];
					UnsetNull(Fields.Name);
				}
			}
			else
			{
				// Same rule as for the key: one missing column makes the whole object read-only,
				// even when every other column is present.
				_isReadOnly = true;
				SetNull(Fields.Name);
			}
			if(HasField(_internalNameDictionary[Fields.Id_gastronomia], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_gastronomia]] == DBNull.Value)
				{
					SetNull(Fields.Id_gastronomia);
				}
				else
				{ 
					Id_gastronomia = (long)dr[_internalNameDictionary[Fields.Id_gastronomia]];
					UnsetNull(Fields.Id_gastronomia);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_gastronomia);
			}
			if(HasField(_internalNameDictionary[Fields.Id_ingrediente1], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_ingrediente1]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente1);
				}
				else
				{ 
					Id_ingrediente1 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente1]];
					UnsetNull(Fields.Id_ingrediente1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente1);
			}
			if(HasField(_internalNameDictionary[Fields.Id_ingrediente2], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_ingrediente2]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente2);
				}
				else
				{ 
					Id_ingrediente2 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente2]];
					UnsetNull(Fields.Id_ingrediente2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente2);
			}
			if(HasField(_internalNameDictionary[Fields.Id_ingrediente3], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_ingrediente3]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente3);
				}
				else
				{ 
					Id_ingrediente3 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente3]];
					UnsetNull(Fields.Id_ingrediente3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente3);
			}
			if(HasField(_internalNameDictionary[Fields.Id_ingrediente4], dr))
			{
				if(dr[_internalNameDictionary[Fields.Id_ingrediente4]] == DBNull.Value)
				{
					SetNull(Fields.Id_ingrediente4);
				}
				else
				{ 
					Id_ingrediente4 = (long)dr[_internalNameDictionary[Fields.Id_ingrediente4]];
					UnsetNull(Fields.Id_ingrediente4);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_ingrediente4);
			}
			if(HasField(_internalNameDictionary[Fields.Peso], dr))
			{
				if(dr[_internalNameDictionary[Fields.Peso]] == DBNull.Value)
				{
					SetNull(Fields.Peso);
				}
				else
				{ 
					Peso = (long)dr[_internalNameDictionary[Fields.Peso]];
					UnsetNull(Fields.Peso);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Peso);
			}
			if(HasField(_internalNameDictionary[Fields.Adecuacion], dr))
			{
				if(dr[_internalNameDictionary[Fields.Adecuacion]] == DBNull.Value)
				{
					SetNull(Fields.Adecuacion);
				}
				else
				{ 
					// Unlike the long columns, float columns go through Convert.ToSingle. A
					// DataTable column typed Double or Decimal therefore still loads, narrowed to
					// float.
					Adecuacion = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Adecuacion]]);
					UnsetNull(Fields.Adecuacion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Adecuacion);
			}
			if(HasField(_internalNameDictionary[Fields.Valoracion], dr))
			{
				if(dr[_internalNameDictionary[Fields.Valoracion]] == DBNull.Value)
				{
					SetNull(Fields.Valoracion);
				}
				else
				{ 
					Valoracion = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Valoracion]]);
					UnsetNull(Fields.Valoracion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Valoracion);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_start], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_start]] == DBNull.Value)
				{
					SetNull(Fields.Trending_start);
				}
				else
				{ 
					Trending_start = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_start]]);
					UnsetNull(Fields.Trending_start);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_start);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_grow], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_grow]] == DBNull.Value)
				{
					SetNull(Fields.Trending_grow);
				}
				else
				{ 
					Trending_grow = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_grow]]);
					UnsetNull(Fields.Trending_grow);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_grow);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_decrease], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_decrease]] == DBNull.Value)
				{
					SetNull(Fields.Trending_decrease);
				}
				else
				{ 
					Trending_decrease = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_decrease]]);
					UnsetNull(Fields.Trending_decrease);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_decrease);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_date_change], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_date_change]] == DBNull.Value)
				{
					SetNull(Fields.Trending_date_change);
				}
				else
				{ 
					Trending_date_change = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_date_change]]);
					UnsetNull(Fields.Trending_date_change);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_date_change);
			}
			if(HasField(_internalNameDictionary[Fields.Trending_current], dr))
			{
				if(dr[_internalNameDictionary[Fields.Trending_current]] == DBNull.Value)
				{
					SetNull(Fields.Trending_current);
				}
				else
				{ 
					Trending_current = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_current]]);
					UnsetNull(Fields.Trending_current);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_current);
			}
			if(HasField(_internalNameDictionary[Fields.Hype], dr))
			{
				if(dr[_internalNameDictionary[Fields.Hype]] == DBNull.Value)
				{
					SetNull(Fields.Hype);
				}
				else
				{ 
					Hype = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Hype]]);
					UnsetNull(Fields.Hype);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Hype);
			}
			if(HasField(_internalNameDictionary[Fields.Launch_date], dr))
			{
				if(dr[_internalNameDictionary[Fields.Launch_date]] == DBNull.Value)
				{
					SetNull(Fields.Launch_date);
				}
				else
				{ 
					Launch_date = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Launch_date]]);
					UnsetNull(Fields.Launch_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Launch_date);
			}
			if(HasField(_internalNameDictionary[Fields.Retire_date], dr))
			{
				if(dr[_internalNameDictionary[Fields.Retire_date]] == DBNull.Value)
				{
					SetNull(Fields.Retire_date);
				}
				else
				{ 
					Retire_date = System.Convert.ToSingle(dr[_internalNameDictionary[Fields.Retire_date]]);
					UnsetNull(Fields.Retire_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Retire_date);
			}
			// Taken after every column has been copied, so the snapshot reflects the loaded
			// values. GetSerializedObject reads through the virtual getters, so an override in a
			// subclass changes the bytes.
			if(_concurrency != ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
	    }

		/// <summary>
		/// Linear scan of the reader's column names using ordinal, case-sensitive string equality.
		/// Get calls it once per column for each row, so a row costs 17 scans over the selected
		/// columns.
		/// </summary>
		protected bool HasField(string fieldName, Mono.Data.Sqlite.SqliteDataReader reader) 
		{
			for(int i=0; i<reader.FieldCount; i++)
				if(reader.GetName(i) == fieldName)
					return true;
			return false;
		}
		
		/// <summary>
		/// DataRow variant: asks the row's owning table whether it has a column by that name.
		/// </summary>
		protected bool HasField(string fieldName, System.Data.DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Runs a SELECT for one id, copies each returned column into the fields and flags the rest
		/// null. A null or empty list selects every column with *; otherwise [id] is forced first
		/// so the key is always read. On success the object is clean, and with concurrency enabled
		/// a snapshot is stored.
		/// </summary>
		protected void Get(long id, System.Collections.Generic.List<Fields> fields) 
		{
			string sql;
			// Starts with [id] because the loop below reads the key without a HasField check.
			// Without the key column, that read would fail.
			string fieldNames = "[id],";
			if(fields == null || fields.Count == 0)
			{
				// All columns, so every HasField check in the loop succeeds and only stored NULLs
				// end up flagged.
				fieldNames = "*";
			} 
			else
			{
				foreach (Fields field in fields)
				{
					// Example: fields [Name, Peso] build "[id],[name],[peso]," and the trailing
					// comma is trimmed next. Listing Fields.Id as well adds [id] a second time.
					fieldNames += "[" + _internalNameDictionary[field] + "],";
				}
				// Removes only trailing commas, giving "[id],[name],[peso]" for the example above.
				fieldNames = fieldNames.TrimEnd(',');
			}
			// The id is a long concatenated into the text. With the example list and id 5, the
			// query is SELECT [id],[name],[peso] FROM [cocina_receta_default] WHERE id=5.
			sql = "SELECT " + fieldNames + " FROM [cocina_receta_default] WHERE id=" + id;
			// The connection comes from SingletonConnection and is not disposed here; the using
			// block disposes only the command.
			Mono.Data.Sqlite.SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				cmd.Connection = sqlConnection;

				try
				{
					using(Mono.Data.Sqlite.SqliteDataReader reader = cmd.ExecuteReader())
					{
						// The throw sits inside the try, so the catch below wraps it. Callers
						// receive a plain Exception whose message starts with "SQL: ", with the
						// RowNotFoundException as InnerException, and must inspect InnerException
						// to tell a missing row from other failures.
						if (!reader.HasRows) 
						{
							throw new RowNotFoundException("cocina_receta_default: Could not find row with id of " + id);
						}

						// Each row overwrites every field. If the id matched more than one row,
						// the values of the last row read would remain.
						while (reader.Read())
						{
							// Read without a HasField check because the SELECT always includes id.
							// The unbox requires the reader to return a boxed long for the column.
							Id = (long)reader[LayerGenPrimaryKey];UnsetNull(Fields.Id);
							// Per-column pattern: a column the SELECT left out and a stored NULL
							// are treated alike, and both call SetNull. Only a present, non-NULL
							// value goes through the setter. The SetNull calls raise _isDirty,
							// which is cleared after the loop.
							if(HasField("name", reader) && !reader.IsDBNull(reader.GetOrdinal("name"))) {Name = (String)reader["name"];UnsetNull(Fields.Name);}else{SetNull(Fields.Name);}
							if(HasField("id_gastronomia", reader) && !reader.IsDBNull(reader.GetOrdinal("id_gastronomia"))) {Id_gastronomia = (long)reader["id_gastronomia"];UnsetNull(Fields.Id_gastronomia);}else{SetNull(Fields.Id_gastronomia);}
							if(HasField("id_ingrediente1", reader) && !reader.IsDBNull(reader.GetOrdinal("id_ingrediente1"))) {Id_ingrediente1 = (long)reader["id_ingrediente1"];UnsetNull(Fields.Id_ingrediente1);}else{SetNull(Fields.Id_ingrediente1);}
							if(HasField("id_ingrediente2", reader) && !reader.IsDBNull(reader.GetOrdinal("id_ingrediente2"))) {Id_ingrediente2 = (long)reader["id_ingrediente2"];UnsetNull(Fields.Id_ingrediente2);}else{SetNull(Fields.Id_ingrediente2);}
							if(HasField("id_ingrediente3", reader) && !reader.IsDBNull(reader.GetOrdinal("id_ingrediente3"))) {Id_ingrediente3 = (long)reader["id_ingrediente3"];UnsetNull(Fields.Id_ingrediente3);}else{SetNull(Fields.Id_ingrediente3);}
							if(HasField("id_ingrediente4", reader) && !reader.IsDBNull(reader.GetOrdinal("id_ingrediente4"))) {Id_ingrediente4 = (long)reader["id_ingrediente4"];UnsetNull(Fields.Id_ingrediente4);}else{SetNull(Fields.Id_ingrediente4);}
							// Same direct long unbox as the id columns, so peso must come back
							// from the reader as a 64-bit integer.
							if(HasField("peso", reader) && !reader.IsDBNull(reader.GetOrdinal("peso"))) {Peso = (long)reader["peso"];UnsetNull(Fields.Peso);}else{SetNull(Fields.Peso);}
							// Convert.ToSingle accepts any numeric box, such as a double from a
							// REAL column, and narrows it to float. Conversion errors are wrapped
							// by the catch below.
							if(HasField("adecuacion", reader) && !reader.IsDBNull(reader.GetOrdinal("adecuacion"))) {Adecuacion = System.Convert.ToSingle(reader["adecuacion"]);UnsetNull(Fields.Adecuacion);}else{SetNull(Fields.Adecuacion);}
							if(HasField("valoracion", reader) && !reader.IsDBNull(reader.GetOrdinal("valoracion"))) {Valoracion = System.Convert.ToSingle(reader["valoracion"]);UnsetNull(Fields.Valoracion);}else{SetNull(Fields.Valoracion);}
							if(HasField("trending_start", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_start"))) {Trending_start = System.Convert.ToSingle(reader["trending_start"]);UnsetNull(Fields.Trending_start);}else{SetNull(Fields.Trending_start);}
							if(HasField("trending_grow", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_grow"))) {Trending_grow = System.Convert.ToSingle(reader["trending_grow"]);UnsetNull(Fields.Trending_grow);}else{SetNull(Fields.Trending_grow);}
							if(HasField("trending_decrease", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_decrease"))) {Trending_decrease = System.Convert.ToSingle(reader["trending_decrease"]);UnsetNull(Fields.Trending_decrease);}else{SetNull(Fields.Trending_decrease);}
							if(HasField("trending_date_change", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_date_change"))) {Trending_date_change = System.Convert.ToSingle(reader["trending_date_change"]);UnsetNull(Fields.Trending_date_change);}else{SetNull(Fields.Trending_date_change);}
							if(HasField("trending_current", reader) && !reader.IsDBNull(reader.GetOrdinal("trending_current"))) {Trending_current = System.Convert.ToSingle(reader["trending_current"]);UnsetNull(Fields.Trending_current);}else{SetNull(Fields.Trending_current);}
							if(HasField("hype", reader) && !reader.IsDBNull(reader.GetOrdinal("hype"))) {Hype = System.Convert.ToSingle(reader["hype"]);UnsetNull(Fields.Hype);}else{SetNull(Fields.Hype);}
							if(HasField("launch_date", reader) && !reader.IsDBNull(reader.GetOrdinal("launch_date"))) {Launch_date = System.Convert.ToSingle(reader["launch_date"]);UnsetNull(Fields.Launch_date);}else{SetNull(Fields.Launch_date);}
							if(HasField("retire_date", reader) && !reader.IsDBNull(reader.GetOrdinal("retire_date"))) {Retire_date = System.Convert.ToSingle(reader["retire_date"]);UnsetNull(Fields.Retire_date);}else{SetNull(Fields.Retire_date);}
						}
						// Reset after all the setter and SetNull calls have raised the flag, so a
						// freshly read object counts as unchanged and Save skips it.
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							// Snapshot of the values just read. IsDataEqual compares against it
							// during a later update.
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch(Exception x)
				{
					// Every failure in the try, including casts, conversions and
					// RowNotFoundException, is rethrown as a plain Exception carrying the SQL
					// text, with the original as InnerException.
					throw(new Exception("SQL: " + cmd.CommandText, x));
				}
			}
		}

		/// <summary>
		/// Full-row load: passes no field list, so Get selects *.
		/// </summary>
		private void Get(long id) 
		{
			Get(id, (System.Collections.Generic.List<Fields>)null);
		}

		/// <summary>
		/// Clears the flag without touching _isDirty. Every caller pairs it with a setter or a load
		/// that handles dirtiness itself.
		/// </summary>
		private void UnsetNull(Fields field) 
		{
			_nullDictionary[field] = false;
		}

		/// <summary>
		/// The public way to make a value-typed column NULL. It leaves the backing field unchanged,
		/// so the getter still returns the old value while IsNull reports true and Save binds
		/// DBNull.
		/// </summary>
		public void SetNull(Fields field) 
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}

		/// <summary>
		/// Reads the flag only and never looks at the backing value. A Fields value outside the 18
		/// entries the constructors create throws KeyNotFoundException.
		/// </summary>
		public bool IsNull(Fields field) 
		{
			return _nullDictionary[field];
		}
		
		/// <summary>
		/// Flags every column except Id as null and leaves the backing values and _id in place. It
		/// also aligns _oldPrimaryKeyValue with _id. After this, a later insert binds NULL for any
		/// column not set again.
		/// </summary>
		private void ResetToDefault() 
		{
			_nullDictionary[Fields.Name] = true;
			_nullDictionary[Fields.Id_gastronomia] = true;
			_nullDictionary[Fields.Id_ingrediente1] = true;
			_nullDictionary[Fields.Id_ingrediente2] = true;
			_nullDictionary[Fields.Id_ingrediente3] = true;
			_nullDictionary[Fields.Id_ingrediente4] = true;
			_nullDictionary[Fields.Peso] = true;
			_nullDictionary[Fields.Adecuacion] = true;
			_nullDictionary[Fields.Valoracion] = true;
			_nullDictionary[Fields.Trending_start] = true;
			_nullDictionary[Fields.Trending_grow] = true;
			_nullDictionary[Fields.Trending_decrease] = true;
			_nullDictionary[Fields.Trending_date_change] = true;
			_nullDictionary[Fields.Trending_current] = true;
			_nullDictionary[Fields.Hype] = true;
			_nullDictionary[Fields.Launch_date] = true;
			_nullDictionary[Fields.Retire_date] = true;
			
			_oldPrimaryKeyValue = _id;
		}
    
		/// <summary>
		/// Deletes the row with the current _id, then resets the object so the next Save inserts.
		/// It checks neither _isDirty nor _isReadOnly. The row count from ExecuteNonQuery is not
		/// examined, so an id with no row raises no error.
		/// </summary>
		public void Delete() 
		{
			// Example: _id 5 gives DELETE FROM [cocina_receta_default] WHERE [id]=5.
			string sql = "DELETE FROM [cocina_receta_default] WHERE [id]=" + this._id;
			Mono.Data.Sqlite.SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = sqlConnection;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch(Exception x)
				{
					throw(new Exception("SQL: " + cmd.CommandText, x));
				}
			}
			// Runs only after a successful delete; a failure throws out of the catch first and
			// leaves the object as it was.
			ResetToDefault();
			_isDirty = false;
			// With _isUpdate and _isDirty both false, Save does nothing until a setter runs, then
			// inserts a new row with a new id. Example: after Delete, setting Name = "pan" and
			// calling Save inserts one row with only name filled and every other column NULL.
			_isUpdate = false;
		}
   
		/// <summary>
		/// Non-forced save: throws on a read-only object instead of writing.
		/// </summary>
		public void Save() 
		{
			Save(false);
		}

		/// <summary>
		/// Chooses INSERT or UPDATE from _isUpdate and binds all 17 non-key columns every time,
		/// changed or not. forceSave only bypasses the read-only check.
		/// </summary>
		public void Save(bool forceSave)
		{
			// Checked before the read-only test, so saving a clean, partially loaded object
			// returns quietly instead of throwing.
			if(!_isDirty){return;}
			// Partial loads leave unselected fields flagged null. A forced save therefore writes
			// NULL into every column that was not loaded, overwriting the stored values.
			if(_isReadOnly && !forceSave)
			{
				throw new ReadOnlyException("cocina_receta_default is in a read-only state because only partial fields have been loaded!");	
			} 

			// New row: _isUpdate is false after the constructors that do not load and after
			// Delete.
			if(!_isUpdate) 
			{
				Mono.Data.Sqlite.SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					try
					{
						cmd.Connection = sqlConnection;
						cmd.CommandType = System.Data.CommandType.Text;
						// Two statements in one command: the INSERT, then a SELECT of
						// last_insert_rowid(). That SELECT returns the key SQLite assigned, since
						// id is not in the column list.
						cmd.CommandText = "INSERT INTO [cocina_receta_default] (" + LayerGenFieldNames + ") VALUES (" + LayerGenValueNames + "); SELECT last_insert_rowid();";

						// A field flagged null is written as database NULL, so it reads back as
						// null after a save and IsNull still reports true for it.
						cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single){Value =  _adecuacion});
						cmd.Parameters.Add(IsNull(Fields.Hype) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single){Value =  _hype});
						cmd.Parameters.Add(IsNull(Fields.Id_gastronomia) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64){Value =  _id_gastronomia});
						cmd.Parameters.Add(IsNull(Fields.Id_ingrediente1) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64){Value =  _id_ingrediente1});
						cmd.Parameters.Add(IsNull(Fields.Id_ingrediente2) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64){Value =  _id_ingrediente2});
						cmd.Parameters.Add(IsNull(Fields.Id_ingrediente3) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64){Value =  _id_ingrediente3});
						cmd.Parameters.Add(IsNull(Fields.Id_ingrediente4) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64){Value =  _id_ingrediente4});
						cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single){Value =  _launch_date});
						// Name is bound as DbType.String. A null _name always comes with its flag
						// set, so the non-null branch never binds a null reference.
						cmd.Parameters.Add(IsNull(Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String){Value =  _name});
						cmd.Parameters.Add(IsNull(Fields.Peso) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64){Value =  _peso});
						cmd.Parameters.Add(IsNull(Fields.Retire_date) ? new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single){Value =  _retire_date});
						cmd.Parameters.Add(IsNull(Fields.Trending_current) ? new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single){Value =  _trending_current});
						cmd.Parameters.Add(IsNull(Fields.Trending_date_change) ? new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single){Value =  _trending_date_change});
						cmd.Parameters.Add(IsNull(Fields.Trending_decrease) ? new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single){Value =  _trending_decrease});
						cmd.Parameters.Add(IsNull(Fields.Trending_grow) ? new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Single){Value =  _trending_grow});
						cmd.Parameters.Add(IsNull(Fields.Trending_start) ? new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Single){Value =  _trending_start});
						cmd.Parameters.Add(IsNull(Fields.Valoracion) ? new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Single){Value =  _valoracion});

						// ExecuteScalar returns the first column of the first result row, which
						// here comes from the trailing SELECT.
						object newID = cmd.ExecuteScalar();

						// SQLite's rowid comes back as a 64-bit integer and is unboxed directly.
						// _oldPrimaryKeyValue follows so the next Save updates this same row.
						_id = (long)newID; //Set PK
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						// Only with concurrency enabled; constructing the loaded object costs one
						// more SELECT per insert.
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							// The snapshot is refreshed after the insert so the first later update
							// compares against the row as stored.
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_default(_id));
						}
					}
					catch(Exception x)
					{
						// Check for disk full message.
						if(x.Message.Contains("is full"))
						{
							// In this branch the exception goes to
							// SqliteDatabase.HandleDiskFullException and is not rethrown by this
							// method. The assignments after ExecuteScalar did not run, so
							// _isUpdate and _isDirty keep their old values and a later Save
							// attempts the insert again.
							SqliteDatabase.HandleDiskFullException((SqliteException)x);
						}
						else
						{
							// Other failures are wrapped with the SQL text. The object stays dirty
							// and still counts as a new row.
							throw new Exception("SQL: " + cmd.CommandText,x);
						}
					}
				}
			} 
			else 
			{
				// Existing row: the SET list covers the 17 non-key columns, so an update never
				// changes the stored id.
				Mono.Data.Sqlite.SqliteConnection sqlConnection = SingletonConnection.getConnection(_connectionString);
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
				{
					cmd.Connection = sqlConnection;
					cmd.CommandType = System.Data.CommandType.Text;
					// @val1 to @val17 follow the same alphabetical column order as the INSERT, so
					// the parameter block below mirrors the insert branch line for line.
					cmd.CommandText = "UPDATE [cocina_receta_default] SET [adecuacion]=@val1,[hype]=@val2,[id_gastronomia]=@val3,[id_ingrediente1]=@val4,[id_ingrediente2]=@val5,[id_ingrediente3]=@val6,[id_ingrediente4]=@val7,[launch_date]=@val8,[name]=@val9,[peso]=@val10,[retire_date]=@val11,[trending_current]=@val12,[trending_date_change]=@val13,[trending_decrease]=@val14,[trending_grow]=@val15,[trending_start]=@val16,[valoracion]=@val17 WHERE id=@val18";

					// Same null-to-DBNull binding as the insert. A field flagged null overwrites
					// the stored value with NULL.
					cmd.Parameters.Add(IsNull(Fields.Adecuacion) ? new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val1", System.Data.DbType.Single){Value =  _adecuacion});
					cmd.Parameters.Add(IsNull(Fields.Hype) ? new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val2", System.Data.DbType.Single){Value =  _hype});
					cmd.Parameters.Add(IsNull(Fields.Id_gastronomia) ? new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val3", System.Data.DbType.Int64){Value =  _id_gastronomia});
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente1) ? new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val4", System.Data.DbType.Int64){Value =  _id_ingrediente1});
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente2) ? new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val5", System.Data.DbType.Int64){Value =  _id_ingrediente2});
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente3) ? new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val6", System.Data.DbType.Int64){Value =  _id_ingrediente3});
					cmd.Parameters.Add(IsNull(Fields.Id_ingrediente4) ? new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val7", System.Data.DbType.Int64){Value =  _id_ingrediente4});
					cmd.Parameters.Add(IsNull(Fields.Launch_date) ? new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val8", System.Data.DbType.Single){Value =  _launch_date});
					cmd.Parameters.Add(IsNull(Fields.Name) ? new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val9", System.Data.DbType.String){Value =  _name});
					cmd.Parameters.Add(IsNull(Fields.Peso) ? new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val10", System.Data.DbType.Int64){Value =  _peso});
					cmd.Parameters.Add(IsNull(Fields.Retire_date) ? new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val11", System.Data.DbType.Single){Value =  _retire_date});
					cmd.Parameters.Add(IsNull(Fields.Trending_current) ? new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val12", System.Data.DbType.Single){Value =  _trending_current});
					cmd.Parameters.Add(IsNull(Fields.Trending_date_change) ? new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val13", System.Data.DbType.Single){Value =  _trending_date_change});
					cmd.Parameters.Add(IsNull(Fields.Trending_decrease) ? new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val14", System.Data.DbType.Single){Value =  _trending_decrease});
					cmd.Parameters.Add(IsNull(Fields.Trending_grow) ? new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val15", System.Data.DbType.Single){Value =  _trending_grow});
					cmd.Parameters.Add(IsNull(Fields.Trending_start) ? new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val16", System.Data.DbType.Single){Value =  _trending_start});
					cmd.Parameters.Add(IsNull(Fields.Valoracion) ? new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Single) {Value = DBNull.Value} : new Mono.Data.Sqlite.SqliteParameter("@val17", System.Data.DbType.Single){Value =  _valoracion});

					// Matches the row by the key it was loaded or last saved with, not by the
					// current Id.
					cmd.Parameters.AddWithValue("@val18", _oldPrimaryKeyValue);

					// The check runs after the parameters are built but before anything is
					// written.
					if(_concurrency != ConcurrencyOptions.Ignore)
					{
						// IsDataEqual rereads the row and compares it with the stored snapshot.
						// The OutOfSyncException is thrown outside the try, so it reaches the
						// caller unwrapped, unlike the SQL errors below. Nothing is written and
						// the object stays dirty.
						if(!IsDataEqual())
						{
							throw new OutOfSyncException("cocina_receta_default: Row is out of sync with database! Changes not written to database!");
						}
					}
					try
					{
						// The affected-row count is not checked, so an update that matches no row
						// raises no error.
						cmd.ExecuteNonQuery();
						// The current key becomes the one later updates match, and the object is
						// clean.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;
						if(_concurrency != ConcurrencyOptions.Ignore)
						{
							// A fresh read replaces the snapshot, so the next update compares
							// against this update's values as read back from the database.
							_concurrencyArray = GetSerializedObject(new DAO.Cocina_receta_default(_id));
						}
					}
					catch(Exception x)
					{
						// Same disk-full handling as the insert branch; in that case _isDirty
						// stays true.
						if(x.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)x);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText,x);
						}
					}
				}
			}
		} 
    
		/// <summary>
		/// Every row and column of the table as a DataTable, or null if the adapter produced no
		/// table. Each row holds all 18 columns, so Fill can copy it without marking the object
		/// read-only.
		/// </summary>
		internal static System.Data.DataTable GetAll() 
		{
			return GetBySqlStatement("SELECT * FROM [cocina_receta_default]");
		}

		internal static System.Data.DataTable GetBySqlStatement(string sql, params object[] sqlParams) 
		{
		    int i = 0;
		    int sqlParamPosition = 1;
		    System.Collections.Generic.Dictionary<string,object> sqlDictionary = new System.Collections.Generic.Dictionary<string, object>();
		    foreach(object param in sqlParams)
		    {
				// The quoted form '{i}' is replaced first so its quotes disappear; otherwise the
				// bare replace would leave '@val1' inside quotes, which SQL reads as a string
				// literal. Example: "WHERE name='{0}' AND peso>{1}" with ("pan", 3) becomes "WHERE
				// name=@val1 AND peso>@val2".
				sql = sql.Replace("'{" + i + "}'", "@val" + sqlParamPosition);
				// The closing brace keeps {1} from matching inside {10}, so eleven or more
				// arguments do not collide.
				sql = sql.Replace("{" + i + "}", "@val" + sqlParamPosition);
		        
				// Each argument gets a parameter even if its placeholder is absent from the text.
				// With no arguments, the SQL runs unchanged and without parameters.
				sqlDictionary.Add("@val"+sqlParamPosition, param);
				sqlParamPosition++;
				i++;
			}
		    
			System.Data.DataTable tbl = null;
			// Static method, so it cannot use an instance's connection string and fetches it
			// again.
			Mono.Data.Sqlite.SqliteConnection sqlConnection = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand())
			{
				cmd.Connection = sqlConnection;
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.CommandText = sql;
				
				foreach(string t in sqlDictionary.Keys)
				{
					// AddWithValue infers each parameter's type from the runtime type of its
					// argument.
					cmd.Parameters.AddWithValue(t, sqlDictionary[t]);
				}
				
				try
				{
					using(Mono.Data.Sqlite.SqliteDataAdapter adap = new Mono.Data.Sqlite.SqliteDataAdapter())
					{
						using(System.Data.DataSet ds = new System.Data.DataSet())
						{
							adap.SelectCommand = cmd;
							// The adapter runs the command and adds one DataTable to the DataSet
							// for each result set.
							adap.Fill(ds);
							// Guard for a command that returns no result set; tbl then stays null.
							if(ds.Tables.Count > 0)
							{
								tbl = ds.Tables[0];
							}
						}
					}
				}
				catch(Exception x)
				{
						throw(new Exception("SQL: " + cmd.CommandText, x));
				}
			}
			return tbl;
		}

		/// <summary>
		/// Concatenates a byte form of each of the 18 property values, read through the getters in
		/// declaration order. Null flags are not part of it, so the comparison covers values only.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_receta_default cls)
		{
			byte[] _idByteArray = ObjectToByteArray(cls.Id);
			byte[] _nameByteArray = ObjectToByteArray(cls.Name);
			byte[] _id_gastronomiaByteArray = ObjectToByteArray(cls.Id_gastronomia);
			byte[] _id_ingrediente1ByteArray = ObjectToByteArray(cls.Id_ingrediente1);
			byte[] _id_ingrediente2ByteArray = ObjectToByteArray(cls.Id_ingrediente2);
			byte[] _id_ingrediente3ByteArray = ObjectToByteArray(cls.Id_ingrediente3);
			byte[] _id_ingrediente4ByteArray = ObjectToByteArray(cls.Id_ingrediente4);
			byte[] _pesoByteArray = ObjectToByteArray(cls.Peso);
			byte[] _adecuacionByteArray = ObjectToByteArray(cls.Adecuacion);
			byte[] _valoracionByteArray = ObjectToByteArray(cls.Valoracion);
			byte[] _trending_startByteArray = ObjectToByteArray(cls.Trending_start);
			byte[] _trending_growByteArray = ObjectToByteArray(cls.Trending_grow);
			byte[] _trending_decreaseByteArray = ObjectToByteArray(cls.Trending_decrease);
			byte[] _trending_date_changeByteArray = ObjectToByteArray(cls.Trending_date_change);
			byte[] _trending_currentByteArray = ObjectToByteArray(cls.Trending_current);
			byte[] _hypeByteArray = ObjectToByteArray(cls.Hype);
			byte[] _launch_dateByteArray = ObjectToByteArray(cls.Launch_date);
			byte[] _retire_dateByteArray = ObjectToByteArray(cls.Retire_date);
			// The length is the sum of the parts: seven longs at 8 bytes, ten floats at 4 bytes,
			// and the UTF-8 bytes of Name, so 96 bytes plus the name. Example: Name "pan" gives 99
			// bytes, and a null Name adds nothing.
			byte[] buffer = new byte[_idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length + _trending_decreaseByteArray.Length + _trending_date_changeByteArray.Length + _trending_currentByteArray.Length + _hypeByteArray.Length + _launch_dateByteArray.Length + _retire_dateByteArray.Length];
        
			// Each copy starts at the sum of the lengths before it. For Name "pan": id at 0-7,
			// name at 8-10, id_gastronomia at 11-18, the four ingredient ids from 19 to 50, peso
			// at 51-58, then the ten floats in 4-byte steps from 59 to 98.
			Array.Copy(_idByteArray, 0, buffer, 0, _idByteArray.Length);
			Array.Copy(_nameByteArray, 0, buffer, _idByteArray.Length, _nameByteArray.Length);
			Array.Copy(_id_gastronomiaByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length, _id_gastronomiaByteArray.Length);
			Array.Copy(_id_ingrediente1ByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length, _id_ingrediente1ByteArray.Length);
			Array.Copy(_id_ingrediente2ByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length, _id_ingrediente2ByteArray.Length);
			Array.Copy(_id_ingrediente3ByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length, _id_ingrediente3ByteArray.Length);
			Array.Copy(_id_ingrediente4ByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length, _id_ingrediente4ByteArray.Length);
			Array.Copy(_pesoByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length, _pesoByteArray.Length);
			Array.Copy(_adecuacionByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length, _adecuacionByteArray.Length);
			Array.Copy(_valoracionByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length, _valoracionByteArray.Length);
			Array.Copy(_trending_startByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length, _trending_startByteArray.Length);
			Array.Copy(_trending_growByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length, _trending_growByteArray.Length);
			Array.Copy(_trending_decreaseByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length, _trending_decreaseByteArray.Length);
			Array.Copy(_trending_date_changeByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length + _trending_decreaseByteArray.Length, _trending_date_changeByteArray.Length);
			Array.Copy(_trending_currentByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length + _trending_decreaseByteArray.Length + _trending_date_changeByteArray.Length, _trending_currentByteArray.Length);
			Array.Copy(_hypeByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length + _trending_decreaseByteArray.Length + _trending_date_changeByteArray.Length + _trending_currentByteArray.Length, _hypeByteArray.Length);
			Array.Copy(_launch_dateByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length + _trending_decreaseByteArray.Length + _trending_date_changeByteArray.Length + _trending_currentByteArray.Length + _hypeByteArray.Length, _launch_dateByteArray.Length);
			Array.Copy(_retire_dateByteArray, 0, buffer, _idByteArray.Length + _nameByteArray.Length + _id_gastronomiaByteArray.Length + _id_ingrediente1ByteArray.Length + _id_ingrediente2ByteArray.Length + _id_ingrediente3ByteArray.Length + _id_ingrediente4ByteArray.Length + _pesoByteArray.Length + _adecuacionByteArray.Length + _valoracionByteArray.Length + _trending_startByteArray.Length + _trending_growByteArray.Length + _trending_decreaseByteArray.Length + _trending_date_changeByteArray.Length + _trending_currentByteArray.Length + _hypeByteArray.Length + _launch_dateByteArray.Length, _retire_dateByteArray.Length);
			return buffer;
		}
        
		/// <summary>
		/// True only when the snapshot and a fresh read of the row by Id produce identical bytes.
		/// Save calls it only on the update path with concurrency enabled, where a loading
		/// constructor or a previous save has set _concurrencyArray.
		/// </summary>
		protected bool IsDataEqual()
		{
			// Builds a full object for the current Id, which queries the database once.
			Cocina_receta_default result = new DAO.Cocina_receta_default(Id);
			byte[] buffer1 = _concurrencyArray;
			byte[] buffer2 = GetSerializedObject(result);

			// Different lengths already prove a difference. Example: Name changed from "pan" to
			// "pane" gives 99 versus 100 bytes.
			if(buffer1.Length != buffer2.Length)
			{
				return false;
			}
			// Byte-by-byte comparison; the first mismatch returns false. Floats are compared by
			// bit pattern, so 0.0 and -0.0 count as different.
			for(int i=0;i<buffer1.Length;i++)
			{
				if(buffer1[i] != buffer2[i])
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Turns one boxed value into bytes. Null gives an empty array; long gives 8 bytes and
		/// float 4 bytes from BitConverter, in machine byte order; anything else gives the UTF-8
		/// bytes of ToString. The is checks match only the exact boxed type.
		/// </summary>
		private byte[] ObjectToByteArray(object obj) 
		{
			if(obj == null)
			{
				return new byte[0];
			}
			// Reached for the seven long properties, each contributing 8 bytes.
			if(obj is long)
			{
				return BitConverter.GetBytes((long)obj);
			}
			// Reached for the ten float properties, each contributing 4 bytes.
			if(obj is float)
			{
				return BitConverter.GetBytes((float)obj);
			}
			// Reached for Name, the only string property, whose byte count varies with its text.
			return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
		}
  
		#endregion

	}
}
