/*
 * Shows a boss-kill reward tip with the boss name from monster config and one item row per entry
 * in the wild boss manager's settlement list. The display is filled only when the manager raises
 * OnBossWinUpdate, which HandEvent binds and unbinds. The winFinish object is hidden in Awake and
 * again in Start, then shown three seconds after Start. The confirm button closes the window by
 * releasing the WILDBOSSWIN GUI type.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildKillBossRewardWnd : GUIBase
{
    public GameObject winFinish;

    public UIExGrid itemGrid;
    private Dictionary<int, ItemUI> settlementItems = new Dictionary<int, ItemUI>();

    public UILabel bossName;
    public UIButton sureBtn;

    void Awake()
    {
        mutualExclusion = false;
        layer = GUIZLayer.TIP;

        if (winFinish != null)
            winFinish.SetActive(false);

        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn.gameObject).onClick = OnClickQuitBtn;
        }
    }

    void Start()
    {
        if (winFinish != null)
            winFinish.SetActive(false);
        Determine();
    }

    void delay()
    {
        if (winFinish != null)
            winFinish.SetActive(true);
    }
    /// <summary>
    /// 开始
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// 结束
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if(_bind)
        {
            GameCenter.wildBossMng.OnBossWinUpdate += Refresh;
        }
        else
        {
            GameCenter.wildBossMng.OnBossWinUpdate -= Refresh;
        }
    }

    void Determine()
    {
        // Invoke finds the method by its string name, so renaming delay would stop winFinish from
        // ever being shown without any compile error.
        Invoke("delay", 3f);
    }

    void OnClickQuitBtn(GameObject obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.WILDBOSSWIN);
    }

    public void  Refresh()
    {          
        // If no monster config matches BossID, the name label keeps whatever text it had before.
        MonsterRef monsterRef = ConfigMng.Instance.GetMonsterRef(GameCenter.wildBossMng.BossID);
        if (monsterRef != null)
        {
            if (bossName != null)
            {
                // The [b] prefix is NGUI markup that renders the name in bold.
                bossName.text = "[b]" + monsterRef.name;
            }
        }         
        //加载物品列表
        List<WildBossInfo> settlementList = GameCenter.wildBossMng.bossWinSettlementList;
        for (int i = 0; i < settlementList.Count; i++)
        {
            // Each settlement entry becomes a preview-only item built from its item ID and count.
            EquipmentInfo info = new EquipmentInfo(settlementList[i].BossItemID, settlementList[i].BossItemNum, EquipmentBelongTo.PREVIEW);

            // Rows are keyed by list index; when the list shrinks, rows past its end are hidden
            // after this loop.
            if (!settlementItems.ContainsKey(i))
            {
                ItemUI itemUI = ItemUI.CreatNew(itemGrid, i, null);
                itemUI.FillInfo(info);
                settlementItems.Add(i, itemUI);
            }
            else
            {
                settlementItems[i].FillInfo(info);
                settlementItems[i].gameObject.SetActive(true);
            }
        }

        // For example, if an earlier refresh built rows 0 to 4 and the list now has 3 entries,
        // rows 3 and 4 are hidden here.
        foreach (KeyValuePair<int, ItemUI> pair in settlementItems)
        {
            if (pair.Key >= settlementList.Count)
                pair.Value.gameObject.SetActive(false);
        }

        if (itemGrid != null)
        {
            itemGrid.Reposition();
        }        
    }
}
