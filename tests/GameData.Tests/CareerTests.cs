/*
 * Puts each career table through RoundTrip.Check: youtubers, channels, networks, companies, talent
 * trees, courses, exams and player state. Every test makes the same two calls: Save.OpenNew with
 * the table name, then Check with the record class and its list class as type arguments. In every
 * test the string given to OpenNew is the record class name in lower case. No two tests open the
 * same name.
 */
using Xunit;

namespace GameData.Tests
{
    public class CareerTests
    {
        [Fact]
        public void YoutuberRecords()
        {
            // OpenNew comes first in each test, ahead of the check that works on that table.
            Save.OpenNew("youtuber");
            RoundTrip.Check<DAO.Youtuber, DAO.Youtubers>();
        }

        [Fact]
        public void Youtuber_skillRecords()
        {
            Save.OpenNew("youtuber_skill");
            RoundTrip.Check<DAO.Youtuber_skill, DAO.Youtuber_skills>();
        }

        [Fact]
        public void ChannelRecords()
        {
            Save.OpenNew("channel");
            RoundTrip.Check<DAO.Channel, DAO.Channels>();
        }

        [Fact]
        public void Channel_statsRecords()
        {
            // The list class is the record name plus an s even when the name already ends in s,
            // which gives Channel_statss.
            Save.OpenNew("channel_stats");
            RoundTrip.Check<DAO.Channel_stats, DAO.Channel_statss>();
        }

        [Fact]
        public void NetworkRecords()
        {
            Save.OpenNew("network");
            RoundTrip.Check<DAO.Network, DAO.Networks>();
        }

        [Fact]
        public void Network_userRecords()
        {
            Save.OpenNew("network_user");
            RoundTrip.Check<DAO.Network_user, DAO.Network_users>();
        }

        [Fact]
        public void CompanyRecords()
        {
            Save.OpenNew("company");
            // The same rule gives Companys rather than an English plural, and the type must be
            // written that way.
            RoundTrip.Check<DAO.Company, DAO.Companys>();
        }

        [Fact]
        public void Company_dataRecords()
        {
            Save.OpenNew("company_data");
            RoundTrip.Check<DAO.Company_data, DAO.Company_datas>();
        }

        [Fact]
        public void CastigRecords()
        {
            // Castig is used as the class is named, and its table string follows the same
            // lower-case pattern.
            Save.OpenNew("castig");
            RoundTrip.Check<DAO.Castig, DAO.Castigs>();
        }

        [Fact]
        public void Talent_treeRecords()
        {
            Save.OpenNew("talent_tree");
            RoundTrip.Check<DAO.Talent_tree, DAO.Talent_trees>();
        }

        [Fact]
        public void Talent_tree_ownedRecords()
        {
            Save.OpenNew("talent_tree_owned");
            RoundTrip.Check<DAO.Talent_tree_owned, DAO.Talent_tree_owneds>();
        }

        [Fact]
        public void CourseRecords()
        {
            Save.OpenNew("course");
            RoundTrip.Check<DAO.Course, DAO.Courses>();
        }

        [Fact]
        public void Course_stateRecords()
        {
            Save.OpenNew("course_state");
            RoundTrip.Check<DAO.Course_state, DAO.Course_states>();
        }

        [Fact]
        public void ExamRecords()
        {
            Save.OpenNew("exam");
            RoundTrip.Check<DAO.Exam, DAO.Exams>();
        }

        [Fact]
        public void Player_dataRecords()
        {
            Save.OpenNew("player_data");
            RoundTrip.Check<DAO.Player_data, DAO.Player_datas>();
        }

        [Fact]
        public void Post_tutorial_stateRecords()
        {
            Save.OpenNew("post_tutorial_state");
            RoundTrip.Check<DAO.Post_tutorial_state, DAO.Post_tutorial_states>();
        }
    }
}
