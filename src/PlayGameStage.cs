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
		sceneType = sceneRef != null ? sceneRef.sort : SceneType.NONE;

		MainPlayer player = MainPlayer.Create(info);
		MainPlayerData data = info.GetServerData();
		AddObject(player);
		PlaceGameObjectFromServer(player, (int)data.startPosX, (int)data.startPosZ, data.dir, (int)data.startPosY);
		GameCenter.mainPlayerMng.IsFlying = false;
		GameCenter.sceneMng.EnterScene(sceneID);

		if (!GameCenter.mainPlayerMng.HasApplySubData)
		{
			GameCenter.mainPlayerMng.ApplySubData();
		}
		GameCenter.uIMng.SwitchToUI();
		GameCenter.uIMng.GenGUI(GUIType.CHARACTER, true);
		GameCenter.uIMng.GenGUI(GUIType.MAINFIGHT, true);
		if (PathFindUtility.RestPathCount > 0)
		{
			player.GoTrace();
		}
	}

	/// <summary>
	/// 离开场景：场景对象随本阶段销毁，主角的目标一并清掉
	/// </summary>
	protected virtual void OnDestroy()
	{
		if (GameCenter.curMainPlayer != null) GameCenter.curMainPlayer.CurTarget = null;
		if (GameCenter.sceneMng != null) GameCenter.sceneMng.LeaveScene();
	}

	/// <summary>
	/// 开箱、领奖等得到的物品：放进奖励列表并弹出奖励界面
	/// </summary>
	public void RandomBoxReward(List<EquipmentInfo> _items)
	{
		if (_items == null || _items.Count == 0) return;
		GameCenter.inventoryMng.randomChestList = new List<EquipmentInfo>(_items);
		ShowBoxRewardUI.rewardType = ShowBoxRewardUI.ShowBoxRewardType.RandomChest;
		GameCenter.uIMng.ReleaseGUI(GUIType.RANDOMCHESTBOX);
		GameCenter.uIMng.GenGUI(GUIType.RANDOMCHESTBOX, true);
	}
}
