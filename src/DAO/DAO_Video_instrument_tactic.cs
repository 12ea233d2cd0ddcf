/*
 * Wraps a data-tier row type and a typed list of it. The entity class only forwards its
 * constructors to the DAOData base and exposes that base's table and key names. The list class
 * runs the base's static queries and turns each returned row into an entity that carries the
 * list's concurrency option. A query replaces the list's contents, and a null result leaves them
 * as they were.
 */
namespace DAO
{
    using System;
    using System.Collections.Generic;
    using System.Data;

	[Serializable]
	public class Video_instrument_tactic : DAOData.Video_instrument_tactic
	{
		public enum ConcurrencyOptions {Ignore, Strict};

		/// <summary>
		/// Enum corresponding to each data tier generated for the database
		/// </summary>
		public enum Fields
		{
			Id,Id_instrument_family,Tecnica_num,Recording_order
		}

		// Default Constructor
		public Video_instrument_tactic() 
			: base()
		{}

		// This constructor will allow you to specify the Video_instrument_tactic by the primary key
		public Video_instrument_tactic(Int64 id)
			: base(id)
		{}

		public Video_instrument_tactic(Int64 id,List<Fields> fields)
			: base(id,fields)
		{}				                

		protected internal Video_instrument_tactic(DataRow dr) : base(dr)
		{}

		public Video_instrument_tactic(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Video_instrument_tactic(Int64 id,ConcurrencyOptions concurrency) : base(id,concurrency)
		{
		}

		public Video_instrument_tactic(Int64 id,List<Fields> fields, ConcurrencyOptions concurrency) : base(id,fields,concurrency)
		{
		}

		protected internal Video_instrument_tactic(DataRow dr,ConcurrencyOptions concurrency) : base(dr,concurrency)
		{
		}
        
        public static string LgTableName { get { return DAOData.Video_instrument_tactic.LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return DAOData.Video_instrument_tactic.LayerGenTableNameDelimited; } }


        /// <summary>
        /// Lets code in the same assembly read the base's _isUpdate flag.
        /// </summary>
        protected internal bool IsUpdate() { return _isUpdate; }

        public static string LgPrimaryKeyName { get { return DAOData.Video_instrument_tactic.LayerGenPrimaryKey; } }
	}

	[Serializable]
	public class Video_instrument_tactics : System.Collections.Generic.List<Video_instrument_tactic>
	{
		/// <summary>
		/// Set once in a constructor and given to every entity that Load creates.
		/// </summary>
		private readonly Video_instrument_tactic.ConcurrencyOptions _concurrency;

		public Video_instrument_tactics(Video_instrument_tactic.ConcurrencyOptions concurrency)
		{
			this._concurrency = concurrency;
		}

		public Video_instrument_tactics()
		{
			// The parameterless list defaults to Ignore.
			this._concurrency = Video_instrument_tactic.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{	
			// Clearing first means a second query replaces earlier results instead of appending to
			// them.
			this.Clear();
			foreach (DataRow dr in dataRows)
				this.Add(new Video_instrument_tactic(dr,_concurrency));
		}

		public void GetBySqlStatement(String sql,params object[] sqlParams)
		{
            DataTable dt = DAOData.Video_instrument_tactic.GetBySqlStatement(sql,sqlParams);

			// When the table is null, Load is skipped and the previous contents stay.
			if (null != dt)
				Load(dt.Rows);	
		}

		public void GetAll()
		{
			DataTable dt = DAOData.Video_instrument_tactic.GetAll();

			if (null != dt)
				Load(dt.Rows);
		}	

	}
}
