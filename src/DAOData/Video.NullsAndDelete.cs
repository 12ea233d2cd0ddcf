/*
 * Tracks which columns of a video record are null through a per-field flag map, and deletes or
 * saves that record. SetNull marks a field null and the record dirty, UnsetNull clears a field's
 * flag, and IsNull reads it. ResetToDefault flags every listed field null and copies the current
 * id into the old-primary-key slot. Delete runs a DELETE for the current id, then calls
 * ResetToDefault and clears the dirty and update flags. Get and Save each forward to an overload
 * that takes one extra argument.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace DAOData
{
    public abstract partial class Video
    {
        /// <summary>
        /// Get a record using it's primary key.
        /// </summary>
        /// <param name="id">primary key</param>
        private void Get(Int64 id)
        {
            // Forwards to the two-argument overload, passing null as the second argument.
            Get(id, null);
        }

        private void UnsetNull(DAO.Video.Fields field)
        {
            // Only clears the null flag and leaves _isDirty untouched, unlike SetNull, so a caller
            // that also needs the record marked as changed must set that state itself.
            _nullDictionary[field] = false;
        }

        public void SetNull(DAO.Video.Fields field)
        {
            // Setting a field to null counts as a change, so the record is flagged dirty before
            // the flag is stored.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public bool IsNull(DAO.Video.Fields field)
        {
            // Reads the flag straight from the map, so the answer depends on an entry existing for
            // the field; ResetToDefault writes an entry for each field it lists.
            return _nullDictionary[field];
        }

        private void ResetToDefault()
        {
            // Flags each listed field null, so right after a reset IsNull returns true for all of
            // them until a flag is cleared again.
            _nullDictionary[DAO.Video.Fields.Id_savegame] = true;
            _nullDictionary[DAO.Video.Fields.Id_channel] = true;
            _nullDictionary[DAO.Video.Fields.Id_youtuber] = true;
            _nullDictionary[DAO.Video.Fields.Video_type] = true;
            _nullDictionary[DAO.Video.Fields.Title] = true;
            _nullDictionary[DAO.Video.Fields.Status] = true;
            _nullDictionary[DAO.Video.Fields.Views] = true;
            _nullDictionary[DAO.Video.Fields.Subscribers] = true;
            _nullDictionary[DAO.Video.Fields.Likes] = true;
            _nullDictionary[DAO.Video.Fields.Dislikes] = true;
            _nullDictionary[DAO.Video.Fields.Extra_id] = true;
            _nullDictionary[DAO.Video.Fields.Channel_type] = true;
            _nullDictionary[DAO.Video.Fields.Money] = true;
            _nullDictionary[DAO.Video.Fields.Score_script] = true;
            _nullDictionary[DAO.Video.Fields.Score_acting] = true;
            _nullDictionary[DAO.Video.Fields.Score_audio] = true;
            _nullDictionary[DAO.Video.Fields.Score_video] = true;
            _nullDictionary[DAO.Video.Fields.Score_edition] = true;
            _nullDictionary[DAO.Video.Fields.Render_time] = true;
            _nullDictionary[DAO.Video.Fields.Upload_time] = true;
            _nullDictionary[DAO.Video.Fields.Published_time] = true;
            _nullDictionary[DAO.Video.Fields.Start_phase_time] = true;
            _nullDictionary[DAO.Video.Fields.Subscribers_views] = true;
            _nullDictionary[DAO.Video.Fields.Like_ratio_external_factor] = true;
            _nullDictionary[DAO.Video.Fields.Like_ratio] = true;
            _nullDictionary[DAO.Video.Fields.Video_age] = true;
            _nullDictionary[DAO.Video.Fields.Last_total_views] = true;
            _nullDictionary[DAO.Video.Fields.Progress_values] = true;
            _nullDictionary[DAO.Video.Fields.Views_graf] = true;
            _nullDictionary[DAO.Video.Fields.Video_effects] = true;
            _nullDictionary[DAO.Video.Fields.Audio_effects] = true;
            _nullDictionary[DAO.Video.Fields.Num_clips] = true;
            _nullDictionary[DAO.Video.Fields.Id_group_pc] = true;
            _nullDictionary[DAO.Video.Fields.Puntos_puzzle_edicion] = true;
            _nullDictionary[DAO.Video.Fields.Virality] = true;
            _nullDictionary[DAO.Video.Fields.Starting_trending_1] = true;
            _nullDictionary[DAO.Video.Fields.Starting_trending_2] = true;
            _nullDictionary[DAO.Video.Fields.Trending_video_type] = true;
            _nullDictionary[DAO.Video.Fields.Last_subscribers_views] = true;
            _nullDictionary[DAO.Video.Fields.Promo_factor] = true;
            _nullDictionary[DAO.Video.Fields.Target_knowledge_entertainment] = true;
            _nullDictionary[DAO.Video.Fields.Target_serious_humour] = true;
            _nullDictionary[DAO.Video.Fields.Target_age] = true;
            _nullDictionary[DAO.Video.Fields.Target_sex] = true;
            _nullDictionary[DAO.Video.Fields.Target_adequation] = true;
            _nullDictionary[DAO.Video.Fields.Cam_resolution] = true;
            _nullDictionary[DAO.Video.Fields.Mic_filter] = true;
            _nullDictionary[DAO.Video.Fields.Mic_recording] = true;
            _nullDictionary[DAO.Video.Fields.Energy_points] = true;
            _nullDictionary[DAO.Video.Fields.Render_points] = true;
            _nullDictionary[DAO.Video.Fields.Total_score_contents] = true;
            _nullDictionary[DAO.Video.Fields.Total_score_quality] = true;
            _nullDictionary[DAO.Video.Fields.Total_score_edition] = true;
            _nullDictionary[DAO.Video.Fields.Rendered_time] = true;
            _nullDictionary[DAO.Video.Fields.Uploaded_time] = true;
            _nullDictionary[DAO.Video.Fields.Money_crowdfunding] = true;
            _nullDictionary[DAO.Video.Fields.Interest] = true;
            _nullDictionary[DAO.Video.Fields.Automatic] = true;
            _nullDictionary[DAO.Video.Fields.Publish_asap] = true;
            _nullDictionary[DAO.Video.Fields.Copyright] = true;
            _nullDictionary[DAO.Video.Fields.Strike] = true;
            _nullDictionary[DAO.Video.Fields.Strike_fixed] = true;
            _nullDictionary[DAO.Video.Fields.Views_organic] = true;
            _nullDictionary[DAO.Video.Fields.Views_subcribers] = true;
            _nullDictionary[DAO.Video.Fields.Id_interviewed] = true;
            _nullDictionary[DAO.Video.Fields.Scene] = true;
            _nullDictionary[DAO.Video.Fields.Publish_date] = true;
            _nullDictionary[DAO.Video.Fields.Absolute_score] = true;
            _nullDictionary[DAO.Video.Fields.Percent_score] = true;
            _nullDictionary[DAO.Video.Fields.Extra_id2] = true;
            _nullDictionary[DAO.Video.Fields.Croma] = true;
            _nullDictionary[DAO.Video.Fields.Extra_id3] = true;
            _nullDictionary[DAO.Video.Fields.Collaborator_extra] = true;
            _nullDictionary[DAO.Video.Fields.Num_likes_comments] = true;
            _nullDictionary[DAO.Video.Fields.Colab_interest] = true;
            _nullDictionary[DAO.Video.Fields.Money_spent] = true;
            // Copies the current _id into the old primary key slot, so the two values are equal
            // right after a reset.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Delete the current record using _id as primary key.
        /// </summary>
        public void Delete()
        {
            // The id is concatenated into the SQL text, so an _id of 42 gives the statement DELETE
            // FROM [video] WHERE [id]=42.
            string query = "DELETE FROM [video] WHERE [id]=" + _id;
            // The connection comes from the shared connection holder for this connection string;
            // the using block below disposes only the command, not this connection.
            SqliteConnection dbcon = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand dbcmd = new SqliteCommand())
            {
                dbcmd.Connection = dbcon;
                dbcmd.CommandType = CommandType.Text;
                dbcmd.CommandText = query;
                try
                {
                    dbcmd.ExecuteNonQuery();
                }
                catch(Exception e)
                {
                    // Wraps any failure in a new exception whose message is the SQL text prefixed
                    // with "SQL: ", with the original kept as the inner exception. The rethrow
                    // skips the reset below, so on failure the object keeps its field flags, dirty
                    // state and update state.
                    throw new Exception("SQL: " + dbcmd.CommandText, e);
                }
            }
            // Runs only after the delete succeeded: every listed field is flagged null and both
            // flags are cleared, so the object no longer reports pending changes or an update
            // state.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Save current record without transactions.
        /// </summary>
        public void Save()
        {
            // Calls the one-argument overload with false, which by its summary means the record is
            // saved without a transaction.
            Save(false);
        }
    }
}
