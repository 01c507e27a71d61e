/*
 * Big-map window that switches between the world-map and change-line sub windows. It asks for line
 * data when the change-line tab is chosen or the window opens on it. On open it lists the NPCs of
 * the current stage, each of which closes the window and paths to that NPC when clicked. It also
 * creates one marker per teammate in the stage, and Update pushes each tracked teammate's live
 * position into its TeamMapInfo every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 大地图：世界地图与切换线路两个分页（子界面 WORLDMAP、CHANGELINE），打开切换线路时向服务器请求线路信息；
/// 右侧列出本场景的 NPC（点击寻路过去），同场景的队友各一个标记随其位置移动
/// </summary>
public class LargeMapWnd : GUIBase
{
	public UIToggle worldMapTog;
	public UIToggle changeLineTog;
	public GameObject closeBtn;
	public UIGrid rightList;
	public GameObject teamRoot;

	protected Dictionary<OtherPlayer, TeamMapInfo> teamMates = new Dictionary<OtherPlayer, TeamMapInfo>();

	void Awake()
	{
		mutualExclusion = true;
		layer = GUIZLayer.NORMALWINDOW;
		InitSubGUIType = SubGUIType.WORLDMAP;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.LARGEMAP); };
		UIEventListener.Get(worldMapTog.gameObject).onClick = delegate { ShowTab(SubGUIType.WORLDMAP); };
		UIEventListener.Get(changeLineTog.gameObject).onClick = delegate { ShowTab(SubGUIType.CHANGELINE); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		if (GameCenter.curGameStage == null) return;
		foreach (InteractiveObject obj in GameCenter.curGameStage.GetObjects(ObjectType.NPC))
		{
			NPCInfo npc = GameCenter.sceneMng.GetNPCInfo(obj.id);
			if (npc == null) continue;
			LargeMapRightUI item = LargeMapRightUI.CreateNew(new MapInterActiveObjectInfo { iconName = npc.IconName, name = npc.Name, typeName = "NPC" }, rightList.transform);
			// The NPC type is copied to a local, so each click handler keeps its own value.
			int npcType = npc.Type;
			UIEventListener.Get(item.gameObject).onClick = delegate
			{
				GameCenter.uIMng.ReleaseGUI(GUIType.LARGEMAP);
				GameCenter.curMainPlayer.GoTraceNPC(npcType);
			};
		}
		rightList.Reposition();
		foreach (InteractiveObject obj in GameCenter.curGameStage.GetObjects(ObjectType.Player))
		{
			OtherPlayer mate = obj as OtherPlayer;
			if (mate == null || !GameCenter.teamMng.TeammatesDic.ContainsKey(mate.id)) continue;
			// Starts from an empty team record; the real position arrives in Update.
			TeamMapInfo info = new TeamMapInfo(new atlas_team_list());
			GameObject go = new GameObject("mate" + mate.id);
			go.transform.parent = teamRoot.transform;
			go.AddComponent<UISprite>();
			// 大地图上 1 米为 1 个单位
			go.AddComponent<TeamMateMapPoint>().SetRate(1f, 1f);
			go.GetComponent<TeamMateMapPoint>().SetTarget(info);
			teamMates[mate] = info;
		}
	}

	void Update()
	{
		foreach (KeyValuePair<OtherPlayer, TeamMapInfo> pair in teamMates)
		{
			// Players destroyed since opening compare equal to null under Unity's rules and are
			// skipped.
			if (pair.Key == null) continue;
			Vector3 pos = pair.Key.transform.position;
			// Coordinates are clamped to 0 before the unsigned conversion, so a player at x -3.5
			// is sent as 0.
			pair.Value.Update(new atlas_team_list { teammate_x = (uint)Mathf.Max(0f, pos.x), teammate_z = (uint)Mathf.Max(0f, pos.z) });
		}
	}

	protected override void InitSubWndState()
	{
		base.InitSubWndState();
		// Covers a sub window state that lands on the change-line tab without going through
		// ShowTab.
		if (curSubGUIType == SubGUIType.CHANGELINE) GameCenter.changeLineMng.C2S_RequestLineDate();
	}

	protected void ShowTab(SubGUIType _type)
	{
		// Both toggles are set from the chosen tab, so only that one is on.
		worldMapTog.value = _type == SubGUIType.WORLDMAP;
		changeLineTog.value = _type == SubGUIType.CHANGELINE;
		SwitchToSubWnd(_type);
		if (_type == SubGUIType.CHANGELINE) GameCenter.changeLineMng.C2S_RequestLineDate();
	}
}
