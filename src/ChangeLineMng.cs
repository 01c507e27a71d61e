/*
 * Keeps the client's list of scene lines and sends line-related requests to the server. CreateNew
 * hooks S2C_GotLineDate to the branching-info message. Each reply replaces the stored lines, which
 * are kept both in a dictionary keyed by line id and in a list in server order, and then raises
 * OnLineInfoUpdate. Callers read the list, can sort it with LineComparer, and use
 * GotCurMainPlayerLocalLine to pick the player's own line.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using st.net.NetBase;

public class ChangeLineMng
{
    //存放换线线路字典（线路的字典 线路id——线路信息）
    protected FDictionary lineInfoDictionary;
    public List<ChangeLineInfo> lineInfoList;

    //线路信息更新时的处理
    public Action OnLineInfoUpdate;

    public ChangeLineMng()
    {
        lineInfoDictionary = new FDictionary();
        lineInfoList = new List<ChangeLineInfo>();
    }

    public FDictionary LineInfoDictionary
    {
        get { return lineInfoDictionary; }
    }

    /// <summary>
    /// If GameCenter.changeLineMng is null, a fresh manager is built; otherwise the existing one
    /// unregisters its handler before Init registers it again, so it is registered once and its
    /// line data is emptied.
    /// </summary>
    public static ChangeLineMng CreateNew(MainPlayerMng _mng)
    {
        if (GameCenter.changeLineMng == null)
        {
            ChangeLineMng tempMng = new ChangeLineMng();
            tempMng.Init(_mng);
            return tempMng;
        }
        else
        {
            GameCenter.changeLineMng.UnRegist(_mng);
            GameCenter.changeLineMng.Init(_mng);
            return GameCenter.changeLineMng;
        }
    }

    protected void Init(MainPlayerMng _mng)
    {
        MsgHander.Regist((int)MessageID.S2C_SCENE_BRANCHING_INFO, S2C_GotLineDate);
        lineInfoDictionary.Clear();
        lineInfoList.Clear();
    }

    protected void UnRegist(MainPlayerMng _mng)
    {
        MsgHander.UnRegist((int)MessageID.S2C_SCENE_BRANCHING_INFO, S2C_GotLineDate);
        lineInfoDictionary.Clear();
        lineInfoList.Clear();
    }

    /// <summary>
    /// 收到线路信息
    /// </summary>
    protected void S2C_GotLineDate(Pt _info)
    {
        // Clearing happens before the type check, so a packet of another type still leaves both
        // collections empty, and OnLineInfoUpdate is not raised.
        lineInfoDictionary.Clear();
        lineInfoList.Clear();
        pt_scene_branching_info_d145 tempPt = _info as pt_scene_branching_info_d145;
        if (tempPt != null)
        {
            int count = tempPt.scene_branching_info.Count;
            for (int i = 0; i < count; i++)
            {
                scene_branching_info branchingInfo = tempPt.scene_branching_info[i];
                int lineID = (int)branchingInfo.branching_id;
                // Duplicate ids keep the first entry: ids 2, 1, 2 give a list of [2, 1] and two
                // dictionary keys.
                if (!lineInfoDictionary.ContainsKey(lineID))
                {
                    lineInfoDictionary[lineID] = new ChangeLineInfo(branchingInfo);
                    lineInfoList.Add(lineInfoDictionary[lineID] as ChangeLineInfo);
                }
            }
            if (OnLineInfoUpdate != null)
            {
                OnLineInfoUpdate();
            }
        }
    }

    /// <summary>
    /// 请求线路信息
    /// </summary>
    public void C2S_RequestLineDate()
    {
        pt_action_d002 tempPt = new pt_action_d002();
        tempPt.action = 1201;
        NetMsgMng.SendMsg(tempPt);
    }

    /// <summary>
    /// 请求切换到指定线路
    /// </summary>
    public void C2S_RequestFlyLine(int _id)
    {
        pt_action_int_d003 tempPt = new pt_action_int_d003();
        tempPt.action = 1202;
        tempPt.data = (ulong)_id;
        NetMsgMng.SendMsg(tempPt);
    }

    /// <summary>
    /// 请求回城
    /// </summary>
    public void C2S_RequestReturnCity()
    {
        pt_scene_load_d144 tempPt = new pt_scene_load_d144();
        NetMsgMng.SendMsg(tempPt);
    }

    /// <summary>
    /// 判断是否为主角自身所在的线路
    /// </summary>
    public int GotCurMainPlayerLocalLine()
    {
        //线路id 基档是1
        int lineID = 1;
        ChangeLineInfo tempChangeLineInfo = null;

        if (lineInfoList.Count != 0)
        {
            // Takes the first line whose LinePlayerNum is exactly 9999; if none matches, or no
            // lines have arrived, lineID stays 1.
            tempChangeLineInfo = lineInfoList.Find(temp =>temp.LinePlayerNum == 9999);
            if (tempChangeLineInfo != null)
            {
                lineID = tempChangeLineInfo.LineID;
            }
        }

        return lineID;
    }
}

/// <summary>
/// 线路信息排序器
/// </summary>
public class LineComparer : IComparer<ChangeLineInfo>
{
    private static LineComparer instance;
    public static LineComparer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LineComparer();
            }
            return instance;
        }
    }

    /// <summary>
    /// 比较大小
    /// </summary>
    public int Compare(ChangeLineInfo _x, ChangeLineInfo _y)
    {
        // A null on either side logs an error and counts as equal, so the sort goes on instead of
        // throwing.
        if (_x == null || _y == null)
        {
            Debug.LogError("换线路线排序列表中存在空数据,比较失败!");
            return 0;
        }

        //显示线路顺序改为显示第一最小第二次小第三大，ID从小至大排序
        if (_y != null && _x != null)
        {
            // Ascending by LineID, e.g. ids 3, 1, 2 sort to 1, 2, 3.
            int compareTemp = _x.LineID.CompareTo(_y.LineID);
            if (compareTemp != 0)
            {
                return compareTemp;
            }
        }
        return 0;
    }
}
