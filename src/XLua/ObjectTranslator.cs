using System;
#if UNITY_EDITOR
#endif


namespace XLua
{
    public delegate object ObjectCast(IntPtr L, int idx, object target);
    public delegate bool ObjectCheck(IntPtr L, int idx);

}
