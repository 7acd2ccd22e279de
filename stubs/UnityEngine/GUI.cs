// Stand-in for the engine's immediate-mode GUI: nothing is drawn; a button reports a click that the host made on its label.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Box(Rect position, string text)
        {
        }

        public static bool Button(Rect position, string text)
        {
            return Engine.clicks.Remove(text);
        }
    }
}
