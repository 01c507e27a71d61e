/*
 * Shows the reward window after a wild boss win. Start hides winFinish and calls Determine, which
 * chooses between the rank label and the noRank object from KillRank and schedules winFinish to
 * appear after three seconds. Separately, each OnBossWinUpdate raised while events are bound calls
 * Refresh. Refresh writes the boss name, rank and damage and fills the settlement item grid from
 * bossWinSettlementList. The quit button releases the WILDBOSSWIN window.
 */
using System.Collections.Generic;
using UnityEngine;


public class BossRewardWnd : GUIBase
{
    public GameObject winFinish;

    public UIExGrid itemGrid;
    public UILabel bossName;
    public UILabel damage;
    public UILabel rank;

    public GameObject noRank;
    public UIButton qiutBtn;
    /// <summary>
    /// Rank read from the manager in Determine; 0 is treated as no rank.
    /// </summary>
    protected int curRank;

    /// <summary>
    /// Reward slots keyed by index in the settlement list; entries are kept and reused rather than
    /// destroyed.
    /// </summary>
    private Dictionary<int, ItemUI> settlementItems = new Dictionary<int, ItemUI>();

    private void Awake()
    {
        mutualExclusion = false;
        layer = GUIZLayer.TIP;
        if(winFinish != null)
        {
            winFinish.SetActive(false);
        }

        if(qiutBtn != null)
        {
            UIEventListener.Get(qiutBtn.gameObject).onClick = OnClickQuitBtn;
        }
    }

    private void Start()
    {
        if(winFinish != null)
        {
            winFinish.SetActive(false);
        }
        Determine();
    }

    /// <summary>
    /// Called by name through Invoke from Determine, three seconds after Start.
    /// </summary>
    private void delay()
    {
        if(winFinish != null)
        {
            winFinish.SetActive(true);
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.wildBossMng.OnBossWinUpdate += Refresh;
        }
        else
        {
            GameCenter.wildBossMng.OnBossWinUpdate -= Refresh;
        }
    }

    /// <summary>
    /// A KillRank of 0 hides the rank label and shows noRank, and any other value does the reverse.
    /// Both cases schedule delay, so winFinish appears three seconds later either way.
    /// </summary>
    private void Determine()
    {
        curRank = GameCenter.wildBossMng.KillRank;
        if(0 == curRank)
        {
            if(rank != null)
            {
                rank.gameObject.SetActive(false);
            }
            if(noRank != null)
            {
                noRank.SetActive(true);
            }
            Invoke("delay", 3.0f);
        }
        else
        {
            if (rank != null)
            {
                rank.gameObject.SetActive(true);
            }
            if (noRank != null)
            {
                noRank.SetActive(false);
            }
            Invoke("delay", 3.0f);
        }

    }

    private void OnClickQuitBtn(GameObject obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.WILDBOSSWIN);
    }

    public void Refresh()
    {       
        MonsterRef bossRef = ConfigMng.Instance.GetMonsterRef(GameCenter.wildBossMng.BossID);
        if (bossRef != null)
        {
            if (bossName != null)
            {
                bossName.text = "[b]" + bossRef.name;
            }
        }
        else
        {
            Debug.LogError("怪物表中找不到id为：" + GameCenter.wildBossMng.BossID + " 的配置");
        }

        if (rank != null)
        {
            rank.text = "[b]" + GameCenter.wildBossMng.KillRank.ToString();
        }
        if (damage != null)
        {
            damage.text = "[b]" + GameCenter.wildBossMng.KillBossDamage.ToString();
            // The label is first set to the final value, then handed to TweenerUILabel.Begin with
            // a duration of 1.0 and the damage as an int.
            TweenerUILabel.Begin(damage.gameObject, 1.0f, int.Parse(GameCenter.wildBossMng.KillBossDamage.ToString()), 0);
        }


        // ItemUI slots are keyed by list index and reused across refreshes. When the settlement
        // list shrinks, slots past its new count are hidden after the loop.
        List<WildBossInfo> bossRewardItem = GameCenter.wildBossMng.bossWinSettlementList;
        for (int i = 0; i < bossRewardItem.Count; i++)
        {
            EquipmentInfo item = new EquipmentInfo(bossRewardItem[i].BossItemID, bossRewardItem[i].BossItemNum, EquipmentBelongTo.PREVIEW);
            if(!settlementItems.ContainsKey(i))
            {
                ItemUI tmp = ItemUI.CreatNew(itemGrid, i, null);
                tmp.FillInfo(item);
                settlementItems.Add(i, tmp);
            }
            else
            {
                settlementItems[i].FillInfo(item);
                settlementItems[i].gameObject.SetActive(true);
            }
        }
        // Example: three slots from an earlier refresh and a new list of two leave key 2 hidden,
        // while keys 0 and 1 show the new items.
        foreach (KeyValuePair<int, ItemUI> pair in settlementItems)
        {
            if (pair.Key >= bossRewardItem.Count)
                pair.Value.gameObject.SetActive(false);
        }

        // Repositions once, after every slot has been shown or hidden.
        if (itemGrid != null)
        {
            itemGrid.Reposition();
        }
    }
}
