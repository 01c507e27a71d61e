/*
 * Keeps the client's table of titles keyed by ID and the title currently worn, in step with server
 * messages. CreateNew builds or reinitialises the instance and registers three message handlers;
 * on reuse it unregisters them first, so they are not registered twice. C2S_AskTitle fills the
 * table from config and then asks the server. The server's list reply marks which titles are owned
 * and sets the worn one. Setting CurUseTitle pushes its ID (0 for none) to the main player's info,
 * and the UpdateTitle and RefreshState callbacks let listeners react.
 */
using System.Collections.Generic;
using st.net.NetBase;
using System;

public class TitleMng
{
    private Dictionary<int, TitleInfo> titleDictionary;
    //当前使用的称号
    private TitleInfo curUseTitle;

    public Dictionary<int, TitleInfo> TitleDictionary
    {
        get { return titleDictionary; }
    }

    public TitleInfo CurUseTitle
    {
        get { return curUseTitle; }
        set 
        {
            // Assigning the same reference does nothing, so the main player's title is updated
            // only on a real change.
            if (this.curUseTitle != value)
            {
                curUseTitle = value;
                if (curUseTitle != null)
                {
                    GameCenter.mainPlayerMng.MainPlayerInfo.UpdateTitle(curUseTitle.ID);
                }
                else
                {
                    GameCenter.mainPlayerMng.MainPlayerInfo.UpdateTitle(0);
                }
            }
        }
    }

    public Action<TitleInfo> UpdateTitle;

    public Action RefreshState;

    public TitleMng()
    {
        titleDictionary = new Dictionary<int, TitleInfo>();
    }

    /// <summary>
    /// The ref parameter lets the caller's field receive the new instance when it was null.
    /// </summary>
    public static TitleMng CreateNew(ref TitleMng _titleMng)
    {
        if (_titleMng == null)
        {
            _titleMng = new TitleMng();
            _titleMng.Init();
        }
        else
        {
            _titleMng.UnRegist();
            _titleMng.Init();
        }

        return _titleMng;
    }
    protected virtual void Init()
    {
        MsgHander.Regist((int)MsgID.s2c_return_titles, S2C_GetTitleList);
        MsgHander.Regist((int)MsgID.s2c_use_someone_title, S2C_GetUseTitle);
        MsgHander.Regist((int)MsgID.s2c_acquire_new_title, S2C_UnlockTitle);
    }

    protected virtual void UnRegist()
    {
        MsgHander.UnRegist((int)MsgID.s2c_return_titles, S2C_GetTitleList);
        MsgHander.UnRegist((int)MsgID.s2c_use_someone_title, S2C_GetUseTitle);
        MsgHander.UnRegist((int)MsgID.s2c_acquire_new_title, S2C_UnlockTitle);
    }

    private void S2C_GetTitleList(Pt _pt)
    {
        pt_ret_titles_e10b msg = _pt as pt_ret_titles_e10b;
        if (msg != null)
        {
            List<title_obj> titleObject = msg.titles;
            // tempDic collects only the titles in this reply, so the next loop can tell which held
            // titles the server no longer lists.
            Dictionary<int, TitleInfo> tempDic = new Dictionary<int, TitleInfo>();
            for (int i = 0; i < titleObject.Count; i++)
            {
                TitleInfo titleInfo = new TitleInfo(titleObject[i]);
                if (titleInfo != null && titleInfo.IsShowTitle)
                {
                    titleDictionary[titleInfo.ID] = titleInfo;
                    tempDic[titleInfo.ID] = titleInfo;
                }
            }
            // A shown title marked HadGot but missing from the reply has HadGot cleared, and no
            // entry is removed. For example, if 3 and 5 are held as got and the reply lists only
            // 5, then 3 becomes not got.
            foreach (var item in titleDictionary.Values)
            {
                if (item.IsShowTitle && item.HadGot)
                {
                    if (!tempDic.ContainsKey(item.ID))
                    {
                        item.HadGot = false;
                    }
                }
            }
            // A used value of 0 means no title is worn; any other value is looked up in the table
            // after a cast to int.
            if (msg.used == 0)
            {
                CurUseTitle = null;
            }
            else
            {
                CurUseTitle = titleDictionary[(int)msg.used];
            }
            //接受请求称号的消息
            if (UpdateTitle != null)
            {
                UpdateTitle(this.CurUseTitle);
            }
        }
    }

    private void S2C_GetUseTitle(Pt _pt)
    {
        pt_use_someone_title_e10c msg = _pt as pt_use_someone_title_e10c;
        if (msg != null)
        {
            if (msg.title == 0)
            {
                CurUseTitle = null;
            }
            else
            {
                CurUseTitle = titleDictionary[(int)msg.title];
            }
            // Unlike the list reply, this path also updates the head text above the main player
            // and fires RefreshState.
            ChangeTitle(CurUseTitle);
            if (UpdateTitle != null)
            {
                UpdateTitle(this.CurUseTitle);
            }
            if (RefreshState != null)
            {
                RefreshState();
            }
        }
    }

    protected void ChangeTitle(TitleInfo _info)
    {
        if (_info != null)
        {
            GameCenter.curMainPlayer.headTextCtrl.SetTitle(_info.Name);
        }
        else
        {
            GameCenter.curMainPlayer.headTextCtrl.SetTitle(string.Empty);
        }
    }

    private void S2C_UnlockTitle(Pt _pt)
    {
        pt_acquire_new_title_e10a msg = _pt as pt_acquire_new_title_e10a;
        if (msg != null)
        {
            // The new title is stored only when IsShowTitle is set, but client message 145 is
            // raised with its config name either way. UpdateTitle is passed the worn title, not
            // the new one.
            TitleInfo titleInfo = new TitleInfo((int)msg.title, true);
            if (titleInfo != null && titleInfo.IsShowTitle)
            {
                titleDictionary[(int)msg.title] = titleInfo;
            }
            GameCenter.messageMng.AddClientMsg(145, titleInfo.TitleRef.name);
            if (UpdateTitle != null)
            {
                UpdateTitle(this.CurUseTitle);
            }
        }
    }


    public void C2S_AskTitle()
    {
        // The table is rebuilt from config before the request goes out, so the reply handler
        // overlays server state on a full list.
        GetAllTitle();
        pt_action_d002 askAttr = new pt_action_d002();
        askAttr.action = (ushort)MsgID.c2s_load_self_titles;
        NetMsgMng.SendMsg(askAttr);
    }

    public void C2S_UseTitle(int _titleID)
    {
        pt_action_int_d003 askAttr = new pt_action_int_d003();
        askAttr.action = (ushort)MsgID.c2s_use_title;
        askAttr.data = (ulong)_titleID;
        NetMsgMng.SendMsg(askAttr);
    }

    private void GetAllTitle()
    {
        // Clearing drops every earlier entry, including server-sent ones; only config titles with
        // IsShowTitle are added back.
        titleDictionary.Clear();
        List<TitlesRef> showList = ConfigMng.Instance.TitlesList();

        for (int j = 0; j < showList.Count; j++)
        {
            TitleInfo titleInfo = new TitleInfo(showList[j].id);
            SetTitleDictionary(titleInfo);
        }
    }
    private void SetTitleDictionary(TitleInfo _info)
    {
        if (_info != null && _info.IsShowTitle)
        {
            titleDictionary[_info.ID] = _info;
        }
    }
}
