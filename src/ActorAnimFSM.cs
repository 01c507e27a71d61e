/*
 * Stores the current event type and animation name, which subclasses set through SetState. A null
 * name is stored as empty, so CurAnimName never returns null.
 */
using UnityEngine;

/// <summary>
/// 动画状态：只记录当前状态与对应的动画名（不播放动画）
/// </summary>
public class ActorAnimFSM : MonoBehaviour
{
	public enum EventType
	{
		Idle,
		Move,
		Dead,
	}

	protected EventType curEventType = EventType.Idle;
	protected string curAnimName = string.Empty;

	public EventType CurEventType
	{
		get { return curEventType; }
	}

	public string CurAnimName
	{
		get { return curAnimName; }
	}

	protected void SetState(EventType _type, string _animName)
	{
		curEventType = _type;
		curAnimName = _animName ?? string.Empty;
	}
}
