using System.Collections.Generic;

/// <summary>
/// 角色（玩家、随从、宠物、坐骑、怪物等）与各类服务端记录的公共数据：实例 ID、配置 ID（prof）、阵营、出生位置朝向，
/// 以及按标签存放的基础数值与属性数值
/// </summary>
public class ActorData
{
	/// <summary>服务端实例 ID</summary>
	public uint serverInstanceID;
	/// <summary>配置 ID（玩家为职业，随从、宠物等为配置表 ID）</summary>
	public int prof;
	public int camp;
	public float startPosX;
	public float startPosY;
	public float startPosZ;
	public int dir;
	/// <summary>时装外观 ID</summary>
	public int cosmeticID;
	/// <summary>身上装备的星级总数</summary>
	public int starCount;
	/// <summary>基础数值（等级、血量、货币等）</summary>
	public Dictionary<ActorBaseTag, int> baseValueDic = new Dictionary<ActorBaseTag, int>();
	/// <summary>属性数值（攻击、防御、血上限等）</summary>
	public Dictionary<ActorPropertyTag, int> propertyValueDic = new Dictionary<ActorPropertyTag, int>();
	/// <summary>外观装备的物品 ID 列表</summary>
	public List<int> equipTypeList = new List<int>();
	/// <summary>镶嵌的宝石</summary>
	public List<DiamondServerData> diamondDataList = new List<DiamondServerData>();
}
