/*
 * Keeps per-scene registries of NPCs, other players, monsters, pets and drop items, keyed by
 * server object id, and keeps objects on GameCenter.curGameStage in step with them. The
 * constructor registers one handler per server message id. Each handler casts the packet to its
 * own type, updates the matching registry, and creates, places, moves or destroys stage objects.
 * EnterScene and LeaveScene reset the registries around scene changes. Property and buff changes
 * are routed through ActorOf to the main player, or to a registered other player or monster.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 场景中的对象管理：登记场景里的 NPC、其他玩家、怪物、宠物与掉落物的信息，
/// 按服务端消息生成、移动、移除它们的场景对象（挂在当前阶段下，随阶段销毁）
/// </summary>
public class SceneMng
{
	/// <summary>掉落物出现</summary>
	public static Action<DropItemInfo> OnDropItemEvent;
	/// <summary>进入场景（true）与离开场景（false）</summary>
	public Action<bool> SceneStateChange;
	/// <summary>进入场景后刷新能量罐界面</summary>
	public Action RefPowerUI;

	/// <summary>
	/// The Get methods read these with "as", so an entry stored under the id with another type
	/// yields null.
	/// </summary>
	protected FDictionary npcInfoDictionary = new FDictionary();
	protected FDictionary opcInfoDictionary = new FDictionary();
	protected FDictionary mobInfoDictionary = new FDictionary();
	protected FDictionary petInfoDictionary = new FDictionary();
	protected FDictionary dropItemDictionary = new FDictionary();
	/// <summary>
	/// Set only by EnterScene.
	/// </summary>
	protected int curSceneID;

	public FDictionary NPCInfoDictionary { get { return npcInfoDictionary; } }
	public FDictionary OPCInfoDictionary { get { return opcInfoDictionary; } }
	public FDictionary MobInfoDictionary { get { return mobInfoDictionary; } }
	/// <summary>场景中其他宠物的信息（主角宠物不在其中）</summary>
	public FDictionary PetInfoDictionary { get { return petInfoDictionary; } }
	public int CurSceneID { get { return curSceneID; } }

	public SceneMng()
	{
		// Every handler takes the base Pt and returns at once when the cast to its packet type
		// fails.
		MsgHander.Regist(49153, S2C_ObjMove);
		MsgHander.Regist(49157, S2C_AddPlayers);
		MsgHander.Regist(49158, S2C_AddMonsters);
		MsgHander.Regist(49159, S2C_AddPets);
		MsgHander.Regist(49160, S2C_DelObjects);
		MsgHander.Regist(49161, S2C_DropItem);
		MsgHander.Regist(49163, S2C_PropertyChange);
		MsgHander.Regist(49164, S2C_BuffChange);
	}

	public OtherPlayerInfo GetOPCInfo(ulong _id)
	{
		return opcInfoDictionary[_id] as OtherPlayerInfo;
	}

	public MonsterInfo GetMobInfo(ulong _id)
	{
		return mobInfoDictionary[_id] as MonsterInfo;
	}

	public NPCInfo GetNPCInfo(ulong _id)
	{
		return npcInfoDictionary[_id] as NPCInfo;
	}

	/// <summary>
	/// 进入场景：清掉上个场景的对象信息，生成本场景 NPC，通知进入场景
	/// </summary>
	public void EnterScene(int _sceneID)
	{
		// npcInfoDictionary is not cleared here. InitSceneNPCInstances still needs the old NPC
		// entries to find and destroy their objects before it clears them.
		curSceneID = _sceneID;
		opcInfoDictionary.Clear();
		mobInfoDictionary.Clear();
		petInfoDictionary.Clear();
		dropItemDictionary.Clear();
		InitSceneNPCInstances(_sceneID);
		if (RefPowerUI != null) RefPowerUI();
		if (SceneStateChange != null) SceneStateChange(true);
	}

	/// <summary>
	/// 离开场景：场景对象随阶段销毁，这里清掉信息并通知
	/// </summary>
	public void LeaveScene()
	{
		npcInfoDictionary.Clear();
		opcInfoDictionary.Clear();
		mobInfoDictionary.Clear();
		petInfoDictionary.Clear();
		dropItemDictionary.Clear();
		if (SceneStateChange != null) SceneStateChange(false);
	}

	/// <summary>
	/// 按场景 NPC 配置重建本场景的 NPC（已有的先销毁）
	/// </summary>
	public void InitSceneNPCInstances(int _sceneID)
	{
		GameStage stage = GameCenter.curGameStage;
		foreach (NPCInfo old in npcInfoDictionary.Values)
		{
			NPC npc = GameStageUtility.GetNPC(stage, old.ServerInstanceID);
			if (npc != null)
			{
				stage.RemoveObject(npc);
				UnityEngine.Object.Destroy(npc.gameObject);
			}
		}
		npcInfoDictionary.Clear();
		// Scans the whole scene NPC table and keeps the rows whose scene matches. Info is
		// registered even without a stage, but NPC objects are created only when a stage exists.
		foreach (SceneNPCRef npcRef in ConfigMng.Instance.GetSceneNPCRefTable.Values)
		{
			if (npcRef.scene != _sceneID) continue;
			NPCInfo info = new NPCInfo(npcRef);
			npcInfoDictionary[info.ServerInstanceID] = info;
			if (stage != null)
			{
				NPC npc = NPC.Create(info, stage.transform);
				stage.AddObject(npc);
				// PlaceGameObjectFromServer takes x, z, direction, then y, so the start position
				// components are cast to int and passed in that order.
				stage.PlaceGameObjectFromServer(npc, (int)info.StartPos.x, (int)info.StartPos.z, info.Dir, (int)info.StartPos.y);
			}
		}
	}

	/// <summary>
	/// 宠物请求拾取掉落物
	/// </summary>
	public void C2S_PickUpDropItem(uint _oid)
	{
		// Only sends the request; no registry or scene object changes here.
		pt_pick_drop_item_c00a msg = new pt_pick_drop_item_c00a();
		msg.oid = _oid;
		NetMsgMng.SendMsg(msg);
	}

	/// <summary>
	/// 服务端对象 id 对应的主角或视野中的其他玩家、怪物信息
	/// </summary>
	protected ActorInfo ActorOf(ulong _oid)
	{
		// The main player is matched first by ServerInstanceID, then other players, then monsters.
		// Pets, NPCs and drop items are never matched, so property and buff messages for them are
		// dropped.
		MainPlayerInfo main = GameCenter.mainPlayerMng == null ? null : GameCenter.mainPlayerMng.MainPlayerInfo;
		return main != null && main.ServerInstanceID == _oid ? main : (opcInfoDictionary[_oid] ?? mobInfoDictionary[_oid]) as ActorInfo;
	}

	/// <summary>
	/// 数值变化：主角（金币、钻石等基础数值也在此）或视野中的其他玩家、怪物
	/// </summary>
	protected void S2C_PropertyChange(Pt _pt)
	{
		pt_scene_obj_property_c00b msg = _pt as pt_scene_obj_property_c00b;
		if (msg == null) return;
		ActorInfo info = ActorOf(msg.oid);
		if (info == null) return;
		// Each property entry is applied in order through ChangeValue.
		foreach (property value in msg.property_list) info.ChangeValue(value);
	}

	/// <summary>
	/// Buff 变化：层数为 0 的移除，其余新增或刷新层数与时间；每项发一次 OnBuffUpdate（ID，是否仍在）
	/// </summary>
	protected void S2C_BuffChange(Pt _pt)
	{
		pt_scene_obj_buff_c00c msg = _pt as pt_scene_obj_buff_c00c;
		if (msg == null) return;
		ActorInfo info = ActorOf(msg.oid);
		if (info == null) return;
		foreach (obj_buff b in msg.buff_list)
		{
			int id = (int)b.buff_id;
			// The lookup comes before the branch. Count 0 removes the buff whether or not it
			// existed, and OnBuffUpdate still fires with false. A nonzero count refreshes an
			// existing buff's count and time, or creates one.
			BuffInfo buff = info.BuffList[id] as BuffInfo;
			if (b.count == 0) info.BuffList.Remove(id);
			else if (buff != null) buff.Update((int)b.count, (int)b.time);
			else info.BuffList[id] = new BuffInfo(id, (int)b.count, (int)b.time);
			if (info.OnBuffUpdate != null) info.OnBuffUpdate(id, b.count > 0);
		}
	}

	protected void S2C_AddPlayers(Pt _pt)
	{
		pt_scene_add_ply_c005 msg = _pt as pt_scene_add_ply_c005;
		GameStage stage = GameCenter.curGameStage;
		if (msg == null || stage == null) return;
		for (int i = 0; i < msg.ply_list.Count; i++)
		{
			scene_ply ply = msg.ply_list[i];
			// The main player's own entry in the list is skipped by pid.
			if (GameCenter.curMainPlayer != null && ply.pid == GameCenter.curMainPlayer.id) continue;
			// A fresh info replaces any previous entry for the pid. An existing OtherPlayer object
			// is reused with the new info instead of being recreated, and every player is
			// re-placed at the server position.
			OtherPlayerInfo info = new OtherPlayerInfo(new OtherPlayerData(ply));
			opcInfoDictionary[ply.pid] = info;
			OtherPlayer opc = GameStageUtility.GetOtherPlayer(stage, ply.pid);
			if (opc == null)
			{
				opc = OtherPlayer.Create(info, stage.transform);
				stage.AddObject(opc);
			}
			else
			{
				opc.actorInfo = info;
			}
			stage.PlaceGameObjectFromServer(opc, (int)ply.x, (int)ply.z, (int)ply.dir, (int)ply.y);
		}
	}

	protected void S2C_AddMonsters(Pt _pt)
	{
		pt_scene_add_monster_c006 msg = _pt as pt_scene_add_monster_c006;
		GameStage stage = GameCenter.curGameStage;
		if (msg == null || stage == null) return;
		for (int i = 0; i < msg.monster_list.Count; i++)
		{
			scene_monster mob = msg.monster_list[i];
			// An already registered monster only has its info updated; it is not recreated or
			// re-placed.
			MonsterInfo info = GetMobInfo(mob.mid);
			if (info != null)
			{
				info.Update(mob);
				continue;
			}
			info = new MonsterInfo(mob);
			mobInfoDictionary[mob.mid] = info;
			Monster monster = Monster.Create(info, stage.transform);
			stage.AddObject(monster);
			stage.PlaceGameObjectFromServer(monster, (int)mob.x, (int)mob.z, (int)mob.dir, (int)mob.y);
		}
	}

	/// <summary>
	/// 宠物进入视野：主角的宠物成为 curMainPet（不记入 PetInfoDictionary），都在主人身旁生成并跟随主人
	/// </summary>
	protected void S2C_AddPets(Pt _pt)
	{
		pt_scene_add_pet_c007 msg = _pt as pt_scene_add_pet_c007;
		GameStage stage = GameCenter.curGameStage;
		if (msg == null || stage == null) return;
		for (int i = 0; i < msg.pet_list.Count; i++)
		{
			pet_list p = msg.pet_list[i];
			// A pet whose object is already on the stage is skipped entirely, so its info is not
			// refreshed.
			if (stage.GetObject(ObjectType.Pet, p.pet_id) != null) continue;
			PetInfo info = new PetInfo(new PetMngData(p));
			// Another player's pet is kept only when its owner's object is on the stage. The main
			// player's pet never enters the registry.
			if (GameCenter.curMainPlayer == null || p.uid != GameCenter.curMainPlayer.id)
			{
				if (GameStageUtility.GetOtherPlayer(stage, p.uid) == null) continue;
				petInfoDictionary[p.pet_id] = info;
			}
			// The pet is created as a dummy parented to the stage and loaded asynchronously.
			// Unlike players and monsters, it is not passed to AddObject here.
			Pet pet = Pet.CreateDummy(info);
			pet.transform.parent = stage.transform;
			pet.StartAsyncCreate();
		}
	}

	protected void S2C_DelObjects(Pt _pt)
	{
		pt_scene_del_obj_c008 msg = _pt as pt_scene_del_obj_c008;
		GameStage stage = GameCenter.curGameStage;
		// Registries are cleaned even without a stage; only destroying objects needs one.
		if (msg == null) return;
		// One message deletes objects of a single type taken from obj_sort. A type outside the
		// four cases touches no registry, but its objects are still looked up and destroyed.
		ObjectType type = (ObjectType)msg.obj_sort;
		for (int i = 0; i < msg.oid_list.Count; i++)
		{
			uint oid = msg.oid_list[i].id;
			switch (type)
			{
				case ObjectType.Player: opcInfoDictionary.Remove(oid); break;
				case ObjectType.MOB: mobInfoDictionary.Remove(oid); break;
				case ObjectType.Pet: petInfoDictionary.Remove(oid); break;
				case ObjectType.DropItem: dropItemDictionary.Remove(oid); break;
			}
			if (stage == null) continue;
			InteractiveObject obj = stage.GetObject(type, oid);
			if (obj == null) continue;
			// The main player's target and the main pet's wait list are cleared before
			// destruction, so neither keeps referring to the destroyed object.
			if (GameCenter.curMainPlayer != null && ReferenceEquals(GameCenter.curMainPlayer.CurTarget, obj))
			{
				GameCenter.curMainPlayer.CurTarget = null;
			}
			if (GameCenter.curMainPet != null && type == ObjectType.DropItem)
			{
				GameCenter.curMainPet.RemoveDropItemInWaitList(oid);
			}
			stage.RemoveObject(obj);
			UnityEngine.Object.Destroy(obj.gameObject);
		}
	}

	protected void S2C_DropItem(Pt _pt)
	{
		pt_scene_drop_item_c009 msg = _pt as pt_scene_drop_item_c009;
		GameStage stage = GameCenter.curGameStage;
		if (msg == null || stage == null) return;
		DropItemInfo info = new DropItemInfo(msg);
		dropItemDictionary[msg.oid] = info;
		DropItem item = DropItem.Create(info);
		item.transform.parent = stage.transform;
		stage.AddObject(item);
		// Fires after the item is on the stage. Being static, the event is shared by all SceneMng
		// instances.
		if (OnDropItemEvent != null) OnDropItemEvent(info);
	}

	/// <summary>
	/// 其他对象的移动：走向路径的最后一点
	/// </summary>
	protected void S2C_ObjMove(Pt _pt)
	{
		pt_scene_move_c001 msg = _pt as pt_scene_move_c001;
		GameStage stage = GameCenter.curGameStage;
		if (msg == null || stage == null || msg.point_list.Count == 0) return;
		// The actor is found by obj_sort and oid, and messages for the main player are ignored.
		// For example, the points (1,0,1) and (2,0,3) make MoveTo receive (2,0,3).
		SmartActor actor = stage.GetObject((ObjectType)msg.obj_sort, msg.oid) as SmartActor;
		if (actor == null || actor == GameCenter.curMainPlayer) return;
		point3 last = msg.point_list[msg.point_list.Count - 1];
		actor.MoveTo(new Vector3(last.x, last.y, last.z));
	}
}
