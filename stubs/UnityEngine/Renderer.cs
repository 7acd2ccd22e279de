// Stand-in for the engine's Renderer: whether the object is drawn; nothing is drawn here.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }
}
