/*
 * Shows the enemy list as a grid of reusable MyFriendSingle rows and passes the clicked row's
 * EnemyData to subscribers of OnEnemyDataEvent. Refresh runs when the window opens and on each
 * OnMyEnemyInfoUpdate, bound and unbound in HandEvent. It rebuilds the manager's shared
 * myEnemyList from EnemyDictionary, sorts it with NewMyEnemyComparer, and fills rows by index,
 * growing the pool only as needed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EnemySubWnd : SubWnd 
{
	public UIGrid grid;
	public MyFriendSingle prefab;
	public Action<EnemyData> OnEnemyDataEvent;
	/// <summary>
	/// Pool keyed by list position 0..n-1; rows are hidden rather than removed, which keeps the
	/// keys contiguous for the hide loop.
	/// </summary>
	private Dictionary<int, MyFriendSingle> allItems = new Dictionary<int, MyFriendSingle>();

	protected MyFriendsInfo myEnemyData;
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
			GameCenter.newMyFriendMng.OnMyEnemyInfoUpdate += Refresh;
		}
		else
		{
			GameCenter.newMyFriendMng.OnMyEnemyInfoUpdate -= Refresh;
		}
	}
	/// <summary>
	/// 当一个好友item被点击时中PK、移除联动
	/// </summary>
	/// <param name="_obj"></param>
	private void GetData(GameObject _obj)
	{
		// The as cast yields null when the row's listener parameter is not an EnemyData.
		EnemyData parameter = UIEventListener.Get(_obj).parameter as EnemyData;
		if (OnEnemyDataEvent != null)
		{
			OnEnemyDataEvent(parameter);
		}
	}
	private void Refresh()
	{
		// Hiding all rows first means rows beyond the current enemy count stay hidden; e.g. 4
		// pooled rows and 2 enemies leave rows 2 and 3 inactive.
		for (int i = 0; i < allItems.Count; i++)
		{
			allItems[i].gameObject.SetActive(false);
		}
		FDictionary t_dic = GameCenter.newMyFriendMng.EnemyDictionary;

		// myEnemyList is manager state, rebuilt here on every refresh.
		GameCenter.newMyFriendMng.myEnemyList.Clear();

		foreach (object obj in t_dic.Keys)
		{
            GameCenter.newMyFriendMng.myEnemyList.Add(t_dic[obj] as EnemyData);
            GameCenter.newMyFriendMng.myEnemyList.Sort(NewMyEnemyComparer.Instance);
		}
		for (int i = 0; i < GameCenter.newMyFriendMng.myEnemyList.Count; i++)
		{
			if (!allItems.ContainsKey(i))
			{
				MyFriendSingle item = CreateNew(grid.transform);
				item.EnemySetData(GameCenter.newMyFriendMng.myEnemyList[i], GetData);
				allItems.Add(i, item);
			}
			else
			{
				allItems[i].EnemySetData(GameCenter.newMyFriendMng.myEnemyList[i], GetData);
				// Reused rows need reactivating after the hide loop; CreateNew returns new rows
				// already active.
				allItems[i].gameObject.SetActive(true);
			}
		}
		if(grid != null)
		{
			grid.Reposition();
		}

	}

	private MyFriendSingle CreateNew(Transform _parent)
	{
		MyFriendSingle tempItem = GameObject.Instantiate(prefab);
		// Resetting local position and scale after parenting puts the clone at the grid origin
		// with unit scale before Reposition.
		tempItem.transform.parent = _parent;
		tempItem.transform.localPosition = Vector3.zero;
		tempItem.transform.localScale = Vector3.one;
		tempItem.gameObject.SetActive(true);

		return tempItem;
	}
 }
