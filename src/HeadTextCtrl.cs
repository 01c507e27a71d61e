/*
 * Stores the head name and title. Both setters turn null into an empty string, so the getters
 * never return null.
 */
using UnityEngine;

/// <summary>
/// 头顶文字：名字与称号
/// </summary>
public class HeadTextCtrl : MonoBehaviour
{
	public enum LeaderTagType
	{
	}

	protected string actorName = string.Empty;
	protected string title = string.Empty;

	public string ActorName
	{
		get { return actorName; }
	}

	public string Title
	{
		get { return title; }
	}

	public void SetName(string _name)
	{
		actorName = _name ?? string.Empty;
	}

	public void SetTitle(string _title)
	{
		title = _title ?? string.Empty;
	}
}
