/*
 * Holds an item or equipment row and the table collecting such rows. The row has identity and
 * resource strings, quality and profession requirements, and slot and family enums. It also has
 * stacking, price, strengthening, synthesis and use-action fields, attribute and bone-effect
 * lists, and source ids.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/ItemConfig）
/// </summary>
public class EquipmentRef
{
	public int id;
	public string name = string.Empty;
	public string item_res = string.Empty;
	public int quality;
	public int req_prof;
	public int serverResId;
	/// <summary>
	/// slot and family are enums, so an unset value becomes 0 whether or not the enum names it.
	/// </summary>
	public EquipSlot slot;
	public EquipmentFamily family;
	/// <summary>物品分类码（如 203 经验药、207 部落币）</summary>
	public int sort;
	/// <summary>装备等级</summary>
	public int lv;
	/// <summary>使用需要的玩家等级</summary>
	public int req_lv;
	public string des = string.Empty;
	public int max_stack;
	/// <summary>回收所得</summary>
	public int price;
	/// <summary>快捷购买单价（钻石）</summary>
	public int quick_buy;
	public int suit_id;
	/// <summary>基础战力</summary>
	public int gs;
	/// <summary>强化等级上限</summary>
	public int max_lv;
	/// <summary>
	/// synthesis_id and synthesis_num are stored side by side, and the class itself does not
	/// require both to be set.
	/// </summary>
	public int synthesis_id;
	public int synthesis_num;
	/// <summary>
	/// action is an EquipActionType paired with the separate int action_arg. Like the other enums
	/// here, it defaults to 0 when unset.
	/// </summary>
	public EquipActionType action;
	public int action_arg;
	/// <summary>可以批量使用</summary>
	public bool batch_use;
	/// <summary>获得后要提示使用</summary>
	public bool is_tip;
	/// <summary>打开时播放特殊开箱表现</summary>
	public bool open_show;
	/// <summary>获得后要等待的秒数，到时才能使用（0 为不限）</summary>
	public int use_wait;
	/// <summary>基础属性</summary>
	public List<AttributePair> attrs = new List<AttributePair>();
	public List<BoneEffectRef> boneEffectList = new List<BoneEffectRef>();
	/// <summary>获取途径（来源表 sourceConfig 的编号）</summary>
	public List<int> source = new List<int>();
}

/// <summary>
/// 配置表（EquipmentRef 的行表）
/// </summary>
public class EquipmentRefTable : AssetTable
{
	public List<EquipmentRef> infoList = new List<EquipmentRef>();
}
