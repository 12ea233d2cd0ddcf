using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	/* Generated on Mon, 1 Feb 2021 08:08:28 */
	/// <summary> 
	/// DTO (Data Transfer Object) used to populate and save values to the [social_network] table in the database.
	/// </summary>
	[Serializable]
	public class Social_network : DAOData.Social_network
	{
		/// <summary>
		/// Creates a new Social_network.
		/// </summary>
		public Social_network() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Social_network class.
		/// </summary>
		/// <param name="id">The load key for the [social_network] table.</param>
		public Social_network(System.Int64 id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Social_network class.
		/// </summary>
		/// <param name="id">The load key for the [social_network] table.</param>
		/// <param name="fields">A listing of the database fields to load as properties.</param>
		public Social_network(System.Int64 id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// Creates a new Social_network.
		/// </summary>
		protected internal Social_network(DataRow dr) : base(dr)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Social_network class.
		/// </summary>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Social_network(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Social_network class.
		/// </summary>
		/// <param name="id">The load key for the [social_network] table.</param>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Social_network(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Social_network class.
		/// </summary>
		/// <param name="id">The load key for the [social_network] table.</param>
		/// <param name="fields">A listing of the database fields to load as properties.</param>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Social_network(System.Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Creates a new Social_network.
		/// </summary>
		protected internal Social_network(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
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
		/// <returns>True if saving this instance of Social_network will update an existing row.</returns>
		protected internal bool IsUpdate()
		{
			// True when saving this object will update a row rather than insert one.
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
			/// Any value other than Ignore enables the snapshot and compare steps in the base
			/// class.
			/// </summary>
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The fields of the [social_network] table.
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// Each member indexes the base class field dictionaries, so the list here must stay in
			/// step with them.
			/// </summary>
			Id = 0,
			Id_savegame = 1,
			Youtuber_id = 2,
			Message = 3,
			Photo_id = 4,
			Date = 5
		}

		#region "Custom Code"



		#endregion
	}

	/* Generated on Mon, 1 Feb 2021 08:08:28 */
	/// <summary>
	/// DTO (Data Transfer Object) wrapper for the [social_network] table.  This generated class provides the basic implementation of a List(Of T),
	/// for CRUD operations. Additional functionality can be implemented in the Social_networks class.
	/// </summary>
	[Serializable]
	public class Social_networks : List<Social_network>
	{
		private readonly Social_network.ConcurrencyOptions _concurrency;
		
		/// <summary>
		/// Initializes a new instance of the Social_networks class.
		/// </summary>
		/// <param name="concurrency">Determines how this th class handles concurrency.</param>
		public Social_networks(Social_network.ConcurrencyOptions concurrency) : base()
		{
			_concurrency = concurrency;
		}
		
		/// <summary>
		/// Initializes a new instance of the Social_networks class.
		/// </summary>
		public Social_networks() : base()
		{
			// The parameterless list defaults to Ignore, so loaded items take no concurrency
			// snapshot.
			_concurrency = Social_network.ConcurrencyOptions.Ignore;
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
				// Each row is wrapped with the list's own concurrency mode.
				Add(new Social_network(dataRow, _concurrency));
			}
		}
		
		/// <summary>
		/// Returns a typed List(Of T) of Social_networks with data populated from the database, based on the provided Sql statement.
		/// </summary>
		/// <param name="sql">The sql to be executed.</param>
		/// <param name="sqlParams">The parameters to be searched for in the sql.</param>
		public void GetBySqlStatement(string sql, params Object[] sqlParams)
		{
			DataTable dt = DAOData.Social_network.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list as it was; a non-null one replaces all items through
			// Load.
			if (dt != null)
			{
				Load(dt.Rows);
			}
		}
		
		/// <summary>
		/// Returns a typed List(Of T) of Social_networks with data populated from the database.
		/// </summary>
		public void GetAll()
		{
			DataTable dt = DAOData.Social_network.GetAll();
			// Same rule as GetBySqlStatement: only a non-null result clears and reloads the items.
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
