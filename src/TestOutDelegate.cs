/*
 * xLua-bound delegate type whose out and ref arguments come back from Lua's extra return values.
 */
using UnityEngine;
using XLua;

[CSharpCallLua]
public delegate int TestOutDelegate(HotfixCalc calc, int a, out double b, ref string c);
