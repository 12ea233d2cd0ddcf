/*
 * Adds a thin layer over DAOData.Cocina_utensilio_data: each constructor passes its arguments
 * straight to the matching base constructor and adds no logic. The static properties re-expose the
 * base table name, delimited table name and primary key name under the Lg names. The enums
 * redeclare concurrency options and field numbers with new.
 */
namespace DAO
{
	using System;
	using System.Data;
	
	[Serializable()]
	public class Cocina_utensilio_data : DAOData.Cocina_utensilio_data
	{
		#region Constructors & Destructor
		public Cocina_utensilio_data()
		{
		}
		
		public Cocina_utensilio_data(long id)
		: base(id)
		{
		}
		
		public Cocina_utensilio_data(long id, System.Collections.Generic.List<Fields> fields)
		: base(id, fields)
		{
		}
		
		/// <summary>
		/// Row-based constructors are protected internal, so outside this assembly only subclasses
		/// can build records from a DataRow; Cocina_utensilio_datas.Load uses the one taking a
		/// concurrency option.
		/// </summary>
		protected internal Cocina_utensilio_data(DataRow dr)
		: base(dr)
		{
		}
		
		public Cocina_utensilio_data(ConcurrencyOptions concurrency)
		: base(concurrency)
		{
		}
		
		public Cocina_utensilio_data(long id, ConcurrencyOptions concurrency)
		: base(id, concurrency)
		{
		}
		
		public Cocina_utensilio_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency)
		: base(id, fields, concurrency)
		{
		}
		
		protected internal Cocina_utensilio_data(DataRow dr, ConcurrencyOptions concurrency)
		: base(dr, concurrency)
		{
		}
		#endregion
		
		#region Properties
		public new static string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}
		
		public new static string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Exposes the inherited _isUpdate flag to code in this assembly.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		#endregion
		
		#region Properties
		public new static string LgPrimaryKeyName {
			get {
				return LayerGenPrimaryKey;
			}
		} 
		#endregion
		
		#region Enums
		/// <summary>
		/// Hides the base enum of the same name; Ignore is 0 and Strict is 1.
		/// </summary>
		public new enum ConcurrencyOptions : int
		{
			Ignore = 0,
			Strict = 1,
		}
		
		/// <summary>
		/// Numbers the columns from Id at 0 up to Id_companyia at 13.
		/// </summary>
		public new enum Fields : int
		{
			Id = 0,
			Traction = 1,
			Price = 2,
			Name = 3,
			Image = 4,
			Min_level = 5,
			Min_house = 6,
			Min_cooking_desk = 7,
			Req_talent = 8,
			Id_family = 9,
			Tipo_uso = 10,
			Previous_utensilio = 11,
			Size = 12,
			Id_companyia = 13,
		}
		#endregion
	}
}
