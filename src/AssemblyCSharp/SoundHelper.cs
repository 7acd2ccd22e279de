/*
 * Plays audio clips loaded from Resources by name and honours the saved Music and Sound switches:
 * music loops, while sounds play once after an optional delay.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public static class SoundHelper
    {
        private const ulong DEFAULT_HZ = 44100;


        public static void PlayMusic(string assetName, AudioSource audioSource)
        {
            if (SettingManager.Instance.Music)
            {
                AudioClip soundClip = Resources.Load(assetName) as AudioClip; 
                audioSource.clip = soundClip;
                audioSource.loop = true;
                audioSource.Play(); 
            }
        }


        public static void PlaySound(string assetName, AudioSource audioSource)
        {
            PlaySound(assetName, audioSource, 0);
        }

        public static void PlaySound(string assetName, AudioSource audioSource, uint delay)
        {
            // Only PlaySound guards against a missing source.
            if (audioSource == null)
            {
                return;
            }

            if (SettingManager.Instance.Sound)
            {
                AudioClip soundClip = Resources.Load(assetName) as AudioClip;
                audioSource.clip = soundClip;
                audioSource.loop = false;
                // Milliseconds become samples at 44100 Hz for AudioSource.Play: 500 ms gives 44100
                // * 500 / 1000 = 22050, and the integer division drops fractions.
                ulong delaySample = DEFAULT_HZ * delay / 1000;

                audioSource.Play(delaySample);
            }
        }
    }
}
