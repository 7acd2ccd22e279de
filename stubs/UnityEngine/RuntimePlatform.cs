// Stand-in for the engine's RuntimePlatform: the platform this game is built for, and the editor.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor,
        Android
    }
}
