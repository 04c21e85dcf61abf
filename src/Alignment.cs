/*
 * Serializable enum of seven alignment values; None is the zero default.
 */
using System;

[Serializable]
public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot
}
