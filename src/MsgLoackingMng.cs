using System.Collections.Generic;

/// <summary>
/// Serial ids of requests still waiting for their answer; the UI stays locked while any is waiting.
/// </summary>
public class MsgLoackingMng
{
	protected HashSet<int> serializeList = new HashSet<int>();

	public bool IsLocking
	{
		get { return serializeList.Count > 0; }
	}

	/// <summary>
	/// _add true: the id starts waiting; false: its answer came. _clearAll first drops every waiting id.
	/// </summary>
	public void UpdateSerializeList(int _id, bool _add, bool _clearAll)
	{
		if (_clearAll)
			serializeList.Clear();
		if (_add)
			serializeList.Add(_id);
		else
			serializeList.Remove(_id);
	}
}
