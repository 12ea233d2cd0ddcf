using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using DAO;
using UnityEngine;
using Mono.Data.Sqlite;
using Fields = DAO.Video.Fields;

namespace DAOData
{
	public abstract partial class Video
	{
        #region Methods

		/// <summary>
		/// Writes this video row to the database: it inserts when the record has never been stored
		/// and updates it otherwise. forceSave only lifts the read-only guard. It never forces a
		/// write of a record that has no pending changes.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A record with no pending changes returns at once, before any connection or command
			// is touched. Even forceSave = true does nothing here when _isDirty is false.
			if (!this._isDirty) return;

			// A partially loaded record is read-only, and saving it needs an explicit forceSave.
			// Without it the call throws before any SQL is built, so nothing is written and the
			// dirty state is kept.
			if (_isReadOnly && !forceSave)
			{
				throw new DAO.ReadOnlyException("video is in a read-only state because only partial fields have been loaded!");
			}
			
			// _isUpdate picks the statement. False means the row does not exist yet and must be
			// inserted. True means _oldPrimaryKeyValue names an existing row to update.
			if (!_isUpdate)
			{
				// The connection comes from a shared singleton and is not disposed here. Only the
				// command is scoped by the using block, so the connection stays open for other
				// records.
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = connection;
						cmd.CommandType = CommandType.Text;
						// The id column is not in the list, so the database assigns it. The
						// trailing SELECT last_insert_rowid() runs in the same command on the same
						// connection, so it returns the rowid of this insert. The Nth column must
						// line up with @valN, for example the 62nd column, title, with @val62.
						// Adding or reordering a column means renumbering both lists and the
						// parameter blocks below, and the UPDATE text as well.
						cmd.CommandText = "INSERT INTO [video] ([absolute_score],[audio_effects],[automatic],[cam_resolution],[channel_type],[colab_interest],[collaborator_extra],[copyright],[croma],[dislikes],[energy_points],[extra_id],[extra_id2],[extra_id3],[id_channel],[id_group_pc],[id_interviewed],[id_savegame],[id_youtuber],[interest],[last_subscribers_views],[last_total_views],[like_ratio],[like_ratio_external_factor],[likes],[mic_filter],[mic_recording],[money],[money_crowdfunding],[money_spent],[num_clips],[num_likes_comments],[percent_score],[progress_values],[promo_factor],[publish_asap],[publish_date],[published_time],[puntos_puzzle_edicion],[render_points],[render_time],[rendered_time],[scene],[score_acting],[score_audio],[score_edition],[score_script],[score_video],[start_phase_time],[starting_trending_1],[starting_trending_2],[status],[strike],[strike_fixed],[subscribers],[subscribers_views],[target_adequation],[target_age],[target_knowledge_entertainment],[target_serious_humour],[target_sex],[title],[total_score_contents],[total_score_edition],[total_score_quality],[trending_video_type],[upload_time],[uploaded_time],[video_age],[video_effects],[video_type],[views],[views_graf],[views_organic],[views_subcribers],[virality]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15,@val16,@val17,@val18,@val19,@val20,@val21,@val22,@val23,@val24,@val25,@val26,@val27,@val28,@val29,@val30,@val31,@val32,@val33,@val34,@val35,@val36,@val37,@val38,@val39,@val40,@val41,@val42,@val43,@val44,@val45,@val46,@val47,@val48,@val49,@val50,@val51,@val52,@val53,@val54,@val55,@val56,@val57,@val58,@val59,@val60,@val61,@val62,@val63,@val64,@val65,@val66,@val67,@val68,@val69,@val70,@val71,@val72,@val73,@val74,@val75,@val76); SELECT last_insert_rowid();";
						
						// Every field follows the same rule. A field flagged null by IsNull is
						// stored as a database NULL, so reading back tells an unset field from a
						// real zero or empty value.
						cmd.Parameters.Add( IsNull(Fields.Absolute_score) ?
							new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val1", DbType.Single) { Value = this._absolute_score });
						
						cmd.Parameters.Add( IsNull(Fields.Audio_effects) ?
							new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val2", DbType.Int64) { Value = this._audio_effects });
						
						cmd.Parameters.Add( IsNull(Fields.Automatic) ?
							new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val3", DbType.Int64) { Value = this._automatic });
						
						cmd.Parameters.Add( IsNull(Fields.Cam_resolution) ?
							new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val4", DbType.Int64) { Value = this._cam_resolution });
						
						cmd.Parameters.Add( IsNull(Fields.Channel_type) ?
							new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val5", DbType.Int64) { Value = this._channel_type });
						
						cmd.Parameters.Add( IsNull(Fields.Colab_interest) ?
							new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val6", DbType.Int64) { Value = this._colab_interest });
						
						cmd.Parameters.Add( IsNull(Fields.Collaborator_extra) ?
							new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val7", DbType.Int64) { Value = this._collaborator_extra });
						
						cmd.Parameters.Add( IsNull(Fields.Copyright) ?
							new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val8", DbType.Int64) { Value = this._copyright });
						
						cmd.Parameters.Add( IsNull(Fields.Croma) ?
							new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val9", DbType.Int64) { Value = this._croma });
						
						cmd.Parameters.Add( IsNull(Fields.Dislikes) ?
							new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val10", DbType.Int64) { Value = this._dislikes });
						
						cmd.Parameters.Add( IsNull(Fields.Energy_points) ?
							new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val11", DbType.Int64) { Value = this._energy_points });
						
						cmd.Parameters.Add( IsNull(Fields.Extra_id) ?
							new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val12", DbType.Int64) { Value = this._extra_id });
						
						cmd.Parameters.Add( IsNull(Fields.Extra_id2) ?
							new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val13", DbType.Int64) { Value = this._extra_id2 });
						
						cmd.Parameters.Add( IsNull(Fields.Extra_id3) ?
							new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val14", DbType.Int64) { Value = this._extra_id3 });
						
						cmd.Parameters.Add( IsNull(Fields.Id_channel) ?
							new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val15", DbType.Int64) { Value = this._id_channel });
						
						cmd.Parameters.Add( IsNull(Fields.Id_group_pc) ?
							new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val16", DbType.Int64) { Value = this._id_group_pc });
						
						cmd.Parameters.Add( IsNull(Fields.Id_interviewed) ?
							new SqliteParameter("@val17", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val17", DbType.Int64) { Value = this._id_interviewed });
						
						cmd.Parameters.Add( IsNull(Fields.Id_savegame) ?
							new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val18", DbType.Int64) { Value = this._id_savegame });
						
						cmd.Parameters.Add( IsNull(Fields.Id_youtuber) ?
							new SqliteParameter("@val19", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val19", DbType.Int64) { Value = this._id_youtuber });
						
						cmd.Parameters.Add( IsNull(Fields.Interest) ?
							new SqliteParameter("@val20", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val20", DbType.Single) { Value = this._interest });
						
						cmd.Parameters.Add( IsNull(Fields.Last_subscribers_views) ?
							new SqliteParameter("@val21", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val21", DbType.Int64) { Value = this._last_subscribers_views });
						
						cmd.Parameters.Add( IsNull(Fields.Last_total_views) ?
							new SqliteParameter("@val22", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val22", DbType.Int64) { Value = this._last_total_views });
						
						cmd.Parameters.Add( IsNull(Fields.Like_ratio) ?
							new SqliteParameter("@val23", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val23", DbType.Single) { Value = this._like_ratio });
						
						cmd.Parameters.Add( IsNull(Fields.Like_ratio_external_factor) ?
							new SqliteParameter("@val24", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val24", DbType.Single) { Value = this._like_ratio_external_factor });
						
						cmd.Parameters.Add( IsNull(Fields.Likes) ?
							new SqliteParameter("@val25", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val25", DbType.Int64) { Value = this._likes });
						
						cmd.Parameters.Add( IsNull(Fields.Mic_filter) ?
							new SqliteParameter("@val26", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val26", DbType.Int64) { Value = this._mic_filter });
						
						cmd.Parameters.Add( IsNull(Fields.Mic_recording) ?
							new SqliteParameter("@val27", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val27", DbType.Int64) { Value = this._mic_recording });
						
						cmd.Parameters.Add( IsNull(Fields.Money) ?
							new SqliteParameter("@val28", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val28", DbType.Single) { Value = this._money });
						
						cmd.Parameters.Add( IsNull(Fields.Money_crowdfunding) ?
							new SqliteParameter("@val29", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val29", DbType.Single) { Value = this._money_crowdfunding });
						
						cmd.Parameters.Add( IsNull(Fields.Money_spent) ?
							new SqliteParameter("@val30", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val30", DbType.Int64) { Value = this._money_spent });
						
						cmd.Parameters.Add( IsNull(Fields.Num_clips) ?
							new SqliteParameter("@val31", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val31", DbType.Int64) { Value = this._num_clips });
						
						cmd.Parameters.Add( IsNull(Fields.Num_likes_comments) ?
							new SqliteParameter("@val32", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val32", DbType.Int64) { Value = this._num_likes_comments });
						
						cmd.Parameters.Add( IsNull(Fields.Percent_score) ?
							new SqliteParameter("@val33", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val33", DbType.Single) { Value = this._percent_score });
						
						// Progress_values is a text column, and its null case is written as NULL
						// too.
						cmd.Parameters.Add( IsNull(Fields.Progress_values) ?
							new SqliteParameter("@val34", DbType.String) { Value = DBNull.Value } :
							new SqliteParameter("@val34", DbType.String) { Value = this._progress_values });
						
						cmd.Parameters.Add( IsNull(Fields.Promo_factor) ?
							new SqliteParameter("@val35", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val35", DbType.Single) { Value = this._promo_factor });
						
						cmd.Parameters.Add( IsNull(Fields.Publish_asap) ?
							new SqliteParameter("@val36", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val36", DbType.Int64) { Value = this._publish_asap });
						
						cmd.Parameters.Add( IsNull(Fields.Publish_date) ?
							new SqliteParameter("@val37", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val37", DbType.Single) { Value = this._publish_date });
						
						cmd.Parameters.Add( IsNull(Fields.Published_time) ?
							new SqliteParameter("@val38", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val38", DbType.Single) { Value = this._published_time });
						
						cmd.Parameters.Add( IsNull(Fields.Puntos_puzzle_edicion) ?
							new SqliteParameter("@val39", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val39", DbType.Int64) { Value = this._puntos_puzzle_edicion });
						
						cmd.Parameters.Add( IsNull(Fields.Render_points) ?
							new SqliteParameter("@val40", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val40", DbType.Int64) { Value = this._render_points });
						
						cmd.Parameters.Add( IsNull(Fields.Render_time) ?
							new SqliteParameter("@val41", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val41", DbType.Single) { Value = this._render_time });
						
						cmd.Parameters.Add( IsNull(Fields.Rendered_time) ?
							new SqliteParameter("@val42", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val42", DbType.Single) { Value = this._rendered_time });
						
						cmd.Parameters.Add( IsNull(Fields.Scene) ?
							new SqliteParameter("@val43", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val43", DbType.Int64) { Value = this._scene });
						
						cmd.Parameters.Add( IsNull(Fields.Score_acting) ?
							new SqliteParameter("@val44", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val44", DbType.Single) { Value = this._score_acting });
						
						cmd.Parameters.Add( IsNull(Fields.Score_audio) ?
							new SqliteParameter("@val45", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val45", DbType.Single) { Value = this._score_audio });
						
						cmd.Parameters.Add( IsNull(Fields.Score_edition) ?
							new SqliteParameter("@val46", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val46", DbType.Single) { Value = this._score_edition });
						
						cmd.Parameters.Add( IsNull(Fields.Score_script) ?
							new SqliteParameter("@val47", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val47", DbType.Single) { Value = this._score_script });
						
						cmd.Parameters.Add( IsNull(Fields.Score_video) ?
							new SqliteParameter("@val48", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val48", DbType.Single) { Value = this._score_video });
						
						cmd.Parameters.Add( IsNull(Fields.Start_phase_time) ?
							new SqliteParameter("@val49", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val49", DbType.Single) { Value = this._start_phase_time });
						
						cmd.Parameters.Add( IsNull(Fields.Starting_trending_1) ?
							new SqliteParameter("@val50", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val50", DbType.Int64) { Value = this._starting_trending_1 });
						
						cmd.Parameters.Add( IsNull(Fields.Starting_trending_2) ?
							new SqliteParameter("@val51", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val51", DbType.Int64) { Value = this._starting_trending_2 });
						
						cmd.Parameters.Add( IsNull(Fields.Status) ?
							new SqliteParameter("@val52", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val52", DbType.Int64) { Value = this._status });
						
						cmd.Parameters.Add( IsNull(Fields.Strike) ?
							new SqliteParameter("@val53", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val53", DbType.Int64) { Value = this._strike });
						
						cmd.Parameters.Add( IsNull(Fields.Strike_fixed) ?
							new SqliteParameter("@val54", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val54", DbType.Int64) { Value = this._strike_fixed });
						
						cmd.Parameters.Add( IsNull(Fields.Subscribers) ?
							new SqliteParameter("@val55", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val55", DbType.Int64) { Value = this._subscribers });
						
						cmd.Parameters.Add( IsNull(Fields.Subscribers_views) ?
							new SqliteParameter("@val56", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val56", DbType.Single) { Value = this._subscribers_views });
						
						cmd.Parameters.Add( IsNull(Fields.Target_adequation) ?
							new SqliteParameter("@val57", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val57", DbType.Single) { Value = this._target_adequation });
						
						cmd.Parameters.Add( IsNull(Fields.Target_age) ?
							new SqliteParameter("@val58", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val58", DbType.Single) { Value = this._target_age });
						
						cmd.Parameters.Add( IsNull(Fields.Target_knowledge_entertainment) ?
							new SqliteParameter("@val59", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val59", DbType.Single) { Value = this._target_knowledge_entertainment });
						
						cmd.Parameters.Add( IsNull(Fields.Target_serious_humour) ?
							new SqliteParameter("@val60", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val60", DbType.Single) { Value = this._target_serious_humour });
						
						cmd.Parameters.Add( IsNull(Fields.Target_sex) ?
							new SqliteParameter("@val61", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val61", DbType.Single) { Value = this._target_sex });
						
						// The title follows the same rule: a null title is written as NULL.
						cmd.Parameters.Add( IsNull(Fields.Title) ?
							new SqliteParameter("@val62", DbType.String) { Value = DBNull.Value } :
							new SqliteParameter("@val62", DbType.String) { Value = this._title });
						
						cmd.Parameters.Add( IsNull(Fields.Total_score_contents) ?
							new SqliteParameter("@val63", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val63", DbType.Single) { Value = this._total_score_contents });
						
						cmd.Parameters.Add( IsNull(Fields.Total_score_edition) ?
							new SqliteParameter("@val64", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val64", DbType.Single) { Value = this._total_score_edition });
						
						cmd.Parameters.Add( IsNull(Fields.Total_score_quality) ?
							new SqliteParameter("@val65", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val65", DbType.Single) { Value = this._total_score_quality });
						
						// Trending_video_type is bound as Single here, not Int64. The UPDATE binds
						// it the same way, so both paths store the same type.
						cmd.Parameters.Add( IsNull(Fields.Trending_video_type) ?
							new SqliteParameter("@val66", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val66", DbType.Single) { Value = this._trending_video_type });
						
						cmd.Parameters.Add( IsNull(Fields.Upload_time) ?
							new SqliteParameter("@val67", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val67", DbType.Single) { Value = this._upload_time });
						
						cmd.Parameters.Add( IsNull(Fields.Uploaded_time) ?
							new SqliteParameter("@val68", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val68", DbType.Single) { Value = this._uploaded_time });
						
						cmd.Parameters.Add( IsNull(Fields.Video_age) ?
							new SqliteParameter("@val69", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val69", DbType.Single) { Value = this._video_age });
						
						cmd.Parameters.Add( IsNull(Fields.Video_effects) ?
							new SqliteParameter("@val70", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val70", DbType.Int64) { Value = this._video_effects });
						
						cmd.Parameters.Add( IsNull(Fields.Video_type) ?
							new SqliteParameter("@val71", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val71", DbType.Int64) { Value = this._video_type });
						
						cmd.Parameters.Add( IsNull(Fields.Views) ?
							new SqliteParameter("@val72", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val72", DbType.Int64) { Value = this._views });
						
						// Views_graf is text like Progress_values, and its null case is written as
						// NULL.
						cmd.Parameters.Add( IsNull(Fields.Views_graf) ?
							new SqliteParameter("@val73", DbType.String) { Value = DBNull.Value } :
							new SqliteParameter("@val73", DbType.String) { Value = this._views_graf });
						
						cmd.Parameters.Add( IsNull(Fields.Views_organic) ?
							new SqliteParameter("@val74", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val74", DbType.Int64) { Value = this._views_organic });
						
						cmd.Parameters.Add( IsNull(Fields.Views_subcribers) ?
							new SqliteParameter("@val75", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val75", DbType.Int64) { Value = this._views_subcribers });
						
						cmd.Parameters.Add( IsNull(Fields.Virality) ?
							new SqliteParameter("@val76", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val76", DbType.Single) { Value = this._virality });
						
						// The INSERT yields no result set, so ExecuteScalar returns the first
						// column of the SELECT that follows, which is the new rowid.
						object id = cmd.ExecuteScalar();
						// last_insert_rowid is a 64-bit integer and arrives boxed as a long.
						// Unboxing needs that exact type, so a cast to int here would throw.
						this._id = (long)id;

						// The new id becomes the key that a later UPDATE uses in its WHERE clause.
						// It must be set before _isUpdate flips, or the next Save would target the
						// wrong row.
						_oldPrimaryKeyValue = this._id;
						// These flags change only after the insert has succeeded. If the statement
						// throws, the record stays dirty and not yet inserted, and the next Save
						// tries the insert again.
						_isUpdate = true;
						this._isDirty = false;

						// The snapshot is taken after the write, so it holds the values now in the
						// database. A later update compares against it through IsDataEqual to
						// detect changes made elsewhere. With Ignore no snapshot is
						// kept, and no comparison is made.
						if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(new DAO.Video(_id));
						}
					}
					catch (Exception ex)
					{
						// A full disk is recognised only by the text "is full" in the exception
						// message. That case goes to the disk-full handler instead of being
						// rethrown, and the record keeps its dirty, not-inserted state.
						if (ex.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException) ex);
						}
						else
						{
							// Every other failure is rethrown with the SQL text added and the
							// original kept as the inner exception. Parameter values are not part
							// of the message.
							throw new Exception("SQL: " + cmd.CommandText, ex);
						}
					}
				}
			}
			else
			{
				// This takes the same shared connection as the insert path. Only the command is
				// disposed at the end of the block.
				SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
				
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = connection;
					cmd.CommandType = CommandType.Text;
					// The id column is not in the SET list, so this statement never changes a
					// row's key. The row is picked by @val77, which is bound to
					// _oldPrimaryKeyValue, not to _id. @val1 to @val76 map to the columns in the
					// same order as the INSERT.
					cmd.CommandText = "UPDATE [video] SET [absolute_score]=@val1,[audio_effects]=@val2,[automatic]=@val3,[cam_resolution]=@val4,[channel_type]=@val5,[colab_interest]=@val6,[collaborator_extra]=@val7,[copyright]=@val8,[croma]=@val9,[dislikes]=@val10,[energy_points]=@val11,[extra_id]=@val12,[extra_id2]=@val13,[extra_id3]=@val14,[id_channel]=@val15,[id_group_pc]=@val16,[id_interviewed]=@val17,[id_savegame]=@val18,[id_youtuber]=@val19,[interest]=@val20,[last_subscribers_views]=@val21,[last_total_views]=@val22,[like_ratio]=@val23,[like_ratio_external_factor]=@val24,[likes]=@val25,[mic_filter]=@val26,[mic_recording]=@val27,[money]=@val28,[money_crowdfunding]=@val29,[money_spent]=@val30,[num_clips]=@val31,[num_likes_comments]=@val32,[percent_score]=@val33,[progress_values]=@val34,[promo_factor]=@val35,[publish_asap]=@val36,[publish_date]=@val37,[published_time]=@val38,[puntos_puzzle_edicion]=@val39,[render_points]=@val40,[render_time]=@val41,[rendered_time]=@val42,[scene]=@val43,[score_acting]=@val44,[score_audio]=@val45,[score_edition]=@val46,[score_script]=@val47,[score_video]=@val48,[start_phase_time]=@val49,[starting_trending_1]=@val50,[starting_trending_2]=@val51,[status]=@val52,[strike]=@val53,[strike_fixed]=@val54,[subscribers]=@val55,[subscribers_views]=@val56,[target_adequation]=@val57,[target_age]=@val58,[target_knowledge_entertainment]=@val59,[target_serious_humour]=@val60,[target_sex]=@val61,[title]=@val62,[total_score_contents]=@val63,[total_score_edition]=@val64,[total_score_quality]=@val65,[trending_video_type]=@val66,[upload_time]=@val67,[uploaded_time]=@val68,[video_age]=@val69,[video_effects]=@val70,[video_type]=@val71,[views]=@val72,[views_graf]=@val73,[views_organic]=@val74,[views_subcribers]=@val75,[virality]=@val76 WHERE id=@val77";
								
					// These blocks repeat the INSERT bindings one for one, with the same types and
					// the same NULL for null fields. A change to one list must be made in the other
					// too, or the two paths will store different values.
					cmd.Parameters.Add( IsNull(Fields.Absolute_score) ?
							new SqliteParameter("@val1", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val1", DbType.Single) { Value = this._absolute_score });
						
						cmd.Parameters.Add( IsNull(Fields.Audio_effects) ?
							new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val2", DbType.Int64) { Value = this._audio_effects });
						
						cmd.Parameters.Add( IsNull(Fields.Automatic) ?
							new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val3", DbType.Int64) { Value = this._automatic });
						
						cmd.Parameters.Add( IsNull(Fields.Cam_resolution) ?
							new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val4", DbType.Int64) { Value = this._cam_resolution });
						
						cmd.Parameters.Add( IsNull(Fields.Channel_type) ?
							new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val5", DbType.Int64) { Value = this._channel_type });
						
						cmd.Parameters.Add( IsNull(Fields.Colab_interest) ?
							new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val6", DbType.Int64) { Value = this._colab_interest });
						
						cmd.Parameters.Add( IsNull(Fields.Collaborator_extra) ?
							new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val7", DbType.Int64) { Value = this._collaborator_extra });
						
						cmd.Parameters.Add( IsNull(Fields.Copyright) ?
							new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val8", DbType.Int64) { Value = this._copyright });
						
						cmd.Parameters.Add( IsNull(Fields.Croma) ?
							new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val9", DbType.Int64) { Value = this._croma });
						
						cmd.Parameters.Add( IsNull(Fields.Dislikes) ?
							new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val10", DbType.Int64) { Value = this._dislikes });
						
						cmd.Parameters.Add( IsNull(Fields.Energy_points) ?
							new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val11", DbType.Int64) { Value = this._energy_points });
						
						cmd.Parameters.Add( IsNull(Fields.Extra_id) ?
							new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val12", DbType.Int64) { Value = this._extra_id });
						
						cmd.Parameters.Add( IsNull(Fields.Extra_id2) ?
							new SqliteParameter("@val13", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val13", DbType.Int64) { Value = this._extra_id2 });
						
						cmd.Parameters.Add( IsNull(Fields.Extra_id3) ?
							new SqliteParameter("@val14", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val14", DbType.Int64) { Value = this._extra_id3 });
						
						cmd.Parameters.Add( IsNull(Fields.Id_channel) ?
							new SqliteParameter("@val15", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val15", DbType.Int64) { Value = this._id_channel });
						
						cmd.Parameters.Add( IsNull(Fields.Id_group_pc) ?
							new SqliteParameter("@val16", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val16", DbType.Int64) { Value = this._id_group_pc });
						
						cmd.Parameters.Add( IsNull(Fields.Id_interviewed) ?
							new SqliteParameter("@val17", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val17", DbType.Int64) { Value = this._id_interviewed });
						
						cmd.Parameters.Add( IsNull(Fields.Id_savegame) ?
							new SqliteParameter("@val18", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val18", DbType.Int64) { Value = this._id_savegame });
						
						cmd.Parameters.Add( IsNull(Fields.Id_youtuber) ?
							new SqliteParameter("@val19", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val19", DbType.Int64) { Value = this._id_youtuber });
						
						cmd.Parameters.Add( IsNull(Fields.Interest) ?
							new SqliteParameter("@val20", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val20", DbType.Single) { Value = this._interest });
						
						cmd.Parameters.Add( IsNull(Fields.Last_subscribers_views) ?
							new SqliteParameter("@val21", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val21", DbType.Int64) { Value = this._last_subscribers_views });
						
						cmd.Parameters.Add( IsNull(Fields.Last_total_views) ?
							new SqliteParameter("@val22", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val22", DbType.Int64) { Value = this._last_total_views });
						
						cmd.Parameters.Add( IsNull(Fields.Like_ratio) ?
							new SqliteParameter("@val23", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val23", DbType.Single) { Value = this._like_ratio });
						
						cmd.Parameters.Add( IsNull(Fields.Like_ratio_external_factor) ?
							new SqliteParameter("@val24", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val24", DbType.Single) { Value = this._like_ratio_external_factor });
						
						cmd.Parameters.Add( IsNull(Fields.Likes) ?
							new SqliteParameter("@val25", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val25", DbType.Int64) { Value = this._likes });
						
						cmd.Parameters.Add( IsNull(Fields.Mic_filter) ?
							new SqliteParameter("@val26", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val26", DbType.Int64) { Value = this._mic_filter });
						
						cmd.Parameters.Add( IsNull(Fields.Mic_recording) ?
							new SqliteParameter("@val27", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val27", DbType.Int64) { Value = this._mic_recording });
						
						cmd.Parameters.Add( IsNull(Fields.Money) ?
							new SqliteParameter("@val28", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val28", DbType.Single) { Value = this._money });
						
						cmd.Parameters.Add( IsNull(Fields.Money_crowdfunding) ?
							new SqliteParameter("@val29", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val29", DbType.Single) { Value = this._money_crowdfunding });
						
						cmd.Parameters.Add( IsNull(Fields.Money_spent) ?
							new SqliteParameter("@val30", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val30", DbType.Int64) { Value = this._money_spent });
						
						cmd.Parameters.Add( IsNull(Fields.Num_clips) ?
							new SqliteParameter("@val31", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val31", DbType.Int64) { Value = this._num_clips });
						
						cmd.Parameters.Add( IsNull(Fields.Num_likes_comments) ?
							new SqliteParameter("@val32", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val32", DbType.Int64) { Value = this._num_likes_comments });
						
						cmd.Parameters.Add( IsNull(Fields.Percent_score) ?
							new SqliteParameter("@val33", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val33", DbType.Single) { Value = this._percent_score });
						
						cmd.Parameters.Add( IsNull(Fields.Progress_values) ?
							new SqliteParameter("@val34", DbType.String) { Value = DBNull.Value } :
							new SqliteParameter("@val34", DbType.String) { Value = this._progress_values });
						
						cmd.Parameters.Add( IsNull(Fields.Promo_factor) ?
							new SqliteParameter("@val35", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val35", DbType.Single) { Value = this._promo_factor });
						
						cmd.Parameters.Add( IsNull(Fields.Publish_asap) ?
							new SqliteParameter("@val36", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val36", DbType.Int64) { Value = this._publish_asap });
						
						cmd.Parameters.Add( IsNull(Fields.Publish_date) ?
							new SqliteParameter("@val37", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val37", DbType.Single) { Value = this._publish_date });
						
						cmd.Parameters.Add( IsNull(Fields.Published_time) ?
							new SqliteParameter("@val38", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val38", DbType.Single) { Value = this._published_time });
						
						cmd.Parameters.Add( IsNull(Fields.Puntos_puzzle_edicion) ?
							new SqliteParameter("@val39", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val39", DbType.Int64) { Value = this._puntos_puzzle_edicion });
						
						cmd.Parameters.Add( IsNull(Fields.Render_points) ?
							new SqliteParameter("@val40", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val40", DbType.Int64) { Value = this._render_points });
						
						cmd.Parameters.Add( IsNull(Fields.Render_time) ?
							new SqliteParameter("@val41", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val41", DbType.Single) { Value = this._render_time });
						
						cmd.Parameters.Add( IsNull(Fields.Rendered_time) ?
							new SqliteParameter("@val42", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val42", DbType.Single) { Value = this._rendered_time });
						
						cmd.Parameters.Add( IsNull(Fields.Scene) ?
							new SqliteParameter("@val43", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val43", DbType.Int64) { Value = this._scene });
						
						cmd.Parameters.Add( IsNull(Fields.Score_acting) ?
							new SqliteParameter("@val44", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val44", DbType.Single) { Value = this._score_acting });
						
						cmd.Parameters.Add( IsNull(Fields.Score_audio) ?
							new SqliteParameter("@val45", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val45", DbType.Single) { Value = this._score_audio });
						
						cmd.Parameters.Add( IsNull(Fields.Score_edition) ?
							new SqliteParameter("@val46", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val46", DbType.Single) { Value = this._score_edition });
						
						cmd.Parameters.Add( IsNull(Fields.Score_script) ?
							new SqliteParameter("@val47", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val47", DbType.Single) { Value = this._score_script });
						
						cmd.Parameters.Add( IsNull(Fields.Score_video) ?
							new SqliteParameter("@val48", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val48", DbType.Single) { Value = this._score_video });
						
						cmd.Parameters.Add( IsNull(Fields.Start_phase_time) ?
							new SqliteParameter("@val49", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val49", DbType.Single) { Value = this._start_phase_time });
						
						cmd.Parameters.Add( IsNull(Fields.Starting_trending_1) ?
							new SqliteParameter("@val50", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val50", DbType.Int64) { Value = this._starting_trending_1 });
						
						cmd.Parameters.Add( IsNull(Fields.Starting_trending_2) ?
							new SqliteParameter("@val51", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val51", DbType.Int64) { Value = this._starting_trending_2 });
						
						cmd.Parameters.Add( IsNull(Fields.Status) ?
							new SqliteParameter("@val52", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val52", DbType.Int64) { Value = this._status });
						
						cmd.Parameters.Add( IsNull(Fields.Strike) ?
							new SqliteParameter("@val53", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val53", DbType.Int64) { Value = this._strike });
						
						cmd.Parameters.Add( IsNull(Fields.Strike_fixed) ?
							new SqliteParameter("@val54", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val54", DbType.Int64) { Value = this._strike_fixed });
						
						cmd.Parameters.Add( IsNull(Fields.Subscribers) ?
							new SqliteParameter("@val55", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val55", DbType.Int64) { Value = this._subscribers });
						
						cmd.Parameters.Add( IsNull(Fields.Subscribers_views) ?
							new SqliteParameter("@val56", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val56", DbType.Single) { Value = this._subscribers_views });
						
						cmd.Parameters.Add( IsNull(Fields.Target_adequation) ?
							new SqliteParameter("@val57", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val57", DbType.Single) { Value = this._target_adequation });
						
						cmd.Parameters.Add( IsNull(Fields.Target_age) ?
							new SqliteParameter("@val58", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val58", DbType.Single) { Value = this._target_age });
						
						cmd.Parameters.Add( IsNull(Fields.Target_knowledge_entertainment) ?
							new SqliteParameter("@val59", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val59", DbType.Single) { Value = this._target_knowledge_entertainment });
						
						cmd.Parameters.Add( IsNull(Fields.Target_serious_humour) ?
							new SqliteParameter("@val60", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val60", DbType.Single) { Value = this._target_serious_humour });
						
						cmd.Parameters.Add( IsNull(Fields.Target_sex) ?
							new SqliteParameter("@val61", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val61", DbType.Single) { Value = this._target_sex });
						
						cmd.Parameters.Add( IsNull(Fields.Title) ?
							new SqliteParameter("@val62", DbType.String) { Value = DBNull.Value } :
							new SqliteParameter("@val62", DbType.String) { Value = this._title });
						
						cmd.Parameters.Add( IsNull(Fields.Total_score_contents) ?
							new SqliteParameter("@val63", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val63", DbType.Single) { Value = this._total_score_contents });
						
						cmd.Parameters.Add( IsNull(Fields.Total_score_edition) ?
							new SqliteParameter("@val64", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val64", DbType.Single) { Value = this._total_score_edition });
						
						cmd.Parameters.Add( IsNull(Fields.Total_score_quality) ?
							new SqliteParameter("@val65", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val65", DbType.Single) { Value = this._total_score_quality });
						
						cmd.Parameters.Add( IsNull(Fields.Trending_video_type) ?
							new SqliteParameter("@val66", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val66", DbType.Single) { Value = this._trending_video_type });
						
						cmd.Parameters.Add( IsNull(Fields.Upload_time) ?
							new SqliteParameter("@val67", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val67", DbType.Single) { Value = this._upload_time });
						
						cmd.Parameters.Add( IsNull(Fields.Uploaded_time) ?
							new SqliteParameter("@val68", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val68", DbType.Single) { Value = this._uploaded_time });
						
						cmd.Parameters.Add( IsNull(Fields.Video_age) ?
							new SqliteParameter("@val69", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val69", DbType.Single) { Value = this._video_age });
						
						cmd.Parameters.Add( IsNull(Fields.Video_effects) ?
							new SqliteParameter("@val70", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val70", DbType.Int64) { Value = this._video_effects });
						
						cmd.Parameters.Add( IsNull(Fields.Video_type) ?
							new SqliteParameter("@val71", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val71", DbType.Int64) { Value = this._video_type });
						
						cmd.Parameters.Add( IsNull(Fields.Views) ?
							new SqliteParameter("@val72", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val72", DbType.Int64) { Value = this._views });
						
						cmd.Parameters.Add( IsNull(Fields.Views_graf) ?
							new SqliteParameter("@val73", DbType.String) { Value = DBNull.Value } :
							new SqliteParameter("@val73", DbType.String) { Value = this._views_graf });
						
						cmd.Parameters.Add( IsNull(Fields.Views_organic) ?
							new SqliteParameter("@val74", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val74", DbType.Int64) { Value = this._views_organic });
						
						cmd.Parameters.Add( IsNull(Fields.Views_subcribers) ?
							new SqliteParameter("@val75", DbType.Int64) { Value = DBNull.Value } :
							new SqliteParameter("@val75", DbType.Int64) { Value = this._views_subcribers });
						
						cmd.Parameters.Add( IsNull(Fields.Virality) ?
							new SqliteParameter("@val76", DbType.Single) { Value = DBNull.Value } :
							new SqliteParameter("@val76", DbType.Single) { Value = this._virality });
						
					// AddWithValue takes its type from the long key. This is the only parameter
					// that is not built by an IsNull choice.
					cmd.Parameters.AddWithValue("@val77", _oldPrimaryKeyValue);

				    // Check if row is concurrently out of sync
				    if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore && !IsDataEqual())
                    {
                        throw new DAO.OutOfSyncException("video: Row is out of sync with database! Changes not written to database!");
                    }

				    // Unlike the insert path, the out-of-sync exception above is raised outside
				    // this try. It therefore reaches the caller as is, without the "SQL:" wrapper.
				    try
				    {
				        // The count of affected rows is not read. A successful return leads to the
				        // state change below no matter how many rows matched.
				        cmd.ExecuteNonQuery();

				        // Old key, update flag and dirty flag are refreshed only after a
				        // successful execute. On failure the record stays dirty, so a later Save
				        // sends the same update again.
				        _oldPrimaryKeyValue = this._id;
				        _isUpdate = true;
				        this._isDirty = false;

				        // The snapshot is refreshed from the row as stored, so the next
				        // concurrency check compares against this save rather than the previous
				        // one.
				        if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore)
				        {
				            _concurrencyArray = GetSerializedObject(new DAO.Video(_id));
				        }
				    }
				    catch (Exception ex)
				    {
				        // The disk-full case is caught by the same message test as on insert and
				        // is not rethrown.
				        if (ex.Message.Contains("is full"))
				        {
				            SqliteDatabase.HandleDiskFullException((SqliteException) ex);
				        }
				        else
				        {
				            // Other errors are wrapped with the UPDATE text, and the original
				            // exception is kept as the inner exception.
				            throw new Exception("SQL: " + cmd.CommandText, ex);
				        }
				    }
				}
			}
		}
		#endregion
	}
}
