/*
 * Shows a guild window where the player picks one of their active heroes to rent out. When the
 * expedition manager raises OnGetMyRentHeroEvent, Refresh rebuilds the hero list from the
 * entourage data. It reuses one head item per hero ID and then sends an OnClick message to the
 * current head, or to the first head if none is selected. ClickHead stores the chosen hero in
 * curSingle and fills the detail panel. It then uses the manager's RentCdTime and MyRentHeroID to
 * choose between a cooldown timer and the rent or cancel-rent buttons. ClickRent sends a rent
 * request for curSingle.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroGuildRentWnd : GUIBase
{
    public GameObject closeBtn;
    public UIButton heroExpeBtn; //远展按键
    public UIButton rentBtn;
    public UITimer cdTimer;      //剩余时间
    public UIButton cancelRentBtn;//取消出租

    public UITexture modelTextrue;
    public UIGrid uiFather;
    public UILabel levelLab;
    public UISlider lvSlider;
    public UILabel sliderNumLab;
    public UILabel nameLab;
    public UISprite typeSpr;
    public UILabel fightLab;
    public UISlider starSlider;
    public UILabel bgTextLab;

    /// <summary>
    /// Head items keyed by hero ID. They are created once and updated on later refreshes, and no
    /// entry is removed here, so an item stays in the grid after its hero leaves the list.
    /// </summary>
    protected Dictionary<int, NewEntourageItem> allHeadItems = new Dictionary<int, NewEntourageItem>();
    protected List<HeroExpeditionSingle> myHeroList = new List<HeroExpeditionSingle>();
    /// <summary>
    /// Hero whose details are shown. Only ClickHead sets it; ClickRent and the reselect step in
    /// Refresh read it.
    /// </summary>
    protected HeroExpeditionSingle curSingle;
    /// <summary>
    /// Sets the window flags, sends the cancel-rent request as soon as the object wakes, and wires
    /// each button only if it is assigned in the inspector.
    /// </summary>
    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        GameCenter.heroExpeditionMng.C2S_CancelRent();
        if (rentBtn != null)
        {
            UIEventListener.Get(rentBtn.gameObject).onClick = ClickRent;
        }
        if (cancelRentBtn != null)
        {
            UIEventListener.Get(cancelRentBtn.gameObject).onClick = ClickCancelRent;
        }
        if(heroExpeBtn != null)
        {
            UIEventListener.Get(heroExpeBtn.gameObject).onClick = ClickExped;
        }
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseWnd;
        }
    }
    
    /// <summary>
    /// Refresh is subscribed while the window is bound and removed when it is unbound, so a closed
    /// window does not redraw on manager events.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.heroExpeditionMng.OnGetMyRentHeroEvent += Refresh;
        }
        else
        {
            GameCenter.heroExpeditionMng.OnGetMyRentHeroEvent -= Refresh;
        }
    }
    
    protected void Refresh()
    {
        // The list is rebuilt from scratch on every refresh, and only entourage entries with
        // IsActive set become candidates.
        myHeroList.Clear();
        FDictionary dic = GameCenter.entourageMng.EntourageDic;
        if (dic == null)
        {
            // With no dictionary the list stays empty, so the grid pass below creates nothing and
            // selects nothing.
            Debug.LogError("佣兵数据读取错误，张三");
        }
        else
        {
            foreach (EntourageInfo d in dic.Values)
            {
                if (d.IsActive)
                {
                    HeroExpeditionSingle expBook = new HeroExpeditionSingle(d);
                    myHeroList.Add(expBook);
                }
            }
        }
        if (uiFather != null)
        {
            for (int n = 0; n < myHeroList.Count; n++)
            {
                // The hero ID is the key, so a hero already shown gets its existing head refilled
                // instead of a duplicate.
                if (!allHeadItems.ContainsKey(myHeroList[n].heroID))
                {
                    NewEntourageItem head = NewEntourageItem.CreateNew(uiFather.transform);
                    head.SetHeroExData(myHeroList[n], true, ClickHead);
                    allHeadItems[myHeroList[n].heroID] = head;
                }
                else
                {
                    allHeadItems[myHeroList[n].heroID].SetHeroExData(myHeroList[n],true,ClickHead);
                }

            }
            // Runs after all heads exist so that newly created ones are laid out too.
            uiFather.Reposition();
            // Keeps the previous selection if there is one; otherwise it picks the first listed
            // hero. For example, three heroes and no selection send OnClick to the head of
            // myHeroList[0].
            if (curSingle != null)
            {
                allHeadItems[curSingle.heroID].gameObject.SendMessage("OnClick", allHeadItems[curSingle.heroID], SendMessageOptions.DontRequireReceiver);
            }
            else if (myHeroList.Count > 0)
            {
                allHeadItems[myHeroList[0].heroID].gameObject.SendMessage("OnClick", allHeadItems[myHeroList[0].heroID], SendMessageOptions.DontRequireReceiver);
            }

        }
    }

    protected void ClickHead(HeroExpeditionSingle _data)
    {
        // This is a reference check: clicking the same data object again changes nothing,
        // including the button and timer state.
        if (_data == curSingle)
        {
            return;
        }
        curSingle = _data;
        if (levelLab!=null)
        {
            levelLab.text = "[b]" + _data.heroLevel;
        }
        if (nameLab != null)
        {
            nameLab.text = "[b]"+ _data.enInfo.Name;
        }
        if (lvSlider!=null)
        {
            // Fraction of the way to the next level; for example, CurExp 300 and NextLvExp 1200
            // give 0.25.
            lvSlider.value = _data.enInfo.CurExp / (float)_data.enInfo.NextLvExp;
        }
        if (sliderNumLab!=null)
        {
            sliderNumLab.text = "[b]" + _data.enInfo.CurExp + "/" + _data.enInfo.NextLvExp;
        }
        if (typeSpr != null)
        {
            typeSpr.spriteName = _data.enInfo.EntourageType(_data.enInfo.EntourageRef.type);
        }
        if (fightLab!=null)
        {
            fightLab.text = "[b]"+ _data.fightValue;
        }
        if (starSlider!=null)
        {
            // Stars map onto a six-step bar, so 3 stars give 0.5.
            starSlider.value = _data.starNum / 6f;
        }
        if (bgTextLab!=null)
        {
            bgTextLab.text = "[b]" + _data.enInfo.EntourageDes;
        }
        if (modelTextrue!=null)
        {
            GameCenter.previewManager.TryPreviewSingelEntourage(_data.heroID, modelTextrue);
        }
        // If this ID matches the selected hero, the cancel button is offered instead of the rent
        // button.
        int rentID = GameCenter.heroExpeditionMng.MyRentHeroID;//已经出租的英雄ID
        int needTime = GameCenter.heroExpeditionMng.RentCdTime;
        // A nonzero cooldown hides both buttons. The timer end is the current real time plus the
        // cooldown: 600 seconds at time 100 gives 700. When it runs out, SetRentBtn uses the
        // rentID captured at click time.
        if (needTime!=0)
        {
            rentBtn.gameObject.SetActive(false);
            cancelRentBtn.gameObject.SetActive(false);
            if (cdTimer != null)
            {
                cdTimer.gameObject.SetActive(true);
                cdTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
                cdTimer.StartTimer(needTime + (int)UnityEngine.Time.realtimeSinceStartup);
                cdTimer.onTimeOut = delegate(GameObject x)
                {
                    SetRentBtn(rentID == _data.heroID);
                };
            }
        }
        else
        {
            if (cdTimer != null)
            {
                cdTimer.gameObject.SetActive(false);
            }
            SetRentBtn(rentID == _data.heroID);
        }
    }
    /// <summary>
    /// True means the selected hero is the rented one, so only the cancel button shows; false shows
    /// only the rent button.
    /// </summary>
    protected void SetRentBtn(bool _state)
    {
        if (_state)
        {
            rentBtn.gameObject.SetActive(false);
            cancelRentBtn.gameObject.SetActive(true);
        }
        else
        {
            rentBtn.gameObject.SetActive(true);
            cancelRentBtn.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Does nothing until a hero has been selected; the hero ID is sent as an unsigned 64-bit
    /// value.
    /// </summary>
    protected void ClickRent(GameObject go)
    {
        if (curSingle!=null)
        {
            GameCenter.heroExpeditionMng.C2S_RentMyHero((ulong)curSingle.heroID);
        }
    }
    protected void ClickCancelRent(GameObject go)
    {

    }

    protected void ClickExped(GameObject go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.HEROEXPEDITION);
    }
    /// <summary>
    /// Releases this window first, then opens the guild main window on its daily sub-page.
    /// </summary>
    private void CloseWnd(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.HERORENT);
        GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN, SubGUIType.GUILDEDAILY);
    }


}
