/*
 * Monster info that wraps a scene_monster in MonsterData and reads config through lookups keyed by
 * Prof. Update refreshes the data, re-raises HP and level, and recomputes isAlive.
 */
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 场景怪物信息：服务端数据加怪物配置
/// </summary>
public class MonsterInfo : ActorInfo
{
	public MonsterInfo(scene_monster _info)
	{
		serverData = new MonsterData(_info);
	}

	protected MonsterData MonsterData { get { return serverData as MonsterData; } }
	public MonsterRef RefData { get { return ConfigMng.Instance.GetMonsterRef(Prof); } }

	/// <summary>
	/// 服务端给了名字用服务端的，否则用配置的
	/// </summary>
	public override string Name
	{
		get
		{
			// A non-empty server name takes precedence over the config name.
			if (!string.IsNullOrEmpty(MonsterData.serverMonsterName)) return MonsterData.serverMonsterName;
			return RefData == null ? string.Empty : RefData.name;
		}
	}

	public string IconName { get { return RefData == null ? string.Empty : RefData.icon; } }
	/// <summary>
	/// A monster with no config counts as Normal.
	/// </summary>
	public Games.GlobeDefine.MonsterType MonsterType { get { return RefData == null ? Games.GlobeDefine.MonsterType.Normal : (Games.GlobeDefine.MonsterType)RefData.monsterType; } }
	public Vector3 StartPos { get { return new Vector3(serverData.startPosX, serverData.startPosY, serverData.startPosZ); } }
	public int Dir { get { return serverData.dir; } }

	/// <summary>
	/// 服务端再次推送同一怪物：更新数据并发血量、等级变化
	/// </summary>
	public void Update(scene_monster _info)
	{
		MonsterData.Update(_info);
		if (OnBaseUpdate != null)
		{
			// Both values are raised on every update, even when they have not changed.
			OnBaseUpdate(ActorBaseTag.CurHP, CurHP, false);
			OnBaseUpdate(ActorBaseTag.Level, Level, false);
		}
		// An HP of 0 marks the monster as not alive.
		isAlive = CurHP > 0;
	}
}
