/*
 * Base for the game tests: its constructor puts the engine and the game's static flags back before
 * each test. Its helpers build objects, register prefabs, step frames and capture printed output.
 * Parallel runs are turned off for the assembly because the tests share this static state, the
 * console writer and the process's standard output descriptor.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine, with no saved values and the game's flags cleared.
public abstract class GameTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test.
    /// </summary>
    protected GameTest()
    {
        Engine.Reset();
        GameStatusController.Instance.Pause = false;
        GameStatusController.Instance.Stop = false;
        GameStatusController.Instance.WuDi = false;
        KeyboardListener.EscPressed = false;
    }

    protected static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// The object is named after the last path part, so prefabs/dialog_box gives dialog_box and its
    /// clones are named dialog_box(Clone); the prefab itself stays in the scene.
    /// </summary>
    protected static T Prefab<T>(string path) where T : Component
    {
        T component = Make<T>(path.Substring(path.LastIndexOf('/') + 1));
        Engine.AddAsset(path, component.gameObject);
        return component;
    }

    protected static void AddDialogPrefabs()
    {
        Prefab<YesNoDialogScript>("prefabs/dialog_box");
        Prefab<BuyLifeDialogScript>("prefabs/dialog_buy_box");
        Prefab<LackOfLifeDialogScript>("prefabs/dialog_buy_lack_box");
        Prefab<SkipLevelDialogScript>("prefabs/dialog_skip_box");
        Prefab<GameSettingDialogScript>("prefabs/dialog_setting_box");
        Prefab<SaveTangsenFailedDialogScript>("prefabs/dialog_failed_box");
        Prefab<LeaveGameDialogScript>("prefabs/dialog_exit");
        Prefab<OperationChooseDialogScript>("prefabs/caozuoxuanze");
        // Guide prefabs are bare objects, enough for their clones to be found by name.
        foreach (string guide in new[] { "guid", "guid2", "guid3", "map_guid" })
        {
            Engine.AddAsset("prefabs/" + guide, new GameObject(guide));
        }
    }

    /// <summary>
    /// Each frame is 0.1 seconds, so Frames(9) advances 0.9 seconds of game time.
    /// </summary>
    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(0.1f);
        }
    }

    // The hero walks into the named object's trigger.
    protected static void Touch(string name)
    {
        GameObject.Find(name).SendMessage("OnTriggerEnter", GameObject.Find("myHero").GetComponent<Collider>());
    }

    // What the action prints, the native stand-in's lines included, which bypass the console's writer.
    protected static string Output(Action action)
    {
        // Native code writes to descriptor 1 directly, so Console.SetOut alone would miss it; dup
        // keeps the real stdout while dup2 points descriptor 1 at a temp file.
        string path = Path.GetTempFileName();
        TextWriter console = Console.Out;
        StringWriter managed = new StringWriter();
        Console.SetOut(managed);
        using (FileStream file = File.OpenWrite(path))
        {
            int saved = dup(1);
            dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally gives back stdout and the console writer even when the
                // action throws.
                dup2(saved, 1);
                close(saved);
                Console.SetOut(console);
            }
        }
        // Native lines come first, then managed ones, so the result need not follow the order of
        // printing.
        return File.ReadAllText(path) + managed;
    }

    /// <summary>
    /// Loads libc by its Linux file name, so Output works only there.
    /// </summary>
    [DllImport("libc.so.6")]
    private static extern int dup(int fd);

    [DllImport("libc.so.6")]
    private static extern int dup2(int fd, int fd2);

    [DllImport("libc.so.6")]
    private static extern int close(int fd);
}
