/*
 * Serializable two-value tweak mode enum, with Simple as the zero default.
 */
using System;

[Serializable]
public enum TweakMode
{
    Simple,
    Advanced
}
