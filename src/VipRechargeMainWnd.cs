/*
 * Hosts the recharge and VIP sub-windows together with a header showing VIP level and progress.
 * Opening starts on the recharge tab. Each switch first asks the server for that tab's data, and
 * the events of the two sub-windows let either one hand over to the other. The header is redrawn
 * on open and whenever the main player's base data updates.
 */
using UnityEngine;
using System;

//充值界面， 分 Vip 和 节日充值
public class VipRechargeMainWnd : GUIBase
{
    public RechargeWnd rechargeWnd;
    public VipWnd vipWnd;

    //vip界面相关
    public UILabel vipLevel;
    public UILabel rechargeDiamond;
    public UILabel vipExpNum;
    public UISlider vipSlider;
    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // Recharge is the sub-window this window starts on by default.
        InitSubGUIType = SubGUIType.RECHARGE;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    protected override void OnClose()
    {
        base.OnClose();

        //关闭时恢复打开默认界面
        InventoryUtility.SetNextWndType(GUIType.NONE, SubGUIType.NONE);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if(_bind)
        {
            rechargeWnd.OnOpenVipEvent += OpenVip;
            vipWnd.OnOpenRechargeEvent += OpenRecharge;

            // OnBaseUpdate passes a tag and two values, which the three-argument Refresh overload
            // ignores before redrawing the whole header.
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += Refresh;
        }
        else
        {
            rechargeWnd.OnOpenVipEvent -= OpenVip;
            vipWnd.OnOpenRechargeEvent -= OpenRecharge;

            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= Refresh;
        }
    }

    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        // Types other than RECHARGE and VIP fall through with no request and no switch.
        switch(curSubGUIType)
        {
            case SubGUIType.RECHARGE:
                {
                    // Requests the double-offer state before switching, because RechargeWnd fills
                    // its rows from the recharge manager's events and not on open.
                    GameCenter.rechargeMng.C2S_RequestRechargeIsDouble();
                    SwitchToSubWnd(SubGUIType.RECHARGE);
                }
                break;
            case SubGUIType.VIP:
                {
                    GameCenter.vipRechargeMng.C2S_RequestVip();
                    SwitchToSubWnd(SubGUIType.VIP);
                }
                break;
        }
    }

    private void OpenRecharge()
    {
        GameCenter.rechargeMng.C2S_RequestRechargeIsDouble();
        SwitchToSubWnd(SubGUIType.RECHARGE);
    }

    private void OpenVip()
    {
        GameCenter.vipRechargeMng.C2S_RequestVip();
        SwitchToSubWnd(SubGUIType.VIP);
    }

    private void Refresh(ActorBaseTag _tag, int _i, bool _a)
    {
        Refresh();
    }

    //刷新界面
    private void Refresh()
    {
        int vipLevelCurver = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
        int expCurver = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipExp;
        // The highest level is the table size minus one, so 11 rows give a max of 10. A player at
        // max sees a full slider and no remaining-experience texts.
        int max = ConfigMng.Instance.GetVipRefTable().Count - 1;
        if (vipLevel != null)
        {
            vipLevel.text = "[b]" + vipLevelCurver;
        }

        if (vipLevelCurver < max)
        {
            if (vipExpNum != null)
            {
                vipExpNum.gameObject.SetActive(true);
            }
            if (rechargeDiamond != null)
            {
                rechargeDiamond.gameObject.SetActive(true);
            }
            //当前VIP等级对应VIP配置表中最高级差1
            VIPexpRef vo = ConfigMng.Instance.GetVipRef(vipLevelCurver);
            if (vo != null)
            {
                if (vipSlider != null)
                {
                    // The cast to float avoids integer division: 300 exp against a vipexp of 1000
                    // gives 0.3 and the label "300/1000".
                    vipSlider.value = (float)expCurver / vo.vipexp;
                }
                //vip 经验值显示
                if (vipExpNum != null)
                {
                    vipExpNum.text = expCurver + "/" + vo.vipexp;
                }
                //充值vip经验跳转   ID 19修改  
                if (rechargeDiamond != null)
                {
                    TextReplaceConfigRef tr = ConfigMng.Instance.GetTextReplaceConfigRef(19);
                    if (tr != null)
                    {
                        // Text entry 19 supplies a template in which #0# becomes the experience
                        // still needed and #1# the next level. At level 4 with 300 of 1000, these
                        // become 700 and 5.
                        rechargeDiamond.text = "[b]" + tr.textReplace.Replace("#0#", (vo.vipexp - expCurver).ToString()).Replace("#1#", (vipLevelCurver + 1).ToString());
                    }
                }
            }
            else
            {
                Debug.LogError("Vip表中找不到id为：" + vipLevelCurver + " 的配置");
            }
        }
        else
        {//已经满级
            if (vipExpNum != null)
            {
                vipExpNum.gameObject.SetActive(false);
            }
            if (rechargeDiamond != null)
            {
                rechargeDiamond.gameObject.SetActive(false);
            }
            if (vipSlider != null)
            {
                vipSlider.value = 1.0f;
            }
        }
    }
}
