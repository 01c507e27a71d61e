/*
 * Keeps one EntourageUI card for each entourage entry. Cards are reused in order and extra ones
 * destroyed, and a card click passes its EntourageRef on to entourageMng.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 随从卡片列表：每个随从一张 EntourageUI 卡片，点卡片通过 entourageMng.OnClickEntourageUI 传出随从配置
/// </summary>
public class CardUIContainer : MonoBehaviour
{
	public UIExGrid grid;

	List<EntourageUI> cards = new List<EntourageUI>();

	/// <summary>按列表顺序显示卡片，卡片重用，多余的删掉</summary>
	public void CreatCard(List<EntourageInfo> _list)
	{
		// A null list counts as empty, so every card gets removed.
		int count = _list == null ? 0 : _list.Count;
		// Without a grid, the cards go directly under this object.
		Transform parent = grid != null ? grid.transform : transform;
		for (int i = 0; i < count; i++)
		{
			if (cards.Count <= i) cards.Add(EntourageUI.CreateNew(parent));
			cards[i].SetData(_list[i], OnClickCard);
		}
		while (cards.Count > count)
		{
			Destroy(cards[cards.Count - 1].gameObject);
			cards.RemoveAt(cards.Count - 1);
		}
		if (grid != null) grid.Reposition();
	}

	void OnClickCard(GameObject _go)
	{
		// The card's click parameter should be its EntourageRef; any other value is ignored.
		EntourageRef data = UIEventListener.Get(_go).parameter as EntourageRef;
		if (data != null && GameCenter.entourageMng != null && GameCenter.entourageMng.OnClickEntourageUI != null)
			GameCenter.entourageMng.OnClickEntourageUI(data);
	}
}
