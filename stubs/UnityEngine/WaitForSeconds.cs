// Stand-in for the engine's WaitForSeconds: a coroutine yields it to wait that much frame time.
namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
