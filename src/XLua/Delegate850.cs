/*
 * xLua hotfix delegate type that takes only an object and returns a List of
 * st.net.NetBase.id_list.
 */
namespace XLua
{
	using System;


    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.id_list> __Gen_Hotfix_Delegate850(System.Object p0);
}
