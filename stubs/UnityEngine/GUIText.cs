// Stand-in for the engine's GUIText: a text shown on screen.
namespace UnityEngine
{
    public class GUIText : Component
    {
        public string text;
    }
}
