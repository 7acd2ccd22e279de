/*
 * Plays the engine's part for one run of the game, from the welcome screen through a level and the
 * kiss scene to the next level: it adds the prefabs that the scripts load, builds each scene's
 * objects when it loads, taps buttons by message, runs frames and prints what happens.
 */
using Console = System.Console;
using AssemblyCSharp.Helper;
using UnityEngine;

/// <summary>
/// Main and the scene builder share static state: each level build replaces hero, and Touch and
/// Main read it.
/// </summary>
public static class Program
{
    /// <summary>
    /// Each frame adds 0.1 s of game time, so Run(10) is one second and Run(30) is three.
    /// </summary>
    private const float Frame = 0.1f;

    private static GameObject joystickPrefab;
    private static GameObject bulletPrefab;
    private static GameObject hero;

    public static void Main()
    {
        // Prefabs are registered before any scene loads: AddAsset also takes each one out of the
        // scene, so its behaviours never get Start or Update, and LoadLevelAsync never destroys
        // it.
        AddPrefabs();
        // The hook must be set before the first LoadLevelAsync, which calls it at once to build
        // the welcome scene.
        Engine.SceneLoaded = Build;
        Application.LoadLevelAsync("welcome");
        Run(3);
        // The same AudioSource is read again after Start is tapped, to print its clip at that
        // point.
        AudioSource music = MusicManager.Singleton.BgAudio;
        Console.WriteLine("music: " + music.clip.name + (music.isPlaying ? " playing" : " stopped") + "; language: " + LocalizeHelper.CurrentLanguage.name);
        PrintProgress();

        Console.WriteLine("tap Start");
        // SendMessage runs onStart on each component of ButtonManager that declares one, as a
        // button tap would.
        GameObject.Find("ButtonManager").SendMessage("onStart");
        Run(2);
        Console.WriteLine("music: " + music.clip.name);

        Joystick joystick = Object.FindObjectOfType<Joystick>();
        // With (1, 0) the stick is held full right, and Run(10) keeps it there for 1 s of frames.
        joystick.position = new Vector2(1, 0);
        Run(10);
        // Releasing the stick keeps the hero from drifting during the later steps.
        joystick.position = Vector2.zero;
        Console.WriteLine("joystick pushed right for a second: hero at " + hero.transform.position);

        Touch("box");
        // The 25 frames are 2.5 s of game time for what the box starts.
        Run(25);
        Console.WriteLine("hero opened the box: the heart flew to " + GameObject.Find("box").GetComponent<BoxScript>().heart.transform.position + ", lives " + SettingManager.Instance.Lives);

        GameObject trap = GameObject.Find("trap");
        // The start position is saved before the trigger, because the trap moves afterwards.
        Vector3 trapStart = trap.transform.position;
        Touch("trap_trigger");
        Run(5);
        Console.WriteLine("hero stepped on the trigger: trap moved from " + trapStart + " to " + trap.transform.position);

        // FindObjectOfType gives the first bullet found, or null if the cannon has not fired yet,
        // and then the next line throws.
        bulletScript bullet = Object.FindObjectOfType<bulletScript>();
        Console.WriteLine("the cannon fired: bullet at " + bullet.transform.position);
        // Over three frames a Right2Left bullet's x falls by speed × 0.1 each frame.
        Run(3);
        Console.WriteLine("bullet flew to " + bullet.transform.position);

        Touch("goal");
        // This prints the saved values right after the touch, before any frame runs.
        PrintProgress();
        Run(1);
        foreach (string part in new[] { "status1", "status2", "status3", "status4", "plusLife" })
        {
            // Find skips inactive objects, and Child creates every kiss part inactive, so only the
            // parts that KissSceneScript has activated are printed.
            if (GameObject.Find(part))
            {
                Console.WriteLine("kiss scene shows " + part);
            }
        }
        Run(30);
        PrintProgress();
    }

    private static void Run(int frames)
    {
        // Each call to Engine.Frame runs Start, then Update and OnGUI, then the coroutines, all
        // with deltaTime 0.1.
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(Frame);
        }
    }

    private static void Touch(string name)
    {
        // This fakes a contact by passing the hero's Collider to OnTriggerEnter. It needs hero
        // from BuildLevel: before any level is built, hero is null and this throws.
        GameObject.Find(name).SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
    }

    private static void PrintProgress()
    {
        Console.WriteLine("saved: chapter " + SettingManager.Instance.Chapter + ", level " + SettingManager.Instance.Level + ", lives " + SettingManager.Instance.Lives);
    }

    // The prefabs are engine data: each is built here as a GameObject with the components that the scripts look up.
    public static void AddPrefabs()
    {
        // These seven are bare objects with no components, loaded under the prefabs/ path.
        foreach (string name in new[] { "ready_go", "progressBar", "bg_gaolaozhuang", "bg_baigudong", "bg_niumowang", "xuanyun", "fuhuo" })
        {
            Engine.AddAsset("prefabs/" + name, new GameObject(name));
        }
        GameObject settingButton = new GameObject("button_setting");
        settingButton.AddComponent<SettingDialogScript>();
        Engine.AddAsset("prefabs/button_setting", settingButton);

        // NumberScript's Start looks up GUIText on its own object, so both go on the child.
        // AddAsset removes the whole tree from the scene, child included.
        GameObject lives = new GameObject("lives");
        GameObject number = new GameObject("number");
        number.AddComponent<GUIText>();
        number.AddComponent<NumberScript>();
        number.transform.parent = lives.transform;
        Engine.AddAsset("prefabs/lives", lives);

        // The joystick and bullet prefabs are kept in fields for BuildLevel to hand to HeroScript
        // and CannonScript. Unlike the others, they are registered without the prefabs/ prefix.
        joystickPrefab = new GameObject("joystick");
        joystickPrefab.AddComponent<Joystick>();
        Engine.AddAsset("joystick", joystickPrefab);

        bulletPrefab = new GameObject("bullet");
        bulletPrefab.AddComponent<bulletScript>();
        Engine.AddAsset("bullet", bulletPrefab);
    }

    /// <summary>
    /// LoadLevelAsync calls this after destroying the old root objects. It passes the name as
    /// listed in buildScenes when one matches, and any other name only gets the printed line.
    /// </summary>
    public static void Build(string scene)
    {
        Console.WriteLine("scene loaded: " + scene);
        if (scene == "welcome")
        {
            new GameObject("MusicManager").AddComponent<MusicManager>();
            GameObject buttons = new GameObject("ButtonManager");
            buttons.AddComponent<ButtonLogic>();
            GameObject dialogs = new GameObject("Dialogs");
            // The welcome scene's objects are linked here: the dialogs know the buttons, and the
            // keyboard listener knows the dialogs.
            dialogs.AddComponent<DialogGenerator>().ButtonManager = buttons;
            new GameObject("KeyboardListener").AddComponent<KeyboardListener>().DialogManager = dialogs;
            new GameObject("LoadResources").AddComponent<LoadResourcesScript>();
        }
        else if (scene.StartsWith("level"))
        {
            BuildLevel(scene);
        }
        else if (scene == "kiss")
        {
            KissSceneScript kiss = new GameObject("kiss").AddComponent<KissSceneScript>();
            kiss.status1 = Child(kiss.gameObject, "status1");
            kiss.status2 = Child(kiss.gameObject, "status2");
            kiss.status3 = Child(kiss.gameObject, "status3");
            kiss.status4 = Child(kiss.gameObject, "status4");
            // Each kiss part starts as an inactive child for the scene script to reveal.
            kiss.plusLife = Child(kiss.gameObject, "plusLife");
        }
    }

    private static void BuildLevel(string scene)
    {
        // For "level1_2", Substring(5) gives "1_2", which splits to ["1", "2"]. A name with no '_'
        // throws at numbers[1], and a part that is not a number makes int.Parse throw.
        string[] numbers = scene.Substring("level".Length).Split('_');

        // A new hero is made for every level. The old one has already been destroyed by the load,
        // and the field is repointed.
        hero = new GameObject("myHero");
        hero.AddComponent<HeroScript>().joystick = joystickPrefab;
        hero.AddComponent<Collider>();
        hero.AddComponent<Rigidbody>();
        hero.AddComponent<Renderer>();

        // This level's Dialogs object has no ButtonManager set, unlike the welcome one.
        new GameObject("Dialogs").AddComponent<DialogGenerator>();
        new GameObject("tangseng_status").AddComponent<TangSengStatusScript>();

        LevelScript goal = new GameObject("goal").AddComponent<LevelScript>();
        goal.transform.position = new Vector3(1.2f, 0.5f, 0);
        goal.myHero = hero;
        goal.currentChapter = int.Parse(numbers[0]);
        // The parsed numbers tell LevelScript which chapter and level it is running.
        goal.currentLevel = int.Parse(numbers[1]);

        BoxScript box = new GameObject("box").AddComponent<BoxScript>();
        box.transform.position = new Vector3(0.5f, 0, 0);
        box.openBox = Child(box.gameObject, "box_open");
        // The open box and the heart start hidden as inactive children.
        box.heart = Child(box.gameObject, "heart");

        DirectionJiguanScript trap = new GameObject("trap").AddComponent<DirectionJiguanScript>();
        trap.transform.position = new Vector3(0.8f, 1, 0);
        trap.distance = 0.3f;
        // The trigger's only bound object is the trap, which is what lets touching it move the
        // trap.
        new GameObject("trap_trigger").AddComponent<jiguanScript>().bindingObjects = new[] { trap.gameObject };

        CannonScript cannon = new GameObject("cannon").AddComponent<CannonScript>();
        cannon.bullet = bulletPrefab;
        // CannonScript.Direction is cast to bulletScript.Direction by value, and Right2Left is the
        // second member in both.
        cannon.bulletDir = CannonScript.Direction.Right2Left;
        cannon.bulletPosition = new Vector3(1.5f, 0.2f, 0);
        // The cannon fires with frequent 4, and each bullet is given a 2 s destroy time.
        cannon.frequent = 4f;
        cannon.bulletDestroyTime = 2f;
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        // The child is inactive and has no behaviours, so Find misses it and nothing wakes until
        // SetActive(true).
        child.SetActive(false);
        return child;
    }
}
