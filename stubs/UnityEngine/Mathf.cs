// Stand-in for the engine's Mathf: the float helpers the scripts call.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }
    }
}
