// Stand-in for the engine's MonoBehaviour: a script component with coroutines; Engine calls its Awake, Start, Update and OnGUI.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(c => c.owner == this && c.routine.GetType().Name.Contains("<" + methodName + ">"));
        }
    }
}
