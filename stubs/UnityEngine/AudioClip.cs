// Stand-in for the engine's AudioClip: a named sound; no audio is decoded here.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
