// Stand-in for the engine's Input: the keys and tilt that Engine's host sets.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 acceleration
        {
            get { return Engine.acceleration; }
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key == KeyCode.Escape && Engine.escapeUp;
        }
    }
}
