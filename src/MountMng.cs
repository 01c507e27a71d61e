/*
 * Keeps the main player's mount state in step with the server and sends the player's mount
 * requests. Init registers four message handlers and subscribes to the player's base and backpack
 * updates, and UnRegist undoes the same set, so the two must stay paired. The full-info message
 * rebuilds the skin dictionary and the current MountInfo, property messages patch that MountInfo,
 * and ride broadcasts update the mount of whichever player they name. After state changes,
 * MountTip recomputes the mount red point.
 */
using System;
using UnityEngine;
using st.net.NetBase;

public class MountMng
{
    protected MainPlayerMng main;
    protected MountInfo curMountInfo;
    /// <summary>
    /// Skin entries keyed by their type, refilled from scratch on each full-info message.
    /// </summary>
    FDictionary mountDic;
    /// <summary>
    /// Current skin id as last sent by the server, from either the full-info message or a ride
    /// broadcast for the main player.
    /// </summary>
    int curUse;

    public MountMng()
    {
        mountDic = new FDictionary();
    }

    /// <summary>
    /// Returns null without creating anything when _main is null. If the player already has a
    /// manager, that same instance is unregistered and initialised again rather than replaced, so
    /// the handlers are not registered twice; its skin dictionary and curUse are kept until the
    /// next full-info message.
    /// </summary>
    public static MountMng CreateNew(MainPlayerMng _main)
    {
        if (_main == null)
        {
            Debug.LogError("MainPlayerMng 为空");
            return null;
        }
        if (_main.mountMng == null)
        {
            MountMng _mng = new MountMng();
            _mng.Init(_main);
            return _mng;
        }
        else
        {
            _main.mountMng.UnRegist();
            _main.mountMng.Init(_main);
            return _main.mountMng;
        }
    }

    protected void Init(MainPlayerMng _main)
    {
        main = _main;
        // The handlers are registered even when _main is null; only the event subscriptions below
        // depend on it.
        MsgHander.Regist(57617, S2C_GetMountInfo);  // 返回坐骑 ALL
        MsgHander.Regist(57618, S2C_MountChange);  // 返回坐骑 ALL
        MsgHander.Regist(57619, S2C_GetMountSkin);  // 返回坐骑 ALL
        MsgHander.Regist(57620, S2C_OnMountRideUpdate);  // 返回坐骑 ALL

        if (main != null)
        {
            main.MainPlayerInfo.OnBaseUpdate += this.CheckBaseForTip;
            main.inventoryMng.OnBackpackUpdate += MountTip;
        }
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(57617, S2C_GetMountInfo);  // 返回坐骑 ALL
        MsgHander.UnRegist(57618, S2C_MountChange);  // 返回坐骑 ALL
        MsgHander.UnRegist(57619, S2C_GetMountSkin);  // 返回坐骑 ALL
        MsgHander.UnRegist(57620, S2C_OnMountRideUpdate);  // 返回坐骑 ALL

        if (main != null)
        {
            main.MainPlayerInfo.OnBaseUpdate -= this.CheckBaseForTip;
            main.inventoryMng.OnBackpackUpdate -= MountTip;
        }
        // Dropping the mount info means the next full-info message builds a new MountInfo instead
        // of updating the old one.
        curMountInfo = null;
        main = null;
    }

    public MountInfo CurMountInfo { get { return curMountInfo; } }
    public FDictionary MountDic { get { return mountDic; } }
    public int CurUse { get { return curUse; } }

    #region //S2C
    protected void S2C_GetMountInfo(Pt _pt)
    {
        pt_ret_ride_info_e111 pt = _pt as pt_ret_ride_info_e111;
        // Cleared before the null check, so a message of the wrong type still leaves the
        // dictionary empty.
        mountDic.Clear();
        if (pt != null)
        {
            curUse = (int)pt.currskin;
            for (int i = 0; i < pt.skin.Count; i++)
            {
                mountDic.Add(pt.skin[i].type, pt.skin[i]);
            }

            MountData _data = new MountData(pt);
            if (curMountInfo == null)
            {
                // Needs main set by Init, since the new info is tied to main.MainPlayerInfo.
                curMountInfo = new MountInfo(_data, main.MainPlayerInfo);
            }
            else
            {
                curMountInfo.Update(_data);
            }
            MountTip();
        }
        else
        {
            Debug.LogError("协议：e111 异常，后台周智鹏");
        }
    }

    protected void S2C_MountChange(Pt _pt)
    {
        pt_ret_ride_prop_e112 pt = _pt as pt_ret_ride_prop_e112;
        if (pt != null)
        {
            // Each property is applied by name; if there is no current mount info yet, every
            // property is skipped and only logged.
            for (int i = 0; i < pt.props.Count; i++)
            {
                if (curMountInfo != null)
                {
                    curMountInfo.UpdateMountInfo(pt.props[i].prop_name, (int)pt.props[i].num);
                }
                else
                {
                    Debug.LogError("当前坐骑数据引用为空，quatetra");
                }
            }
            // The red point is rechecked and listeners are told even when no property could be
            // applied.
            MountTip();
            if (OnMountEquipUpdate != null)
            {
                OnMountEquipUpdate();
            }
        }
        else
        {
            Debug.LogError("协议：e111 异常，后台周智鹏");
        }
    }

    protected void S2C_GetMountSkin(Pt _pt)
    {
        Debug.LogWarning("S2C_GetMountSkin");
        pt_ret_skin_list_e113 pt = _pt as pt_ret_skin_list_e113;
        if (pt != null)
        {
            if (curMountInfo != null)
            {
                curMountInfo.UpdateMountSkin(pt.skins);
            }
            else
            {
                Debug.LogError("当前坐骑数据引用为空，quatetra");
            }
        }
    }

    public System.Action OnMountEquipUpdate;

    protected void S2C_OnMountRideUpdate(Pt _pt)
    {
        pt_broadcast_ride_info_e114 pt = _pt as pt_broadcast_ride_info_e114;
        if (pt != null)
        {
            ulong _id = pt.uid;
            // Broadcasts about the main player also move curUse; for anyone else only that
            // player's scene info changes.
            if (_id == GameCenter.curMainPlayer.id)
            {
                curUse = (int)pt.currskin;
                MainPlayerInfo _little = GameCenter.mainPlayerMng.MainPlayerInfo;
                if (_little != null)
                {
                    if (_little.CurMountInfo == null)
                    {
                        // The first broadcast for a player creates their MountInfo and later ones
                        // update it in place.
                        _little.UpdateMount(new MountInfo(new MountData(pt), _little));
                    }
                    else
                    {
                        _little.CurMountInfo.Update(pt);
                    }
                }
            }
            else
            {
                // Players not found in the scene are ignored.
                OtherPlayerInfo _Little = GameCenter.sceneMng.GetOPCInfo(_id);
                if (_Little != null)
                {
                    if (_Little.CurMountInfo == null)
                    {
                        _Little.UpdateMount(new MountInfo(new MountData(pt), _Little));
                    }
                    else
                    {
                        _Little.CurMountInfo.Update(pt);
                    }
                }
            }
        }
        // Raised after every ride broadcast, whether or not the message was of the expected type.
        if (GameCenter.suitMng.OnGetSuitEvent != null)
        {
            GameCenter.suitMng.OnGetSuitEvent();
        }
    }
    #endregion

    #region //C2S
    protected void C2S_NoDataAsk(MountAction _action)
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)_action });
    }

    protected void C2S_OneDataAsk(MountAction _action, int _dataOne)
    {
        // The int is converted to ulong without checking, so a negative value wraps, e.g. -1
        // becomes 18446744073709551615.
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)_action, data = (ulong)_dataOne });
    }

    /// <summary>
    /// Does nothing until the mount function is open for the player; riding is sent as 1 and
    /// dismounting as 0.
    /// </summary>
    public void C2S_UpdateRideState(bool _ride)
    {
        if (!GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Mount))
        {
            return;
        }
        C2S_OneDataAsk(MountAction.MOUNT_RIDE_STATE, _ride ? 1 : 0);
    }

    public void C2S_GetMount()
    {
        C2S_NoDataAsk(MountAction.GETMOUNT);
    }

    public void C2S_UpgradeEQ(int _id)
    {
        C2S_OneDataAsk(MountAction.UPEQ, _id);
    }

    public void C2S_FeedMount(int _times)
    {
        C2S_OneDataAsk(MountAction.FEEDMOUNT, _times);
    }

    public void C2S_ChangeMount(int _id)
    {
        C2S_OneDataAsk(MountAction.CHANGEMOUNT, _id);
    }
    #endregion

    /// <summary>
    /// The red point is shown while the mount can either level up or upgrade equipment and cleared
    /// otherwise. It is called after full-info and property messages, on backpack updates and on
    /// level changes.
    /// </summary>
    public void MountTip()
    {
        if (CurMountInfo == null)
        {
            return;
        }
        if (CurMountInfo.CanLevelUp || CurMountInfo.CanUpEq)
        {
            GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Mount);
        }
        else
        {
            GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Mount);
        }
    }

    /// <summary>
    /// Only level changes can alter the mount tip, so every other base attribute update is ignored.
    /// </summary>
    protected void CheckBaseForTip(ActorBaseTag _tag, int _value, bool _state)
    {
        if (_tag != ActorBaseTag.Level)
        {
            return;
        }
        MountTip();
    }
}
