// Stand-in for the engine's Time: the seconds of the current frame, set by Engine.Frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
