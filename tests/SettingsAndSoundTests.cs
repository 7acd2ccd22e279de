/*
 * Checks saved settings and audio: SettingManager defaults and how they persist through SaveFile
 * and a prefs reload, SoundHelper's music and sound playback under the on/off switches, the single
 * MusicManager with per-scene tracks and fades, and the debug panel's Clear button.
 */
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class SettingsAndSoundTests : GameTest
{
    [Fact]
    public void ProgressAndSettingsStartAtTheirDefaultsAndLastAcrossRuns()
    {
        SettingManager settings = SettingManager.Instance;
        Assert.Equal((20, 1, 1), (settings.Lives, settings.Chapter, settings.Level));
        Assert.True(settings.Music && settings.Sound && settings.Rocker && settings.First && settings.First_3Level && settings.First_4Level && settings.First_Boss);
        Assert.False(settings.Box);

        settings.Lives = 7;
        settings.Chapter = 2;
        settings.Level = 5;
        settings.Music = false;
        settings.Box = true;
        settings.First_Boss = false;
        settings.SaveFile();
        Engine.ReloadPrefs();
        Assert.Equal((7, 2, 5, false, true, false), (settings.Lives, settings.Chapter, settings.Level, settings.Music, settings.Box, settings.First_Boss));
    }

    [Fact]
    public void MusicLoopsAndSoundsPlayOnceAfterTheirDelayWhileSwitchedOn()
    {
        AudioSource source = Make<AudioSource>("speaker");
        SoundHelper.PlayMusic("music/yun", source);
        Assert.True(source.isPlaying && source.loop);
        Assert.Equal("yun", source.clip.name);

        // A delay of 500 is expected to become 22050 on the source (500 × 44.1), and a null source
        // is ignored.
        SoundHelper.PlaySound("music/kiss", source, 500);
        SoundHelper.PlaySound("music/han", null);
        Assert.Equal(("kiss", false, 22050UL), (source.clip.name, source.loop, source.delay));

        source.Stop();
        SettingManager.Instance.Music = false;
        SettingManager.Instance.Sound = false;
        // With music and sound switched off, neither call plays, and the clip stays the earlier
        // kiss clip.
        SoundHelper.PlayMusic("music/yun", source);
        SoundHelper.PlaySound("music/han", source);
        Assert.False(source.isPlaying);
        Assert.Equal("kiss", source.clip.name);
    }

    [Fact]
    public void OneMusicManagerPlaysEachScenesTrackAndFades()
    {
        MusicManager manager = Make<MusicManager>("music");
        Frames(1);
        Assert.Equal("wukongsaveme", manager.BgAudio.clip.name);

        Application.LoadLevelAsync("level2_4");
        MusicManager second = Make<MusicManager>("music");
        Make<others>("others");
        Frames(1);
        // The manager created later in level2_4 destroys itself. The first one stays as Singleton
        // and switches to that scene's track.
        Assert.True(manager && !second);
        Assert.Same(manager, MusicManager.Singleton);
        Assert.Equal("baigudong", manager.BgAudio.clip.name);

        manager.StartCoroutine(manager.BgFadeOut(0.2f));
        Frames(6);
        // Each fade takes six frames to reach its target volume, first down to 0.2 and then up to
        // 0.8.
        Assert.Equal(0.2f, manager.BgAudio.volume, 3);
        manager.StartCoroutine(manager.BgFadeIn(0.8f));
        Frames(6);
        Assert.Equal(0.8f, manager.BgAudio.volume, 3);
    }

    [Fact]
    public void DebugPanelClearDeletesEverySavedValue()
    {
        SettingManager.Instance.Lives = 3;
        SettingManager.Instance.SaveFile();
        Make<debugUI>("debug");
        Frames(1);
        Assert.Equal(3, SettingManager.Instance.Lives);

        // Clear wipes the saved lives, so a prefs reload brings back the default of 20.
        Engine.Click("Clear");
        Frames(1);
        Engine.ReloadPrefs();
        Assert.Equal(20, SettingManager.Instance.Lives);
    }
}
