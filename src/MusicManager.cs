/*
 * Keeps one object alive across scene loads that plays a background track chosen from the loaded
 * level's name, and lets other scripts, through Singleton, stop tracks or fade the background
 * volume in coroutines.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]//请AudioSource
public class MusicManager : MonoBehaviour
{
    private const string MUSIC_PATH = "music/";
    private const float DEFAULT_TIME = 0.25f;
    private const string SIMPLE_BG_MUSIC = "wukongsaveme";
    private const string CHAPTER_ONE = "gaolaozhuang";
    private const string CHAPTER_TWO = "baigudong";
    private const string CHAPTER_THREE = "niumowang";

    /// <summary>
    /// Set by the first Awake; any later MusicManager on a different object destroys its own
    /// object, so only one survives scene changes.
    /// </summary>
    private static GameObject singleton;//单例
    private static MusicManager musicManager;

    public AudioSource BgAudio { get; set; }

    public AudioSource ForeAudio { get; set; }

    public static MusicManager Singleton
    {
        get
        {
            return musicManager;
        }
    }

    public bool EnableBgAudio = true;

    void Awake()
    {
        if (singleton == null)//初始化
        {
            singleton = gameObject;
            musicManager = this;

            gameObject.audio.playOnAwake = false;//禁止播放
            if (BgAudio == null)
            {
                BgAudio = gameObject.audio;
            }
        }
        else if (singleton != gameObject)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        DontDestroyOnLoad(gameObject);//不会被销毁
        PlayBgMusic();
    }

    void Update()
    {

    }

    public void PlayBgMusic()
    {
        if (!EnableBgAudio)
        {
            return;
        }

        string bg_music = SIMPLE_BG_MUSIC;

        // Matching is by substring: a scene named level2_4 plays baigudong, and names with no
        // chapter prefix play the default track.
        if (Application.loadedLevelName.Contains("level1_"))
        {
            bg_music = CHAPTER_ONE;
        }
        else if (Application.loadedLevelName.Contains("level2_"))
        {
            bg_music = CHAPTER_TWO;
        }
        else if (Application.loadedLevelName.Contains("level3_"))
        {
            bg_music = CHAPTER_THREE;
        }
        else
        {
            bg_music = SIMPLE_BG_MUSIC;
        }


        if (BgAudio != null)
        {
            // The source's name records which track was last started, so calling this again for
            // the same scene while that track plays does not restart it.
            if (!BgAudio.isPlaying || BgAudio.name != bg_music)
            {
                // 保存在Resources里的文件不用写后缀名
                string path = MUSIC_PATH + bg_music;

                BgAudio.name = bg_music;
                AssemblyCSharp.SoundHelper.PlayMusic(path, BgAudio);
            }
        }
    }

    public void StopBGMusic()
    {
        if (BgAudio == null)
        {
            return;
        }

        BgAudio.Stop();
    }

    public void StopForeMusic()
    {
        if (ForeAudio == null)
        {
            return;
        }

        ForeAudio.Stop();
        // The name check in PlayBgMusic keeps a still-playing background track from restarting.
        PlayBgMusic();
    }

    /// <summary>
    /// Works only when run as a coroutine; it returns at once unless the target is below the
    /// current volume.
    /// </summary>
    public IEnumerator BgFadeOut(float volume)
    {
        if (BgAudio == null || volume >= BgAudio.volume)
        {
            yield break;
        }

        float time = 0.05F;
        // A fifth of the gap per 0.05 s step: from 1.0 to 0.2 the rate is 0.16, giving 0.84, 0.68,
        // 0.52, 0.36, 0.2, and the clamp below keeps rounding from overshooting the target.
        float volume_rate = (BgAudio.volume - volume) / 5F;
        for (; BgAudio.volume > volume; )
        {
            BgAudio.volume -= volume_rate;
            if (BgAudio.volume < volume)
            {
                BgAudio.volume = volume;
            }
            yield return new WaitForSeconds(time);
        }
    }

    public IEnumerator BgFadeIn(float volume)
    {
        if (BgAudio == null || volume <= BgAudio.volume)
        {
            yield break;
        }

        float time = 0.05F;
        // Mirrors BgFadeOut: a fifth of the gap per step, clamped at the target.
        float volume_rate = (volume - BgAudio.volume) / 5F;
        for (; BgAudio.volume < volume; )
        {
            BgAudio.volume += volume_rate;
            if (BgAudio.volume > volume)
            {
                BgAudio.volume = volume;
            }
            yield return new WaitForSeconds(time);
        }
    }
}
