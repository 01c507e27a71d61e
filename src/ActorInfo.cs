/*
 * The base for actor info objects. All the protected data properties read and write one field,
 * serverActorData, so a derived class sees the same ActorData under any alias. ChangeValue routes
 * a server property by its sort into the property or base-value table and raises the matching
 * event. The read helpers return 0 when the data or a tag is missing. Buff clearing and appearance
 * rebuilding work on the buff and slot tables held here.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 角色信息基类：包住一份服务端数据（ActorData），提供基础数值与属性的读取、数值变化事件、Buff 表和外观装备表。
/// 派生类用各自的名字（serverData、data、qt...）把同一份数据转成自己的类型
/// </summary>
public class ActorInfo
{
	/// <summary>
	/// 已发出但未结算的技能结果
	/// </summary>
	public List<AbilityInstance> unFinishedAbilityResultList = new List<AbilityInstance>();
	/// <summary>
	/// The single backing store; every alias below gets and sets this same reference, so assigning
	/// through one changes what all of them return.
	/// </summary>
	protected ActorData serverActorData;
	protected ActorData serverData { get { return serverActorData; } set { serverActorData = value; } }
	protected ActorData data { get { return serverActorData; } set { serverActorData = value; } }
	protected ActorData qt { get { return serverActorData; } set { serverActorData = value; } }
	protected ActorData serverData_ { get { return serverActorData; } set { serverActorData = value; } }
	protected ActorData _actorData { get { return serverActorData; } set { serverActorData = value; } }

	/// <summary>基础数值变化（标签，新值，是否来自技能效果）</summary>
	public Action<ActorBaseTag, int, bool> OnBaseUpdate;
	/// <summary>属性数值变化（标签，新值，是否来自技能效果）</summary>
	public Action<ActorPropertyTag, int, bool> OnPropertyUpdate;
	/// <summary>阵营变化</summary>
	public Action<int> OnCampUpdate;
	/// <summary>Buff 增删（Buff ID，是否增加）</summary>
	public Action<int, bool> OnBuffUpdate;

	/// <summary>
	/// Starts true, and ChangeValue then sets it from each current-HP push.
	/// </summary>
	protected bool isAlive = true;
	/// <summary>Buff ID → BuffInfo</summary>
	protected FDictionary buffList = new FDictionary();
	/// <summary>配置给出的默认外观装备，按部位</summary>
	protected Dictionary<EquipSlot, EquipmentInfo> defaultDictionary = new Dictionary<EquipSlot, EquipmentInfo>();
	/// <summary>当前显示的外观装备，按部位（默认装备上叠加实际装备）</summary>
	protected Dictionary<EquipSlot, EquipmentInfo> curShowDictionary = new Dictionary<EquipSlot, EquipmentInfo>();

	/// <summary>
	/// 由服务端数据整理出装备等派生数据，基类不做处理
	/// </summary>
	protected virtual void ProcessServerData(ActorData _data)
	{
	}

	/// <summary>
	/// 服务端推来一项数值：按 sort 写入基础数值或属性表，再发对应事件
	/// </summary>
	public virtual void ChangeValue(property _value)
	{
		// serverData must be set before a property arrives; sorts other than these two are ignored
		// and raise no event.
		if (_value.sort == (uint)PROPERTY_SORT.TYPE_PROP)
		{
			ActorPropertyTag tag = (ActorPropertyTag)_value.type;
			serverData.propertyValueDic[tag] = (int)_value.data;
			// Server pushes are always reported with the ability flag set to false.
			if (OnPropertyUpdate != null) OnPropertyUpdate(tag, (int)_value.data, false);
		}
		else if (_value.sort == (uint)PROPERTY_SORT.TYPE_BASE)
		{
			ActorBaseTag tag = (ActorBaseTag)_value.type;
			serverData.baseValueDic[tag] = (int)_value.data;
			// An HP push above 0 marks the actor alive and any other value marks it dead, so a
			// later positive push revives it.
			if (tag == ActorBaseTag.CurHP) isAlive = _value.data > 0;
			if (OnBaseUpdate != null) OnBaseUpdate(tag, (int)_value.data, false);
		}
	}

	/// <summary>
	/// 清掉全部 Buff，每去掉一个发一次 OnBuffUpdate(id, false)
	/// </summary>
	public virtual void CleanBuff()
	{
		// The keys are copied before clearing so that a removal event can still be sent for each
		// former buff; the table is cleared even when no listener is attached.
		List<object> ids = new List<object>(buffList.Keys);
		buffList.Clear();
		if (OnBuffUpdate == null) return;
		foreach (object id in ids)
		{
			// Keys are stored as objects, so each one is converted back to an int id.
			OnBuffUpdate(Convert.ToInt32(id), false);
		}
	}

	/// <summary>
	/// 重建显示的外观：先放默认装备，再按部位用给出的装备覆盖（同部位后者覆盖前者）
	/// </summary>
	protected void UpadateEquipments(List<EquipmentInfo> _equipments)
	{
		// Example: a default head and body plus an equipped body give the default head and the
		// equipped body.
		curShowDictionary.Clear();
		foreach (KeyValuePair<EquipSlot, EquipmentInfo> pair in defaultDictionary)
		{
			curShowDictionary[pair.Key] = pair.Value;
		}
		for (int i = 0; i < _equipments.Count; i++)
		{
			curShowDictionary[_equipments[i].Slot] = _equipments[i];
		}
	}

	protected int GetBaseValue(ActorBaseTag _tag)
	{
		int value;
		// Missing data or an absent tag reads as 0, so Level, CurHP and MaxHP are 0 until the
		// first push.
		return serverData != null && serverData.baseValueDic.TryGetValue(_tag, out value) ? value : 0;
	}

	protected int GetPropertyValue(ActorPropertyTag _tag)
	{
		int value;
		return serverData != null && serverData.propertyValueDic.TryGetValue(_tag, out value) ? value : 0;
	}

	public uint ServerInstanceID { get { return serverData == null ? 0 : serverData.serverInstanceID; } }
	/// <summary>配置 ID（玩家为职业）</summary>
	public int Prof { get { return serverData == null ? 0 : serverData.prof; } }
	public int Camp { get { return serverData == null ? 0 : serverData.camp; } }
	public int Level { get { return GetBaseValue(ActorBaseTag.Level); } }
	public int CurHP { get { return GetBaseValue(ActorBaseTag.CurHP); } }
	public int MaxHP { get { return GetPropertyValue(ActorPropertyTag.HPLIMIT); } }
	/// <summary>是否活着：血量推送为 0 时置为死亡，复活等由调用方置回</summary>
	public bool IsAlive { get { return isAlive; } set { isAlive = value; } }
	public virtual string Name { get { return string.Empty; } }
	/// <summary>移动动画的基准速度（动画按此速度播放一倍速）</summary>
	public virtual float AnimationMoveSpeedBase { get { return 5f; } }
	public FDictionary BuffList { get { return buffList; } }
	/// <summary>
	/// Unlike the other getters, this one reads serverData directly, so the data must be set.
	/// </summary>
	public Dictionary<ActorPropertyTag, int> PropertyValueDic { get { return serverData.propertyValueDic; } }
	public Dictionary<EquipSlot, EquipmentInfo> DefaultDictionary { get { return defaultDictionary; } }
}
