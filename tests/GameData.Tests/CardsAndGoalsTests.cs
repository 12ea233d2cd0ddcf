/*
 * Exercises the card, mission, event, agenda and life-objective tables through their DAO classes.
 * Each test first calls Save.OpenNew with the table's name, which is the record class name in
 * lower case. Most tests then pass the record class and its list class, which is the record name
 * plus an s, to RoundTrip.Check. The discovery table is instead driven step by step: a raw insert,
 * a load by key, a list query, a delete, and then a new record saved twice.
 */
using System;
using Xunit;

namespace GameData.Tests
{
    public class CardsAndGoalsTests
    {
        [Fact]
        public void SituationCardRecords()
        {
            Save.OpenNew("situation_card");
            RoundTrip.Check<DAO.Situation_card, DAO.Situation_cards>();
        }

        /// <summary>
        /// The table holds only its key, the id of a discovered card, whose setter is protected: a
        /// row comes in through SQL or through Save of a record marked dirty, and the DAO classes
        /// load, list and delete it.
        /// </summary>
        [Fact]
        public void SituationCardDiscoveryRecords()
        {
            Save.OpenNew("situation_card_discovery");
            // The row goes in through raw SQL, with {0} filled from the argument, so the DAO's own
            // insert plays no part in this first half.
            DAO.SQL.ExecuteNonQuery("INSERT INTO [situation_card_discovery] ([id_situation]) VALUES ({0})", 42);
            DAO.Situation_card_discovery found = new DAO.Situation_card_discovery(42);
            Assert.Equal(42, found.Id_situation);
            DAO.Situation_card_discoverys all = new DAO.Situation_card_discoverys();
            // GetBySqlStatement fills the list from the query, and Assert.Single fails unless
            // exactly one row matched.
            all.GetBySqlStatement("SELECT * FROM [situation_card_discovery] WHERE [id_situation]={0}", 42);
            Assert.Equal(42, Assert.Single(all).Id_situation);
            found.Delete();
            // ThrowsAny accepts any exception type because the load wraps its failure;
            // RowNotFoundException is expected only as the inner exception.
            Exception e = Assert.ThrowsAny<Exception>(() => new DAO.Situation_card_discovery(42));
            Assert.IsType<DAO.RowNotFoundException>(e.InnerException);

            // A new record marked dirty is inserted with a key of its own, and saved again.
            DAO.Situation_card_discovery card = new DAO.Situation_card_discovery();
            // Nulling the key is the dirty mark here, and the load that follows works only if Save
            // wrote the new key back into card.
            card.SetNull(DAO.Situation_card_discovery.Fields.Id_situation);
            card.Save();
            DAO.Situation_card_discovery saved = new DAO.Situation_card_discovery(card.Id_situation);
            // The reloaded record is marked and saved again, and the last assert checks that a row
            // is still found under that same key.
            saved.SetNull(DAO.Situation_card_discovery.Fields.Id_situation);
            saved.Save();
            Assert.Equal(card.Id_situation, new DAO.Situation_card_discovery(card.Id_situation).Id_situation);
        }

        [Fact]
        public void ActionCardRecords()
        {
            Save.OpenNew("action_card");
            RoundTrip.Check<DAO.Action_card, DAO.Action_cards>();
        }

        [Fact]
        public void ActionCardOwnedRecords()
        {
            Save.OpenNew("action_card_owned");
            RoundTrip.Check<DAO.Action_card_owned, DAO.Action_card_owneds>();
        }

        [Fact]
        public void MissionRecords()
        {
            Save.OpenNew("mission");
            RoundTrip.Check<DAO.Mission, DAO.Missions>();
        }

        [Fact]
        public void MissionDataRecords()
        {
            Save.OpenNew("mission_data");
            RoundTrip.Check<DAO.Mission_data, DAO.Mission_datas>();
        }

        [Fact]
        public void EventRecords()
        {
            Save.OpenNew("event");
            RoundTrip.Check<DAO.Event, DAO.Events>();
        }

        [Fact]
        public void EventDataRecords()
        {
            Save.OpenNew("event_data");
            RoundTrip.Check<DAO.Event_data, DAO.Event_datas>();
        }

        [Fact]
        public void AgendaRecords()
        {
            Save.OpenNew("agenda");
            RoundTrip.Check<DAO.Agenda, DAO.Agendas>();
        }

        [Fact]
        public void LifeObjectiveRecords()
        {
            Save.OpenNew("life_objective");
            RoundTrip.Check<DAO.Life_objective, DAO.Life_objectives>();
        }

        [Fact]
        public void LifeObjectiveCountRecords()
        {
            Save.OpenNew("life_objective_count");
            RoundTrip.Check<DAO.Life_objective_count, DAO.Life_objective_counts>();
        }
    }
}
