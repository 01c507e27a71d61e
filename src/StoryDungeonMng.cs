/*
 * Holds the player's story dungeon entries and the rewards from the latest sweep reply. CreateNew
 * builds a manager, or resets the one GameCenter holds by unregistering it and running Init again.
 * Init clears both lists, rebuilds the dungeon list from the config table using the main player's
 * Prof, and registers the sweep reply handler for message 53619. The request methods send action
 * 1238 or 1258 with a dungeon id. The sweep reply refills the reward list, passes it to the play
 * stage and raises OnStoryDungeonSweepEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;
using System;

public class StoryDungeonMng
{
    //故事副本列表
    public List<StoryDungeonInfo> storyDungeonList;
    //故事副本扫荡列表
    public List<EquipmentInfo> storyDungeonSweepList;   
    //故事副本扫荡 委托
    public Action OnStoryDungeonSweepEvent;

    public StoryDungeonMng()
    {
        //初始化
        storyDungeonList = new List<StoryDungeonInfo>();
        storyDungeonSweepList = new List<EquipmentInfo>();
    }

    //创建StoryDungeon对象
    public static StoryDungeonMng CreateNew(MainPlayerMng _mng)
    {
        if (GameCenter.storyDungeonMng == null)
        {
            StoryDungeonMng _sdMng = new StoryDungeonMng();
            _sdMng.Init(_mng);
            return _sdMng;
        }
        else
        {
            // UnRegist clears both lists and removes the handler, then Init reloads them, so each
            // reset ends with one registration and a freshly built list.
            GameCenter.storyDungeonMng.UnRegist(_mng);
            GameCenter.storyDungeonMng.Init(_mng);
            return GameCenter.storyDungeonMng;
        }
    }

    //绑定模块
    protected void Init(MainPlayerMng _mng)
    {
        //有隔天清除数据,置空列表
        storyDungeonList.Clear();
        storyDungeonSweepList.Clear();
        //初始化副本列表
        InitStoryDungeonList(_mng);
        //协议监听扫荡副本返回
        MsgHander.Regist(53619, S2C_GotStoryDungeonSweep);
    }

    //初始化副本列表
    protected void InitStoryDungeonList(MainPlayerMng _mng)
    {
        //遍历副本配置表，初始化副本信息列表
        FDictionary storyTable = ConfigMng.Instance.GetStoryDungeonRefTable();
        // Each table entry becomes one StoryDungeonInfo built with the player's Prof, and every
        // one is added, in the order the table's Values enumerate.
        foreach (StoryDungeonRef tmp in storyTable.Values)
        {
            StoryDungeonInfo _sdInfo = new StoryDungeonInfo(tmp, _mng.MainPlayerInfo.Prof);

            if (_sdInfo != null)
            {
                //按条件过滤副本后加载列表
                storyDungeonList.Add(_sdInfo);
            }
        }        
    }

    //解绑模块
    protected void UnRegist(MainPlayerMng _mng)
    {
        MsgHander.UnRegist(53619, S2C_GotStoryDungeonSweep);

        storyDungeonList.Clear();
        storyDungeonSweepList.Clear();        
    }

    /// <summary>
    /// 扫荡副本返回
    /// </summary>    
    protected void S2C_GotStoryDungeonSweep(Pt _info)
    {
        pt_copy_rewards_info_d173 _ssMsg = _info as pt_copy_rewards_info_d173;
        // The list is emptied before the type check, so a reply of another type still drops the
        // previous rewards without raising the event.
        storyDungeonSweepList.Clear();
        if (_ssMsg != null)
        {
            for (int i = 0; i < _ssMsg.item_list.Count; i++)
            {
                // Each item's id and count are cast to int and stored as a PREVIEW EquipmentInfo,
                // so a reply with items 10 and 20 gives two entries in message order.
                int _itemid = (int)_ssMsg.item_list[i].item_id;
                int _itemNum = (int)_ssMsg.item_list[i].item_num;
                storyDungeonSweepList.Add(new EquipmentInfo(_itemid, _itemNum, EquipmentBelongTo.PREVIEW));
            }
            if (storyDungeonSweepList != null)
            {
                // gifttype is set before the reward box is shown; if the current stage is not a
                // PlayGameStage nothing is shown, but the event below still fires.
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage _gameStage = GameCenter.curGameStage as PlayGameStage;
                if (_gameStage != null)
                {
                    _gameStage.RandomBoxReward(storyDungeonSweepList);
                }               
            }            

            if (OnStoryDungeonSweepEvent != null)
            {
                OnStoryDungeonSweepEvent();
            }
        }
    }

    /// <summary>
    /// 请求前往副本
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_RequestSingleIntoDG(int _id)
    {
        pt_action_int_d003 _pk = new pt_action_int_d003();
        _pk.action = 1238;
        _pk.data = (ulong)_id;
        NetMsgMng.SendMsg(_pk);
    }

    /// <summary>
    /// 请求扫荡副本
    /// </summary>
    public void C2S_ResquestSweepStoryDg(int _id)
    {
        pt_action_int_d003 _pk = new pt_action_int_d003();
        _pk.action = 1258;
        _pk.data = (ulong)_id;
        NetMsgMng.SendMsg(_pk);
    }
}
