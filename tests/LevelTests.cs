/*
 * Drives scenes through the level flow: entering a level, reaching its goal, the kiss scene
 * between levels and the lives counter. The constructor registers the prefabs and sets
 * Program.Build as the scene-loaded hook before loading the welcome scene, so each later
 * LoadLevelAsync call in a test builds that scene's objects before the test steps frames and
 * checks them.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    public LevelTests()
    {
        Program.AddPrefabs();
        AddDialogPrefabs();
        Engine.SceneLoaded = Program.Build;
        Application.LoadLevelAsync("welcome");
    }

    [Fact]
    public void EnteringALevelShowsTheHudOrTheBuyDialogWithoutLives()
    {
        Application.LoadLevelAsync("level2_3");
        Frames(2);
        Assert.True(GameObject.Find("ready_go(Clone)") && GameObject.Find("progressBar(Clone)") && GameObject.Find("bg_baigudong(Clone)") && GameObject.Find("myHero"));
        Assert.Same(GameObject.Find("Dialogs"), GameObject.Find("button_setting(Clone)").GetComponent<SettingDialogScript>().DialogManager);
        GUIText lives = GameObject.Find("number").GetComponent<GUIText>();
        // A fresh save starts with 20 lives, and after a change the text follows within one frame.
        Assert.Equal("20", lives.text);
        SettingManager.Instance.Lives = 4;
        Frames(1);
        Assert.Equal("4", lives.text);

        // With no lives left, loading the level is expected to open the buy dialog and pause,
        // instead of spawning the hero or the start banner.
        SettingManager.Instance.Lives = 0;
        Application.LoadLevelAsync("level2_3");
        Frames(1);
        Assert.True(GameObject.Find("dialog_buy_box(Clone)") && GameStatusController.Instance.Pause);
        Assert.False(GameObject.Find("myHero") || GameObject.Find("ready_go(Clone)"));
    }

    [Fact]
    public void ReachingTheGoalSavesProgressAndGoesOnThroughTheKissScene()
    {
        // Loads a level, touches its goal, checks that the kiss scene comes next, and returns
        // whichever scene is loaded 31 frames later.
        string Reach(string level)
        {
            Application.LoadLevelAsync(level);
            Frames(1);
            Touch("goal");
            Assert.Equal("kiss", Application.loadedLevelName);
            Frames(31);
            return Application.loadedLevelName;
        }
        string printed = Output(() => Assert.Equal("level1_2", Reach("level1_1")));
        Assert.Contains("LevelPass(01_01)", printed);
        // Passing level 1 of chapter 1 moves the saved progress to level 2 and adds one life, so
        // 20 becomes 21.
        Assert.Equal((1, 2, 21), (SettingManager.Instance.Chapter, SettingManager.Instance.Level, SettingManager.Instance.Lives));

        // Level 18 is treated as the chapter's last: passing it goes to the map and moves the
        // progress to chapter 2, level 1, with lives going from 21 to 22.
        SettingManager.Instance.Level = 18;
        Assert.Equal("map", Reach("level1_18"));
        Assert.Equal((2, 1, 22), (SettingManager.Instance.Chapter, SettingManager.Instance.Level, SettingManager.Instance.Lives));
        // Replaying an earlier level still moves on to the next one, but after a prefs reload the
        // saved progress and lives are unchanged.
        Assert.Equal("level1_6", Reach("level1_5"));
        Engine.ReloadPrefs();
        Assert.Equal((2, 1, 22), (SettingManager.Instance.Chapter, SettingManager.Instance.Level, SettingManager.Instance.Lives));
    }

    [Fact]
    public void KissSceneShowsOneStatusAndTheMarkedLifeThenLoadsTheMarkedScene()
    {
        foreach (bool nextLevel in new[] { true, false })
        {
            SceneManager.MarkChangeSceneStatus(nextLevel ? SceneManager.Behavior.LoadingNextLevel : SceneManager.Behavior.LoadingMap, 2, 5, nextLevel);
            Application.LoadLevelAsync("kiss");
            Frames(1);
            int shown = 0;
            foreach (string status in new[] { "status1", "status2", "status3", "status4" })
            {
                shown += GameObject.Find(status) ? 1 : 0;
            }
            Assert.Equal(1, shown);
            Assert.Equal(nextLevel, (bool)GameObject.Find("plusLife"));
            Frames(30);
            Assert.Equal(nextLevel ? "level2_5" : "map", Application.loadedLevelName);
        }
    }

    [Fact]
    public void LivesTextShowsTheSavedLives()
    {
        GUIText text = Make<GUIText>("lives");
        text.gameObject.AddComponent<HeroCountScript>();
        SettingManager.Instance.Lives = 7;
        Frames(1);
        Assert.Equal("lives: 7", text.text);
    }
}
