/*
 * Runs the shared record checks in RoundTrip.Check against each table's DAO class and its list
 * class, then a Strict concurrency case where digits move between two columns of a row. Every test
 * first calls Save.OpenNew, which closes the open connection, points the Application folders at a
 * new temporary folder and opens a new slot there, so no test sees another's rows. The assembly
 * turns off parallel runs because that connection and those folders are static.
 */
using Xunit;

namespace GameData.Tests
{
    public class GamesAndItemsTests
    {
        /// <summary>
        /// Each fact below follows one pattern: a new slot, then the insert, update, list,
        /// read-only, Strict, null and delete sequence on one table. To cover another table, copy a
        /// fact with its DAO class and list class.
        /// </summary>
        [Fact]
        public void Gaming_gameRecords()
        {
            Save.OpenNew("gaming_game");
            RoundTrip.Check<DAO.Gaming_game, DAO.Gaming_games>();
        }

        [Fact]
        public void Gaming_game_defaultRecords()
        {
            Save.OpenNew("gaming_game_default");
            RoundTrip.Check<DAO.Gaming_game_default, DAO.Gaming_game_defaults>();
        }

        [Fact]
        public void Gaming_game_ownedRecords()
        {
            Save.OpenNew("gaming_game_owned");
            RoundTrip.Check<DAO.Gaming_game_owned, DAO.Gaming_game_owneds>();
        }

        [Fact]
        public void Gaming_genreRecords()
        {
            Save.OpenNew("gaming_genre");
            RoundTrip.Check<DAO.Gaming_genre, DAO.Gaming_genres>();
        }

        [Fact]
        public void Gaming_name_generationRecords()
        {
            Save.OpenNew("gaming_name_generation");
            RoundTrip.Check<DAO.Gaming_name_generation, DAO.Gaming_name_generations>();
        }

        [Fact]
        public void Gaming_platformRecords()
        {
            Save.OpenNew("gaming_platform");
            RoundTrip.Check<DAO.Gaming_platform, DAO.Gaming_platforms>();
        }

        [Fact]
        public void Gaming_platforms_ownedRecords()
        {
            Save.OpenNew("gaming_platforms_owned");
            RoundTrip.Check<DAO.Gaming_platforms_owned, DAO.Gaming_platforms_owneds>();
        }

        [Fact]
        public void Genre_platform_adecuationRecords()
        {
            Save.OpenNew("genre_platform_adecuation");
            RoundTrip.Check<DAO.Genre_platform_adecuation, DAO.Genre_platform_adecuations>();
        }

        [Fact]
        public void Cloth_itemRecords()
        {
            Save.OpenNew("cloth_item");
            RoundTrip.Check<DAO.Cloth_item, DAO.Cloth_items>();
        }

        [Fact]
        public void Cloth_ownedRecords()
        {
            Save.OpenNew("cloth_owned");
            RoundTrip.Check<DAO.Cloth_owned, DAO.Cloth_owneds>();
        }

        [Fact]
        public void Decoration_itemRecords()
        {
            Save.OpenNew("decoration_item");
            RoundTrip.Check<DAO.Decoration_item, DAO.Decoration_items>();
        }

        [Fact]
        public void Decoration_ownedRecords()
        {
            Save.OpenNew("decoration_owned");
            RoundTrip.Check<DAO.Decoration_owned, DAO.Decoration_owneds>();
        }

        [Fact]
        public void Avatar_pieceRecords()
        {
            Save.OpenNew("avatar_piece");
            RoundTrip.Check<DAO.Avatar_piece, DAO.Avatar_pieces>();
        }

        [Fact]
        public void Technology_itemRecords()
        {
            Save.OpenNew("technology_item");
            RoundTrip.Check<DAO.Technology_item, DAO.Technology_items>();
        }

        [Fact]
        public void Technology_ownedRecords()
        {
            Save.OpenNew("technology_owned");
            RoundTrip.Check<DAO.Technology_owned, DAO.Technology_owneds>();
        }

        [Fact]
        public void Delivery_dataRecords()
        {
            Save.OpenNew("delivery_data");
            RoundTrip.Check<DAO.Delivery_data, DAO.Delivery_datas>();
        }

        /// <summary>
        /// Strict concurrency on the tables whose snapshot is the text of their numbers: a row where
        /// digits moved from one column to the next (1, 23 to 12, 3) has changed.
        /// </summary>
        [Fact]
        public void StrictSeesDigitsMovedBetweenColumns()
        {
            Save.OpenNew("digits");
            // The row starts as (1, 23) and later becomes (12, 3). Both give the digits 123 in
            // column order, so a check that joined the column texts with no boundary would see no
            // change.
            DAO.Cloth_owned cloth = new DAO.Cloth_owned { Id_savegame = 1, Id_cloth = 23 };
            cloth.Save();
            // The Strict copy is loaded before the other instance saves, so it holds the row as
            // (1, 23).
            DAO.Cloth_owned strictCloth = new DAO.Cloth_owned(cloth.Id, DAO.Cloth_owned.ConcurrencyOptions.Strict);
            cloth.Id_savegame = 12;
            cloth.Id_cloth = 3;
            // The stored row is now (12, 3).
            cloth.Save();
            // The Strict copy changes a column the other instance did not touch, so any refusal
            // can only come from the snapshot comparison.
            strictCloth.Id_cloth = 4;
            // OutOfSyncException is expected because the stored row no longer matches the copy's
            // snapshot, even though the digits read in order are the same.
            Assert.Throws<DAO.OutOfSyncException>(() => strictCloth.Save());

            DAO.Genre_platform_adecuation adecuation = new DAO.Genre_platform_adecuation { Genre = 1, Platform = 23 };
            adecuation.Save();
            DAO.Genre_platform_adecuation strictAdecuation = new DAO.Genre_platform_adecuation(adecuation.Id, DAO.Genre_platform_adecuation.ConcurrencyOptions.Strict);
            adecuation.Genre = 12;
            adecuation.Platform = 3;
            adecuation.Save();
            // Here the moved digits are in Genre and Platform, and the Strict copy changes Score
            // instead.
            strictAdecuation.Score = 4;
            Assert.Throws<DAO.OutOfSyncException>(() => strictAdecuation.Save());

            DAO.Gaming_platforms_owned platform = new DAO.Gaming_platforms_owned { Id_savegame = 1, Id_platform = 23 };
            platform.Save();
            DAO.Gaming_platforms_owned strictPlatform = new DAO.Gaming_platforms_owned(platform.Id, DAO.Gaming_platforms_owned.ConcurrencyOptions.Strict);
            platform.Id_savegame = 12;
            platform.Id_platform = 3;
            platform.Save();
            // Active is the column the Strict copy changes, away from the moved Id_savegame and
            // Id_platform.
            strictPlatform.Active = 4;
            Assert.Throws<DAO.OutOfSyncException>(() => strictPlatform.Save());

            DAO.Music_song song = new DAO.Music_song { Id_genre = 1, Id_company_discografica = 23 };
            song.Save();
            DAO.Music_song strictSong = new DAO.Music_song(song.Id, DAO.Music_song.ConcurrencyOptions.Strict);
            song.Id_genre = 12;
            song.Id_company_discografica = 3;
            song.Save();
            // Music_song is checked here too: the moved pair is Id_genre and
            // Id_company_discografica, and Hype is the change the Strict copy tries to save.
            strictSong.Hype = 4;
            Assert.Throws<DAO.OutOfSyncException>(() => strictSong.Save());
        }
    }
}
