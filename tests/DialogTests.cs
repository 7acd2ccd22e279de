using System;
using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

public class DialogTests : GameTest
{
    /// <summary>
    /// Reads the shared GameStatusController flag, which an open dialog is expected to set and
    /// closing it to clear.
    /// </summary>
    private static bool Paused
    {
        get { return GameStatusController.Instance.Pause; }
    }

    [Fact]
    public void EachDialogOpensPausedOneAtATimeAndEachGuideOnce()
    {
        AddDialogPrefabs();
        DialogGenerator dialogs = Make<DialogGenerator>("Dialogs");
        GameObject hero = new GameObject("myHero");
        // open and prefabs are parallel arrays: open[i] is expected to clone prefabs[i], so index
        // 2, LifeIsNotEnoughDialog, should produce dialog_buy_box(Clone).
        Action[] open = { dialogs.OpenOperationChooseDialog, dialogs.LeaveLevelDialog, () => dialogs.LifeIsNotEnoughDialog(hero), () => dialogs.LifeIsLacked(hero), dialogs.SkipLevelDialog, dialogs.SettingDialog, dialogs.OpenGameOverDialog, dialogs.OpenLeaveGameDialog };
        string[] prefabs = { "caozuoxuanze", "dialog_box", "dialog_buy_box", "dialog_buy_lack_box", "dialog_skip_box", "dialog_setting_box", "dialog_failed_box", "dialog_exit" };
        for (int i = 0; i < open.Length; i++)
        {
            open[i]();
            GameObject dialog = GameObject.Find(prefabs[i] + "(Clone)");
            // An opened dialog must pause the game and hang under the generator's transform.
            Assert.True(Paused && dialog.transform.parent == dialogs.transform);
            // A second dialog must not open while one is up; for i = 7 the index wraps to 0, so
            // the exit dialog is tested against the control-choice dialog.
            open[(i + 1) % open.Length]();
            Assert.False(GameObject.Find(prefabs[(i + 1) % open.Length] + "(Clone)"));
            // Removing the dialog and clearing Pause by hand gives the next round no open dialog
            // and an unpaused game.
            Object.Destroy(dialog);
            GameStatusController.Instance.Pause = false;
        }

        // Each first-time guide is opened once; the flags are read after Engine.ReloadPrefs, so
        // their cleared values are expected to survive that reload.
        dialogs.OpenFirstBossDialog();
        dialogs.OpenLevel3FirstDialog();
        dialogs.OpenLevel4FirstDialog();
        Engine.ReloadPrefs();
        Assert.False(SettingManager.Instance.First_Boss || SettingManager.Instance.First_3Level || SettingManager.Instance.First_4Level);
        // With the three guide clones gone, any guide found below must have been opened by the
        // second round.
        foreach (string guide in new[] { "guid2(Clone)", "guid3(Clone)", "guid(Clone)" })
        {
            Object.Destroy(GameObject.Find(guide));
        }
        dialogs.OpenFirstBossDialog();
        dialogs.OpenLevel3FirstDialog();
        dialogs.OpenLevel4FirstDialog();
        Assert.False(GameObject.Find("guid2(Clone)") || GameObject.Find("guid3(Clone)") || GameObject.Find("guid(Clone)"));
    }

    [Fact]
    public void LeaveDialogsCloseOrLeave()
    {
        AddDialogPrefabs();
        // The current scene is level1_3, so confirming the leave dialog is expected to go to that
        // chapter's scene, chapter_1.
        Application.LoadLevelAsync("level1_3");
        DialogGenerator dialogs = Make<DialogGenerator>("Dialogs");
        // Wires up the objects that the scripts reach through their public fields.
        dialogs.ButtonManager = Make<ButtonLogic>("ButtonManager").gameObject;
        Make<KeyboardListener>("keys").DialogManager = dialogs.gameObject;
        // One frame lets the new scripts start before Escape is pressed; the next frame lets the
        // listener see the key.
        Frames(1);
        Engine.PressEscape();
        Frames(1);
        Assert.True(Paused);
        GameObject.Find("dialog_box(Clone)").SendMessage("onNo");
        // The No button must close the dialog, unpause and clear EscPressed, since the next Escape
        // is expected to open the dialog again.
        Assert.False(Paused || KeyboardListener.EscPressed || GameObject.Find("dialog_box(Clone)"));
        Engine.PressEscape();
        Frames(1);
        GameObject.Find("dialog_box(Clone)").SendMessage("onYes");
        Assert.Equal("chapter_1", Application.loadedLevelName);
        Assert.False(Paused);

        bool quit = false;
        // Engine.quit is swapped for a lambda that only records the call, so leaving the game can
        // be checked without ending the run.
        Engine.quit = () => quit = true;
        dialogs = Make<DialogGenerator>("Dialogs");
        dialogs.OpenLeaveGameDialog();
        GameObject.Find("dialog_exit(Clone)").SendMessage("onNo");
        Assert.False(Paused || quit || GameObject.Find("dialog_exit(Clone)"));
        dialogs.OpenLeaveGameDialog();
        GameObject.Find("dialog_exit(Clone)").SendMessage("onYes");
        Assert.True(quit);
    }

    [Fact]
    public void SettingsAndControlChoiceAreSavedAndApplied()
    {
        AddDialogPrefabs();
        MusicManager music = Make<MusicManager>("music");
        DialogGenerator dialogs = Make<DialogGenerator>("Dialogs");
        Make<SettingDialogScript>("button_setting").DialogManager = dialogs.gameObject;
        Frames(1);
        dialogs.OpenOperationChooseDialog();
        // Choosing gravity control must save Rocker as false, unpause, and print the native
        // OperationChoose(0) call, which Output captures.
        string printed = Output(() => GameObject.Find("caozuoxuanze(Clone)").SendMessage("onGravity"));
        Engine.ReloadPrefs();
        Assert.False(SettingManager.Instance.Rocker || Paused);
        Assert.Contains("OperationChoose(0)", printed);

        GameObject.Find("button_setting").SendMessage("onClick");
        GameObject setting = GameObject.Find("dialog_setting_box(Clone)");
        // All three toggles go in one capture: music and sound switch off and the control switches
        // to the rocker, printed as OperationChoose(1).
        printed = Output(() => Array.ForEach(new[] { "onMusic", "onSound", "onRocker" }, button => setting.SendMessage(button)));
        Engine.ReloadPrefs();
        Assert.False(SettingManager.Instance.Music || SettingManager.Instance.Sound || music.BgAudio.isPlaying);
        // The settings dialog is still open here, so the game stays paused.
        Assert.True(SettingManager.Instance.Rocker && Paused);
        Assert.Contains("OperationChoose(1)", printed);
        setting.SendMessage("onMusic");
        Assert.True(music.BgAudio.isPlaying);
        setting.SendMessage("onClose");
        Assert.False(setting || Paused);
    }

    [Fact]
    public void PurchaseSkipAndRetryDialogs()
    {
        AddDialogPrefabs();
        // With no lives and the hero hidden, an unpaid purchase of 2 lives must leave Lives at 0
        // and the hero hidden, yet still unpause.
        SettingManager.Instance.Lives = 0;
        GameObject hero = new GameObject("myHero");
        hero.SetActive(false);
        DialogGenerator dialogs = Make<DialogGenerator>("Dialogs");
        dialogs.LifeIsNotEnoughDialog(hero);
        string printed = Output(() => GameObject.Find("dialog_buy_box(Clone)").SendMessage("onYes"));
        Assert.Contains("BuyLives(2): unpaid", printed);
        Assert.Equal(0, SettingManager.Instance.Lives);
        Assert.False(hero.activeSelf || Paused);

        // The lacking-lives dialog offers 4 lives and shows the hero again even though the
        // purchase prints unpaid.
        SettingManager.Instance.Lives = 3;
        dialogs.LifeIsLacked(hero);
        printed = Output(() => GameObject.Find("dialog_buy_lack_box(Clone)").SendMessage("onYes"));
        Assert.Contains("BuyLives(4): unpaid", printed);
        Assert.True(hero.activeSelf);

        // Loads the level's scene, optionally records it as the saved progress, points a fresh
        // LevelScript at it, confirms the skip dialog and returns the scene then loaded.
        string Skip(int chapter, int level, bool inSavedLevel = true)
        {
            Application.LoadLevelAsync("level" + chapter + "_" + level);
            if (inSavedLevel)
            {
                (SettingManager.Instance.Chapter, SettingManager.Instance.Level) = (chapter, level);
            }
            LevelScript goal = Make<LevelScript>("goal");
            (goal.currentChapter, goal.currentLevel) = (chapter, level);
            Make<DialogGenerator>("Dialogs").SkipLevelDialog();
            GameObject.Find("dialog_skip_box(Clone)").SendMessage("onYes");
            return Application.loadedLevelName;
        }
        // From level 1_5 the next level opens; from 1_18 the skip leads to the map, and the saved
        // progress moves on to chapter 2, level 1, with Lives expected at 5.
        Assert.Equal("level1_6", Skip(1, 5));
        Assert.Equal("map", Skip(1, 18));
        Assert.Equal((2, 1, 5), (SettingManager.Instance.Chapter, SettingManager.Instance.Level, SettingManager.Instance.Lives));
        (SettingManager.Instance.Chapter, SettingManager.Instance.Level) = (3, 2);
        // Skipping a level that is not the saved one still opens the next level, but it must leave
        // the saved progress at 3, 2.
        Assert.Equal("level1_8", Skip(1, 7, false));
        Assert.Equal((3, 2, 5), (SettingManager.Instance.Chapter, SettingManager.Instance.Level, SettingManager.Instance.Lives));

        string reloaded = null;
        // The game-over retry is expected to reload the scene left by the last skip, level1_8,
        // which the SceneLoaded hook captures.
        Engine.SceneLoaded = scene => reloaded = scene;
        Make<DialogGenerator>("Dialogs").OpenGameOverDialog();
        GameObject.Find("dialog_failed_box(Clone)").SendMessage("onYes");
        Assert.Equal("level1_8", reloaded);
        Assert.False(Paused);
    }
}
