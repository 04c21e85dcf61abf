/*
 * Two serializable three-level enums for resolution and quality, each defaulting to Low.
 */
using System;

[Serializable]
public enum DofResolutionSetting
{
    Low,
    Normal,
    High
}

[Serializable]
public enum DofQualitySetting
{
    Low,
    Medium,
    High
}
