using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Does Unity's part and no more: sets the folders, adds the SqliteDatabase component, opens the
/// save named on the command line and quits.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string name = args.Length > 0 ? args[0] : "slot1";
        string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "gamedata-example");
        Application.persistentDataPath = folder;
        Application.temporaryCachePath = Path.Combine(folder, "cache");
        Application.companyName = "Company";
        Application.productName = "Game";
        Directory.CreateDirectory(Application.temporaryCachePath);

        SqliteDatabase db = new GameObject().AddComponent<SqliteDatabase>();
        string path = SqliteDatabase.getSaveGamePath(name);
        db.StartDB(path, () =>
        {
            Console.WriteLine("opened: " + DAO.SQL.DBPATH);
            Console.WriteLine("saves: " + string.Join(", ", SqliteDatabase.getSavegamesList()));
        });
        Application.Quit();
    }
}
