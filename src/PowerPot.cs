/*
 * Shows the furnace section for one piece of equipment: a profession-specific description, and
 * either a locked view or the PowePotUI slots filled from the furnace list for the equipment's
 * slot. Init stores the equipment, reads the lazily cached list, and opens the section when the
 * equipment's quality reaches the first entry's quality. The cache is cleared on disable, and
 * while the component is enabled, OpenPowerPotEvent makes it redraw every slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerPot : MonoBehaviour
{
    /// <summary>
    /// InitPowePotUIArray and OnDisable index element 2, so the array needs at least three entries;
    /// that third slot also listens to RefPowerUI.
    /// </summary>
    public PowePotUI[] powePotUIArray ;

    public UILabel des;
    public GameObject openObj;
    public GameObject closeObj;

    protected EquipmentInfo curInfo;
    /// <summary>
    /// Filled on first read of PowePotUIInfoList; null again after OnDisable.
    /// </summary>
    protected List<PowePotUIInfo> powePotUIInfoList;//要熔炉数据列表

    /// <summary>
    /// 获取熔炉框数据结构列表
    /// </summary>
    protected List<PowePotUIInfo> PowePotUIInfoList
    {
        get
        {
            if (powePotUIInfoList == null)
            {
                if (GameCenter.inventoryMng.CurPowerPotInfo != null)
                {
                    Dictionary<EquipSlot, List<PowePotUIInfo>> powerFurnDic = GameCenter.inventoryMng.CurPowerPotInfo.PowerFurnDic;
                    if (powerFurnDic.ContainsKey(curInfo.Slot))
                    {
                        powePotUIInfoList = powerFurnDic[curInfo.Slot];
                    }
                    else
                    {
                        Debug.LogError("找不到装备栏为：" + curInfo.Slot + "的熔炉静态数据");
                    }
                }
                else
                {
                    Debug.LogError("GameCenter.inventoryMng.CurPowerPotInfo == null");
                }
            }

            return powePotUIInfoList;
        }
    }

    protected void Awake ()
    {

    }

    protected void OnEnable()
    {
        GameCenter.inventoryMng.OpenPowerPotEvent -= AfterOpenRefresh;
        GameCenter.inventoryMng.OpenPowerPotEvent += AfterOpenRefresh;
    }

    protected void OnDisable()
    {
        // Clearing the cache makes the next Init after re-enable read the dictionary again.
        GameCenter.inventoryMng.OpenPowerPotEvent -= AfterOpenRefresh;
        //清空数据缓存以便下一次调用缓存
        powePotUIInfoList = null;

        if (powePotUIArray[2] != null)
        {
            GameCenter.sceneMng.RefPowerUI -= powePotUIArray[2].InitOpenObj;
        }
    }
    public void Init ( EquipmentInfo _info )
    {
        if(_info == null)
        {
            Debug.LogError ( "_info==null" );
            return;
        }
        curInfo = _info;
        // Reading the property performs the lookup; a null result has already been logged there.
        if(PowePotUIInfoList == null)
        {
            return;
        }
        if(PowePotUIInfoList.Count<=0)
        {
            Debug.LogError("PowePotUIInfoList.Count <=0");
            return;
        }

        //刷新添加文字
        switch (_info.NeedProf)
        {
            case (int)EquipmentProfType.MEGIC:
                des.text = ConfigMng.Instance.GetParaRef(918).des;
                ShowPowerPotCount((int)EquipmentProfType.MEGIC);
                break;
            case (int)EquipmentProfType.SORCERER:
                des.text = ConfigMng.Instance.GetParaRef(917).des;
                ShowPowerPotCount((int)EquipmentProfType.SORCERER);
                break;
            case (int)EquipmentProfType.WARRIOR:
                des.text = ConfigMng.Instance.GetParaRef(916).des;
                ShowPowerPotCount((int)EquipmentProfType.WARRIOR);
                break;
        }

        // For example, equipment quality 3 against a first entry of quality 4 shows closeObj and
        // skips slot setup.
        bool isOpen = curInfo.Quality >= PowePotUIInfoList[0].Quality;
        openObj.SetActive(isOpen);
        closeObj.SetActive(!isOpen);
        if (openObj.activeSelf)
        {
            InitPowePotUIArray();
        }
    }

    /// <summary>
    /// Pairs slot i with list entry i; array elements past the list length log an error and keep
    /// their old state. The third slot's RefPowerUI hook is removed and re-added on each pass, so
    /// it stays registered once.
    /// </summary>
    private void InitPowePotUIArray()
    {
        for (int i = 0; i < powePotUIArray.Length; i++)
        {
            if (i < PowePotUIInfoList.Count)
            {
                powePotUIArray[i].Init(PowePotUIInfoList[i], curInfo);
                GameCenter.sceneMng.RefPowerUI -= powePotUIArray[2].InitOpenObj;
                GameCenter.sceneMng.RefPowerUI += powePotUIArray[2].InitOpenObj;

            }
            else
            {
                Debug.LogError("PowePotUIInfoList的长度小于:" + i);
            }
        }
    }

    //服务器开启熔炉槽后刷新delegate
    public void AfterOpenRefresh()
    {

        InitPowePotUIArray();

    }


    /// <summary>
    /// 提示方法
    /// </summary>
    public void ShowPowerPotCount(int id)
    {
        int power = GameCenter.mainPlayerMng.MainPlayerInfo.Intelligence;
        double bouns = 0.01 * power;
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
        if (des.text.Contains("#0#"))
        {
            des.text = des.text.Replace("#0#", power.ToString());
        }
        if (des.text.Contains("#1#"))
        {
            des.text = des.text.Replace("#1#", bouns.ToString());
        }

        //$2$上限或者改为#2#
        if (des.text.Contains("#2#"))
        {
            des.text = des.text.Replace("#2#", max.ToString());
        }
    }
}
