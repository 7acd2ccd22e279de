// Stand-in for the engine's Screen: the size of a phone screen in landscape.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return 800; }
        }

        public static int height
        {
            get { return 480; }
        }
    }
}
