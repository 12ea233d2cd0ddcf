/*
 * Entity wrapper over the generated base class: each constructor passes its arguments to the
 * matching base constructor, the static properties re-expose the inherited table and primary-key
 * names, and the nested enums supply the concurrency mode and field list those constructors take.
 */
using System.Collections.Generic;

namespace DAO
{
	[System.Serializable]
	public class Cocina_utensilio_gastronomia_adecuacion : DAOData.Cocina_utensilio_gastronomia_adecuacion
	{
		public Cocina_utensilio_gastronomia_adecuacion()
		{
		}

		public Cocina_utensilio_gastronomia_adecuacion(long id)
			: base(id)
		{
		}

		public Cocina_utensilio_gastronomia_adecuacion(long id, List<Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// Row-based constructor is limited to the assembly and subclasses; the collection class
		/// calls it with its own concurrency mode when turning query rows into entities.
		/// </summary>
		protected internal Cocina_utensilio_gastronomia_adecuacion(System.Data.DataRow dr)
			: base(dr)
		{
		}

		public Cocina_utensilio_gastronomia_adecuacion(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Cocina_utensilio_gastronomia_adecuacion(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Cocina_utensilio_gastronomia_adecuacion(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		protected internal Cocina_utensilio_gastronomia_adecuacion(System.Data.DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Exposes the inherited _isUpdate flag to code in this assembly only.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Id_familia = 1,
			Id_gastronomia = 2,
			Adecuacion = 3
		}
	}
}
