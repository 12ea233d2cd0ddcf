using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

using Mono.Data.Sqlite;

namespace DAO
{
	#region Decoration_item Class
	[Serializable]
	public class Decoration_item : DAOData.Decoration_item
	{
		#region Constructors

		public Decoration_item() : base()
		{
		}

		public Decoration_item(System.Int64 id) : base(id)
        {
		}

		public Decoration_item(System.Int64 id, System.Collections.Generic.List<Decoration_item.Fields> fields) : base(id, fields)
		{
		}

    	protected internal Decoration_item(DataRow dr) : base(dr)
    	{
		}

		public Decoration_item(ConcurrencyOptions concurrency) : base(concurrency)
        {
		}

		public Decoration_item(System.Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
		}

		public Decoration_item(System.Int64 id, System.Collections.Generic.List<Decoration_item.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

    	protected internal Decoration_item(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
    	{
		}
      
		#endregion

		#region Public Static Properties

		public static new string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static new string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}
      
		protected internal bool IsUpdate() { return _isUpdate; }

		public static new string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
		#endregion

		#region Enums

		public enum ConcurrencyOptions : int
		{
			Ignore = 0,
			Strict = 1,
		}

		public enum Fields : int
		{
			Id = 0,
			Price = 1,
			Level = 2,
			Reward_motivation = 3,
			Reward_social = 4,
			Num_house = 5,
			Image_path = 6,
			Buy_location = 7,
			Prefab = 8,
			Season = 9,
		}

		#endregion
	}
	#endregion
	
	#region Decoration_items Collection Class
	/// <summary>
	/// The is a collection of Decoration_item objects.
	/// </summary>
	[Serializable]
	public class Decoration_items : System.Collections.Generic.List<Decoration_item>
	{
		#region Constructors

		public Decoration_items(Decoration_item.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		public Decoration_items() 
		{ 
			_concurrency = Decoration_item.ConcurrencyOptions.Ignore; 
		}
		#endregion

		protected void Load(System.Data.DataRowCollection dataRows)
		{
			Clear();
			foreach (DataRow dr in dataRows)
			{
				Add(new Decoration_item(dr, _concurrency));
			}
		}

		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			DataTable dataTable = DAOData.Decoration_item.GetBySqlStatement(sql, sqlParams);
			if(dataTable != default(DataTable))
			{
				Load(dataTable.Rows);
			}
		}

		public void GetAll()
		{
			DataTable dataTable = DAOData.Decoration_item.GetAll();
			if(dataTable != default(DataTable))
			{
				Load(dataTable.Rows);
			}
		}

    	private readonly Decoration_item.ConcurrencyOptions _concurrency = Decoration_item.ConcurrencyOptions.Ignore;
	}
	#endregion
}
