/*
 * Serializable two-value mode enum; Simple is the zero default.
 */
using System;

[Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced
}
