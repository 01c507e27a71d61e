/*
 * Holds only an integer id, which the constructor sets.
 */
using UnityEngine;

public class DailyActivityInfo
{
    public int id;
    public DailyActivityInfo(int _id)
    {
        id = _id;
    }
}
