/*
 * Shows the blacklist as a grid of reusable BlackListSingle rows and passes the clicked row's
 * BlacklistData to subscribers of OnBlacklistDataEvent. Refresh runs when the window opens and
 * each time the friend manager raises OnBlackListInfoUpdate, which HandEvent binds and unbinds. It
 * rebuilds the manager's shared blackList from BlackListDic, sorts it, then fills rows by index,
 * creating rows only when the list outgrows the pool.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BlackListSubWnd : SubWnd 
{
	public UIGrid grid;
	public BlackListSingle prefab;
	public Action<BlacklistData> OnBlacklistDataEvent;
	/// <summary>
	/// Row pool keyed by list position 0..n-1. Rows are hidden and reused, never removed, so keys
	/// stay contiguous and the hide loop can index by Count.
	/// </summary>
	private Dictionary<int, BlackListSingle> allItems = new Dictionary<int, BlackListSingle>();

	protected MyFriendsInfo blackListData;
	private void Awake()
	{

	}
	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}
	protected override void OnClose()
	{
		base.OnClose();
	}
	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);

		if (_bind) {
			GameCenter.newMyFriendMng.OnBlackListInfoUpdate += Refresh;
		}
		else
		{
			GameCenter.newMyFriendMng.OnBlackListInfoUpdate -= Refresh;
		}
	}
	/// <summary>
	/// 当一个item被点击时中PK、移除联动
	/// </summary>
	/// <param name="_obj"></param>
	private void GetData(GameObject _obj)
	{
		// The clicked row's data is read back from its listener parameter; the as cast gives null
		// if that parameter is not a BlacklistData.
		BlacklistData parameter = UIEventListener.Get(_obj).parameter as BlacklistData;
		if (OnBlacklistDataEvent != null)
		{
			OnBlacklistDataEvent(parameter);
		}
	}
	private void Refresh()
	{
		// Hides every pooled row first, so rows past the new list length stay hidden: with 5
		// pooled rows and 3 entries, rows 3 and 4 end inactive.
		for (int i = 0; i < allItems.Count; i++)
		{
			allItems[i].gameObject.SetActive(false);
		}
		FDictionary t_dic = GameCenter.newMyFriendMng.BlackListDic;

		// blackList is manager state shared with other code, rebuilt from scratch on each refresh.
		GameCenter.newMyFriendMng.blackList.Clear();

        foreach (object obj in t_dic.Keys)
        {
            GameCenter.newMyFriendMng.blackList.Add(t_dic[obj] as BlacklistData);
            GameCenter.newMyFriendMng.blackList.Sort(NewBlacklistComparer.Instance);
        }
		for (int i = 0; i < GameCenter.newMyFriendMng.blackList.Count; i++)
		{
			if (!allItems.ContainsKey(i))
			{
				BlackListSingle item = CreateNew(grid.transform);
				item.BlackListSetData(GameCenter.newMyFriendMng.blackList[i], GetData);
				allItems.Add(i, item);
			}
			else
			{
				allItems[i].BlackListSetData(GameCenter.newMyFriendMng.blackList[i], GetData);
				// Reused rows must be reactivated after the hide loop; new rows come out of
				// CreateNew already active.
				allItems[i].gameObject.SetActive(true);
			}
		}
		if(grid != null)
		{
			grid.Reposition();
		}

	}

	private BlackListSingle CreateNew(Transform _parent)
	{
		BlackListSingle tempItem = GameObject.Instantiate(prefab);
		// Parenting, then resetting local position and scale, puts the clone at the grid origin
		// with unit scale until Reposition lays it out.
		tempItem.transform.parent = _parent;
		tempItem.transform.localPosition = Vector3.zero;
		tempItem.transform.localScale = Vector3.one;
		tempItem.gameObject.SetActive(true);

		return tempItem;
	}
 }
