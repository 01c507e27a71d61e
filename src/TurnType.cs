using UnityEngine;

/// <summary>
/// 施放目标的类型（转向无转向、自动转向等）
/// </summary>
public enum TurnType
{
    /// <summary>
    /// NONE is 0, kept distinct from NOTTURN, so an unset value differs from an explicit no-turn.
    /// </summary>
    NONE = 0,
    TURN = 1,
    NOTTURN = 2
}
