// Stand-in for the engine's Application: scene loading by name or build index, platform, language and quitting.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        private static readonly List<string> levels = new List<string>();

        public static string loadedLevelName { get; private set; } = "";

        public static int loadedLevel
        {
            // Here this is the order in which scenes were first loaded, not Unity's build index.
            get { return levels.IndexOf(loadedLevelName); }
        }

        public static RuntimePlatform platform
        {
            get { return Engine.platform; }
        }

        public static SystemLanguage systemLanguage
        {
            get { return Engine.systemLanguage; }
        }

        public static void LoadLevel(int index)
        {
            LoadLevelAsync(levels[index]);
        }

        // Destroys every object not kept by DontDestroyOnLoad, then lets the host build the new scene.
        public static void LoadLevelAsync(string levelName)
        {
            levelName = Engine.buildScenes.Find(name => name.Equals(levelName, StringComparison.OrdinalIgnoreCase)) ?? levelName;
            foreach (GameObject gameObject in Engine.scene.ToArray())
            {
                if (gameObject.transform.parent == null && !gameObject.keptOnLoad)
                {
                    Object.Destroy(gameObject);
                }
            }
            if (!levels.Contains(levelName))
            {
                levels.Add(levelName);
            }
            loadedLevelName = levelName;
            if (Engine.SceneLoaded != null)
            {
                Engine.SceneLoaded(levelName);
            }
        }

        public static void Quit()
        {
            Engine.quit();
        }

        internal static void Reset()
        {
            levels.Clear();
            loadedLevelName = "";
        }
    }
}
