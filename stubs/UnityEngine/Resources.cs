// Stand-in for the engine's Resources: an asset the host added at a path, else a .xml, .txt or .wav file under Resources/ beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            if (Engine.assets.TryGetValue(path, out asset))
            {
                return asset;
            }
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            foreach (string extension in new[] { ".xml", ".txt" })
            {
                if (File.Exists(file + extension))
                {
                    return new TextAsset(File.ReadAllText(file + extension)) { name = Path.GetFileName(path) };
                }
            }
            return File.Exists(file + ".wav") ? new AudioClip { name = Path.GetFileName(path) } : null;
        }
    }
}
