/*
 * Drives the equipment enhancement panel for the equipment currently selected in the inventory
 * manager. It shows level progress against the next cap, the main attribute now and after the next
 * level, the star-scaled random attributes, and the item and coin cost of the next step. HandEvent
 * caches the selection in info and subscribes RefreshUpdate and RefreshStreng to backpack and
 * selection events. Each refresh compares the new data with the cached info to spawn level-up or
 * breakthrough effects, then replaces info and redraws. The buttons check owned items, open quick
 * buy for any shortfall, and send enhance, one-click enhance or breakthrough requests for
 * info.InstanceID.
 */
using UnityEngine;
using System.Text;

public class Strenge : SubWnd
{


    public UIButton StrengBut;                 // 强化按钮
    public UIButton StrengOnceBut;             // 一键强化

    public UIButton BreakBut;                  //突破按钮

    /// <summary>
    /// Shows "current level/cap", where the cap is the smaller of the breakthrough level from
    /// config and the equipment's maximum level.
    /// </summary>
    public UILabel EquipmentLv;                // 等级 /  //突破后等级

    public PropUpUI propUI;                  //装备预览
    public UILabel propLable;                // 随机属性
    public UILabel propValue;                //随机属性Value
    public UIProgressBar EquipmentLving;           //突破等级
    public UISprite EquipmentLVIcon;               // 强化等级Icon
    /// <summary>
    /// Name of the item consumed by the next step; RefreshBreak and RefreshCost both write it, and
    /// RefreshCost runs last.
    /// </summary>
    public UILabel EquipmentLV;                    // 消耗等级Name
    public UILabel EquipmentLVNum;                 // 强化等级数量   
    public GameObject maxShow;//强化需要
    public UILabel EquipmentLVCoin;                // 消耗金币数量

    public UISprite BreakIcon;                 //  消耗Ienm的icon
    public UILabel BreakLable;                 //  消耗Item的数量

    /// <summary>
    /// StrengeObj and BreakObj are toggled as a pair by RefreshBreak, so only one of the enhance
    /// and breakthrough panels is visible when both are assigned.
    /// </summary>
    public GameObject StrengeObj;
    public GameObject BreakObj;

    public GameObject PropObj;
    public GameObject maxDisplay;
    public GameObject material;

    /// <summary>
    /// Templates cloned under their own parent when a breakthrough (EffectIcon) or a level gain
    /// (EffectPro) is detected for the same equipment; the templates themselves are never activated
    /// here.
    /// </summary>
    public GameObject EffectIcon;
    public GameObject EffectPro;

    public GameObject haveObj;       //有选择装备页面
    public GameObject noneObj;       //无选择装备页面


    /// <summary>
    /// Last equipment drawn; RefreshStreng compares incoming data with it before replacing it, and
    /// the other refresh methods and click handlers read it without a null check.
    /// </summary>
    private EquipmentInfo info;


    /// <summary>
    /// Click handlers are assigned with =, replacing any listener already set on these buttons.
    /// </summary>
    void Start()
    {
        if (StrengBut != null)
            UIEventListener.Get(StrengBut.gameObject).onClick = OnClickStrengBut;
        if (StrengOnceBut != null)
            UIEventListener.Get(StrengOnceBut.gameObject).onClick = OnClickStrengOnceBut;
        if (BreakBut != null)
            UIEventListener.Get(BreakBut.gameObject).onClick = OnClickBreakBut;
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        // Caching the selection first makes info non-null, so RefreshUpdate draws the current
        // selection instead of the empty page.
        if (_bind)
        {
            info = GameCenter.inventoryMng.CurSelectEquip;//注意当前选中的装备
            RefreshUpdate();
            GameCenter.inventoryMng.OnBackpackUpdate += RefreshUpdate;
            GameCenter.inventoryMng.OnSelectEquip += RefreshStreng;
        }
        else
        {
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshUpdate;
            GameCenter.inventoryMng.OnSelectEquip -= RefreshStreng;
        }
    }

    /// <summary>
    /// Unsubscribes again for the case where the panel is disabled without HandEvent(false);
    /// removing a handler that is not subscribed leaves a C# event unchanged.
    /// </summary>
    void OnDisable()
    {
        GameCenter.inventoryMng.OnBackpackUpdate -= RefreshUpdate;
        GameCenter.inventoryMng.OnSelectEquip -= RefreshStreng;
    }

     /// <summary>
     /// 关闭界面
     /// </summary>
    public override SubWnd CloseUI()
    {
        return base.CloseUI();
    }

    public void RefreshUpdate()
    {
        // Until something has been drawn this shows the empty page; otherwise it re-reads the
        // manager's current selection so changed level, break state or counts are redrawn.
        if (info == null)
        {
            RefreshStreng(null);
            return;
        }

        RefreshStreng(GameCenter.inventoryMng.CurSelectEquip);
    }


    public void RefreshStreng(EquipmentInfo curInfo)
    {
        // Null shows the empty page and returns before info is touched, so the last equipment
        // stays cached.
        if (curInfo == null)
        {
            haveObj.SetActive(false);
            noneObj.SetActive(true);

            return;
        }
        haveObj.SetActive(true);
        noneObj.SetActive(false);

        // Effects play only when the same instance is redrawn with a higher break state or level,
        // not when switching to another piece of equipment.
        if (info != null && info.InstanceID == curInfo.InstanceID)
        {
            if (EffectIcon != null && info.BreakState < curInfo.BreakState)
            {
                GameObject ef = Instantiate(EffectIcon);
                // The clone takes the template's parent, world position and scale so it appears
                // exactly over the template.
                ef.transform.parent = EffectIcon.transform.parent;
                ef.transform.position = EffectIcon.transform.position;
                ef.transform.localScale = EffectIcon.transform.localScale;
                ef.SetActive(true);
            }

            if (EffectPro != null && info.LV < curInfo.LV)
            {
                GameObject ef = Instantiate(EffectPro);
                ef.transform.parent = EffectPro.transform.parent;
                ef.transform.position = EffectPro.transform.position;
                ef.transform.localScale = EffectPro.transform.localScale;

                ef.SetActive(true);
            }
        }

        PropObj.SetActive(true);
        // Must come after the effect comparison, which needs the old values, and before the
        // refresh calls below, which read info.
        info = curInfo;//同步数据

        int breakCurCount = ConfigMng.Instance.GetImproveRef(curInfo.LV).breakLvl;//当前等级
        int breakNextCount = ConfigMng.Instance.GetImproveRef(curInfo.LV + 1).breakLvl;//下一级等级


        // True when a breakthrough is pending. Example: LV 10, breakLvl of row 10 is 10,
        // BreakState 0 and max 30 give true, so the breakthrough panel and its cost replace the
        // enhance panel.
        bool _bool = info.BreakState == 0 && info.LV == breakCurCount && info.LV < info.MaxPowerLvValue;//判断是否突破
        // True when a breakthrough is pending or the level has reached the maximum; RefreshProp
        // then shows no next value.
        bool _bool2 = (_bool ? true : !(info.LV < info.MaxPowerLvValue));//判断是否有属性变化
        //强化条
        if (curInfo.BreakState == 0)
        {
            if (EquipmentLv != null)
                EquipmentLv.text = curInfo.LV + "/" + Mathf.Min(breakCurCount, curInfo.MaxPowerLvValue);

            if (EquipmentLving != null)
            {
                // Example: LV 7, breakCurCount 10 and MaxPowerLvValue 30 give "7/10" and a bar at
                // 0.7.
                EquipmentLving.value = (float)curInfo.LV / Mathf.Min(breakCurCount, curInfo.MaxPowerLvValue);
            }
        }
        else
        {
            // When BreakState is non-zero, the cap is read from the config row for LV + 1 instead
            // of the current row.
            if (EquipmentLv != null)
                EquipmentLv.text = curInfo.LV + "/" + Mathf.Min(breakNextCount, curInfo.MaxPowerLvValue);

            if (EquipmentLving != null)
            {
                EquipmentLving.value = (float)curInfo.LV / Mathf.Min(breakNextCount, curInfo.MaxPowerLvValue);
            }
        }


        RefreshProp(_bool2);
        RefreshAddProp();

        // RefreshBreak runs before RefreshCost, so in the enhance case the icon, name and coin
        // text written by RefreshCost are the ones left on screen.
        RefreshBreak(_bool);
        RefreshCost(_bool);

        // Passes whether the level is still below the maximum, which chooses between the max-level
        // marker and the cost widgets.
        LvUpMax(curInfo.LV < curInfo.MaxPowerLvValue);


    }

    /// <summary>
    /// True shows the cost display and material and hides maxShow; false does the reverse.
    /// </summary>
    void LvUpMax(bool _bool)
    {
        //强化需要的资源
        if (maxShow != null)
            maxShow.SetActive(!_bool);//满级
        if (maxDisplay != null)
            maxDisplay.SetActive(_bool);//非满级
        if (material != null)
            material.SetActive(_bool);
    }

    /// <summary>
    /// 更新显示装备
    /// </summary>
    private void RefreshProp(bool _hide)
    {
        // Fills propUI from the first attribute pair only: the current value uses the current
        // level's row, and the next value uses LV + 1, or -1 when _hide is set. With no attribute
        // pairs it logs an error and draws nothing.
        if (info == null)
            return;

        if (info.AttributePairList.Count <= 0)
        {
            Debug.LogError(info.ItemName + " 物品的属性配置长度为空,刷新强化显示失败!");
            return;
        }

        if (propUI != null)
        {
            //  基础数值 * (1+属性系数  + 星级系数) 向上取整
            int basePow = info.AttributePairList[0].value;
            ImproveRef improveConfig = ConfigMng.Instance.GetImproveRef(info.LV);
            StarLevelRef starLvConfig = ConfigMng.Instance.GetStarLevelRef(info.Star);
            int cur = 0;
            if (improveConfig != null && starLvConfig != null)
            {
                // Base times one plus the level and star rates, rounded up: base 33, addAttr 0.5
                // and propRate 0 give 49.5, shown as 50. A missing config row leaves the value at
                // 0.
                cur = Mathf.CeilToInt(basePow * (1 + improveConfig.addAttr + starLvConfig.propRate));
            }
            int next = 0;
            if (_hide)
            {
                // -1 marks that no next-level value applies.
                next = -1;
            }
            else
            {
                improveConfig = ConfigMng.Instance.GetImproveRef(info.LV + 1);
                if (improveConfig != null && starLvConfig != null)
                {
                    next = Mathf.CeilToInt(basePow * (1 + improveConfig.addAttr + starLvConfig.propRate));
                }
            }

            ProperSinger propSinger = new ProperSinger(info.AttributePairList[0].tag, cur, next);
            propUI.FillInfo(propSinger, 0);
        }
    }


    /// <summary>
    /// 随机属性
    /// </summary>
    private void RefreshAddProp()
    {
        // Builds two parallel texts, names and values, one line per non-zero random attribute id
        // among EquOne to EquFour, so each name stays on the same line as its value and empty
        // slots leave no gap.
        if (propLable != null && propValue != null)
        {
            StringBuilder propLableStr = new StringBuilder();
            StringBuilder propValStr = new StringBuilder();

            // The star rate is read once and applied to every random attribute.
            float pl = ConfigMng.Instance.GetStarLevelRef(info.Star).propRate;

            if (info.EquOne != 0)
            {
                int pLable = ConfigMng.Instance.GetRandPropRef(info.EquOne).propType;
                int pValue = ConfigMng.Instance.GetRandPropRef(info.EquOne).propVal;

                propLableStr.Append(ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)pLable).stats);
                propLableStr.Append("\n");
                // The value is scaled by the star rate and truncated: 30 with rate 0.25 gives
                // 37.5, shown as 37.
                propValStr.Append((int)(pValue * pl + pValue));
                propValStr.Append("\n");
            }
            if (info.EquTwo != 0)
            {
                int pLable = ConfigMng.Instance.GetRandPropRef(info.EquTwo).propType;
                int pValue = ConfigMng.Instance.GetRandPropRef(info.EquTwo).propVal;

                propLableStr.Append(ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)pLable).stats);
                propLableStr.Append("\n");
                propValStr.Append((int)(pValue * pl + pValue));
                propValStr.Append("\n");
            }
            if (info.EquThree != 0)
            {
                int pLable = ConfigMng.Instance.GetRandPropRef(info.EquThree).propType;
                int pValue = ConfigMng.Instance.GetRandPropRef(info.EquThree).propVal;

                propLableStr.Append(ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)pLable).stats);
                propLableStr.Append("\n");
                propValStr.Append((int)(pValue * pl + pValue));
                propValStr.Append("\n");
            }
            if (info.EquFour != 0)
            {
                int pLable = ConfigMng.Instance.GetRandPropRef(info.EquFour).propType;
                int pValue = ConfigMng.Instance.GetRandPropRef(info.EquFour).propVal;

                propLableStr.Append(ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)pLable).stats);
                propLableStr.Append("\n");
                propValStr.Append((int)(pValue * pl + pValue));
                propValStr.Append("\n");
            }
            propLable.text = propLableStr.ToString();
            propValue.text = propValStr.ToString();
        }
    }

    /// <summary>
    /// 刷新强化花费
    /// </summary>
    /// <param name="needBreak"></param>
    void RefreshCost(bool needBreak)
    {
        // For a pending breakthrough, shows the breakthrough item and a coin cost of 0; otherwise
        // shows the item and coins needed for LV + 1.
        if (EquipmentLVIcon != null)
        {
            if (needBreak)
            {
                EquipmentLVIcon.spriteName = ConfigMng.Instance.GetEquipmentRef(ConfigMng.Instance.GetImproveRef(info.LV + 1).breakItemId).item_res;
            }
            else
            {
                EquipmentLVIcon.spriteName = ConfigMng.Instance.GetEquipmentRef(ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemId).item_res;
            }
        }

        if (EquipmentLVCoin != null)
        {
            // Quality and slot each pick a multiplier from the parameter table by adding to a
            // fixed id.
            float _qualityfloat = ConfigMng.Instance.GetParaRef(109 + info.Quality).val;
            float _slotfloat = ConfigMng.Instance.GetParaRef(115 + (int)info.Slot).val;

            if (needBreak)
            {
                EquipmentLVCoin.text = "0";
            }
            else
            {
                // Coins are the next row's multy times the base parameter and both multipliers,
                // rounded up.
                EquipmentLVCoin.text = Mathf.CeilToInt(ConfigMng.Instance.GetImproveRef(info.LV + 1).multy * ConfigMng.Instance.GetParaRef(126).val * _qualityfloat * _slotfloat).ToString();
            }
        }

        if (EquipmentLV != null)
        {
            if (needBreak)
            {
                int _id = ConfigMng.Instance.GetImproveRef(info.LV).breakItemId;
                int _neednum = ConfigMng.Instance.GetImproveRef(info.LV).breakItemNum;
                // The count gets one colour tag when the owned amount covers the need and another
                // when short. In the short case [-] closes the tag before the slash, so only the
                // owned number is coloured: owning 3 of 5 gives the short tag, 3, then "[-]/5".
                string colorstr = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "[00FF00]" : "[FF0000]";
                string colorstr2 = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "/" : "[-]/";

                StringBuilder _strbd = new StringBuilder(ConfigMng.Instance.GetEquipmentRef(_id).name);
                EquipmentLV.text = _strbd.ToString();
                EquipmentLVNum.text = colorstr + GameCenter.inventoryMng.GetNumberByType(_id) + colorstr2 + _neednum;
            }
            else
            {
                int _id = ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemId;
                int _neednum = ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemNum;
                string colorstr = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "[00FF00]" : "[FF0000]";
                string colorstr2 = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "/" : "[-]/";

                StringBuilder _strbd = new StringBuilder(ConfigMng.Instance.GetEquipmentRef(_id).name);
                EquipmentLV.text = _strbd.ToString();
                EquipmentLVNum.text = colorstr + GameCenter.inventoryMng.GetNumberByType(_id) + colorstr2 + _neednum;
            }
        }

    }

    /// <summary>
    /// Switches between the breakthrough and enhance panels and fills the visible panel's widgets
    /// with the needed item and its owned/needed count.
    /// </summary>
    void RefreshBreak(bool needBreak)
    {
        if (needBreak)
        {
            if (BreakObj != null)
            {
                BreakObj.SetActive(true);
            }
            if (StrengeObj != null)
            {
                StrengeObj.SetActive(false);
            }

            if (BreakIcon != null)
            {
                BreakIcon.spriteName = ConfigMng.Instance.GetEquipmentRef(ConfigMng.Instance.GetImproveRef(info.LV + 1).breakItemId).item_res;
            }


            if (BreakLable != null)
            {
                // Uses the breakthrough item of the current level's row, the same one
                // OnClickBreakBut checks.
                int _id = ConfigMng.Instance.GetImproveRef(info.LV).breakItemId;
                int _neednum = ConfigMng.Instance.GetImproveRef(info.LV).breakItemNum;
                string colorstr = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "[00FF00]" : "[FF0000]";
                string colorstr2 = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "/" : "[-]/";

                BreakLable.text = ConfigMng.Instance.GetEquipmentRef(_id).name + colorstr + GameCenter.inventoryMng.GetNumberByType(_id) + colorstr2 + _neednum;
            }
        }
        else
        {
            if (BreakObj != null)
            {
                BreakObj.SetActive(false);
            }
            if (StrengeObj != null)
            {
                StrengeObj.SetActive(true);
            }


            if (EquipmentLVIcon != null)
            {
                EquipmentLVIcon.spriteName = ConfigMng.Instance.GetEquipmentRef(ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemId).item_res;
            }

            if (EquipmentLV != null)
            {
                int _id = ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemId;
                int _neednum = ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemNum;
                string colorstr = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "[00FF00]" : "[FF0000]";
                string colorstr2 = GameCenter.inventoryMng.GetNumberByType(_id) >= _neednum ? "/" : "[-]/";

                EquipmentLV.text = ConfigMng.Instance.GetEquipmentRef(_id).name + colorstr + GameCenter.inventoryMng.GetNumberByType(_id) + colorstr2 + _neednum;
            }

            if (EquipmentLVCoin != null)
            {
                // Truncated coin cost without the quality and slot multipliers; RefreshCost
                // replaces this text right after.
                EquipmentLVCoin.text = ((int)(ConfigMng.Instance.GetImproveRef(info.LV + 1).multy * ConfigMng.Instance.GetParaRef(126).val)).ToString();
            }
        }
    }

    //强化按钮
    private void OnClickStrengBut(GameObject obj)
    {
        // Delegates to JugeCostIsEnough, which either sends the request or opens quick buy first.
        JugeCostIsEnough();
    }

    //突破按钮
    private void OnClickBreakBut(GameObject obj)
    {
        // Checks the breakthrough item of the current level's row. When short, it opens quick buy
        // for the missing amount with a callback that sends the breakthrough; otherwise it sends
        // the breakthrough at once.
        int needItemId = ConfigMng.Instance.GetImproveRef(info.LV).breakItemId;
        int needItemCount = ConfigMng.Instance.GetImproveRef(info.LV).breakItemNum;
        int ownItemCount = GameCenter.inventoryMng.GetNumberByType(needItemId);

        if (needItemCount > ownItemCount)
        {
            GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(needItemId, needItemCount - ownItemCount, EquipmentBelongTo.PREVIEW), () =>
            {
                GameCenter.inventoryMng.C2S_Break(info.InstanceID);
            });
        }
        else
        {
            GameCenter.inventoryMng.C2S_Break(info.InstanceID);
        }
    }

    //一键强化按钮
    private void OnClickStrengOnceBut(GameObject obj)
    {
        // One-click enhance sends the request with no cost check on this side.
        GameCenter.inventoryMng.C2S_OnceStreng(info.InstanceID);
    }



    /// <summary>
    /// Checks the item needed for LV + 1. When short, it opens quick buy for the difference (need
    /// 5, own 2 buys 3) with a callback that sends the enhance request, and returns false.
    /// Otherwise it sends the request directly and returns true.
    /// </summary>
    protected bool JugeCostIsEnough()
    {
        bool _IsEnough = true;

        int id = ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemId;
        int needItemCount = ConfigMng.Instance.GetImproveRef(info.LV + 1).needItemNum;
        int ownItemCount = GameCenter.inventoryMng.GetNumberByType(id);

        if (needItemCount > ownItemCount)
        {
            GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(id, needItemCount - ownItemCount, EquipmentBelongTo.PREVIEW), () =>
            {
                GameCenter.inventoryMng.C2S_Streng(info.InstanceID);
            });

            _IsEnough = false;
        }
        else
        {
            GameCenter.inventoryMng.C2S_Streng(info.InstanceID);
        }
        return _IsEnough;
    }
}
