/*
 * Keeps a client copy of BoxingClubInfo in step with the server and exposes events for it.
 * CreateNew registers four message handlers. Each handler casts its packet, updates mBoxClubInfo
 * and then raises its matching Action, so listeners read the updated state. The C2S methods only
 * send action packets and change no local state; any result comes back through the handlers.
 */
using UnityEngine;
using System;

public class BoxingClubMng
{
    #region Property

    public BoxingClubInfo BoxClubInfo
    {
        get
        {
            return mBoxClubInfo;
        }
    }

    /// <summary>
    /// Returns the config entry for the current tower, or the one before it when none exists: if
    /// CurrentTower is 5 and there is no entry 5, entry 4 is returned. Returns null when there is
    /// no info, and can still return null if neither lookup finds an entry.
    /// </summary>
    public BoxingClubRef CurBoxClubRef
    {
        get
        {
            if (mBoxClubInfo == null)
                return null;

            BoxingClubRef _boxingClubRed = ConfigMng.Instance.GetBoxingClubRef(mBoxClubInfo.CurrentTower);
            if (_boxingClubRed == null)
            {
                _boxingClubRed = ConfigMng.Instance.GetBoxingClubRef(mBoxClubInfo.CurrentTower - 1);
            }

            return _boxingClubRed;
        }
    }

    #endregion

    #region Action

    public Action OnGetBoxClubInfo;

    public Action OnBoxClubReset;

    public Action OnBoxClubSweep;

    public Action OnBoxClubFirsetReward;

    #endregion

    #region Method

    private BoxingClubInfo mBoxClubInfo;

    #region Init
    /// <summary>
    /// Reuses the existing GameCenter instance when there is one, unregistering its handlers before
    /// Init registers them again so they are not added a second time.
    /// </summary>
    public static BoxingClubMng CreateNew()
    {
        if (GameCenter.boxingClubMng == null)
        {
            BoxingClubMng _mng = new BoxingClubMng();
            _mng.Init();
            return _mng;
        }
        else
        {
            GameCenter.boxingClubMng.UnRegist();
            GameCenter.boxingClubMng.Init();
            return GameCenter.boxingClubMng;
        }
    }

    protected void Init()
    {
        MsgHander.Regist(53842, S2C_GetClimbTowerData);
        MsgHander.Regist(53843, S2C_ClimbTowerReset);
        MsgHander.Regist(53844, S2C_ClimbTowerSweep);
        MsgHander.Regist(53845, S2C_ClimbTowerFirstReward);
    }

    /// <summary>
    /// Must use the same message IDs and method groups as Init so the same handlers are removed.
    /// </summary>
    protected void UnRegist()
    {
        MsgHander.UnRegist(53842, S2C_GetClimbTowerData);
        MsgHander.UnRegist(53843, S2C_ClimbTowerReset);
        MsgHander.UnRegist(53844, S2C_ClimbTowerSweep);
        MsgHander.UnRegist(53845, S2C_ClimbTowerFirstReward);
    }
    #endregion

    #region NetWork

    #region S2C

    protected void S2C_GetClimbTowerData(st.net.NetBase.Pt _pt)
    {
        pt_climb_tower_data_d252 _data = _pt as pt_climb_tower_data_d252;
        if (_data != null)
        {
            // Replaces the whole info object, while the other handlers change it in place and so
            // act on whatever this message last supplied.
            mBoxClubInfo = new BoxingClubInfo(_data);
            if (OnGetBoxClubInfo != null)
                OnGetBoxClubInfo();
        }
    }

    protected void S2C_ClimbTowerReset(st.net.NetBase.Pt _pt)
    {
        pt_climb_tower_reset_d253 _data = _pt as pt_climb_tower_reset_d253;
        if (_data != null)
        {
            // A reset sets the current tower back to 0 and uses up one reset before listeners are
            // told.
            mBoxClubInfo.SetNewCurTowerId(0);
            mBoxClubInfo.ReduceResetTimes();

            if (OnBoxClubReset != null)
                OnBoxClubReset();
        }
    }

    protected void S2C_ClimbTowerSweep(st.net.NetBase.Pt _pt)
    {
        pt_climb_tower_fast_d254 _data = _pt as pt_climb_tower_fast_d254;
        if (_data != null)
        {
            // A sweep moves the current tower straight to the tower_id the server sends.
            mBoxClubInfo.SetNewCurTowerId((int)_data.tower_id);

            if (OnBoxClubSweep != null)
                OnBoxClubSweep();
        }
    }

    protected void S2C_ClimbTowerFirstReward(st.net.NetBase.Pt _pt)
    {
        pt_climb_tower_first_reward_d255 _data = _pt as pt_climb_tower_first_reward_d255;
        // Marks the packet's tower as having its first reward taken.
        mBoxClubInfo.SetFirstRewardPicked((int)_data.tower_id);
        if (_data != null)
        {
            if (OnBoxClubFirsetReward != null)
                OnBoxClubFirsetReward();
        }

    }
    #endregion

    #region C2S

    public void C2S_GetClimbTowerData()
    {
        pt_action_d002 _pt = new pt_action_d002()
        {
            action = 70
        };

        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_ClimbTowerChallenge()
    {
        pt_action_d002 _pt = new pt_action_d002()
        {
            action = 73
        };

        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_ClimbTwiceChallenge()
    {
        pt_action_d002 _pt = new pt_action_d002()
        {
            action = 75
        };

        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_ClimbTowerReset()
    {
        pt_action_d002 _pt = new pt_action_d002()
        {
            action = 72
        };

        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_ClimbTowerSweep()
    {
        pt_action_d002 _pt = new pt_action_d002()
        {
            action = 74
        };

        NetMsgMng.SendMsg(_pt);
    }

    /// <summary>
    /// Only this request carries a value: the tower ID, widened to ulong in data. The other
    /// requests send just an action code.
    /// </summary>
    public void C2S_ClimbTowerFirstReward(int _id)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003()
        {
            action = 71,
            data = (ulong)_id
        };

        NetMsgMng.SendMsg(_pt);
    }
    #endregion

    #endregion
    #endregion

}
