using System.IO;
using UnityEngine;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Collections;

using System.Data;

public class SqliteDatabase : MonoBehaviour
{
	/// <summary>
	/// Signature of the callback cStartDB invokes after its initialization step has run or been
	/// skipped.
	/// </summary>
	public delegate void DBInitializer_Callback();

    /// <summary>
    /// Schema version this build expects; checkDBVersion compares it with Db_version of the first
    /// Savegame row and runs the updater scripts when they differ, e.g. a stored 610 triggers an
    /// upgrade and is then rewritten to 620.
    /// </summary>
    public const int    DBVersion = 620;
	public const string DBResourceName = "youtubers";		// Database resource path and name
	public const string DBDefaultName = "youtubers";		// Database resource path and name
	public const string DBDefaultExtension = ".yls";		// Youtubers life savegame file
    public const string DBCheckpointExtension = ".chp";     // Youtubers life savegame file checkpoint file

    static bool	bd_inizialized = false;						// Is the bd inizialized
	/// <summary>
	/// Set only after checkDBVersion finishes an upgrade run; closeConnection also clears it.
	/// </summary>
	public static bool initialized = false; 				// Is the bd inizialized
	private static bool _isInDBUpdaterTransaction = false;	// The class is currently updating the database schema

	public static SqliteDatabase instance;

    public static bool must_recreate_songs = false;
    /// <summary>
    /// Invoked after each executed line of the structure updater script, one per frame, so a
    /// listener can count its way through the upgrade.
    /// </summary>
    public static Action OnBDLineUpdatedEvent = null;

	/// <summary>
	/// The first instance becomes the singleton and later instances destroy their whole GameObject;
	/// DontDestroyOnLoad is only requested when this object is a scene root, since Unity applies it
	/// to root objects only.
	/// </summary>
	void Awake() 
	{
		if (instance == null)
		{
            instance = this;
			
			if (transform.root.Equals(transform))
			{
		    	DontDestroyOnLoad(gameObject);
			}
		} else 
		{
		    Destroy(gameObject);
		}		
    }

    /// <summary>
    /// Returns the current database file name without folder or extension, e.g.
    /// ".../Saves/slot1.yls" gives "slot1".
    /// </summary>
    public string getCurrentFilename()
    {
        return Path.GetFileNameWithoutExtension(DAO.SQL.DBPATH);
    }

    /// <summary>
    /// Closing first releases the old file and clears the init flags before the coroutine changes
    /// the path.
    /// </summary>
    public void StartDB(string db_path, DBInitializer_Callback _callback)
	{
        Debug.Log("path=" + db_path);
        closeConnection();
        StartCoroutine(cStartDB(db_path, _callback));
    }

	/// <summary>
	/// Initialization runs only when the path differs from the current DBPATH or the file is
	/// missing; reopening an existing file at the current path goes straight to the callback, which
	/// runs in either case.
	/// </summary>
	public IEnumerator cStartDB(string db_path, DBInitializer_Callback _callback = null)
	{
		// If the database exists, we establish the connection
		if (!File.Exists(db_path) || DAO.SQL.DBPATH != db_path)
		{
            // Must be set before initializeDB, because checkDBVersion and every DAO call read the
            // target file from DAO.SQL.DBPATH.
            DAO.SQL.DBPATH = db_path;
			yield return initializeDB();		// Start and check the database
		}

		if(_callback != null)
		{
			_callback();
		}
		yield break;
	}

    /// <summary>
    /// Temporarily points DAO.SQL.DBPATH at pathToCheck, drops the shared connection, opens one
    /// with the universal connection string and runs SQLite's integrity_check, which returns a
    /// single "ok" row for a healthy file or rows describing problems. It then closes the
    /// connection and restores the previous path, leaving that earlier database closed with both
    /// init flags cleared. Any exception is logged and reported as false.
    /// </summary>
    public static bool IntegrityCheck(string pathToCheck)
    {
        try
        {
            bool isok = false;
            string prevcon = DAO.SQL.DBPATH;
            closeConnection();
            DAO.SQL.DBPATH = pathToCheck;

            DAO.SingletonConnection.connection = null;
            SqliteConnection connection = DAO.SingletonConnection.getConnection(DAOData.Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = "PRAGMA integrity_check;";
                SqliteDataReader reader = command.ExecuteReader();

                // isok becomes true if any row is exactly "ok"; every other row is logged as an
                // error.
                while (reader.Read())
                {
                    if (reader.GetString(0) == "ok")
                        isok = true;
                    else
                        Debug.LogError("XXXXXXXXXXXXXXXXXXXXXXXXXXXX->" + reader.GetString(0));
                }

                reader.Close();
            }

            closeConnection();
            DAO.SQL.DBPATH = prevcon;
            return isok;
        }
        catch (Exception e)
        {
            Debug.LogError("IntegrityCheck ERROR");
            Debug.LogError(e.Message + " " + e.StackTrace);
            return false;
        }
    }

    /// <summary>
    /// Checks the save named filename and, if it fails, restores it from its .chp checkpoint when
    /// one exists and checks again. Returns true when the first check passes or the restore repairs
    /// the file, and false when it is still corrupt or an exception occurs. IntegrityCheck closes
    /// the shared connection before returning, so the checkpoint copy happens with the database
    /// closed.
    /// </summary>
    public static bool ResolveIntegrityProblems(string filename)
    {
        try
        {
            if (!IntegrityCheck(getSaveGamePath(filename)))
            {
                Debug.Log("checkintegrity -> IntegrityCheck false");
                if (hasCheckpointFile(filename))
                {
                    Debug.Log("checkintegrity -> hasCheckpointFile");
                    rollbackCheckpointFilename(filename);
                }

                if (!IntegrityCheck(getSaveGamePath(filename)))
                {
                    Debug.Log("checkintegrity ->  MUERTE POR CORRUPCIÓN ABSOLUTAAAAA");
                    return false;
                }
            }            
        }
        catch (Exception e)
        {
            Debug.LogError("ResolveIntegrityProblems ERROR");
            Debug.LogError(e.Message + " " + e.StackTrace);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Creates a checkpoint under a temporary name, built from the file name with ".yls" removed
    /// plus "-ICH-", and rolls it straight back. It then runs the same check, restore and recheck
    /// sequence as ResolveIntegrityProblems, reporting only through the log.
    /// </summary>
    public static void ResolveIntegrityProblems_DISCARTED(string pathToCheck)
    {
        string temp = System.IO.Path.GetFileName(pathToCheck).Replace(DBDefaultExtension, string.Empty) + "-ICH-";

        SqliteDatabase.createCheckpoint(temp);
        SqliteDatabase.rollbackCheckpointFilename(temp);
        if (File.Exists(temp))
            File.Delete(temp);

        Debug.Log("checkintegrity .3");

        if (!IntegrityCheck(getSaveGamePath(pathToCheck)))
        {
            Debug.Log("checkintegrity .4");
            if (hasCheckpointFile(pathToCheck))
            {
                Debug.Log("checkintegrity .5");
                SqliteDatabase.rollbackCheckpointFilename(pathToCheck);
            }

            Debug.Log("checkintegrity .6");
            if (!IntegrityCheck(getSaveGamePath(pathToCheck)))
            {
                Debug.LogError("MUERTE POR CORRUPCIÓN ABSOLUTAAAAA");
            }
        }
    }

    static IEnumerator initializeDB()
	{
        Debug.Log("--> InitializeDB " + DAO.SQL.DBPATH);
		// Comprobamos la versión de la base de datos 
		if ( !_isInDBUpdaterTransaction )
		{
			yield return checkDBVersion();
			// Y si se debe inicializar, la iniciamos y comprobamos su estado
			if (!bd_inizialized)
			{
                DAO.SQL.ExecuteNonQuery("PRAGMA synchronous=OFF;");
                DAO.SQL.ExecuteNonQuery("PRAGMA journal_mode=MEMORY;");
                DAO.SQL.ExecuteNonQuery("PRAGMA default_cache_size=10000;");
                DAO.SQL.ExecuteNonQuery("PRAGMA locking_mode=EXCLUSIVE;");
        		bd_inizialized = true;
			}
        }        
	}

	/// <summary>
	/// Does nothing for an empty path or for the bundled resource database. A missing file is first
	/// filled with the bytes of the default database resource, and a freshly copied file counts as
	/// current and is not upgraded. Temporary .tmp databases stop right after that copy step.
	/// </summary>
	public static IEnumerator checkDBVersion()
	{
        Debug.Log("checkDBVersion " + DAO.SQL.DBPATH);
        if (
        DAO.SQL.DBPATH != string.Empty &&
        !DAO.SQL.DBPATH.Contains("youtubers.bytes"))
		{
            Debug.Log("checkDBVersion2 " + DAO.SQL.DBPATH);
            SqliteDatabase.closeConnection();

			//Copiamos la BBDD por defecto si no existe
			bool fileCopied = false;

            if (!File.Exists(DAO.SQL.DBPATH))
			{
                try
                {
                    TextAsset bindata = Resources.Load("youtubers") as TextAsset;
                    if (bindata == null)
                        yield break;

                    File.WriteAllBytes(DAO.SQL.DBPATH, bindata.bytes);
                    fileCopied = true;
                }
                catch (Exception ex)
                {
                    Debug.Log(ex.Message);
                    yield break;
                }
            }

			if ( DAO.SQL.DBPATH.EndsWith(".tmp"))
				yield break;

			// Leemos la versión de la base de datos
			DAO.Savegames _versions = null;
            try
            {
                _versions = new DAO.Savegames();
                _versions.GetAll();
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
                yield break;
            }
			// Only the first Savegame row is read; with no rows the version stays 0, so an
			// existing, non-copied file without savegame rows is always upgraded.
			int db_version = 0;
			if (_versions.Count > 0)
				db_version = (int)_versions[0].Db_version;

			//Si la versión es diferente creamos el fichero de inicialización de la base de datos
			if(db_version != SqliteDatabase.DBVersion && !fileCopied)
			{
                UnityEngine.Debug.Log("upgrading = " + DAOData.Universal.GetConnectionString());
                // Blocks initializeDB while the scripts run across several frames; cleared once
                // both scripts finish.
                _isInDBUpdaterTransaction = true;

                TextAsset t = (TextAsset)Resources.Load("youtubers_db_structure_updater");
				if(t != null)
				{
					string[] lines = t.text.Split("\n"[0]);
                    for (int i = 0; i < lines.Length; i++)
					{
						if (!string.IsNullOrEmpty(lines[i]) && !lines[i].StartsWith ("/*")) // Exclude blanks and comments
						{
                            try
                            {
                                // A failing statement is swallowed and the script continues, so a
                                // change that is already applied does not stop the later ones.
                                DAO.SQL.ExecuteNonQuery(lines[i]);
                            }
                            catch (Exception ex)
                            {
                                string msg = ex.Message;
                                msg = "failed----------->" + lines[i] + " || " + msg;
                            }

                            if(OnBDLineUpdatedEvent != null)
                                OnBDLineUpdatedEvent();
                            
                            // Yielding after each executed statement spreads the upgrade over
                            // frames, one statement per frame.
                            yield return null;
                        }					
					}
				}

                // Checking and updating Youtubers inserts
                t = (TextAsset)Resources.Load("youtubers_content_updater");
				if(t != null)
				{
					string[] lines = t.text.Split("\n"[0]);
					for(int i = 0; i < lines.Length; i++)
					{
						if (!string.IsNullOrEmpty(lines[i])) // Exclude blanks
						{
							try
							{
								DAO.SQL.ExecuteNonQuery(lines[i]);
							}
							catch (Exception ex)
							{
								Debug.Log(ex.Message);
							}
                            
                            yield return null;
                        }
					}
				}

                _isInDBUpdaterTransaction = false;
                initialized = true;

                // With no savegame rows nothing is stamped unless the database is temporary, in
                // which case a new row records DBVersion.
                if ( _versions.Count == 0 )
				{
					//No savegames, so, is the temporal DB
                    if ( DAO.SQL.DBPATH.EndsWith(".tmp"))
					{
                        new DAO.Savegame() { Db_version = DBVersion }.Save();
                    }
				}
				else if ( _versions.Count > 0 )
				{
					// The list is reloaded after the scripts, which may have changed the savegame
					// table, and then the first row is stamped with DBVersion so the upgrade does
					// not repeat on the next start.
					_versions = new DAO.Savegames();
					_versions.GetAll();

					_versions[0].Db_version = DBVersion;
					_versions[0].Save();
				}
			}
			else
			{
				UnityEngine.Debug.Log("no procedure");
			}

            Debug.Log("--> checkVersion ended");
        }
	}

	/// <summary>
	/// Removes every character the platform rejects in file names or paths, e.g. "a/b" becomes "ab"
	/// because '/' is invalid in file names everywhere; empty input stays empty.
	/// </summary>
	public static string getValidFilename(string name)
	{
		string invalidChars = new string(System.IO.Path.GetInvalidFileNameChars()) + 
			new string (System.IO.Path.GetInvalidPathChars());

		foreach(char c in invalidChars)
			name = name.Replace(c.ToString(), string.Empty);
		return name;
	}

	/// <summary>
	/// Lower-cases the name and keeps only letters and digits, e.g. "My Save_2!" gives "mysave2"; a
	/// name with none of them gives an empty string.
	/// </summary>
	public static string getValidFilenameSecure(string name)
	{
		//Aseguramos que el filename es correcto
		name = name.ToLower();

		string validName = string.Empty;
		foreach(char c in name)
			if(char.IsLetterOrDigit(c))
				validName += c;

		return validName;
	}

	/// <summary>
	/// Tests writability by creating and deleting a subfolder with a fixed name; any exception, not
	/// only an access error, counts as no access.
	/// </summary>
	static bool hasWriteAccessToFolder( string folderPath)
	{
		try
		{
			// Try to create and delete a temporary folder; this fails if the path is read only.
			string nombre = "youtubers_life_tmp_folder";
			System.IO.Directory.CreateDirectory(folderPath +"/"+nombre);
			System.IO.Directory.Delete(folderPath +"/"+nombre);
			return true; 
		} 
		catch (UnauthorizedAccessException ex) 
		{
			Debug.LogWarning(ex.Message); 
			return false;
		} catch (Exception ex)
		{
			Debug.LogWarning(ex.Message); 
			return false;
		}
	}

	/// <summary>
	/// Builds &lt;persistentDataPath&gt;/&lt;company&gt;/&lt;product&gt;, with both names passed
	/// through getValidFilename, and creates it if missing; a creation failure is only logged, so
	/// the returned folder may not exist.
	/// </summary>
	public static string getPersistentDataPath()
	{	
		string path  = Application.persistentDataPath;
		if(string.IsNullOrEmpty(path) || !hasWriteAccessToFolder(path))
			path = Application.persistentDataPath;

		// Creamos el directorio si no existe
		path += "/" + getValidFilename(Application.companyName) + "/" + getValidFilename(Application.productName);

		if(!Directory.Exists(path))
		{
			try
			{
				Directory.CreateDirectory(path);
			}
			catch (Exception ex)
			{
				Debug.LogWarning(ex.Message); 
			}
		}
		return path;
	}

    /// <summary>
    /// Same layout, except that the sanitized current product name is replaced wherever it appears
    /// in the base path by a fixed folder name, which is also used as the last segment; the result
    /// does not depend on this build's productName.
    /// </summary>
    public static string getPersistentDataPathYoutubers()
    {
        string path = Application.persistentDataPath;
        path = path.Replace(
            getValidFilename(Application.productName),
            getValidFilename("Youtubers Life"));
        if (string.IsNullOrEmpty(path) || !hasWriteAccessToFolder(path))
            path = Application.persistentDataPath;

        // Creamos el directorio si no existe
        path += "/" + getValidFilename(Application.companyName) + "/" + getValidFilename("Youtubers Life");

        if (!Directory.Exists(path))
        {
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                Debug.LogWarning(ex.Message);
            }
        }
        return path;
    }

    /// <summary>
    /// Adds a Saves folder; unlike the parent path, a failure to create it throws to the caller.
    /// </summary>
    public static string getSavegamesPath()
	{
        string path = getPersistentDataPath() + "/Saves";
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}

    public static string getSavegamesPathYoutubers()
    {
        string path = getPersistentDataPathYoutubers() + "/Saves";
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        return path;
    }

    /// <summary>
    /// The locales subfolder is created only together with a new Mods folder, not when Mods already
    /// exists.
    /// </summary>
    public static string getModsPath()
    {
        string path = getPersistentDataPath() + "/Mods";
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
            Directory.CreateDirectory(path + "/locales");
        }

        return path;
    }


    /*********************************************
		CHECKPOINT
	 *********************************************/
    public static bool hasCheckpointFile(string filename)
    {
        // Looks for the checkpoint beside the save named filename, e.g. "slot1" is looked up as
        // Saves/slot1.chp.
        string path = getCheckpointPath(filename);

        Debug.Log("CHECKPOINT PATH " + path);

        return System.IO.File.Exists(path);
    }

    /// <summary>
    /// Looks for the checkpoint of the currently open database, taking the save name from
    /// DAO.SQL.DBPATH with ".yls" deleted from its file name.
    /// </summary>
    public static bool hasCheckpoint(string path)
    {
        string filename = System.IO.Path.GetFileName(DAO.SQL.DBPATH).Replace(DBDefaultExtension, string.Empty);
        string checkpoint_path = getCheckpointPath(filename);

        Debug.Log("CHECKPOINT PATH " + checkpoint_path);

        return System.IO.File.Exists(checkpoint_path);
    }

    /// <summary>
    /// Overwrites the save file with its checkpoint copy when one exists and otherwise leaves the
    /// save untouched; returns filename as given, and copy errors reach the caller.
    /// </summary>
    public static string rollbackCheckpointFilename(string filename)
    {
        string path = getSaveGamePath(filename);
        string checkpoint_path = getCheckpointPath(filename);

        Debug.Log("***ROLLBACK CHECKPOINT***" + path + " " + checkpoint_path);

        // Si existe el checkpoint nos posicionamos sobre el
        if (System.IO.File.Exists(checkpoint_path))
        {
            System.IO.File.Copy(checkpoint_path, path, true);
        }

        return filename;
    }

    /// <summary>
    /// Same restore, applied to the save behind the current DAO.SQL.DBPATH instead of a named one.
    /// </summary>
    public static string rollbackCheckpoint(string path)
    {
        string filename = System.IO.Path.GetFileName(DAO.SQL.DBPATH).Replace(DBDefaultExtension, string.Empty);
        string save_path = getSaveGamePath(filename);
        string checkpoint_path = getCheckpointPath(filename);

        Debug.Log("***ROLLBACK CHECKPOINT***" + save_path + " " + checkpoint_path);

        // Si existe el checkpoint nos posicionamos sobre el
        if (System.IO.File.Exists(checkpoint_path))
        {
            System.IO.File.Copy(checkpoint_path, save_path, true);
        }

        return filename;
    }

    /// <summary>
    /// Checkpoints the currently open save, taking its name from DAO.SQL.DBPATH.
    /// </summary>
    public static void createCheckpoint()
    {
        string filename = System.IO.Path.GetFileName(DAO.SQL.DBPATH).Replace(DBDefaultExtension, string.Empty);
        createCheckpoint(filename);
    }

    /// <summary>
    /// Copies the save over any existing checkpoint; a missing save creates nothing and copy errors
    /// are only logged, so the previous checkpoint may remain.
    /// </summary>
    public static void createCheckpoint(string filename)
    {
        string path = getSaveGamePath(filename);
        string checkpoint_path = getCheckpointPath(filename);

        Debug.Log("***CHECKPOINT***" + path + " " + checkpoint_path);
        
        if (System.IO.File.Exists(path))
        {
            try
            {
                System.IO.File.Copy(path, checkpoint_path, true);
            }
            catch (Exception ex)
            {
                Debug.Log("Error creating checkpoint: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Checkpoint and save paths both sanitize the name with getValidFilename and share the Saves
    /// folder, differing only in extension: "slot1" maps to Saves/slot1.chp here and
    /// Saves/slot1.yls below.
    /// </summary>
    public static string getCheckpointPath(string filename)
    {
        string path = getSavegamesPath() + "/" + getValidFilename(filename) + DBCheckpointExtension;
        return path;
    }

    public static string getSaveGamePath(string filename)
    {

        string path = getSavegamesPath() + "/" + getValidFilename(filename) + DBDefaultExtension;
        return path;
    }

    /// <summary>
    /// Lives in the cache folder with a .tmp extension, which checkDBVersion treats as a scratch
    /// database and does not version-check.
    /// </summary>
    public static string getTempDBPath()
	{
		return Application.temporaryCachePath+ "/" + "youtubers" + ".tmp";
	}

	/// <summary>
	/// Lists save names newest first; only .yls files count, so checkpoints and other files are
	/// left out, and the extension is removed from each name.
	/// </summary>
	public static List<string> getSavegamesList()
	{
		string path = getSavegamesPath();
        Debug.Log("path youtubers1=" + path);
        List<string> saves_list = new List<string>();
		if(Directory.Exists(path))
		{
			DirectoryInfo di = new DirectoryInfo(path);

			// Obtenemos la lista de archivos i la ordenamos
			List<FileInfo> filelist = new List<FileInfo>(di.GetFiles());
			
			// Negating the comparison sorts by last write time in descending order, putting the
			// most recently written file first.
			filelist.Sort((FileInfo x, FileInfo y) => {
				return -(x.LastWriteTime.CompareTo(y.LastWriteTime));});
            
			foreach(FileInfo file in filelist)
            {
				if(file.Name.EndsWith(DBDefaultExtension))
				{
                    // Replace removes ".yls" wherever it occurs in the name, not only at the end.
                    saves_list.Add(file.Name.Replace(DBDefaultExtension, string.Empty));
                    UnityEngine.Debug.Log("Full Name game saved: " + file.FullName);
                }
			}
		}
        return saves_list;
	}

	void OnApplicationQuit() 
	{
        closeConnection ();
	}

	public static void closeConnection()
	{		
		if (string.IsNullOrEmpty(DAO.SQL.DBPATH))
		{			
			return;
		}

        SqliteConnection _conn = DAO.SingletonConnection.connection;
        if (_conn != null && _conn.State == System.Data.ConnectionState.Open)
        {
			_conn.Close();
		}
		DAO.SingletonConnection.connection = null;
		bd_inizialized = false;
		initialized = false;
	}

	/// <summary>
	/// Optional hook invoked by HandleDiskFullException; with no subscriber the exception is only
	/// logged.
	/// </summary>
	public static System.Action DiskFullExceptionAction;
	/// <summary>
	/// Accepts null, in which case nothing is logged and only the hook runs.
	/// </summary>
	public static void HandleDiskFullException(SqliteException ex)
	{
		if(ex != null)
		{
			Debug.LogError(ex.Message);
			Debug.LogError(ex.StackTrace);
		}

		if(DiskFullExceptionAction != null)
			DiskFullExceptionAction();
	}
}
