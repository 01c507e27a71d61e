/*
 * Builds one clickable friend row from the Single_friend prefab. CreateNewRecently instantiates
 * the row, parents it and resets its position and scale, then RecentlySetData binds the caller's
 * delegate to friendsObj and passes the MyFriendsInfo as the listener parameter. No label or icon
 * is filled in here.
 */
using UnityEngine;

public class MyFriendsLately : MonoBehaviour {

	public UISpriteEx icon;
	public UISpriteEx nameBase;
	public UILabel personname;
	public UILabel lv;
	public UILabel prop;
	public UILabel praiseNum;
	public UILabel show;
	protected int mainplayerpraiseNum = 100;
	public UIButton addBtn;
	public UISpriteEx praisePic;
	public GameObject friendsObj;

	public void RecentlySetData(MyFriendsInfo info , UIEventListener.VoidDelegate _callback) {
		// Unsubscribing first leaves the delegate registered once, even if the row is filled
		// again.
		UIEventListener.Get(friendsObj).onClick -= _callback;
		UIEventListener.Get(friendsObj).onClick += _callback;
		UIEventListener.Get(friendsObj).parameter = info;
	}

	public static MyFriendsLately CreateNewRecently (MyFriendsInfo info, Transform _parent, UIEventListener.VoidDelegate _callback) {
		GameObject obj = null;
		Object prefab = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_friend");
		obj = Instantiate(prefab) as GameObject;
		prefab = null;
		obj.transform.parent = _parent;
		obj.SetActive(true);
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		MyFriendsLately script = obj.GetComponent<MyFriendsLately>();
		if (script == null)
			script = obj.AddComponent<MyFriendsLately>();
		script.RecentlySetData(info, _callback);
		return script;
	}
}
