using UnityEngine;

/// <summary>
/// 施放目标的个数（点对点、aoe全体 aoe随机）
/// </summary>
public enum TargetNumType
{
    /// <summary>
    /// Values are explicit, so renumbering changes how stored data is read.
    /// </summary>
    TARGETSINGLE = 0,
    AOEALL = 1,
    AOERANDOM = 2,
    NOEFFECT = 3
}
