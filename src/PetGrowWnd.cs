/*
 * Shows a pet's growth panel: four attribute bars with current and capped values, fighting power,
 * two buff descriptions, and three feed buttons that spend growth materials. HandEvent subscribes
 * InitFoundation to the pet manager's reply and RefreshByItem to backpack updates, then requests
 * the pet list. InitFoundation stores the pet in curInfo, rebuilds every label and fills num from
 * the material config table. The feed callbacks read curInfo and num, both set by InitFoundation,
 * and holding a button repeats the use request through ButtonLongPress until release.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// 宠物成长查看界面
/// </summary>
public class PetGrowWnd : SubWnd
{
    /// <summary>
    /// 战力
    /// </summary>
    public UILabel fightShow;

   
    /// <summary>
    /// 获得经验的百分比
    /// </summary>
    public UILabel expPlus;
    /// <summary>
    /// 寻宝挖宝产出/材料产出
    /// </summary>
    public UILabel areaplus;


    //--------------------------------------------

    /// <summary>
    /// 属性名字1
    /// </summary>
    public UILabel PropLabel1;
    /// <summary>
    /// 属性值1
    /// </summary>
    public UILabel PropValue1;
    /// <summary>
    /// 属性进度1
    /// </summary>
    public UISlider PropSlider1;

    //-------------------------------------

    /// <summary>
    /// 属性名字2
    /// </summary>
    public UILabel PropLabel2;
    /// <summary>
    /// 属性值2
    /// </summary>
    public UILabel PropValue2;
    /// <summary>
    /// 属性进度2
    /// </summary>
    public UISlider PropSlider2;

    //---------------------------------

    /// <summary>
    /// 属性名字3
    /// </summary>
    public UILabel PropLabel3;
    /// <summary>
    /// 属性值3
    /// </summary>
    public UILabel PropValue3;
    /// <summary>
    /// 属性进度3
    /// </summary>
    public UISlider PropSlider3;

    //-----------------------------------

    /// <summary>
    /// 属性名字4
    /// </summary>
    public UILabel PropLabel4;
    /// <summary>
    /// 属性值4
    /// </summary>
    public UILabel PropValue4;
    /// <summary>
    /// 属性进度4
    /// </summary>
    public UISlider PropSlider4;
    //----------------------------------------

    /// <summary>
    /// 神之眼界按钮
    /// </summary>
    public GameObject exOne;
    /// <summary>
    /// 浴火再生按钮
    /// </summary>
    public GameObject exTwo;
    /// <summary>
    /// 肃杀之剑按钮
    /// </summary>
    public GameObject exThree;
    /// <summary>
    ///长按
    /// </summary>
    public ButtonLongPress[] longPresses = new ButtonLongPress[3];
    /// <summary>
    /// 材料道具容器
    /// </summary>
    public ItemUIContainer parentGird;

    /// <summary>
    /// 神之眼界 数量
    /// </summary>
    public UILabel metiresNumOne;
    /// <summary>
    /// 浴火再生 数量
    /// </summary>
    public UILabel metiresNumTwo;
    /// <summary>
    /// 肃杀之剑 数量
    /// </summary>
    public UILabel metiresNumThree;

    /// <summary>
    /// 成长操作节点
    /// </summary>
    public GameObject hollGrowUpObj;


    /// <summary>
    /// 满级提示
    /// </summary>
    public GameObject maxTip;
    /// <summary>
    /// 当前宠物信息
    /// </summary>
    protected PetInfo curInfo;
    /// <summary>
    /// 组织用数据
    /// </summary>
    protected StringBuilder nowValue = new StringBuilder(128);

    /// <summary>
    /// Growth material entries copied from the config table in its enumeration order; indices 0, 1
    /// and 2 back the three feed buttons and their count labels.
    /// </summary>
    protected List<PetGorwItemRef> num = new List<PetGorwItemRef>();



    /// <summary>
    /// base.HandEvent runs first in both cases. Binding subscribes before C2S_AskPetList so the
    /// reply reaches InitFoundation; unbinding removes both handlers and sends nothing.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.petMng.OnBackCallImpro += InitFoundation;
            // The request is sent on each bind, so every bind ends with the panel redrawn from a
            // fresh reply.
            GameCenter.petMng.C2S_AskPetList();
            GameCenter.inventoryMng.OnBackpackUpdate += RefreshByItem;

        }
        else
        {
            GameCenter.petMng.OnBackCallImpro -= InitFoundation;
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshByItem;
        }
    }


    /// <summary>
    /// onPress is assigned rather than added, replacing any earlier press handler on these
    /// listeners; buttons left unassigned are skipped.
    /// </summary>
    void Awake()
    {
        if (exOne != null)
        {
            UIEventListener.Get(exOne).onPress = OnclickUsingOne;
        }
        if (exTwo != null)
        {
            UIEventListener.Get(exTwo).onPress = OnclickUsingTwo;
        }
        if (exThree != null)
        {
            UIEventListener.Get(exThree).onPress = OnClickUsingthree;
        }
    }

    /// <summary>
    /// Backpack changes redraw the panel with the last pet shown, so material counts and button
    /// states follow inventory; before any pet has arrived nothing happens.
    /// </summary>
    void RefreshByItem()
    {
        if (curInfo != null) InitFoundation(curInfo);
    }

    /// <summary>
    /// 点击使用宠物食粮一按钮
    /// </summary>
    void OnclickUsingOne(GameObject go, bool _state)
    {

        // On press down the callback is rebuilt to request material num[0] for the current pet and
        // the long press starts; on release the press is stopped.
        if (_state)
        {
            if (longPresses[0] != null)
            {
                // The lambda reads curInfo and num when it fires, not when it is built, so a
                // refresh during the hold changes which pet or item it targets.
                longPresses[0].OnPressEvent = () =>
                {
                    GameCenter.petMng.C2S_UsingMetiers(curInfo.Prof, num[0].id);

                };

                longPresses[0].OnLongPressBtn();
            }
        }
        else
        {
            longPresses[0].StopPress();
        }
    }

    /// <summary>
    /// 点击使用宠物食粮二按钮
    /// </summary>
    void OnclickUsingTwo(GameObject go, bool _state)
    {
        // Same flow as the first button, using longPresses[1] and material num[1].
        if (_state)
        {
            if (longPresses[1] != null)
            {
                longPresses[1].OnPressEvent = () =>
                {
                    GameCenter.petMng.C2S_UsingMetiers(curInfo.Prof, num[1].id);

                };

                longPresses[1].OnLongPressBtn();
            }
        }
        else
        {
            longPresses[1].StopPress();
        }
    }

    /// <summary>
    /// 点击使用宠物食粮三按钮
    /// </summary>
    void OnClickUsingthree(GameObject go, bool _state)
    {
        // Same flow as the first button, using longPresses[2] and material num[2].
        if (_state)
        {
            if (longPresses[2] != null)
            {
                longPresses[2].OnPressEvent = () =>
                {
                    GameCenter.petMng.C2S_UsingMetiers(curInfo.Prof, num[2].id);

                };

                longPresses[2].OnLongPressBtn();
            }
        }
        else
        {
            longPresses[2].StopPress();
        }
    }


    /// <summary>
    /// 初始化宠物界面
    /// </summary>
    public void InitFoundation(PetInfo _info)
    {
        // curInfo is stored before any check, so RefreshByItem and the feed callbacks use this pet
        // even when the method returns early below.
        curInfo = _info;

        ConfigMng cm = ConfigMng.Instance;
        // Without the config singleton nothing can be drawn, so the method logs and stops.
        if (cm == null)
        {
            Debug.LogError("静态数据类有问题，找张伟");
            return;
        }

        // Each of the four attribute blocks below adds one when its value reaches its cap; only a
        // total of 4 hides the growth controls.
        int fullNum = 0;//已满的属性数量

        // Both this check and the graying below look up a UISpriteEx child on each button; if any
        // of the three lacks one, the panel is left as it was.
        if (exOne.GetComponentInChildren<UISpriteEx>() == null || exTwo.GetComponentInChildren<UISpriteEx>() == null || exThree.GetComponentInChildren<UISpriteEx>() == null)
        {
            Debug.LogError("宠物喂养按钮为空，找李明");
            return;
        }
        // Buttons are enabled when the pet is active or in use, and grayed with colliders off
        // otherwise; the stock checks further down can still gray a button that has no material.
        if (_info.IsActive || _info.IsUsing)//激活状态
        {
            exOne.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.normal;
            exTwo.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.normal;
            exThree.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.normal;
            exOne.GetComponentInChildren<BoxCollider>().enabled = true;
            exTwo.GetComponentInChildren<BoxCollider>().enabled = true;
            exThree.GetComponentInChildren<BoxCollider>().enabled = true;
        }
        else
        {
            exOne.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
            exTwo.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
            exThree.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
            exOne.GetComponentInChildren<BoxCollider>().enabled = false;
            exTwo.GetComponentInChildren<BoxCollider>().enabled = false;
            exThree.GetComponentInChildren<BoxCollider>().enabled = false;
        }

        // Attributes and materials are drawn only when the pet-things table and this pet's row
        // exist; otherwise an error is logged, and the fight and buff section still runs.
        if (cm.GetPetThingsRefTable() != null && cm.GetPetThingsRef(_info.Prof) != null)
        {
            //属性一
            nowValue.Remove(0, nowValue.Length);

            // The text shows the value clamped to the cap over the cap: value 120 with maxvalOne
            // 100 gives 100/100 and counts as full, while 80 gives 80/100.
            if (_info.VALUE1 < ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalOne)
            {
                nowValue.Append(_info.VALUE1);
            }
            else
            {
                nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalOne);
                fullNum++;
            }

            nowValue.Append("/");
            nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalOne);

            // PROP1 is cast to an attribute tag to look up the display name shown beside the first
            // value.
            PropLabel1.text = cm.GetAttributeTypeName((ActorPropertyTag)_info.PROP1);
            PropValue1.text = nowValue.ToString();

            // The slider uses the raw value, not the clamped one; 1f forces float division, so 80
            // over 100 gives 0.8, and a value past the cap gives a ratio above 1.
            PropSlider1.value = (float)(1f * _info.VALUE1 / (ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalOne));

            //属性二
            nowValue.Remove(0, nowValue.Length);

            // Second attribute, clamped and counted against maxvalTwo the same way.
            if (_info.VALUE2 < ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalTwo)
            {
                nowValue.Append(_info.VALUE2);
            }
            else
            {
                nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalTwo);
                fullNum++;
            }
            nowValue.Append("/");
            nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalTwo);

            PropLabel2.text = cm.GetAttributeTypeName((ActorPropertyTag)_info.PROP2);
            PropValue2.text = nowValue.ToString();
            // Raw VALUE2 over maxvalTwo, as for the first slider.
            PropSlider2.value = (float)(1f * _info.VALUE2 / (ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalTwo));

            //属性三
            nowValue.Remove(0, nowValue.Length);

            // Third attribute, clamped and counted against maxvalThree.
            if (_info.VALUE3 < ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalThree)
            {
                nowValue.Append(_info.VALUE3);
            }
            else
            {
                nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalThree);
                fullNum++;
            }
            nowValue.Append("/");
            nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalThree);

            PropLabel3.text = cm.GetAttributeTypeName((ActorPropertyTag)_info.PROP3);
            PropValue3.text = nowValue.ToString();
            PropSlider3.value = (float)(1f * _info.VALUE3 / (ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalThree));

            //属性四
            nowValue.Remove(0, nowValue.Length);

            // Fourth attribute, clamped and counted against maxvalFour.
            if (_info.VALUE4 < ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalFour)
            {
                nowValue.Append(_info.VALUE4);
            }
            else
            {
                nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalFour);
                fullNum++;
            }

            nowValue.Append("/");
            nowValue.Append(ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalFour);

            PropLabel4.text = cm.GetAttributeTypeName((ActorPropertyTag)_info.PROP4);
            PropValue4.text = nowValue.ToString();
            PropSlider4.value = (float)(1f * _info.VALUE4 / (ConfigMng.Instance.GetPetThingsRef(_info.Prof).maxvalFour));

            // Only when all four attributes are full is the growth area swapped for the max tip;
            // with 3 of 4 full the feed controls stay.
            if (fullNum == 4)
            {
                hollGrowUpObj.SetActive(false);
                maxTip.SetActive(true);
            }
            else
            {
                hollGrowUpObj.SetActive(true);
                maxTip.SetActive(false);
            }

            // num is rebuilt from scratch on every refresh, in the table's enumeration order, and
            // that order decides which material each button uses.
            num.Clear();
            FDictionary fd = ConfigMng.Instance.GetPetMetrisRefTable();
            foreach (PetGorwItemRef item in fd.Values)
            {
                num.Add(item);
            }
            // Each material becomes a preview item, and the container's grid count is set to the
            // number of table entries before the items are passed in.
            List<EquipmentInfo> infos = new List<EquipmentInfo>();
            for (int i = 0; i < num.Count; i++)
            {
                 EquipmentInfo info = new EquipmentInfo(num[i].itemId, EquipmentBelongTo.PREVIEW);
                 infos.Add(info);
            }
            parentGird.MaxGridCount = infos.Count;
            parentGird.RefreshItems(infos);

            //神之眼界
            if (num.Count >= 1)
            {
                // Each stock check is guarded by the table size, so with fewer than three entries
                // the later labels keep their old text. A stock below 1 grays this button and
                // turns off its collider, overriding the enabled state set above.
                int count1 = GameCenter.inventoryMng.GetNumberByID(num[0].itemId);
                metiresNumOne.text = count1.ToString();

                if (count1 < 1)
                {
                    exOne.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
                    exOne.GetComponentInChildren<BoxCollider>().enabled = false;
                }
            }//浴火再生

            if (num.Count >= 2)
            {
                // Stock for the second material, handled like the first.
                int count2 = GameCenter.inventoryMng.GetNumberByID(num[1].itemId);
                metiresNumTwo.text = count2.ToString();

                if (count2 < 1)
                {
                    exTwo.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
                    exTwo.GetComponentInChildren<BoxCollider>().enabled = false;
                }
            }

            if (num.Count >= 3)
            {
                // Stock for the third material, handled like the first.
                int count3 = GameCenter.inventoryMng.GetNumberByID(num[2].itemId);
                metiresNumThree.text = count3.ToString();
                if (count3 < 1)
                {
                    exThree.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
                    exThree.GetComponentInChildren<BoxCollider>().enabled = false;
                }
            }
        }
        else
        {
            Debug.LogError("配表有问题找王芳");
        }
        // This section runs whether or not the attribute tables were found; curInfo equals _info
        // here.
        if (cm.GetPetRef(curInfo.Prof) != null)
        {

            // Fighting power and both buff texts are refreshed only when this pet's ref exists.
            fightShow.text = curInfo.Fighting.ToString();

            // Both descriptions come from the same pet ref row.
            expPlus.text = cm.GetPetRef(curInfo.Prof).buffOneDes;
            areaplus.text = cm.GetPetRef(curInfo.Prof).buffTwoDes;
        }
        else
        {
            Debug.LogError("配表有问题找王芳");
        }


    }


    void ccx()
    {
        GameCenter.petMng.C2S_UsingMetiers(curInfo.Prof, num[0].id);
    }

    void ccy()
    {
        GameCenter.petMng.C2S_UsingMetiers(curInfo.Prof, num[1].id);
    }
    void ccz()
    {
        GameCenter.petMng.C2S_UsingMetiers(curInfo.Prof, num[2].id);
    }

}
