/*
 * Keeps the main player's cosmetic collection in step with the server. One registered handler
 * merges each received entry into a dictionary, tracks which entry is currently worn, and raises
 * events so listeners can refresh. Outgoing requests ask for the full list, or to wear, upgrade or
 * take off an item, each sent as an action-coded message. CreateNew either builds an instance or
 * reuses the one held by the main-player manager, unregistering it before registering again so its
 * cached state starts empty.
 */
using System;
using UnityEngine;
using st.net.NetBase;

public class CosmeticMng
{
    /// <summary>  
    /// “时装” action协议号  
    /// </summary>
    public enum CosmeticActionType
    {
        /// <summary>
        /// Each value is cast to ushort and sent as the action field of an outgoing request
        /// message.
        /// </summary>
        ASKALLCOSMETIC = 1203,
        ASKWEAR = 1204,
        ASKUPGRADE = 1205,
        ASKTAKEOFF = 1206,
    }

    /// <summary>  
    /// 时装模块信息字典  
    /// </summary>  
    protected FDictionary cosmeticDic = new FDictionary();
    /// <summary>
    /// Keyed by an int config id, with CosmeticInfo values that callers must cast back from the
    /// untyped lookup.
    /// </summary>
    public FDictionary CosmeticDic
    {
        get { return cosmeticDic; }
    }

    /// <summary>  
    /// 主玩家正在穿戴的时装信息  
    /// </summary>  
    protected CosmeticInfo curWearCosInfo = null;
    public CosmeticInfo CurWearCosInfo
    {
        get { return curWearCosInfo; }
    }

    /// <summary>  
    /// 新时装  
    /// </summary>  
    public static CosmeticMng CreateNew(MainPlayerMng _main)
    {
        if (_main == null)
        {
            Debug.LogError("MainPlayerMng 为空");
            return null;
        }

        // The existing instance is kept so that references other code already holds stay valid.
        if (_main.cosmeticMng == null)
        {
            CosmeticMng newInstance = new CosmeticMng();
            newInstance.Init();
            return newInstance;
        }
        else
        {
            // UnRegist removes the handler and empties the worn entry and the dictionary before
            // Init registers the handler again.
            _main.cosmeticMng.UnRegist();
            _main.cosmeticMng.Init();
            return _main.cosmeticMng;
        }
    }

    protected void Init()
    {
        MsgHander.Regist(53574, new Action<Pt>(S2C_GetCosmetic));
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53574, new Action<Pt>(S2C_GetCosmetic));
        curWearCosInfo = null;
        cosmeticDic.Clear();
    }

    /// <summary>
    /// Merges a batch of entries, updates the worn entry and raises the change event when it moves.
    /// OnGetCosmeticEvent is raised for every message of the expected type, even when nothing
    /// changed.
    /// </summary>
    protected void S2C_GetCosmetic(Pt _pt)
    {
        pt_item_model_clothes_d146 md;
        // The as-cast yields null for any other message type, which falls through to the error log
        // in the else branch.
        md = _pt as pt_item_model_clothes_d146;

        if (md != null)
        {
            bool haveWearCos = false;
            CosmeticInfo tempInfo = null;
            //遍历该协议下发的所有数据
            for (int i = 0; i < md.item_model_clothes.Count; ++i)
            {
                if (md.item_model_clothes[i] == null)
                {
                    Debug.LogError("时装模块,d146协议 带有空数据,张三请配合后台请检查");
                    continue;
                }

                // The lookup key is the entry's type cast to int; unknown keys create a new
                // CosmeticInfo and known ones are updated in place.
                if (!cosmeticDic.ContainsKey((int)md.item_model_clothes[i].type))
                {
                    //没找到就创建新实例
                    CosmeticData nData = new CosmeticData(md.item_model_clothes[i]);
                    tempInfo = new CosmeticInfo(nData);
                    cosmeticDic.Add(nData.configID, tempInfo);
                }
                else
                {
                    //有就更新
                    tempInfo = cosmeticDic[(int)md.item_model_clothes[i].type] as CosmeticInfo;
                    tempInfo.UpdateCosmetic(md.item_model_clothes[i]);
                }

                //主角换时装
                if (tempInfo != curWearCosInfo && tempInfo.IsWear)
                {
                    curWearCosInfo = tempInfo;
                    if (OnChangeCosmeticEvent != null)
                        OnChangeCosmeticEvent();
                }

                if (tempInfo.IsWear)
                    haveWearCos = true;
            }//for

            // If no entry in this batch is worn, a previously worn entry is cleared and listeners
            // get one change event.
            if (!haveWearCos)
            {
                if (curWearCosInfo != null)
                {
                    curWearCosInfo = null;
                    if (OnChangeCosmeticEvent != null)
                        OnChangeCosmeticEvent();
                }
                curWearCosInfo = null;
            }

            //每次收到此协议就发送此事件  
            if (OnGetCosmeticEvent != null)
                OnGetCosmeticEvent();
        }
        else
        {
            Debug.LogError("获取时装信息的协议：d146 异常，后台：李四");
        }
    }

    /// <summary>  
    /// 要求所有时装信息  
    /// </summary>  
    public void C2S_AskAllCosmetic()
    {
        NetMsgMng.SendMsg(new pt_action_d002
        {
            action = (ushort)CosmeticActionType.ASKALLCOSMETIC,
        });
    }

    /// <summary>  
    /// 要求穿 某时装  
    /// </summary>  
    /// <param name="_id">时装ID</param>  
    public void C2S_AskWear(int _id)
    {
        // The int id is widened to ulong for the message's data field.
        NetMsgMng.SendMsg(new pt_action_int_d003
        {
            action = (ushort)CosmeticActionType.ASKWEAR,
            data = (ulong)_id,
        });
    }

    public void C2S_AskUpgrade(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003
        {
            action = (ushort)CosmeticActionType.ASKUPGRADE,
            data = (ulong)_id,
        });
    }

    /// <summary>  
    /// 要求脱 某时装  
    /// </summary>  
    public void C2S_AskTakeOff(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_d002
        {
            action = (ushort)CosmeticActionType.ASKTAKEOFF,
        });
    }

    /// <summary>  
    /// 是否已拥有这个时装  
    /// </summary>  
    public bool HasThisCosmetic(int _itemID)
    {
        // Maps the item id to its cosmetic config, then checks ownership by that config's id. If
        // no config exists, the method logs an error and returns false.
        DressConfigRef tempRef = ConfigMng.Instance.GetCosmeticRefByItemID(_itemID);

        if (tempRef != null)
        {
            if (CosmeticDic.ContainsKey(tempRef.id))
                return true;
        }
        else
        {
            Debug.LogError("找不到物品ID为：" + _itemID + "的时装数据，请检查时装表，策划配表负责：赵六");
        }
        return false;
    }

    /// <summary>  
    /// 获取时装信息事件  
    /// </summary>  
    public System.Action OnGetCosmeticEvent;

    /// <summary>  
    /// 更换时装事件  
    /// </summary>  
    public System.Action OnChangeCosmeticEvent;

    /// <summary>  
    /// 预览某时装的事件  
    /// </summary>  
    public System.Action<int> OnPreviewCosmeticEvent;
}
