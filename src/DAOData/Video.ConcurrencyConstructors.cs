/*
 * Sets up a Video record for each way of creating it with a concurrency mode: blank, loaded by
 * key, loaded with chosen fields, or filled from a DataRow already read. The blank and keyed
 * constructors each build two tables keyed by DAO.Video.Fields, one flagging every field as null
 * and one giving each field its name string. The other two chain to the blank one and then adjust
 * the flags. Loading through Get or Fill happens only after those tables exist, and each
 * constructor ends by copying _id into _oldPrimaryKeyValue. Only a load limited to a non-empty
 * field list sets _isReadOnly.
 */
using System; 
using System.Collections.Generic;
using Mono.Data.Sqlite; 




namespace DAOData
{
	public abstract partial class Video
	{

#region Constructors

/// <summary>
/// Blank record: nothing is read, so every field stays flagged null and _isUpdate stays false,
/// marking a record not yet read from storage. The two chained constructors below call this one
/// first and then overwrite the flags they need.
/// </summary>
protected Video(DAO.Video.ConcurrencyOptions concurrency)
{
  // Stored first so it is in place for anything the constructor does later; the chained
  // constructors also pass their mode through here.
  _concurrency = concurrency;
  // False marks a new record; the constructors that read data set it back to true.
  _isUpdate = false;
  // Starts clean; the setters set it later, as the note in the DataRow constructor shows.
  _isDirty = false;
  // Writable by default; only the partial-load constructor can turn this on.
  _isReadOnly = false;
  // Read once per instance, so the record keeps the connection string that was current when it was
  // built.
  _connectionString = ConnectionString;
  // Every field begins flagged true (null) because no value has been loaded or assigned yet. The
  // collection initializer calls Add for each entry, so listing a field twice throws an
  // ArgumentException when the constructor runs. The keyed constructor below repeats the same
  // field set. A field added to DAO.Video.Fields must go into both copies of this table and both
  // name tables, or instances built by the constructor that lacks it have no entry for it.
  _nullDictionary = new Dictionary<DAO.Video.Fields, bool>()
  {
    { DAO.Video.Fields.Id, true },
    { DAO.Video.Fields.Id_savegame, true },
    { DAO.Video.Fields.Id_channel, true },
    { DAO.Video.Fields.Id_youtuber, true },
    { DAO.Video.Fields.Video_type, true },
    { DAO.Video.Fields.Title, true },
    { DAO.Video.Fields.Status, true },
    { DAO.Video.Fields.Views, true },
    { DAO.Video.Fields.Subscribers, true },
    { DAO.Video.Fields.Likes, true },
    { DAO.Video.Fields.Dislikes, true },
    { DAO.Video.Fields.Extra_id, true },
    { DAO.Video.Fields.Channel_type, true },
    { DAO.Video.Fields.Money, true },
    { DAO.Video.Fields.Score_script, true },
    { DAO.Video.Fields.Score_acting, true },
    { DAO.Video.Fields.Score_audio, true },
    { DAO.Video.Fields.Score_video, true },
    { DAO.Video.Fields.Score_edition, true },
    { DAO.Video.Fields.Render_time, true },
    { DAO.Video.Fields.Upload_time, true },
    { DAO.Video.Fields.Published_time, true },
    { DAO.Video.Fields.Start_phase_time, true },
    { DAO.Video.Fields.Subscribers_views, true },
    { DAO.Video.Fields.Like_ratio_external_factor, true },
    { DAO.Video.Fields.Like_ratio, true },
    { DAO.Video.Fields.Video_age, true },
    { DAO.Video.Fields.Last_total_views, true },
    { DAO.Video.Fields.Progress_values, true },
    { DAO.Video.Fields.Views_graf, true },
    { DAO.Video.Fields.Video_effects, true },
    { DAO.Video.Fields.Audio_effects, true },
    { DAO.Video.Fields.Num_clips, true },
    { DAO.Video.Fields.Id_group_pc, true },
    { DAO.Video.Fields.Puntos_puzzle_edicion, true },
    { DAO.Video.Fields.Virality, true },
    { DAO.Video.Fields.Starting_trending_1, true },
    { DAO.Video.Fields.Starting_trending_2, true },
    { DAO.Video.Fields.Trending_video_type, true },
    { DAO.Video.Fields.Last_subscribers_views, true },
    { DAO.Video.Fields.Promo_factor, true },
    { DAO.Video.Fields.Target_knowledge_entertainment, true },
    { DAO.Video.Fields.Target_serious_humour, true },
    { DAO.Video.Fields.Target_age, true },
    { DAO.Video.Fields.Target_sex, true },
    { DAO.Video.Fields.Target_adequation, true },
    { DAO.Video.Fields.Cam_resolution, true },
    { DAO.Video.Fields.Mic_filter, true },
    { DAO.Video.Fields.Mic_recording, true },
    { DAO.Video.Fields.Energy_points, true },
    { DAO.Video.Fields.Render_points, true },
    { DAO.Video.Fields.Total_score_contents, true },
    { DAO.Video.Fields.Total_score_quality, true },
    { DAO.Video.Fields.Total_score_edition, true },
    { DAO.Video.Fields.Rendered_time, true },
    { DAO.Video.Fields.Uploaded_time, true },
    { DAO.Video.Fields.Money_crowdfunding, true },
    { DAO.Video.Fields.Interest, true },
    { DAO.Video.Fields.Automatic, true },
    { DAO.Video.Fields.Publish_asap, true },
    { DAO.Video.Fields.Copyright, true },
    { DAO.Video.Fields.Strike, true },
    { DAO.Video.Fields.Strike_fixed, true },
    { DAO.Video.Fields.Views_organic, true },
    { DAO.Video.Fields.Views_subcribers, true },
    { DAO.Video.Fields.Id_interviewed, true },
    { DAO.Video.Fields.Scene, true },
    { DAO.Video.Fields.Publish_date, true },
    { DAO.Video.Fields.Absolute_score, true },
    { DAO.Video.Fields.Percent_score, true },
    { DAO.Video.Fields.Extra_id2, true },
    { DAO.Video.Fields.Croma, true },
    { DAO.Video.Fields.Extra_id3, true },
    { DAO.Video.Fields.Collaborator_extra, true },
    { DAO.Video.Fields.Num_likes_comments, true },
    { DAO.Video.Fields.Colab_interest, true },
    { DAO.Video.Fields.Money_spent, true }    
  };
  // Maps each field to the name string the record uses for it, for example Money_spent to
  // "money_spent". Id alone takes LayerGenPrimaryKey rather than a literal, so the key's name
  // comes from that one member. The strings are used exactly as written, so changing one changes
  // the name every lookup of that field gets.
  _internalNameDictionary = new Dictionary<DAO.Video.Fields, string>()
  {
    { DAO.Video.Fields.Id, LayerGenPrimaryKey },
    { DAO.Video.Fields.Id_savegame, "id_savegame" },
    { DAO.Video.Fields.Id_channel, "id_channel" },
    { DAO.Video.Fields.Id_youtuber, "id_youtuber" },
    { DAO.Video.Fields.Video_type, "video_type" },
    { DAO.Video.Fields.Title, "title" },
    { DAO.Video.Fields.Status, "status" },
    { DAO.Video.Fields.Views, "views" },
    { DAO.Video.Fields.Subscribers, "subscribers" },
    { DAO.Video.Fields.Likes, "likes" },
    { DAO.Video.Fields.Dislikes, "dislikes" },
    { DAO.Video.Fields.Extra_id, "extra_id" },
    { DAO.Video.Fields.Channel_type, "channel_type" },
    { DAO.Video.Fields.Money, "money" },
    { DAO.Video.Fields.Score_script, "score_script" },
    { DAO.Video.Fields.Score_acting, "score_acting" },
    { DAO.Video.Fields.Score_audio, "score_audio" },
    { DAO.Video.Fields.Score_video, "score_video" },
    { DAO.Video.Fields.Score_edition, "score_edition" },
    { DAO.Video.Fields.Render_time, "render_time" },
    { DAO.Video.Fields.Upload_time, "upload_time" },
    { DAO.Video.Fields.Published_time, "published_time" },
    { DAO.Video.Fields.Start_phase_time, "start_phase_time" },
    { DAO.Video.Fields.Subscribers_views, "subscribers_views" },
    { DAO.Video.Fields.Like_ratio_external_factor, "like_ratio_external_factor" },
    { DAO.Video.Fields.Like_ratio, "like_ratio" },
    { DAO.Video.Fields.Video_age, "video_age" },
    { DAO.Video.Fields.Last_total_views, "last_total_views" },
    { DAO.Video.Fields.Progress_values, "progress_values" },
    { DAO.Video.Fields.Views_graf, "views_graf" },
    { DAO.Video.Fields.Video_effects, "video_effects" },
    { DAO.Video.Fields.Audio_effects, "audio_effects" },
    { DAO.Video.Fields.Num_clips, "num_clips" },
    { DAO.Video.Fields.Id_group_pc, "id_group_pc" },
    { DAO.Video.Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion" },
    { DAO.Video.Fields.Virality, "virality" },
    { DAO.Video.Fields.Starting_trending_1, "starting_trending_1" },
    { DAO.Video.Fields.Starting_trending_2, "starting_trending_2" },
    { DAO.Video.Fields.Trending_video_type, "trending_video_type" },
    { DAO.Video.Fields.Last_subscribers_views, "last_subscribers_views" },
    { DAO.Video.Fields.Promo_factor, "promo_factor" },
    { DAO.Video.Fields.Target_knowledge_entertainment, "target_knowledge_entertainment" },
    { DAO.Video.Fields.Target_serious_humour, "target_serious_humour" },
    { DAO.Video.Fields.Target_age, "target_age" },
    { DAO.Video.Fields.Target_sex, "target_sex" },
    { DAO.Video.Fields.Target_adequation, "target_adequation" },
    { DAO.Video.Fields.Cam_resolution, "cam_resolution" },
    { DAO.Video.Fields.Mic_filter, "mic_filter" },
    { DAO.Video.Fields.Mic_recording, "mic_recording" },
    { DAO.Video.Fields.Energy_points, "energy_points" },
    { DAO.Video.Fields.Render_points, "render_points" },
    { DAO.Video.Fields.Total_score_contents, "total_score_contents" },
    { DAO.Video.Fields.Total_score_quality, "total_score_quality" },
    { DAO.Video.Fields.Total_score_edition, "total_score_edition" },
    { DAO.Video.Fields.Rendered_time, "rendered_time" },
    { DAO.Video.Fields.Uploaded_time, "uploaded_time" },
    { DAO.Video.Fields.Money_crowdfunding, "money_crowdfunding" },
    { DAO.Video.Fields.Interest, "interest" },
    { DAO.Video.Fields.Automatic, "automatic" },
    { DAO.Video.Fields.Publish_asap, "publish_asap" },
    { DAO.Video.Fields.Copyright, "copyright" },
    { DAO.Video.Fields.Strike, "strike" },
    { DAO.Video.Fields.Strike_fixed, "strike_fixed" },
    { DAO.Video.Fields.Views_organic, "views_organic" },
    { DAO.Video.Fields.Views_subcribers, "views_subcribers" },
    { DAO.Video.Fields.Id_interviewed, "id_interviewed" },
    { DAO.Video.Fields.Scene, "scene" },
    { DAO.Video.Fields.Publish_date, "publish_date" },
    { DAO.Video.Fields.Absolute_score, "absolute_score" },
    { DAO.Video.Fields.Percent_score, "percent_score" },
    { DAO.Video.Fields.Extra_id2, "extra_id2" },
    { DAO.Video.Fields.Croma, "croma" },
    { DAO.Video.Fields.Extra_id3, "extra_id3" },
    { DAO.Video.Fields.Collaborator_extra, "collaborator_extra" },
    { DAO.Video.Fields.Num_likes_comments, "num_likes_comments" },
    { DAO.Video.Fields.Colab_interest, "colab_interest" },
    { DAO.Video.Fields.Money_spent, "money_spent" }    
  };
  // Nothing has been loaded yet, so this records whatever _id holds before any read. The partial
  // and DataRow constructors assign it again after loading, so their copy reflects the loaded key
  // instead.
  _oldPrimaryKeyValue = _id;
}

/// <summary>
/// Full load by key: builds the same two tables as the blank constructor, then reads the record
/// with Get. It does not chain to the blank constructor, so its tables are a separate copy that has
/// to be kept in step with the one above.
/// </summary>
protected Video(System.Int64 id, DAO.Video.ConcurrencyOptions concurrency)
{
  // Set before Get runs, so the mode is already in place during the load.
  _concurrency = concurrency;
  // True marks a record taken from storage rather than a new one.
  _isUpdate = true;
  // Starts clean before the load.
  _isDirty = false;
  // A full load leaves the record writable, unlike a load limited to some fields.
  _isReadOnly = false;
  _connectionString = ConnectionString;
  // All fields start flagged null, exactly as in the blank constructor; this list must hold the
  // same entries as that one.
  _nullDictionary = new Dictionary<DAO.Video.Fields, bool>()
  {
    { DAO.Video.Fields.Id, true },
    { DAO.Video.Fields.Id_savegame, true },
    { DAO.Video.Fields.Id_channel, true },
    { DAO.Video.Fields.Id_youtuber, true },
    { DAO.Video.Fields.Video_type, true },
    { DAO.Video.Fields.Title, true },
    { DAO.Video.Fields.Status, true },
    { DAO.Video.Fields.Views, true },
    { DAO.Video.Fields.Subscribers, true },
    { DAO.Video.Fields.Likes, true },
    { DAO.Video.Fields.Dislikes, true },
    { DAO.Video.Fields.Extra_id, true },
    { DAO.Video.Fields.Channel_type, true },
    { DAO.Video.Fields.Money, true },
    { DAO.Video.Fields.Score_script, true },
    { DAO.Video.Fields.Score_acting, true },
    { DAO.Video.Fields.Score_audio, true },
    { DAO.Video.Fields.Score_video, true },
    { DAO.Video.Fields.Score_edition, true },
    { DAO.Video.Fields.Render_time, true },
    { DAO.Video.Fields.Upload_time, true },
    { DAO.Video.Fields.Published_time, true },
    { DAO.Video.Fields.Start_phase_time, true },
    { DAO.Video.Fields.Subscribers_views, true },
    { DAO.Video.Fields.Like_ratio_external_factor, true },
    { DAO.Video.Fields.Like_ratio, true },
    { DAO.Video.Fields.Video_age, true },
    { DAO.Video.Fields.Last_total_views, true },
    { DAO.Video.Fields.Progress_values, true },
    { DAO.Video.Fields.Views_graf, true },
    { DAO.Video.Fields.Video_effects, true },
    { DAO.Video.Fields.Audio_effects, true },
    { DAO.Video.Fields.Num_clips, true },
    { DAO.Video.Fields.Id_group_pc, true },
    { DAO.Video.Fields.Puntos_puzzle_edicion, true },
    { DAO.Video.Fields.Virality, true },
    { DAO.Video.Fields.Starting_trending_1, true },
    { DAO.Video.Fields.Starting_trending_2, true },
    { DAO.Video.Fields.Trending_video_type, true },
    { DAO.Video.Fields.Last_subscribers_views, true },
    { DAO.Video.Fields.Promo_factor, true },
    { DAO.Video.Fields.Target_knowledge_entertainment, true },
    { DAO.Video.Fields.Target_serious_humour, true },
    { DAO.Video.Fields.Target_age, true },
    { DAO.Video.Fields.Target_sex, true },
    { DAO.Video.Fields.Target_adequation, true },
    { DAO.Video.Fields.Cam_resolution, true },
    { DAO.Video.Fields.Mic_filter, true },
    { DAO.Video.Fields.Mic_recording, true },
    { DAO.Video.Fields.Energy_points, true },
    { DAO.Video.Fields.Render_points, true },
    { DAO.Video.Fields.Total_score_contents, true },
    { DAO.Video.Fields.Total_score_quality, true },
    { DAO.Video.Fields.Total_score_edition, true },
    { DAO.Video.Fields.Rendered_time, true },
    { DAO.Video.Fields.Uploaded_time, true },
    { DAO.Video.Fields.Money_crowdfunding, true },
    { DAO.Video.Fields.Interest, true },
    { DAO.Video.Fields.Automatic, true },
    { DAO.Video.Fields.Publish_asap, true },
    { DAO.Video.Fields.Copyright, true },
    { DAO.Video.Fields.Strike, true },
    { DAO.Video.Fields.Strike_fixed, true },
    { DAO.Video.Fields.Views_organic, true },
    { DAO.Video.Fields.Views_subcribers, true },
    { DAO.Video.Fields.Id_interviewed, true },
    { DAO.Video.Fields.Scene, true },
    { DAO.Video.Fields.Publish_date, true },
    { DAO.Video.Fields.Absolute_score, true },
    { DAO.Video.Fields.Percent_score, true },
    { DAO.Video.Fields.Extra_id2, true },
    { DAO.Video.Fields.Croma, true },
    { DAO.Video.Fields.Extra_id3, true },
    { DAO.Video.Fields.Collaborator_extra, true },
    { DAO.Video.Fields.Num_likes_comments, true },
    { DAO.Video.Fields.Colab_interest, true },
    { DAO.Video.Fields.Money_spent, true }    
  };
  // Same name table as in the blank constructor. Both copies must map each field to the same
  // string, or a field's name would depend on which constructor built the instance.
  _internalNameDictionary = new Dictionary<DAO.Video.Fields, string>()
  {
    { DAO.Video.Fields.Id, LayerGenPrimaryKey },
    { DAO.Video.Fields.Id_savegame, "id_savegame" },
    { DAO.Video.Fields.Id_channel, "id_channel" },
    { DAO.Video.Fields.Id_youtuber, "id_youtuber" },
    { DAO.Video.Fields.Video_type, "video_type" },
    { DAO.Video.Fields.Title, "title" },
    { DAO.Video.Fields.Status, "status" },
    { DAO.Video.Fields.Views, "views" },
    { DAO.Video.Fields.Subscribers, "subscribers" },
    { DAO.Video.Fields.Likes, "likes" },
    { DAO.Video.Fields.Dislikes, "dislikes" },
    { DAO.Video.Fields.Extra_id, "extra_id" },
    { DAO.Video.Fields.Channel_type, "channel_type" },
    { DAO.Video.Fields.Money, "money" },
    { DAO.Video.Fields.Score_script, "score_script" },
    { DAO.Video.Fields.Score_acting, "score_acting" },
    { DAO.Video.Fields.Score_audio, "score_audio" },
    { DAO.Video.Fields.Score_video, "score_video" },
    { DAO.Video.Fields.Score_edition, "score_edition" },
    { DAO.Video.Fields.Render_time, "render_time" },
    { DAO.Video.Fields.Upload_time, "upload_time" },
    { DAO.Video.Fields.Published_time, "published_time" },
    { DAO.Video.Fields.Start_phase_time, "start_phase_time" },
    { DAO.Video.Fields.Subscribers_views, "subscribers_views" },
    { DAO.Video.Fields.Like_ratio_external_factor, "like_ratio_external_factor" },
    { DAO.Video.Fields.Like_ratio, "like_ratio" },
    { DAO.Video.Fields.Video_age, "video_age" },
    { DAO.Video.Fields.Last_total_views, "last_total_views" },
    { DAO.Video.Fields.Progress_values, "progress_values" },
    { DAO.Video.Fields.Views_graf, "views_graf" },
    { DAO.Video.Fields.Video_effects, "video_effects" },
    { DAO.Video.Fields.Audio_effects, "audio_effects" },
    { DAO.Video.Fields.Num_clips, "num_clips" },
    { DAO.Video.Fields.Id_group_pc, "id_group_pc" },
    { DAO.Video.Fields.Puntos_puzzle_edicion, "puntos_puzzle_edicion" },
    { DAO.Video.Fields.Virality, "virality" },
    { DAO.Video.Fields.Starting_trending_1, "starting_trending_1" },
    { DAO.Video.Fields.Starting_trending_2, "starting_trending_2" },
    { DAO.Video.Fields.Trending_video_type, "trending_video_type" },
    { DAO.Video.Fields.Last_subscribers_views, "last_subscribers_views" },
    { DAO.Video.Fields.Promo_factor, "promo_factor" },
    { DAO.Video.Fields.Target_knowledge_entertainment, "target_knowledge_entertainment" },
    { DAO.Video.Fields.Target_serious_humour, "target_serious_humour" },
    { DAO.Video.Fields.Target_age, "target_age" },
    { DAO.Video.Fields.Target_sex, "target_sex" },
    { DAO.Video.Fields.Target_adequation, "target_adequation" },
    { DAO.Video.Fields.Cam_resolution, "cam_resolution" },
    { DAO.Video.Fields.Mic_filter, "mic_filter" },
    { DAO.Video.Fields.Mic_recording, "mic_recording" },
    { DAO.Video.Fields.Energy_points, "energy_points" },
    { DAO.Video.Fields.Render_points, "render_points" },
    { DAO.Video.Fields.Total_score_contents, "total_score_contents" },
    { DAO.Video.Fields.Total_score_quality, "total_score_quality" },
    { DAO.Video.Fields.Total_score_edition, "total_score_edition" },
    { DAO.Video.Fields.Rendered_time, "rendered_time" },
    { DAO.Video.Fields.Uploaded_time, "uploaded_time" },
    { DAO.Video.Fields.Money_crowdfunding, "money_crowdfunding" },
    { DAO.Video.Fields.Interest, "interest" },
    { DAO.Video.Fields.Automatic, "automatic" },
    { DAO.Video.Fields.Publish_asap, "publish_asap" },
    { DAO.Video.Fields.Copyright, "copyright" },
    { DAO.Video.Fields.Strike, "strike" },
    { DAO.Video.Fields.Strike_fixed, "strike_fixed" },
    { DAO.Video.Fields.Views_organic, "views_organic" },
    { DAO.Video.Fields.Views_subcribers, "views_subcribers" },
    { DAO.Video.Fields.Id_interviewed, "id_interviewed" },
    { DAO.Video.Fields.Scene, "scene" },
    { DAO.Video.Fields.Publish_date, "publish_date" },
    { DAO.Video.Fields.Absolute_score, "absolute_score" },
    { DAO.Video.Fields.Percent_score, "percent_score" },
    { DAO.Video.Fields.Extra_id2, "extra_id2" },
    { DAO.Video.Fields.Croma, "croma" },
    { DAO.Video.Fields.Extra_id3, "extra_id3" },
    { DAO.Video.Fields.Collaborator_extra, "collaborator_extra" },
    { DAO.Video.Fields.Num_likes_comments, "num_likes_comments" },
    { DAO.Video.Fields.Colab_interest, "colab_interest" },
    { DAO.Video.Fields.Money_spent, "money_spent" }    
  };
  // Get runs only after the flags and both tables are set, so anything it reads or writes in them
  // already exists. If Get throws, the constructor ends without returning an object, and the
  // assignment below never happens.
  Get(id);
  // Taken after Get, so it holds whatever key the load left in _id. If Get sets _id from the row
  // found for id 42, both _id and this copy hold 42.
  _oldPrimaryKeyValue = _id;
}

/// <summary>
/// Partial load with a concurrency mode. A non-empty field list makes the record read-only, as in
/// the fields-only constructor. The dictionaries come from the constructor above it.
/// </summary>
protected Video(System.Int64 id, List<DAO.Video.Fields> fields, DAO.Video.ConcurrencyOptions concurrency) : this(concurrency)
{
  // The chained blank constructor has already run and set this to false. It is overwritten here
  // because the record is being read from storage.
  _isUpdate = true;
  _isDirty = false;
  // Read-only only when a non-empty list is given: a list holding just Title makes the record
  // read-only, while null or an empty list leaves it writable. The null check comes first, so a
  // null list never reaches Count.
  _isReadOnly = (fields != null && fields.Count > 0);
  // Runs after the read-only flag is set, so the flags are final when Get runs. The list is passed
  // through as given, including null or empty.
  Get(id, fields);
  // Recorded after the load, as in the keyed constructor, replacing the pre-load value the chained
  // constructor stored.
  _oldPrimaryKeyValue = _id;
}

/// <summary>
/// Builds the record from a row already read, with a concurrency mode. Fill takes the snapshot
/// when the mode is not Ignore.
/// </summary>
protected Video(System.Data.DataRow dr, DAO.Video.ConcurrencyOptions concurrency) : this(concurrency)
{
  // The chained blank constructor set this to false; the row came from storage, so the record is
  // treated as existing.
  _isUpdate = true;
  // A whole row is supplied, so the record stays writable.
  _isReadOnly = false;
  // Fill runs only after the chained constructor has built both tables and stored the concurrency
  // mode, so that mode is already set when Fill decides about the snapshot.
  Fill(dr);
  // Fill goes through the setters, which set _isDirty, so it is cleared afterwards.
  _isDirty = false;
  // Taken after Fill, so it holds the key value copied from the row, not the pre-load value the
  // chained constructor recorded.
  _oldPrimaryKeyValue = _id;
}
#endregion

}
}//end namespace DAOData
