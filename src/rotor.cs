/*
 * YAxisMovement stores an input value that Update integrates into a turn rate, clamped between
 * minspeed and maxspeed, which rotates the object about Y each frame and sets audio pitch.
 */
using System;
using UnityEngine;

[Serializable]
public class rotor : MonoBehaviour
{
    public float turn;

    public float maxspeed;

    public float minspeed;

    public float acceleration;

    public float yaxisval;

    public rotor()
    {
        maxspeed = 20f;
        minspeed = -0.25f;
    }

    public virtual void YAxisMovement(float val)
    {
        yaxisval = val;
    }

    public virtual void Update()
    {
        turn += yaxisval * acceleration * Time.deltaTime;
        if (turn > maxspeed)
        {
            turn = maxspeed;
        }
        else if (turn < minspeed)
        {
            turn = minspeed;
        }
        transform.Rotate(0, turn, 0*Time.deltaTime);
        // At turn 20 pitch is 0.5 + 20 × 0.08 = 2.1; at zero it is 0.5.
        audio.pitch = 0.5f + (Mathf.Abs(turn)*0.08f);
    }
}
