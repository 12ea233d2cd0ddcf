using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameData.Tests
{
    /// <summary>
    /// Opens a save the way the game does: the Application folders point at a folder of the test's
    /// own, and SqliteDatabase.StartDB opens the slot.
    /// </summary>
    public static class Save
    {
        public static string Folder;

        public static SqliteDatabase Database()
        {
            return SqliteDatabase.instance != null ? SqliteDatabase.instance : new GameObject().AddComponent<SqliteDatabase>();
        }

        /// <summary>Points the Application folders at a new folder and opens the named slot in it.</summary>
        public static string OpenNew(string name)
        {
            SqliteDatabase.closeConnection();
            Folder = Path.Combine(Path.GetTempPath(), "gamedata-tests", Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = Folder;
            Application.temporaryCachePath = Path.Combine(Folder, "cache");
            Application.companyName = "Company";
            Application.productName = "Game";
            Directory.CreateDirectory(Application.temporaryCachePath);
            return Open(name);
        }

        /// <summary>Opens the named slot in the current folder; the callback must run.</summary>
        public static string Open(string name)
        {
            string path = SqliteDatabase.getSaveGamePath(name);
            bool called = false;
            Database().StartDB(path, () => called = true);
            Assert.True(called);
            return path;
        }
    }
}
