/*
 * Fills one row of the friends panel, either for a recommended player or for an enemy, from
 * MyFriendsInfo or from the RecommendData and EnemyData records. Each static Create method loads a
 * prefab through exResources, parents it under the given transform and resets it there, finds or
 * adds this component, then calls the matching SetData method. A row therefore shows data only
 * through the widget fields set on the prefab. Recommend rows wire the add button to a friend
 * request. Enemy rows hide that button and send clicks on friendsObj to the caller's delegate,
 * with the data record passed as the listener parameter.
 */
using UnityEngine;

public class MyFriendSingle : MonoBehaviour {
	
	public UISpriteEx icon;
	public UISpriteEx nameBase;
	public UILabel personname;
	public UILabel lv;
	public UILabel prop;
	public UILabel praiseNum;
	public UILabel show;
	protected int mainplayerpraiseNum = 10;
	public UIButton addBtn;
	public UISpriteEx praisePic;
	public GameObject friendsObj;

	/// <summary>
	/// Every label gets a "[b]" prefix so it renders bold. When no player config matches the id,
	/// only an error is logged, and icon and prop keep whatever the prefab or an earlier call left
	/// in them.
	/// </summary>
	public void ReconmendSetData(MyFriendsInfo info) {
		if (personname != null)
			personname.text = "[b]" + info.RecommendFriendsName;
		if (lv != null)
			lv.text = "[b]" + info.RecommendFriendsLev.ToString();
		PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(info.RecommendFriendsProp);
		if (playerConfig != null) 
		{
			if (icon != null)
				icon.spriteName = playerConfig.res_head_Icon;
			if (prop != null)
				prop.text = "[b]" + playerConfig.name;
		}
		else 
		{
			Debug.LogError("角色表中找不到id为："+info.RecommendFriendsProp+" 的配置");
		}
		if (addBtn != null)
			addBtn.gameObject.SetActive(true);
		if (praiseNum != null)
			praiseNum.gameObject.SetActive(false);
		// The handler is assigned with = rather than +=, so filling the row again replaces the old
		// closure instead of stacking requests. The list count must stay below 50: with 49 friends
		// the request is sent, and with 50 the client message is shown instead.
		UIEventListener.Get(addBtn.gameObject).onClick = (GameObject x)=>{
			if(GameCenter.myFriendMng.myFriendsList.Count < 50)
			{
				GameCenter.myFriendMng.C2S_RequestAddFriend(info.RecommendFriendsID);
			}
			else
			{
				GameCenter.messageMng.AddClientMsg(80);
			}
	};
	}
		
	public void EnemySetData(MyFriendsInfo info , UIEventListener.VoidDelegate _callback) {
		// EnemyState decides the icon colouring: true keeps it normal, false turns it grey.
		if (info.EnemyState)
		{
			if(icon != null)
			icon.IsGray = UISpriteEx.ColorGray.normal;
		}
		else
		{
			if(icon != null)
			icon.IsGray = UISpriteEx.ColorGray.Gray;
		}
		if(personname != null)
			personname.text = "[b]" + info.EnemyName;
		if (lv != null)
			lv.text = "[b]" + info.EnemyLev.ToString();
		PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(info.EnemyProp);
		if (playerConfig != null)
		{
			if (icon != null)
				icon.spriteName = playerConfig.res_head_Icon;
		}
		else
		{
			Debug.LogError("角色表中找不到id为："+info.EnemyProp+" 的配置");
		}
		// The scene lookup chooses between two labels. A known scene shows its name in prop and
		// hides show, while an unknown id hides prop and shows show, so only one of the two is
		// visible when both are assigned.
		SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(info.EnemySceneID);
		if(sceneRef != null)
		{
			if(prop != null)
			{
				prop.gameObject.SetActive(true);
				prop.text = "[b]" + sceneRef.name;
			}
			if(show != null)
			{
				show.gameObject.SetActive(false);
			}
		}
		else
		{
			if(show != null)
			{
				show.gameObject.SetActive(true);
			}
			if(prop != null)
			{
				prop.gameObject.SetActive(false);
			}
		}
		if (addBtn != null)
			addBtn.gameObject.SetActive(false);
		// Removing the delegate before adding it keeps it registered once when the same row is
		// filled again. The parameter lets the callback read which record was clicked.
		UIEventListener.Get(friendsObj).onClick -= _callback;
		UIEventListener.Get(friendsObj).onClick += _callback;
		UIEventListener.Get(friendsObj).parameter = info;
	}

	/// <summary>
	/// Follows the same steps as the MyFriendsInfo overload but reads EnemyData fields. The
	/// listener parameter here is an EnemyData, so a shared callback receives whichever record type
	/// the row was built with.
	/// </summary>
	public void EnemySetData(EnemyData info , UIEventListener.VoidDelegate _callback) {
		if (info.enemyState)
		{
			if(icon != null)
				icon.IsGray = UISpriteEx.ColorGray.normal;
		}
		else
		{
			if(icon != null)
				icon.IsGray = UISpriteEx.ColorGray.Gray;
		}
		if(personname != null)
			personname.text = "[b]" + info.enemyName;
		if (lv != null)
			lv.text = "[b]" + info.enemyLev.ToString();
		PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(info.enemyProp);
		if (playerConfig != null)
		{
			if (icon != null)
				icon.spriteName = playerConfig.res_head_Icon;
		}
		else
		{
			Debug.LogError("角色表中找不到id为："+info.enemyProp+" 的配置");
		}
		SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(info.enemySceneID);
		if(sceneRef != null)
		{
			if(prop != null)
			{
				prop.gameObject.SetActive(true);
				prop.text = "[b]" + sceneRef.name;
			}
			if(show != null)
			{
				show.gameObject.SetActive(false);
			}
		}
		else
		{
			if(show != null)
			{
				show.gameObject.SetActive(true);
			}
			if(prop != null)
			{
				prop.gameObject.SetActive(false);
			}
		}
		if (addBtn != null)
			addBtn.gameObject.SetActive(false);
		UIEventListener.Get(friendsObj).onClick -= _callback;
		UIEventListener.Get(friendsObj).onClick += _callback;
		UIEventListener.Get(friendsObj).parameter = info;
	}
		
	public static MyFriendSingle CreateNewReconmend (MyFriendsInfo info, Transform _parent)
	{
		GameObject obj = null;
		Object prefab = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_AddFriend");
		obj = Instantiate(prefab) as GameObject;
		// Setting transform.parent keeps the world transform, so local position and scale are
		// reset afterwards to put the row at the parent's origin at unit size.
		prefab = null;
		obj.transform.parent = _parent;
		obj.SetActive(true);
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		MyFriendSingle script = obj.GetComponent<MyFriendSingle>();
		// Adds the component when the prefab has none, so a script is always returned to the
		// caller.
		if (script == null)
			script = obj.AddComponent<MyFriendSingle>();
		script.ReconmendSetData(info);
		return script;
	}

	public static MyFriendSingle CreateNewEnemy (MyFriendsInfo info, Transform _parent, UIEventListener.VoidDelegate _callback) {
		GameObject obj = null;
		Object prefab = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_Enemy");
		obj = Instantiate(prefab) as GameObject;
		prefab = null;
		obj.transform.parent = _parent;
		obj.SetActive(true);
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		MyFriendSingle script = obj.GetComponent<MyFriendSingle>();
		if (script == null)
			script = obj.AddComponent<MyFriendSingle>();
		script.EnemySetData(info, _callback);
		return script;
	}

	/// <summary>
	/// Same steps as the MyFriendsInfo overload, but reads RecommendData. The click handler checks
	/// the size of newMyFriendMng's list and sends the request through myFriendMng.
	/// </summary>
	public void ReconmendSetData(RecommendData info) {
		if (personname != null)
			personname.text = "[b]" + info.recommendFriendsName;
		if (lv != null)
			lv.text = "[b]" + info.recommendFriendsLev.ToString();
		PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(info.recommendFriendsProp);
		if (playerConfig != null) 
		{
			if (icon != null)
				icon.spriteName = playerConfig.res_head_Icon;
			if (prop != null)
				prop.text = "[b]" + playerConfig.name;
		}
		else 
		{
			Debug.LogError("角色表中找不到id为："+info.recommendFriendsProp+" 的配置");
		}
		if (addBtn != null)
			addBtn.gameObject.SetActive(true);
		if (praiseNum != null)
			praiseNum.gameObject.SetActive(false);
		UIEventListener.Get(addBtn.gameObject).onClick = (GameObject x)=>{
			if(GameCenter.newMyFriendMng.myFriendsList.Count < 50)
			{
				GameCenter.myFriendMng.C2S_RequestAddFriend(info.recommendFriendsID);
			}
			else
			{
				GameCenter.messageMng.AddClientMsg(80);
			}
	};
	}
	
	/**
     *  @brief 创建推荐好友条目，挂到父物体下
     *  @param info 推荐好友数据
     *  @param _parent 父物体
     *  @return 条目对象
     */
	public static MyFriendSingle CreateNewReconmend (RecommendData info, Transform _parent)
	{
		// Uses the same Single_AddFriend prefab and placement steps as the MyFriendsInfo overload.
		GameObject obj = null;
		Object prefab = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_AddFriend");
		obj = Instantiate(prefab) as GameObject;
		prefab = null;
		obj.transform.parent = _parent;
		obj.SetActive(true);
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		MyFriendSingle script = obj.GetComponent<MyFriendSingle>();
		if (script == null)
			script = obj.AddComponent<MyFriendSingle>();
		script.ReconmendSetData(info);
		return script;
	}
}
