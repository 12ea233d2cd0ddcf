using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
	/// <summary>
	/// Every constructor only forwards its arguments unchanged to the matching DAOData.Food_data
	/// constructor.
	/// </summary>
	[System.Serializable]
	public class Food_data : DAOData.Food_data {
		public Food_data() : base() { }
		
		public Food_data(
			long id
		) : base(
			id
		) { }
		
		public Food_data(
			long id, 
			List<Fields> fields
		) : base(
			id, 
			fields
		) { }

		/// <summary>
		/// Food_datas.Load builds each element through this row-based constructor or its
		/// concurrency overload.
		/// </summary>
		protected internal Food_data(DataRow dr) : base(dr) { }

		public Food_data(ConcurrencyOptions concurrency) : base(concurrency) { }

		public Food_data(
			long id,
			ConcurrencyOptions concurrency
		) : base(
			id, 
			concurrency
		) { }
		
		public Food_data(
			long id, 
			List<Fields> fields, 
			ConcurrencyOptions concurrency
		) : base(
			id, 
			fields, 
			concurrency
		) { }

		protected internal Food_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
		
		public static string LgTableName { 
			get { 
				return LayerGenTableName;
			} 
		}

		public static string LgTableNameDelimited { 
			get { 
				return LayerGenTableNameDelimited;
			} 
		}

		/// <summary>
		/// Gives callers in the same assembly read access to the inherited _isUpdate flag.
		/// </summary>
		protected internal bool IsUpdate() {
			return _isUpdate;
		}

		public static string LgPrimaryKeyName { 
			get { 
				return LayerGenPrimaryKey;
			} 
		}

		public enum ConcurrencyOptions {
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Values of these fields are what the List&lt;Fields&gt; constructor overloads take.
		/// </summary>
		public enum Fields {
			Id = 0,
			Type = 1,
			Price = 2,
			Hunger_reward = 3,
			Level = 4,
			House = 5,
			Motivation = 6,
			Name = 7,
			Endless = 8,
			Solid = 9,
			Energy_reward = 10,
			Season = 11
		}
	}

	[System.Serializable]
	public class Food_datas : List<Food_data> {
		/// <summary>
		/// This is fixed at construction and passed to every Food_data that Load creates; the
		/// parameterless constructor sets it to Ignore.
		/// </summary>
		private readonly Food_data.ConcurrencyOptions _concurrency;

		public Food_datas(Food_data.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
		}

		public Food_datas() {
			_concurrency = Food_data.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows) {
			// Clearing first means a second GetAll or GetBySqlStatement replaces the list's
			// contents instead of appending to them.
			this.Clear();
			foreach(DataRow dr in dataRows) this.Add(new Food_data(dr, _concurrency));
		}
		
		public void GetBySqlStatement(string sql, params object[] sqlParams) {
			DataTable dt = DAOData.Food_data.GetBySqlStatement(sql, sqlParams);
			// When the query returns a null table, Load is skipped, so the list keeps whatever it
			// held before.
			if (dt != null) Load(dt.Rows);
		}
		
		public void GetAll() {
			DataTable dt = DAOData.Food_data.GetAll();
			if (dt != null) Load(dt.Rows);
		}
	}
}
