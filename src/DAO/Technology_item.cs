/*
 * Technology_item adds no state or logic of its own: each constructor passes its arguments
 * unchanged to the base class DAOData.Technology_item. The static properties re-expose the base
 * class's table name, delimited table name and primary key name. The nested enums name the item's
 * columns and its concurrency mode.
 */
namespace DAO
{
	using System;
	using System.Data;
	using System.Collections.Generic;


	/// <summary>
	/// Run Time descendant of base class DAOData.Technology_item.
	/// The base class holds the member variables and performs the data operations.
	/// </summary>
	[Serializable()]
	public class Technology_item : DAOData.Technology_item
	{
		public Technology_item() : base()
		{
		}

		public Technology_item(long id) : base(id)
		{
		}

		public Technology_item(long id, List<Fields> fields) : base(id, fields)
		{
		}

		/// <summary>
		/// The DataRow constructors are protected internal, so only this assembly or descendants
		/// can build items from raw rows, as Technology_items.Load does.
		/// </summary>
		protected internal Technology_item(DataRow dr) : base(dr)
		{
		}

		public Technology_item(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Technology_item(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Technology_item(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		protected internal Technology_item(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
		{
		}

		public static string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}
		
		public static string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}

		/// <summary>
		/// Exposes the base flag _isUpdate only to this assembly and descendants.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return this._isUpdate;
		}
		public static string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}

		/// <summary>
		/// Ignore is 0 and is the mode the parameterless Technology_items constructor picks.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// The values number the columns from 0 to 16, and constructors taking a List of Fields
		/// hand that list to the base unchanged.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Price = 1,
			Level = 2,
			Reward_script = 3,
			Reward_interpret = 4,
			Reward_audio = 5,
			Reward_edition = 6,
			Reward_effects = 7,
			Reward_rendering = 8,
			Model = 9,
			Num_house = 10,
			Model_level = 11,
			Image_path = 12,
			Life_time = 13,
			Special_feature_1 = 14,
			Special_feature_2 = 15,
			Channel_type = 16
		}
	}
}
