/*
 * Serializable enum of three styles; Ghosting is the zero default.
 */
using System;

[Serializable]
public enum LensflareStyle
{
    Ghosting,
    Hollywood,
    Combined
}
