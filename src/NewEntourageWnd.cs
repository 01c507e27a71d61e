/*
 * Builds the entourage window: it lists every entourage as a sorted icon grid, shows the selected
 * one's name, type, fight value and 3D preview, and manages soul-link slots and the fight/cancel
 * buttons with their cooldown timer. Awake asks the entourage manager for list, detail, soul-link
 * and mastery data, and the events hooked in OnEnable feed the answers back into
 * RefreshEntourageIconList, SetSoulLinkWithState, SetFigaht and the tip methods. Choosing an icon
 * goes through RefereshPreviewEntourage, which swaps curEntourageInfo, redraws labels, link state,
 * tips and buttons, and then lets SwitchSubWnd fill whichever sub-window the toggles select.
 * SetSoulLinkWithState computes emptyPosition and curLinkNum, and AddLink reads them, so that
 * method must run before a link request is meaningful. OnDisable undoes every subscription made in
 * OnEnable and on the current entourage, closes the four sub-windows and clears the preview
 * texture.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;


/// <summary>
/// Builds on GUIBase, overriding OnOpen and InitSubWndState, and uses the base members
/// curSubGUIType and SwitchToSubWnd to drive the four tabbed sub-windows.
/// </summary>
public class NewEntourageWnd : GUIBase
{
    #region 变量区
    public UILabel nameLab;
    public UISprite typeSpr;

    public UIButton fightBtn;
    public UIButton cancelFightBtn;
    public UITimer timer;

    public UILabel fightLab;

    public UIGrid uiFather;
    public UITexture modelTextrue;

    public GameObject briefTip;
    public GameObject skillTip;
    public GameObject fettersTip;

    public GameObject linkObj;
    public GameObject linkOneObj;
    public GameObject linkOneRightBtn;
    public GameObject linkTwoObj;
    public GameObject linkTwoLeftBtn;
    public GameObject linkTwoRightBtn;
    public GameObject linkThreeObj;
    public GameObject linkThreeLeftBtn;
    public GameObject otherObj;
    public GameObject isLinkingObj;
    public UIButton linkBtn;
    public UILabel linkLab;
    /// <summary>
    /// Eighteen slots, filled in order from rows 1, 2, 3 … of the soul-link config table; config
    /// rows beyond the eighteenth are not displayed.
    /// </summary>
    public EntourageLinkItem[] linkItems = new EntourageLinkItem[18];

    public UISprite mainPlayerIcon;
    public UILabel playerName;

    /// <summary>
    /// Lowest position in SoulLinkDic whose linkID is 0, or 0 when no slot is free; AddLink treats
    /// 0 as "no slot available".
    /// </summary>
    protected int emptyPosition;
    /// <summary>
    /// Occupied soul-link slots, i.e. total slots minus free ones, as of the last
    /// SetSoulLinkWithState call.
    /// </summary>
    protected int curLinkNum;

    /// <summary>
    /// Count of activated entourages (owned plus fighting) found by the last list rebuild.
    /// </summary>
    protected int howMuchEntourage;

    /// <summary>
    /// Indexed by OpenType values, so slot order must match the enum below.
    /// </summary>
    public UIToggle[] toggleArray = new UIToggle[4];
    public EntourageBriefWnd briefWnd;
    public EntourageSkillWnd skillWnd;
    public EntourageFettersWnd fettersWnd;
    public EntourageMasteryWnd masteryWnd;

    /// <summary>
    /// After a rebuild this list holds the whole display order, because the other three lists are
    /// appended onto it.
    /// </summary>
    protected List<EntourageInfo> fightList = new List<EntourageInfo>();
    protected List<EntourageInfo> gotList = new List<EntourageInfo>();
    protected List<EntourageInfo> toGetList = new List<EntourageInfo>();
    protected List<EntourageInfo> activeList = new List<EntourageInfo>();

    /// <summary>
    /// Grid rows keyed by display index; a row is created the first time its index is needed and
    /// reused by later rebuilds.
    /// </summary>
    protected Dictionary<int, NewEntourageItem> allItems = new Dictionary<int, NewEntourageItem>();
    protected EntourageInfo curEntourageInfo;

    /// <summary>
    /// Values double as indices into toggleArray.
    /// </summary>
    public enum OpenType
    {
        BRIEF = 0,
        SKILL,
        FETTERS,
        MASTERY,
    }

    /// <summary>
    /// Stays false until the first entourage is selected, so SwitchSubWnd ignores toggle changes
    /// while there is nothing to show.
    /// </summary>
    protected bool canShow;
    /// <summary>
    /// Makes the first rebuild that has rows auto-select row 0; later rebuilds keep the user's
    /// choice.
    /// </summary>
    protected bool selectFirstOne = true;

    /// <summary>
    /// Larger of the manager's EntourageCD and FightCD, compared against Time.time as an absolute
    /// end time in seconds.
    /// </summary>
    protected int curCD;

    /// <summary>
    /// Set by AddLink just before the link request, so the next SetSoulLinkWithState keeps the link
    /// panel open; cleared again at its end.
    /// </summary>
    protected bool isOpen;
    /// <summary>
    /// These two throttle Update's preview requests to one per selection change, at most once per
    /// second.
    /// </summary>
    protected int lastTryPreviewID;
    protected float lastTryPreviewTime;
    protected float previewFrame = 2f;
    #endregion

    #region override functions
    protected void Awake()
    {
        // The four requests are only sent here; their results arrive later through the events
        // hooked in OnEnable.
        GameCenter.entourageMng.C2S_EntourageAllList(EntourageActionType.ASKALL);
        GameCenter.entourageMng.C2S_EntourageAllList(EntourageActionType.ASKALLDETEILS);
        GameCenter.entourageMng.C2S_SoulLink();
        GameCenter.entourageMng.C2S_EntourageMastery();

        if (nameLab == null) UnityEngine.Debug.LogError("nameLab 预制引用为空");
        if (fightBtn == null) UnityEngine.Debug.LogError("fightBtn 预制引用为空");
        if (cancelFightBtn == null) UnityEngine.Debug.LogError("cancelFightBtn 预制引用为空");
        if (timer == null) UnityEngine.Debug.LogError("timer 预制引用为空");
        if (uiFather == null) UnityEngine.Debug.LogError("uiFather 预制引用为空");
        if (modelTextrue == null) UnityEngine.Debug.LogError("modelTextrue 预制引用为空");
        if (briefTip == null) UnityEngine.Debug.LogError("briefTip 预制引用为空");
        if (skillTip == null) UnityEngine.Debug.LogError("skillTip 预制引用为空");
        if (fettersTip == null) UnityEngine.Debug.LogError("fettersTip 预制引用为空");
        if (linkObj == null) UnityEngine.Debug.LogError("linkObj 预制引用为空");
        if (otherObj == null) UnityEngine.Debug.LogError("otherObj 预制引用为空");
        if (isLinkingObj == null) UnityEngine.Debug.LogError("isLinkingObj 预制引用为空");
        if (linkBtn == null) UnityEngine.Debug.LogError("linkBtn 预制引用为空");
        if (linkLab == null) UnityEngine.Debug.LogError("linkLab 预制引用为空");
        if (mainPlayerIcon == null) UnityEngine.Debug.LogError("mainPlayerIcon 预制引用为空");
        if (playerName == null) UnityEngine.Debug.LogError("playerName 预制引用为空");

        if (briefWnd == null) UnityEngine.Debug.LogError("briefWnd 预制引用为空");
        if (skillWnd == null) UnityEngine.Debug.LogError("skillWnd 预制引用为空");
        if (fettersWnd == null) UnityEngine.Debug.LogError("fettersWnd 预制引用为空");
        if (masteryWnd == null) UnityEngine.Debug.LogError("masteryWnd 预制引用为空");

        for (int i = 0; i < toggleArray.Length; i++)
        {
            if (toggleArray[i] == null)
            {
                UnityEngine.Debug.LogError("toggleArray 预制引用为空");
            }
        }
        for (int i = 0; i < linkItems.Length; i++)
        {
            if (linkItems[i] == null)
            {
                UnityEngine.Debug.LogError("linkItems 预制引用为空");
            }
        }

        mutualExclusion = true;

        if (linkBtn != null)
        {
            UIEventListener.Get(linkBtn.gameObject).onClick = AddLink;
        }
        if (linkOneRightBtn != null)
        {
            UIEventListener.Get(linkOneRightBtn.gameObject).onClick = LinkRightObj;
        }
        if (linkTwoLeftBtn != null)
        {
            UIEventListener.Get(linkTwoLeftBtn.gameObject).onClick = LinkTwoLeftObj;
        }
        if (linkTwoRightBtn != null)
        {
            UIEventListener.Get(linkTwoRightBtn.gameObject).onClick = LinkTwoRightObj;
        }
        if (linkThreeLeftBtn != null)
        {
            UIEventListener.Get(linkThreeLeftBtn.gameObject).onClick = LinkThreeLeftObj;
        }

        // The mastery tab is shown only when IsOpenFun reports the Entourage function with
        // argument 4 as open; a missing toggle in slot 3 would throw here.
        toggleArray[(int)OpenType.MASTERY].gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Entourage, 4));
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // OnDisable clears the preview texture, so resetting the last preview ID makes Update load
        // the model again after reopening.
        lastTryPreviewID = 0;
        lastTryPreviewTime = 0;
    }
    void Update()
    {
        // Retries only when the selection differs from the last preview and a second has passed;
        // for example a change at 10.4 after a try at 9.8 waits until 10.8. The ID is recorded
        // only when the texture exists, so without one it keeps retrying every second.
        if (curEntourageInfo != null && lastTryPreviewID != curEntourageInfo.ConfigID && Time.time - lastTryPreviewTime >= 1f)
        {
            lastTryPreviewTime = Time.time;
            if (modelTextrue != null)
            {
                GameCenter.previewManager.TryPreviewSingelEntourage(curEntourageInfo, modelTextrue);
                lastTryPreviewID = curEntourageInfo.ConfigID;
            }
        }
    }
    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        // Setting a toggle's value raises its onChange, which reaches SwitchSubWnd through the
        // delegate added in OnEnable; note that ENTOURAGE_EQ maps to the skill tab.
        switch (curSubGUIType)
        {
            case SubGUIType.ENTOURAGE_BRIEF:
                if (toggleArray[(int)OpenType.BRIEF] != null)
                {
                    toggleArray[(int)OpenType.BRIEF].value = true;
                }
                break;
            case SubGUIType.ENTOURAGE_EQ:
                if (toggleArray[(int)OpenType.SKILL] != null)
                {
                    toggleArray[(int)OpenType.SKILL].value = true;
                }
                break;
            case SubGUIType.ENTOURAGE_FETTERS:
                if (toggleArray[(int)OpenType.FETTERS] != null)
                {
                    toggleArray[(int)OpenType.FETTERS].value = true;
                }
                break;
            case SubGUIType.ENTOURAGE_MASTERY:
                if (toggleArray[(int)OpenType.MASTERY] != null)
                {
                    toggleArray[(int)OpenType.MASTERY].value = true;
                }
                break;
            default:
                break;
        }
    }
    protected void OnEnable()
    {
        GameCenter.entourageMng.OnAllEntourageEvent += Refresh;
        GameCenter.entourageMng.OnEntourageEvent += RefreshFight;
        GameCenter.entourageMng.OnUsingEntourageChangeEvent += RefreshEntourageIconList;
        // Mastery changes trigger the same full list rebuild as a change of the fighting
        // entourage.
        GameCenter.entourageMng.OnEntourageMasteryEvent += RefreshEntourageIconList;
        GameCenter.entourageMng.OnEntourageDeadEvent += SetFigaht;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += BaseUpdate;
        GameCenter.inventoryMng.OnBackpackUpdate += ShowSkillTip;
        GameCenter.entourageMng.OnSoulLinkEvent += SetSoulLink;
        for (int i = 0; i < toggleArray.Length; i++)
        {
            EventDelegate.Add(toggleArray[i].onChange, SwitchSubWnd);
        }

        if (fightBtn != null)
        {
            UIEventListener.Get(fightBtn.gameObject).onClick = EntourageUsing;
        }
    }

    protected void OnDisable()
    {
        GameCenter.entourageMng.OnAllEntourageEvent -= Refresh;
        GameCenter.entourageMng.OnEntourageEvent -= RefreshFight;
        GameCenter.entourageMng.OnUsingEntourageChangeEvent -= RefreshEntourageIconList;
        GameCenter.entourageMng.OnEntourageMasteryEvent -= RefreshEntourageIconList;
        GameCenter.entourageMng.OnEntourageDeadEvent -= SetFigaht;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= BaseUpdate;
        GameCenter.entourageMng.OnSoulLinkEvent -= SetSoulLink;
        GameCenter.inventoryMng.OnBackpackUpdate -= ShowSkillTip;
        for (int i = 0; i < toggleArray.Length; i++)
        {
            EventDelegate.Remove(toggleArray[i].onChange, SwitchSubWnd);
        }
        if (curEntourageInfo != null)
        {
            // Unhooks the selected entourage here as well, since RefereshPreviewEntourage only
            // unhooks the previous selection when a new one is chosen.
            curEntourageInfo.OnStateUpdata -= ShowSkillTip;
        }

        briefWnd.CloseUI();
        skillWnd.CloseUI();
        fettersWnd.CloseUI();
        masteryWnd.CloseUI();
        if (modelTextrue != null)
        {
            modelTextrue.mainTexture = null;
        }
    }
    #endregion

    #region 事件
    protected void RefreshFight(int _configID)
    {
        // The changed entourage's config ID is ignored; the label always shows the current
        // selection's fight value.
        if (curEntourageInfo != null && fightLab != null)
        {
            fightLab.text = "[b]" + curEntourageInfo.FightValue.ToString();
        }
    }

    protected void Refresh()
    {
        RefreshEntourageIconList();
        RefereshPreviewEntourage(curEntourageInfo);
    }

    protected void OnUsingEntourageChangeEvent()
    {
        RefreshEntourageIconList();
    }

    protected void RefreshEntourageIconList()
    {
        // Rebuilds the four buckets from scratch on each call, then concatenates them into
        // fightList as the grid order.
        fightList.Clear();
        gotList.Clear();
        toGetList.Clear();
        activeList.Clear();

        howMuchEntourage = 0;

        FDictionary eDic = GameCenter.entourageMng.EntourageDic;
        if (eDic == null)
        {
            UnityEngine.Debug.LogError("获取佣兵数据出错，程序：王五");
            return;
        }
        foreach (EntourageInfo pair in eDic.Values)
        {
            // Entries without an asset name never appear in the grid.
            if (pair.Assetname == string.Empty)
            {
                continue;
            }
            // Buckets are tested in this order: not active yet with enough souls goes to
            // activeList, active but not fighting goes to gotList, fighting goes to fightList, and
            // everything else goes to toGetList.
            if (!pair.IsActive && pair.CurSoulNum >= pair.NeedSoulNum)
            {
                activeList.Add(pair);
            }
            else if (pair.IsActive && !pair.IsUsing)
            {
                gotList.Add(pair);
                howMuchEntourage += 1;
            }
            else if (pair.IsUsing)
            {
                fightList.Add(pair);
                howMuchEntourage += 1;
            }
            else
            {
                toGetList.Add(pair);
            }
        }

        gotList.Sort(EntourageComparer.Instance);
        toGetList.Sort(EntourageNotGetComparer.Instance);

        // Final order is fighting, activatable, owned (fight value descending), then unobtained
        // (souls descending, then IndexID ascending). Example: fight [A], active [B], got [C 500,
        // D 800], toGet [E] gives A, B, D, C, E.
        gotList.AddRange(toGetList);
        activeList.AddRange(gotList);
        fightList.AddRange(activeList);

        if (uiFather != null)
        {
            for (int i = 0; i < fightList.Count; i++)
            {
                // Rows beyond the current count are left as they were, because items are only
                // added or updated here, never removed.
                if (!allItems.ContainsKey(i))
                {
                    NewEntourageItem item = NewEntourageItem.CreateNew(uiFather.transform);
                    item.SetData(fightList[i], RefereshPreviewEntourage);
                    allItems[i] = item;
                }
                else
                {
                    allItems[i].SetData(fightList[i], RefereshPreviewEntourage);
                }
            }
            //筛选后默认选中第一个item
            if (selectFirstOne && allItems.Count > 0)
            {
                // Simulates a click on the first row so it becomes the selection;
                // DontRequireReceiver avoids an error if nothing handles OnClick.
                allItems[0].gameObject.SendMessage("OnClick", allItems[0].gameObject, SendMessageOptions.DontRequireReceiver);
                selectFirstOne = false;
            }

            // Reposition runs after the rows are filled so that newly created items are laid out
            // in the grid.
            uiFather.Reposition();
            SetStateBtn();
        }
    }

    protected void SetStateBtn()
    {
        // Only activated entourages get fight, cancel and timer handling; for others all three
        // controls are hidden.
        if (curEntourageInfo != null && curEntourageInfo.IsActive)
        {
            SetFigaht();
        }
        else
        {
            if (fightBtn != null)
            {
                fightBtn.gameObject.SetActive(false);
            }
            if (cancelFightBtn != null)
            {
                cancelFightBtn.gameObject.SetActive(false);
            }
            if (timer != null)
            {
                timer.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示佣兵灵魂链接
    /// </summary>

    protected void ShowSoulLinkInfo()
    {
        // Config rows are read by key i + 1, so the table is expected to use consecutive keys
        // starting at 1; an absent key hands null to SetData.
        FDictionary dic = ConfigMng.Instance.GetSoulLinkRefTable();
        if (dic == null)
        {
            UnityEngine.Debug.LogError("获取灵魂链接数据出错，程序：王五");
            return;
        }
        for (int i = 0; i < dic.Count; i++)
        {
            if (i >= linkItems.Length)
            {
                break;
            }
            SoulLinkRef soulLinkRef = dic[i + 1] as SoulLinkRef;
            linkItems[i].SetData(soulLinkRef);
        }

        if (mainPlayerIcon != null)
        {
            mainPlayerIcon.spriteName = GameCenter.mainPlayerMng.MainPlayerInfo.IconName;
        }
        if (playerName != null)
        {
            playerName.text = "[b]" + GameCenter.mainPlayerMng.MainPlayerInfo.Name;
        }
    }

    /// <summary>
    /// 显示选择的佣兵信息
    /// </summary>
    /// <param name="_info"></param>
    protected void RefereshPreviewEntourage(EntourageInfo _info)
    {
        // Returning on a repeated selection keeps ShowSkillTip from being subscribed twice to the
        // same entourage.
        if (_info == null || _info == curEntourageInfo)
        {
            return;
        }
        briefWnd.CancelEvent();
        if (curEntourageInfo != null)
        {
            // The old selection is unhooked first, so that only the shown entourage's state
            // changes refresh the tips.
            curEntourageInfo.OnStateUpdata -= ShowSkillTip;
        }
        curEntourageInfo = _info;
        curEntourageInfo.OnStateUpdata += ShowSkillTip;
        if (nameLab != null)
        {
            nameLab.text = "[b]" + curEntourageInfo.Name;
        }
        if (fightLab != null)
        {
            fightLab.text = "[b]" + curEntourageInfo.FightValue.ToString();
        }
        if (typeSpr != null)
        {
            // Types 1, 2 and 3 choose the combat, assassin and help icons; any other value clears
            // the sprite.
            switch (curEntourageInfo.EntourageRef.type)
            {
                case 1:
                    typeSpr.spriteName = "Icon_combat";
                    break;
                case 2:
                    typeSpr.spriteName = "Icon_assassin";
                    break;
                case 3:
                    typeSpr.spriteName = "Icon_help";
                    break;
                default:
                    typeSpr.spriteName = string.Empty;
                    break;
            }
        }
        // Passing false keeps both calls from rebuilding the icon list, so the selection can be
        // redrawn without triggering another full rebuild.
        SetSoulLinkWithState(false);
        ShowTips(false);
        SetStateBtn();
        // From here on SwitchSubWnd is allowed to fill the sub-window for this entourage.
        canShow = true;
        SwitchSubWnd();
    }

    protected void SetSoulLinkWithState(bool _state)
    {
        // Reset before scanning so the loop below can pick the lowest free position from scratch.
        emptyPosition = 0;
        if (curEntourageInfo == null)
        {
            return;
        }
        ShowSoulLinkInfo();
        if (_state)
        {
            // Only the soul-link event handler passes true, because a link change can move
            // entourages between list buckets.
            RefreshEntourageIconList();
        }
        // Reopens the link panel after a link request made by AddLink, instead of falling back to
        // the other view.
        if (isOpen)
        {
            if (linkObj != null)
            {
                linkObj.SetActive(true);
            }
            if (otherObj != null)
            {
                otherObj.SetActive(false);
            }
        }

        bool isLinking = false;
        int curCanLink = 0;
        FDictionary dic = GameCenter.entourageMng.SoulLinkDic;
        if (dic == null)
        {
            UnityEngine.Debug.LogError("获取灵魂链接数据出错，程序：王五");
            return;
        }
        if (dic.Count != 0)
        {
            foreach (SoulLinkData pair in dic.Values)
            {
                if (pair.linkID == 0)
                {
                    // Keeps the smallest free position whatever the iteration order. Example: free
                    // positions 3 and 1 with 2 and 4 linked gives emptyPosition 1, curCanLink 2,
                    // and curLinkNum 4 − 2 = 2, shown as 2/4.
                    if (pair.position < emptyPosition || emptyPosition == 0)
                    {
                        emptyPosition = pair.position;
                    }
                    curCanLink += 1;
                }
                if (pair.linkID == curEntourageInfo.ConfigID)
                {
                    isLinking = true;
                }
            }
        }

        curLinkNum = dic.Count - curCanLink;
        if (linkLab != null)
        {
            linkLab.text = "[b][94E1F5FF]" + curLinkNum + "[-]/[13ef13]" + dic.Count + "[-]";
        }
        if (isLinking)
        {
            if (isLinkingObj != null)
            {
                isLinkingObj.SetActive(true);
            }
        }
        else
        {
            if (isLinkingObj != null)
            {
                isLinkingObj.SetActive(false);
            }
        }

        if (curEntourageInfo != null)
        {
            if (fightBtn != null)
            {
                // The fight button appears only for an unlinked, activated, non-fighting entourage
                // whose button is not disabled by a running cooldown.
                fightBtn.gameObject.SetActive(!isLinking && fightBtn.isEnabled && curEntourageInfo.IsActive && !curEntourageInfo.IsUsing);
            }
            if (linkBtn != null)
            {
                linkBtn.gameObject.SetActive(!isLinking && dic.Count != 0 && curEntourageInfo.IsActive && !curEntourageInfo.IsUsing);
            }
            // Clearing the flag means only the refresh right after AddLink forces the link panel
            // open.
            isOpen = false;
        }
    }

    /// <summary>
    /// 设置灵魂链接状态
    /// </summary>

    protected void SetSoulLink()
    {
        // Handler for OnSoulLinkEvent; true also rebuilds the icon list.
        SetSoulLinkWithState(true);
    }
    /// <summary>
    /// 设置出战、撤离
    /// </summary>
    protected void SetFigaht()
    {
        bool isLinking = false;
        // The longer of the two cooldowns decides when either button is usable again.
        if (GameCenter.entourageMng.EntourageCD > GameCenter.entourageMng.FightCD)
        {
            curCD = GameCenter.entourageMng.EntourageCD;
        } else
        {
            curCD = GameCenter.entourageMng.FightCD;
        }
        if (curEntourageInfo != null)
        {
            foreach (SoulLinkData pair in GameCenter.entourageMng.SoulLinkDic.Values)
            {
                if (pair.linkID == curEntourageInfo.ConfigID)
                {
                    isLinking = true;
                }
            }
            if (linkBtn != null)
            {
                // A linked or fighting entourage cannot be linked again.
                linkBtn.gameObject.SetActive(!curEntourageInfo.IsUsing && !isLinking);
            }
            if (fightBtn != null)
            {
                fightBtn.gameObject.SetActive(!curEntourageInfo.IsUsing && curCD <= Time.time && !isLinking);
            }
            if (cancelFightBtn != null)
            {
                // Cancel is offered only while fighting and after the cooldown has ended.
                cancelFightBtn.gameObject.SetActive(curEntourageInfo.IsUsing && !(curCD > Time.time));
            }
            if (timer != null)
            {
                timer.gameObject.SetActive(curCD > Time.time);
                if (curCD > Time.time)
                {
                    // Converts the game-time end into the realtime clock: curCD 130, Time.time
                    // 120.7 and realtime 125.3 give 130 − 120 + 125 = 135, about ten seconds
                    // ahead.
                    timer.StartTimer(curCD - (int)Time.time + (int)Time.realtimeSinceStartup);
                    if (fightBtn != null)
                    {
                        fightBtn.isEnabled = false;
                    }
                    if (cancelFightBtn != null)
                    {
                        cancelFightBtn.isEnabled = false;
                    }
                    // The callback uses the isLinking value computed in this call and the
                    // entourage selected when the timer fires to decide which button comes back.
                    timer.onTimeOut = (GameObject x) =>
                    {
                        if (fightBtn != null)
                        {
                            fightBtn.isEnabled = true;
                            fightBtn.gameObject.SetActive(!curEntourageInfo.IsUsing && !isLinking);
                        }
                        if (cancelFightBtn != null)
                        {
                            cancelFightBtn.isEnabled = true;
                            cancelFightBtn.gameObject.SetActive(curEntourageInfo.IsUsing);
                        }
                        timer.gameObject.SetActive(false);
                    };
                }
            }
        }
    }
    #endregion
    #region UI相关

    /// <summary>
    /// 控制显示界面
    /// </summary>
    protected void SwitchSubWnd()
    {
        // The first toggle that is on decides the tab; if none is on, the brief tab is used.
        OpenType wantToOpenType = OpenType.BRIEF;
        for (int i = 0; i < toggleArray.Length; i++)
        {
            if (toggleArray[i].value)
            {
                wantToOpenType = (OpenType)i;
                break;
            }
        }

        if (canShow)
        {
            switch (wantToOpenType)
            {
                case OpenType.BRIEF:
                    briefWnd.UpdataInfo(curEntourageInfo);
                    SwitchToSubWnd(SubGUIType.ENTOURAGE_BRIEF);
                    break;
                case OpenType.SKILL:
                    SwitchToSubWnd(SubGUIType.ENTOURAGE_EQ);
                    skillWnd.UpdateInfo(curEntourageInfo);
                    break;
                case OpenType.FETTERS:
                    SwitchToSubWnd(SubGUIType.ENTOURAGE_FETTERS);
                    fettersWnd.UpdataInfo(curEntourageInfo);
                    break;
                case OpenType.MASTERY:
                    masteryWnd.UpdateInfo(curEntourageInfo);
                    SwitchToSubWnd(SubGUIType.ENTOURAGE_MASTERY);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 佣兵出战
    /// </summary>
    /// <param name="go"></param>
    protected void EntourageUsing(GameObject go)
    {
        // Only sends the request; the buttons and list change once the manager raises its events.
        if (curEntourageInfo != null)
        {
            GameCenter.entourageMng.C2S_Entourage(curEntourageInfo.ConfigID, EntourageActionType.ASKTOFIGHT);
        }
    }

    /// <summary>
    /// 加入灵魂链接
    /// </summary>
    /// <param name="go"></param>
    public void AddLink(GameObject go)
    {
        // Checks run in order: with no free slot the client message 262 is shown; if activated
        // entourages minus linked ones is 1 or less, 335 is shown. Example: 5 active and 4 linked
        // is refused, 5 and 3 goes ahead.
        if (emptyPosition == 0)
        {
            GameCenter.messageMng.AddClientMsg(262);
        }
        else if (GameCenter.entourageMng.CurActiveEntourageNum - curLinkNum <= 1)
        {
            GameCenter.messageMng.AddClientMsg(335);
        }
        else
        {
            if (curEntourageInfo != null)
            {
                // The flag is set before the request so that the answering soul-link event keeps
                // the link panel visible.
                isOpen = true;
                GameCenter.entourageMng.C2S_AddSoulLink(curEntourageInfo.ConfigID, emptyPosition);
            }
        }
    }

    /// <summary>
    /// 下阵
    /// </summary>
    public void CancelUsing()
    {
        // Cancels through the all-list request with CANCELFIGHT instead of sending a config ID.
        GameCenter.entourageMng.C2S_EntourageAllList(EntourageActionType.CANCELFIGHT);
    }
    /// <summary>
    /// 打开灵魂链接界面
    /// </summary>
    public void OpenLinkObj()
    {
        // Opens the link panel on page one and hides the rest of the window.
        if (linkObj != null)
        {
            linkObj.SetActive(true);
        }
        if (linkOneObj != null)
        {
            linkOneObj.SetActive(true);
        }
        if (linkTwoObj != null)
        {
            linkTwoObj.SetActive(false);
        }
        if (linkThreeObj != null)
        {
            linkThreeObj.SetActive(false);
        }
        if (otherObj != null)
        {
            otherObj.SetActive(false);
        }
    }
    /// <summary>
    /// 灵魂链接第一页右按钮
    /// </summary>
    /// <param name="_obj"></param>

    public void LinkRightObj(GameObject _obj)
    {
        // The link panel has three pages and each arrow shows exactly one of them: page one right
        // goes to page two.
        if (linkOneObj != null)
        {
            linkOneObj.SetActive(false);
        }
        if (linkTwoObj != null)
        {
            linkTwoObj.SetActive(true);
        }
        if (linkThreeObj != null)
        {
            linkThreeObj.SetActive(false);
        }
    }

    /// <summary>
    /// 灵魂链接第二页左按钮
    /// </summary>
    /// <param name="_obj"></param>
    public void LinkTwoLeftObj(GameObject _obj)
    {
        // Page two left goes back to page one.
        if (linkOneObj != null)
        {
            linkOneObj.SetActive(true);
        }
        if (linkTwoObj != null)
        {
            linkTwoObj.SetActive(false);
        }
        if (linkThreeObj != null)
        {
            linkThreeObj.SetActive(false);
        }
    }
    /// <summary>
    /// 灵魂链接第二页右按钮
    /// </summary>
    /// <param name="_obj"></param>
    public void LinkTwoRightObj(GameObject _obj)
    {
        // Page two right goes on to page three.
        if (linkOneObj != null)
        {
            linkOneObj.SetActive(false);
        }
        if (linkTwoObj != null)
        {
            linkTwoObj.SetActive(false);
        }
        if (linkThreeObj != null)
        {
            linkThreeObj.SetActive(true);
        }
    }
    /// <summary>
    /// 灵魂链接第三页左按钮
    /// </summary>
    /// <param name="_obj"></param>
    public void LinkThreeLeftObj(GameObject _obj)
    {
        // Page three left goes back to page two.
        if (linkOneObj != null)
        {
            linkOneObj.SetActive(false);
        }
        if (linkTwoObj != null)
        {
            linkTwoObj.SetActive(true);
        }
        if (linkThreeObj != null)
        {
            linkThreeObj.SetActive(false);
        }
    }

    /// <summary>
    /// 关闭灵魂链接界面
    /// </summary>
    public void CloseLinkObj()
    {
        // Restores the other view that OpenLinkObj hid.
        if (linkObj != null)
        {
            linkObj.SetActive(false);
        }
        if (otherObj != null)
        {
            otherObj.SetActive(true);
        }
    }

    #endregion

    #region tips
    /// <summary>
    /// Shared handler for backpack updates, coin changes and the selected entourage's state
    /// updates; it refreshes the badges and rebuilds the list.
    /// </summary>
    protected void ShowSkillTip()
    {
        ShowTips(true);
    }

    protected void ShowTips(bool _state)
    {
        if (curEntourageInfo != null)
        {
            if (briefTip != null)
            {
                // The brief tab badge lights when the entourage can be starred up or obtained.
                briefTip.SetActive(curEntourageInfo.CanUpStar || curEntourageInfo.CanGet);
            }
            if (skillTip != null)
            {
                skillTip.SetActive(curEntourageInfo.CanUpSkill);
            }
            if (fettersTip != null)
            {
                fettersTip.SetActive(curEntourageInfo.FettersCanLvUp);
            }

            // A rebuild is needed here because the change that raised the tip may also move the
            // entourage into another bucket.
            if (_state)
            {
                RefreshEntourageIconList();
            }
        }
    }
    #endregion

    protected void BaseUpdate(ActorBaseTag tag, int _value, bool _state)
    {
        // Only coin changes matter; every other attribute tag is ignored.
        switch (tag)
        {
            // 金币
            case ActorBaseTag.Coin:
                ShowSkillTip();
                break;
        }
    }
    #region 排序
    /// <summary>
    /// 出战佣兵排序规则
    /// </summary>
    public class EntourageComparer : IComparer<EntourageInfo>
    {
        /// <summary>
        /// Lazily created shared instance; the comparer holds no state, so one instance serves
        /// every sort.
        /// </summary>
        private static EntourageComparer instance;

        private EntourageComparer() { }

        public static EntourageComparer Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EntourageComparer();
                }

                return instance;
            }
        }

        public int Compare(EntourageInfo _x, EntourageInfo _y)
        {
            // A null entry is logged and treated as equal, so the sort goes on instead of
            // throwing.
            if (_x == null || _y == null)
            {
                UnityEngine.Debug.LogError("排序失败");
                return 0;
            }

            if (_x != null || _y != null)
            {
                // Arguments are swapped to sort by fight value descending; equal values return 0,
                // and List.Sort does not keep the original order of ties.
                int wegeh = _y.FightValue.CompareTo(_x.FightValue);

                if (wegeh != 0)
                {
                    return wegeh;
                }
            }

            return 0;
        }
    }
    /// <summary>
    /// 未获得出战佣兵排序规则
    /// </summary>
    public class EntourageNotGetComparer : IComparer<EntourageInfo>
    {
        private static EntourageNotGetComparer instance;

        private EntourageNotGetComparer() { }

        public static EntourageNotGetComparer Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EntourageNotGetComparer();
                }

                return instance;
            }
        }

        public int Compare(EntourageInfo _x, EntourageInfo _y)
        {
            if (_x == null || _y == null)
            {
                UnityEngine.Debug.LogError("排序失败");
                return 0;
            }

            if (_x != null || _y != null)
            {
                int wegeh;

                // Souls descending first, then IndexID ascending. Example: x (30 souls, ID 5) and
                // y (30 souls, ID 2) tie on souls, then 5 vs 2 returns positive, so y comes first.
                wegeh = _y.CurSoulNum.CompareTo(_x.CurSoulNum);

                if (wegeh != 0)
                {
                    return wegeh;
                }

                wegeh = _x.IndexID.CompareTo(_y.IndexID);

                if (wegeh != 0)
                {
                    return wegeh;
                }
            }

            return 0;
        }
    }
    #endregion
}
