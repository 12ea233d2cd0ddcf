using System.Collections.Generic;

namespace DAO
{
	using System;	
	using System.Data;
	using Mono.Data.Sqlite;

	/// <summary>
	/// The Business Entity layer gives us several advantages: 
	///		1) It encapsulates the Video domain
	///		2) It isolates the data layer from the UI layer 
	/// </summary>
	[Serializable]
	public class Video: DAOData.Video
	{
		#region Constructors
		public Video() {}
		
		public Video(long id) : base(id) {}

		public Video(long id, List<Fields> fields) 
			: base(id, fields) {}
		
		/// <summary>
		/// Row constructors are internal so that only the collection loader builds records from raw
		/// rows.
		/// </summary>
		protected internal Video(DataRow dr) : base(dr) {}

		public Video(ConcurrencyOptions concurrency) 
			: base(concurrency) {}
		
		public Video(long id, ConcurrencyOptions concurrency) 
			: base(id, concurrency) { }
		
		public Video(long id, List<Fields> fields, ConcurrencyOptions concurrency) 
			: base(id, fields, concurrency) {}
		
		protected internal Video(DataRow dr, ConcurrencyOptions concurrency) 
			: base(dr, concurrency) {}
		#endregion

		#region Layer-Gen Table Properties
		public static string LgTableName 
		{
			get { return LayerGenTableName; }
		}
		
		/// <summary>
		/// This property is used internally and should not be used
		/// </summary>
		public static string LgTableNameDelimited 
		{
			get 
			{ 
				return LayerGenTableNameDelimited;
			}
		}
		#endregion
		
		#region Layer-Gen Predicate Methods
		/// <summary>
		/// Exposes the base class flag to code in the same assembly.
		/// </summary>
		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}
		#endregion

		
		// Layer-Gen primary key constants
		public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

		#region Enums
		/// <summary>
		/// Passed to the base record; every list built by a Videos collection shares one setting.
		/// </summary>
		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1,
		}

		/// <summary>
		/// Values are column positions used to choose fields for partial loads; renumbering them
		/// would change which columns those lists pick.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Id_savegame = 1,
			Id_channel = 2,
			Id_youtuber = 3,
			Video_type = 4,
			Title = 5,
			Status = 6,
			Views = 7,
			Subscribers = 8,
			Likes = 9,
			Dislikes = 10,
			Extra_id = 11,
			Channel_type = 12,
			Money = 13,
			Score_script = 14,
			Score_acting = 15,
			Score_audio = 16,
			Score_video = 17,
			Score_edition = 18,
			Render_time = 19,
			Upload_time = 20,
			Published_time = 21,
			Start_phase_time = 22,
			Subscribers_views = 23,
			Like_ratio_external_factor = 24,
			Like_ratio = 25,
			Video_age = 26,
			Last_total_views = 27,
			Progress_values = 28,
			Views_graf = 29,
			Video_effects = 30,
			Audio_effects = 31,
			Num_clips = 32,
			Id_group_pc = 33,
			Puntos_puzzle_edicion = 34,
			Virality = 35,
			Starting_trending_1 = 36,
			Starting_trending_2 = 37,
			Trending_video_type = 38,
			Last_subscribers_views = 39,
			Promo_factor = 40,
			Target_knowledge_entertainment = 41,
			Target_serious_humour = 42,
			Target_age = 43,
			Target_sex = 44,
			Target_adequation = 45,
			Cam_resolution = 46,
			Mic_filter = 47,
			Mic_recording = 48,
			Energy_points = 49,
			Render_points = 50,
			Total_score_contents = 51,
			Total_score_quality = 52,
			Total_score_edition = 53,
			Rendered_time = 54,
			Uploaded_time = 55,
			Money_crowdfunding = 56,
			Interest = 57,
			Automatic = 58,
			Publish_asap = 59,
			Copyright = 60,
			Strike = 61,
			Strike_fixed = 62,
			Views_organic = 63,
			Views_subcribers = 64,
			Id_interviewed = 65,
			Scene = 66,
			Publish_date = 67,
			Absolute_score = 68,
			Percent_score = 69,
			Extra_id2 = 70,
			Croma = 71,
			Extra_id3 = 72,
			Collaborator_extra = 73,
			Num_likes_comments = 74,
			Colab_interest = 75,
			Money_spent = 76,
		}
		#endregion
	}
	
	/// <summary>A strongly-typed generic Collection of <see cref="Video"/> objects.</summary>
	[Serializable]
	public class Videos : List<Video>
	{
		#region Constructors
		/// <summary>
		/// The concurrency option chosen here is given to every Video that Load creates.
		/// </summary>
		public Videos(Video.ConcurrencyOptions concurrency) 
			: base() { _concurrency = concurrency; }

		/// <summary>
		/// Without an argument, loaded records use Ignore.
		/// </summary>
		public Videos() : base() 
			{ _concurrency = Video.ConcurrencyOptions.Ignore; }
		#endregion

		#region Class Members
		private readonly Video.ConcurrencyOptions _concurrency;
		#endregion
		
		#region Load
		/// <summary>Load all <see cref="Video"/> objects from a collection of <see cref="DataRow"/> objects.</summary>
		protected void Load(DataRowCollection dataRows)
		{
			// need to clear out the collection before starting
			this.Clear();
			
			// Loop over all of the rows in the DataTable
			foreach (DataRow dr in dataRows)
				// Load a new <see cref="Video"/> object with the current row,
				// then add it to the <see cref="Videos"/> collection.
				this.Add(new Video(dr, _concurrency));
		}
		#endregion
		
		#region Get Methods

		/// <summary>
		/// Wrapper for retrieving a DataTable of <see cref="Video"/> objects
		/// based upon a user defined select statement and parameters
		/// </summary>
		/// <param name="sql">SQL statement beginning with SELECT</param>
		/// <param name="sqlParams">A variable number of parameters</param>
		public void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// call method on 'base' object
			DataTable dt = global::DAOData.Video.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the collection as it was instead of clearing it.
			if(dt != null)
				Load(dt.Rows);
		}


		/// <summary>
		/// Wrapper for retrieving all <see cref="Video"/> objects.
		/// </summary>
		public void GetAll()
		{
			// call method on 'base' object
			DataTable dt = global::DAOData.Video.GetAll();
			// As with GetBySqlStatement, a null result keeps the current contents.
			if(dt != null)
				Load(dt.Rows);
		}
		#endregion
		
	}
}
