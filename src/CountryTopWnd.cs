/*
 * Top panel shown during the country war. Refresh shows both buff counts, the HP percentage on a
 * label and a slider, and the remaining time. ShowBossInfo fills the guide with up to five boss
 * entries and the attack and defence NPC icons, then shows it. Awake wires the buttons, caches
 * MyCampInfo and requests boss data. Boss entries and buttons call CloseThisGuide: 0 hides the
 * guide after a short delay, and any other value opens the drop preview for that drop id.
 */
using System.Collections.Generic;
using UnityEngine;

public class CountryTopWnd : GUIBase
{
    public UILabel tripeBuffNum;
    public UILabel unionBuffNum;
    public UISlider slider;
    public UILabel sliderNum;
    public UITimer timer;

    public UIButton outBtn;
    public UIButton guideBtn;

    public GameObject guideObj;
    public UIButton closeGuideBtn;

    public UISprite attackNpcIcon;
    public UISprite defNpcIcon;

    //小boss按照顺序
    public CountryMonster[] monsters = new CountryMonster[5];

    public GameObject attObj;
    public GameObject defObj;

    public GameObject checkDropObj;
    public UIExGrid dropFather;
    public GameObject closeCheckDrop;

    /// <summary>
    /// Cached once in Awake. Refresh and ShowBossInfo read through this reference, so they see new
    /// data only while the manager keeps the same CampInfo object.
    /// </summary>
    private CampInfo myCampInfo;
    /// <summary>
    /// Drop preview cells keyed by index, reused from one preview to the next.
    /// </summary>
    private Dictionary<int, ItemUI> allItems = new Dictionary<int, ItemUI>();

    void Awake()
    {
        mutualExclusion = false;

        if (outBtn != null)
        {
            UIEventListener.Get(outBtn.gameObject).onClick = ClickOut;
        }
        if (guideBtn != null)
        {
            UIEventListener.Get(guideBtn.gameObject).onClick = ClickGuideBtn;
        }
        if (closeGuideBtn != null)
        {
            UIEventListener.Get(closeGuideBtn.gameObject).onClick = ClickCloseBtn;
        }
        if (closeCheckDrop != null)
        {
            UIEventListener.Get(closeCheckDrop).onClick = ClickCloseCheck;
        }

        myCampInfo = GameCenter.campMng.MyCampInfo;
        GameCenter.campMng.C2S_AskCountryWarBoss();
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
            GameCenter.campMng.OnRefreshTopEvent += Refresh;
            GameCenter.campMng.OnGetTopBossEvent += ShowBossInfo;
        }
        else
        {
            GameCenter.campMng.OnRefreshTopEvent -= Refresh;
            GameCenter.campMng.OnGetTopBossEvent -= ShowBossInfo;
        }
    }

    private void Refresh()
    {
        tripeBuffNum.text = "[b]" + myCampInfo.TripeBuffNum;
        unionBuffNum.text = "[b]" + myCampInfo.UnionBuffNum;
        sliderNum.text = "[b]" + myCampInfo.CurHpPercent + "%";
        // A CurHpPercent of 75 gives 0.75; dividing by 100.0f keeps the fraction.
        slider.value = myCampInfo.CurHpPercent / 100.0f;
        // With 30 left at 100.4 s since startup, the timer gets 130, because the cast drops the
        // fraction.
        timer.StartTimer(myCampInfo.CurLeftTime + (int)Time.realtimeSinceStartup);
    }

    private void ShowBossInfo()
    {
        int _num = 0;
        //逐个设置
        FDictionary _list = ConfigMng.Instance.GetWarFightRefTabel();
        if (_list != null)
        {
            foreach (WarFightHelpRef _data in _list.Values)
            {
                // Stops once every slot in monsters has been filled.
                if (_num >= monsters.Length)
                {
                    break;
                }
                monsters[_num].SetData(_data, CloseThisGuide);
                _num++;
            }
        }
        else
        {
            Debug.LogError("请检查国战提示配表,策划：张三");
        }

        // Exactly one of the attack and defence panels is shown, depending on whether the player's
        // camp is the defending camp.
        attObj.SetActive(myCampInfo.DefCamp != GameCenter.mainPlayerMng.MainPlayerInfo.Camp);
        defObj.SetActive(myCampInfo.DefCamp == GameCenter.mainPlayerMng.MainPlayerInfo.Camp);

        // The guide is shown every time boss data arrives, including after the guide button
        // requests it again.
        guideObj.SetActive(true);

        // The same NPC type ids are used for pathing in ClickAttNpcBtn and ClickDefNpcBtn.
        NPCTypeRef _attRef = ConfigMng.Instance.GetNPCTypeRef(520011);
        NPCTypeRef _defRef = ConfigMng.Instance.GetNPCTypeRef(520012);
        attackNpcIcon.spriteName = _attRef.res;
        defNpcIcon.spriteName = _defRef.res;
    }

    /// <summary>
    /// All cells are hidden. Then one ItemUI per drop entry is refilled or created and shown, the
    /// grid is re-laid out, and the panel is shown. A null list only logs an error and leaves the
    /// panel as it was.
    /// </summary>
    private void ShowDropInfo(int _dropID)
    {
        List<DropContentRef> _datas = ConfigMng.Instance.GetDropItemListByDropId(_dropID);
        if (_datas != null)
        {
            for (int i = 0; i < allItems.Count; ++i)
            {
                if (allItems[i] != null)
                {
                    allItems[i].gameObject.SetActive(false);
                }
            }
            for (int i = 0; i < _datas.Count; ++i)
            {
                // Each drop entry becomes a preview-only item carrying its reward id and count.
                EquipmentInfo _tempInfo = new EquipmentInfo(_datas[i].rewardItemId, _datas[i].rewardNum, EquipmentBelongTo.PREVIEW);
                if (!allItems.ContainsKey(i))
                {
                    ItemUI _tempItem = ItemUI.CreatNew(dropFather, i, null);
                    _tempItem.FillInfo(_tempInfo);
                    allItems[i] = _tempItem;
                }
                else
                {
                    allItems[i].FillInfo(_tempInfo);
                }
                allItems[i].gameObject.SetActive(true);
            }
            if (dropFather != null)
            {
                dropFather.Reposition();
            }
            checkDropObj.SetActive(true);
        }
        else
        {
            Debug.LogError("掉落表找不到配置ID为：" + _dropID + "的配置，请检查怪物、掉落表");
        }
    }

    private void ClickOut(GameObject go)
    {
        // Shows client message 273 with two callbacks. The first quits the dungeon and the second
        // does nothing.
        GameCenter.messageMng.AddClientMsg(273,
            (object[] args) =>
            {
                GameCenter.dungeonMng.C2S_RequestQuitDG();
            },
            (object[] args) =>
            {
            });
    }

    private void ClickGuideBtn(GameObject go)
    {
        // Requests boss data again instead of showing the guide directly; the guide opens when
        // ShowBossInfo runs on the reply event.
        GameCenter.campMng.C2S_AskCountryWarBoss();
    }

    private void ClickCloseCheck(GameObject go)
    {
        checkDropObj.SetActive(false);
    }

    public void ClickAttNpcBtn()
    {
        GameCenter.curMainPlayer.GoTraceNPC(520011);
        CloseThisGuide(0);
    }

    public void ClickDefNpcBtn()
    {
        GameCenter.curMainPlayer.GoTraceNPC(520012);
        CloseThisGuide(0);
    }

    private void ClickCloseBtn(GameObject go)
    {
        CloseThisGuide(0);
    }


    /// <summary>
    /// The entry click and the NPC and close buttons pass 0. A boss entry's drop button passes the
    /// monster's box id.
    /// </summary>
    private void CloseThisGuide(int _dropID)
    {
        if (_dropID == 0)
        {
            // Invoke looks up SetDelayClose by name, so renaming that method would stop the guide
            // from closing.
            Invoke("SetDelayClose", 0.1f);
        }
        else
        {
            ShowDropInfo(_dropID);
        }
    }

    private void SetDelayClose()
    {
        guideObj.SetActive(false);
    }
}
