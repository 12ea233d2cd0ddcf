/*
 * Checks the save-slot side of SqliteDatabase and the DAO SQL helpers: opening and upgrading
 * slots, a temporary database, checkpoints and integrity repair, slot listing and path building,
 * connection release, the full-disk handler, formatted statements, and the shared record checks on
 * the savegame table. Each test starts with Save.OpenNew for a fresh folder, and several then open
 * more slots there with Save.Open, which makes the slot opened last the current one. Static hooks
 * are reset in finally blocks, so a failed assertion doesn't leave them set for later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace GameData.Tests
{
    public class SaveSlotTests
    {
        [Fact]
        public void NewSlotIsMadeFromTheBundledDatabase()
        {
            string path = Save.OpenNew("slot1");
            Assert.True(File.Exists(path));
            // StartDB also sets the path DAO.SQL uses, so every DAO call after it goes to this
            // slot.
            Assert.Equal(path, DAO.SQL.DBPATH);
            // The slot's connection is opened in exclusive locking mode.
            Assert.Equal("exclusive", new Mono.Data.Sqlite.SqliteCommand("PRAGMA locking_mode", DAO.SingletonConnection.connection).ExecuteScalar());
            DAO.Savegame game = new DAO.Savegame { Name = "first", Money = 12.5f };
            game.Save();
            Assert.Equal("first", new DAO.Savegame(game.Id).Name);
        }

        [Fact]
        public void OlderSlotIsUpgradedAndStamped()
        {
            string path = Save.OpenNew("old");
            // A savegame row with Db_version 1 makes the slot older than SqliteDatabase.DBVersion.
            // Dropping life_objective gives the upgrade a table to recreate.
            new DAO.Savegame { Db_version = 1 }.Save();
            DAO.SQL.ExecuteNonQuery("DROP TABLE [life_objective]");
            // Opening another slot moves the connection off old, so opening old again runs the
            // version check again.
            Save.Open("other");
            int lines = 0;
            // The handler counts one call per applied line of the updater script.
            SqliteDatabase.OnBDLineUpdatedEvent = () => lines++;
            try
            {
                Save.Open("old");
            }
            finally
            {
                SqliteDatabase.OnBDLineUpdatedEvent = null;
            }
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "youtubers_db_structure_updater.txt"));
            // Every non-blank line of the bundled updater file must have been applied. For
            // example, a file of 40 lines with 3 blank ones gives 37 calls.
            Assert.Equal(schema.Split('\n').Count(l => l.Trim().Length > 0), lines);
            DAO.Savegames games = new DAO.Savegames();
            games.GetAll();
            Assert.Equal(SqliteDatabase.DBVersion, games[0].Db_version);
            // The DELETE succeeds with 0 rows, so life_objective was recreated and is empty.
            Assert.Equal(0, DAO.SQL.ExecuteNonQuery("DELETE FROM [life_objective]"));
        }

        [Fact]
        public void TemporaryDatabaseOpens()
        {
            Save.OpenNew("unused");
            // The temporary path belongs to no named slot, yet StartDB opens it the same way.
            string path = SqliteDatabase.getTempDBPath();
            bool called = false;
            Save.Database().StartDB(path, () => called = true);
            Assert.True(called);
            Assert.True(File.Exists(path));
            new DAO.Savegame { Name = "temp" }.Save();
            DAO.Savegames games = new DAO.Savegames();
            // The statement writes its own quotes around '{0}' for the string argument.
            games.GetBySqlStatement("SELECT * FROM [savegame] WHERE name='{0}'", "temp");
            Assert.Single(games);
        }

        [Fact]
        public void IntegrityAndCheckpoints()
        {
            string path = Save.OpenNew("slot");
            new DAO.Savegame { Name = "kept" }.Save();
            // A slot has no checkpoint file until createCheckpoint runs; the form with no argument
            // checkpoints the slot that is open.
            Assert.False(SqliteDatabase.hasCheckpointFile("slot"));
            SqliteDatabase.createCheckpoint();
            Assert.True(SqliteDatabase.hasCheckpointFile("slot"));
            Assert.True(SqliteDatabase.hasCheckpoint(path));
            Assert.True(SqliteDatabase.IntegrityCheck(path));

            // A damaged save is replaced by its checkpoint.
            Damage(path);
            // Damage keeps the start of the file and overwrites the rest, so the integrity check
            // now fails.
            Assert.False(SqliteDatabase.IntegrityCheck(path));
            // ResolveIntegrityProblems takes the slot name, not the path, and returns true once
            // the slot passes again. The kept row shows the checkpoint's content came back.
            Assert.True(SqliteDatabase.ResolveIntegrityProblems("slot"));
            Assert.True(SqliteDatabase.IntegrityCheck(path));
            Assert.Equal("kept", Names().Single());

            // Without a good copy, nothing can be done.
            string lost = Save.Open("lost");
            // The connection is closed before the file is overwritten, so no open handle on lost
            // is in use while Damage writes and while repair is tried.
            SqliteDatabase.closeConnection();
            Damage(lost);
            // lost never had a checkpoint, so repair reports false.
            Assert.False(SqliteDatabase.ResolveIntegrityProblems("lost"));
        }

        [Fact]
        public void RollbackPutsTheCheckpointBack()
        {
            string path = Save.OpenNew("slot");
            new DAO.Savegame { Name = "before" }.Save();
            // The checkpoint holds only the before row; the after row goes into the slot alone.
            SqliteDatabase.createCheckpoint("slot");
            new DAO.Savegame { Name = "after" }.Save();
            SqliteDatabase.closeConnection();
            // rollbackCheckpoint takes the slot's path and returns its name. It runs with the
            // connection closed, and Names then reopens it.
            Assert.Equal("slot", SqliteDatabase.rollbackCheckpoint(path));
            Assert.Equal(new[] { "before" }, Names());

            new DAO.Savegame { Name = "again" }.Save();
            SqliteDatabase.closeConnection();
            // The checkpoint survives the first rollback, so rolling back by name drops again and
            // leaves only before.
            Assert.Equal("slot", SqliteDatabase.rollbackCheckpointFilename("slot"));
            Assert.Equal(new[] { "before" }, Names());
        }

        [Fact]
        public void SlotsAndPaths()
        {
            Save.OpenNew("older");
            Save.Open("newer");
            // older is dated an hour back, so it sorts after newer.
            File.SetLastWriteTime(SqliteDatabase.getSaveGamePath("older"), DateTime.Now.AddHours(-1));
            SqliteDatabase.createCheckpoint("newer");
            // newer also has a checkpoint file but appears only once, and the list starts from the
            // most recent write.
            Assert.Equal(new List<string> { "newer", "older" }, SqliteDatabase.getSavegamesList());
            Assert.Equal("newer", Save.Database().getCurrentFilename());

            // getValidFilename drops the slash. getValidFilenameSecure also lowercases and drops
            // spaces, underscores and punctuation, so My Save_2! becomes mysave2.
            Assert.Equal("ab", SqliteDatabase.getValidFilename("a/b"));
            Assert.Equal("mysave2", SqliteDatabase.getValidFilenameSecure("My Save_2!"));
            string saves = Path.Combine(Save.Folder, "Company", "Game", "Saves");
            // The saves folder is built from persistentDataPath, company name, product name and
            // Saves, and '/' joins it to the file name: .yls for a slot, .chp for its checkpoint.
            Assert.Equal(saves + "/x.yls", SqliteDatabase.getSaveGamePath("x"));
            Assert.Equal(saves + "/x.chp", SqliteDatabase.getCheckpointPath("x"));
            // After a slot is opened, a locales folder exists under the mods path.
            Assert.True(Directory.Exists(Path.Combine(SqliteDatabase.getModsPath(), "locales")));

            // The fixed-name variants don't follow Application.productName.
            string fixedSaves = SqliteDatabase.getSavegamesPathYoutubers();
            // Changing productName moves getSavegamesPath but not the fixed-name path, whose
            // parent is the fixed persistent path.
            Application.productName = "Other";
            Assert.Equal(fixedSaves, SqliteDatabase.getSavegamesPathYoutubers());
            Assert.NotEqual(SqliteDatabase.getSavegamesPath(), fixedSaves);
            Assert.Equal(Path.GetDirectoryName(fixedSaves), SqliteDatabase.getPersistentDataPathYoutubers());
        }

        [Fact]
        public void ClosingReleasesTheConnection()
        {
            Save.OpenNew("slot");
            new DAO.Savegame { Name = "x" }.Save();
            SqliteDatabase.closeConnection();
            // closeConnection clears the shared connection.
            Assert.Null(DAO.SingletonConnection.connection);
            // Any DAO query reopens it on demand.
            new DAO.Savegames().GetAll();
            Assert.NotNull(DAO.SingletonConnection.connection);
            // Application.Quit closes it again.
            Application.Quit();
            Assert.Null(DAO.SingletonConnection.connection);
        }

        [Fact]
        public void FullDiskCallsTheHandler()
        {
            Save.OpenNew("full");
            long pages = (long)new Mono.Data.Sqlite.SqliteCommand("PRAGMA page_count", DAO.SingletonConnection.connection).ExecuteScalar();
            // Capping max_page_count at the current page count stops the file from growing.
            DAO.SQL.ExecuteNonQuery("PRAGMA max_page_count=" + pages);
            int calls = 0;
            SqliteDatabase.DiskFullExceptionAction = () => calls++;
            try
            {
                // A 100000-character name can't fit in the pages left, so Save hits a full disk.
                // The test passes only if the handler ran once and no exception escaped Save.
                DAO.Savegame game = new DAO.Savegame { Name = new string('x', 100000) };
                game.Save();
                Assert.Equal(1, calls);
            }
            finally
            {
                SqliteDatabase.DiskFullExceptionAction = null;
            }
        }

        [Fact]
        public void ExecuteNonQueryTakesStringAndNumberParameters()
        {
            Save.OpenNew("sql");
            DAO.Savegame game = new DAO.Savegame { Name = "a" };
            game.Save();
            // The statement quotes '{0}', and the apostrophe in it's still comes back intact.
            // ExecuteNonQuery returns the number of rows changed, 1 here.
            Assert.Equal(1, DAO.SQL.ExecuteNonQuery("UPDATE [savegame] SET name='{0}', house={1} WHERE id={2}", "it's", 7, game.Id));
            DAO.Savegame loaded = new DAO.Savegame(game.Id);
            Assert.Equal("it's", loaded.Name);
            Assert.Equal(7, loaded.House);

            // Under a culture with a comma decimal separator a float keeps its value, and a null
            // argument writes NULL.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
            try
            {
                // {1} is left unquoted, and the null argument stores NULL there rather than text.
                Assert.Equal(1, DAO.SQL.ExecuteNonQuery("UPDATE [savegame] SET money={0}, name={1} WHERE id={2}", 2.5f, null, game.Id));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
            loaded = new DAO.Savegame(game.Id);
            // The float reads back as 2.5 even though es-ES writes decimals with a comma.
            Assert.Equal(2.5f, loaded.Money);
            Assert.True(loaded.IsNull(DAO.Savegame.Fields.Name));
        }

        [Fact]
        public void SavegameRecords()
        {
            Save.OpenNew("records");
            // The savegame table gets the same record checks as every other table.
            RoundTrip.Check<DAO.Savegame, DAO.Savegames>();
        }

        /// <summary>
        /// Overwrites every byte from offset 100 to the end with one fixed value and leaves the
        /// first 100 bytes unchanged. A file of 100 bytes or fewer is not changed at all.
        /// </summary>
        static void Damage(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            for (int i = 100; i < bytes.Length; i++)
                bytes[i] = 0x5A;
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>
        /// Reads every savegame row through the list class and returns their names in the order
        /// GetAll gives them. GetAll reopens the connection if it is closed.
        /// </summary>
        static string[] Names()
        {
            DAO.Savegames games = new DAO.Savegames();
            games.GetAll();
            return games.Select(g => g.Name).ToArray();
        }
    }
}
