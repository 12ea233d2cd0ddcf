/*
 * Public entity for one radio_station_subscribed row: each constructor hands its id, field list,
 * DataRow or concurrency mode straight to the DAOData base, which does all loading and saving. The
 * Fields and ConcurrencyOptions enums declared here are what that base keys its null flags, column
 * names and Strict snapshot checks on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;
using Mono.Data.Sqlite;

namespace DAO
{
	[Serializable]
	public class Radio_station_subscribed : DAOData.Radio_station_subscribed
	{
		public enum ConcurrencyOptions
		{
			Ignore,
			Strict
		}

		public enum Fields
		{
			Id,
			Id_radio
		}

		public Radio_station_subscribed()
		{
		}

		public Radio_station_subscribed(long id) : base(id)
		{
		}

		public Radio_station_subscribed(long id, List<Fields> fields) : base(id, fields)
		{
		}

		internal protected Radio_station_subscribed(DataRow dr) : base(dr)
		{
		}

		public Radio_station_subscribed(ConcurrencyOptions concurrency) : base(concurrency)
		{
		}

		public Radio_station_subscribed(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
		{
		}

		public Radio_station_subscribed(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
		{
		}

		/// <summary>
		/// Used by Radio_station_subscribeds.Load to build one entity per fetched row with the
		/// list's concurrency mode.
		/// </summary>
		internal protected Radio_station_subscribed(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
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
		/// True after a load or insert, false again after Delete.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}

		public static string LgPrimaryKeyName
		{
			get { return LayerGenPrimaryKey; }
		}
	}
}
