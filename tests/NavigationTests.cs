/*
 * Checks navigation that follows the saved chapter and level: the start and continue buttons,
 * level-select buttons, the chapter map and the back key. Each test sets SettingManager values
 * before creating the scripts or sending button messages by name, then asserts on the loaded scene
 * or on which parts are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NavigationTests : GameTest
{
    [Fact]
    public void StartAndContinueLoadTheSavedLevel()
    {
        SettingManager.Instance.Chapter = 2;
        SettingManager.Instance.Level = 7;
        string printed = Output(() => Make<ButtonLogic>("ButtonManager").gameObject.SendMessage("onStart"));
        // onStart prints a LevelPass line for the start and then loads level2_7 from the saved
        // chapter 2, level 7.
        Assert.Contains("LevelPass(START)", printed);
        Assert.Equal("level2_7", Application.loadedLevelName);

        SettingManager.Instance.Level = 8;
        Make<ButtonLogic>("ButtonManager").gameObject.SendMessage("onContinue");
        Assert.Equal("level2_8", Application.loadedLevelName);
    }

    [Fact]
    public void OnlyOpenLevelsCanBeSelectedAndLeavingALevelGoesToItsChapter()
    {
        SettingManager.Instance.Chapter = 2;
        SettingManager.Instance.Level = 3;
        GameObject buttons = Make<ButtonLogic>("ButtonManager").gameObject;
        // There are three buttons: the saved level itself, the one after it and the first level of
        // the next chapter. Each button gets its own lock object.
        LevelSelectScript[] select = new[] { (2, 3), (2, 4), (3, 1) }.Select(entry =>
        {
            LevelSelectScript level = Make<LevelSelectScript>(entry.ToString());
            (level.Chapter, level.Level, level.ButtonManager) = (entry.Item1, entry.Item2, buttons);
            level.locked = new GameObject("lock");
            return level;
        }).ToArray();
        Frames(1);
        // Only (2,3), the saved level, has its lock hidden, while (2,4) and (3,1) stay locked.
        Assert.Equal(new[] { false, true, true }, select.Select(level => level.locked.activeSelf));

        select[1].gameObject.SendMessage("onClick");
        // Clicking a locked level loads nothing, so the loaded scene name stays empty.
        Assert.Equal("", Application.loadedLevelName);
        GameStatusController.Instance.Pause = KeyboardListener.EscPressed = true;
        // The target scene is added to the build list before the click that should load it. That
        // click is also expected to clear the pause and Escape flags.
        Engine.buildScenes.Add("level2_3");
        select[0].gameObject.SendMessage("onClick");
        Assert.Equal("level2_3", Application.loadedLevelName);
        Assert.False(GameStatusController.Instance.Pause || KeyboardListener.EscPressed);

        Application.LoadLevelAsync("level3_2");
        // From level3_2, GotoChapter is expected to open chapter_3.
        Make<ButtonLogic>("ButtonManager").gameObject.SendMessage("GotoChapter");
        Assert.Equal("chapter_3", Application.loadedLevelName);
    }

    [Fact]
    public void ChapterMapShowsFinishedCurrentAndLockedChaptersAndTheGuideOnAFirstVisit()
    {
        SettingManager.Instance.Chapter = 2;
        Engine.AddAsset("prefabs/map_guid", new GameObject("map_guid"));
        ChapterMapManager map = Make<ChapterMapManager>("map");
        map.LevelsArray = Enumerable.Range(1, 3).Select(chapter =>
        {
            LevelMapScript entry = Make<LevelMapScript>("chapter" + chapter);
            entry.LevelStart = new GameObject("start");
            entry.LevelFinish = new GameObject("finish");
            entry.LevelLock = new GameObject("lock");
            return entry.gameObject;
        }).ToArray();
        Frames(1);
        // With chapter 2 saved, chapter 1 shows its finish part, chapter 2 its start and chapter 3
        // its lock. Single also fails if more than one part of an entry is active.
        Assert.Equal(new[] { "finish", "start", "lock" }, map.LevelsArray.Select(entry =>
        {
            LevelMapScript state = entry.GetComponent<LevelMapScript>();
            return new[] { state.LevelStart, state.LevelFinish, state.LevelLock }.Single(part => part.activeSelf).name;
        }));
        Assert.True(GameObject.Find("map_guid(Clone)"));
    }

    [Fact]
    public void BackKeyGoesBackOnceByScene()
    {
        AddDialogPrefabs();
        // Loads a scene, unpauses, adds a fresh key listener wired to a dialog manager, presses
        // Escape once and returns the scene loaded one frame later.
        string Escape(string scene)
        {
            Application.LoadLevelAsync(scene);
            GameStatusController.Instance.Pause = false;
            Make<KeyboardListener>("keys").DialogManager = Make<DialogGenerator>("Dialogs").gameObject;
            Frames(1);
            Engine.PressEscape();
            Frames(1);
            return Application.loadedLevelName;
        }
        Escape("welcome");
        Assert.True(GameObject.Find("dialog_exit(Clone)") && GameStatusController.Instance.Pause);
        Assert.Equal("welcome", Escape("map"));
        Assert.Equal("map", Escape("chapter_1"));
        Escape("level1_3");
        GameObject dialog = GameObject.Find("dialog_box(Clone)");
        Assert.True(dialog && GameStatusController.Instance.Pause);

        // After the pause dialog is destroyed and the game unpaused, another press is expected to
        // open no new dialog.
        Object.Destroy(dialog);
        GameStatusController.Instance.Pause = false;
        Engine.PressEscape();
        Frames(1);
        Assert.False(GameObject.Find("dialog_box(Clone)"));
    }
}
