/*
 * Serializable enum of four transfer modes; None is the zero default.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked
}
