using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// Message id to handlers. Several handlers may share one id; they run in registration order.
/// Used on the main thread (NetMsgMng.Update dispatches).
/// </summary>
public static class MsgHander
{
	static readonly Dictionary<int, List<Action<Pt>>> handlers = new Dictionary<int, List<Action<Pt>>>();

	/// <summary>Adds a handler for the id; registering the same handler twice keeps one.</summary>
	public static void Regist(int _id, Action<Pt> _handler)
	{
		List<Action<Pt>> list;
		if (!handlers.TryGetValue(_id, out list))
			handlers[_id] = list = new List<Action<Pt>>();
		if (!list.Contains(_handler))
			list.Add(_handler);
	}

	/// <summary>Forgets every handler (the program's start does this before its managers register).</summary>
	public static void Clear()
	{
		handlers.Clear();
	}

	public static void UnRegist(int _id, Action<Pt> _handler)
	{
		List<Action<Pt>> list;
		if (handlers.TryGetValue(_id, out list))
			list.Remove(_handler);
	}

	/// <summary>
	/// Calls every handler of the packet's id on a copy of the list, so handlers may (un)register
	/// while it runs. A failing handler is logged and the others still run.
	/// </summary>
	public static void Dispatch(Pt _pt)
	{
		List<Action<Pt>> list;
		if (!handlers.TryGetValue(_pt.MsgId, out list) || list.Count == 0)
			return;
		foreach (Action<Pt> h in list.ToArray())
		{
			try
			{
				h(_pt);
			}
			catch (Exception e)
			{
				Debug.LogError("MsgHander: " + h.Method.DeclaringType.Name + "." + h.Method.Name + " failed on " + _pt.GetType().Name + ": " + e);
			}
		}
	}
}
