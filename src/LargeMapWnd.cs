using UnityEngine;

/// <summary>
/// 大地图：世界地图与切换线路两个分页（子界面 WORLDMAP、CHANGELINE），打开切换线路时向服务器请求线路信息
/// </summary>
public class LargeMapWnd : GUIBase
{
	public UIToggle worldMapTog;
	public UIToggle changeLineTog;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = true;
		layer = GUIZLayer.NORMALWINDOW;
		InitSubGUIType = SubGUIType.WORLDMAP;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.LARGEMAP); };
		UIEventListener.Get(worldMapTog.gameObject).onClick = delegate { ShowTab(SubGUIType.WORLDMAP); };
		UIEventListener.Get(changeLineTog.gameObject).onClick = delegate { ShowTab(SubGUIType.CHANGELINE); };
	}

	protected override void InitSubWndState()
	{
		base.InitSubWndState();
		if (curSubGUIType == SubGUIType.CHANGELINE) GameCenter.changeLineMng.C2S_RequestLineDate();
	}

	protected void ShowTab(SubGUIType _type)
	{
		worldMapTog.value = _type == SubGUIType.WORLDMAP;
		changeLineTog.value = _type == SubGUIType.CHANGELINE;
		SwitchToSubWnd(_type);
		if (_type == SubGUIType.CHANGELINE) GameCenter.changeLineMng.C2S_RequestLineDate();
	}
}
