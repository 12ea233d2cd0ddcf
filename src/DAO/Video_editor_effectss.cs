using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace DAO
{
	/// <summary>
	/// C# class that represents a collection of records pertaining to the
	/// 'video_editor_effects' table in the 'farmer_com' database 
	/// This file is to be modified, so that any changes will not be lost when generating code.
	/// </summary>
	[Serializable()]
	public class Video_editor_effectss : List<Video_editor_effects>
	{
		#region Member Variables

		private readonly Video_editor_effects.ConcurrencyOptions _concurrency;
		
		#endregion Member Variables


		#region Constructors

		public Video_editor_effectss(Video_editor_effects.ConcurrencyOptions concurrency)
		{
			_concurrency = concurrency;
		}

		/// <summary>
		/// Without an argument, records loaded into this collection ignore concurrency.
		/// </summary>
		public Video_editor_effectss()
		{
			_concurrency = Video_editor_effects.ConcurrencyOptions.Ignore;
		}

		protected void Load(DataRowCollection dataRows)
		{
			// Load replaces the contents rather than appending, so calling GetAll or
			// GetBySqlStatement twice never duplicates records.
			this.Clear();  // Make sure the instance is empty before we try to fill it.


			for (IEnumerator dataRow = dataRows.GetEnumerator(); dataRow.MoveNext(); )
			{
				// Each record is built from the row already fetched and takes this collection's
				// concurrency mode.
				this.Add(new Video_editor_effects((DataRow)dataRow.Current, _concurrency));
			}
		}

		#endregion Constructors


		#region Read methods

		/// <summary>
		/// Fills the collection with the supplied sql statement and parameters.
		/// </summary>
		/// <param name="sql">The SQL statement.</param>
		/// <param name="sqlParams">The SQL params.</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// The SQL text and parameters go to the base query unchanged.
			DataTable dt = DAOData.Video_editor_effects.GetBySqlStatement(sql, sqlParams); // This gets the data

			// A null table leaves the collection unchanged, so it keeps any records it held
			// before. An empty table clears it.
			if (dt != null)
			{
				Load(dt.Rows); // This loads it into its collection format.
			}
		}

		/// <summary>
		/// Fills the collection with all records of the table.
		/// </summary>
		public void GetAll()
		{
			DataTable dt = DAOData.Video_editor_effects.GetAll();

			if (dt != null)
			{
				Load(dt.Rows); // This loads it into its collection format.
			}
		}

		#endregion Read methods
	}
}
