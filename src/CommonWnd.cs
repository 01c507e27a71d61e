/*
 * Top-bar window showing the main player's gold, diamond, bound diamond and physical counts, with
 * recharge and physical-purchase buttons. Refresh fills every label on start and open, while bound
 * OnBaseUpdate events update only the changed tag's label. Buying physical takes two steps: the
 * button requests the purchase time and sets isClickAddPhy, and the dungeon manager's time-update
 * event then shows a confirmation whose callback checks remaining purchases and diamonds before
 * sending the buy request. Closing clears the InventoryUtility next-window target.
 */
using UnityEngine;
using System;

public class CommonWnd : GUIBase
{
    public UILabel GoldCount;
    public UILabel DiamondCount;
    public UIButton diamondBtn;
    public UILabel TDiamondCount;
    public UIButton tDiamondBtn;
    public UILabel PhysicalLabel;
    public UIButton PhysicalBtn;
    /// <summary>
    /// Denominator of the physical label; 50 unless config parameter 934 exists.
    /// </summary>
    int bigPhysicalNum = 50;
    /// <summary>
    /// Set by the physical button and consumed by RefreshPhiceTime, so only time updates following
    /// a click show the purchase prompt.
    /// </summary>
    bool isClickAddPhy;
    void Start()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;


        if (diamondBtn != null) UIEventListener.Get(diamondBtn.gameObject).onClick = OnClickOpenRechargeWnd;
        if (tDiamondBtn != null) UIEventListener.Get(tDiamondBtn.gameObject).onClick = OnClickOpenRechargeWnd;
        if (PhysicalBtn != null) UIEventListener.Get(PhysicalBtn.gameObject).onClick = OnclickPhysicalBtn;
        Refresh();

        HideBtnByEioWnd();

        ParaConfigRef physicalUpperLimit = ConfigMng.Instance.GetParaRef(934);
        if (physicalUpperLimit != null)
        {
            bigPhysicalNum = (int)physicalUpperLimit.val;
        }

    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();

        HideBtnByEioWnd();

    }
    protected override void OnClose()
    {
        base.OnClose();

        // Drops any queued next window when this bar closes.
        InventoryUtility.SetNextWndType(GUIType.NONE, SubGUIType.NONE);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.curMainPlayer.actorInfo.OnBaseUpdate += RefreshCount;
            GameCenter.dungeonMng.OnPhiscTimeUpdate += RefreshPhiceTime;
        }
        else
        {
            GameCenter.curMainPlayer.actorInfo.OnBaseUpdate -= RefreshCount;
            GameCenter.dungeonMng.OnPhiscTimeUpdate -= RefreshPhiceTime;
        }
    }

    //刷新玩家金币，钻石,绑钻
    protected void RefreshCount(ActorBaseTag tag, int value, bool _fromAbility)
    {
        // Each tag updates only its own label; physical shows current over limit, e.g. 30 and 50
        // give "30/50".
        switch (tag)
        {
            case ActorBaseTag.Coin:
                if (GoldCount != null) GoldCount.text = GameCenter.curMainPlayer.actorInfo.GoldCount.ToString();
                break;
            case ActorBaseTag.Diamond:
                if (DiamondCount != null) DiamondCount.text = GameCenter.curMainPlayer.actorInfo.DiamondCount.ToString();
                break;
            case ActorBaseTag.BindDiamond:
                if (TDiamondCount != null) TDiamondCount.text = GameCenter.curMainPlayer.actorInfo.BindDiamondCount.ToString();
                break;
            case ActorBaseTag.Physical:
                if (PhysicalLabel != null) PhysicalLabel.text = GameCenter.curMainPlayer.actorInfo.PhysicalCount.ToString() + "/"+bigPhysicalNum;
                break;
            default:
                break;
        }
    }

    private void Refresh()
    {

        if (GoldCount != null) GoldCount.text = GameCenter.curMainPlayer.actorInfo.GoldCount.ToString();

        if (DiamondCount != null) DiamondCount.text = GameCenter.curMainPlayer.actorInfo.DiamondCount.ToString();

        if (TDiamondCount != null) TDiamondCount.text = GameCenter.curMainPlayer.actorInfo.BindDiamondCount.ToString();

        if (PhysicalLabel != null) PhysicalLabel.text = GameCenter.curMainPlayer.actorInfo.PhysicalCount.ToString()+"/"+bigPhysicalNum;
    }

    void OnclickPhysicalBtn(GameObject go)
    {
        GameCenter.dungeonMng.C2S_ReqGetPhiceTime();
        isClickAddPhy = true;
    }

    void RefreshPhiceTime()
    {
       


        if (!isClickAddPhy)
            return;

        // Reset before building the prompt so a later unsolicited update does nothing.
        isClickAddPhy = false;

        int addPhy = 0;

        ParaConfigRef addPhyConfig = ConfigMng.Instance.GetParaRef(935);
        if (addPhyConfig!=null)
        {
            addPhy = (int)addPhyConfig.val;
        }

        int buyTime = GameCenter.dungeonMng.CurPhiscTime;

        int needDimont = 0;

        ParaConfigRef phyBuyPrice = ConfigMng.Instance.GetParaRef(936);
        if (phyBuyPrice!=null)
        {
            // Price rises per purchase: parameter 936 plus buyTime times parameter 937, e.g. 20 +
            // 3*10 = 50 after three buys.
            needDimont = (int)phyBuyPrice.val + buyTime * (int)ConfigMng.Instance.GetParaRef(937).val;
        }

        int canGetTime = 0;
        VIPexpRef vipInfoRef = ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel);
        if (vipInfoRef!=null)
        {
            // The VIP level's buycost is used as the allowed purchase count.
            canGetTime = vipInfoRef.buycost;
        }

        // Remaining purchases, price and physical gained fill message 473; those values are fixed
        // here, while diamond totals are read when the callback runs.
        GameCenter.messageMng.AddClientMsg(473, new string[] { (canGetTime - buyTime).ToString(), needDimont.ToString(), addPhy.ToString() }, delegate(object[] args)
        {
            // No allowance or none left, e.g. allowance 5 with 5 bought, shows message 475 instead
            // of buying.
            if (canGetTime <= 0||(canGetTime - buyTime) <= 0)
            {
                GameCenter.messageMng.AddClientMsg(475);
            }
            else
            {
                // Diamonds and bound diamonds are pooled against the price; a shortfall offers the
                // recharge page through message 137.
                if ((GameCenter.curMainPlayer.actorInfo.DiamondCount + GameCenter.curMainPlayer.actorInfo.BindDiamondCount) < needDimont)
                {
                    GameCenter.messageMng.AddClientMsg(137, delegate(System.Object[] obj)
                    {
                        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
                    });

                }
                else
                {
                    GameCenter.dungeonMng.C2S_ReqBuyPhiceTime();
                }
            }
              
            

        });


    }

   void OnClickOpenRechargeWnd(GameObject _obj)
    {
        // Only acts when no VipRechargeMainWnd exists, switching to NONE before the recharge
        // sub-page.
        if (GameCenter.uIMng.GetGui<VipRechargeMainWnd>() == null)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.NONE);

            GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
        }
    }
	
	
	void HideBtnByEioWnd()
	{
		// While an EioWnd exists both diamond buttons are hidden; nothing here shows them again.
		if(GameCenter.uIMng.GetGui<EioWnd>() != null)
		{
			diamondBtn.gameObject.SetActive(false);
			tDiamondBtn.gameObject.SetActive(false);
		}
	}
    public void OpenDimaondBuyGoldWnd()
    {
        GameCenter.uIMng.GenGUI(GUIType.DIAMONDBUYGOLD, true);
    }
}
