/*
 * Runs RoundTrip.Check for the song, radio, royalty, concert, ticket and instrument tables, each
 * in a slot of its own opened by Save.OpenNew. The first type argument is the record class: Check
 * reads its Fields enum, its ConcurrencyOptions enum, its key and its table name by reflection.
 * The second is the list class, which Check fills through GetAll and GetBySqlStatement.
 */
using Xunit;

namespace GameData.Tests
{
    public class MusicTests
    {
        [Fact]
        public void Music_songRecords()
        {
            // OpenNew must come first, since Check works on whatever slot is open and takes no
            // path of its own.
            Save.OpenNew("music_song");
            RoundTrip.Check<DAO.Music_song, DAO.Music_songs>();
        }

        [Fact]
        public void Music_song_defaultRecords()
        {
            Save.OpenNew("music_song_default");
            RoundTrip.Check<DAO.Music_song_default, DAO.Music_song_defaults>();
        }

        [Fact]
        public void Music_song_ownedRecords()
        {
            Save.OpenNew("music_song_owned");
            RoundTrip.Check<DAO.Music_song_owned, DAO.Music_song_owneds>();
        }

        [Fact]
        public void Music_song_artistRecords()
        {
            Save.OpenNew("music_song_artist");
            RoundTrip.Check<DAO.Music_song_artist, DAO.Music_song_artists>();
        }

        [Fact]
        public void Music_song_price_dataRecords()
        {
            Save.OpenNew("music_song_price_data");
            RoundTrip.Check<DAO.Music_song_price_data, DAO.Music_song_price_datas>();
        }

        [Fact]
        public void Radio_station_dataRecords()
        {
            Save.OpenNew("radio_station_data");
            RoundTrip.Check<DAO.Radio_station_data, DAO.Radio_station_datas>();
        }

        [Fact]
        public void Radio_station_songRecords()
        {
            Save.OpenNew("radio_station_song");
            RoundTrip.Check<DAO.Radio_station_song, DAO.Radio_station_songs>();
        }

        [Fact]
        public void Radio_station_subscribedRecords()
        {
            Save.OpenNew("radio_station_subscribed");
            RoundTrip.Check<DAO.Radio_station_subscribed, DAO.Radio_station_subscribeds>();
        }

        [Fact]
        public void Royalty_dataRecords()
        {
            Save.OpenNew("royalty_data");
            RoundTrip.Check<DAO.Royalty_data, DAO.Royalty_datas>();
        }

        [Fact]
        public void Concert_dataRecords()
        {
            Save.OpenNew("concert_data");
            RoundTrip.Check<DAO.Concert_data, DAO.Concert_datas>();
        }

        [Fact]
        public void Tickets_price_followersRecords()
        {
            Save.OpenNew("tickets_price_followers");
            // Check only constrains the first argument, so a list class that doesn't hold the
            // record class fails at run time, at its Cast to T, not at compile time.
            RoundTrip.Check<DAO.Tickets_price_followers, DAO.Tickets_price_followerss>();
        }

        [Fact]
        public void Instrument_dataRecords()
        {
            Save.OpenNew("instrument_data");
            RoundTrip.Check<DAO.Instrument_data, DAO.Instrument_datas>();
        }

        [Fact]
        public void Instrument_ownedRecords()
        {
            Save.OpenNew("instrument_owned");
            RoundTrip.Check<DAO.Instrument_owned, DAO.Instrument_owneds>();
        }

        [Fact]
        public void Adecuation_instrument_genreRecords()
        {
            Save.OpenNew("adecuation_instrument_genre");
            RoundTrip.Check<DAO.Adecuation_instrument_genre, DAO.Adecuation_instrument_genres>();
        }
    }
}
