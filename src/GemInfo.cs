/*
 * Gives the UI a gem-style decoration's server state plus the static config that describes it. The
 * constructor stores id, level and experience in a GemServerData. GemRef then fetches the
 * DiamondRef for that id from ConfigMng on first use and keeps it. Most display properties read
 * through that cached row. MaxExp and PropertyValue look up the level table on every read instead.
 */
using UnityEngine;
/// <summary>
/// 装饰 协议数据
/// </summary>
public class GemServerData
{
    public int id;
    public int lv;
    public int exp;
}
/// <summary>
/// 装饰
/// </summary>
///
public class GemInfo
{
    GemServerData gemData;
    DiamondRef gemref;

    public DiamondRef GemRef
    {
        get {
            // The config lookup runs on first access only; later reads reuse the stored row. A
            // null lookup result is not stored, so it is retried on each access.
            if (gemref!=null)
            {
                return gemref;
            }
            gemref =  ConfigMng.Instance.GetDiamondRef(gemData.id);
            return gemref;
        }
    }
    /// <summary>
    /// 装饰ID
    /// </summary>
    public int ID
    {
        get { return gemData.id; }
    }
    /// <summary>
    /// 当前阶级
    /// </summary>
    public int LV
    {
        get { return gemData.lv; }
    }
    /// <summary>
    /// 当前进度
    /// </summary>
    public int Exp { get { return gemData.exp; } }
    /// <summary>
    /// 当前等级最大经验
    /// </summary>
    public int MaxExp
    {
        get
        {
          // Read from the level table on each call with the current level, so it follows level
          // changes without caching.
          return  ConfigMng.Instance.GetDiamondExpRef(gemData.lv).needExp;
        }
    }
    /// <summary>
    ///  头像
    /// </summary>
    public string Icon
    {
        get
        {
            return GemRef.picture;
        }
    }
    public int Needs
    {
        get
        {
            return GemRef.openItem;
        }
    }
    /// <summary>
    /// 装饰名字
    /// </summary>
    public string Name
    {
        get { return GemRef.diamonName; }
    }
    /// <summary>
    /// 激活需要道具数量
    /// </summary>
    public int NeedItemNum
    {
        get { return GemRef.ItemNum; }
    }
    /// <summary>
    /// 最大等级
    /// </summary>
    public int Maxlv
    {
        get
        {
            return GemRef.upgradeLimit;
        }
    }

    /// <summary>
    /// Gives the same value as Property below; both cast the config's property code to
    /// ActorPropertyTag.
    /// </summary>
    public ActorPropertyTag PropertyTag
    {
        get
        {
            return (ActorPropertyTag)GemRef.property;
        }
    }
    public int PropertyTagValue
    {
        get
        {
            // Grows linearly with level: base 100, growth 10 at level 3 gives 100 + 3 * 10 = 130.
            return GemRef.PropertyValue + gemData.lv * GemRef.growth;
        }
    }

    public int Postion
    {
        get
        {
            return GemRef.diamondPosition;
        }
    }
    public int Order
    {
        get
        {
            return GemRef.order;
        }
    }

    public ActorPropertyTag Property
    {
        get
        {
            return (ActorPropertyTag)GemRef.property;
        }
    }
    public int PropertyValue
    {
        get {
            // Scales the base value by the level row's multiplier and rounds up: base 100 at 1.25
            // gives 125, base 10 at 1.25 gives 12.5, which becomes 13.
            return Mathf.CeilToInt(GemRef.PropertyValue *  ConfigMng.Instance.GetDiamondExpRef(gemData.lv).propGrow);
        }
    }

    public int OpenLv
    {
        get
        {
            return GemRef.openLev;
        }
    }
    public GemInfo(gem_list info)
    {
        gemData = new GemServerData();
        gemData.id = (int)info.gem_id;
        gemData.lv = (int)info.gem_lev;
        gemData.exp = (int)info.gem_exp;
    }
    /// <summary>
    /// Builds from an id alone, so level and experience are zero and level-based properties read
    /// the level-0 row.
    /// </summary>
    public GemInfo(int id)
    {
        gemData = new GemServerData();
        gemData.id = id;
    }
}
