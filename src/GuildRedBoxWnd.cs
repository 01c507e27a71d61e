/*
 * Window for sending guild red packets. Awake asks the server for the times and for the current
 * packet info. Refresh runs on open and on the timer event; it binds each config entry to one of
 * the preplaced row slots and shows or hides the countdown. RefreshInfo runs only on the info
 * event. It shows whether a packet is currently out, who sent it, its diamond amount and how many
 * remain.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildRedBoxWnd : GUIBase
{
    /// <summary>
    /// Rows already bound, keyed by config id; ids without a slot never enter it.
    /// </summary>
    private Dictionary<int, GuildRedBoxUI> allItems;

    public GameObject clostBtn;
    public UITimer timers;
    public GameObject timerObj;

    /// <summary>
    /// Preplaced rows indexed by config id minus one; they are not instantiated at runtime.
    /// </summary>
    public GuildRedBoxUI[] prefab;

    //自主发红包
    public GameObject noneObj;
    public GameObject hasObj;
    public UILabel nowNum;//剩余数量
    public GameObject lastObj;//本轮为最后一个
    public UISprite icon;
    public UILabel playerName;
    public UILabel diamond;

    public GuildRedBoxWnd()
    {
        allItems = new Dictionary<int, GuildRedBoxUI>();
        // Three-slot default for ids 1 to 3.
        prefab = new GuildRedBoxUI[3];
    }

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        if (clostBtn != null)
        {
            UIEventListener.Get(clostBtn.gameObject).onClick = ClickClose;
        }

        // Requests go out once, when the window object first wakes, ahead of OnOpen.
        GameCenter.guildMng.C2S_RequestRedBoxTimes();
        GameCenter.guildMng.C2S_RequestRedBoxInfo();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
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
            GameCenter.guildMng.OnGuildRedBoxTimerUpdate += Refresh;
            GameCenter.guildMng.OnGuildRedBoxInfoUpdate += RefreshInfo;
        }
        else
        {
            GameCenter.guildMng.OnGuildRedBoxTimerUpdate -= Refresh;
            GameCenter.guildMng.OnGuildRedBoxInfoUpdate -= RefreshInfo;
        }
    }

    private void ClickClose(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDREDBOX);
    }

    private void Refresh()
    {
        FDictionary guildRedBoxRectTable= ConfigMng.Instance.GetGuildRedBoxRefTable();
        foreach(GuildRedBoxRef refData in guildRedBoxRectTable.Values)
        {
            if (!allItems.ContainsKey(refData.id))
            {
                // Id 2 binds prefab[1]. Ids above the slot count, or with an empty slot, are
                // skipped and retried on each Refresh.
                if ((refData.id <= prefab.Length) && (prefab[refData.id - 1] != null))
                {
                    prefab[refData.id - 1].SetData(guildRedBoxRectTable[refData.id] as GuildRedBoxRef);
                    allItems.Add(refData.id, prefab[refData.id - 1]);
                }
            }
            else
            {
                allItems[refData.id].SetData(guildRedBoxRectTable[refData.id] as GuildRedBoxRef);
                allItems[refData.id].gameObject.SetActive(true);
            }
        }

        // A positive RedBoxTimes shows the countdown. GuildRedBoxUI hides its send button on the
        // same test.
        if (GameCenter.guildMng.RedBoxTimes > 0)
        {
            if (timerObj != null)
            {
                timerObj.SetActive(true);
            }

            if (timers != null)
            {
                timers.gameObject.SetActive(true);
                timers.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
                // The end point is RedBoxTimes plus the whole seconds since startup: 120 at 1000.7
                // s gives 1120.
                timers.StartTimer(GameCenter.guildMng.RedBoxTimes + (int)Time.realtimeSinceStartup);
                // On expiry this hides the countdown and asks the server again for the times; the
                // window stays subscribed to the timer event.
                timers.onTimeOut = (obj) =>
                {
                    timers.gameObject.SetActive(false);
                    if (timerObj != null)
                    {
                        timerObj.SetActive(false);
                    }
                    GameCenter.guildMng.C2S_RequestRedBoxTimes();
                };
            }
        }
        else
        {
            if (timerObj != null)
            {
                timerObj.SetActive(false);
            }

            if (timers != null)
            {
                timers.gameObject.SetActive(false);
            }
        }
    }

    private void RefreshInfo()
    {
        // HasUID 0 shows the empty panel; any other value shows the sender's details.
        if (GameCenter.guildMng.HasUID == 0)
        {
            if (noneObj != null)
            {
                noneObj.SetActive(true);
            }

            if (hasObj != null)
            {
                hasObj.SetActive(false);
            }
        }
        else
        {
            if (noneObj != null)
            {
                noneObj.SetActive(false);
            }

            if (hasObj != null)
            {
                hasObj.SetActive(true);
            }

            // Zero remaining shows the last-one marker instead of the count.
            if (GameCenter.guildMng.HasRestRedCount == 0)
            {
                if (nowNum != null)
                {
                    nowNum.gameObject.SetActive(false);
                }

                if (lastObj != null)
                {
                    lastObj.SetActive(true);
                }
            }
            else
            {
                if (lastObj != null)
                {
                    lastObj.SetActive(false);
                }

                if (nowNum != null)
                {
                    nowNum.gameObject.SetActive(true);
                    // The total comes from the config entry matching the sent diamond amount,
                    // giving for example "4/10". With no match, the label keeps its old text.
                    GuildRedBoxRef redBoxRef =  ConfigMng.Instance.GetGuildRedBoxDiamondRef(GameCenter.guildMng.SendDiamond);
                    if (redBoxRef != null)
                    {
                        nowNum.text = GameCenter.guildMng.HasRestRedCount + "/" + redBoxRef.giveNumVal;
                    }
                }
            }
            

            if (icon != null)
            {
                // The Prof value picks the head icon from player config. With no config found, the
                // old sprite stays.
                PlayerConfig player = ConfigMng.Instance.GetPlayerConfig(GameCenter.guildMng.Prof);
                if (player != null)
                {
                    icon.spriteName = player.res_head_Icon;
                }
            }

            if (playerName != null)
            {
                playerName.text = GameCenter.guildMng.Name;
            }

            if (diamond != null)
            {
                diamond.text = GameCenter.guildMng.SendDiamond.ToString();
            }
        }
    }
}
