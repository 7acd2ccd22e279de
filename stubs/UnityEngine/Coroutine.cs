// Stand-in for the engine's Coroutine: an iterator resumed by Engine.Frame after its wait is over.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal string methodName;
        private int resumeFrame;
        private double resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready
        {
            get { return Engine.frame >= resumeFrame && Engine.time + 1e-6 >= resumeTime; }
        }

        // Runs to the next yield: null waits a frame, WaitForSeconds that much frame time.
        internal void Step()
        {
            if (!routine.MoveNext())
            {
                Engine.coroutines.Remove(this);
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeFrame = Engine.frame + 1;
            resumeTime = Engine.time + (wait == null ? 0 : wait.seconds);
        }
    }
}
