using System;
using UnityEngine;

[Serializable]
public class moverscript : MonoBehaviour
{
    public float speed;

    /// <summary>
    /// Turns this object about y at speed degrees a second while enabled; on_off_rotate switches it.
    /// </summary>
    public virtual void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }
}
