/*
 * Window listing recommended friends. Its buttons close it, ask the server for fresh
 * recommendations, or request adding all of them. Updates from the friend manager trigger
 * RefreshRecommendFriend, which rebuilds the list from RecommendFriendsDic. Row objects are pooled
 * in recommendAllItems by list position and reused across refreshes instead of being recreated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RecommendWnd : GUIBase
{
	/// <summary>
	/// Keyed by position in recommendList, not by player ID; cleared when the window is closed.
	/// </summary>
	private Dictionary<int, MyFriendSingle> recommendAllItems = new Dictionary<int, MyFriendSingle>();
	protected GameObject go;

	public GameObject closeRecomnendBtn;
	public UIButton refreshBtn;
	public UIButton addAllBtn;
	public GameObject noFriend;
	public UIGrid recomFriendgrid;
	
	void Awake(){
	
		mutualExclusion=true;
		layer=GUIZLayer.SECONDLEDOUTWINDOW;
		
		if (closeRecomnendBtn!=null) {
			UIEventListener.Get(closeRecomnendBtn).onClick = this.CloseRecommendWnd;
		}
		if(refreshBtn!=null){
			UIEventListener.Get(refreshBtn.gameObject).onClick = this.RefreshRecommend;
		}
		if(addAllBtn!=null){
			UIEventListener.Get(addAllBtn.gameObject).onClick = this.AddAllRecommend;
		}
	}
	protected override void OnOpen ()
	{
		base.OnOpen ();
		
	}

	#region 界面开启/关闭
	protected override void OnClose ()
	{
		base.OnClose ();
	}	

	#endregion
	protected override void HandEvent (bool _bind)
	{
		base.HandEvent (_bind);
		if(_bind){
			GameCenter.newMyFriendMng.OnRecommendFriendsUpdate += RefreshRecommendFriend;
			// Both the recommendation update and the friend info update redraw the same list.
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate += RefreshRecommendFriend;
		}
		else{
			GameCenter.newMyFriendMng.OnRecommendFriendsUpdate -= RefreshRecommendFriend;
			GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate -= RefreshRecommendFriend;
		}
	}

	private void CloseRecommendWnd(GameObject _go){
		recommendAllItems.Clear();
		GameCenter.uIMng.ReleaseGUI(GUIType.RECOMMENDFRIENDS);
	}

	private void RefreshRecommend(GameObject _go){
		GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskForRecommend);
	}
	private void AddAllRecommend(GameObject _go){
		// Only sends the request when the friend list has fewer than 50 entries; otherwise client
		// message 80 is queued.
		if (GameCenter.myFriendMng.myFriendsList.Count<50) {
			GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskForAddAll);
			// The local recommendation caches are cleared right after sending, without waiting for
			// a reply.
			GameCenter.myFriendMng.recommendFriendsDic.Clear();
			GameCenter.myFriendMng.recommendFriendsList.Clear();
		}
		else{
			GameCenter.messageMng.AddClientMsg(80);
		}
	}

	public void RefreshRecommendFriend(){

		// Every row is hidden first so rows past the new count stay hidden; for example, 5 pooled
		// rows and 3 recommendations leave rows 3 and 4 inactive.
		HideAllDate();
		FDictionary dic=GameCenter.newMyFriendMng.RecommendFriendsDic;
		GameCenter.newMyFriendMng.recommendList.Clear();
		
		
		foreach (object objID in dic.Keys)
		{
			
			// recommendList is rebuilt from the dictionary values in key enumeration order.
			GameCenter.newMyFriendMng.recommendList.Add(dic[objID] as RecommendData);
		}
		if (GameCenter.newMyFriendMng.recommendList.Count!=0) {

			if(noFriend!=null){
				noFriend.SetActive(false);
			}

			for (int i=0; i<GameCenter.newMyFriendMng.recommendList.Count; i++) {

				if (!recommendAllItems.ContainsKey(i))
				{
					MyFriendSingle recomFriend=MyFriendSingle.CreateNewReconmend(GameCenter.newMyFriendMng.recommendList[i],recomFriendgrid.transform);
					recommendAllItems.Add(i,recomFriend);
					
				}
				else
				{
					recommendAllItems[i].ReconmendSetData(GameCenter.newMyFriendMng.recommendList[i]);
					recommendAllItems[i].gameObject.SetActive(true);
				}

			}
			if (recomFriendgrid!=null) {
				recomFriendgrid.Reposition();
			}


		}
		else{
			if(noFriend!=null){
				noFriend.SetActive(true);
			}
		}
	}

	private void HideAllDate(){
		foreach (MyFriendSingle reConmend in recommendAllItems.Values) {
			reConmend.gameObject.SetActive(false);
		}
	}
}
