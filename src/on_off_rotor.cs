/*
 * Each engine-start click toggles the sibling rotor component's enabled flag and, independently,
 * flips the attached audio source's mute flag.
 */
using System;
using UnityEngine;

[Serializable]
public class on_off_rotor : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void EngineStartButtonClicked()
    {
        GetComponent<rotor>().enabled = !GetComponent<rotor>().enabled;
        if (audio.mute)
        {
            audio.mute = false;
        }
        else
        {
            audio.mute = true;
        }
    }
}
