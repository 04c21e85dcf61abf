using System;
using UnityEngine;

[Serializable]
public class on_off_rotate : MonoBehaviour
{
    public on_off_rotate()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Toggles the moverscript on this object, so each click flips it between running and stopped.
    /// </summary>
    public virtual void EngineStartButtonClicked()
    {
        ((Behaviour) ((moverscript) GetComponent(typeof(moverscript)))).enabled = !((Behaviour)
            ((moverscript) GetComponent(typeof(moverscript)))).enabled;
    }

    public virtual void Main()
    {
    }
}
