// Stand-in for the engine's RuntimePlatform: the platform this game is built for.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android
    }
}
