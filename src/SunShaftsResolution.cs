/*
 * Serializable three-level resolution enum; Low is the zero default value.
 */
using System;

[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
