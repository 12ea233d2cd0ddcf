/*
 * Holds one row of the [video] table as an in-memory object whose typed properties mirror the
 * table's columns, for subclasses to build on. Two protected constructors set up the same shared
 * state. The parameterless one describes an object with no database identity yet. The id
 * constructor marks the object as existing and calls Get with that id before recording the key.
 * Every column setter writes its backing field, raises _isDirty and passes its own Fields key to
 * UnsetNull or SetNull, so dirty and null state build up over a run of assignments.
 * _internalNameDictionary turns each Fields value into its column name. LayerGenFieldNames lists
 * the 76 non-key columns alphabetically, paired by position with @val1 to @val76.
 */
namespace DAOData
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using Mono.Data.Sqlite;
	using Fields = DAO.Video.Fields;
	using ConcurrencyOptions = DAO.Video.ConcurrencyOptions;

	/// <summary>

	///		Abstract class <c>Video</c> for T-SQL database table or view [video]
	/// </summary>
	/// <remarks>

	///     Inheritance guidelines:
	///     
	///     1. Except to add constructor(s) to set defaults for new
	///     objects, do not override any methods within the
	///     inheriting class or its ancestors
	///     
	///     2. Within your constructor(s), any superclass constructor must be
	///     called using the <i>base</i> operator
	/// </remarks>

	[Serializable]
	public abstract partial class Video
	{
	#region Member Variables

		/// <summary>The database connection string.</summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		/// <summary>The connection string used by this object.</summary>
		private readonly string _connectionString;

		/// <summary>The object's primary key value.</summary>
		private long _id;

		/// <summary>The object's not null fields dictionary.</summary>
		private readonly Dictionary<Fields, bool> _nullDictionary;

		/// <summary>The object's field names dictionary.</summary>
		private readonly Dictionary<Fields, string> _internalNameDictionary;

		/// <summary>Contains the old primary key value until such time as it has been updated.</summary>
		private long _oldPrimaryKeyValue;

		/// <summary>Based on the associated database field.</summary>
		private long _id_savegame;

		/// <summary>Based on the associated database field.</summary>
		private long _id_channel;

		/// <summary>Based on the associated database field.</summary>
		private long _id_youtuber;

		/// <summary>Based on the associated database field.</summary>
		private long _video_type;

		/// <summary>Based on the associated database field.</summary>
		private string _title;

		/// <summary>Based on the associated database field.</summary>
		private long _status;

		/// <summary>Based on the associated database field.</summary>
		private long _views;

		/// <summary>Based on the associated database field.</summary>
		private long _subscribers;

		/// <summary>Based on the associated database field.</summary>
		private long _likes;

		/// <summary>Based on the associated database field.</summary>
		private long _dislikes;

		/// <summary>Based on the associated database field.</summary>
		private long _extra_id;

		/// <summary>Based on the associated database field.</summary>
		private long _channel_type;

		/// <summary>Based on the associated database field.</summary>
		private float _money;

		/// <summary>Based on the associated database field.</summary>
		private float _score_script;

		/// <summary>Based on the associated database field.</summary>
		private float _score_acting;

		/// <summary>Based on the associated database field.</summary>
		private float _score_audio;

		/// <summary>Based on the associated database field.</summary>
		private float _score_video;

		/// <summary>Based on the associated database field.</summary>
		private float _score_edition;

		/// <summary>Based on the associated database field.</summary>
		private float _render_time;

		/// <summary>Based on the associated database field.</summary>
		private float _upload_time;

		/// <summary>Based on the associated database field.</summary>
		private float _published_time;

		/// <summary>Based on the associated database field.</summary>
		private float _start_phase_time;

		/// <summary>Based on the associated database field.</summary>
		private float _subscribers_views;

		/// <summary>Based on the associated database field.</summary>
		private float _like_ratio_external_factor;

		/// <summary>Based on the associated database field.</summary>
		private float _like_ratio;

		/// <summary>Based on the associated database field.</summary>
		private float _video_age;

		/// <summary>Based on the associated database field.</summary>
		private long _last_total_views;

		/// <summary>Based on the associated database field.</summary>
		private string _progress_values;

		/// <summary>Based on the associated database field.</summary>
		private string _views_graf;

		/// <summary>Based on the associated database field.</summary>
		private long _video_effects;

		/// <summary>Based on the associated database field.</summary>
		private long _audio_effects;

		/// <summary>Based on the associated database field.</summary>
		private long _num_clips;

		/// <summary>Based on the associated database field.</summary>
		private long _id_group_pc;

		/// <summary>Based on the associated database field.</summary>
		private long _puntos_puzzle_edicion;

		/// <summary>Based on the associated database field.</summary>
		private float _virality;

		/// <summary>Based on the associated database field.</summary>
		private long _starting_trending_1;

		/// <summary>Based on the associated database field.</summary>
		private long _starting_trending_2;

		/// <summary>Based on the associated database field.</summary>
		private float _trending_video_type;

		/// <summary>Based on the associated database field.</summary>
		private long _last_subscribers_views;

		/// <summary>Based on the associated database field.</summary>
		private float _promo_factor;

		/// <summary>Based on the associated database field.</summary>
		private float _target_knowledge_entertainment;

		/// <summary>Based on the associated database field.</summary>
		private float _target_serious_humour;

		/// <summary>Based on the associated database field.</summary>
		private float _target_age;

		/// <summary>Based on the associated database field.</summary>
		private float _target_sex;

		/// <summary>Based on the associated database field.</summary>
		private float _target_adequation;

		/// <summary>Based on the associated database field.</summary>
		private long _cam_resolution;

		/// <summary>Based on the associated database field.</summary>
		private long _mic_filter;

		/// <summary>Based on the associated database field.</summary>
		private long _mic_recording;

		/// <summary>Based on the associated database field.</summary>
		private long _energy_points;

		/// <summary>Based on the associated database field.</summary>
		private long _render_points;

		/// <summary>Based on the associated database field.</summary>
		private float _total_score_contents;

		/// <summary>Based on the associated database field.</summary>
		private float _total_score_quality;

		/// <summary>Based on the associated database field.</summary>
		private float _total_score_edition;

		/// <summary>Based on the associated database field.</summary>
		private float _rendered_time;

		/// <summary>Based on the associated database field.</summary>
		private float _uploaded_time;

		/// <summary>Based on the associated database field.</summary>
		private float _money_crowdfunding;

		/// <summary>Based on the associated database field.</summary>
		private float _interest;

		/// <summary>Based on the associated database field.</summary>
		private long _automatic;

		/// <summary>Based on the associated database field.</summary>
		private long _publish_asap;

		/// <summary>Based on the associated database field.</summary>
		private long _copyright;

		/// <summary>Based on the associated database field.</summary>
		private long _strike;

		/// <summary>Based on the associated database field.</summary>
		private long _strike_fixed;

		/// <summary>Based on the associated database field.</summary>
		private long _views_organic;

		/// <summary>Based on the associated database field.</summary>
		private long _views_subcribers;

		/// <summary>Based on the associated database field.</summary>
		private long _id_interviewed;

		/// <summary>Based on the associated database field.</summary>
		private long _scene;

		/// <summary>Based on the associated database field.</summary>
		private float _publish_date;

		/// <summary>Based on the associated database field.</summary>
		private float _absolute_score;

		/// <summary>Based on the associated database field.</summary>
		private float _percent_score;

		/// <summary>Based on the associated database field.</summary>
		private long _extra_id2;

		/// <summary>Based on the associated database field.</summary>
		private long _croma;

		/// <summary>Based on the associated database field.</summary>
		private long _extra_id3;

		/// <summary>Based on the associated database field.</summary>
		private long _collaborator_extra;

		/// <summary>Based on the associated database field.</summary>
		private long _num_likes_comments;

		/// <summary>Based on the associated database field.</summary>
		private long _colab_interest;

		/// <summary>Based on the associated database field.</summary>
		private long _money_spent;

		/// <summary>Indicates whether any of the object's fields have been modified.</summary>
		private bool _isDirty;

        
		/// <summary>Indicates whether the object exists within the database.</summary>
		protected bool _isUpdate = false;

		/// <summary>Indicates whether the object is read-only.</summary>
		private bool _isReadOnly = false;

		/// <summary>Contains the concurrency check fields loaded from the database.</summary>
		private byte[] _concurrencyArray;

		/// <summary>Determines the type of record locking, if any, that will be performed on saves and deletes.</summary>
		private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;


		/// <summary>Stores the name of the corresponding database table, for use in dynamically built queries.</summary>
		protected const string LayerGenTableName = "video";

		/// <summary>Stores the delimited name of the corresponding database table, for use in dynamically built queries.</summary>
		protected const string LayerGenTableNameDelimited = "[video]";

		/// <summary>Stores a comma-delimited list of the database field names, for use in dynamically built queries.</summary>
		private const string LayerGenFieldNames = "[absolute_score],[audio_effects],[automatic],[cam_resolution],[channel_type],[colab_interest],[collaborator_extra],[copyright],[croma],[dislikes],[energy_points],[extra_id],[extra_id2],[extra_id3],[id_channel],[id_group_pc],[id_interviewed],[id_savegame],[id_youtuber],[interest],[last_subscribers_views],[last_total_views],[like_ratio],[like_ratio_external_factor],[likes],[mic_filter],[mic_recording],[money],[money_crowdfunding],[money_spent],[num_clips],[num_likes_comments],[percent_score],[progress_values],[promo_factor],[publish_asap],[publish_date],[published_time],[puntos_puzzle_edicion],[render_points],[render_time],[rendered_time],[scene],[score_acting],[score_audio],[score_edition],[score_script],[score_video],[start_phase_time],[starting_trending_1],[starting_trending_2],[status],[strike],[strike_fixed],[subscribers],[subscribers_views],[target_adequation],[target_age],[target_knowledge_entertainment],[target_serious_humour],[target_sex],[title],[total_score_contents],[total_score_edition],[total_score_quality],[trending_video_type],[upload_time],[uploaded_time],[video_age],[video_effects],[video_type],[views],[views_graf],[views_organic],[views_subcribers],[virality]";

		/// <summary>Stores a comma-delimited list of the query parameter names, for use in dynamically built queries.</summary>
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36,@val37,@val38,@val39,@val40,@val41,@val42,@val43,@val44,@val45,@val46,@val47,@val48,@val49,@val50,@val51,@val52,@val53,@val54,@val55,@val56,@val57,@val58,@val59,@val60,@val61,@val62,@val63,@val64,@val65,@val66,@val67,@val68,@val69,@val70,@val71,@val72,@val73,@val74,@val75,@val76";


		/// <summary>Stores the primary key field name, for use in dynamically built queries.</summary>
		protected const string LayerGenPrimaryKey = "id";

	#endregion Member Variables



	#region Constructors

		/// <summary>Minimal constructor.</summary>
		protected Video()
		{
			// _concurrency is readonly and already Ignore from its initializer, and a constructor
			// is the only other place it may be assigned. Changing the locking mode for new
			// objects therefore means changing this assignment and its twin in the id constructor
			// together, or the two ways of building a Video would behave differently on save and
			// delete.
			_concurrency = ConcurrencyOptions.Ignore;

			// False marks this object as not yet stored in the database, which is what
			// distinguishes it from one built by the id constructor. The field is protected, so
			// subclass constructors see this state and can read it when deciding how to treat the
			// object.
			_isUpdate = false;

			// A fresh object starts clean. From here on only property setters raise the flag, and
			// any of them does so on every assignment.
			_isDirty = false;

			// The object starts writable. Nothing else in this class reads or changes the flag, so
			// this is the only place it is set.
			_isReadOnly = false;

			// Field initializers run before a constructor body, so ConnectionString already holds
			// the value Universal.GetConnectionString() returned for this instance. The value is
			// fetched once per object and copied here, so a later change in what that call returns
			// does not reach objects that were already built.
			_connectionString = this.ConnectionString;

			// Every column, the key included, starts flagged true: 77 entries, Id plus the 76 data
			// columns. A setter passes only its own key to UnsetNull or SetNull, so a flag can
			// change only for a column that was actually assigned. This list must match the one in
			// the id constructor entry for entry, or objects would differ by how they were
			// created.
			_nullDictionary = new Dictionary<Fields, bool> {
														{Fields.Id, true},
														{Fields.Id_savegame, true},
														{Fields.Id_channel, true},
														{Fields.Id_youtuber, true},
														{Fields.Video_type, true},
														{Fields.Title, true},
														{Fields.Status, true},
														{Fields.Views, true},
														{Fields.Subscribers, true},
														{Fields.Likes, true},
														{Fields.Dislikes, true},
														{Fields.Extra_id, true},
														{Fields.Channel_type, true},
														{Fields.Money, true},
														{Fields.Score_script, true},
														{Fields.Score_acting, true},
														{Fields.Score_audio, true},
														{Fields.Score_video, true},
														{Fields.Score_edition, true},
														{Fields.Render_time, true},
														{Fields.Upload_time, true},
														{Fields.Published_time, true},
														{Fields.Start_phase_time, true},
														{Fields.Subscribers_views, true},
														{Fields.Like_ratio_external_factor, true},
														{Fields.Like_ratio, true},
														{Fields.Video_age, true},
														{Fields.Last_total_views, true},
														{Fields.Progress_values, true},
														{Fields.Views_graf, true},
														{Fields.Video_effects, true},
														{Fields.Audio_effects, true},
														{Fields.Num_clips, true},
														{Fields.Id_group_pc, true},
														{Fields.Puntos_puzzle_edicion, true},
														{Fields.Virality, true},
														{Fields.Starting_trending_1, true},
														{Fields.Starting_trending_2, true},
														{Fields.Trending_video_type, true},
														{Fields.Last_subscribers_views, true},
														{Fields.Promo_factor, true},
														{Fields.Target_knowledge_entertainment, true},
														{Fields.Target_serious_humour, true},
														{Fields.Target_age, true},
														{Fields.Target_sex, true},
														{Fields.Target_adequation, true},
														{Fields.Cam_resolution, true},
														{Fields.Mic_filter, true},
														{Fields.Mic_recording, true},
														{Fields.Energy_points, true},
														{Fields.Render_points, true},
														{Fields.Total_score_contents, true},
														{Fields.Total_score_quality, true},
														{Fields.Total_score_edition, true},
														{Fields.Rendered_time, true},
														{Fields.Uploaded_time, true},
														{Fields.Money_crowdfunding, true},
														{Fields.Interest, true},
														{Fields.Automatic, true},
														{Fields.Publish_asap, true},
														{Fields.Copyright, true},
														{Fields.Strike, true},
														{Fields.Strike_fixed, true},
														{Fields.Views_organic, true},
														{Fields.Views_subcribers, true},
														{Fields.Id_interviewed, true},
														{Fields.Scene, true},
														{Fields.Publish_date, true},
														{Fields.Absolute_score, true},
														{Fields.Percent_score, true},
														{Fields.Extra_id2, true},
														{Fields.Croma, true},
														{Fields.Extra_id3, true},
														{Fields.Collaborator_extra, true},
														{Fields.Num_likes_comments, true},
														{Fields.Colab_interest, true},
														{Fields.Money_spent, true}
													};

			// Maps each Fields value to its bare column name. Id goes through LayerGenPrimaryKey,
			// so the key's name is written once and shared with the constant. The names here carry
			// no brackets, unlike the entries in LayerGenFieldNames, and must spell the columns
			// exactly: Views_subcribers maps to views_subcribers as it stands.
			_internalNameDictionary = new Dictionary<Fields, string> {
														{Fields.Id, Video.LayerGenPrimaryKey},
														{Fields.Id_savegame, "id_savegame"},
														{Fields.Id_channel, "id_channel"},
														{Fields.Id_youtuber, "id_youtuber"},
														{Fields.Video_type, "video_type"},
														{Fields.Title, "title"},
														{Fields.Status, "status"},
														{Fields.Views, "views"},
														{Fields.Subscribers, "subscribers"},
														{Fields.Likes, "likes"},
														{Fields.Dislikes, "dislikes"},
														{Fields.Extra_id, "extra_id"},
														{Fields.Channel_type, "channel_type"},
														{Fields.Money, "money"},
														{Fields.Score_script, "score_script"},
														{Fields.Score_acting, "score_acting"},
														{Fields.Score_audio, "score_audio"},
														{Fields.Score_video, "score_video"},
														{Fields.Score_edition, "score_edition"},
														{Fields.Render_time, "render_time"},
														{Fields.Upload_time, "upload_time"},
														{Fields.Published_time, "published_time"},
														{Fields.Start_phase_time, "start_phase_time"},
														{Fields.Subscribers_views, "subscribers_views"},
														{Fields.Like_ratio_external_factor, "like_ratio_external_factor"},
														{Fields.Like_ratio, "like_ratio"},
														{Fields.Video_age, "video_age"},
														{Fields.Last_total_views, "last_total_views"},
														{Fields.Progress_values, "progress_values"},
														{Fields.Views_graf, "views_graf"},
														{Fields.Video_effects, "video_effects"},
														{Fields.Audio_effects, "audio_effects"},
														{Fields.Num_clips, "num_clips"},
														{Fields.Id_group_pc, "id_group_pc"},
														{Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion"},
														{Fields.Virality, "virality"},
														{Fields.Starting_trending_1, "starting_trending_1"},
														{Fields.Starting_trending_2, "starting_trending_2"},
														{Fields.Trending_video_type, "trending_video_type"},
														{Fields.Last_subscribers_views, "last_subscribers_views"},
														{Fields.Promo_factor, "promo_factor"},
														{Fields.Target_knowledge_entertainment, "target_knowledge_entertainment"},
														{Fields.Target_serious_humour, "target_serious_humour"},
														{Fields.Target_age, "target_age"},
														{Fields.Target_sex, "target_sex"},
														{Fields.Target_adequation, "target_adequation"},
														{Fields.Cam_resolution, "cam_resolution"},
														{Fields.Mic_filter, "mic_filter"},
														{Fields.Mic_recording, "mic_recording"},
														{Fields.Energy_points, "energy_points"},
														{Fields.Render_points, "render_points"},
														{Fields.Total_score_contents, "total_score_contents"},
														{Fields.Total_score_quality, "total_score_quality"},
														{Fields.Total_score_edition, "total_score_edition"},
														{Fields.Rendered_time, "rendered_time"},
														{Fields.Uploaded_time, "uploaded_time"},
														{Fields.Money_crowdfunding, "money_crowdfunding"},
														{Fields.Interest, "interest"},
														{Fields.Automatic, "automatic"},
														{Fields.Publish_asap, "publish_asap"},
														{Fields.Copyright, "copyright"},
														{Fields.Strike, "strike"},
														{Fields.Strike_fixed, "strike_fixed"},
														{Fields.Views_organic, "views_organic"},
														{Fields.Views_subcribers, "views_subcribers"},
														{Fields.Id_interviewed, "id_interviewed"},
														{Fields.Scene, "scene"},
														{Fields.Publish_date, "publish_date"},
														{Fields.Absolute_score, "absolute_score"},
														{Fields.Percent_score, "percent_score"},
														{Fields.Extra_id2, "extra_id2"},
														{Fields.Croma, "croma"},
														{Fields.Extra_id3, "extra_id3"},
														{Fields.Collaborator_extra, "collaborator_extra"},
														{Fields.Num_likes_comments, "num_likes_comments"},
														{Fields.Colab_interest, "colab_interest"},
														{Fields.Money_spent, "money_spent"}
													};

			// _id has never been assigned on this path, so the old key recorded for a new object
			// is the default long value, 0.
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>Load constructor.</summary>
		protected Video(long id)
		{
			// The same locking mode as for new objects. Apart from _isUpdate and the call to Get,
			// both constructors build identical state in the same order.
			_concurrency = ConcurrencyOptions.Ignore;

			// Set true before anything is loaded, so an object built from an id counts as an
			// existing row from the start. If Get throws, the exception leaves the constructor and
			// no object is returned to the caller.
			_isUpdate = true;

			// Reset before the load. Nothing in this constructor clears the flag again after Get
			// returns, so its value once construction ends is whatever the load left behind.
			_isDirty = false;

			_isReadOnly = false;

			_connectionString = this.ConnectionString;

			// The same 77 entries as in the parameterless constructor, all starting true. The
			// dictionary exists before Get runs, so any SetNull or UnsetNull call made during the
			// load finds its key already present.
			_nullDictionary = new Dictionary<Fields, bool> {
														{Fields.Id, true},
														{Fields.Id_savegame, true},
														{Fields.Id_channel, true},
														{Fields.Id_youtuber, true},
														{Fields.Video_type, true},
														{Fields.Title, true},
														{Fields.Status, true},
														{Fields.Views, true},
														{Fields.Subscribers, true},
														{Fields.Likes, true},
														{Fields.Dislikes, true},
														{Fields.Extra_id, true},
														{Fields.Channel_type, true},
														{Fields.Money, true},
														{Fields.Score_script, true},
														{Fields.Score_acting, true},
														{Fields.Score_audio, true},
														{Fields.Score_video, true},
														{Fields.Score_edition, true},
														{Fields.Render_time, true},
														{Fields.Upload_time, true},
														{Fields.Published_time, true},
														{Fields.Start_phase_time, true},
														{Fields.Subscribers_views, true},
														{Fields.Like_ratio_external_factor, true},
														{Fields.Like_ratio, true},
														{Fields.Video_age, true},
														{Fields.Last_total_views, true},
														{Fields.Progress_values, true},
														{Fields.Views_graf, true},
														{Fields.Video_effects, true},
														{Fields.Audio_effects, true},
														{Fields.Num_clips, true},
														{Fields.Id_group_pc, true},
														{Fields.Puntos_puzzle_edicion, true},
														{Fields.Virality, true},
														{Fields.Starting_trending_1, true},
														{Fields.Starting_trending_2, true},
														{Fields.Trending_video_type, true},
														{Fields.Last_subscribers_views, true},
														{Fields.Promo_factor, true},
														{Fields.Target_knowledge_entertainment, true},
														{Fields.Target_serious_humour, true},
														{Fields.Target_age, true},
														{Fields.Target_sex, true},
														{Fields.Target_adequation, true},
														{Fields.Cam_resolution, true},
														{Fields.Mic_filter, true},
														{Fields.Mic_recording, true},
														{Fields.Energy_points, true},
														{Fields.Render_points, true},
														{Fields.Total_score_contents, true},
														{Fields.Total_score_quality, true},
														{Fields.Total_score_edition, true},
														{Fields.Rendered_time, true},
														{Fields.Uploaded_time, true},
														{Fields.Money_crowdfunding, true},
														{Fields.Interest, true},
														{Fields.Automatic, true},
														{Fields.Publish_asap, true},
														{Fields.Copyright, true},
														{Fields.Strike, true},
														{Fields.Strike_fixed, true},
														{Fields.Views_organic, true},
														{Fields.Views_subcribers, true},
														{Fields.Id_interviewed, true},
														{Fields.Scene, true},
														{Fields.Publish_date, true},
														{Fields.Absolute_score, true},
														{Fields.Percent_score, true},
														{Fields.Extra_id2, true},
														{Fields.Croma, true},
														{Fields.Extra_id3, true},
														{Fields.Collaborator_extra, true},
														{Fields.Num_likes_comments, true},
														{Fields.Colab_interest, true},
														{Fields.Money_spent, true}
													};

			// Built before Get, so the column names are in place for the load. It must stay
			// identical to the map in the parameterless constructor; a column added to only one of
			// them would be missing for objects built the other way.
			_internalNameDictionary = new Dictionary<Fields, string> {
														{Fields.Id, Video.LayerGenPrimaryKey},
														{Fields.Id_savegame, "id_savegame"},
														{Fields.Id_channel, "id_channel"},
														{Fields.Id_youtuber, "id_youtuber"},
														{Fields.Video_type, "video_type"},
														{Fields.Title, "title"},
														{Fields.Status, "status"},
														{Fields.Views, "views"},
														{Fields.Subscribers, "subscribers"},
														{Fields.Likes, "likes"},
														{Fields.Dislikes, "dislikes"},
														{Fields.Extra_id, "extra_id"},
														{Fields.Channel_type, "channel_type"},
														{Fields.Money, "money"},
														{Fields.Score_script, "score_script"},
														{Fields.Score_acting, "score_acting"},
														{Fields.Score_audio, "score_audio"},
														{Fields.Score_video, "score_video"},
														{Fields.Score_edition, "score_edition"},
														{Fields.Render_time, "render_time"},
														{Fields.Upload_time, "upload_time"},
														{Fields.Published_time, "published_time"},
														{Fields.Start_phase_time, "start_phase_time"},
														{Fields.Subscribers_views, "subscribers_views"},
														{Fields.Like_ratio_external_factor, "like_ratio_external_factor"},
														{Fields.Like_ratio, "like_ratio"},
														{Fields.Video_age, "video_age"},
														{Fields.Last_total_views, "last_total_views"},
														{Fields.Progress_values, "progress_values"},
														{Fields.Views_graf, "views_graf"},
														{Fields.Video_effects, "video_effects"},
														{Fields.Audio_effects, "audio_effects"},
														{Fields.Num_clips, "num_clips"},
														{Fields.Id_group_pc, "id_group_pc"},
														{Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion"},
														{Fields.Virality, "virality"},
														{Fields.Starting_trending_1, "starting_trending_1"},
														{Fields.Starting_trending_2, "starting_trending_2"},
														{Fields.Trending_video_type, "trending_video_type"},
														{Fields.Last_subscribers_views, "last_subscribers_views"},
														{Fields.Promo_factor, "promo_factor"},
														{Fields.Target_knowledge_entertainment, "target_knowledge_entertainment"},
														{Fields.Target_serious_humour, "target_serious_humour"},
														{Fields.Target_age, "target_age"},
														{Fields.Target_sex, "target_sex"},
														{Fields.Target_adequation, "target_adequation"},
														{Fields.Cam_resolution, "cam_resolution"},
														{Fields.Mic_filter, "mic_filter"},
														{Fields.Mic_recording, "mic_recording"},
														{Fields.Energy_points, "energy_points"},
														{Fields.Render_points, "render_points"},
														{Fields.Total_score_contents, "total_score_contents"},
														{Fields.Total_score_quality, "total_score_quality"},
														{Fields.Total_score_edition, "total_score_edition"},
														{Fields.Rendered_time, "rendered_time"},
														{Fields.Uploaded_time, "uploaded_time"},
														{Fields.Money_crowdfunding, "money_crowdfunding"},
														{Fields.Interest, "interest"},
														{Fields.Automatic, "automatic"},
														{Fields.Publish_asap, "publish_asap"},
														{Fields.Copyright, "copyright"},
														{Fields.Strike, "strike"},
														{Fields.Strike_fixed, "strike_fixed"},
														{Fields.Views_organic, "views_organic"},
														{Fields.Views_subcribers, "views_subcribers"},
														{Fields.Id_interviewed, "id_interviewed"},
														{Fields.Scene, "scene"},
														{Fields.Publish_date, "publish_date"},
														{Fields.Absolute_score, "absolute_score"},
														{Fields.Percent_score, "percent_score"},
														{Fields.Extra_id2, "extra_id2"},
														{Fields.Croma, "croma"},
														{Fields.Extra_id3, "extra_id3"},
														{Fields.Collaborator_extra, "collaborator_extra"},
														{Fields.Num_likes_comments, "num_likes_comments"},
														{Fields.Colab_interest, "colab_interest"},
														{Fields.Money_spent, "money_spent"}
													};

			// Called only after the connection string and both dictionaries are set, so none of
			// them is missing while the row is loaded. Moving this call above those assignments
			// would expose the load to null fields.
			Get(id);
			// Captured after the load, so it holds the key that Get left in _id rather than the
			// argument itself. If Get leaves _id unassigned, the value is 0. A later change
			// through the protected Id setter does not touch this field, so the earlier key and
			// the current one both remain available.
			_oldPrimaryKeyValue = _id;
		}

	#endregion Constructors

	#region Properties

		/// <summary>The setter is protected because the key comes from the database.</summary>
		public virtual long Id
		{
			// Unlike the column properties, the key's setter is limited to this class and its
			// subclasses, so outside code can read Id but never assign it.
			get { return _id; }
			protected set
			{
				_id = value;
				// Changing the key marks the object dirty but never calls UnsetNull, so Fields.Id
				// keeps its initial true flag whatever value is assigned. The key is also absent
				// from LayerGenFieldNames, which lists only the other 76 columns.
				_isDirty = true;
			}
		}

		/// <summary>
		/// Every long and float property follows this shape: store the value, raise _isDirty, then
		/// call UnsetNull with its own Fields key. No comparison is made first, so assigning 5 over
		/// an existing 5 still marks the object dirty.
		/// </summary>
		public virtual long Id_savegame
		{
			get { return _id_savegame; }
			set
			{
				_id_savegame = value;
				_isDirty = true;
				// A long can't hold null, so every assignment, 0 included, reaches UnsetNull.
				// Nothing on this property calls SetNull, so once it has been assigned, the
				// column's flag can't be returned to its starting state through the property.
				UnsetNull(Fields.Id_savegame);
			}
		}

		public virtual long Id_channel
		{
			get { return _id_channel; }
			set
			{
				_id_channel = value;
				_isDirty = true;
				UnsetNull(Fields.Id_channel);
			}
		}

		public virtual long Id_youtuber
		{
			get { return _id_youtuber; }
			set
			{
				_id_youtuber = value;
				_isDirty = true;
				UnsetNull(Fields.Id_youtuber);
			}
		}

		public virtual long Video_type
		{
			get { return _video_type; }
			set
			{
				_video_type = value;
				_isDirty = true;
				UnsetNull(Fields.Video_type);
			}
		}

		/// <summary>
		/// String columns differ from the numeric ones because the value itself can be null, so
		/// this setter chooses between SetNull and UnsetNull according to what was assigned.
		/// </summary>
		public virtual string Title
		{
			get { return _title; }
			set
			{
				// The field is written and the object marked dirty before the null check, so
				// assigning null still counts as a change exactly like any other value.
				_title = value;
				_isDirty = true;
				// Only a null reference goes to SetNull; any other string, however short, goes to
				// UnsetNull. Assigning null after a text value therefore moves the flag in the
				// opposite direction from every numeric setter.
				if (value == null)
				{
					SetNull(Fields.Title);
				}
				else
				{
					UnsetNull(Fields.Title);
				}
			}
		}

		public virtual long Status
		{
			get { return _status; }
			set
			{
				_status = value;
				_isDirty = true;
				UnsetNull(Fields.Status);
			}
		}

		/// <summary>
		/// A 64-bit counter with no range check. Negative values, or values past what the column
		/// accepts, are stored here unchanged; nothing in this class rejects them before a save.
		/// </summary>
		public virtual long Views
		{
			get { return _views; }
			set
			{
				_views = value;
				_isDirty = true;
				UnsetNull(Fields.Views);
			}
		}

		public virtual long Subscribers
		{
			get { return _subscribers; }
			set
			{
				_subscribers = value;
				_isDirty = true;
				UnsetNull(Fields.Subscribers);
			}
		}

		public virtual long Likes
		{
			get { return _likes; }
			set
			{
				_likes = value;
				_isDirty = true;
				UnsetNull(Fields.Likes);
			}
		}

		public virtual long Dislikes
		{
			get { return _dislikes; }
			set
			{
				_dislikes = value;
				_isDirty = true;
				UnsetNull(Fields.Dislikes);
			}
		}

		public virtual long Extra_id
		{
			get { return _extra_id; }
			set
			{
				_extra_id = value;
				_isDirty = true;
				UnsetNull(Fields.Extra_id);
			}
		}

		public virtual long Channel_type
		{
			get { return _channel_type; }
			set
			{
				_channel_type = value;
				_isDirty = true;
				UnsetNull(Fields.Channel_type);
			}
		}

		/// <summary>
		/// Stored as float, while Money_spent further down is long, so moving an amount between the
		/// two needs an explicit conversion. A float keeps about seven significant digits:
		/// 12345678.9 assigned here is held as 12345679.
		/// </summary>
		public virtual float Money
		{
			get { return _money; }
			set
			{
				_money = value;
				_isDirty = true;
				UnsetNull(Fields.Money);
			}
		}

		public virtual float Score_script
		{
			get { return _score_script; }
			set
			{
				_score_script = value;
				_isDirty = true;
				UnsetNull(Fields.Score_script);
			}
		}

		public virtual float Score_acting
		{
			get { return _score_acting; }
			set
			{
				_score_acting = value;
				_isDirty = true;
				UnsetNull(Fields.Score_acting);
			}
		}

		public virtual float Score_audio
		{
			get { return _score_audio; }
			set
			{
				_score_audio = value;
				_isDirty = true;
				UnsetNull(Fields.Score_audio);
			}
		}

		public virtual float Score_video
		{
			get { return _score_video; }
			set
			{
				_score_video = value;
				_isDirty = true;
				UnsetNull(Fields.Score_video);
			}
		}

		public virtual float Score_edition
		{
			get { return _score_edition; }
			set
			{
				_score_edition = value;
				_isDirty = true;
				UnsetNull(Fields.Score_edition);
			}
		}

		public virtual float Render_time
		{
			get { return _render_time; }
			set
			{
				_render_time = value;
				_isDirty = true;
				UnsetNull(Fields.Render_time);
			}
		}

		public virtual float Upload_time
		{
			get { return _upload_time; }
			set
			{
				_upload_time = value;
				_isDirty = true;
				UnsetNull(Fields.Upload_time);
			}
		}

		public virtual float Published_time
		{
			get { return _published_time; }
			set
			{
				_published_time = value;
				_isDirty = true;
				UnsetNull(Fields.Published_time);
			}
		}

		public virtual float Start_phase_time
		{
			get { return _start_phase_time; }
			set
			{
				_start_phase_time = value;
				_isDirty = true;
				UnsetNull(Fields.Start_phase_time);
			}
		}

		public virtual float Subscribers_views
		{
			get { return _subscribers_views; }
			set
			{
				_subscribers_views = value;
				_isDirty = true;
				UnsetNull(Fields.Subscribers_views);
			}
		}

		public virtual float Like_ratio_external_factor
		{
			get { return _like_ratio_external_factor; }
			set
			{
				_like_ratio_external_factor = value;
				_isDirty = true;
				UnsetNull(Fields.Like_ratio_external_factor);
			}
		}

		/// <summary>
		/// A double such as 0.1 must be cast to float before it can be assigned here. The stored
		/// value is then the nearest float, 0.100000001, not exactly 0.1.
		/// </summary>
		public virtual float Like_ratio
		{
			get { return _like_ratio; }
			set
			{
				_like_ratio = value;
				_isDirty = true;
				UnsetNull(Fields.Like_ratio);
			}
		}

		public virtual float Video_age
		{
			get { return _video_age; }
			set
			{
				_video_age = value;
				_isDirty = true;
				UnsetNull(Fields.Video_age);
			}
		}

		public virtual long Last_total_views
		{
			get { return _last_total_views; }
			set
			{
				_last_total_views = value;
				_isDirty = true;
				UnsetNull(Fields.Last_total_views);
			}
		}

		/// <summary>
		/// The second string column. It uses the same null rule as Title, so a null here goes to
		/// SetNull while any string goes to UnsetNull.
		/// </summary>
		public virtual string Progress_values
		{
			get { return _progress_values; }
			set
			{
				_progress_values = value;
				_isDirty = true;
				if (value == null)
				{
					SetNull(Fields.Progress_values);
				}
				else
				{
					UnsetNull(Fields.Progress_values);
				}
			}
		}

		/// <summary>
		/// The third and last string column. Title, Progress_values and Views_graf are the only
		/// setters in the class that can call SetNull; every other setter calls UnsetNull only.
		/// </summary>
		public virtual string Views_graf
		{
			get { return _views_graf; }
			set
			{
				_views_graf = value;
				_isDirty = true;
				if (value == null)
				{
					SetNull(Fields.Views_graf);
				}
				else
				{
					UnsetNull(Fields.Views_graf);
				}
			}
		}

		public virtual long Video_effects
		{
			get { return _video_effects; }
			set
			{
				_video_effects = value;
				_isDirty = true;
				UnsetNull(Fields.Video_effects);
			}
		}

		public virtual long Audio_effects
		{
			get { return _audio_effects; }
			set
			{
				_audio_effects = value;
				_isDirty = true;
				UnsetNull(Fields.Audio_effects);
			}
		}

		public virtual long Num_clips
		{
			get { return _num_clips; }
			set
			{
				_num_clips = value;
				_isDirty = true;
				UnsetNull(Fields.Num_clips);
			}
		}

		public virtual long Id_group_pc
		{
			get { return _id_group_pc; }
			set
			{
				_id_group_pc = value;
				_isDirty = true;
				UnsetNull(Fields.Id_group_pc);
			}
		}

		public virtual long Puntos_puzzle_edicion
		{
			get { return _puntos_puzzle_edicion; }
			set
			{
				_puntos_puzzle_edicion = value;
				_isDirty = true;
				UnsetNull(Fields.Puntos_puzzle_edicion);
			}
		}

		/// <summary>
		/// A float column whose setter calls UnsetNull like the rest. There is no clamping, so any
		/// float, including NaN or infinity, is stored as assigned.
		/// </summary>
		public virtual float Virality
		{
			get { return _virality; }
			set
			{
				_virality = value;
				_isDirty = true;
				UnsetNull(Fields.Virality);
			}
		}

		/// <summary>
		/// Starting_trending_1 and Starting_trending_2 are separate long columns, each with its own
		/// backing field and null flag. Setting one leaves the other's value and flag untouched.
		/// </summary>
		public virtual long Starting_trending_1
		{
			get { return _starting_trending_1; }
			set
			{
				_starting_trending_1 = value;
				_isDirty = true;
				UnsetNull(Fields.Starting_trending_1);
			}
		}

		public virtual long Starting_trending_2
		{
			get { return _starting_trending_2; }
			set
			{
				_starting_trending_2 = value;
				_isDirty = true;
				UnsetNull(Fields.Starting_trending_2);
			}
		}

		/// <summary>
		/// A float, while Video_type above is a long. The two are independent columns, and a whole
		/// value assigned here still goes through float storage.
		/// </summary>
		public virtual float Trending_video_type
		{
			get { return _trending_video_type; }
			set
			{
				_trending_video_type = value;
				_isDirty = true;
				UnsetNull(Fields.Trending_video_type);
			}
		}

		public virtual long Last_subscribers_views
		{
			get { return _last_subscribers_views; }
			set
			{
				_last_subscribers_views = value;
				_isDirty = true;
				UnsetNull(Fields.Last_subscribers_views);
			}
		}

		public virtual float Promo_factor
		{
			get { return _promo_factor; }
			set
			{
				_promo_factor = value;
				_isDirty = true;
				UnsetNull(Fields.Promo_factor);
			}
		}

		public virtual float Target_knowledge_entertainment
		{
			get { return _target_knowledge_entertainment; }
			set
			{
				_target_knowledge_entertainment = value;
				_isDirty = true;
				UnsetNull(Fields.Target_knowledge_entertainment);
			}
		}

		public virtual float Target_serious_humour
		{
			get { return _target_serious_humour; }
			set
			{
				_target_serious_humour = value;
				_isDirty = true;
				UnsetNull(Fields.Target_serious_humour);
			}
		}

		public virtual float Target_age
		{
			get { return _target_age; }
			set
			{
				_target_age = value;
				_isDirty = true;
				UnsetNull(Fields.Target_age);
			}
		}

		public virtual float Target_sex
		{
			get { return _target_sex; }
			set
			{
				_target_sex = value;
				_isDirty = true;
				UnsetNull(Fields.Target_sex);
			}
		}

		public virtual float Target_adequation
		{
			get { return _target_adequation; }
			set
			{
				_target_adequation = value;
				_isDirty = true;
				UnsetNull(Fields.Target_adequation);
			}
		}

		/// <summary>
		/// A long column whose setter follows the standard numeric pattern. No set of allowed
		/// values is checked, so any long is stored as given.
		/// </summary>
		public virtual long Cam_resolution
		{
			get { return _cam_resolution; }
			set
			{
				_cam_resolution = value;
				_isDirty = true;
				UnsetNull(Fields.Cam_resolution);
			}
		}

		public virtual long Mic_filter
		{
			get { return _mic_filter; }
			set
			{
				_mic_filter = value;
				_isDirty = true;
				UnsetNull(Fields.Mic_filter);
			}
		}

		public virtual long Mic_recording
		{
			get { return _mic_recording; }
			set
			{
				_mic_recording = value;
				_isDirty = true;
				UnsetNull(Fields.Mic_recording);
			}
		}

		public virtual long Energy_points
		{
			get { return _energy_points; }
			set
			{
				_energy_points = value;
				_isDirty = true;
				UnsetNull(Fields.Energy_points);
			}
		}

		/// <summary>
		/// A long, while Render_time and Rendered_time are floats. Copying a time value into this
		/// property therefore needs an explicit cast, and the fractional part is discarded.
		/// </summary>
		public virtual long Render_points
		{
			get { return _render_points; }
			set
			{
				_render_points = value;
				_isDirty = true;
				UnsetNull(Fields.Render_points);
			}
		}

		public virtual float Total_score_contents
		{
			get { return _total_score_contents; }
			set
			{
				_total_score_contents = value;
				_isDirty = true;
				UnsetNull(Fields.Total_score_contents);
			}
		}

		public virtual float Total_score_quality
		{
			get { return _total_score_quality; }
			set
			{
				_total_score_quality = value;
				_isDirty = true;
				UnsetNull(Fields.Total_score_quality);
			}
		}

		public virtual float Total_score_edition
		{
			get { return _total_score_edition; }
			set
			{
				_total_score_edition = value;
				_isDirty = true;
				UnsetNull(Fields.Total_score_edition);
			}
		}

		/// <summary>
		/// Distinct from Render_time above, with its own backing field, Fields key and column,
		/// rendered_time. Setting one changes neither the other's value nor its null flag.
		/// </summary>
		public virtual float Rendered_time
		{
			get { return _rendered_time; }
			set
			{
				_rendered_time = value;
				_isDirty = true;
				UnsetNull(Fields.Rendered_time);
			}
		}

		public virtual float Uploaded_time
		{
			get { return _uploaded_time; }
			set
			{
				_uploaded_time = value;
				_isDirty = true;
				UnsetNull(Fields.Uploaded_time);
			}
		}

		public virtual float Money_crowdfunding
		{
			get { return _money_crowdfunding; }
			set
			{
				_money_crowdfunding = value;
				_isDirty = true;
				UnsetNull(Fields.Money_crowdfunding);
			}
		}

		public virtual float Interest
		{
			get { return _interest; }
			set
			{
				_interest = value;
				_isDirty = true;
				UnsetNull(Fields.Interest);
			}
		}

		/// <summary>
		/// A long column rather than a bool. Any value, for example 2, is stored exactly as given,
		/// and nothing here limits it to 0 or 1.
		/// </summary>
		public virtual long Automatic
		{
			get { return _automatic; }
			set
			{
				_automatic = value;
				_isDirty = true;
				UnsetNull(Fields.Automatic);
			}
		}

		public virtual long Publish_asap
		{
			get { return _publish_asap; }
			set
			{
				_publish_asap = value;
				_isDirty = true;
				UnsetNull(Fields.Publish_asap);
			}
		}

		public virtual long Copyright
		{
			get { return _copyright; }
			set
			{
				_copyright = value;
				_isDirty = true;
				UnsetNull(Fields.Copyright);
			}
		}

		public virtual long Strike
		{
			get { return _strike; }
			set
			{
				_strike = value;
				_isDirty = true;
				UnsetNull(Fields.Strike);
			}
		}

		public virtual long Strike_fixed
		{
			get { return _strike_fixed; }
			set
			{
				_strike_fixed = value;
				_isDirty = true;
				UnsetNull(Fields.Strike_fixed);
			}
		}

		public virtual long Views_organic
		{
			get { return _views_organic; }
			set
			{
				_views_organic = value;
				_isDirty = true;
				UnsetNull(Fields.Views_organic);
			}
		}

		/// <summary>
		/// The property, its Fields key, its dictionary entry and the [views_subcribers] item in
		/// the column list all use this exact spelling. A rename must change all of them together,
		/// or the names would stop lining up.
		/// </summary>
		public virtual long Views_subcribers
		{
			get { return _views_subcribers; }
			set
			{
				_views_subcribers = value;
				_isDirty = true;
				UnsetNull(Fields.Views_subcribers);
			}
		}

		public virtual long Id_interviewed
		{
			get { return _id_interviewed; }
			set
			{
				_id_interviewed = value;
				_isDirty = true;
				UnsetNull(Fields.Id_interviewed);
			}
		}

		public virtual long Scene
		{
			get { return _scene; }
			set
			{
				_scene = value;
				_isDirty = true;
				UnsetNull(Fields.Scene);
			}
		}

		/// <summary>
		/// Held as a float rather than a DateTime, so this class does no date conversion, and a
		/// value that needs more than about seven significant digits loses precision.
		/// </summary>
		public virtual float Publish_date
		{
			get { return _publish_date; }
			set
			{
				_publish_date = value;
				_isDirty = true;
				UnsetNull(Fields.Publish_date);
			}
		}

		public virtual float Absolute_score
		{
			get { return _absolute_score; }
			set
			{
				_absolute_score = value;
				_isDirty = true;
				UnsetNull(Fields.Absolute_score);
			}
		}

		public virtual float Percent_score
		{
			get { return _percent_score; }
			set
			{
				_percent_score = value;
				_isDirty = true;
				UnsetNull(Fields.Percent_score);
			}
		}

		/// <summary>
		/// Extra_id, Extra_id2 and Extra_id3 are three independent long columns. Assigning one
		/// leaves the others and their null flags as they were.
		/// </summary>
		public virtual long Extra_id2
		{
			get { return _extra_id2; }
			set
			{
				_extra_id2 = value;
				_isDirty = true;
				UnsetNull(Fields.Extra_id2);
			}
		}

		public virtual long Croma
		{
			get { return _croma; }
			set
			{
				_croma = value;
				_isDirty = true;
				UnsetNull(Fields.Croma);
			}
		}

		public virtual long Extra_id3
		{
			get { return _extra_id3; }
			set
			{
				_extra_id3 = value;
				_isDirty = true;
				UnsetNull(Fields.Extra_id3);
			}
		}

		public virtual long Collaborator_extra
		{
			get { return _collaborator_extra; }
			set
			{
				_collaborator_extra = value;
				_isDirty = true;
				UnsetNull(Fields.Collaborator_extra);
			}
		}

		public virtual long Num_likes_comments
		{
			get { return _num_likes_comments; }
			set
			{
				_num_likes_comments = value;
				_isDirty = true;
				UnsetNull(Fields.Num_likes_comments);
			}
		}

		public virtual long Colab_interest
		{
			get { return _colab_interest; }
			set
			{
				_colab_interest = value;
				_isDirty = true;
				UnsetNull(Fields.Colab_interest);
			}
		}

		public virtual long Money_spent
		{
			get { return _money_spent; }
			set
			{
				_money_spent = value;
				_isDirty = true;
				UnsetNull(Fields.Money_spent);
			}
		}

	#endregion Properties
	}
}
