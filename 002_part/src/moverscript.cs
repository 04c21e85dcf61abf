using System;
using UnityEngine;

[Serializable]
public class moverscript : MonoBehaviour
{
    public float speed;

    public moverscript()
    {
    }

    /// <summary>
    /// Turns this object about y at speed degrees a second while enabled; on_off_rotate switches it.
    /// </summary>
    public virtual void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }

    public virtual void Main()
    {
    }
}
