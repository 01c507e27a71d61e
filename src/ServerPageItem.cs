/*
 * A server-list page tab. CreateNew instantiates the page prefab from GUI resources under a
 * parent, with zero local position and unit scale. SetData stores and shows the page number.
 */
using System;
using UnityEngine;

/// <summary>
/// 服务器列表的页签，点击选中该页
/// </summary>
public class ServerPageItem : MonoBehaviour
{
	public UILabel pageLab;
	protected int page;

	public int Page
	{
		get { return page; }
	}

	public void SetData(int _page, Action<int> _callback)
	{
		page = _page;
		if (pageLab != null) pageLab.text = _page.ToString();
		// onClick is assigned, not added to, so calling SetData again replaces the earlier
		// handler.
		UIEventListener.Get(gameObject).onClick = x =>
		{
			if (_callback != null) _callback(page);
		};
	}

	public static ServerPageItem CreateNew(Transform _parent)
	{
		GameObject ob = Instantiate(exResources.GetResource(ResourceType.GUI, "Login/Single_page")) as GameObject;
		ob.transform.parent = _parent;
		ob.SetActive(true);
		ob.transform.localPosition = Vector3.zero;
		ob.transform.localScale = Vector3.one;
		return ob.GetComponent<ServerPageItem>();
	}
}
