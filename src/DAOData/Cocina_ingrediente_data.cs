/*
 * Maps one row of the SQLite table cocina_ingrediente_data onto an object with one backing field
 * per column, a per-field null flag and a dirty flag. A row comes in through Get, by id and
 * optionally limited to some columns, or through Fill from a DataRow. Both pass values through the
 * property setters and then clear the dirty flag. Save writes the object back: it inserts while
 * _isUpdate is false, later updates keyed by _oldPrimaryKeyValue, and refuses to write a partially
 * loaded, read-only instance unless forced. With a concurrency option other than Ignore, each
 * successful load and save keeps a byte snapshot of the row, and an UPDATE first compares it with
 * the current database row. GetAll and GetBySqlStatement are static helpers that return query
 * results as a DataTable.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;
using DAO;
using System.Text;
using Fields = DAO.Cocina_ingrediente_data.Fields;
using ConcurrencyOptions = DAO.Cocina_ingrediente_data.ConcurrencyOptions;

namespace DAOData
{
	/// <summary>
	/// Abstract base that holds the column values and the persistence logic; every constructor
	/// builds the null-flag and column-name dictionaries before it loads anything, because Fill and
	/// Get depend on both.
	/// </summary>
	[Serializable]
	public abstract class Cocina_ingrediente_data
	{
		#region Fields
		
		/// <summary>
		/// Row key; it is 0 until a row is loaded or an INSERT stores the value returned by
		/// last_insert_rowid().
		/// </summary>
		private long _id;
		private string _nombre;
		private string _imagen;
		private long _id_familia;
		private long _peso;
		private float _calidad;
		private float _precio;
		private long _nivel_minimo;
		private long _max_stock;
		private long _refresco_stock;
		private float _tiempo_entrega;
		private long _cantidad_por_slot;
		private long _id_companyia;
		/// <summary>
		/// Set by every property setter and by SetNull; while it is false, Save returns without
		/// touching the database.
		/// </summary>
		private bool _isDirty = false;

		/// <summary>
		/// Read once per instance and copied into _connectionString by each constructor; instance
		/// commands open through SingletonConnection with that copy, while the static
		/// GetBySqlStatement reads Universal.GetConnectionString() itself.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();
		private readonly string _connectionString;

		/// <summary>
		/// False means the next Save inserts a new row; true means it updates the row keyed by
		/// _oldPrimaryKeyValue. The constructors that load a row set it to true, and Delete sets it
		/// back to false.
		/// </summary>
		protected bool _isUpdate = false;
		
		/// <summary>
		/// Turned on when only some columns were loaded; Save then throws ReadOnlyException unless
		/// it is called with forceSave.
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Byte snapshot from GetSerializedObject, taken after a load or a save and compared by
		/// IsDataEqual; it stays null while _concurrency is Ignore.
		/// </summary>
		private byte[] _concurrencyArray;

		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;

		/// <summary>
		/// Key used in the UPDATE's WHERE clause; it is re-synced with _id after each load and
		/// successful save, so the UPDATE targets the row as last read even if Id was changed in
		/// between through its protected setter.
		/// </summary>
		private long _oldPrimaryKeyValue;
		
		#endregion
		
		#region Layer Generics Variables
		protected const string LayerGenTableName = "cocina_ingrediente_data";
		protected const string LayerGenTableNameDelimited = "[cocina_ingrediente_data]";
		private const string LayerGenFieldNames = "[calidad],[cantidad_por_slot],[id_companyia],[id_familia],[imagen],[max_stock],[nivel_minimo],[nombre],[peso],[precio],[refresco_stock],[tiempo_entrega]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
		protected const string LayerGenPrimaryKey = "id";
		/// <summary>
		/// True means the field counts as NULL and is saved as DBNull, whatever its backing field
		/// holds.
		/// </summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;
		/// <summary>
		/// Maps each Fields value to its column name; Fill and Get(id, fields) look columns up
		/// through it, so a Fields value missing here throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates an unsaved instance. _isUpdate is false, so the first Save inserts; since
		/// nothing is dirty yet, Save does nothing until a setter or SetNull runs.
		/// </summary>
		protected Cocina_ingrediente_data()
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			// Every field starts flagged null. Only values actually loaded or assigned clear the
			// flag, so unset fields are saved as NULL.
			var fields = new Dictionary<Fields, bool>();
			fields.Add(Fields.Id, true);
			fields.Add(Fields.Nombre, true);
			fields.Add(Fields.Imagen, true);
			fields.Add(Fields.Id_familia, true);
			fields.Add(Fields.Peso, true);
			fields.Add(Fields.Calidad, true);
			fields.Add(Fields.Precio, true);
			fields.Add(Fields.Nivel_minimo, true);
			fields.Add(Fields.Max_stock, true);
			fields.Add(Fields.Refresco_stock, true);
			fields.Add(Fields.Tiempo_entrega, true);
			fields.Add(Fields.Cantidad_por_slot, true);
			fields.Add(Fields.Id_companyia, true);
			_nullDictionary = fields;
			
			// The same column-name map is built in every constructor, so renaming a column means
			// editing each copy.
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			// _id is still 0 here, so the old key stays 0 until Save inserts the row and replaces
			// it.
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Loads every column of the row with this id and marks the instance for UPDATE. If no row
		/// matches, Get throws an Exception whose InnerException is RowNotFoundException.
		/// </summary>
		protected Cocina_ingrediente_data(long id)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			var fields = new Dictionary<Fields, bool>();
			fields.Add(Fields.Id, true);
			fields.Add(Fields.Nombre, true);
			fields.Add(Fields.Imagen, true);
			fields.Add(Fields.Id_familia, true);
			fields.Add(Fields.Peso, true);
			fields.Add(Fields.Calidad, true);
			fields.Add(Fields.Precio, true);
			fields.Add(Fields.Nivel_minimo, true);
			fields.Add(Fields.Max_stock, true);
			fields.Add(Fields.Refresco_stock, true);
			fields.Add(Fields.Tiempo_entrega, true);
			fields.Add(Fields.Cantidad_por_slot, true);
			fields.Add(Fields.Id_companyia, true);
			_nullDictionary = fields;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this.Get(id);
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Loads only the listed columns, plus id. A non-empty list makes the instance read-only; a
		/// null or empty list loads all columns and leaves it writable.
		/// </summary>
		protected Cocina_ingrediente_data(long id, List<Fields> fields)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			
			var field = new Dictionary<Fields, bool>();
			field.Add(Fields.Id, true);
			field.Add(Fields.Nombre, true);
			field.Add(Fields.Imagen, true);
			field.Add(Fields.Id_familia, true);
			field.Add(Fields.Peso, true);
			field.Add(Fields.Calidad, true);
			field.Add(Fields.Precio, true);
			field.Add(Fields.Nivel_minimo, true);
			field.Add(Fields.Max_stock, true);
			field.Add(Fields.Refresco_stock, true);
			field.Add(Fields.Tiempo_entrega, true);
			field.Add(Fields.Cantidad_por_slot, true);
			field.Add(Fields.Id_companyia, true);
			_nullDictionary = field;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this.Get(id, fields);
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Fills from an existing DataRow and marks the instance for UPDATE; Fill itself turns
		/// read-only on when the row's table lacks any column.
		/// </summary>
		protected Cocina_ingrediente_data(DataRow dr)
		{
			_concurrency = ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			var field = new Dictionary<Fields, bool>();
			field.Add(Fields.Id, true);
			field.Add(Fields.Nombre, true);
			field.Add(Fields.Imagen, true);
			field.Add(Fields.Id_familia, true);
			field.Add(Fields.Peso, true);
			field.Add(Fields.Calidad, true);
			field.Add(Fields.Precio, true);
			field.Add(Fields.Nivel_minimo, true);
			field.Add(Fields.Max_stock, true);
			field.Add(Fields.Refresco_stock, true);
			field.Add(Fields.Tiempo_entrega, true);
			field.Add(Fields.Cantidad_por_slot, true);
			field.Add(Fields.Id_companyia, true);
			_nullDictionary = field;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this.Fill(dr);
			// Fill assigns through the property setters, which mark the instance dirty; clearing
			// the flag here keeps an unchanged row from being rewritten on the next Save.
			_isDirty = false;
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Same as the parameterless constructor but with a concurrency option; no snapshot exists
		/// until the first successful Save, which is an INSERT because _isUpdate is false.
		/// </summary>
		protected Cocina_ingrediente_data(ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = false;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			var fields = new Dictionary<Fields, bool>();
			fields.Add(Fields.Id, true);
			fields.Add(Fields.Nombre, true);
			fields.Add(Fields.Imagen, true);
			fields.Add(Fields.Id_familia, true);
			fields.Add(Fields.Peso, true);
			fields.Add(Fields.Calidad, true);
			fields.Add(Fields.Precio, true);
			fields.Add(Fields.Nivel_minimo, true);
			fields.Add(Fields.Max_stock, true);
			fields.Add(Fields.Refresco_stock, true);
			fields.Add(Fields.Tiempo_entrega, true);
			fields.Add(Fields.Cantidad_por_slot, true);
			fields.Add(Fields.Id_companyia, true);
			_nullDictionary = fields;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Loads the full row like the id-only constructor; with a concurrency option other than
		/// Ignore, Get also stores the snapshot that later UPDATEs are checked against.
		/// </summary>
		protected Cocina_ingrediente_data(long id, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			var fields = new Dictionary<Fields, bool>();
			fields.Add(Fields.Id, true);
			fields.Add(Fields.Nombre, true);
			fields.Add(Fields.Imagen, true);
			fields.Add(Fields.Id_familia, true);
			fields.Add(Fields.Peso, true);
			fields.Add(Fields.Calidad, true);
			fields.Add(Fields.Precio, true);
			fields.Add(Fields.Nivel_minimo, true);
			fields.Add(Fields.Max_stock, true);
			fields.Add(Fields.Refresco_stock, true);
			fields.Add(Fields.Tiempo_entrega, true);
			fields.Add(Fields.Cantidad_por_slot, true);
			fields.Add(Fields.Id_companyia, true);
			_nullDictionary = fields;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this.Get(id);
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// Partial load with a concurrency option; read-only follows the same rule as the
		/// two-argument version.
		/// </summary>
		protected Cocina_ingrediente_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isDirty = false;
			_isReadOnly = fields != null && fields.Count > 0;
			_connectionString = ConnectionString;
			
			var field = new Dictionary<Fields, bool>();
			field.Add(Fields.Id, true);
			field.Add(Fields.Nombre, true);
			field.Add(Fields.Imagen, true);
			field.Add(Fields.Id_familia, true);
			field.Add(Fields.Peso, true);
			field.Add(Fields.Calidad, true);
			field.Add(Fields.Precio, true);
			field.Add(Fields.Nivel_minimo, true);
			field.Add(Fields.Max_stock, true);
			field.Add(Fields.Refresco_stock, true);
			field.Add(Fields.Tiempo_entrega, true);
			field.Add(Fields.Cantidad_por_slot, true);
			field.Add(Fields.Id_companyia, true);
			_nullDictionary = field;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this.Get(id, fields);
			this._oldPrimaryKeyValue = this._id;
		}
		
		/// <summary>
		/// DataRow load with a concurrency option; Fill stores the snapshot after it has assigned
		/// every column.
		/// </summary>
		protected Cocina_ingrediente_data(DataRow dr, ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = false;
			_connectionString = ConnectionString;
			
			var fields = new Dictionary<Fields, bool>();
			fields.Add(Fields.Id, true);
			fields.Add(Fields.Nombre, true);
			fields.Add(Fields.Imagen, true);
			fields.Add(Fields.Id_familia, true);
			fields.Add(Fields.Peso, true);
			fields.Add(Fields.Calidad, true);
			fields.Add(Fields.Precio, true);
			fields.Add(Fields.Nivel_minimo, true);
			fields.Add(Fields.Max_stock, true);
			fields.Add(Fields.Refresco_stock, true);
			fields.Add(Fields.Tiempo_entrega, true);
			fields.Add(Fields.Cantidad_por_slot, true);
			fields.Add(Fields.Id_companyia, true);
			_nullDictionary = fields;
			
			var dictionary = new Dictionary<Fields, string>();
			dictionary.Add(Fields.Id, LayerGenPrimaryKey);
			dictionary.Add(Fields.Nombre, "nombre");
			dictionary.Add(Fields.Imagen, "imagen");
			dictionary.Add(Fields.Id_familia, "id_familia");
			dictionary.Add(Fields.Peso, "peso");
			dictionary.Add(Fields.Calidad, "calidad");
			dictionary.Add(Fields.Precio, "precio");
			dictionary.Add(Fields.Nivel_minimo, "nivel_minimo");
			dictionary.Add(Fields.Max_stock, "max_stock");
			dictionary.Add(Fields.Refresco_stock, "refresco_stock");
			dictionary.Add(Fields.Tiempo_entrega, "tiempo_entrega");
			dictionary.Add(Fields.Cantidad_por_slot, "cantidad_por_slot");
			dictionary.Add(Fields.Id_companyia, "id_companyia");
			_internalNameDictionary = dictionary;

			this.Fill(dr);
			_isDirty = false;
			this._oldPrimaryKeyValue = this._id;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// The setter is protected and marks the instance dirty but leaves the null flag alone, so
		/// loaders call UnsetNull(Fields.Id) right after assigning it.
		/// </summary>
		public virtual long Id
		{
			get
			{
				return _id;
			}
			protected set
			{
				_isDirty = true;
				_id = value;
			}
		}
		
		public virtual string Nombre
		{
			get
			{
				return _nombre;
			}
			set
			{
				_isDirty = true;
				_nombre = value;
				
				// A null string is flagged null and is saved as NULL.
				if (value == null)
					SetNull(Fields.Nombre);
				else
					UnsetNull(Fields.Nombre);
			}
		}
		
		public virtual string Imagen
		{
			get
			{
				return _imagen;
			}
			set
			{
				_isDirty = true;
				_imagen = value;
				
				if (value == null)
					SetNull(Fields.Imagen);
				else
					UnsetNull(Fields.Imagen);
			}
		}
		
		public virtual long Id_familia
		{
			get
			{
				return _id_familia;
			}
			set
			{
				_isDirty = true;
				_id_familia = value;
				
				// Value-type fields cannot hold null, so any assignment clears the null flag; use
				// SetNull to store NULL instead.
				UnsetNull(Fields.Id_familia);
			}
		}
		
		public virtual long Peso
		{
			get
			{
				return _peso;
			}
			set
			{
				_isDirty = true;
				_peso = value;
				
				UnsetNull(Fields.Peso);
			}
		}
		
		/// <summary>
		/// Loaders read this through Convert.ToSingle, so a wider numeric value from the database
		/// is narrowed to float precision; Save binds it as DbType.Single.
		/// </summary>
		public virtual float Calidad
		{
			get
			{
				return _calidad;
			}
			set
			{
				_isDirty = true;
				_calidad = value;
				
				UnsetNull(Fields.Calidad);
			}
		}
		
		public virtual float Precio
		{
			get
			{
				return _precio;
			}
			set
			{
				_isDirty = true;
				_precio = value;
				
				UnsetNull(Fields.Precio);
			}
		}
		
		public virtual long Nivel_minimo
		{
			get
			{
				return _nivel_minimo;
			}
			set
			{
				_isDirty = true;
				_nivel_minimo = value;
				
				UnsetNull(Fields.Nivel_minimo);
			}
		}
		
		public virtual long Max_stock
		{
			get
			{
				return _max_stock;
			}
			set
			{
				_isDirty = true;
				_max_stock = value;
				
				UnsetNull(Fields.Max_stock);
			}
		}
		
		public virtual long Refresco_stock
		{
			get
			{
				return _refresco_stock;
			}
			set
			{
				_isDirty = true;
				_refresco_stock = value;
				
				UnsetNull(Fields.Refresco_stock);
			}
		}
		
		public virtual float Tiempo_entrega
		{
			get
			{
				return _tiempo_entrega;
			}
			set
			{
				_isDirty = true;
				_tiempo_entrega = value;
				
				UnsetNull(Fields.Tiempo_entrega);
			}
		}
		
		public virtual long Cantidad_por_slot
		{
			get
			{
				return _cantidad_por_slot;
			}
			set
			{
				_isDirty = true;
				_cantidad_por_slot = value;
				
				UnsetNull(Fields.Cantidad_por_slot);
			}
		}
		
		public virtual long Id_companyia
		{
			get
			{
				return _id_companyia;
			}
			set
			{
				_isDirty = true;
				_id_companyia = value;
				
				UnsetNull(Fields.Id_companyia);
			}
		}
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Copies every column present in the DataRow into the fields, in Fields order. A column
		/// missing from the row's table makes the instance read-only and flags the field null;
		/// DBNull only flags it null; any other value is assigned and its flag cleared. Integer
		/// columns use an unboxing cast, which throws InvalidCastException unless the row holds a
		/// boxed long; float columns go through Convert.ToSingle, which accepts any convertible
		/// number.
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
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// Example: a row from SELECT id, nombre FROM cocina_ingrediente_data has no peso
				// column, so Peso is flagged null, the instance turns read-only, and a plain Save
				// throws instead of writing NULL over peso.
				_isReadOnly = true;
				SetNull(Fields.Id);
			}
			if (HasField(_internalNameDictionary[Fields.Nombre], dr))
			{
				if (dr[_internalNameDictionary[Fields.Nombre]] == DBNull.Value)
				{
					SetNull(Fields.Nombre);
				}
				else
				{
					Nombre = (string)dr[_internalNameDictionary[Fields.Nombre]];
					UnsetNull(Fields.Nombre);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Nombre);
			}
			if (HasField(_internalNameDictionary[Fields.Imagen], dr))
			{
				if (dr[_internalNameDictionary[Fields.Imagen]] == DBNull.Value)
				{
					SetNull(Fields.Imagen);
				}
				else
				{
					Imagen = (string)dr[_internalNameDictionary[Fields.Imagen]];
					UnsetNull(Fields.Imagen);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Imagen);
			}
			if (HasField(_internalNameDictionary[Fields.Id_familia], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_familia]] == DBNull.Value)
				{
					SetNull(Fields.Id_familia);
				}
				else
				{
					Id_familia = (long)dr[_internalNameDictionary[Fields.Id_familia]];
					UnsetNull(Fields.Id_familia);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_familia);
			}
			if (HasField(_internalNameDictionary[Fields.Peso], dr))
			{
				if (dr[_internalNameDictionary[Fields.Peso]] == DBNull.Value)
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
			if (HasField(_internalNameDictionary[Fields.Calidad], dr))
			{
				if (dr[_internalNameDictionary[Fields.Calidad]] == DBNull.Value)
				{
					SetNull(Fields.Calidad);
				}
				else
				{
					Calidad = Convert.ToSingle(dr[_internalNameDictionary[Fields.Calidad]]);
					UnsetNull(Fields.Calidad);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Calidad);
			}
			if (HasField(_internalNameDictionary[Fields.Precio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Precio]] == DBNull.Value)
				{
					SetNull(Fields.Precio);
				}
				else
				{
					Precio = Convert.ToSingle(dr[_internalNameDictionary[Fields.Precio]]);
					UnsetNull(Fields.Precio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Precio);
			}
			if (HasField(_internalNameDictionary[Fields.Nivel_minimo], dr))
			{
				if (dr[_internalNameDictionary[Fields.Nivel_minimo]] == DBNull.Value)
				{
					SetNull(Fields.Nivel_minimo);
				}
				else
				{
					Nivel_minimo = (long)dr[_internalNameDictionary[Fields.Nivel_minimo]];
					UnsetNull(Fields.Nivel_minimo);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Nivel_minimo);
			}
			if (HasField(_internalNameDictionary[Fields.Max_stock], dr))
			{
				if (dr[_internalNameDictionary[Fields.Max_stock]] == DBNull.Value)
				{
					SetNull(Fields.Max_stock);
				}
				else
				{
					Max_stock = (long)dr[_internalNameDictionary[Fields.Max_stock]];
					UnsetNull(Fields.Max_stock);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Max_stock);
			}
			if (HasField(_internalNameDictionary[Fields.Refresco_stock], dr))
			{
				if (dr[_internalNameDictionary[Fields.Refresco_stock]] == DBNull.Value)
				{
					SetNull(Fields.Refresco_stock);
				}
				else
				{
					Refresco_stock = (long)dr[_internalNameDictionary[Fields.Refresco_stock]];
					UnsetNull(Fields.Refresco_stock);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Refresco_stock);
			}
			if (HasField(_internalNameDictionary[Fields.Tiempo_entrega], dr))
			{
				if (dr[_internalNameDictionary[Fields.Tiempo_entrega]] == DBNull.Value)
				{
					SetNull(Fields.Tiempo_entrega);
				}
				else
				{
					Tiempo_entrega = Convert.ToSingle(dr[_internalNameDictionary[Fields.Tiempo_entrega]]);
					UnsetNull(Fields.Tiempo_entrega);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Tiempo_entrega);
			}
			if (HasField(_internalNameDictionary[Fields.Cantidad_por_slot], dr))
			{
				if (dr[_internalNameDictionary[Fields.Cantidad_por_slot]] == DBNull.Value)
				{
					SetNull(Fields.Cantidad_por_slot);
				}
				else
				{
					Cantidad_por_slot = (long)dr[_internalNameDictionary[Fields.Cantidad_por_slot]];
					UnsetNull(Fields.Cantidad_por_slot);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Cantidad_por_slot);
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

			// The snapshot is taken only after every column has been handled, so it reflects the
			// whole row as loaded; columns absent from the row contribute whatever their backing
			// fields hold.
			if (_concurrency != ConcurrencyOptions.Ignore)
				this._concurrencyArray = GetSerializedObject(this);
		}

		/// <summary>
		/// Scans the result columns in order with an exact, case-sensitive name match. Get uses it
		/// so that a column left out of a partial SELECT is flagged null instead of failing on
		/// lookup.
		/// </summary>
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
		/// DataRow variant: asks the row's table whether a column with this name exists.
		/// </summary>
		protected bool HasField(string fieldName, DataRow row)
		{
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Builds a SELECT for the chosen columns, or for all of them, and copies the single
		/// matching row into the fields through the setters. Columns that were not selected fail
		/// HasField and are flagged null. The dirty flag is cleared afterwards, and a snapshot is
		/// stored when concurrency is on.
		/// </summary>
		protected void Get(long id, List<Fields> fields)
		{
			// id is always selected because the read loop casts it unconditionally. Example:
			// fields = [Nombre, Peso] builds "[id],[nombre],[peso]," and the trim leaves
			// "[id],[nombre],[peso]".
			string fieldSql = "[id],";
			
			if (fields == null || fields.Count == 0)
			{
				fieldSql = "*";
			}
			else
			{
				foreach (var field in fields)
					fieldSql += "[" + _internalNameDictionary[field] + "],";
				
				fieldSql = fieldSql.TrimEnd(new char[]{','});
			}
			
			string sql = "SELECT " + fieldSql + " FROM [cocina_ingrediente_data] WHERE id=" + id;
			
			var cn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;
				try
				{
					using (var dr = cmd.ExecuteReader())
					{
						// RowNotFoundException is raised inside the try, so callers receive the
						// outer Exception, with "SQL: " plus the query text, and find
						// RowNotFoundException as its InnerException.
						if (!dr.HasRows)
							throw new RowNotFoundException("cocina_ingrediente_data: Could not find row with id of " + id);
						while (dr.Read())
						{
							// The unboxing cast requires the id value to arrive as a boxed long.
							Id = (long)dr[LayerGenPrimaryKey];
							UnsetNull(Fields.Id);
							if (!HasField("nombre", dr) || dr.IsDBNull(dr.GetOrdinal("nombre")))
								SetNull(Fields.Nombre);
							else
							{
								Nombre = (string)dr["nombre"];
								UnsetNull(Fields.Nombre);
							}
							if (!HasField("imagen", dr) || dr.IsDBNull(dr.GetOrdinal("imagen")))
								SetNull(Fields.Imagen);
							else
							{
								Imagen = (string)dr["imagen"];
								UnsetNull(Fields.Imagen);
							}
							if (!HasField("id_familia", dr) || dr.IsDBNull(dr.GetOrdinal("id_familia")))
								SetNull(Fields.Id_familia);
							else
							{
								Id_familia = (long)dr["id_familia"];
								UnsetNull(Fields.Id_familia);
							}
							if (!HasField("peso", dr) || dr.IsDBNull(dr.GetOrdinal("peso")))
								SetNull(Fields.Peso);
							else
							{
								Peso = (long)dr["peso"];
								UnsetNull(Fields.Peso);
							}
							if (!HasField("calidad", dr) || dr.IsDBNull(dr.GetOrdinal("calidad")))
								SetNull(Fields.Calidad);
							else
							{
								Calidad = Convert.ToSingle(dr["calidad"]);
								UnsetNull(Fields.Calidad);
							}
							if (!HasField("precio", dr) || dr.IsDBNull(dr.GetOrdinal("precio")))
								SetNull(Fields.Precio);
							else
							{
								Precio = Convert.ToSingle(dr["precio"]);
								UnsetNull(Fields.Precio);
							}
							if (!HasField("nivel_minimo", dr) || dr.IsDBNull(dr.GetOrdinal("nivel_minimo")))
								SetNull(Fields.Nivel_minimo);
							else
							{
								Nivel_minimo = (long)dr["nivel_minimo"];
								UnsetNull(Fields.Nivel_minimo);
							}
							if (!HasField("max_stock", dr) || dr.IsDBNull(dr.GetOrdinal("max_stock")))
								SetNull(Fields.Max_stock);
							else
							{
								Max_stock = (long)dr["max_stock"];
								UnsetNull(Fields.Max_stock);
							}
							if (!HasField("refresco_stock", dr) || dr.IsDBNull(dr.GetOrdinal("refresco_stock")))
								SetNull(Fields.Refresco_stock);
							else
							{
								Refresco_stock = (long)dr["refresco_stock"];
								UnsetNull(Fields.Refresco_stock);
							}
							if (!HasField("tiempo_entrega", dr) || dr.IsDBNull(dr.GetOrdinal("tiempo_entrega")))
								SetNull(Fields.Tiempo_entrega);
							else
							{
								Tiempo_entrega = Convert.ToSingle(dr["tiempo_entrega"]);
								UnsetNull(Fields.Tiempo_entrega);
							}
							if (!HasField("cantidad_por_slot", dr) || dr.IsDBNull(dr.GetOrdinal("cantidad_por_slot")))
								SetNull(Fields.Cantidad_por_slot);
							else
							{
								Cantidad_por_slot = (long)dr["cantidad_por_slot"];
								UnsetNull(Fields.Cantidad_por_slot);
							}
							if (!HasField("id_companyia", dr) || dr.IsDBNull(dr.GetOrdinal("id_companyia")))
								SetNull(Fields.Id_companyia);
							else
							{
								Id_companyia = (long)dr["id_companyia"];
								UnsetNull(Fields.Id_companyia);
							}
						}

						// The setters and SetNull in the loop above set _isDirty, so it can only
						// be cleared after the loop; moving this line earlier would leave every
						// loaded instance dirty.
						_isDirty = false;

						// The snapshot is taken from this freshly loaded state, which is what
						// IsDataEqual later compares the database row against.
						if (_concurrency != ConcurrencyOptions.Ignore)
							this._concurrencyArray = GetSerializedObject(this);
					}
					return;
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
		}
		
		/// <summary>
		/// Loads all columns: passing null to Get selects "*" and leaves the read-only flag
		/// untouched.
		/// </summary>
		private void Get(long id)
		{
			Get(id, null);
		}

		/// <summary>
		/// Unlike SetNull, this leaves _isDirty alone; the setters already mark changes, and
		/// loaders can clear flags without making the instance dirty.
		/// </summary>
		private void UnsetNull(Fields field)
		{
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Marking a field null makes the instance dirty, so the change is written on the next Save
		/// as NULL.
		/// </summary>
		public void SetNull(Fields field)
		{
			_isDirty = true;
			_nullDictionary[field] = true;
		}
		
		/// <summary>
		/// Reports the flag, not the backing value: a long field flagged null still holds its last
		/// number, for example 0 on a new instance.
		/// </summary>
		public bool IsNull(Fields field)
		{
			return _nullDictionary[field];
		}

		/// <summary>
		/// Flags the twelve data columns null and re-syncs the old key with _id; the backing values
		/// and the Id flag are left as they are.
		/// </summary>
		private void ResetToDefault()
		{
			_nullDictionary[Fields.Nombre] = true;
			_nullDictionary[Fields.Imagen] = true;
			_nullDictionary[Fields.Id_familia] = true;
			_nullDictionary[Fields.Peso] = true;
			_nullDictionary[Fields.Calidad] = true;
			_nullDictionary[Fields.Precio] = true;
			_nullDictionary[Fields.Nivel_minimo] = true;
			_nullDictionary[Fields.Max_stock] = true;
			_nullDictionary[Fields.Refresco_stock] = true;
			_nullDictionary[Fields.Tiempo_entrega] = true;
			_nullDictionary[Fields.Cantidad_por_slot] = true;
			_nullDictionary[Fields.Id_companyia] = true;
			this._oldPrimaryKeyValue = this._id;
		}

		/// <summary>
		/// Deletes the row keyed by the current _id. If the DELETE throws, the failure is rethrown
		/// wrapped with the SQL text and the reset below is skipped, so the instance is unchanged.
		/// On success _isUpdate becomes false, so the next Save after an assignment inserts a new
		/// row with a new id.
		/// </summary>
		public void Delete()
		{
			string sql = "DELETE FROM [cocina_ingrediente_data] WHERE [id]=" + this._id;
			
			var cn = SingletonConnection.getConnection(_connectionString);
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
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
		/// Non-forced save: a read-only instance throws instead of writing.
		/// </summary>
		public void Save()
		{
			this.Save(false);
		}
		
		/// <summary>
		/// Writes the instance if it is dirty, as an INSERT or an UPDATE depending on _isUpdate.
		/// forceSave only bypasses the read-only guard.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean instance issues no SQL at all, so a new object with no assignments or
			// SetNull calls is never inserted.
			if (!_isDirty)
				return;
			
			// Read-only is set by a constructor given a non-empty field list, or by Fill when the
			// DataRow lacks a column. Writing then would overwrite the unloaded columns with
			// NULL.
			if (_isReadOnly && !forceSave)
				throw new DAO.ReadOnlyException("cocina_ingrediente_data is in a read-only state because only partial fields have been loaded!");

			if (!_isUpdate)
			{
				var cn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// The batch ends with SELECT last_insert_rowid(), so ExecuteScalar returns
						// the new row's key as the first column of the first result row.
						cmd.CommandText = "INSERT INTO [cocina_ingrediente_data] ([calidad],[cantidad_por_slot],[id_companyia],[id_familia],[imagen],[max_stock],[nivel_minimo],[nombre],[peso],[precio],[refresco_stock],[tiempo_entrega]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12); SELECT last_insert_rowid();";
						// Fields flagged null are written as database NULL, so a record saved
						// with null fields reads back with IsNull true.
						cmd.Parameters.Add(
							IsNull(Fields.Calidad) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _calidad });
						cmd.Parameters.Add(
							IsNull(Fields.Cantidad_por_slot) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cantidad_por_slot });
						cmd.Parameters.Add(
							IsNull(Fields.Id_companyia) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_companyia });
						cmd.Parameters.Add(
							IsNull(Fields.Id_familia) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_familia });
						cmd.Parameters.Add(
							IsNull(Fields.Imagen) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _imagen });
						cmd.Parameters.Add(
							IsNull(Fields.Max_stock) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _max_stock });
						cmd.Parameters.Add(
							IsNull(Fields.Nivel_minimo) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _nivel_minimo });
						cmd.Parameters.Add(
							IsNull(Fields.Nombre) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _nombre });
						cmd.Parameters.Add(
							IsNull(Fields.Peso) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _peso });
						cmd.Parameters.Add(
							IsNull(Fields.Precio) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _precio });
						cmd.Parameters.Add(
							IsNull(Fields.Refresco_stock) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _refresco_stock });
						cmd.Parameters.Add(
							IsNull(Fields.Tiempo_entrega) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _tiempo_entrega });
						object val = cmd.ExecuteScalar();
						// The unboxing cast requires the key to come back as a boxed long.
						_id = (long)val;
						_oldPrimaryKeyValue = _id;
						// From here the object is tied to the new row: later Saves go to the
						// UPDATE branch, keyed by this id.
						_isUpdate = true;
						_isDirty = false;

						// The snapshot is built from a new DAO.Cocina_ingrediente_data constructed
						// with the inserted id, not from this instance, so it reflects what the
						// database now holds.
						if (_concurrency != ConcurrencyOptions.Ignore)
							this._concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_data(_id));
					}
					catch (Exception ex)
					{
						// On this branch the exception goes to
						// SqliteDatabase.HandleDiskFullException and is not rethrown here. In
						// either branch the assignments after ExecuteScalar never ran, so the
						// instance stays dirty and still marked for INSERT.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
			else
			{
				var cn = SingletonConnection.getConnection(_connectionString);
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					// All twelve columns are written, not just the changed ones, which is why a
					// partially loaded instance is read-only.
					cmd.CommandText = "UPDATE [cocina_ingrediente_data] SET [calidad]=@val1,[cantidad_por_slot]=@val2,[id_companyia]=@val3,[id_familia]=@val4,[imagen]=@val5,[max_stock]=@val6,[nivel_minimo]=@val7,[nombre]=@val8,[peso]=@val9,[precio]=@val10,[refresco_stock]=@val11,[tiempo_entrega]=@val12 WHERE id=@val13";
					cmd.Parameters.Add(
						IsNull(Fields.Calidad) ? new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Single) { Value = _calidad });
					cmd.Parameters.Add(
						IsNull(Fields.Cantidad_por_slot) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _cantidad_por_slot });
					cmd.Parameters.Add(
						IsNull(Fields.Id_companyia) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _id_companyia });
					cmd.Parameters.Add(
						IsNull(Fields.Id_familia) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _id_familia });
					cmd.Parameters.Add(
						IsNull(Fields.Imagen) ? new SqliteParameter("@val5", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.String) { Value = _imagen });
					cmd.Parameters.Add(
						IsNull(Fields.Max_stock) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _max_stock });
					cmd.Parameters.Add(
						IsNull(Fields.Nivel_minimo) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _nivel_minimo });
					cmd.Parameters.Add(
						IsNull(Fields.Nombre) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _nombre });
					cmd.Parameters.Add(
						IsNull(Fields.Peso) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _peso });
					cmd.Parameters.Add(
						IsNull(Fields.Precio) ? new SqliteParameter("@val10", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Single) { Value = _precio });
					cmd.Parameters.Add(
						IsNull(Fields.Refresco_stock) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _refresco_stock });
					cmd.Parameters.Add(
						IsNull(Fields.Tiempo_entrega) ? new SqliteParameter("@val12", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Single) { Value = _tiempo_entrega });
					// The WHERE clause binds the key as last read or saved, not the current _id.
					cmd.Parameters.AddWithValue("@val13", this._oldPrimaryKeyValue);

					// Runs before the try, so OutOfSyncException reaches the caller unwrapped and
					// nothing is written. IsDataEqual reloads the row by the current Id and
					// compares it with the snapshot.
					if (_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new OutOfSyncException("cocina_ingrediente_data: Row is out of sync with database! Changes not written to database!");						
					}

					try
					{
						cmd.ExecuteNonQuery();
						// After a successful UPDATE the old key follows _id and the instance is
						// clean; the snapshot is then rebuilt from the row as stored.
						_oldPrimaryKeyValue = _id;
						_isUpdate = true;
						_isDirty = false;

						if (_concurrency != ConcurrencyOptions.Ignore)
							this._concurrencyArray = GetSerializedObject(new DAO.Cocina_ingrediente_data(_id));
					}
					catch (Exception ex)
					{
						// Same disk-full handling as the INSERT branch; a failed UPDATE leaves the
						// key, the dirty flag and the snapshot as they were.
						if (ex.Message.Contains("is full"))
							SqliteDatabase.HandleDiskFullException((SqliteException)ex);
						else
							throw new Exception("SQL: " + cmd.CommandText, ex);
					}
				}
			}
		}

		/// <summary>
		/// Returns the whole table as a DataTable, or null if the query yields no result set.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement("SELECT * FROM [cocina_ingrediente_data]");
		}

		internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// i tracks the placeholder index of each argument, while j numbers only the string
			// arguments, so the second string becomes @val2 whatever its position in the list.
			int i = 0;
			int j = 1;
			var mapping = new Dictionary<string,string>();
			foreach (object param in sqlParams)
			{
				if (param is String)
				{
					// The quoted form is replaced first, so quotes written around a placeholder
					// are dropped and the parameter stands alone; the second Replace covers an
					// unquoted {i}.
					sql = sql.Replace("'{" + i.ToString() + "}'", "@val" + j);
				    sql = sql.Replace("{" + i.ToString() + "}", "@val" + j);
					mapping.Add("@val" + j, (string)param);
					j += 1;
				}
				else
				{
				    // Non-string values are inserted as text with their ToString() form, not
				    // bound. They use the invariant culture, so a float is written with a '.'
				    // separator.
				    sql = sql.Replace("{" + i.ToString() + "}",  param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				i += 1;
			}

			var cn = SingletonConnection.getConnection(Universal.GetConnectionString());
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				foreach (KeyValuePair<string, string> pair in mapping)
					cmd.Parameters.AddWithValue(pair.Key, pair.Value);

				try
				{
					using (SqliteDataAdapter adapter = new SqliteDataAdapter())
					{
						using (DataSet set = new DataSet())
						{
							adapter.SelectCommand = cmd;
							adapter.Fill(set);

							// Only the first result table is returned; a statement that yields no
							// rows still produces a table, while one with no result set at all
							// falls through to null.
							if (set.Tables.Count > 0)
								return set.Tables[0];
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("SQL: " + cmd.CommandText, ex);
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the concurrency snapshot by concatenating the per-field bytes in a fixed order:
		/// Id, then the twelve data fields. The order must stay the same between the snapshot and
		/// the comparison in IsDataEqual, or every save would be reported out of sync. A null
		/// string, as a column stored as NULL loads, is serialized as an empty string.
		/// </summary>
		private byte[] GetSerializedObject(Cocina_ingrediente_data cls)
		{
			byte[][] parts = new byte[][]
			{
				this.ObjectToByteArray(cls.Id),
				this.ObjectToByteArray(cls.Nombre ?? string.Empty),
				this.ObjectToByteArray(cls.Imagen ?? string.Empty),
				this.ObjectToByteArray(cls.Id_familia),
				this.ObjectToByteArray(cls.Peso),
				this.ObjectToByteArray(cls.Calidad),
				this.ObjectToByteArray(cls.Precio),
				this.ObjectToByteArray(cls.Nivel_minimo),
				this.ObjectToByteArray(cls.Max_stock),
				this.ObjectToByteArray(cls.Refresco_stock),
				this.ObjectToByteArray(cls.Tiempo_entrega),
				this.ObjectToByteArray(cls.Cantidad_por_slot),
				this.ObjectToByteArray(cls.Id_companyia)
			};

			// Two passes: sum the part lengths, then copy each part at its running offset.
			// Example: eight long fields give 64 bytes, three floats give 12, Nombre "sal" gives 4
			// and an empty Imagen gives 1, for 81 bytes in all.
			int length = 0;
			foreach (byte[] part in parts)
				length += part.Length;

			byte[] concurrencyArray = new byte[length];
			int offset = 0;
			foreach (byte[] part in parts)
			{
				Array.Copy(part, 0, concurrencyArray, offset, part.Length);
				offset += part.Length;
			}
			return concurrencyArray;
		}

		/// <summary>
		/// Reloads the row stored under the current Id as a new DAO.Cocina_ingrediente_data,
		/// serializes it the same way, and compares it with the saved snapshot, first by length and
		/// then byte by byte. Any difference in any column counts as out of sync.
		/// </summary>
		protected bool IsDataEqual()
		{
			DAO.Cocina_ingrediente_data cls = new DAO.Cocina_ingrediente_data(this.Id);
			byte[] one = this._concurrencyArray;
			byte[] two = this.GetSerializedObject(cls);
			if (one.Length != two.Length)
				return false;
            for (int i = 0; i < one.Length; ++i)
            {
                if (one[i] != two[i])
                    return false;
            }
			return true;
		}

		/// <summary>
		/// Serializes one value with a BinaryWriter using UTF-8. A string becomes a length prefix
		/// plus its bytes, a long 8 bytes, a float 4 bytes, and any other type its
		/// invariant-culture string; null yields an empty array.
		/// </summary>
		private byte[] ObjectToByteArray(object obj)
		{
			if (obj == null)
				return new byte[0];
			using (var ms = new System.IO.MemoryStream())
			{
				using (var writer = new System.IO.BinaryWriter(ms, Encoding.UTF8))
				{
					// The length prefix keeps adjacent strings distinguishable: Nombre "ab" with
					// Imagen "" serializes differently from Nombre "a" with Imagen "b", so the
					// snapshot comparison cannot confuse them.
					if (obj is string)
						writer.Write((string)obj);
					else if (obj is long)
						writer.Write((long)obj);
					else if (obj is float)
						writer.Write((float)obj);
					else
						writer.Write(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture));
					// Flush before ToArray so that any bytes the writer still holds are in the
					// stream when it is copied out.
					writer.Flush();
					return ms.ToArray();
				}
			}
		}
		#endregion
	}
}
