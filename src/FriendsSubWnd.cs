/*
 * Shows the friend list as a grid of reusable items, refreshed when the window opens and on the
 * friend manager's update event while bound. Each item's click goes to GetData, which forwards the
 * item's FriendsData through OnFriendDataEvent to any subscriber.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class FriendsSubWnd : SubWnd
{
	public UIGrid grid;
	public MyFriendItem prefab;
	public Action<FriendsData> OnFriendDataEvent;
	/// <summary>
	/// Keyed by list position, added in order from 0, so keys stay contiguous and Refresh can index
	/// them by count.
	/// </summary>
	private Dictionary<int, MyFriendItem> allItems;

	public FriendsSubWnd()
	{
		this.allItems = new Dictionary<int, MyFriendItem>();
	}

	private void Awake()
	{
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		this.Refresh();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate += this.Refresh;
		}
		else
		{
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate -= this.Refresh;
		}
	}

	private void GetData(GameObject _obj)
	{
		// Reads the FriendsData the item stored as its listener parameter; obj is null if that
		// parameter holds another type.
		FriendsData obj = UIEventListener.Get(_obj).parameter as FriendsData;
		if (this.OnFriendDataEvent != null)
		{
			this.OnFriendDataEvent(obj);
		}
	}

	private void Refresh()
	{
		// Hides every pooled item first so rows past a shorter list stay hidden, e.g. 5 items and
		// 3 friends leaves items 3 and 4 inactive.
		for (int i = 0; i < this.allItems.Count; i++)
		{
			this.allItems[i].gameObject.SetActive(false);
		}
		for (int j = 0; j < GameCenter.newMyFriendMng.myFriendsList.Count; j++)
		{
			if (!this.allItems.ContainsKey(j))
			{
				MyFriendItem myFriendItem = this.CreateNew(this.grid.transform);
				myFriendItem.FriendsSetData(GameCenter.newMyFriendMng.myFriendsList[j], new UIEventListener.VoidDelegate(this.GetData));
				this.allItems.Add(j, myFriendItem);
			}
			else
			{
				this.allItems[j].FriendsSetData(GameCenter.newMyFriendMng.myFriendsList[j], new UIEventListener.VoidDelegate(this.GetData));
				this.allItems[j].gameObject.SetActive(true);
			}
		}
		if (this.grid != null)
		{
			this.grid.Reposition();
		}
	}

	private MyFriendItem CreateNew(Transform _parent)
	{
		MyFriendItem myFriendItem = UnityEngine.Object.Instantiate<MyFriendItem>(this.prefab);
		myFriendItem.transform.parent = _parent;
		myFriendItem.transform.localPosition = Vector3.zero;
		myFriendItem.transform.localScale = Vector3.one;
		myFriendItem.gameObject.SetActive(true);
		return myFriendItem;
	}
}
