/*
 * Plain value struct pairing an int field with a string field.
 */
using UnityEngine;
using XLua;

namespace Tutorial
{
    public struct Param1
    {
        public int x;
        public string y;
    }
}
