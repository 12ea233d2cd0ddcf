using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO
{
	/// <summary>
	/// Thin public wrapper over DAOData.Cloth_owned; every constructor only forwards to the base,
	/// which does all loading and saving.
	/// </summary>
	[Serializable]
	public class Cloth_owned : DAOData.Cloth_owned
	{	
		public enum ConcurrencyOptions
		{
			/// <summary>
			/// Default for every constructor that takes no concurrency argument; Save then writes
			/// without comparing against the stored row.
			/// </summary>
			Ignore,
			/// <summary>
			/// Save compares a snapshot taken at load or last save with a fresh read of the row and
			/// throws OutOfSyncException if they differ.
			/// </summary>
			Strict
		}
		
		public enum Fields
		{
			Id,
			Id_savegame,
			Id_cloth
		}
		
		public Cloth_owned() : base()
		{

		}

		public Cloth_owned(long id) : base(id)
		{

		}

		public Cloth_owned(long id, List<Fields> fields) : base(id, fields)
		{

		}
		
		/// <summary>
		/// Used by Cloth_owneds.Load to build an item from a row already fetched, so no extra query
		/// runs per item.
		/// </summary>
		protected internal Cloth_owned(DataRow dr) : base(dr)
		{

		}
		
		public Cloth_owned(ConcurrencyOptions concurrency) : base(concurrency)
		{

		}

		public Cloth_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{

		}

		public Cloth_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{

		}
		
		protected internal Cloth_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{

		}
		
		public static string LgTableName { get { return LayerGenTableName; } }

		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
	}
	
	[Serializable]
	public class Cloth_owneds : List<Cloth_owned>
	{
		/* 
		* Concurrency field tells the created instances of Cloth_owned that
		* their data needs to be equal (which is loaded from the database) 
		* to what is currently in the database. If it is not the same, 
		* an OutOfSyncException will be thrown.
		*/
		readonly Cloth_owned.ConcurrencyOptions _concurrency;
		#region Constructors
		
		/*
		* This constructor can specify what the concurrency policy
		* of instances of Cloth_owned created by this list are.
		*/
		public Cloth_owneds(Cloth_owned.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}
		
		public Cloth_owneds()
		{
			_concurrency = Cloth_owned.ConcurrencyOptions.Ignore;
		}
		
		#endregion

		/// <summary>
		/// Replaces the list contents; an empty row collection leaves the list empty.
		/// </summary>
		protected void Load(DataRowCollection dataRows)
		{
			Clear();
			
			foreach (DataRow dr in dataRows)
			{
				this.Add(new Cloth_owned(dr, _concurrency));
			}
		}

		/// <summary>
		/// If the query returns no table the list is left untouched, not cleared.
		/// </summary>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			var dt = DAOData.Cloth_owned.GetBySqlStatement(sql, sqlParams);
			
			if (dt != null)	
				Load(dt.Rows);
		}

		public void GetAll()
		{
			var dt = DAOData.Cloth_owned.GetAll();
			
			if (dt != null)	
				Load(dt.Rows);
		}
	}
}
