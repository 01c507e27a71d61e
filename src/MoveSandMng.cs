/*
 * Keeps one MoveSandInfo for each row of the MoveSandRef config table and updates those entries
 * from two server messages. CreateNew either builds a new manager or resets the one already held
 * by GameCenter, unregistering its handlers before Init registers them again. Init rebuilds the
 * list, registers handlers for 53601 and 53602, then sends action 1231. The 53601 handler writes
 * times and buff ids into matching entries and raises OnMoveSandNumUpdate. The 53602 handler
 * records the buff, maps it to a coin count, and either goes to the task NPC or shows a prompt.
 */
using st.net.NetBase;

public class MoveSandMng
{
    /// <summary>
    /// Lookups use Find, so only the first entry matching an ID, TaskId or NpcID is ever used.
    /// </summary>
    public System.Collections.Generic.List<MoveSandInfo> moveSandList;

    public System.Action OnMoveSandNumUpdate;

    /// <summary>
    /// Set to the matched entry's BuffFour when message 53602 arrives. It is reset to 0 by Init, by
    /// UnRegist and by the second callback of the prompt.
    /// </summary>
    protected int curMoveSandBetterID;
    /// <summary>
    /// Holds the last buff id from message 53602, which is compared against an entry's four buff
    /// ids to pick a coin count.
    /// </summary>
    protected int buffId;

    public System.Action OnSuccMoveBuffUpdate;

    public MoveSandMng()
    {
        moveSandList = new System.Collections.Generic.List<MoveSandInfo>();
    }
    ///扫地单选ID
    public int CurMoveSandBetterID { 
        get
        {
            return curMoveSandBetterID;
        }
        set
        {
            curMoveSandBetterID = value;
        }
    }

    public int MoveSandBuffID { 
        get
        {
            return buffId;
        } 
        set
        {
            buffId = value;
        }
    }

    /// <summary>
    /// When GameCenter.moveSandMng is null, the new instance is returned without being stored here,
    /// so the caller has to keep it. Otherwise the existing instance is reset and returned.
    /// </summary>
    public static MoveSandMng CreateNew(MainPlayerMng _mng)
    {

        if (GameCenter.moveSandMng == null)
        {

            MoveSandMng mng = new MoveSandMng();
            mng.Init(_mng);
            return mng;
        }
        else
        {
            GameCenter.moveSandMng.UnRegist(_mng);
            GameCenter.moveSandMng.Init(_mng);
            return GameCenter.moveSandMng;
        }

    }

    protected void Init(MainPlayerMng _mng)
    {
        // Clearing first keeps a repeated Init from appending a second copy of every config row.
        moveSandList.Clear();
        InitMoveSandInfoList(_mng);
        MsgHander.Regist(53601, S2C_GetMoveSandNum);
        MsgHander.Regist(53602, S2C_MoveSandSuccBuffID);
        // The request is sent after both handlers are registered, so a reply handled through
        // MsgHander has a handler in place.
        C2S_RequestMoveSandData();
        ///初始化每日扫地奖励单选状态
        CurMoveSandBetterID = 0;
    }

    protected void InitMoveSandInfoList(MainPlayerMng _mng)
    {
        FDictionary moveSandRefTable = ConfigMng.Instance.GetMoveSandRefTable();
        foreach (MoveSandRef v in moveSandRefTable.Values)
        {
            MoveSandInfo newSandInfo = new MoveSandInfo(v);
            if (newSandInfo != null)
            {
                moveSandList.Add(newSandInfo);                
            }
        }
    }

    protected void UnRegist(MainPlayerMng _mng)
    {        
        MsgHander.UnRegist(53601, S2C_GetMoveSandNum);
        MsgHander.UnRegist(53602, S2C_MoveSandSuccBuffID);
        ///初始化每日扫地奖励单选状态
        CurMoveSandBetterID = 0;
    }

    /***  监听协议  ***/
    protected void S2C_GetMoveSandNum(Pt _pt)
    {
        pt_move_sand_buff_d161 pt = _pt as pt_move_sand_buff_d161;
        if (pt != null)
        {
            // Rows whose sandID is 0 or matches no entry are skipped. OnMoveSandNumUpdate still
            // fires once after the loop, even when the list is empty.
            for (int i = 0; i < pt.move_sand_list.Count; i++)
            {
                int sandID = (int)pt.move_sand_list[i].move_sand_id;
                int hasTimes = (int)pt.move_sand_list[i].move_sand_time;
                int currntBuffID = (int)pt.move_sand_list[i].sand_buff_id;
                if (sandID != 0)
                {
                    MoveSandInfo sandInfo = moveSandList.Find(info => info.ID == sandID);
                    if (sandInfo != null)
                    {
                        sandInfo.UpdataMoveSandNum(hasTimes, currntBuffID);
                    }
                }
            }
            if (OnMoveSandNumUpdate != null)
            {
                OnMoveSandNumUpdate();
            }
        }
    }

    ///扫地BUFF单选通知
    protected void S2C_MoveSandSuccBuffID(Pt _pt)
    {
        pt_move_sand_buff_id_d162 pt = _pt as pt_move_sand_buff_id_d162;
        if (pt != null)
        {
            int sandID = (int)pt.move_sand_id;
            // Stays 0 when no entry matches or the buff id equals none of the four. Example: if
            // BuffTwo equals buff_id, coins is 2.
            int coins = 0;
            MoveSandBuffID = (int)pt.buff_id;

            MoveSandInfo mvSandInfo = GameCenter.moveSandMng.moveSandList.Find(info => info.ID == sandID);
            if (mvSandInfo != null)
            {
                // Because this is set to BuffFour, a BuffFour result takes the branch below that
                // shows message 270, goes to the NPC and re-requests data, with no prompt.
                CurMoveSandBetterID = mvSandInfo.BuffFour;
                if (MoveSandBuffID == mvSandInfo.BuffOne)
                {
                    coins = 1;
                }
                else if (MoveSandBuffID == mvSandInfo.BuffTwo)
                {
                    coins = 2;
                }
                else if (MoveSandBuffID == mvSandInfo.BuffThree)
                {
                    coins = 3;
                }
                else if (MoveSandBuffID == mvSandInfo.BuffFour)
                {
                    coins = 4;
                }
            }
            if (mvSandInfo != null)
            {
                TaskInfo info = GameCenter.taskMng.GetTaskInfo(mvSandInfo.TaskId);
                if(info != null) GameCenter.taskMng.C2S_AskTaskRewardList(info);//更新每日扫地三级任务奖励
               
                // Falls back to 0 when the task is not found, and 0 is still passed to GoTraceNPC.
                int npcID = info != null ? info.CommitNPCID : 0;
                if (CurMoveSandBetterID == MoveSandBuffID)
                {
                    GameCenter.messageMng.AddClientMsg(270);
                    GameCenter.curMainPlayer.GoTraceNPC(npcID);
                    C2S_RequestMoveSandData();
                }
                else
                {   ///提示：获得XX香皂币，是否领取？
                    // The coin count is the message argument. The first callback touches the
                    // packet's scene item. The second goes to the NPC, clears the selection and
                    // asks for fresh data.
                    GameCenter.messageMng.AddClientMsg(265, new string[] { coins.ToString() },
                        delegate(object[] a)
                        {
                            GameCenter.mainPlayerMng.C2S_TouchSceneItem(pt.scene_item_id);
                        },                       
                        delegate(object[] a)
                        {
                            GameCenter.curMainPlayer.GoTraceNPC(npcID);
                            ///初始化每日扫地奖励单选状态
                            CurMoveSandBetterID = 0;
                            C2S_RequestMoveSandData();
                        });                    
                }
            }
        }
    }


    public void C2S_RequestMoveSandData()
    {
        pt_action_d002 pt = new pt_action_d002();
        // Init and both branches of the 53602 handler use this action to refresh the data.
        pt.action = 1231;
        NetMsgMng.SendMsg(pt);
    }


    public int SearchMoveSandInfoTimesByTaskID(int _taskID)
    {
        int canMoveSandTimes = 0;
        MoveSandInfo mvSandInfo = GameCenter.moveSandMng.moveSandList.Find(info => info.TaskId == _taskID);
        if (mvSandInfo != null)
        {
            // For example, Times 5 and HasTimes 2 gives 3. The method returns 0 if no entry has
            // this task id.
            canMoveSandTimes = mvSandInfo.Times - mvSandInfo.HasTimes;
        }
        return canMoveSandTimes;
    }

    public int SearchMoveSandNpcIDByTaskID(int _taskID)
    {
        int npcID = 0;
        MoveSandInfo mvSandInfo = GameCenter.moveSandMng.moveSandList.Find(info => info.TaskId == _taskID);
        if (mvSandInfo != null)
        {
            npcID = mvSandInfo.NpcID;
        }
        return npcID;
    }

    public string MoveSandTimesByNpcId(int _npcID)
    {
        string _times = string.Empty;
        MoveSandInfo mvSandInfo = GameCenter.moveSandMng.moveSandList.Find(info => info.NpcID == _npcID);
        if (mvSandInfo != null)
        {
            // For example, Times 5 and HasTimes 2 gives "3/5". The method returns an empty string
            // when no entry has this NPC id.
            _times = (mvSandInfo.Times - mvSandInfo.HasTimes).ToString() + "/" + mvSandInfo.Times.ToString();
        }
        return _times;
    }
}
