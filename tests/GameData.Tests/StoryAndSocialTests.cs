/*
 * Round-trip tests for the story, narrative-step, NPC-action and social-network record types. Each
 * test calls Save.OpenNew with a name of its own, then passes RoundTrip.Check the record type
 * followed by its collection type. One extra test saves a single narrative step and reloads it by
 * Id to compare its Time exactly.
 */
using Xunit;

namespace GameData.Tests
{
    public class StoryAndSocialTests
    {
        [Fact]
        public void StoryRecords()
        {
            // Every test here opens its save under a different name before any record is built or
            // checked.
            Save.OpenNew("story");
            RoundTrip.Check<DAO.Story, DAO.Storys>();
        }

        [Fact]
        public void Story_dataRecords()
        {
            Save.OpenNew("story_data");
            RoundTrip.Check<DAO.Story_data, DAO.Story_datas>();
        }

        [Fact]
        public void Mini_historiaRecords()
        {
            Save.OpenNew("mini_historia");
            RoundTrip.Check<DAO.Mini_historia, DAO.Mini_historias>();
        }

        [Fact]
        public void Mini_historia_responseRecords()
        {
            Save.OpenNew("mini_historia_response");
            RoundTrip.Check<DAO.Mini_historia_response, DAO.Mini_historia_responses>();
        }

        [Fact]
        public void Narrativa_pasosRecords()
        {
            Save.OpenNew("narrativa_pasos");
            // The collection type is the record name plus s even when that name already ends in s,
            // which gives Narrativa_pasoss.
            RoundTrip.Check<DAO.Narrativa_pasos, DAO.Narrativa_pasoss>();
        }

        /// <summary>
        /// The round trip's values (n + 0.5) survive any float binding; a time with all of a float's
        /// digits must come back the same too.
        /// </summary>
        [Fact]
        public void Narrativa_pasosTimeKeepsEveryDigit()
        {
            // This name differs from the round-trip test's narrativa_pasos, so the two tests do
            // not open a save under the same name.
            Save.OpenNew("narrativa_pasos_time");
            // 123456.789f is held as the nearest float, 123456.7890625, because floats at this
            // size step by 2^-7 = 0.0078125. Written with only seven significant digits it would
            // read back as 123456.8 and fail.
            DAO.Narrativa_pasos step = new DAO.Narrativa_pasos { Time = 123456.789f };
            step.Save();
            // The record is read back through the constructor that takes the Id left on step after
            // Save. Assert.Equal compares these floats with no tolerance.
            Assert.Equal(123456.789f, new DAO.Narrativa_pasos(step.Id).Time);
        }

        [Fact]
        public void Npc_cross_actionsRecords()
        {
            Save.OpenNew("npc_cross_actions");
            RoundTrip.Check<DAO.Npc_cross_actions, DAO.Npc_cross_actionss>();
        }

        [Fact]
        public void Npc_proactive_actionsRecords()
        {
            Save.OpenNew("npc_proactive_actions");
            RoundTrip.Check<DAO.Npc_proactive_actions, DAO.Npc_proactive_actionss>();
        }

        [Fact]
        public void Npc_response_actionRecords()
        {
            Save.OpenNew("npc_response_action");
            RoundTrip.Check<DAO.Npc_response_action, DAO.Npc_response_actions>();
        }

        [Fact]
        public void Social_networkRecords()
        {
            Save.OpenNew("social_network");
            RoundTrip.Check<DAO.Social_network, DAO.Social_networks>();
        }

        [Fact]
        public void Social_network_friendRecords()
        {
            Save.OpenNew("social_network_friend");
            RoundTrip.Check<DAO.Social_network_friend, DAO.Social_network_friends>();
        }

        [Fact]
        public void Friend_dataRecords()
        {
            Save.OpenNew("friend_data");
            RoundTrip.Check<DAO.Friend_data, DAO.Friend_datas>();
        }
    }
}
