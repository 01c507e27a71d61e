/*
 * Draws one row of an open-service ranking with its reward icons and claim button. Each of the
 * four SetData methods handles one ranking kind. Each stores the entry for a later claim, builds
 * reward icons under grid, writes the labels, and then picks which of canNotObj, canObj or hasObj
 * to show from the manager's reward state. Clicking canObj sends the claim request chosen by the
 * serialized type field. That request uses whichever stored entry matches type, so the row's type
 * must match the SetData method that fills it.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class OpenServiceItemUI : MonoBehaviour
{

    public UIGrid grid;
    public GameObject canNotObj;
    public GameObject canObj;
    public GameObject hasObj;
    public UILabel playerName;
    public UILabel dateLab;

    public UILabel heroName;

    /// <summary>
    /// Selects which claim request OnClickGetReward sends. None of the SetData methods set it, so
    /// it comes only from serialized data or other assignments.
    /// </summary>
    public OpenServiceType type;
    /// <summary>
    /// Each ranking kind keeps its own entry and its own index-to-ItemUI map, so reward icons
    /// created for one kind are tracked apart from those of the others.
    /// </summary>
    protected OpenServiceInfo openServiceInfo;
    private Dictionary<int, ItemUI> levelItems = new Dictionary<int, ItemUI>();

    protected OpenServiceWarfareInfo openServiceWarfareInfo;
    private Dictionary<int, ItemUI> warfareItems = new Dictionary<int, ItemUI>();

    protected OpenServiceHeroInfo openServiceHeroInfo;
    private Dictionary<int, ItemUI> heroItems = new Dictionary<int, ItemUI>();

    protected OpenServiceGsInfo openServiceGsInfo;
    private Dictionary<int, ItemUI> gsItems = new Dictionary<int, ItemUI>();
    void Awake()
    {
        // Only canObj gets a click handler. The not-yet-claimable and already-claimed objects are
        // display only.
        if (canObj != null)
        {
            UIEventListener.Get(canObj.gameObject).onClick = OnClickGetReward;
        }
    }

    /// <summary>
    /// Stores the entry for OnClickGetReward and builds its reward icons. It then shows the
    /// player's name and level and sets the claim state from the manager's level flags.
    /// </summary>
    public void LevelSetData(OpenServiceInfo _info)
    {
        if (_info != null)
        {
            openServiceInfo = _info;
            RefLevelItem(_info);
            if (playerName != null)
            {
                playerName.text = _info.Name;
            }
            if (dateLab != null)
            {
                dateLab.text = _info.Level.ToString();
            }
            // Worked cases: HasNotReceive with IsLevelEnough true shows only canObj, and with it
            // false shows only canNotObj. HasReceive shows only hasObj. Any other state leaves all
            // three objects as they were.
            if (GameCenter.openServiceMng.LevelState == OpenServiceReward.HasNotReceive)
            {
                if (GameCenter.openServiceMng.IsLevelEnough)
                {
                    //无法领取
                    if (canNotObj != null)
                    {
                        canNotObj.SetActive(false);
                    }
                    //可以领取
                    if (canObj != null)
                    {
                        canObj.SetActive(true);
                    }
                    //已经领取
                    if (hasObj != null)
                    {
                        hasObj.SetActive(false);
                    }
                }
                else
                {
                    //无法领取
                    if (canNotObj != null)
                    {
                        canNotObj.SetActive(true);
                    }
                    //可以领取
                    if (canObj != null)
                    {
                        canObj.SetActive(false);
                    }
                    //已经领取
                    if (hasObj != null)
                    {
                        hasObj.SetActive(false);
                    }
                }
                
            }
            else if (GameCenter.openServiceMng.LevelState == OpenServiceReward.HasReceive)
            {
                //无法领取
                if (canNotObj != null)
                {
                    canNotObj.SetActive(false);
                }
                //可以领取
                if (canObj != null)
                {
                    canObj.SetActive(false);
                }
                //已经领取
                if (hasObj != null)
                {
                    hasObj.SetActive(true);
                }
            }
        }
        else
        {
            // A null entry only logs an error; the stored entry, icons and labels stay as set by
            // the last call.
            Debug.LogError("等级排行数据为空");
        }
    }
    /// <summary>
    /// Creates and fills one ItemUI under grid for each reward index not yet in levelItems. An
    /// index already present keeps the icon it was first filled with. For example, a first call
    /// with three rewards creates indexes 0 to 2, and a later call with four rewards creates only
    /// index 3.
    /// </summary>
    void RefLevelItem(OpenServiceInfo _info)
    {
        for (int i = 0; i < _info.RewardList.Count; i++)
        {
            EquipmentInfo item = _info.RewardList[i];
            if (!levelItems.ContainsKey(i))
            {
                var go = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                go.FillInfo(item);


                levelItems.Add(i, go);
            }
            // The grid is repositioned on every pass of the loop, so an empty RewardList creates
            // nothing and skips the reposition.
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }


    /// <summary>
    /// The warfare row has no extra eligibility check. HasNotReceive alone shows canObj, HasReceive
    /// shows hasObj, and a separate Cannot state shows canNotObj. It also writes no name or value
    /// labels.
    /// </summary>
    public void WarfareSetData(OpenServiceWarfareInfo _info)
    {
        if (_info != null)
        {
            openServiceWarfareInfo = _info;
            RefWarfareItem(_info);
            if (GameCenter.openServiceMng.WarfareState == OpenServiceReward.HasNotReceive)
            {
                
                //可以领取

                if (canObj != null)
                {
                    canObj.SetActive(true);
                }
                //已经领取
                if (hasObj != null)
                {
                    hasObj.SetActive(false);
                }
                //无法领取
                if (canNotObj != null)
                {
                    canNotObj.SetActive(false);
                }

            }
            else if (GameCenter.openServiceMng.WarfareState == OpenServiceReward.HasReceive)
            {
                //可以领取

                if (canObj != null)
                {
                    canObj.SetActive(false);
                }
                //已经领取
                if (hasObj != null)
                {
                    hasObj.SetActive(true);
                }
                //无法领取
                if (canNotObj != null)
                {
                    canNotObj.SetActive(false);
                }
            }
            else if (GameCenter.openServiceMng.WarfareState == OpenServiceReward.Cannot)
            {
                //可以领取

                if (canObj != null)
                {
                    canObj.SetActive(false);
                }
                //已经领取
                if (hasObj != null)
                {
                    hasObj.SetActive(false);
                }
                //无法领取
                if (canNotObj != null)
                {
                    canNotObj.SetActive(true);
                }
            }
        }
        else
        {
            Debug.LogError("要塞战争数据为空");
        }
    }
    void RefWarfareItem(OpenServiceWarfareInfo _info)
    {
        // Same create-once rule as RefLevelItem, tracked in warfareItems, so refilling with a
        // longer list only adds icons for the new indexes.
        for (int i = 0; i < _info.RewardList.Count; i++)
        {
            EquipmentInfo item = _info.RewardList[i];
            if (!warfareItems.ContainsKey(i))
            {
                var go = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                go.FillInfo(item);


                warfareItems.Add(i, go);
            }
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }

    /// <summary>
    /// Like LevelSetData, but it also writes the hero name, and the value label shows Fighting
    /// instead of a level.
    /// </summary>
    public void HeroSetData(OpenServiceHeroInfo _info)
    {
        if (_info != null)
        {
            openServiceHeroInfo = _info;
            RefHeroItem(_info);
            if (playerName != null)
            {
                playerName.text = _info.Name;
            }
            if (heroName != null)
            {
                heroName.text = _info.HeroName;
            }
            if (dateLab != null)
            {
                dateLab.text = _info.Fighting.ToString();
            }
            if (GameCenter.openServiceMng.HeroState == OpenServiceReward.HasNotReceive)
            {
                // While the reward is unclaimed, HasFourStarHero decides between the claimable and
                // not-claimable objects. A state other than HasNotReceive or HasReceive changes
                // none of them.
                if (GameCenter.openServiceMng.HasFourStarHero)
                {
                    //无法领取
                    if (canNotObj != null)
                    {
                        canNotObj.SetActive(false);
                    }
                    //可以领取
                    if (canObj != null)
                    {
                        canObj.SetActive(true);
                    }
                    //已经领取
                    if (hasObj != null)
                    {
                        hasObj.SetActive(false);
                    }
                }
                else
                {
                    //无法领取
                    if (canNotObj != null)
                    {
                        canNotObj.SetActive(true);
                    }
                    //可以领取
                    if (canObj != null)
                    {
                        canObj.SetActive(false);
                    }
                    //已经领取
                    if (hasObj != null)
                    {
                        hasObj.SetActive(false);
                    }
                }
                
            }
            else if (GameCenter.openServiceMng.HeroState == OpenServiceReward.HasReceive)
            {
                //无法领取
                if (canNotObj != null)
                {
                    canNotObj.SetActive(false);
                }
                //可以领取
                if (canObj != null)
                {
                    canObj.SetActive(false);
                }
                //已经领取
                if (hasObj != null)
                {
                    hasObj.SetActive(true);
                }
            }
        }
        else
        {
            Debug.LogError("英雄排行数据为空");
        }
    }
    void RefHeroItem(OpenServiceHeroInfo _info)
    {
        // Same create-once rule, kept in heroItems. An existing index is not refilled even if its
        // reward changed.
        for (int i = 0; i < _info.RewardList.Count; i++)
        {
            EquipmentInfo item = _info.RewardList[i];
            if (!heroItems.ContainsKey(i))
            {
                var go = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                go.FillInfo(item);


                heroItems.Add(i, go);
            }
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }

	/// <summary>
	/// Follows HeroSetData without the hero name. The label shows Fighting, and IsGsEnough is the
	/// eligibility check while the reward is unclaimed.
	/// </summary>
	public void GsSetData(OpenServiceGsInfo _info)
    {
        if (_info != null)
        {
            openServiceGsInfo = _info;
            RefGsItem(_info);
            if (playerName != null)
            {
                playerName.text = _info.Name;
            }
            if (dateLab != null)
            {
                dateLab.text = _info.Fighting.ToString();
            }
            // GsState HasNotReceive splits on IsGsEnough into canObj or canNotObj. HasReceive
            // shows hasObj, and other states leave the objects unchanged.
            if (GameCenter.openServiceMng.GsState == OpenServiceReward.HasNotReceive)
            {
                if (GameCenter.openServiceMng.IsGsEnough)
                {
                    //无法领取
                    if (canNotObj != null)
                    {
                        canNotObj.SetActive(false);
                    }
                    //可以领取
                    if (canObj != null)
                    {
                        canObj.SetActive(true);
                    }
                    //已经领取
                    if (hasObj != null)
                    {
                        hasObj.SetActive(false);
                    }
                }
                else
                {
                    //无法领取
                    if (canNotObj != null)
                    {
                        canNotObj.SetActive(true);
                    }
                    //可以领取
                    if (canObj != null)
                    {
                        canObj.SetActive(false);
                    }
                    //已经领取
                    if (hasObj != null)
                    {
                        hasObj.SetActive(false);
                    }
                }
                
            }
            else if (GameCenter.openServiceMng.GsState == OpenServiceReward.HasReceive)
            {
                //无法领取
                if (canNotObj != null)
                {
                    canNotObj.SetActive(false);
                }
                //可以领取
                if (canObj != null)
                {
                    canObj.SetActive(false);
                }
                //已经领取
                if (hasObj != null)
                {
                    hasObj.SetActive(true);
                }
            }
        }
        else
        {
            Debug.LogError("战力排行为空");
        }
    }
    void RefGsItem(OpenServiceGsInfo _info)
    {
        // Same create-once rule, kept in gsItems. Icons are parented to the shared grid, which is
        // repositioned after each index.
        for (int i = 0; i < _info.RewardList.Count; i++)
        {
            EquipmentInfo item = _info.RewardList[i];
            if (!gsItems.ContainsKey(i))
            {
                var go = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                go.FillInfo(item);

                gsItems.Add(i, go);
            }
            if (grid != null)
            {
                grid.Reposition();
            }
        }
    }

    /// <summary>
    /// Sends the claim request for this row's type with the entry saved by the matching SetData
    /// call. If that call never ran, the field is still null and null is passed on. A type outside
    /// the four listed cases sends nothing.
    /// </summary>
    public void OnClickGetReward(GameObject _obj)
    {
        switch (type)
        {
            case OpenServiceType.Level:
                //解锁获取等级排行领取
                GameCenter.openServiceMng.C2S_AskGetLevelReward(this.openServiceInfo);
                break;
            case OpenServiceType.Warfare:
                //解锁获取要塞战争领奖
                GameCenter.openServiceMng.C2S_AskGetWarfareReward(this.openServiceWarfareInfo);
                break;
            case OpenServiceType.Hero:
                //解锁获取英雄排行领奖
                GameCenter.openServiceMng.C2S_AskGetHerolReward(this.openServiceHeroInfo);
                break;
            case OpenServiceType.Gs:
                //解锁获取战力排行领奖
                GameCenter.openServiceMng.C2S_AskGetGsReward(this.openServiceGsInfo);
                break;
            default:
                break;
        }
    }
}
