/*
 * After each frame's updates, removes emitter particles whose energy exceeds burstEnergy, spawns
 * explosionObject at each removed particle's position when one is set, and writes the surviving
 * particles back to the emitter.
 */
using System;
using UnityEngine;

[Serializable]
public class rainscript : MonoBehaviour
{
    public float burstEnergy;

    public Transform explosionObject;

    public rainscript()
    {
        burstEnergy = 10f;
    }

    public virtual void LateUpdate()
    {
        Particle[] particles = particleEmitter.particles;
        // Sized to the whole array because every particle might survive; only the first
        // activeCount slots get filled.
        int[] activeIndices = new int[particles.Length];
        int activeCount = 0;
        for (int i = 0; i < particleEmitter.particleCount; ++i)
        {
            if (particles[i].energy > burstEnergy)
            {
                particles[i].color = Color.yellow;
                if (explosionObject)
                {
                    UnityEngine.Object.Instantiate(explosionObject, particles[i].position, Quaternion.identity);
                }
            }
            else
            {
                activeIndices[activeCount++] = i;
            }
        }
        Particle[] newParticles = new Particle[activeCount];
        for (int i = 0; i < activeCount; ++i)
        {
            newParticles[i] = particles[activeIndices[i]];
        }
        // Assigning the shorter array is what removes the burst particles from the emitter.
        particleEmitter.particles = newParticles;
    }
}
