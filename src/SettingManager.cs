/*
 * Stores player settings and progress in PlayerPrefs behind a lazily created singleton. Each
 * property reads its key on every access and falls back to a default when the key is missing.
 * Setters write immediately, and SaveFile flushes pending writes to disk. Flags are stored as the
 * strings produced by bool.ToString and read back with bool.Parse.
 */
using UnityEngine;

public class SettingManager {


    private const string ROCKER = "Roker";
    private const string MUSIC = "Music";
    private const string SOUND = "Sound";

    private const string LEVEL = "Level";
    private const string LIVES = "Lives";

    private const string CHAPTER = "Chapter";

    private const string BOX = "Box";

    private const string FIRST = "First";

    private const string FIRST_3LEVEL = "First_3";

    private const string FIRST_4LEVEL = "First_4";

    private const string FIRST_BOSS = "First_Boss";

    private SettingManager() { 
    }

    private static SettingManager instance = null;

    /// <summary>
    /// The instance is created on first access, and the private constructor leaves no other way to
    /// build one.
    /// </summary>
    public static SettingManager Instance
    {
        get {
            if (instance == null)
            {
                instance = new SettingManager();
            }

            return instance;
        }
    }


    /// <summary>
    /// A missing key reads as true, so a fresh install sees every first-time flag set; a stored
    /// value that bool.Parse cannot read throws FormatException.
    /// </summary>
    public bool First
    {
        get
        {
            return PlayerPrefs.HasKey(FIRST) ? bool.Parse(PlayerPrefs.GetString(FIRST)) : true;
        }

        set
        {
            PlayerPrefs.SetString(FIRST, value.ToString());
        }

    }

    public bool First_3Level
    {
        get
        {
            return PlayerPrefs.HasKey(FIRST_3LEVEL) ? bool.Parse(PlayerPrefs.GetString(FIRST_3LEVEL)) : true;
        }

        set
        {
            PlayerPrefs.SetString(FIRST_3LEVEL, value.ToString());
        }

    }

    public bool First_4Level
    {
        get
        {
            return PlayerPrefs.HasKey(FIRST_4LEVEL) ? bool.Parse(PlayerPrefs.GetString(FIRST_4LEVEL)) : true;
        }

        set
        {
            PlayerPrefs.SetString(FIRST_4LEVEL, value.ToString());
        }

    }


    public bool First_Boss
    {
        get
        {
            return PlayerPrefs.HasKey(FIRST_BOSS) ? bool.Parse(PlayerPrefs.GetString(FIRST_BOSS)) : true;
        }

        set
        {
            PlayerPrefs.SetString(FIRST_BOSS, value.ToString());
        }

    }


    /// <summary>
    /// Defaults to 20 lives before anything is saved, and any int given, including a negative one,
    /// is stored as is.
    /// </summary>
    public int Lives
    {
        get
        {
            return PlayerPrefs.HasKey(LIVES) ? PlayerPrefs.GetInt(LIVES) : 20;
        }

        set
        {
            PlayerPrefs.SetInt(LIVES, value);
        }
    }


    public bool Rocker
    {
        get {
            return PlayerPrefs.HasKey(ROCKER) ? bool.Parse(PlayerPrefs.GetString(ROCKER)) : true; 
        }

        set {
            PlayerPrefs.SetString(ROCKER, value.ToString());
        }

    }


    /// <summary>
    /// SoundHelper reads this before any music plays, and false keeps music silent.
    /// </summary>
    public bool Music
    {
        get
        {
            return PlayerPrefs.HasKey(MUSIC) ? bool.Parse(PlayerPrefs.GetString(MUSIC)) : true;
        }

        set
        {
            PlayerPrefs.SetString(MUSIC, value.ToString());
        }

    }

    public bool Sound
    {
        get
        {
            return PlayerPrefs.HasKey(SOUND) ? bool.Parse(PlayerPrefs.GetString(SOUND)) : true;
        }

        set
        {
            PlayerPrefs.SetString(SOUND, value.ToString());
        }

    }


    /// <summary>
    /// Level and Chapter both start at 1, so progress is one-based until a value is saved.
    /// </summary>
    public int Level
    {
        get
        {
            return PlayerPrefs.HasKey(LEVEL) ? PlayerPrefs.GetInt(LEVEL) : 1;
        }

        set
        {

            PlayerPrefs.SetInt(LEVEL, value);

        }

    }



    public int Chapter
    {
        get
        {
            return PlayerPrefs.HasKey(CHAPTER) ? PlayerPrefs.GetInt(CHAPTER) : 1;
        }

        set
        { 

            PlayerPrefs.SetInt(CHAPTER, value);

        }

    }



    /// <summary>
    /// Unlike the other flags, Box defaults to false.
    /// </summary>
    public bool Box
    {
        get
        {
            return PlayerPrefs.HasKey(BOX) ? bool.Parse(PlayerPrefs.GetString(BOX)) : false;
        }

        set
        {
            PlayerPrefs.SetString(BOX, value.ToString());
        }

    }


    /// <summary>
    /// Writes pending PlayerPrefs changes to disk; without this call they are saved only when Unity
    /// saves them itself, such as on a normal quit.
    /// </summary>
    public void SaveFile()
    {
        PlayerPrefs.Save();
    }

}
