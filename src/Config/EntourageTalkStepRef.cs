/*
 * Holds plain data for one talk entry: a type, an interval and a list of bubble ids.
 */
using System.Collections.Generic;

/// <summary>
/// 随从的一种对白（EntourageTalkRef.stepList 的一项）
/// </summary>
public class EntourageTalkStepRef
{
	/// <summary>
	/// EntourageTalkRef.InitData uses this as its lookup key, so when two steps share a type only
	/// the later one is returned.
	/// </summary>
	public EntourageTalkType talkType;
	public int intervalTime;
	public List<int> bubbleIdGroup = new List<int>();
}
