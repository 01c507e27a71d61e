/*
 * Three trial kinds numbered from 1, so zero names no member.
 */
using UnityEngine;

public enum TrialsOpenType
{
    Exp = 1,
    Gold = 2,
    Grass = 3
}
