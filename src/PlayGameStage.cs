/*
 * Scene stage set up in Start: it reads the main player's scene ID and type, creates the main
 * player and places it at the server start position, enters the scene, requests sub-data once,
 * then opens the HUD windows and those tied to this scene. While alive it turns treasure-chest
 * events into reward popups; OnDestroy clears the target, unhooks that listener and leaves the
 * scene. The RandomBoxReward overloads copy items into inventoryMng and reopen the reward window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景中的游戏阶段（城市与副本）：进入时按主角信息确定场景，放置主角、生成场景 NPC，
/// 第一次进场景时向各系统请求初始数据，然后打开主界面；若进场景前有未走完的寻路则继续
/// </summary>
public class PlayGameStage : GameStage
{
	protected virtual void Start()
	{
		MainPlayerInfo info = GameCenter.mainPlayerMng.MainPlayerInfo;
		sceneID = info.SceneID;
		SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(sceneID);
		// An unknown scene ID falls back to SceneType.NONE, which closes the type-based windows
		// below.
		sceneType = sceneRef != null ? sceneRef.sort : SceneType.NONE;

		MainPlayer player = MainPlayer.Create(info);
		MainPlayerData data = info.GetServerData();
		AddObject(player);
		PlaceGameObjectFromServer(player, (int)data.startPosX, (int)data.startPosZ, data.dir, (int)data.startPosY);
		GameCenter.mainPlayerMng.IsFlying = false;
		GameCenter.sceneMng.EnterScene(sceneID);

		// Skipped once HasApplySubData is true, so later scene entries don't request again.
		if (!GameCenter.mainPlayerMng.HasApplySubData)
		{
			GameCenter.mainPlayerMng.ApplySubData();
		}
		GameCenter.uIMng.SwitchToUI();
		GameCenter.uIMng.GenGUI(GUIType.CHARACTER, true);
		GameCenter.uIMng.GenGUI(GUIType.MAINFIGHT, true);
		// 进场景时弹出场景名与区域类型（安全区、野外……），几秒后收起
		GameCenter.uIMng.ReleaseGUI(GUIType.SCENETIP);
		GameCenter.uIMng.GenGUI(GUIType.SCENETIP, true);
		// Invoke calls CloseSceneTip by name after 3 seconds.
		Invoke("CloseSceneTip", 3f);
		// 主界面的出战伙伴头像栏（血量、等级、死亡读秒，点击打开伙伴界面）
		GameCenter.uIMng.GenGUI(GUIType.ENTOURAGEFIGHT, true);
		// 主界面的任务队伍栏与小地图（打开全屏界面时由各界面收起，回主界面时再打开）
		GameCenter.uIMng.GenGUI(GUIType.TASK, true);
		GameCenter.uIMng.GenGUI(GUIType.LITTLEMAP, true);
		// 国战场景与国王广场场景各有一条战况顶栏，主城有挂机栏，离开即关
		ShowInScene(GUIType.COUNTRYTOP, sceneType == SceneType.COUNTRYWARFIELD);
		// The king-score bar depends on the king square list holding this scene ID, not on scene
		// type.
		ShowInScene(GUIType.KINGSCORETOP, GameCenter.kingSquareMng.kingSquareInfoList.Exists(x => x.SceneId == sceneID));
		ShowInScene(GUIType.CITYEXP, sceneType == SceneType.CITY);
		// 战场里显示战况（非互斥界面，离开战场时关掉）
		ShowInScene(GUIType.BATTLEFIGHTINFO, sceneType == SceneType.BATTLEFIELD);
		// Removed again in OnDestroy; the two must stay paired.
		GameCenter.searchTreasureMng.GetChestEvent += SearchTreasureReward;
		if (PathFindUtility.RestPathCount > 0)
		{
			player.GoTrace();
		}
	}

	/// <summary>
	/// 只属于某类场景的界面：本场景需要就打开，否则关掉
	/// </summary>
	static void ShowInScene(GUIType _type, bool _here)
	{
		// Releasing a window for scenes that don't need it closes any copy left over from the
		// previous scene.
		if (_here) GameCenter.uIMng.GenGUI(_type, true);
		else GameCenter.uIMng.ReleaseGUI(_type);
	}

	void CloseSceneTip()
	{
		SceneTipWnd tip = GameCenter.uIMng.GetGui<SceneTipWnd>();
		// Does nothing when the tip window is no longer present.
		if (tip != null) tip.CloseThis();
	}

	/// <summary>
	/// 离开场景：场景对象随本阶段销毁，主角的目标一并清掉
	/// </summary>
	protected virtual void OnDestroy()
	{
		// Each step is guarded so teardown still proceeds when any of these references is null.
		if (GameCenter.curMainPlayer != null) GameCenter.curMainPlayer.CurTarget = null;
		if (GameCenter.searchTreasureMng != null) GameCenter.searchTreasureMng.GetChestEvent -= SearchTreasureReward;
		if (GameCenter.sceneMng != null) GameCenter.sceneMng.LeaveScene();
	}

	/// <summary>
	/// 开箱、领奖等得到的物品：放进奖励列表并弹出奖励界面
	/// </summary>
	public void RandomBoxReward(List<EquipmentInfo> _items)
	{
		RandomBoxReward(_items, ShowBoxRewardUI.ShowBoxRewardType.RandomChest);
	}

	/// <summary>
	/// 挖宝所得：同样弹出奖励界面，其按钮回到寻宝
	/// </summary>
	protected void SearchTreasureReward(List<EquipmentInfo> _items)
	{
		RandomBoxReward(_items, ShowBoxRewardUI.ShowBoxRewardType.SearchTreasure);
	}

	protected void RandomBoxReward(List<EquipmentInfo> _items, ShowBoxRewardUI.ShowBoxRewardType _type)
	{
		// Null or empty item lists open nothing.
		if (_items == null || _items.Count == 0) return;
		// Copied, so later changes to the caller's list leave the shown rewards alone.
		GameCenter.inventoryMng.randomChestList = new List<EquipmentInfo>(_items);
		// Static type, set before the window opens so it sees the matching button behavior.
		ShowBoxRewardUI.rewardType = _type;
		// Release then open, so a reward window already showing is rebuilt with the new items and
		// type.
		GameCenter.uIMng.ReleaseGUI(GUIType.RANDOMCHESTBOX);
		GameCenter.uIMng.GenGUI(GUIType.RANDOMCHESTBOX, true);
	}
}
