/*
 * Drives one furnace slot panel, showing one of three states: the player level is too low, the
 * slot is closed and can be opened, or the slot is open and can be upgraded. Init takes a
 * PowePotUIInfo and its equipment, picks the state and fills the labels. The open and level-up
 * buttons forward requests to GameCenter.inventoryMng, and AfterUpdateLevelRefresh swaps in new
 * info and repaints the open state. curInfo and curEqInfo are kept between calls, so Init must run
 * before any click, backpack update or RefPowerUI event reaches the refresh methods. Costs the
 * player cannot cover are colored red with NGUI color tags, and a profession-specific text has its
 * placeholders filled with intelligence-based numbers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 将熔炉（升级或开启）UI以及逻辑读取封装到此类，便于3次调用
/// </summary>
public class PowePotUI : MonoBehaviour
{
    public UILabel name;
    public UIButton updateLevel;
    public UILabel powerValue;
    public UILabel needMaterial;
    public UILabel neddMaterialNum;
    public UILabel needCoinNum;
    public UILabel curLv;

    public UILabel openLv;
    public UILabel openNeedMaterial;
    public UILabel openNeedMaterialNum;
    public UILabel openNeedCoinNum;
    public UIButton openBtn;

    public GameObject openLvObj;
    public GameObject openObj;
    public GameObject closeObj;
    public GameObject canUpLevelObj;
    public GameObject maxLevelObj;
    public GameObject openEPLvObj;

    /// <summary>
    /// Set by Init and replaced by AfterUpdateLevelRefresh; the Init* methods and UpdateMaterialNum
    /// read it without a null check.
    /// </summary>
    protected PowePotUIInfo curInfo = null;
    protected EquipmentInfo curEqInfo = null;      //当前装备的数据信息

    /// <summary>
    /// Seconds summed by UpdateLv since the last level-up click; each click resets it to zero.
    /// </summary>
    protected float UpdateLvCD = 0.0f;      //升级间隔计算

    public GameObject def;                  //装备开启属性

    public UILabel powerDef;                 //加成属性

    /// <summary>
    /// Button handlers are wired once here. RefPowerUI is hooked only when powerDef exists, and
    /// removing before adding keeps a single registration even when PowerPot also registers this
    /// handler for its third slot.
    /// </summary>
    protected void Awake()
    {
        UIEventListener.Get(updateLevel.gameObject).onClick = UpdateLevel;
        UIEventListener.Get(openBtn.gameObject).onClick = Open;

        //添加智力
        if (powerDef != null)
        {
            GameCenter.sceneMng.RefPowerUI -= InitOpenObj;
            GameCenter.sceneMng.RefPowerUI += InitOpenObj;

        }
    }

    /// <summary>
    /// The backpack listener is added on every enable and removed on disable; the removal first
    /// prevents a double registration.
    /// </summary>
    protected void OnEnable()
    {
        GameCenter.inventoryMng.OnBackpackUpdate -= UpdateMaterialNum;
        GameCenter.inventoryMng.OnBackpackUpdate += UpdateMaterialNum;
    }

    /// <summary>
    /// RefPowerUI is dropped here but not re-added in OnEnable; PowerPot.InitPowePotUIArray adds it
    /// again for the third slot.
    /// </summary>
    protected void OnDisable()
    {
        GameCenter.inventoryMng.OnBackpackUpdate -= UpdateMaterialNum;
        //添加智力
        GameCenter.sceneMng.RefPowerUI -= InitOpenObj;
    }
    /// <summary>
    /// _eq must be non-null, because its PropLv is read without a check.
    /// </summary>
    public void Init(PowePotUIInfo _info,EquipmentInfo _eq)
    {
        if(_info == null)
        {
            Debug.LogError("_info==null");
            return;
        }
        curInfo = _info;
        curEqInfo = _eq;

        // The three state objects exclude each other. If the player level is enough and the slot
        // is closed but PropLv is below RequireEpLv, none of them shows and only openEPLvObj is
        // visible.
        openObj.SetActive(curInfo.PlayerLevelIsEnough && curInfo.IsOpen);
        closeObj.SetActive(curEqInfo.PropLv >= curInfo.RequireEpLv && curInfo.PlayerLevelIsEnough && !curInfo.IsOpen);
        openLvObj.SetActive(!curInfo.PlayerLevelIsEnough);

        openEPLvObj.SetActive(curEqInfo.PropLv < curInfo.RequireEpLv);
        //玩家等级不足
        if (openLvObj.activeSelf)
        {
            InitOpenLvObj();
            // A low player level takes priority, so the equipment-level hint is hidden even when
            // PropLv is also too low.
            openEPLvObj.SetActive(false);
        }
        //已开启
        if (openObj.activeSelf)
        {
            InitOpenObj();
        }
        //未开启
        if (closeObj.activeSelf)
        {
            InitCloseObj();
        }
    }


    private void InitOpenLvObj()
    {
        openLv.text = curInfo.NeedPlayerLv.ToString();
    }
    /// <summary>
    /// Public so the RefPowerUI event and AfterUpdateLevelRefresh can repaint the open state from
    /// the current curInfo and curEqInfo.
    /// </summary>
    public void InitOpenObj()
    {
        //已满级
        bool isMaxLv = curInfo.IsMaxLevel;
        canUpLevelObj.SetActive(!isMaxLv);
        maxLevelObj.SetActive(isMaxLv);

        powerValue.text = curInfo.Attribution;
        name.text = curInfo.Name;
        curLv.text = " Lv."+curInfo.Level;
        if (canUpLevelObj.activeSelf)
        {
            needMaterial.text = curInfo.NeedItemName;
            neddMaterialNum.text = curInfo.LevelUpNeedItemNumText;
            needCoinNum.text = curInfo.LevelUpNeedCoinNum.ToString();
            // Only the material flag enables the button; a gold shortfall just colors the coin
            // label below.
            updateLevel.isEnabled = curInfo.UpLevelMaterialIsEnough;
        }

        // The text comes from a config entry chosen by NeedProf, and ShowPowerPotDef then fills
        // its placeholders; any other profession leaves powerDef unchanged.
        if(powerDef!=null)
        switch(curEqInfo.NeedProf)
        {
               case (int)EquipmentProfType.MEGIC:
                    powerDef.text = ConfigMng.Instance.GetParaRef(918).des;
                    ShowPowerPotDef((int)EquipmentProfType.MEGIC);
                    break;
            case (int)EquipmentProfType.SORCERER:
                powerDef.text =ConfigMng.Instance.GetParaRef(917).des;
                    ShowPowerPotDef((int)EquipmentProfType.SORCERER);
                break;
            case (int)EquipmentProfType.WARRIOR:
                powerDef.text =ConfigMng.Instance.GetParaRef(916).des;
                    ShowPowerPotDef((int)EquipmentProfType.WARRIOR);
                break;
        }
        //金币
        if (canUpLevelObj.activeSelf)
        {
            // The count text is expected as have/need. For "3/5", 3 < 5, so the whole label gets
            // the red tag. Text without a slash is left alone, and int.Parse throws on a
            // non-numeric part.
            string[] temp = neddMaterialNum.text.Split('/');
            if (temp.Length >= 2)
            {
                if (int.Parse(temp[0]) < int.Parse(temp[1]))
                {
                    neddMaterialNum.text = "[ff0000]" + neddMaterialNum.text;
                }
            }
        }
        // Runs even at max level, comparing the level-up gold cost with the player's current gold.
        if (curInfo.LevelUpNeedCoinNum > GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount)
        {
            Debug.Log("222222");
            needCoinNum.text = "[ff0000]" + curInfo.LevelUpNeedCoinNum;
        }
    }
    /// <summary>
    /// def follows the open button, so it shows only when the materials needed to open the slot are
    /// enough.
    /// </summary>
    private void InitCloseObj()
    {
        openNeedMaterial.text = curInfo.NeedItemName;
        openNeedMaterialNum.text = curInfo.OpenNeedItemNumText;
        openNeedCoinNum.text =curInfo.OpenNeedCoinNum.ToString();
        openBtn.isEnabled = curInfo.OpenMaterialIsEnough;
        def.SetActive(openBtn.isEnabled);
        //金币
        if (curInfo.OpenNeedCoinNum > GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount)
        {
            openNeedCoinNum.text = "[ff0000]" + curInfo.OpenNeedCoinNum;
        }
    }


    /// <summary>
    /// On a backpack change, only the name and count labels are rewritten; the button state and the
    /// red shortage color are not recomputed here.
    /// </summary>
    private void UpdateMaterialNum()
    {
        needMaterial.text = curInfo.NeedItemName;
        neddMaterialNum.text = curInfo.LevelUpNeedItemNumText;
    }

    /// <summary>
    /// Resets the counter and starts the 0.3 s timing coroutine, then sends the level-up request
    /// for the current furnace id unless curInfo is missing or already at max level.
    /// </summary>
    private void UpdateLevel(GameObject _obj)
    {
        UpdateLvCD = 0.0f;
        StartCoroutine(DelayUpdateLv());
        if (curInfo != null && !curInfo.IsMaxLevel)
        {
            GameCenter.inventoryMng.C2S_UpPowerPotLevel(curInfo.CurPowerFurnRef.id);
            StopCoroutine(DelayUpdateLv());
        }
        else
        {
            StopCoroutine(DelayUpdateLv());
        }
    }
    /// <summary>
    /// Yields one frame at a time until UpdateLv's running total reaches 0.3 seconds, which at 60
    /// fps is about 18 frames.
    /// </summary>
    IEnumerator DelayUpdateLv()
    {
        while (UpdateLv() < 0.3f)
            yield return null;
    }
    /// <summary>
    /// Adds this frame's deltaTime to UpdateLvCD and returns the new total; both branches return
    /// the same value.
    /// </summary>
    float UpdateLv()
    {
        UpdateLvCD += Time.deltaTime;
        if (UpdateLvCD >= 0.3f)
        {
            return UpdateLvCD;
        }
        return UpdateLvCD;
    }

    /// <summary>
    /// Only curInfo is replaced; the equipment from Init is kept and only the open state is
    /// redrawn.
    /// </summary>
    public void AfterUpdateLevelRefresh(PowePotUIInfo _info)
    {
        if (_info == null)
        {
            Debug.LogError("_info==null");
            return;
        }
        curInfo = _info;
        InitOpenObj();
    }

    /// <summary>
    /// Sends the open request for the current furnace id; PowerPot redraws the slots when
    /// inventoryMng raises OpenPowerPotEvent.
    /// </summary>
    private void Open(GameObject _obj)
    {
        if (curInfo != null)
        {
            GameCenter.inventoryMng.C2S_OpenPowerPot(curInfo.CurPowerFurnRef.id);
        }
        else
        {
            Debug.LogError("curInfo == null");
        }
    }

    protected void OnDestroy()
    {
        curEqInfo = null;
        curInfo = null;
    }

    /// <summary>
    /// 提示框计算
    /// </summary>
    public void ShowPowerPotDef(int id)
    {
        int power = GameCenter.curMainPlayer.actorInfo.Intelligence;

        double bouns = 0.01 * power;
        //玩家当前的攻击力
        int num = GameCenter.mainPlayerMng.MainPlayerInfo.Attack;
        int max = 0;
        switch (id)
        {
            //战士法术强化上限=战士智力*B+SKLHD21*C+0.3*玩家攻击力
            case (int)EquipmentProfType.WARRIOR:
                max = System.Convert.ToInt32(power * ConfigMng.Instance.GetSkillLvDataRef(9981, 1).powerOne +
                ConfigMng.Instance.GetSkillLvDataRef(9981, 1).powerTwo + 0.3 * num);
                break;
            //刺客法术强化上限=刺客智力*B+SKLHD24*C+玩家攻击力
            case (int)EquipmentProfType.SORCERER:
                max = System.Convert.ToInt32(power * ConfigMng.Instance.GetSkillLvDataRef(9982, 1).powerOne +
                ConfigMng.Instance.GetSkillLvDataRef(9982, 1).powerTwo + num);
                break;
            //法师法术强化上限=法师智力*B+SKLHD27*C+0.25*玩家攻击力
            case (int)EquipmentProfType.MEGIC:
                max = System.Convert.ToInt32(power * ConfigMng.Instance.GetSkillLvDataRef(9983, 1).powerOne +
                ConfigMng.Instance.GetSkillLvDataRef(9983, 1).powerTwo + 0.25 * num);
                break;
        }

        //"#0#"智力或者"#1%"
        if (powerDef.text.Contains("#0#"))
        {
            powerDef.text = powerDef.text.Replace("#0#", power.ToString());
        }
        if (powerDef.text.Contains("#1#"))
        {
            powerDef.text = powerDef.text.Replace("#1#", bouns.ToString());
        }

        //$2$上限或者改为#2#
        if (powerDef.text.Contains("#2#"))
        {
            powerDef.text = powerDef.text.Replace("#2#", max.ToString());
        }
    }
}
