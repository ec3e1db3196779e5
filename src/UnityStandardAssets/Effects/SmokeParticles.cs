/*
 * Plays one randomly chosen extinguish sound once, on this object's AudioSource, when the object
 * starts.
 */
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class SmokeParticles : MonoBehaviour
    {
        public AudioClip[] extinguishSounds; 

        private void Start()
        {
            // With int arguments Random.Range excludes the upper bound, so the index runs from 0
            // to Length - 1.
            GetComponent<AudioSource>().clip = extinguishSounds[Random.Range(0, extinguishSounds.Length)];
            GetComponent<AudioSource>().Play();
        }
    }
}
