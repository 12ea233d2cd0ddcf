using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DAO;
using Mono.Data.Sqlite;
using DAOData;

namespace DAO
{
	// ***********************************************************************
	// The DAOs class uses the data access layer to set properties corresponding
	// to the columns and rows in the database tables
	// NOTE: this implementation inherits from a generic List so it
	//       is given all the functionality of that collection
	//       so you can perform inserts, deletes, appending, etc
	// ***********************************************************************
	[Serializable]
	public class Player_datas : List<Player_data>
	{
		/// <summary>
		/// Passed to every object built by Load, so all loaded rows share one option.
		/// </summary>
		private readonly Player_data.ConcurrencyOptions _concurrency;

		public Player_datas( Player_data.ConcurrencyOptions concurrency )
		{
			_concurrency = concurrency;
		}
		
		public Player_datas()
		{
			_concurrency = Player_data.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Clears the list first, so a second query replaces the earlier results instead of
		/// appending to them.
		/// </summary>
		protected void Load( DataRowCollection dataRows )
		{
			this.Clear();
			foreach ( DataRow dr in dataRows ) {
				this.Add(new Player_data(dr, _concurrency));
			}
		}

		/// <summary>
		/// String arguments become bound parameters, other types are pasted into the text; see the
		/// base GetBySqlStatement for the token rules.
		/// </summary>
		public void GetBySqlStatement( string sql, params object[] sqlParams )
		{
			DataTable dt = Player_data.GetBySqlStatement( sql, sqlParams );
			// A null table leaves the list exactly as it was, not emptied.
			if ( dt == null ) {
				return;
			}
			Load( dt.Rows );
		}


		public void GetAll ()
		{
			DataTable dt = Player_data.GetAll();
			if ( dt == null ) {
				return;
			}
			Load( dt.Rows );
		}

	}
}
