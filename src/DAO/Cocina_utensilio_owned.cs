/*
 * Exposes one record type over the DAOData base class, plus a list type that fills itself from
 * that base class's static queries. The list's query methods take the DataTable the base returns
 * and pass each row to the DataRow constructor, together with the list's concurrency option. The
 * static properties forward the base's table and key names.
 */
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	[System.Serializable()]
	public class Cocina_utensilio_owned : DAOData.Cocina_utensilio_owned
	{
		#region constructors
		
		public Cocina_utensilio_owned()
		{
		}

		public Cocina_utensilio_owned(long id) : base(id)
		{
		}
		public Cocina_utensilio_owned(long id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// Internal so the list's Load can build one record per DataRow.
		/// </summary>
		protected internal Cocina_utensilio_owned(DataRow dr) : base(dr)
		{
		}

		public Cocina_utensilio_owned(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}
		public Cocina_utensilio_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}
		public Cocina_utensilio_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		protected internal Cocina_utensilio_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		#endregion // constructors

		#region properties
		
		/// <summary>
		/// "new" hides the base's static members of the same name and forwards the base's values.
		/// </summary>
		new public static string LgTableName
		{
			get { return DAOData.Cocina_utensilio_owned.LayerGenTableName; }
		}
		
	
		new public static string LgTableNameDelimited
		{
			get { return DAOData.Cocina_utensilio_owned.LayerGenTableNameDelimited; }
		}
		


		/// <summary>
		/// Returns the base's _isUpdate field unchanged.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}


		new public static string LgPrimaryKeyName
		{
			get { return DAOData.Cocina_utensilio_owned.LayerGenPrimaryKey; }
		}
		
		
		#endregion // properties

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Id_utensilio = 1,
			Purchase_state = 2,
			Id_savegame = 3,
			Id_group = 4
		}
	}

	[System.Serializable()]
	public class Cocina_utensilio_owneds : List<Cocina_utensilio_owned>
	{
		#region constructors

		public Cocina_utensilio_owneds(Cocina_utensilio_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Defaults to Ignore, so records loaded through this list get Ignore unless the other
		/// constructor is used.
		/// </summary>
		public Cocina_utensilio_owneds()
		{
			_concurrency = Cocina_utensilio_owned.ConcurrencyOptions.Ignore;
		}
		#endregion // constructors

		protected void Load(DataRowCollection dataRows)
		{
			// Clearing first means each query call replaces the list's contents, and a table with
			// no rows leaves the list empty.
			this.Clear();
			foreach (DataRow row in dataRows)
			{
				this.Add(new Cocina_utensilio_owned(row, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dt = DAOData.Cocina_utensilio_owned.GetBySqlStatement(sql, sqlParams);
			// A null table skips Load, so the list keeps whatever it held before.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Cocina_utensilio_owned.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

		/// <summary>
		/// Set only by the constructors and given to every record that Load creates.
		/// </summary>
		private readonly Cocina_utensilio_owned.ConcurrencyOptions _concurrency;
	}
} // DAO
