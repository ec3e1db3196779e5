/*
 * Scales the start size, start speed and start lifetime of every particle system under this object
 * by one multiplier, then restarts each one so the new values take effect at once.
 */
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ParticleSystemMultiplier : MonoBehaviour
    {
        // a simple script to scale the size, speed and lifetime of a particle system

        public float multiplier = 1;


        private void Start()
        {
            var systems = GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem system in systems)
            {
                system.startSize *= multiplier;
                system.startSpeed *= multiplier;
                // Lifetime grows only half as much as size and speed: the Lerp returns the
                // midpoint between multiplier and 1, so a multiplier of 3 gives a lifetime factor
                // of 2.
                system.startLifetime *= Mathf.Lerp(multiplier, 1, 0.5f);
                system.Clear();
                system.Play();
            }
        }
    }
}
