// Stand-in for the engine's AddComponentMenu attribute: the editor menu path of a script.
using System;

namespace UnityEngine
{
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
