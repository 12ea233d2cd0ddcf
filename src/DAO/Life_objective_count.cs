/*
 * Wraps the base DAOData record type in a serializable class whose constructors all pass their
 * arguments straight to the base, so loading, field selection and concurrency handling happen
 * there. Static properties re-expose the base table and key names under this type. IsUpdate
 * exposes the base flag _isUpdate to code in the same assembly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Data;

namespace DAO
{
	[Serializable]
	public class Life_objective_count : DAOData.Life_objective_count
	{
		public Life_objective_count()
			: base()
		{

		}

		public Life_objective_count(long id)
			: base(id)
		{

		}

		public Life_objective_count(long id, List<Fields> fields)
			: base(id, fields)
		{

		}

		/// <summary>
		/// Internal, so rows reach this constructor from loaders in the assembly, such as the list
		/// class that builds one record per row.
		/// </summary>
		protected internal Life_objective_count(DataRow dr)
			: base(dr)
		{

		}

		public Life_objective_count(ConcurrencyOptions concurrency)
			: base(concurrency)
		{

		}

		public Life_objective_count(long id, ConcurrencyOptions concurrency)
			: base(id, concurrency)
		{

		}

		public Life_objective_count(long id, List<Fields> fields, ConcurrencyOptions concurrency)
			: base(id, fields, concurrency)
		{

		}

		protected internal Life_objective_count(DataRow dr, ConcurrencyOptions concurrency)
			: base(dr, concurrency)
		{

		}

		public static new string LgTableName
		{
			get
			{
				return LayerGenTableName;
			}
		}

		public static new string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			}
		}

		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static new string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			}
		}

		/// <summary>
		/// Ignore is the option the list class uses when it is given none.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		public enum Fields
		{
			Id = 0,
			Id_savegame = 1,
			Id_objetivo = 2,
			Tier = 3,
			Progress = 4,
			Complete = 5
		}

	}
}
