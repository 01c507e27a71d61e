/*
 * Touch interaction kinds, with NONE as the zero default.
 */
using UnityEngine;

public enum TouchType
{
    NONE = 0,
    BLOCK = 1,
    TOUCH = 2,
    COLLIDE = 3,
    ATK = 4
}
