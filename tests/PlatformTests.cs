/*
 * Covers the platform-facing scripts: choosing a language file from the system language, purchase
 * and scene answers that arrive through NativeCodesReceiver, the EtceteraAndroid bridge that
 * prints the native calls it makes, and the toolkit demo scripts. Tests change
 * Engine.systemLanguage and Engine.platform and capture printed output to see which calls were
 * made.
 */
using AssemblyCSharp.Helper;
using UnityEngine;
using Xunit;

public class PlatformTests : GameTest
{
    [Fact]
    public void LanguageFileOfTheSystemElseChinese()
    {
        Engine.AddAsset("Languages/English", new TextAsset("<language><string key=\"start\">Start</string></language>"));
        Engine.systemLanguage = SystemLanguage.English;
        Make<LoadResourcesScript>("loader");
        Frames(1);
        Assert.Equal("Start", LocalizeHelper.Strings["start"]);

        // No French file is registered, so loading falls back to Chinese. No Chinese file is
        // registered either, so the string table stays empty.
        Engine.systemLanguage = SystemLanguage.French;
        Make<LoadResourcesScript>("loader");
        Frames(1);
        Assert.Equal("Chinese", LocalizeHelper.CurrentLanguage.name);
        Assert.Empty(LocalizeHelper.Strings);
    }

    [Fact]
    public void PaidPurchasesAddLivesAndNativeAnswersChangeTheScene()
    {
        SettingManager.Instance.Lives = 0;
        GameObject hero = new GameObject("myHero");
        NativeCodesReceiver receiver = Make<NativeCodesReceiver>("NativeCodes");
        BuyItemScript shop = receiver.gameObject.AddComponent<BuyItemScript>();
        receiver.myHero = shop.myHero = hero;
        foreach (string kind in new[] { "2", "4" })
        {
            hero.SetActive(false);
            GameStatusController.Instance.Pause = GameStatusController.Instance.WuDi = KeyboardListener.EscPressed = true;
            receiver.gameObject.SendMessage("BuyLivesSuccess", kind);
            Assert.True(hero.activeSelf);
            Assert.False(GameStatusController.Instance.Pause || GameStatusController.Instance.WuDi || KeyboardListener.EscPressed);
        }
        Engine.ReloadPrefs();
        Assert.Equal(140, SettingManager.Instance.Lives);

        string After(string answer)
        {
            Make<NativeCodesReceiver>("NativeCodes").gameObject.SendMessage(answer);
            return Application.loadedLevelName;
        }
        Application.LoadLevelAsync("level2_4");
        // The native answers sent from level2_4 lead to that level's chapter, then to the map,
        // then to the welcome scene.
        Assert.Equal("chapter_2", After("CloseDialog"));
        Assert.Equal("map", After("GotoMap"));
        Assert.Equal("welcome", After("GotoWelcome"));
    }

    [Fact]
    public void NativeBridgeCallsTheNativeLibraryAndShowsAlerts()
    {
        SettingManager.Instance.Lives = 5;
        string printed = Output(() =>
        {
            EtceteraAndroid.PassLevel(1, 2);
            EtceteraAndroid.StartBuyLives(2);
            EtceteraAndroid.RockerChoose(true);
            EtceteraAndroid.VersionCheck();
            purchaseHelper.Instance.LivesIsLimited();
            EtceteraAndroid.showAlert(AlertDialogManager.Type.LEAVE_GAME);
        });
        // The purchase is expected to report unpaid and leave lives at 5, and both alert lines
        // must appear.
        foreach (string line in new[] { "LevelPass(01_02)", "BuyLives(2): unpaid", "OperationChoose(1)", "checkVersion()", "showAlert(1)", "showAlert(2)" })
        {
            Assert.Contains(line, printed);
        }
        Assert.Equal(5, SettingManager.Instance.Lives);

        // In the Windows editor the same calls are expected to print nothing that names the native
        // library.
        Engine.platform = RuntimePlatform.WindowsEditor;
        Assert.DoesNotContain("libtaqugame", Output(() =>
        {
            EtceteraAndroid.PassLevel(1, 2);
            EtceteraAndroid.StartGame();
            EtceteraAndroid.GotoRecovery();
            EtceteraAndroid.StartBuyLives(2);
            EtceteraAndroid.RockerChoose(true);
            EtceteraAndroid.VersionCheck();
        }));
    }

    [Fact]
    public void ToolkitDemoSpinsAndReloads()
    {
        tk2dDemoButtonController spinner = Make<tk2dDemoButtonController>("button");
        Frames(1);
        spinner.gameObject.SendMessage("SpinLeft");
        Frames(1);
        // SpinLeft turns 0.4 degrees in one frame. SpinRight turns the other way, reaching 359.6
        // after two frames, and StopSpinning holds that angle.
        Assert.Equal(0.4f, spinner.transform.eulerAngles.y, 3);
        spinner.gameObject.SendMessage("SpinRight");
        Frames(2);
        Assert.Equal(359.6f, spinner.transform.eulerAngles.y, 3);
        spinner.gameObject.SendMessage("StopSpinning");
        Frames(1);
        Assert.Equal(359.6f, spinner.transform.eulerAngles.y, 3);

        Application.LoadLevelAsync("start");
        Application.LoadLevelAsync("ButtonSample");
        string reloaded = null;
        // The hook is set after both loads, so it records only the scene loaded by Reload, which
        // should be the current ButtonSample.
        Engine.SceneLoaded = scene => reloaded = scene;
        Make<tk2dDemoReloadController>("reload").gameObject.SendMessage("Reload");
        Assert.Equal("ButtonSample", reloaded);
    }
}
