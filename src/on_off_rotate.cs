/*
 * Each engine-start click flips the enabled flag of the moverscript component on the same object.
 */
using System;
using UnityEngine;

[Serializable]
public class on_off_rotate : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void EngineStartButtonClicked()
    {
        GetComponent<moverscript>().enabled = !GetComponent<moverscript>().enabled;
    }
}
