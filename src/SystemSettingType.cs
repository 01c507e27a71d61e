/*
 * Four system setting kinds with explicit values 0 through 3.
 */
using UnityEngine;

public enum SystemSettingType
{
    Music = 0,
    SoundEffect = 1,
    FastMode = 2,
    Vibrate = 3,
}
