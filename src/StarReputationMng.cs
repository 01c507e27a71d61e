/*
 * Handles one activity request and its reply: Init registers a handler for message 54310 that
 * raises OnGetStarData when the reply arrives, and C2S_SendJson sends action 1346 with an empty
 * data string. CreateNew either builds a new instance or resets the one GameCenter already holds.
 */
using System;
using st.net.NetBase;

public class StarReputationMng
{ 
    public Action OnGetStarData;
    public Action OnOpenUpdate;
    //创建 star对象
    public static StarReputationMng CreateNew()
    {
        if(GameCenter.starReputationMng == null)
        {
            StarReputationMng starReputationMng = new StarReputationMng();
            starReputationMng.Init();
            return starReputationMng;
        }
        else
        {
            // On the reused instance, UnRegist removes the handler before Init adds it again.
            GameCenter.starReputationMng.UnRegist();
            GameCenter.starReputationMng.Init();
            return GameCenter.starReputationMng;
        }
    }

    //绑定协议
    void Init()
    {
        MsgHander.Regist(54310, S2C_GetStarIsOnpen);
    }

    //解绑协议
    void UnRegist()
    {
        MsgHander.UnRegist(54310, S2C_GetStarIsOnpen);
    }

    //请求活动转回
    protected void S2C_GetStarIsOnpen(Pt _pt)
    {
        pt_good_terrace_activity_d426 _info = _pt as pt_good_terrace_activity_d426;
        if (OnGetStarData != null)
        {
            OnGetStarData();
        }
    }

    //请求活动
    public void C2S_SendJson()
    {
        pt_action_string_d004 _pksend = new pt_action_string_d004();
        _pksend.action = 1346;
        _pksend.data = string.Empty;
        NetMsgMng.SendMsg(_pksend);
    }

}
