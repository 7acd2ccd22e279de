// The engine's own side, for the example and the tests only: runs frames, hands loaded scenes to the host to build, and takes the host's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static readonly HashSet<string> clicks = new HashSet<string>();
        internal static int frame;
        internal static double time;
        internal static bool escapeUp;

        // Builds the objects of the scene that has just loaded, as the engine would from its scene file.
        public static Action<string> SceneLoaded;
        // The build's scenes: a scene is found by its name in any case and loads under the name listed here.
        public static readonly List<string> buildScenes = new List<string>();
        public static Action quit = () => Environment.Exit(0);
        public static Vector3 acceleration;
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = MachineLanguage();

        // Start before a behaviour's first Update, then Update and OnGUI, then the coroutines whose wait is over.
        public static void Frame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Active(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            }
            foreach (string message in new[] { "Update", "OnGUI" })
            {
                foreach (MonoBehaviour behaviour in Behaviours())
                {
                    if (behaviour.started && Active(behaviour))
                    {
                        Call(behaviour, message, null);
                    }
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!Active(coroutine.owner))
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutines.Contains(coroutine) && coroutine.Ready)
                {
                    coroutine.Step();
                }
            }
            escapeUp = false;
            clicks.Clear();
        }

        public static void PressEscape()
        {
            escapeUp = true;
        }

        public static void Click(string label)
        {
            clicks.Add(label);
        }

        // A prefab or other asset that Resources.Load returns; a GameObject leaves the scene for it.
        public static void AddAsset(string path, Object asset)
        {
            GameObject gameObject = asset as GameObject;
            if (gameObject != null)
            {
                foreach (GameObject part in Tree(gameObject))
                {
                    scene.Remove(part);
                }
            }
            assets[path] = asset;
        }

        public static void ReloadPrefs()
        {
            PlayerPrefs.Reload();
        }

        // A clean engine on Android: no objects, assets, listed scenes, coroutines, input or saved values.
        public static void Reset()
        {
            foreach (GameObject gameObject in scene.ToArray())
            {
                Object.Destroy(gameObject);
            }
            coroutines.Clear();
            assets.Clear();
            clicks.Clear();
            frame = 0;
            time = 0;
            escapeUp = false;
            acceleration = Vector3.zero;
            platform = RuntimePlatform.Android;
            SceneLoaded = null;
            buildScenes.Clear();
            Application.Reset();
            PlayerPrefs.DeleteAll();
        }

        // Calls the named method, private ones too, with the value if it takes one, and returns its result.
        internal static object Call(Component component, string methodName, object value)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    int count = method.GetParameters().Length;
                    if (method.Name == methodName && count < 2)
                    {
                        try
                        {
                            return method.Invoke(component, count == 0 ? null : new[] { value });
                        }
                        catch (TargetInvocationException e)
                        {
                            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        }
                    }
                }
            }
            return null;
        }

        private static bool Active(MonoBehaviour behaviour)
        {
            return behaviour != null && behaviour.gameObject.activeInHierarchy;
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in scene)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)component);
                    }
                }
            }
            return behaviours;
        }

        private static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children)
            {
                foreach (GameObject part in Tree(child.gameObject))
                {
                    yield return part;
                }
            }
        }

        private static SystemLanguage MachineLanguage()
        {
            SystemLanguage language;
            string name = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
            return Enum.TryParse(name, out language) ? language : SystemLanguage.Unknown;
        }
    }
}
