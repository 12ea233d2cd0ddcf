/*
 * Round-trip tests for the video record types and their comment, effect, hint and tactic records.
 * Each test opens a save under its own name with Save.OpenNew, then passes RoundTrip.Check a
 * record type and its collection type.
 */
using Xunit;

namespace GameData.Tests
{
    public class VideoTests
    {
        [Fact]
        public void VideoRecords()
        {
            Save.OpenNew("video");
            RoundTrip.Check<DAO.Video, DAO.Videos>();
        }

        [Fact]
        public void VideoTypeRecords()
        {
            // The method names drop the underscores, but the save name and the DAO types keep
            // them.
            Save.OpenNew("video_type");
            RoundTrip.Check<DAO.Video_type, DAO.Video_types>();
        }

        [Fact]
        public void VideoCommentRecords()
        {
            Save.OpenNew("video_comment");
            RoundTrip.Check<DAO.Video_comment, DAO.Video_comments>();
        }

        [Fact]
        public void VideoEditorEffectsRecords()
        {
            Save.OpenNew("video_editor_effects");
            // Video_editor_effectss keeps the doubled s that comes from adding s to a name already
            // ending in s.
            RoundTrip.Check<DAO.Video_editor_effects, DAO.Video_editor_effectss>();
        }

        [Fact]
        public void VideoAdecuantionHintRecords()
        {
            Save.OpenNew("video_adecuantion_hint");
            RoundTrip.Check<DAO.Video_adecuantion_hint, DAO.Video_adecuantion_hints>();
        }

        [Fact]
        public void VideoInstrumentTacticRecords()
        {
            Save.OpenNew("video_instrument_tactic");
            RoundTrip.Check<DAO.Video_instrument_tactic, DAO.Video_instrument_tactics>();
        }
    }
}
