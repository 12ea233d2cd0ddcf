/*
 * Thin layer over DAOData.Situation_card: every constructor passes its arguments unchanged to the
 * base. The static properties and IsUpdate re-expose inherited members (table name, delimited
 * table name, primary key name and the _isUpdate flag) under public or internal names.
 */
namespace DAO {
	
	using System;
	using System.Data;
	using System.Collections.Generic;

	[Serializable]
	public class Situation_card: DAOData.Situation_card {
		
		public enum ConcurrencyOptions {
			Ignore, Strict
		}

		/// <summary>
		/// Members of this enum are what the field-limited constructors take in their list,
		/// alongside the id.
		/// </summary>
		public enum Fields {
			Id,
			Video_type,
			Title,
			Section,
			Channel,
			Channel_type_filter,
			Min_user_level,
			Skill_improve,
			Skill_value,
			Emotion_good,
			Emotion_bad
		}

		public Situation_card() : base() { }

		public Situation_card(long id) : base(id) { }

		public Situation_card(long id, List<Situation_card.Fields> fields) : base(id, fields) { }

		/// <summary>
		/// Situation_cards.Load uses the DataRow overload with concurrency to build one card per
		/// row.
		/// </summary>
		protected internal Situation_card(DataRow dr) : base(dr) { }

		public Situation_card(ConcurrencyOptions concurrency) : base(concurrency) { }
    
		public Situation_card(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
    
		public Situation_card(long id, List<Situation_card.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
    
		protected internal Situation_card(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

		public static string  LgTableName { get { return LayerGenTableName; } }
		public static string  LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

		protected internal bool IsUpdate() {
			return _isUpdate;
		}
    
		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

	}
}
