/*
 * Keeps the player's per-maze-type statistics, orb total, settings and sign-in flag in memory, and
 * mirrors each group to its own JSON file under Application.persistentDataPath. Awake loads
 * statistics and settings before any Start runs, so scr_SettingManager can read the setting fields
 * when it starts. Save reads the finished run from the static fields of scr__GameMaster and
 * updates only the current maze type's best and running average. It copies the other types' fields
 * through unchanged, so every write holds a full record. Load and Reset push the game counts back
 * into scr__GameMaster, which keeps counting from there.
 */
using UnityEngine;
using System.IO;

public class scr_DataManager : MonoBehaviour {

	/// <summary>
	/// Statistics for maze type 1 (scr__GameMaster.mazeType == 1); the _Hexo and _Tripo groups
	/// below hold the same three values for types 2 and 3.
	/// </summary>
	public float bestLevel;
	public float averageLevel;
	public int totalGames;

	public float bestLevel_Hexo;
	public float averageLevel_Hexo;
	public int totalGames_Hexo;

	public float bestLevel_Tripo;
	public float averageLevel_Tripo;
	public int totalGames_Tripo;

	public float OrbCollected;

    /// <summary>
    /// These are raw slider positions written by scr_SettingManager, not the converted gameplay
    /// values; LoadSetting falls back to 8, 6, 8, 10 and both flags true when there is no usable
    /// file.
    /// </summary>
    public float sensitivity;
    public float slidingSpeed;
    public float fallingSpeed;
    public float soundFX;
    public bool displayPad;
    public bool displaySnow;

    /// <summary>
    /// Saved and loaded separately by SaveSignInStatus and LoadSignInStatus; Awake does not read
    /// it.
    /// </summary>
    public bool isSignIn;

	// Use this for initialization
	void Awake () {

        // Runs in Awake so the loaded values exist before other components' Start methods read
        // them.
        Load();

        LoadSetting();
	}

    private void Start()
    {
        
    }

    // Update is called once per frame
    void Update () {
		
	}
	public void Save()
	{
		// Creating a new instance PlayerData
		PlayerData data = new PlayerData();

        // A mazeType other than 1, 2 or 3 matches no branch, so data keeps its zero defaults
        // except OrbCollected, and that is what gets written over the file.
        if (scr__GameMaster.mazeType == 1)
        {
            // The test is strictly greater, so equalling the best does not raise isNewHighScore;
            // this method only sets the flag, never clears it.
            if (bestLevel < scr__GameMaster.mazeLevel)
            {
                bestLevel = scr__GameMaster.mazeLevel;
                scr__GameMaster.isNewHighScore = true;
            }
                
            data.bestLevel = bestLevel;

            // Precondition: scr__GameMaster.totalGames already counts the run being saved, so it
            // is at least 1 here.
            totalGames = scr__GameMaster.totalGames;
            data.totalGames = totalGames;

            // Incremental mean: the old average times the previous game count, plus this level,
            // over the new count. E.g. average 4 over 2 games, and a third run reaching 7: (4 * 2
            // + 7) / 3 = 5.
            averageLevel = (averageLevel * (totalGames - 1) + scr__GameMaster.mazeLevel) / totalGames;
            data.averageLevel = averageLevel;

            // The other two types are copied unchanged; leaving them out would write zeros for
            // them, because the file is rewritten whole.
            data.bestLevel_Hexo = bestLevel_Hexo;
            data.totalGames_Hexo = totalGames_Hexo;
            data.averageLevel_Hexo = averageLevel_Hexo;

            data.bestLevel_Tripo = bestLevel_Tripo;
            data.totalGames_Tripo = totalGames_Tripo;
            data.averageLevel_Tripo = averageLevel_Tripo;

        }
        else if (scr__GameMaster.mazeType == 2)
        {
            if (bestLevel_Hexo < scr__GameMaster.mazeLevel)
            {
                bestLevel_Hexo = scr__GameMaster.mazeLevel;
                scr__GameMaster.isNewHighScore = true;
            }
                
            data.bestLevel_Hexo = bestLevel_Hexo;

            // Same count precondition and running mean as type 1, applied to the _Hexo values.
            totalGames_Hexo = scr__GameMaster.totalGames_Hexo;
            data.totalGames_Hexo = totalGames_Hexo;
            averageLevel_Hexo = (averageLevel_Hexo * (totalGames_Hexo - 1) + scr__GameMaster.mazeLevel) / totalGames_Hexo;
            data.averageLevel_Hexo = averageLevel_Hexo;

            data.bestLevel = bestLevel;
            data.totalGames = totalGames;
            data.averageLevel = averageLevel;

            data.bestLevel_Tripo = bestLevel_Tripo;
            data.totalGames_Tripo = totalGames_Tripo;
            data.averageLevel_Tripo = averageLevel_Tripo;
        }
        else if(scr__GameMaster.mazeType == 3)
        {
            if (bestLevel_Tripo < scr__GameMaster.mazeLevel)
            {
                bestLevel_Tripo = scr__GameMaster.mazeLevel;
                scr__GameMaster.isNewHighScore = true;
            }
                
            data.bestLevel_Tripo = bestLevel_Tripo;

            // Same count precondition and running mean as type 1, applied to the _Tripo values.
            totalGames_Tripo = scr__GameMaster.totalGames_Tripo;
            data.totalGames_Tripo = totalGames_Tripo;
            averageLevel_Tripo = (averageLevel_Tripo * (totalGames_Tripo - 1) + scr__GameMaster.mazeLevel) / totalGames_Tripo;
            data.averageLevel_Tripo = averageLevel_Tripo;

            data.bestLevel_Hexo = bestLevel_Hexo;
            data.totalGames_Hexo = totalGames_Hexo;
            data.averageLevel_Hexo = averageLevel_Hexo;

            data.bestLevel = bestLevel;
            data.totalGames = totalGames;
            data.averageLevel = averageLevel;
        }

		// The orb total is saved for every maze type and is taken straight from scr__GameMaster
		// rather than accumulated here.
		OrbCollected = scr__GameMaster.OrbCollected;
		data.OrbCollected = OrbCollected;

		// Writing the information from player to the file
		File.WriteAllText(Application.persistentDataPath + "/playerInfo.dat", JsonUtility.ToJson(data));
	}

	public void Load()
	{
		// A missing or unparsable file yields null, which falls through to the zeroed else branch.
		PlayerData data = ReadData<PlayerData>(Application.persistentDataPath + "/playerInfo.dat");
		if (data != null)
		{
            bestLevel = data.bestLevel;
            averageLevel = data.averageLevel;
            totalGames = data.totalGames;
            // Seeds scr__GameMaster's counter so the next Save's average is built on the stored
            // count.
            scr__GameMaster.totalGames = totalGames;

            bestLevel_Hexo = data.bestLevel_Hexo;
            averageLevel_Hexo = data.averageLevel_Hexo;
            totalGames_Hexo = data.totalGames_Hexo;
            scr__GameMaster.totalGames_Hexo = totalGames_Hexo;

            bestLevel_Tripo = data.bestLevel_Tripo;
            averageLevel_Tripo = data.averageLevel_Tripo;
            totalGames_Tripo = data.totalGames_Tripo;
            scr__GameMaster.totalGames_Tripo = totalGames_Tripo;

            OrbCollected = data.OrbCollected;
            scr__GameMaster.OrbCollected = OrbCollected;

		}
        else
        {
            bestLevel = 0;
            averageLevel = 0;
            totalGames = 0;
            scr__GameMaster.totalGames = totalGames;

            bestLevel_Hexo = 0;
            averageLevel_Hexo = 0;
            totalGames_Hexo = 0;
            scr__GameMaster.totalGames_Hexo = totalGames_Hexo;

            bestLevel_Tripo = 0;
            averageLevel_Tripo = 0;
            totalGames_Tripo = 0;
            scr__GameMaster.totalGames_Tripo = totalGames_Tripo;

            OrbCollected = 0;
            scr__GameMaster.OrbCollected = OrbCollected;
            
        }   
	}
	/// <summary>
	/// Zeroes every statistic in memory, in scr__GameMaster's counters and on disk, but keeps the
	/// current OrbCollected, which is written back unchanged.
	/// </summary>
	public void Reset()
	{
		// Creating a new instance PlayerData
		PlayerData data = new PlayerData();

        data.bestLevel = 0;
        bestLevel = 0;

        data.averageLevel = 0;
        averageLevel = 0;

        data.totalGames = 0;
        totalGames = 0;
        scr__GameMaster.totalGames = 0;

        data.bestLevel_Hexo = 0;
        bestLevel_Hexo = 0;

        data.averageLevel_Hexo = 0;
        averageLevel_Hexo = 0;

        data.totalGames_Hexo = 0;
        totalGames_Hexo = 0;
        scr__GameMaster.totalGames_Hexo = 0;

        data.bestLevel_Tripo = 0;
        bestLevel_Tripo = 0;

        data.averageLevel_Tripo = 0;
        averageLevel_Tripo = 0;

        data.totalGames_Tripo = 0;
        totalGames_Tripo = 0;
        scr__GameMaster.totalGames_Tripo = 0;

        data.OrbCollected = OrbCollected;

		// Writing the information from player to the file
		File.WriteAllText(Application.persistentDataPath + "/playerInfo.dat", JsonUtility.ToJson(data));
	}
    public void SaveSetting()
    {
        // Creating a new instance PlayerSetting
        PlayerSetting config = new PlayerSetting();

        config.sensitivity = sensitivity;
        config.slidingSpeed = slidingSpeed;
        config.fallingSpeed = fallingSpeed;
        config.soundFX = soundFX;
        config.displayPad = displayPad;
        config.displaySnow = displaySnow;

        // Overwrites the whole settings file on each call; scr_SettingManager calls this every
        // frame while it is active.
        File.WriteAllText(Application.persistentDataPath + "/playerSetting.dat", JsonUtility.ToJson(config));
    }

    public void LoadSetting()
    {
        PlayerSetting data = ReadData<PlayerSetting>(Application.persistentDataPath + "/playerSetting.dat");
        if (data != null)
        {
            sensitivity = data.sensitivity;

            slidingSpeed = data.slidingSpeed;

            fallingSpeed = data.fallingSpeed;

            soundFX = data.soundFX;

            displayPad = data.displayPad;

            displaySnow = data.displaySnow;
        }
        else
        {
            // These match scr_SettingManager.Inspector_DefaultSetting, so a first run and the
            // default button give the same values.
            sensitivity = 8f;
            slidingSpeed = 6f;
            fallingSpeed = 8f;
            soundFX = 10f;
            displayPad = true;
            displaySnow = true;
        }
    }

    public void SaveSignInStatus()
    {
        // Creating a new instance PlayerSignInStatus
        PlayerSignInStatus signin = new PlayerSignInStatus();

        signin.isSignIn = isSignIn;


        File.WriteAllText(Application.persistentDataPath + "/playerSignInStatus.dat", JsonUtility.ToJson(signin));
    }
    public void LoadSignInStatus()
    {
        PlayerSignInStatus data = ReadData<PlayerSignInStatus>(Application.persistentDataPath + "/playerSignInStatus.dat");
        if (data != null)
        {
            isSignIn = data.isSignIn;
        }
        else
        {
            // With no file, or one that cannot be read, the player counts as signed in.
            isSignIn = true;
        }
    }

    /// <summary>
    /// Returns null when the file is absent or when JsonUtility rejects its text with an
    /// ArgumentException; callers treat null as "use defaults". Other exceptions, such as IO
    /// failures, reach the caller.
    /// </summary>
    private static T ReadData<T>(string path) where T : class
    {
        // Checking if saved data file exist or not
        if (!File.Exists(path))
            return null;
        try
        {
            return JsonUtility.FromJson<T>(File.ReadAllText(path));
        }
        catch (System.ArgumentException)
        {
            return null;
        }
    }

}


/// <summary>
/// The field names here are the JSON keys in playerInfo.dat; a key missing from an older file
/// leaves that field at its default on load.
/// </summary>
[System.Serializable]
class PlayerData
{
	public float bestLevel;
	public float averageLevel;
	public int totalGames;

	public float bestLevel_Hexo;
	public float averageLevel_Hexo;
	public int totalGames_Hexo;

	public	float bestLevel_Tripo;
	public float averageLevel_Tripo;
	public int totalGames_Tripo;

	public float OrbCollected;
}

/// <summary>
/// JSON shape of playerSetting.dat; the values are raw slider positions.
/// </summary>
[System.Serializable]
class PlayerSetting
{
    public float sensitivity;
    public float slidingSpeed;
    public float fallingSpeed;
    public float soundFX;
    public bool displayPad;
    public bool displaySnow;
}

[System.Serializable]
class PlayerSignInStatus
{
    public bool isSignIn;
}
