/*
 * Holds costume-suit state received from the server. Init registers S2C_GetSuit for message 53858
 * and UnRegist removes it. CreateNew unregisters before re-initialising an existing manager, so
 * its handler is removed before being added again. C2S_AskSuitData sends an action request, and
 * the reply fills suitDic and raises OnGetSuitEvent.
 */
using UnityEngine;
using st.net;
/// <summary>
/// 时装套装
/// </summary>
public class SuitMng
{
    protected FDictionary suitDic = new FDictionary();
    /// <summary>
    /// 换装
    /// </summary>
    public System.Action OnChangeSuit;
    /// <summary>
    /// 套装预览
    /// </summary>
    public System.Action<int> OnSuitPreview;
    /// <summary>
    /// 获取套装数据
    /// </summary>
    public System.Action OnGetSuitEvent;

    /// <summary>
    /// 是否全都装备
    /// </summary>
    public bool isWear = false;
    public FDictionary SuitDic
    {
        get
        {
            return suitDic;
        }
    }

    /// <summary>
    /// When main already has a manager, that instance is re-registered and returned; a new instance
    /// is returned without being stored on main here.
    /// </summary>
    public static SuitMng CreateNew(MainPlayerMng main)
    {
        if (main == null)
        {
            Debug.LogError("MainPlayerMng 为空");
            return null;
        }
        if (main.suitMng == null)
        {
            SuitMng mng = new SuitMng();
            mng.Init();
            return mng;
        }
        else
        {
            main.suitMng.UnRegist();
            main.suitMng.Init();
            return main.suitMng;
        }
    }

    protected void Init()
    {
        MsgHander.Regist(53858, S2C_GetSuit);
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53858, S2C_GetSuit);
    }

    //获得全套装
    protected void S2C_GetSuit(NetBase.Pt pt)
    {
        pt_dress_suit_data_d262 data = pt as pt_dress_suit_data_d262;
        if (data != null)
        {
            // Entries are keyed by list position, not suit id. For example, a reply of two suits
            // after an earlier reply of three updates keys 0 and 1 and leaves key 2 untouched.
            for (int i = 0; i < data.dress_suit_list.Count; i++)
            { 
                if (!suitDic.ContainsKey(i))
                {
                    MSuitInfo meta = new MSuitInfo((int)data.dress_suit_list[i].id);
                    suitDic.Add(i,meta);
                }
                else
                {
                    MSuitInfo exist = suitDic[i] as MSuitInfo;  
                    exist.Update((int)data.dress_suit_list[i].id);
                }
 
            }
            if (OnGetSuitEvent != null)
            {
                OnGetSuitEvent();
            }
        }
        else
        {
            Debug.LogError("返回套装数据为空");
        }
    }

    //请求套装数据
    public void C2S_AskSuitData()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 85;//请求套装状态
        NetMsgMng.SendMsg(pt);
    }
}
