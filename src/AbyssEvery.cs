/*
 * One entry in the abyss list. Show fills the name from the scene config and the level from the
 * entry. A click stores the entry as abyssMng's current one and passes it to the star-and-items
 * callback, if one is set.
 */
using UnityEngine;

/// <summary>
/// 深渊界面中的一个深渊：点击后选中它并显示星级与掉落
/// </summary>
public class AbyssEvery : MonoBehaviour
{
	public GameObject checkeBtn;
	public UILabel nameLab;
	public UILabel levelLab;
	protected AbyssConfigRef curInfo;
	protected int index;

	void Awake()
	{
		if (checkeBtn != null) UIEventListener.Get(checkeBtn).onClick = OnClick;
	}

	public void Show(AbyssConfigRef _info, int _index)
	{
		curInfo = _info;
		index = _index;
		// A null entry is still stored, so a later click returns early and selects nothing.
		if (_info == null) return;
		SceneRef scene = ConfigMng.Instance.GetSceneRef(_info.sceneid);
		if (nameLab != null) nameLab.text = scene == null ? string.Empty : scene.name;
		if (levelLab != null) levelLab.text = _info.explv.ToString();
	}

	/// <summary>选中该深渊（按钮点击，或界面打开时以 SendMessage 模拟点击第一个）</summary>
	public void OnClick(GameObject _go)
	{
		if (curInfo == null) return;
		GameCenter.abyssMng.CurInfo = curInfo;
		if (GameCenter.abyssMng.AbyssStarAndItems != null) GameCenter.abyssMng.AbyssStarAndItems(curInfo);
	}
}
