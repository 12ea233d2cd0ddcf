using System;
using System.Collections.Generic;
using System.Data;


namespace DAO
{
	/// <summary>
	/// Models the cocina_minijuego_tema_alimento table.
	/// </summary>
	[Serializable]
	public class Cocina_minijuego_tema_alimento : DAOData.Cocina_minijuego_tema_alimento
	{
		#region [ Constructors ]

		public Cocina_minijuego_tema_alimento() : base() { }
		public Cocina_minijuego_tema_alimento(long id) : base(id) {}
		public Cocina_minijuego_tema_alimento(long id, List<Fields> fields) : base(id, fields) {}
		/// <summary>
		/// Building from a DataRow is limited to this assembly and subclasses, which keeps
		/// row-based construction inside the loading path used by the collection.
		/// </summary>
		protected internal Cocina_minijuego_tema_alimento(DataRow dr) : base(dr) { }
		public Cocina_minijuego_tema_alimento(ConcurrencyOptions concurrency) : base(concurrency) { }
		public Cocina_minijuego_tema_alimento(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Cocina_minijuego_tema_alimento(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
		protected internal Cocina_minijuego_tema_alimento(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

		#endregion

		#region [ Table Properties ]

		/// <summary>
		///Gets the name of the database table backing this lgClass
		/// </summary>
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		/// <summary>
		///Gets the name of the database table backing this lgClass (with any special formatting needed for SqlCommands)
		/// </summary>
		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		///Gets whether or not this object is an update (as opposed to an insert)
		/// </summary>
		protected internal bool IsUpdate()
		{
			// Instances built with an id or from a row may report true here; callers use it to
			// choose an update over an insert.
			return _isUpdate;
		}

		/// <summary>
		///Gets the primary key column name
		/// </summary>
		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		#endregion

		/// <summary>
		/// How instances handle concurrency when updating the database.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1,
		}

		/// <summary>
		/// The columns of the table.
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// The numeric values follow the column order of the table.
			/// </summary>
			Id = 0,
			Tema = 1,
			Alimento = 2,
			Booster = 3,
			Detractor = 4,
		}
	}

	/// <summary>
	/// A strongly-typed collection of <see cref="Cocina_minijuego_tema_alimento"/> instances.
	/// </summary>
	[Serializable]
	public class Cocina_minijuego_tema_alimentos : List<Cocina_minijuego_tema_alimento>
	{
		readonly Cocina_minijuego_tema_alimento.ConcurrencyOptions _concurrency;

		/// <summary>
		/// Create a new <see cref="Cocina_minijuego_tema_alimentos"/> collection, with options for how its contained <see cref="Cocina_minijuego_tema_alimento"/> instances handle concurrency.
		/// </summary>
		public Cocina_minijuego_tema_alimentos(Cocina_minijuego_tema_alimento.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Create a new <see cref="Cocina_minijuego_tema_alimentos"/> collection that will not perform any concurrency detection when updating the database.  If you need this, use the constructor that takes a <see cref="Cocina_minijuego_tema_alimento.ConcurrencyOptions"/> parameter.
		/// </summary>
		public Cocina_minijuego_tema_alimentos()
		{
			// Ignore is the default, so instances built from this collection perform no
			// concurrency detection on update.
			_concurrency = Cocina_minijuego_tema_alimento.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first makes each load replace the collection's contents, so calling GetAll
			// or GetBySqlStatement again reloads instead of appending duplicates.
			Clear();
			foreach(DataRow dr in dataRows)
				Add(new Cocina_minijuego_tema_alimento(dr, this._concurrency));
		}

		/// <summary>
		/// Get all <see cref="Cocina_minijuego_tema_alimento"/> instances from the database via the passed-in query.  See the overview documentation on lgClass collections for more information.
		/// </summary>
		/// <param name="sql">A parameterized query that returns all columns from the table</param>
		/// <param name="sqlParams">Replacement arguments for the parameterized query</param>
		/// <example>new Cocina_minijuego_tema_alimentos().GetBySqlStatement("SELECT * FROM cocina_minijuego_tema_alimento WHERE id &gt; ?ID", 50)</example>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_minijuego_tema_alimento.GetBySqlStatement(sql, sqlParams);
			// When the query yields no table, Load is skipped and the collection keeps whatever it
			// already held, rather than being emptied.
			if (dt != null)
				Load(dt.Rows);
		}

		/// <summary>
		/// Load (or reload) a collection with all instances of <see cref="Cocina_minijuego_tema_alimento"/> objects from the database.
		/// </summary>
		/// <code>new Cocina_minijuego_tema_alimentos().GetAll();</code>
		public void GetAll()
		{
			DataTable dt = DAOData.Cocina_minijuego_tema_alimento.GetAll();
			// As with GetBySqlStatement, a null table leaves the current contents untouched; only
			// a returned table, even an empty one, replaces them.
			if (dt != null)
				Load(dt.Rows);
		}
	}
}
