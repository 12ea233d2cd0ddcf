/*
 * Wraps the data layer's Cocina_utensilio_skill record. Every constructor hands its arguments
 * unchanged to the matching base constructor, and the static properties and IsUpdate expose base
 * members under public or internal names. The two nested enums supply the option type and the
 * field-list type that those constructors take.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Cocina_utensilio_skill : DAOData.Cocina_utensilio_skill
	{
		public Cocina_utensilio_skill() { }
		public Cocina_utensilio_skill(Int64 id) : base(id) { }
		public Cocina_utensilio_skill(Int64 id, List<Fields> fields) : base(id, fields) { }
		internal protected Cocina_utensilio_skill(DataRow dr) : base(dr) { }

		public Cocina_utensilio_skill(ConcurrencyOptions concurrency) : base(concurrency) { }
		public Cocina_utensilio_skill(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
		public Cocina_utensilio_skill(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
		/// <summary>
		/// Only this assembly and subclasses can build an instance straight from a DataRow;
		/// Cocina_utensilio_skills uses this overload to fill itself.
		/// </summary>
		internal protected Cocina_utensilio_skill(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

		public static string LgTableName { get { return LayerGenTableName; } }
		public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		internal protected bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Id_utensilio = 1,
			Id_skill = 2,
			Skill_amount = 3,
			Skill_bonus = 4
		}

	}
}
