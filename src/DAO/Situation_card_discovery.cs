using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	/* Generated on Mon, 25 Jan 2021 08:07:48 */
	/// <summary> 
	/// DTO (Data Transfer Object) used to populate and save values to the [situation_card_discovery] table in the database.
	/// </summary>
	[Serializable]
	public class Situation_card_discovery : DAOData.Situation_card_discovery
	{
		/// <summary>
		/// Creates a new Situation_card_discovery.
		/// </summary>
		public Situation_card_discovery() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class.
		/// </summary>
		/// <param name="id">The load key for the [situation_card_discovery] table.</param>
		public Situation_card_discovery(System.Int64 id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class.
		/// </summary>
		/// <param name="id">The load key for the [situation_card_discovery] table.</param>
		/// <param name="fields">A listing of the database fields to load as properties.</param>
		public Situation_card_discovery(System.Int64 id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// Creates a new Situation_card_discovery.
		/// </summary>
		protected internal Situation_card_discovery(DataRow dr) : base(dr)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class.
		/// </summary>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Situation_card_discovery(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class.
		/// </summary>
		/// <param name="id">The load key for the [situation_card_discovery] table.</param>
		/// <param name="concurrency">Determines how thisth class handles concurrency.</param>
		public Situation_card_discovery(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Situation_card_discovery class.
		/// </summary>
		/// <param name="id">The load key for the [situation_card_discovery] table.</param>
		/// <param name="fields">A listing of the database fields to load as properties.</param>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Situation_card_discovery(System.Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Creates a new Situation_card_discovery.
		/// </summary>
		protected internal Situation_card_discovery(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		/// <summary>
		/// The name of the underlying table.
		/// </summary>
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		/// <summary>
		/// The delimited name of the underlying table.
		/// </summary>
		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Determines if this instance already exists in the underlying database.
		/// </summary>
		/// <returns>True if saving this instance of Situation_card_discovery will update an existing row.</returns>
		protected internal bool IsUpdate()
		{
			// True after a load by key, a load from a row, or a successful insert; false for a new
			// object and after Delete.
			return _isUpdate;
		}

		/// <summary>
		/// The name of the primary key column.
		/// </summary>
		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}

		/// <summary>
		/// The concurrency modes supported by this class.
		/// </summary>
		public enum ConcurrencyOptions
		{
			/// <summary>
			/// Any value other than Ignore turns on the snapshot and compare steps in the base
			/// class; Strict is the only other defined mode.
			/// </summary>
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The fields of the [situation_card_discovery] table.
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// This value is also the key into the base class null and column-name dictionaries, so
			/// adding a member here needs matching entries there.
			/// </summary>
			Id_situation = 0
		}

		#region "Custom Code"



		#endregion
	}

	/* Generated on Mon, 25 Jan 2021 08:07:48 */
	/// <summary>
	/// DTO (Data Transfer Object) wrapper for the [situation_card_discovery] table.  This generated class provides the basic implementation of a List(Of T),
	/// for CRUD operations. Additional functionality can be implemented in the Situation_card_discoverys class.
	/// </summary>
	[Serializable]
	public class Situation_card_discoverys : List<Situation_card_discovery>
	{
		private readonly Situation_card_discovery.ConcurrencyOptions _concurrency;
		
		/// <summary>
		/// Initializes a new instance of the Situation_card_discoverys class.
		/// </summary>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Situation_card_discoverys(Situation_card_discovery.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}
		
		/// <summary>
		/// Initializes a new instance of the Situation_card_discoverys class.
		/// </summary>
		public Situation_card_discoverys() : base()
		{
			// The parameterless list defaults to Ignore, so items it loads never take a
			// concurrency snapshot and never check for out-of-sync rows on save.
			_concurrency = Situation_card_discovery.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Loads the collection with the provided data rows.
		/// </summary>
		/// <param name="dataRows">The rows, with the same schema as the source table.</param>
		protected void Load(DataRowCollection dataRows)
		{
			// clear any existing items from the arrayList.
			Clear();

			// create a new objects for each row in the table
			foreach (DataRow dataRow in dataRows)
			{
				// Each row is wrapped with the list's own concurrency mode, so items built here
				// snapshot their key only when that mode is not Ignore.
				Add(new Situation_card_discovery(dataRow, _concurrency));
			}
		}
		
		/// <summary>
		/// Returns a typed List(Of T) of Situation_card_discoverys with data populated from the database, based on the provided Sql statement.
		/// </summary>
		/// <param name="sql">The sql to be executed.</param>
		/// <param name="sqlParams">The parameters to be searched for in the sql.</param>
		public void GetBySqlStatement(string sql, params Object[] sqlParams)
		{
			// Any earlier contents are dropped by Load when a table comes back, so calling this
			// twice replaces rather than appends.
			DataTable dt = DAOData.Situation_card_discovery.GetBySqlStatement(sql, sqlParams);
			// A null table means the query produced no result set; the list is then left as it
			// was, not cleared, because Load is skipped.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
		
		/// <summary>
		/// Returns a typed List(Of T) of Situation_card_discoverys with data populated from the database.
		/// </summary>
		public void GetAll()
		{
			// Same rule as GetBySqlStatement: a null result leaves the current items untouched.
			DataTable dt = DAOData.Situation_card_discovery.GetAll();
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}

        #region "Custom Code"



        #endregion

        #region "Bubbling Code"



        #endregion
	}
} // end DAO namespace
