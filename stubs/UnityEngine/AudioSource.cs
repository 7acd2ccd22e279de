// Stand-in for the engine's AudioSource: keeps what it was told to play; no sound comes out.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool playOnAwake = true;

        public bool isPlaying { get; private set; }

        // Samples at 44100 Hz that the last Play waited before the clip starts.
        public ulong delay { get; private set; }

        public void Play()
        {
            Play(0);
        }

        public void Play(ulong delay)
        {
            this.delay = delay;
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
