/*
 * Loads one video record into typed properties, either from a DataRow through Fill or by querying
 * the video table by id through Get. Both paths walk the same fields in the same order. For each
 * field they cast or convert the value into its property and set or clear that field's null marker
 * with SetNull and UnsetNull. Fill finds columns through _internalNameDictionary and flags the
 * record read-only when a column is missing. Get reads columns by literal name and leaves that
 * flag alone. Each path ends by serializing the object into _concurrencyArray unless concurrency
 * is Ignore, and Get also clears _isDirty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Video.Fields;

namespace DAOData {
	public abstract partial class Video {
		/// <summary>
		/// Copies one DataRow into the fields. A column absent from the row's table sets the field
		/// null and makes the record read-only. A DBNull value sets the field null.
		/// </summary>
		protected void Fill(DataRow dr)
		{
			// HasField asks the DataTable's column set, not the row's values, so the answer is the
			// same for every row of one table. The column name comes from _internalNameDictionary,
			// so a field whose mapped name differs from the table's column counts as absent.
			if (HasField(_internalNameDictionary[Fields.Id], dr))
			{
				// DBNull.Value is a single shared instance, so a reference comparison is enough.
				// On this path only the null marker is set and the Id property is not assigned, so
				// it keeps whatever it held before the call.
				if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
				{
					SetNull(Fields.Id);
				}
				else
				{
					// The explicit (long) unboxes rather than converts, so it works only when the
					// DataRow holds a boxed Int64. A column typed Int32 in the DataTable, for
					// example a boxed int 5, throws InvalidCastException instead of widening. Fill
					// has no catch, so such a throw leaves the earlier fields assigned and the
					// later ones untouched.
					Id = (long)dr[_internalNameDictionary[Fields.Id]];
					// UnsetNull runs after the assignment, so a cast that throws leaves the null
					// marker as it was rather than claiming a value that never arrived.
					UnsetNull(Fields.Id);
				}
			}
			else
			{
				// One absent column out of the whole set is enough to make the record read-only.
				// Nothing in Fill sets _isReadOnly back to false, so a true left by an earlier
				// call survives a later Fill with a complete row.
				_isReadOnly = true;
				// An absent column is also reported as null, so the null marker alone cannot tell
				// a NULL in the data from a column that was not selected. Only _isReadOnly shows
				// the second case.
				SetNull(Fields.Id);
			}
			// Id_savegame repeats the three cases used for Id: present with a value, present but
			// DBNull, or absent, and only the last also sets _isReadOnly.
			if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_savegame]] == DBNull.Value)
				{
					SetNull(Fields.Id_savegame);
				}
				else
				{
					// Like every integer field in this method, Id_savegame unboxes straight to
					// long with no Convert call, so Int64 is the only column type these branches
					// accept.
					Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
					UnsetNull(Fields.Id_savegame);
				}
			}
			else
			{
				_isReadOnly = true;
				// Each missing column assigns true again. The flag is a plain assignment, so one
				// missing column or twenty give the same result.
				SetNull(Fields.Id_savegame);
			}
			if (HasField(_internalNameDictionary[Fields.Id_channel], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_channel]] == DBNull.Value)
				{
					SetNull(Fields.Id_channel);
				}
				else
				{
					// Id_channel is kept as the raw long from the row; no lookup or check against
					// another table happens here.
					Id_channel = (long)dr[_internalNameDictionary[Fields.Id_channel]];
					UnsetNull(Fields.Id_channel);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_channel);
			}
			if (HasField(_internalNameDictionary[Fields.Id_youtuber], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_youtuber]] == DBNull.Value)
				{
					SetNull(Fields.Id_youtuber);
				}
				else
				{
					// Id_youtuber follows the same unboxing rule, so a DataTable built with an
					// Int32 column for it fails at this line.
					Id_youtuber = (long)dr[_internalNameDictionary[Fields.Id_youtuber]];
					UnsetNull(Fields.Id_youtuber);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_youtuber);
			}
			if (HasField(_internalNameDictionary[Fields.Video_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Video_type]] == DBNull.Value)
				{
					SetNull(Fields.Video_type);
				}
				else
				{
					// Video_type is read as a long, while Trending_video_type further down goes
					// through Convert.ToSingle, so the two accept different column types in the
					// DataTable.
					Video_type = (long)dr[_internalNameDictionary[Fields.Video_type]];
					UnsetNull(Fields.Video_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Video_type);
			}
			if (HasField(_internalNameDictionary[Fields.Title], dr))
			{
				if (dr[_internalNameDictionary[Fields.Title]] == DBNull.Value)
				{
					SetNull(Fields.Title);
				}
				else
				{
					// The (string) cast is a reference cast, so a non-string value in this column,
					// such as a boxed number, throws InvalidCastException. DBNull never reaches it
					// because the branch above handles it first.
					Title = (string)dr[_internalNameDictionary[Fields.Title]];
					UnsetNull(Fields.Title);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Title);
			}
			if (HasField(_internalNameDictionary[Fields.Status], dr))
			{
				if (dr[_internalNameDictionary[Fields.Status]] == DBNull.Value)
				{
					SetNull(Fields.Status);
				}
				else
				{
					Status = (long)dr[_internalNameDictionary[Fields.Status]];
					UnsetNull(Fields.Status);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Status);
			}
			if (HasField(_internalNameDictionary[Fields.Views], dr))
			{
				if (dr[_internalNameDictionary[Fields.Views]] == DBNull.Value)
				{
					SetNull(Fields.Views);
				}
				else
				{
					// Views, Subscribers, Likes and Dislikes are integer counts held as long, so
					// the full Int64 range is kept without rounding.
					Views = (long)dr[_internalNameDictionary[Fields.Views]];
					UnsetNull(Fields.Views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Views);
			}
			if (HasField(_internalNameDictionary[Fields.Subscribers], dr))
			{
				if (dr[_internalNameDictionary[Fields.Subscribers]] == DBNull.Value)
				{
					SetNull(Fields.Subscribers);
				}
				else
				{
					Subscribers = (long)dr[_internalNameDictionary[Fields.Subscribers]];
					UnsetNull(Fields.Subscribers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Subscribers);
			}
			if (HasField(_internalNameDictionary[Fields.Likes], dr))
			{
				if (dr[_internalNameDictionary[Fields.Likes]] == DBNull.Value)
				{
					SetNull(Fields.Likes);
				}
				else
				{
					Likes = (long)dr[_internalNameDictionary[Fields.Likes]];
					UnsetNull(Fields.Likes);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Likes);
			}
			if (HasField(_internalNameDictionary[Fields.Dislikes], dr))
			{
				if (dr[_internalNameDictionary[Fields.Dislikes]] == DBNull.Value)
				{
					SetNull(Fields.Dislikes);
				}
				else
				{
					Dislikes = (long)dr[_internalNameDictionary[Fields.Dislikes]];
					UnsetNull(Fields.Dislikes);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Dislikes);
			}
			if (HasField(_internalNameDictionary[Fields.Extra_id], dr))
			{
				if (dr[_internalNameDictionary[Fields.Extra_id]] == DBNull.Value)
				{
					SetNull(Fields.Extra_id);
				}
				else
				{
					// Extra_id is copied as a plain long with no meaning applied here; Extra_id2
					// and Extra_id3 further down are separate columns with their own null markers.
					Extra_id = (long)dr[_internalNameDictionary[Fields.Extra_id]];
					UnsetNull(Fields.Extra_id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Extra_id);
			}
			if (HasField(_internalNameDictionary[Fields.Channel_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Channel_type]] == DBNull.Value)
				{
					SetNull(Fields.Channel_type);
				}
				else
				{
					Channel_type = (long)dr[_internalNameDictionary[Fields.Channel_type]];
					UnsetNull(Fields.Channel_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Channel_type);
			}
			if (HasField(_internalNameDictionary[Fields.Money], dr))
			{
				if (dr[_internalNameDictionary[Fields.Money]] == DBNull.Value)
				{
					SetNull(Fields.Money);
				}
				else
				{
					// Unlike the integer fields, Money goes through Convert.ToSingle, which
					// accepts any IConvertible, so a boxed double, decimal or long all work. A
					// double 2.5 becomes exactly 2.5f, while a double 0.1 becomes the nearest
					// float, 0.100000001490116.
					Money = Convert.ToSingle(dr[_internalNameDictionary[Fields.Money]]);
					UnsetNull(Fields.Money);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Money);
			}
			if (HasField(_internalNameDictionary[Fields.Score_script], dr))
			{
				if (dr[_internalNameDictionary[Fields.Score_script]] == DBNull.Value)
				{
					SetNull(Fields.Score_script);
				}
				else
				{
					// If this column holds a string, Convert.ToSingle parses it with the current
					// culture, so whether "1.5" reads as 1.5 depends on that culture's decimal
					// separator. A string that cannot be parsed throws FormatException.
					Score_script = Convert.ToSingle(dr[_internalNameDictionary[Fields.Score_script]]);
					UnsetNull(Fields.Score_script);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score_script);
			}
			if (HasField(_internalNameDictionary[Fields.Score_acting], dr))
			{
				if (dr[_internalNameDictionary[Fields.Score_acting]] == DBNull.Value)
				{
					SetNull(Fields.Score_acting);
				}
				else
				{
					Score_acting = Convert.ToSingle(dr[_internalNameDictionary[Fields.Score_acting]]);
					UnsetNull(Fields.Score_acting);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score_acting);
			}
			if (HasField(_internalNameDictionary[Fields.Score_audio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Score_audio]] == DBNull.Value)
				{
					SetNull(Fields.Score_audio);
				}
				else
				{
					// Converting a double to float does not throw on overflow. A stored double
					// such as 1e40, beyond float's range of about 3.4e38, comes back as positive
					// infinity.
					Score_audio = Convert.ToSingle(dr[_internalNameDictionary[Fields.Score_audio]]);
					UnsetNull(Fields.Score_audio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score_audio);
			}
			if (HasField(_internalNameDictionary[Fields.Score_video], dr))
			{
				if (dr[_internalNameDictionary[Fields.Score_video]] == DBNull.Value)
				{
					SetNull(Fields.Score_video);
				}
				else
				{
					Score_video = Convert.ToSingle(dr[_internalNameDictionary[Fields.Score_video]]);
					UnsetNull(Fields.Score_video);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score_video);
			}
			if (HasField(_internalNameDictionary[Fields.Score_edition], dr))
			{
				if (dr[_internalNameDictionary[Fields.Score_edition]] == DBNull.Value)
				{
					SetNull(Fields.Score_edition);
				}
				else
				{
					Score_edition = Convert.ToSingle(dr[_internalNameDictionary[Fields.Score_edition]]);
					UnsetNull(Fields.Score_edition);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Score_edition);
			}
			if (HasField(_internalNameDictionary[Fields.Render_time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Render_time]] == DBNull.Value)
				{
					SetNull(Fields.Render_time);
				}
				else
				{
					// Render_time and the time fields below are floats taken through
					// Convert.ToSingle, so a time stored in an integer column converts as well; a
					// boxed long 120 becomes 120f.
					Render_time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Render_time]]);
					UnsetNull(Fields.Render_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Render_time);
			}
			if (HasField(_internalNameDictionary[Fields.Upload_time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Upload_time]] == DBNull.Value)
				{
					SetNull(Fields.Upload_time);
				}
				else
				{
					Upload_time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Upload_time]]);
					UnsetNull(Fields.Upload_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Upload_time);
			}
			if (HasField(_internalNameDictionary[Fields.Published_time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Published_time]] == DBNull.Value)
				{
					SetNull(Fields.Published_time);
				}
				else
				{
					Published_time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Published_time]]);
					UnsetNull(Fields.Published_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Published_time);
			}
			if (HasField(_internalNameDictionary[Fields.Start_phase_time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Start_phase_time]] == DBNull.Value)
				{
					SetNull(Fields.Start_phase_time);
				}
				else
				{
					Start_phase_time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Start_phase_time]]);
					UnsetNull(Fields.Start_phase_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Start_phase_time);
			}
			if (HasField(_internalNameDictionary[Fields.Subscribers_views], dr))
			{
				if (dr[_internalNameDictionary[Fields.Subscribers_views]] == DBNull.Value)
				{
					SetNull(Fields.Subscribers_views);
				}
				else
				{
					// Subscribers_views is converted to float, while Views and Subscribers above
					// are longs. Integers above 16,777,216 lose precision in a float, so a stored
					// 16,777,217 comes back as 16,777,216.
					Subscribers_views = Convert.ToSingle(dr[_internalNameDictionary[Fields.Subscribers_views]]);
					UnsetNull(Fields.Subscribers_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Subscribers_views);
			}
			if (HasField(_internalNameDictionary[Fields.Like_ratio_external_factor], dr))
			{
				if (dr[_internalNameDictionary[Fields.Like_ratio_external_factor]] == DBNull.Value)
				{
					SetNull(Fields.Like_ratio_external_factor);
				}
				else
				{
					Like_ratio_external_factor = Convert.ToSingle(dr[_internalNameDictionary[Fields.Like_ratio_external_factor]]);
					UnsetNull(Fields.Like_ratio_external_factor);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Like_ratio_external_factor);
			}
			if (HasField(_internalNameDictionary[Fields.Like_ratio], dr))
			{
				if (dr[_internalNameDictionary[Fields.Like_ratio]] == DBNull.Value)
				{
					SetNull(Fields.Like_ratio);
				}
				else
				{
					// Like_ratio is taken as stored. Nothing here derives it from Likes and
					// Dislikes, so the three can disagree if the data does.
					Like_ratio = Convert.ToSingle(dr[_internalNameDictionary[Fields.Like_ratio]]);
					UnsetNull(Fields.Like_ratio);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Like_ratio);
			}
			if (HasField(_internalNameDictionary[Fields.Video_age], dr))
			{
				if (dr[_internalNameDictionary[Fields.Video_age]] == DBNull.Value)
				{
					SetNull(Fields.Video_age);
				}
				else
				{
					Video_age = Convert.ToSingle(dr[_internalNameDictionary[Fields.Video_age]]);
					UnsetNull(Fields.Video_age);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Video_age);
			}
			if (HasField(_internalNameDictionary[Fields.Last_total_views], dr))
			{
				if (dr[_internalNameDictionary[Fields.Last_total_views]] == DBNull.Value)
				{
					SetNull(Fields.Last_total_views);
				}
				else
				{
					// Last_total_views is unboxed as long, unlike Views-related floats such as
					// Subscribers_views, so the column type for it must be Int64.
					Last_total_views = (long)dr[_internalNameDictionary[Fields.Last_total_views]];
					UnsetNull(Fields.Last_total_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_total_views);
			}
			if (HasField(_internalNameDictionary[Fields.Progress_values], dr))
			{
				if (dr[_internalNameDictionary[Fields.Progress_values]] == DBNull.Value)
				{
					SetNull(Fields.Progress_values);
				}
				else
				{
					// Progress_values is kept as the raw string. No parsing happens here, so any
					// structure inside it is left for the code that reads the property.
					Progress_values = (string)dr[_internalNameDictionary[Fields.Progress_values]];
					UnsetNull(Fields.Progress_values);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Progress_values);
			}
			if (HasField(_internalNameDictionary[Fields.Views_graf], dr))
			{
				if (dr[_internalNameDictionary[Fields.Views_graf]] == DBNull.Value)
				{
					SetNull(Fields.Views_graf);
				}
				else
				{
					// Views_graf is likewise copied as an unparsed string.
					Views_graf = (string)dr[_internalNameDictionary[Fields.Views_graf]];
					UnsetNull(Fields.Views_graf);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Views_graf);
			}
			if (HasField(_internalNameDictionary[Fields.Video_effects], dr))
			{
				if (dr[_internalNameDictionary[Fields.Video_effects]] == DBNull.Value)
				{
					SetNull(Fields.Video_effects);
				}
				else
				{
					Video_effects = (long)dr[_internalNameDictionary[Fields.Video_effects]];
					UnsetNull(Fields.Video_effects);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Video_effects);
			}
			if (HasField(_internalNameDictionary[Fields.Audio_effects], dr))
			{
				if (dr[_internalNameDictionary[Fields.Audio_effects]] == DBNull.Value)
				{
					SetNull(Fields.Audio_effects);
				}
				else
				{
					Audio_effects = (long)dr[_internalNameDictionary[Fields.Audio_effects]];
					UnsetNull(Fields.Audio_effects);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Audio_effects);
			}
			if (HasField(_internalNameDictionary[Fields.Num_clips], dr))
			{
				if (dr[_internalNameDictionary[Fields.Num_clips]] == DBNull.Value)
				{
					SetNull(Fields.Num_clips);
				}
				else
				{
					Num_clips = (long)dr[_internalNameDictionary[Fields.Num_clips]];
					UnsetNull(Fields.Num_clips);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Num_clips);
			}
			if (HasField(_internalNameDictionary[Fields.Id_group_pc], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_group_pc]] == DBNull.Value)
				{
					SetNull(Fields.Id_group_pc);
				}
				else
				{
					Id_group_pc = (long)dr[_internalNameDictionary[Fields.Id_group_pc]];
					UnsetNull(Fields.Id_group_pc);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_group_pc);
			}
			if (HasField(_internalNameDictionary[Fields.Puntos_puzzle_edicion], dr))
			{
				if (dr[_internalNameDictionary[Fields.Puntos_puzzle_edicion]] == DBNull.Value)
				{
					SetNull(Fields.Puntos_puzzle_edicion);
				}
				else
				{
					// Puntos_puzzle_edicion is unboxed as long like the other integer fields, so
					// its DataTable column also has to be Int64.
					Puntos_puzzle_edicion = (long)dr[_internalNameDictionary[Fields.Puntos_puzzle_edicion]];
					UnsetNull(Fields.Puntos_puzzle_edicion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Puntos_puzzle_edicion);
			}
			if (HasField(_internalNameDictionary[Fields.Virality], dr))
			{
				if (dr[_internalNameDictionary[Fields.Virality]] == DBNull.Value)
				{
					SetNull(Fields.Virality);
				}
				else
				{
					Virality = Convert.ToSingle(dr[_internalNameDictionary[Fields.Virality]]);
					UnsetNull(Fields.Virality);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Virality);
			}
			if (HasField(_internalNameDictionary[Fields.Starting_trending_1], dr))
			{
				if (dr[_internalNameDictionary[Fields.Starting_trending_1]] == DBNull.Value)
				{
					SetNull(Fields.Starting_trending_1);
				}
				else
				{
					Starting_trending_1 = (long)dr[_internalNameDictionary[Fields.Starting_trending_1]];
					UnsetNull(Fields.Starting_trending_1);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Starting_trending_1);
			}
			if (HasField(_internalNameDictionary[Fields.Starting_trending_2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Starting_trending_2]] == DBNull.Value)
				{
					SetNull(Fields.Starting_trending_2);
				}
				else
				{
					Starting_trending_2 = (long)dr[_internalNameDictionary[Fields.Starting_trending_2]];
					UnsetNull(Fields.Starting_trending_2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Starting_trending_2);
			}
			if (HasField(_internalNameDictionary[Fields.Trending_video_type], dr))
			{
				if (dr[_internalNameDictionary[Fields.Trending_video_type]] == DBNull.Value)
				{
					SetNull(Fields.Trending_video_type);
				}
				else
				{
					// Trending_video_type is converted to a float even though Video_type above is
					// a long. A boxed long 3 here becomes 3f rather than throwing.
					Trending_video_type = Convert.ToSingle(dr[_internalNameDictionary[Fields.Trending_video_type]]);
					UnsetNull(Fields.Trending_video_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Trending_video_type);
			}
			if (HasField(_internalNameDictionary[Fields.Last_subscribers_views], dr))
			{
				if (dr[_internalNameDictionary[Fields.Last_subscribers_views]] == DBNull.Value)
				{
					SetNull(Fields.Last_subscribers_views);
				}
				else
				{
					// Last_subscribers_views is unboxed as long while Subscribers_views above is
					// converted to float. The same boxed double would convert there but throw
					// InvalidCastException here.
					Last_subscribers_views = (long)dr[_internalNameDictionary[Fields.Last_subscribers_views]];
					UnsetNull(Fields.Last_subscribers_views);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Last_subscribers_views);
			}
			if (HasField(_internalNameDictionary[Fields.Promo_factor], dr))
			{
				if (dr[_internalNameDictionary[Fields.Promo_factor]] == DBNull.Value)
				{
					SetNull(Fields.Promo_factor);
				}
				else
				{
					Promo_factor = Convert.ToSingle(dr[_internalNameDictionary[Fields.Promo_factor]]);
					UnsetNull(Fields.Promo_factor);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Promo_factor);
			}
			if (HasField(_internalNameDictionary[Fields.Target_knowledge_entertainment], dr))
			{
				if (dr[_internalNameDictionary[Fields.Target_knowledge_entertainment]] == DBNull.Value)
				{
					SetNull(Fields.Target_knowledge_entertainment);
				}
				else
				{
					Target_knowledge_entertainment = Convert.ToSingle(dr[_internalNameDictionary[Fields.Target_knowledge_entertainment]]);
					UnsetNull(Fields.Target_knowledge_entertainment);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Target_knowledge_entertainment);
			}
			if (HasField(_internalNameDictionary[Fields.Target_serious_humour], dr))
			{
				if (dr[_internalNameDictionary[Fields.Target_serious_humour]] == DBNull.Value)
				{
					SetNull(Fields.Target_serious_humour);
				}
				else
				{
					Target_serious_humour = Convert.ToSingle(dr[_internalNameDictionary[Fields.Target_serious_humour]]);
					UnsetNull(Fields.Target_serious_humour);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Target_serious_humour);
			}
			if (HasField(_internalNameDictionary[Fields.Target_age], dr))
			{
				if (dr[_internalNameDictionary[Fields.Target_age]] == DBNull.Value)
				{
					SetNull(Fields.Target_age);
				}
				else
				{
					Target_age = Convert.ToSingle(dr[_internalNameDictionary[Fields.Target_age]]);
					UnsetNull(Fields.Target_age);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Target_age);
			}
			if (HasField(_internalNameDictionary[Fields.Target_sex], dr))
			{
				if (dr[_internalNameDictionary[Fields.Target_sex]] == DBNull.Value)
				{
					SetNull(Fields.Target_sex);
				}
				else
				{
					Target_sex = Convert.ToSingle(dr[_internalNameDictionary[Fields.Target_sex]]);
					UnsetNull(Fields.Target_sex);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Target_sex);
			}
			if (HasField(_internalNameDictionary[Fields.Target_adequation], dr))
			{
				if (dr[_internalNameDictionary[Fields.Target_adequation]] == DBNull.Value)
				{
					SetNull(Fields.Target_adequation);
				}
				else
				{
					Target_adequation = Convert.ToSingle(dr[_internalNameDictionary[Fields.Target_adequation]]);
					UnsetNull(Fields.Target_adequation);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Target_adequation);
			}
			if (HasField(_internalNameDictionary[Fields.Cam_resolution], dr))
			{
				if (dr[_internalNameDictionary[Fields.Cam_resolution]] == DBNull.Value)
				{
					SetNull(Fields.Cam_resolution);
				}
				else
				{
					// Cam_resolution, Mic_filter and Mic_recording are stored as plain longs, so
					// any mapping from these numbers to settings happens outside this method.
					Cam_resolution = (long)dr[_internalNameDictionary[Fields.Cam_resolution]];
					UnsetNull(Fields.Cam_resolution);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Cam_resolution);
			}
			if (HasField(_internalNameDictionary[Fields.Mic_filter], dr))
			{
				if (dr[_internalNameDictionary[Fields.Mic_filter]] == DBNull.Value)
				{
					SetNull(Fields.Mic_filter);
				}
				else
				{
					Mic_filter = (long)dr[_internalNameDictionary[Fields.Mic_filter]];
					UnsetNull(Fields.Mic_filter);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Mic_filter);
			}
			if (HasField(_internalNameDictionary[Fields.Mic_recording], dr))
			{
				if (dr[_internalNameDictionary[Fields.Mic_recording]] == DBNull.Value)
				{
					SetNull(Fields.Mic_recording);
				}
				else
				{
					Mic_recording = (long)dr[_internalNameDictionary[Fields.Mic_recording]];
					UnsetNull(Fields.Mic_recording);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Mic_recording);
			}
			if (HasField(_internalNameDictionary[Fields.Energy_points], dr))
			{
				if (dr[_internalNameDictionary[Fields.Energy_points]] == DBNull.Value)
				{
					SetNull(Fields.Energy_points);
				}
				else
				{
					Energy_points = (long)dr[_internalNameDictionary[Fields.Energy_points]];
					UnsetNull(Fields.Energy_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Energy_points);
			}
			if (HasField(_internalNameDictionary[Fields.Render_points], dr))
			{
				if (dr[_internalNameDictionary[Fields.Render_points]] == DBNull.Value)
				{
					SetNull(Fields.Render_points);
				}
				else
				{
					Render_points = (long)dr[_internalNameDictionary[Fields.Render_points]];
					UnsetNull(Fields.Render_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Render_points);
			}
			if (HasField(_internalNameDictionary[Fields.Total_score_contents], dr))
			{
				if (dr[_internalNameDictionary[Fields.Total_score_contents]] == DBNull.Value)
				{
					SetNull(Fields.Total_score_contents);
				}
				else
				{
					// The three Total_score fields are converted like the per-aspect scores above.
					// Nothing here recomputes them from those scores, so they hold whatever the
					// row held.
					Total_score_contents = Convert.ToSingle(dr[_internalNameDictionary[Fields.Total_score_contents]]);
					UnsetNull(Fields.Total_score_contents);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Total_score_contents);
			}
			if (HasField(_internalNameDictionary[Fields.Total_score_quality], dr))
			{
				if (dr[_internalNameDictionary[Fields.Total_score_quality]] == DBNull.Value)
				{
					SetNull(Fields.Total_score_quality);
				}
				else
				{
					Total_score_quality = Convert.ToSingle(dr[_internalNameDictionary[Fields.Total_score_quality]]);
					UnsetNull(Fields.Total_score_quality);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Total_score_quality);
			}
			if (HasField(_internalNameDictionary[Fields.Total_score_edition], dr))
			{
				if (dr[_internalNameDictionary[Fields.Total_score_edition]] == DBNull.Value)
				{
					SetNull(Fields.Total_score_edition);
				}
				else
				{
					Total_score_edition = Convert.ToSingle(dr[_internalNameDictionary[Fields.Total_score_edition]]);
					UnsetNull(Fields.Total_score_edition);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Total_score_edition);
			}
			if (HasField(_internalNameDictionary[Fields.Rendered_time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Rendered_time]] == DBNull.Value)
				{
					SetNull(Fields.Rendered_time);
				}
				else
				{
					// Rendered_time and Uploaded_time are separate fields from Render_time and
					// Upload_time above, each with its own column and null marker.
					Rendered_time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Rendered_time]]);
					UnsetNull(Fields.Rendered_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Rendered_time);
			}
			if (HasField(_internalNameDictionary[Fields.Uploaded_time], dr))
			{
				if (dr[_internalNameDictionary[Fields.Uploaded_time]] == DBNull.Value)
				{
					SetNull(Fields.Uploaded_time);
				}
				else
				{
					Uploaded_time = Convert.ToSingle(dr[_internalNameDictionary[Fields.Uploaded_time]]);
					UnsetNull(Fields.Uploaded_time);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Uploaded_time);
			}
			if (HasField(_internalNameDictionary[Fields.Money_crowdfunding], dr))
			{
				if (dr[_internalNameDictionary[Fields.Money_crowdfunding]] == DBNull.Value)
				{
					SetNull(Fields.Money_crowdfunding);
				}
				else
				{
					Money_crowdfunding = Convert.ToSingle(dr[_internalNameDictionary[Fields.Money_crowdfunding]]);
					UnsetNull(Fields.Money_crowdfunding);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Money_crowdfunding);
			}
			if (HasField(_internalNameDictionary[Fields.Interest], dr))
			{
				if (dr[_internalNameDictionary[Fields.Interest]] == DBNull.Value)
				{
					SetNull(Fields.Interest);
				}
				else
				{
					Interest = Convert.ToSingle(dr[_internalNameDictionary[Fields.Interest]]);
					UnsetNull(Fields.Interest);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Interest);
			}
			if (HasField(_internalNameDictionary[Fields.Automatic], dr))
			{
				if (dr[_internalNameDictionary[Fields.Automatic]] == DBNull.Value)
				{
					SetNull(Fields.Automatic);
				}
				else
				{
					Automatic = (long)dr[_internalNameDictionary[Fields.Automatic]];
					UnsetNull(Fields.Automatic);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Automatic);
			}
			if (HasField(_internalNameDictionary[Fields.Publish_asap], dr))
			{
				if (dr[_internalNameDictionary[Fields.Publish_asap]] == DBNull.Value)
				{
					SetNull(Fields.Publish_asap);
				}
				else
				{
					Publish_asap = (long)dr[_internalNameDictionary[Fields.Publish_asap]];
					UnsetNull(Fields.Publish_asap);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Publish_asap);
			}
			if (HasField(_internalNameDictionary[Fields.Copyright], dr))
			{
				if (dr[_internalNameDictionary[Fields.Copyright]] == DBNull.Value)
				{
					SetNull(Fields.Copyright);
				}
				else
				{
					Copyright = (long)dr[_internalNameDictionary[Fields.Copyright]];
					UnsetNull(Fields.Copyright);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Copyright);
			}
			if (HasField(_internalNameDictionary[Fields.Strike], dr))
			{
				if (dr[_internalNameDictionary[Fields.Strike]] == DBNull.Value)
				{
					SetNull(Fields.Strike);
				}
				else
				{
					Strike = (long)dr[_internalNameDictionary[Fields.Strike]];
					UnsetNull(Fields.Strike);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Strike);
			}
			if (HasField(_internalNameDictionary[Fields.Strike_fixed], dr))
			{
				if (dr[_internalNameDictionary[Fields.Strike_fixed]] == DBNull.Value)
				{
					SetNull(Fields.Strike_fixed);
				}
				else
				{
					Strike_fixed = (long)dr[_internalNameDictionary[Fields.Strike_fixed]];
					UnsetNull(Fields.Strike_fixed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Strike_fixed);
			}
			if (HasField(_internalNameDictionary[Fields.Views_organic], dr))
			{
				if (dr[_internalNameDictionary[Fields.Views_organic]] == DBNull.Value)
				{
					SetNull(Fields.Views_organic);
				}
				else
				{
					Views_organic = (long)dr[_internalNameDictionary[Fields.Views_organic]];
					UnsetNull(Fields.Views_organic);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Views_organic);
			}
			if (HasField(_internalNameDictionary[Fields.Views_subcribers], dr))
			{
				if (dr[_internalNameDictionary[Fields.Views_subcribers]] == DBNull.Value)
				{
					SetNull(Fields.Views_subcribers);
				}
				else
				{
					// Get reads this column by the literal name views_subcribers, so the
					// dictionary entry for Fields.Views_subcribers has to match that spelling
					// character for character, or the two paths disagree about whether the column
					// exists.
					Views_subcribers = (long)dr[_internalNameDictionary[Fields.Views_subcribers]];
					UnsetNull(Fields.Views_subcribers);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Views_subcribers);
			}
			if (HasField(_internalNameDictionary[Fields.Id_interviewed], dr))
			{
				if (dr[_internalNameDictionary[Fields.Id_interviewed]] == DBNull.Value)
				{
					SetNull(Fields.Id_interviewed);
				}
				else
				{
					Id_interviewed = (long)dr[_internalNameDictionary[Fields.Id_interviewed]];
					UnsetNull(Fields.Id_interviewed);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Id_interviewed);
			}
			if (HasField(_internalNameDictionary[Fields.Scene], dr))
			{
				if (dr[_internalNameDictionary[Fields.Scene]] == DBNull.Value)
				{
					SetNull(Fields.Scene);
				}
				else
				{
					Scene = (long)dr[_internalNameDictionary[Fields.Scene]];
					UnsetNull(Fields.Scene);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Scene);
			}
			if (HasField(_internalNameDictionary[Fields.Publish_date], dr))
			{
				if (dr[_internalNameDictionary[Fields.Publish_date]] == DBNull.Value)
				{
					SetNull(Fields.Publish_date);
				}
				else
				{
					// Publish_date is held as a float. Integer values above 16,777,216 cannot all
					// be represented, so neighbouring stored values can load as the same number.
					Publish_date = Convert.ToSingle(dr[_internalNameDictionary[Fields.Publish_date]]);
					UnsetNull(Fields.Publish_date);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Publish_date);
			}
			if (HasField(_internalNameDictionary[Fields.Absolute_score], dr))
			{
				if (dr[_internalNameDictionary[Fields.Absolute_score]] == DBNull.Value)
				{
					SetNull(Fields.Absolute_score);
				}
				else
				{
					Absolute_score = Convert.ToSingle(dr[_internalNameDictionary[Fields.Absolute_score]]);
					UnsetNull(Fields.Absolute_score);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Absolute_score);
			}
			if (HasField(_internalNameDictionary[Fields.Percent_score], dr))
			{
				if (dr[_internalNameDictionary[Fields.Percent_score]] == DBNull.Value)
				{
					SetNull(Fields.Percent_score);
				}
				else
				{
					Percent_score = Convert.ToSingle(dr[_internalNameDictionary[Fields.Percent_score]]);
					UnsetNull(Fields.Percent_score);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Percent_score);
			}
			if (HasField(_internalNameDictionary[Fields.Extra_id2], dr))
			{
				if (dr[_internalNameDictionary[Fields.Extra_id2]] == DBNull.Value)
				{
					SetNull(Fields.Extra_id2);
				}
				else
				{
					Extra_id2 = (long)dr[_internalNameDictionary[Fields.Extra_id2]];
					UnsetNull(Fields.Extra_id2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Extra_id2);
			}
			if (HasField(_internalNameDictionary[Fields.Croma], dr))
			{
				if (dr[_internalNameDictionary[Fields.Croma]] == DBNull.Value)
				{
					SetNull(Fields.Croma);
				}
				else
				{
					// Croma is unboxed as long, so a column of 0 and 1 values loads as 0L and 1L
					// here.
					Croma = (long)dr[_internalNameDictionary[Fields.Croma]];
					UnsetNull(Fields.Croma);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Croma);
			}
			if (HasField(_internalNameDictionary[Fields.Extra_id3], dr))
			{
				if (dr[_internalNameDictionary[Fields.Extra_id3]] == DBNull.Value)
				{
					SetNull(Fields.Extra_id3);
				}
				else
				{
					Extra_id3 = (long)dr[_internalNameDictionary[Fields.Extra_id3]];
					UnsetNull(Fields.Extra_id3);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Extra_id3);
			}
			if (HasField(_internalNameDictionary[Fields.Collaborator_extra], dr))
			{
				if (dr[_internalNameDictionary[Fields.Collaborator_extra]] == DBNull.Value)
				{
					SetNull(Fields.Collaborator_extra);
				}
				else
				{
					Collaborator_extra = (long)dr[_internalNameDictionary[Fields.Collaborator_extra]];
					UnsetNull(Fields.Collaborator_extra);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Collaborator_extra);
			}
			if (HasField(_internalNameDictionary[Fields.Num_likes_comments], dr))
			{
				if (dr[_internalNameDictionary[Fields.Num_likes_comments]] == DBNull.Value)
				{
					SetNull(Fields.Num_likes_comments);
				}
				else
				{
					Num_likes_comments = (long)dr[_internalNameDictionary[Fields.Num_likes_comments]];
					UnsetNull(Fields.Num_likes_comments);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Num_likes_comments);
			}
			if (HasField(_internalNameDictionary[Fields.Colab_interest], dr))
			{
				if (dr[_internalNameDictionary[Fields.Colab_interest]] == DBNull.Value)
				{
					SetNull(Fields.Colab_interest);
				}
				else
				{
					Colab_interest = (long)dr[_internalNameDictionary[Fields.Colab_interest]];
					UnsetNull(Fields.Colab_interest);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Colab_interest);
			}
			if (HasField(_internalNameDictionary[Fields.Money_spent], dr))
			{
				if (dr[_internalNameDictionary[Fields.Money_spent]] == DBNull.Value)
				{
					SetNull(Fields.Money_spent);
				}
				else
				{
					Money_spent = (long)dr[_internalNameDictionary[Fields.Money_spent]];
					UnsetNull(Fields.Money_spent);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(Fields.Money_spent);
			}
			// Taken last, after every field is set.
			if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore)
			{
				// Fill leaves _isDirty untouched; only Get clears it, so a record filled from a
				// DataRow keeps whatever dirty state it had before.
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Case-sensitive scan of the reader's column names, so a column left out of a partial
		/// select is not read.
		/// </summary>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Each call rescans every column, and Get makes 76 such calls per row. Against a
			// reader with 10 columns that is up to 760 name comparisons.
			for (int i = 0; i < reader.FieldCount; i++)
			{
				// The == comparison is ordinal, so "Title" does not match a column named "title"
				// and that field is reported absent.
				if (reader.GetName(i) == fieldName)
					return true;
			}
			// This is also the result when FieldCount is 0, so an empty result schema reports
			// every column absent.
			return false;
		}

		protected bool HasField(string fieldName, DataRow row)
		{
			// Unlike the reader overload, this one asks the DataTable's column collection. The
			// answer depends on the table schema, not on which values the row happens to hold.
			return row.Table.Columns.Contains(fieldName);
		}

		
		/// <summary>
		/// Loads the row whose id equals id, selecting the listed fields plus id, or every column
		/// when the list is null or empty. Each field not selected is null-marked but its property
		/// is not assigned. The order is: build the SELECT, run it, fail if no row came back, copy
		/// each column, clear _isDirty, then take the concurrency snapshot.
		/// </summary>
		protected void Get(long id, List<DAO.Video.Fields> fields)
		{
			// [id] goes first so the key comes back even when the caller leaves Fields.Id out. If
			// the list does contain Fields.Id and it maps to id, the column is selected twice.
			string sqlFields = "[id],";
			// A null or empty list replaces the whole string with *, discarding the [id], prefix,
			// since * already includes it.
			if (fields == null || fields.Count == 0) {
				sqlFields = "*";
			} else {
				foreach (DAO.Video.Fields field in fields) {
					// Each mapped name is wrapped in square brackets and followed by a comma.
					// Duplicates in the list are not removed, so the same column can be selected
					// more than once.
					sqlFields += "["+_internalNameDictionary[field]+"],";
				}
				// With Fields.Title and Fields.Views mapped to title and views, the string is
				// "[id],[title],[views]," before trimming and "[id],[title],[views]" after.
				// TrimEnd removes the single trailing comma.
				sqlFields = sqlFields.TrimEnd(',');
			}
			// id is a long, so its text is digits with an optional minus sign. For id 42 and the
			// list above, the query is SELECT [id],[title],[views] FROM [video] WHERE id=42.
			string query = "SELECT " + sqlFields + " FROM [video] WHERE id=" + id;

			// The connection comes from SingletonConnection for this connection string and is not
			// wrapped in a using block, so this method does not dispose it. Only the command and
			// the reader are disposed here.
			SqliteConnection connection = SingletonConnection.getConnection (_connectionString);

			// The using block disposes the command on every exit path, including the rethrow in
			// the catch below.
			using (SqliteCommand cmd = new SqliteCommand ()) {
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = query;
				cmd.Connection = connection;

				// The try covers execution, the not-found check and every field copy. A failure
				// part way through leaves the fields copied so far in place and the rest as they
				// were before the call.
				try {
					// The reader is disposed when this block ends, and also when an exception
					// leaves it, before the catch below runs.
					using (SqliteDataReader rdr = cmd.ExecuteReader ()) {
						// Checking HasRows before reading matters for an unknown id. Without it
						// the loop would simply not run, yet _isDirty would still be cleared and a
						// snapshot taken of stale values.
						if (!rdr.HasRows)
							throw new RowNotFoundException ("video: Could not find row with id of " + id);
						// The loop runs once per returned row. If more than one row matched, each
						// pass overwrites the properties and the last row wins.
						while (rdr.Read ()) {
							// The key is read without a HasField or DBNull check, from the column
							// named by LayerGenPrimaryKey. If that column is missing from the
							// result or holds NULL, the indexer or the long cast throws and the
							// catch below rewraps the error.
							Id = (long)rdr[LayerGenPrimaryKey];
							UnsetNull (Fields.Id);

							// The || short-circuits, so GetOrdinal is called only when the column
							// exists and a partial select never asks for a missing ordinal. The
							// name here is a literal, while the SELECT uses
							// _internalNameDictionary, so both must spell the column identically
							// or the field stays null-marked.
							if (!HasField ("id_savegame", rdr) || rdr.IsDBNull (rdr.GetOrdinal("id_savegame"))) {
								// Unlike Fill, a column missing from a partial select only marks
								// the field null here; _isReadOnly is left as it was.
								SetNull (Fields.Id_savegame);
							} else{
								// The indexer looks the column up by name a second time after
								// GetOrdinal, and the (long) cast unboxes, so the reader must hand
								// back an Int64 for this column.
								Id_savegame = (long)rdr["id_savegame"];
								UnsetNull (Fields.Id_savegame);
							}

							if (!HasField ("id_channel", rdr) || rdr.IsDBNull (rdr.GetOrdinal("id_channel"))) {
								SetNull (Fields.Id_channel);
							} else{
								Id_channel = (long)rdr["id_channel"];
								UnsetNull (Fields.Id_channel);
							}

							if (!HasField ("id_youtuber", rdr) || rdr.IsDBNull (rdr.GetOrdinal("id_youtuber"))) {
								SetNull (Fields.Id_youtuber);
							} else{
								Id_youtuber = (long)rdr["id_youtuber"];
								UnsetNull (Fields.Id_youtuber);
							}

							if (!HasField ("video_type", rdr) || rdr.IsDBNull (rdr.GetOrdinal("video_type"))) {
								SetNull (Fields.Video_type);
							} else{
								// Video_type is unboxed as long, the same type Fill uses for it,
								// so the two paths agree on integer fields.
								Video_type = (long)rdr["video_type"];
								UnsetNull (Fields.Video_type);
							}

							if (!HasField ("title", rdr) || rdr.IsDBNull (rdr.GetOrdinal("title"))) {
								SetNull (Fields.Title);
							} else{
								// A non-string value in title throws InvalidCastException at this
								// cast, which the catch below reports with the query text.
								Title = (string)rdr["title"];
								UnsetNull (Fields.Title);
							}

							if (!HasField ("status", rdr) || rdr.IsDBNull (rdr.GetOrdinal("status"))) {
								SetNull (Fields.Status);
							} else{
								Status = (long)rdr["status"];
								UnsetNull (Fields.Status);
							}

							if (!HasField ("views", rdr) || rdr.IsDBNull (rdr.GetOrdinal("views"))) {
								SetNull (Fields.Views);
							} else{
								Views = (long)rdr["views"];
								UnsetNull (Fields.Views);
							}

							if (!HasField ("subscribers", rdr) || rdr.IsDBNull (rdr.GetOrdinal("subscribers"))) {
								SetNull (Fields.Subscribers);
							} else{
								Subscribers = (long)rdr["subscribers"];
								UnsetNull (Fields.Subscribers);
							}

							if (!HasField ("likes", rdr) || rdr.IsDBNull (rdr.GetOrdinal("likes"))) {
								SetNull (Fields.Likes);
							} else{
								// Likes is read as a long count; nothing here relates it to
								// Dislikes or Like_ratio.
								Likes = (long)rdr["likes"];
								UnsetNull (Fields.Likes);
							}

							if (!HasField ("dislikes", rdr) || rdr.IsDBNull (rdr.GetOrdinal("dislikes"))) {
								SetNull (Fields.Dislikes);
							} else{
								Dislikes = (long)rdr["dislikes"];
								UnsetNull (Fields.Dislikes);
							}

							if (!HasField ("extra_id", rdr) || rdr.IsDBNull (rdr.GetOrdinal("extra_id"))) {
								SetNull (Fields.Extra_id);
							} else{
								Extra_id = (long)rdr["extra_id"];
								UnsetNull (Fields.Extra_id);
							}

							if (!HasField ("channel_type", rdr) || rdr.IsDBNull (rdr.GetOrdinal("channel_type"))) {
								SetNull (Fields.Channel_type);
							} else{
								Channel_type = (long)rdr["channel_type"];
								UnsetNull (Fields.Channel_type);
							}

							if (!HasField ("money", rdr) || rdr.IsDBNull (rdr.GetOrdinal("money"))) {
								SetNull (Fields.Money);
							} else{
								// Here (float) unboxes, so it succeeds only when the reader
								// returns a boxed System.Single. A boxed double or long throws
								// InvalidCastException, which the catch below rewraps. Fill reads
								// the same field through Convert.ToSingle, which accepts any
								// numeric type.
								Money = (float)rdr["money"];
								UnsetNull (Fields.Money);
							}

							if (!HasField ("score_script", rdr) || rdr.IsDBNull (rdr.GetOrdinal("score_script"))) {
								SetNull (Fields.Score_script);
							} else{
								// Every score and time field in Get uses the same unboxing (float)
								// cast, so they share that type requirement.
								Score_script = (float)rdr["score_script"];
								UnsetNull (Fields.Score_script);
							}

							if (!HasField ("score_acting", rdr) || rdr.IsDBNull (rdr.GetOrdinal("score_acting"))) {
								SetNull (Fields.Score_acting);
							} else{
								Score_acting = (float)rdr["score_acting"];
								UnsetNull (Fields.Score_acting);
							}

							if (!HasField ("score_audio", rdr) || rdr.IsDBNull (rdr.GetOrdinal("score_audio"))) {
								SetNull (Fields.Score_audio);
							} else{
								Score_audio = (float)rdr["score_audio"];
								UnsetNull (Fields.Score_audio);
							}

							if (!HasField ("score_video", rdr) || rdr.IsDBNull (rdr.GetOrdinal("score_video"))) {
								SetNull (Fields.Score_video);
							} else{
								Score_video = (float)rdr["score_video"];
								UnsetNull (Fields.Score_video);
							}

							if (!HasField ("score_edition", rdr) || rdr.IsDBNull (rdr.GetOrdinal("score_edition"))) {
								SetNull (Fields.Score_edition);
							} else{
								Score_edition = (float)rdr["score_edition"];
								UnsetNull (Fields.Score_edition);
							}

							if (!HasField ("render_time", rdr) || rdr.IsDBNull (rdr.GetOrdinal("render_time"))) {
								SetNull (Fields.Render_time);
							} else{
								Render_time = (float)rdr["render_time"];
								UnsetNull (Fields.Render_time);
							}

							if (!HasField ("upload_time", rdr) || rdr.IsDBNull (rdr.GetOrdinal("upload_time"))) {
								SetNull (Fields.Upload_time);
							} else{
								Upload_time = (float)rdr["upload_time"];
								UnsetNull (Fields.Upload_time);
							}

							if (!HasField ("published_time", rdr) || rdr.IsDBNull (rdr.GetOrdinal("published_time"))) {
								SetNull (Fields.Published_time);
							} else{
								Published_time = (float)rdr["published_time"];
								UnsetNull (Fields.Published_time);
							}

							if (!HasField ("start_phase_time", rdr) || rdr.IsDBNull (rdr.GetOrdinal("start_phase_time"))) {
								SetNull (Fields.Start_phase_time);
							} else{
								Start_phase_time = (float)rdr["start_phase_time"];
								UnsetNull (Fields.Start_phase_time);
							}

							if (!HasField ("subscribers_views", rdr) || rdr.IsDBNull (rdr.GetOrdinal("subscribers_views"))) {
								SetNull (Fields.Subscribers_views);
							} else{
								// Subscribers_views is a float here, as in Fill, while subscribers
								// above is a long, so the two columns need different stored types
								// to pass their casts.
								Subscribers_views = (float)rdr["subscribers_views"];
								UnsetNull (Fields.Subscribers_views);
							}

							if (!HasField ("like_ratio_external_factor", rdr) || rdr.IsDBNull (rdr.GetOrdinal("like_ratio_external_factor"))) {
								SetNull (Fields.Like_ratio_external_factor);
							} else{
								Like_ratio_external_factor = (float)rdr["like_ratio_external_factor"];
								UnsetNull (Fields.Like_ratio_external_factor);
							}

							if (!HasField ("like_ratio", rdr) || rdr.IsDBNull (rdr.GetOrdinal("like_ratio"))) {
								SetNull (Fields.Like_ratio);
							} else{
								Like_ratio = (float)rdr["like_ratio"];
								UnsetNull (Fields.Like_ratio);
							}

							if (!HasField ("video_age", rdr) || rdr.IsDBNull (rdr.GetOrdinal("video_age"))) {
								SetNull (Fields.Video_age);
							} else{
								Video_age = (float)rdr["video_age"];
								UnsetNull (Fields.Video_age);
							}

							if (!HasField ("last_total_views", rdr) || rdr.IsDBNull (rdr.GetOrdinal("last_total_views"))) {
								SetNull (Fields.Last_total_views);
							} else{
								// Last_total_views is unboxed as long, matching Fill, so an Int64
								// from the reader is kept without rounding.
								Last_total_views = (long)rdr["last_total_views"];
								UnsetNull (Fields.Last_total_views);
							}

							if (!HasField ("progress_values", rdr) || rdr.IsDBNull (rdr.GetOrdinal("progress_values"))) {
								SetNull (Fields.Progress_values);
							} else{
								// Progress_values is taken as the raw string with no parsing, the
								// same as in Fill.
								Progress_values = (string)rdr["progress_values"];
								UnsetNull (Fields.Progress_values);
							}

							if (!HasField ("views_graf", rdr) || rdr.IsDBNull (rdr.GetOrdinal("views_graf"))) {
								SetNull (Fields.Views_graf);
							} else{
								Views_graf = (string)rdr["views_graf"];
								UnsetNull (Fields.Views_graf);
							}

							if (!HasField ("video_effects", rdr) || rdr.IsDBNull (rdr.GetOrdinal("video_effects"))) {
								SetNull (Fields.Video_effects);
							} else{
								Video_effects = (long)rdr["video_effects"];
								UnsetNull (Fields.Video_effects);
							}

							if (!HasField ("audio_effects", rdr) || rdr.IsDBNull (rdr.GetOrdinal("audio_effects"))) {
								SetNull (Fields.Audio_effects);
							} else{
								Audio_effects = (long)rdr["audio_effects"];
								UnsetNull (Fields.Audio_effects);
							}

							if (!HasField ("num_clips", rdr) || rdr.IsDBNull (rdr.GetOrdinal("num_clips"))) {
								SetNull (Fields.Num_clips);
							} else{
								Num_clips = (long)rdr["num_clips"];
								UnsetNull (Fields.Num_clips);
							}

							if (!HasField ("id_group_pc", rdr) || rdr.IsDBNull (rdr.GetOrdinal("id_group_pc"))) {
								SetNull (Fields.Id_group_pc);
							} else{
								Id_group_pc = (long)rdr["id_group_pc"];
								UnsetNull (Fields.Id_group_pc);
							}

							if (!HasField ("puntos_puzzle_edicion", rdr) || rdr.IsDBNull (rdr.GetOrdinal("puntos_puzzle_edicion"))) {
								SetNull (Fields.Puntos_puzzle_edicion);
							} else{
								// The literal puntos_puzzle_edicion has to match the dictionary
								// entry used to build the SELECT, or the field is read as absent.
								Puntos_puzzle_edicion = (long)rdr["puntos_puzzle_edicion"];
								UnsetNull (Fields.Puntos_puzzle_edicion);
							}

							if (!HasField ("virality", rdr) || rdr.IsDBNull (rdr.GetOrdinal("virality"))) {
								SetNull (Fields.Virality);
							} else{
								Virality = (float)rdr["virality"];
								UnsetNull (Fields.Virality);
							}

							if (!HasField ("starting_trending_1", rdr) || rdr.IsDBNull (rdr.GetOrdinal("starting_trending_1"))) {
								SetNull (Fields.Starting_trending_1);
							} else{
								Starting_trending_1 = (long)rdr["starting_trending_1"];
								UnsetNull (Fields.Starting_trending_1);
							}

							if (!HasField ("starting_trending_2", rdr) || rdr.IsDBNull (rdr.GetOrdinal("starting_trending_2"))) {
								SetNull (Fields.Starting_trending_2);
							} else{
								Starting_trending_2 = (long)rdr["starting_trending_2"];
								UnsetNull (Fields.Starting_trending_2);
							}

							if (!HasField ("trending_video_type", rdr) || rdr.IsDBNull (rdr.GetOrdinal("trending_video_type"))) {
								SetNull (Fields.Trending_video_type);
							} else{
								// Trending_video_type uses the float cast while video_type above
								// uses long, so the stored types of these two columns differ.
								Trending_video_type = (float)rdr["trending_video_type"];
								UnsetNull (Fields.Trending_video_type);
							}

							if (!HasField ("last_subscribers_views", rdr) || rdr.IsDBNull (rdr.GetOrdinal("last_subscribers_views"))) {
								SetNull (Fields.Last_subscribers_views);
							} else{
								Last_subscribers_views = (long)rdr["last_subscribers_views"];
								UnsetNull (Fields.Last_subscribers_views);
							}

							if (!HasField ("promo_factor", rdr) || rdr.IsDBNull (rdr.GetOrdinal("promo_factor"))) {
								SetNull (Fields.Promo_factor);
							} else{
								Promo_factor = (float)rdr["promo_factor"];
								UnsetNull (Fields.Promo_factor);
							}

							if (!HasField ("target_knowledge_entertainment", rdr) || rdr.IsDBNull (rdr.GetOrdinal("target_knowledge_entertainment"))) {
								SetNull (Fields.Target_knowledge_entertainment);
							} else{
								Target_knowledge_entertainment = (float)rdr["target_knowledge_entertainment"];
								UnsetNull (Fields.Target_knowledge_entertainment);
							}

							if (!HasField ("target_serious_humour", rdr) || rdr.IsDBNull (rdr.GetOrdinal("target_serious_humour"))) {
								SetNull (Fields.Target_serious_humour);
							} else{
								Target_serious_humour = (float)rdr["target_serious_humour"];
								UnsetNull (Fields.Target_serious_humour);
							}

							if (!HasField ("target_age", rdr) || rdr.IsDBNull (rdr.GetOrdinal("target_age"))) {
								SetNull (Fields.Target_age);
							} else{
								Target_age = (float)rdr["target_age"];
								UnsetNull (Fields.Target_age);
							}

							if (!HasField ("target_sex", rdr) || rdr.IsDBNull (rdr.GetOrdinal("target_sex"))) {
								SetNull (Fields.Target_sex);
							} else{
								Target_sex = (float)rdr["target_sex"];
								UnsetNull (Fields.Target_sex);
							}

							if (!HasField ("target_adequation", rdr) || rdr.IsDBNull (rdr.GetOrdinal("target_adequation"))) {
								SetNull (Fields.Target_adequation);
							} else{
								Target_adequation = (float)rdr["target_adequation"];
								UnsetNull (Fields.Target_adequation);
							}

							if (!HasField ("cam_resolution", rdr) || rdr.IsDBNull (rdr.GetOrdinal("cam_resolution"))) {
								SetNull (Fields.Cam_resolution);
							} else{
								Cam_resolution = (long)rdr["cam_resolution"];
								UnsetNull (Fields.Cam_resolution);
							}

							if (!HasField ("mic_filter", rdr) || rdr.IsDBNull (rdr.GetOrdinal("mic_filter"))) {
								SetNull (Fields.Mic_filter);
							} else{
								// Mic_filter is copied as a long with no mapping, so
								// interpretation of the number is left to the caller.
								Mic_filter = (long)rdr["mic_filter"];
								UnsetNull (Fields.Mic_filter);
							}

							if (!HasField ("mic_recording", rdr) || rdr.IsDBNull (rdr.GetOrdinal("mic_recording"))) {
								SetNull (Fields.Mic_recording);
							} else{
								Mic_recording = (long)rdr["mic_recording"];
								UnsetNull (Fields.Mic_recording);
							}

							if (!HasField ("energy_points", rdr) || rdr.IsDBNull (rdr.GetOrdinal("energy_points"))) {
								SetNull (Fields.Energy_points);
							} else{
								Energy_points = (long)rdr["energy_points"];
								UnsetNull (Fields.Energy_points);
							}

							if (!HasField ("render_points", rdr) || rdr.IsDBNull (rdr.GetOrdinal("render_points"))) {
								SetNull (Fields.Render_points);
							} else{
								Render_points = (long)rdr["render_points"];
								UnsetNull (Fields.Render_points);
							}

							if (!HasField ("total_score_contents", rdr) || rdr.IsDBNull (rdr.GetOrdinal("total_score_contents"))) {
								SetNull (Fields.Total_score_contents);
							} else{
								Total_score_contents = (float)rdr["total_score_contents"];
								UnsetNull (Fields.Total_score_contents);
							}

							if (!HasField ("total_score_quality", rdr) || rdr.IsDBNull (rdr.GetOrdinal("total_score_quality"))) {
								SetNull (Fields.Total_score_quality);
							} else{
								Total_score_quality = (float)rdr["total_score_quality"];
								UnsetNull (Fields.Total_score_quality);
							}

							if (!HasField ("total_score_edition", rdr) || rdr.IsDBNull (rdr.GetOrdinal("total_score_edition"))) {
								SetNull (Fields.Total_score_edition);
							} else{
								Total_score_edition = (float)rdr["total_score_edition"];
								UnsetNull (Fields.Total_score_edition);
							}

							if (!HasField ("rendered_time", rdr) || rdr.IsDBNull (rdr.GetOrdinal("rendered_time"))) {
								SetNull (Fields.Rendered_time);
							} else{
								Rendered_time = (float)rdr["rendered_time"];
								UnsetNull (Fields.Rendered_time);
							}

							if (!HasField ("uploaded_time", rdr) || rdr.IsDBNull (rdr.GetOrdinal("uploaded_time"))) {
								SetNull (Fields.Uploaded_time);
							} else{
								Uploaded_time = (float)rdr["uploaded_time"];
								UnsetNull (Fields.Uploaded_time);
							}

							if (!HasField ("money_crowdfunding", rdr) || rdr.IsDBNull (rdr.GetOrdinal("money_crowdfunding"))) {
								SetNull (Fields.Money_crowdfunding);
							} else{
								Money_crowdfunding = (float)rdr["money_crowdfunding"];
								UnsetNull (Fields.Money_crowdfunding);
							}

							if (!HasField ("interest", rdr) || rdr.IsDBNull (rdr.GetOrdinal("interest"))) {
								SetNull (Fields.Interest);
							} else{
								Interest = (float)rdr["interest"];
								UnsetNull (Fields.Interest);
							}

							if (!HasField ("automatic", rdr) || rdr.IsDBNull (rdr.GetOrdinal("automatic"))) {
								SetNull (Fields.Automatic);
							} else{
								// Automatic is a long here, as in Fill, so the reader must return
								// Int64 for it, not a boolean.
								Automatic = (long)rdr["automatic"];
								UnsetNull (Fields.Automatic);
							}

							if (!HasField ("publish_asap", rdr) || rdr.IsDBNull (rdr.GetOrdinal("publish_asap"))) {
								SetNull (Fields.Publish_asap);
							} else{
								Publish_asap = (long)rdr["publish_asap"];
								UnsetNull (Fields.Publish_asap);
							}

							if (!HasField ("copyright", rdr) || rdr.IsDBNull (rdr.GetOrdinal("copyright"))) {
								SetNull (Fields.Copyright);
							} else{
								Copyright = (long)rdr["copyright"];
								UnsetNull (Fields.Copyright);
							}

							if (!HasField ("strike", rdr) || rdr.IsDBNull (rdr.GetOrdinal("strike"))) {
								SetNull (Fields.Strike);
							} else{
								Strike = (long)rdr["strike"];
								UnsetNull (Fields.Strike);
							}

							if (!HasField ("strike_fixed", rdr) || rdr.IsDBNull (rdr.GetOrdinal("strike_fixed"))) {
								SetNull (Fields.Strike_fixed);
							} else{
								Strike_fixed = (long)rdr["strike_fixed"];
								UnsetNull (Fields.Strike_fixed);
							}

							if (!HasField ("views_organic", rdr) || rdr.IsDBNull (rdr.GetOrdinal("views_organic"))) {
								SetNull (Fields.Views_organic);
							} else{
								Views_organic = (long)rdr["views_organic"];
								UnsetNull (Fields.Views_organic);
							}

							if (!HasField ("views_subcribers", rdr) || rdr.IsDBNull (rdr.GetOrdinal("views_subcribers"))) {
								SetNull (Fields.Views_subcribers);
							} else{
								// The literal views_subcribers has to match the dictionary entry
								// for Fields.Views_subcribers, which Fill also uses to find the
								// column.
								Views_subcribers = (long)rdr["views_subcribers"];
								UnsetNull (Fields.Views_subcribers);
							}

							if (!HasField ("id_interviewed", rdr) || rdr.IsDBNull (rdr.GetOrdinal("id_interviewed"))) {
								SetNull (Fields.Id_interviewed);
							} else{
								Id_interviewed = (long)rdr["id_interviewed"];
								UnsetNull (Fields.Id_interviewed);
							}

							if (!HasField ("scene", rdr) || rdr.IsDBNull (rdr.GetOrdinal("scene"))) {
								SetNull (Fields.Scene);
							} else{
								Scene = (long)rdr["scene"];
								UnsetNull (Fields.Scene);
							}

							if (!HasField ("publish_date", rdr) || rdr.IsDBNull (rdr.GetOrdinal("publish_date"))) {
								SetNull (Fields.Publish_date);
							} else{
								// Publish_date is unboxed as float, so it shares the float
								// precision limits noted for Fill.
								Publish_date = (float)rdr["publish_date"];
								UnsetNull (Fields.Publish_date);
							}

							if (!HasField ("absolute_score", rdr) || rdr.IsDBNull (rdr.GetOrdinal("absolute_score"))) {
								SetNull (Fields.Absolute_score);
							} else{
								Absolute_score = (float)rdr["absolute_score"];
								UnsetNull (Fields.Absolute_score);
							}

							if (!HasField ("percent_score", rdr) || rdr.IsDBNull (rdr.GetOrdinal("percent_score"))) {
								SetNull (Fields.Percent_score);
							} else{
								Percent_score = (float)rdr["percent_score"];
								UnsetNull (Fields.Percent_score);
							}

							if (!HasField ("extra_id2", rdr) || rdr.IsDBNull (rdr.GetOrdinal("extra_id2"))) {
								SetNull (Fields.Extra_id2);
							} else{
								// Extra_id2 is read independently of Extra_id and Extra_id3; each
								// has its own column and null marker.
								Extra_id2 = (long)rdr["extra_id2"];
								UnsetNull (Fields.Extra_id2);
							}

							if (!HasField ("croma", rdr) || rdr.IsDBNull (rdr.GetOrdinal("croma"))) {
								SetNull (Fields.Croma);
							} else{
								Croma = (long)rdr["croma"];
								UnsetNull (Fields.Croma);
							}

							if (!HasField ("extra_id3", rdr) || rdr.IsDBNull (rdr.GetOrdinal("extra_id3"))) {
								SetNull (Fields.Extra_id3);
							} else{
								Extra_id3 = (long)rdr["extra_id3"];
								UnsetNull (Fields.Extra_id3);
							}

							if (!HasField ("collaborator_extra", rdr) || rdr.IsDBNull (rdr.GetOrdinal("collaborator_extra"))) {
								SetNull (Fields.Collaborator_extra);
							} else{
								Collaborator_extra = (long)rdr["collaborator_extra"];
								UnsetNull (Fields.Collaborator_extra);
							}

							if (!HasField ("num_likes_comments", rdr) || rdr.IsDBNull (rdr.GetOrdinal("num_likes_comments"))) {
								SetNull (Fields.Num_likes_comments);
							} else{
								Num_likes_comments = (long)rdr["num_likes_comments"];
								UnsetNull (Fields.Num_likes_comments);
							}

							if (!HasField ("colab_interest", rdr) || rdr.IsDBNull (rdr.GetOrdinal("colab_interest"))) {
								SetNull (Fields.Colab_interest);
							} else{
								Colab_interest = (long)rdr["colab_interest"];
								UnsetNull (Fields.Colab_interest);
							}

							if (!HasField ("money_spent", rdr) || rdr.IsDBNull (rdr.GetOrdinal("money_spent"))) {
								SetNull (Fields.Money_spent);
							} else{
								// money_spent is read as a long while money above is a float, so
								// the two columns need different stored types to pass their casts.
								Money_spent = (long)rdr["money_spent"];
								UnsetNull (Fields.Money_spent);
							}

						}
						// _isDirty is cleared only after every assignment, so the loaded values
						// count as unchanged whatever the setters did while loading. This line is
						// reached only when at least one row came back.
						_isDirty = false;

						// The snapshot is taken only after every field is set, so later change
						// checks compare against the state exactly as it was loaded. With
						// concurrency set to Ignore, no snapshot is taken and the previous array is
						// left as it was.
						if (_concurrency != DAO.Video.ConcurrencyOptions.Ignore)
							_concurrencyArray = GetSerializedObject(this);
					}
				} catch (Exception e) {
					// Any failure inside the try, including the RowNotFoundException above, is
					// rewrapped as a plain Exception whose message is "SQL: " plus the query, with
					// the original as InnerException. For a missing id 7 with no field list, the
					// message is "SQL: SELECT * FROM [video] WHERE id=7" and the inner message is
					// "video: Could not find row with id of 7". A caller catching
					// RowNotFoundException directly will not match it at the top level.
					throw new Exception ("SQL: " + cmd.CommandText, e);
				}
			}
		}
	}
}
