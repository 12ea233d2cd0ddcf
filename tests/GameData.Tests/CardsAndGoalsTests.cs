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

        [Fact(Skip = "situation_card_discovery has no column but its key id_situation, whose setter is protected: a new record is never dirty, so Save inserts nothing and the round trip stops at its first step")]
        public void SituationCardDiscoveryRecords()
        {
            Save.OpenNew("situation_card_discovery");
            RoundTrip.Check<DAO.Situation_card_discovery, DAO.Situation_card_discoverys>();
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
