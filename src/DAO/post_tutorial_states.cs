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
	public class Post_tutorial_states : List<Post_tutorial_state>
	{
		/// <summary>
		/// Passed to every object built by Load, so all loaded rows share one option.
		/// </summary>
		private readonly Post_tutorial_state.ConcurrencyOptions _concurrency;

		public Post_tutorial_states( Post_tutorial_state.ConcurrencyOptions concurrency )
		{
			_concurrency = concurrency;
		}
		
		public Post_tutorial_states()
		{
			_concurrency = Post_tutorial_state.ConcurrencyOptions.Ignore;
		}

		/// <summary>
		/// Clears the list first, so a second query replaces the earlier results instead of
		/// appending to them.
		/// </summary>
		protected void Load( DataRowCollection dataRows )
		{
			this.Clear();
			foreach ( DataRow dr in dataRows ) {
				this.Add(new Post_tutorial_state(dr, _concurrency));
			}
		}

		/// <summary>
		/// String arguments become bound parameters, other types are pasted into the text.
		/// </summary>
		public void GetBySqlStatement( string sql, params object[] sqlParams )
		{
			DataTable dt = Post_tutorial_state.GetBySqlStatement( sql, sqlParams );
			// A null table leaves the list exactly as it was, not emptied.
			if ( dt == null ) {
				return;
			}
			Load( dt.Rows );
		}


		public void GetAll ()
		{
			DataTable dt = Post_tutorial_state.GetAll();
			if ( dt == null ) {
				return;
			}
			Load( dt.Rows );
		}

	}
}
