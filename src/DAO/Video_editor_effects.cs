using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
	/// <summary>
	/// C# class that represents a record in the 'video_editor_effects' table in the 'farmer_com' database 
	/// This file is to be modified, so that any changes will not be lost when generating code.
	/// </summary>
	[Serializable()]
	public class Video_editor_effects : DAOData.Video_editor_effects
	{
		#region Constructors

		/// <summary>
		/// With no concurrency argument, the choice of mode is left to the base constructor.
		/// </summary>
		public Video_editor_effects()
		{
		}

		public Video_editor_effects(long id)
			: base(id)
		{
		}

		public Video_editor_effects(long id, List<Video_editor_effects.Fields> fields)
			: base(id, fields)
		{
		}

		/// <summary>
		/// Use this constructor when instantiating a record from a datareader or datatable
		/// rather than hitting back into the database to pull the same data back out.
		/// </summary>
		protected internal Video_editor_effects(DataRow dr)
			: base(dr)
		{
		}

		public Video_editor_effects(ConcurrencyOptions concurrency)
			: base(concurrency)
		{
		}

		public Video_editor_effects(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{
		}

		public Video_editor_effects(long id, List<Video_editor_effects.Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Use this constructor when instantiating a record from a datareader or datatable
		/// rather than hitting back into the database to pull the same data back out.
		/// </summary>
		protected internal Video_editor_effects(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{
		}

		#endregion Constructors


		#region Properties

		/// <summary>
		/// These static wrappers republish the base class's table and key names under this type, so
		/// callers need not refer to DAOData.
		/// </summary>
		public static string LgTableName
		{
			get { return LayerGenTableName; }
		}

		public static string LgTableNameDelimited
		{
			get { return LayerGenTableNameDelimited; }
		}

		/// <summary>
		/// Hides the base member with the same name, so callers that see this type get a member
		/// exposing _isUpdate.
		/// </summary>
		new internal protected bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}

		#endregion Properties


		#region Enums

		/// <summary>
		/// The numeric values are fixed explicitly, so reordering the members does not change what
		/// a stored or passed value means.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Each value is fixed explicitly. Reordering or renumbering would change which column a
		/// stored or passed number selects.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Name = 1,
			Software_version = 2,
			Render_points = 3,
			Skill = 4,
			Improvement = 5
		}

		#endregion Enums
	}
}
