/*
 * Keeps the client-side state for the monthly daily check-in and its cumulative-day stage rewards.
 * Init first builds the day and stage entries from the config tables, then registers the two
 * server handlers and asks the server for check-in data. S2C_GetChekcServerData writes each day's
 * flag and the claimed stage rewards into those entries. S2C_GetCheckSuc applies single claims.
 * After either reply the signed-day count, the stage states and the red-dot count are rebuilt, and
 * the public Action fields notify listeners. The C2S methods send today's claim, a recheck claim
 * or a stage claim with action codes 1025 and 1042.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using st.net.NetBase;
using XLua;

public class DailyActivityMng
{
	/// <summary>
	/// 本地化签到信息，
	/// int值是索引的ID，也就是第几天的签到
	/// </summary>
	public Dictionary<int, DailyCheckInfo> checkInfoDic = new Dictionary<int, DailyCheckInfo>();
	/// <summary>
	/// 签到奖励
	/// </summary>
	public Dictionary<int, DailyCheckStageRewardInfo> checkStageRewardInfoDic = new Dictionary<int, DailyCheckStageRewardInfo>();
	/// <summary>
	/// 签到红点缓存是否有领奖，更类似于活动类型下全部标记
	/// </summary>
	public Dictionary<DailyActivityType, int> IsHaveRewardCanGetDic = new Dictionary<DailyActivityType, int>();
	/// <summary>
	/// 累计签到总天数
	/// </summary>
	public int stageCheckCount = 0;
	/// <summary>
	/// 补签所需钻石数量
	/// </summary>
	public int recheckNeedDiamondNum = 60;	
	
	/// <summary>
	/// These four callbacks are fired only through the null-checked wrappers below, so having no
	/// listener is allowed.
	/// </summary>
	public System.Action<DailyCheckInfo> GetCheckRewardEvent;
	public System.Action CheckRewardEvent;
	public System.Action<DailyCheckStageRewardInfo> GetStageReward;
	public System.Action<DailyCheckStageRewardInfo> StageRewardCannotGetEvent;
	
	
	/// <summary>
	/// Reset to false by every Init, so the cost confirmation dialog appears again on the first
	/// recheck after a re-creation.
	/// </summary>
	protected bool isFirstAskRecheck = false;//是否已经请求过补签


	/// <summary>
	/// 每日签到数据更新的事件
	/// </summary>
	public Action<DailyCheckStageRewardInfo> CheckStageRewardUpdateEvent;
	/// <summary>
	/// 红点数据更新的事件
	/// </summary>
	public Action IsHaveRewardCanGetListEvent;
	
	#region 数据

	/// <summary>
	/// 当前的天数，
	/// </summary>
	public int CurDay
	{
		get{
			// Days 29 to 31 all map to 28, so on the 31st the claim for day 28 is sent and a day
			// of 28 is passed to UpdateSeverData.
			return Mathf.Clamp(System.DateTime.Now.Day,1,28);
		}
	}
	
	#endregion
	public void GetCheckRewardEventFun(DailyCheckInfo _info)
	{
		if(GetCheckRewardEvent!=null)
		{
			GetCheckRewardEvent(_info);
		}		
	}
	public void GetCheckRewardSucFun()
	{
		if(CheckRewardEvent!=null)
		{
			CheckRewardEvent();
		}		
	}
	
	public void GetStageRewardSuc(DailyCheckStageRewardInfo _info)
	{
		if(GetStageReward!=null)
		{
			GetStageReward(_info);
		}
	}
	public void StageRewardCannotGet(DailyCheckStageRewardInfo _info)
	{
		if(StageRewardCannotGetEvent!=null)
		{
			StageRewardCannotGetEvent(_info);
		}
	}
	
	#region init
	
	/// <summary>
	/// Reuses the existing GameCenter instance when there is one. UnRegist runs before Init there
	/// so handlers 53509 and 53520 are not registered twice. It also clears the red-dot cache.
	/// </summary>
	public static DailyActivityMng CreateNew()
	{
	    
		
		if(GameCenter.dailyActivityMng == null)
		{
			DailyActivityMng mng = new DailyActivityMng();
			mng.Init();
			
			return mng;	
		}
		else 
		{
			GameCenter.dailyActivityMng.UnRegist();
			GameCenter.dailyActivityMng.Init();
			return GameCenter.dailyActivityMng;
		}
	}
	/// <summary>
	/// Local data must be built before the request is sent, because the server reply only updates
	/// entries whose keys already exist.
	/// </summary>
	protected void Init()
	{
		InitLocalData();
		
		MsgHander.Regist(53509, S2C_GetChekcServerData);//每个id对应一个action
		MsgHander.Regist(53520, S2C_GetCheckSuc);
		
		{
			//发送签到数据请求
			C2S_AskCheckData();
			isFirstAskRecheck = false;
		}
	}
	protected void UnRegist()
	{
		IsHaveRewardCanGetDic.Clear();
		MsgHander.UnRegist(53509, S2C_GetChekcServerData);
		MsgHander.UnRegist(53520, S2C_GetCheckSuc);
	}
	private void InitLocalData()
	{
		InitCheckInfoLocalData();
		InitCheckStageRewardInfoLocalData();
	}
	//初始化本地签到数据
	private void InitCheckInfoLocalData()
	{
		//获取签到表数据
		FDictionary dic = ConfigMng.Instance.GetDailyCheckTable();
		if(dic != null)
		{
			foreach(object obj in dic.Values)
			{
				SignsRef checkData = obj as SignsRef;
				if(checkData != null)
				{
					DailyCheckInfo info = new DailyCheckInfo(checkData.id);
					if(info!=null)
					{
						// Entries are keyed by the table id, and assigning through the indexer
						// lets a repeated id or a second Init replace the entry instead of
						// throwing.
						checkInfoDic[checkData.id] = info;
					}
				}
			}
		}
	}
	//初始化签到阶段奖励的数据
	private void InitCheckStageRewardInfoLocalData()
	{
		FDictionary dic = ConfigMng.Instance.GetDailyCheckStageRewardTable();
		if(dic != null)
		{
			foreach(object obj in dic.Values)
			{
				SignsRewardsRef data = obj as SignsRewardsRef;
				if(data != null)
				{
					DailyCheckStageRewardInfo info = new DailyCheckStageRewardInfo(data.id);
					if(info!=null)
					{
						checkStageRewardInfoDic[data.id] = info;
					}
				}
			}
		}
	}
	
	#endregion
	
	#region 逻辑
	/// <summary>
	/// 请求签到数据
	/// </summary>
	public  void C2S_AskCheckData()
	{
		
		pt_action_d002 pt=new pt_action_d002();
		pt.action=1043;
		NetMsgMng.SendMsg(pt);
	} 
	/// <summary>
	/// 请求补签
	/// </summary>
	public  void C2S_AskRecheck()
	{
		//判断钻石是否足够
		int curDia = GameCenter.curMainPlayer.actorInfo.DiamondCount;
		int curBindDia = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
		// Bound and unbound diamonds are added together. With 40 + 15 = 55 < 60, the recharge
		// prompt is shown and no request is sent.
		if(curDia + curBindDia < recheckNeedDiamondNum)
		{
			// The first delegate is the confirm action, which opens the recharge page. The second
			// is the cancel action and does nothing.
			GameCenter.messageMng.AddClientMsg(137,delegate(object[] args) {
				
					InventoryUtility.SetNextWndType(GUIType.COMMONDREWARD, SubGUIType.NONE);
					GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
				},
					
				delegate(object[] args) {
					
				});
		}
		else
		{
			string[] args = new string[1]{recheckNeedDiamondNum.ToString()};
			//判断补签奖励背包是否足够
			DailyCheckInfo info = JugementRecheckInfo();
			if(info != null)
			{
				if(!GameCenter.inventoryMng.JugeBagIsEnough(info.RewardList))
				{
					return;
				}
				// Message 123 is only a confirmation showing the cost. After the player accepts
				// once, later rechecks send the claim right away.
				if(isFirstAskRecheck == false)
				{
					GameCenter.messageMng.AddClientMsg(123,args,
						delegate(object[] Args) {
						{
							isFirstAskRecheck = true;
							C2S_AskCheckReward(info);
						}
					}
					);
				}
				else
				{
					
					C2S_AskCheckReward(info);
				}
			}
		}
	}
	/// <summary>
	/// 判断有哪几天可以补签
	/// </summary>
	public DailyCheckInfo JugementRecheckInfo()
	{
		// Scans keys 1 to Count in order, so the earliest day with flag 3 is returned. Keys
		// outside that range are never examined.
		for(int i=0;i<checkInfoDic.Count;i++)
		{
			if(checkInfoDic.ContainsKey(i+1))
			{
				if(checkInfoDic[i+1].CheckFlag == 3)
				{
					return checkInfoDic[i+1];
				}
			}
		}
		return null;
	}
	/// <summary>
	/// 请求本日签到
	/// </summary>
	public  void C2S_AskCheckRewardNowDay()
	{
		DailyCheckInfo info = null;
		// When no entry exists for CurDay, info stays null. The bag check is then skipped, but the
		// request is still sent.
		if(checkInfoDic.ContainsKey(CurDay))
			info = checkInfoDic[CurDay];
		if(info!=null)
			if(GameCenter.inventoryMng.JugeBagIsEnough(info.RewardList)==false)
			return;
		pt_action_two_int_d012 pt=new pt_action_two_int_d012();
		pt.action=1025;//new_activity_data
		pt.data_One=(ulong)(CurDay);
		// 0 marks the claim as today's sign-in, the same value C2S_AskCheckReward uses for a day
		// with flag 1.
		pt.data_Two= 0;
		NetMsgMng.SendMsg(pt);
	}
	/// <summary>
	/// 请求领取签到奖励
	/// </summary>
	/// <param name="_info">_info.CheckFlag==1-->当天的，否则-->补签</param>
	protected void C2S_AskCheckReward(DailyCheckInfo _info)
	{
		pt_action_two_int_d012 pt=new pt_action_two_int_d012();
		pt.action=1025;//new_activity_data
		pt.data_One=(ulong)(_info.ID);
		// A day with flag 1 is sent with 0, the normal claim, and any other flag is sent with 1 as
		// a recheck. For example, day 4 with flag 3 gives data_One 4 and data_Two 1.
		pt.data_Two=(ulong)(_info.CheckFlag==1?0:1);
		NetMsgMng.SendMsg(pt);
	}
	/// <summary>
	/// 请求领取该阶段的签到奖励
	/// </summary>
	/// <param name="_id">_id 表示阶段，如累计签到5次、10次等</param>
	public void C2S_AskCheckStageReward(int _id)
	{
		pt_action_int_d003 pt=new pt_action_int_d003();
		pt.action=1042;//new_activity_data
		// The id is the stage key the caller passes, while claimed stages come back from the
		// server as required day counts.
		pt.data=(ulong)(_id);
		NetMsgMng.SendMsg(pt);
	}
	#endregion
	
	#region S2C
	
	protected void S2C_GetChekcServerData(Pt _pt)
	{
		pt_return_sign_d105 checkData = _pt as pt_return_sign_d105;
		if(checkData == null)
		{
			Debug.LogError("checkData =NULL");
			return;
		}
		
		//更新当月的签到数据
		int curDay = this.CurDay;
		// Position i in sign_list is day i + 1. Values for days with no local entry are dropped.
		for(int i=0;i<checkData.sign_list.Count;i++)
		{
			int flag = (int)checkData.sign_list[i];
			if(checkInfoDic.ContainsKey(i+1))
			{
				checkInfoDic[i+1].UpdateSeverData(curDay,flag);
			}
		}
		//累计签到天数
		stageCheckCount = FigureAlreadyCheckNum();
		//每日签到奖励
		foreach (DailyCheckStageRewardInfo stageInfo in checkStageRewardInfoDic.Values)
		{
			// Each stage gets the new signed-day count, which it can compare with its SignRequire
			// to decide whether it is reachable.
			stageInfo.UpdateServerData(stageCheckCount);
		}
		//领取过的每日签到奖励数据
		for(int i=0;i<checkData.sign_rewards_list.Count;i++)
		{
			int id = (int)checkData.sign_rewards_list[i];
			// The server reports claimed stages by their required day count. Counts 5 to 25 map to
			// stage keys 1 to 5, and any other value is ignored.
			switch(id)
			{
			case 5:
				checkStageRewardInfoDic[1].UpdateServerData(true);
				break;
			case 10:
				checkStageRewardInfoDic[2].UpdateServerData(true);
				break;
			case 15:
				checkStageRewardInfoDic[3].UpdateServerData(true);
				break;
			case 20:
				checkStageRewardInfoDic[4].UpdateServerData(true);
				break;
			case 25:
				checkStageRewardInfoDic[5].UpdateServerData(true);
				break;
			}
		}
		// Recomputes the red dot only after both the day flags and the stage flags have been
		// refreshed.
		SetIsHaveRewardCanGetList(DailyActivityType.Sign,1);
	}
	/// <summary>
	/// 签到成功后的协议
	/// </summary>
	/// <param name="_pt"></param>
	protected void S2C_GetCheckSuc(Pt _pt)
	{
		Debug.Log("累计签到奖励数据更新的事件：S2C_GetCheckSuc");		
		pt_get_success_d110 checkData = _pt as pt_get_success_d110;
		if(checkData == null)
		{
			Debug.LogError("checkData =NULL");
			return;
		}
		for(int i=0;i<checkData.get_success_list.Count;i++)
		{
			// Action 1 carries a day id. Action 2 carries the stage's required day count, not its
			// key.
			int successAction = (int)checkData.get_success_list[i].success_action;
			int successData = (int)checkData.get_success_list[i].success_data;
			if(successAction == 1)//当月的签到领取奖励
			{
				if(checkInfoDic.ContainsKey(successData))
				{
					int day = CurDay;
					// After a successful claim the day is updated with the server's state 1
					// (signed), which UpdateSeverData turns into checkFlag 0; the counts are then
					// rebuilt from these flags.
					int _checkdFlag = 1;//0 签过、1 可签、2表示不要再签、3补签
					checkInfoDic[successData].UpdateSeverData(day,_checkdFlag);
					GetCheckRewardEventFun(checkInfoDic[successData]);
					
					// The red dot is zeroed only when today's own day was claimed. The final call
					// in this method recomputes it, so listeners are notified more than once.
					if(day == successData)
					{
						SetIsHaveRewardCanGetList(DailyActivityType.Sign,0);
					}

                    // Sets the gift display type before RandomBoxReward shows the reward items,
                    // and only when the current stage is a PlayGameStage.
                    GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                    PlayGameStage gameStage = GameCenter.curGameStage as PlayGameStage;
                    if(gameStage != null) gameStage.RandomBoxReward(checkInfoDic[successData].RewardShowList);
                    

				}					
			}
			else if(successAction == 2)//签到当月累积天数奖励
			{
				for(int m=0;m<checkStageRewardInfoDic.Count;m++)
				{
					if(checkStageRewardInfoDic.ContainsKey(m+1))
					{
						// Matching is by SignRequire: a successData of 10 marks the stage whose
						// requirement is 10, and the break stops at the first match.
						if(checkStageRewardInfoDic[m+1].SignRequire == successData)
						{
							checkStageRewardInfoDic[m+1].UpdateServerData(true);
							SetIsHaveRewardCanGetList(DailyActivityType.Sign,0);

                            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                            PlayGameStage gameStage = GameCenter.curGameStage as PlayGameStage;
                            if (gameStage != null) gameStage.RandomBoxReward(checkStageRewardInfoDic[m + 1].RewardList);
                            GetStageRewardSuc(checkStageRewardInfoDic[m+1]);
							break;
						}
					}
				}
			}
		}
		// Runs once per reply, after every entry in the list has been applied.
		GetCheckRewardSucFun();
		//累计签到天数
		stageCheckCount = FigureAlreadyCheckNum();
		//每日签到奖励
		foreach (DailyCheckStageRewardInfo stageInfo in checkStageRewardInfoDic.Values)
		{
			stageInfo.UpdateServerData(stageCheckCount);
		}
		
		SetIsHaveRewardCanGetList(DailyActivityType.Sign,1);
		if(CheckStageRewardUpdateEvent!=null)
		{
			// Null tells listeners to refresh everything, not just one stage.
			CheckStageRewardUpdateEvent(null);
		}
	}
	//type　序列 对应ＵＩ
	protected void SetIsHaveRewardCanGetList(DailyActivityType _type,int _operate)
	{
		int canNum=0;
		// Any operate value other than 1, or a type other than Sign, leaves the count at 0, which
		// clears the red dot.
		if(_operate==1)
		{
			if(_type == DailyActivityType.Sign)
			{
				canNum=SetSignCanGetNum();
			}
		}
		// Always reported under RewardSystemType.Sign, whatever _type is.
		GameCenter.commonRewardMng.UpdateRewardState(RewardSystemType.Sign,canNum);
		
		if(IsHaveRewardCanGetDic.ContainsKey(_type)==false)
		{
			IsHaveRewardCanGetDic.Add(_type,canNum);
		}
		IsHaveRewardCanGetDic[_type] = canNum;
		if (IsHaveRewardCanGetListEvent != null)
		{
			IsHaveRewardCanGetListEvent();
		}
	}
	protected int SetSignCanGetNum()
	{
		int canNum=0;
		// One loop over 1..checkInfoDic.Count checks both dictionaries, so a stage key larger than
		// the day count is never counted. Example: three days with flag 1 plus stage 1 reached and
		// unclaimed gives 4.
		for(int i=0;i<checkInfoDic.Count;i++)
		{
			if(checkInfoDic.ContainsKey(i+1) && checkInfoDic[i+1].CheckFlag == 1)
			{
				canNum++;
			}
			//累计签到阶段奖励数量
			if(checkStageRewardInfoDic.ContainsKey(i+1) && checkStageRewardInfoDic[i+1].IsCanGetReward && !checkStageRewardInfoDic[i+1].IsGotReward)
			{
				canNum++;
			}
		}
		return canNum;
	}
	/// <summary>
	/// 计算已补签的
	/// </summary>
	public int FigureRecheckNum()
	{
		int recheckNum = 0;
		// Counts days with flag 3, the same flag JugementRecheckInfo looks for.
		for(int i=0;i<checkInfoDic.Count;i++)
		{
			if(checkInfoDic.ContainsKey(i+1))
			{
				if(checkInfoDic[i+1].CheckFlag == 3)
				{
					recheckNum ++;
				}
			}
		}
		return recheckNum;
	}
	/// <summary>
	/// 计算已签到的
	/// </summary>
	public int FigureAlreadyCheckNum()
	{
		int checkNum = 0;
		// The result becomes stageCheckCount, so only flag 0 days count toward the stage rewards.
		for(int i=0;i<checkInfoDic.Count;i++)
		{
			if(checkInfoDic.ContainsKey(i+1))
			{
				if(checkInfoDic[i+1].CheckFlag == 0)
				{
					checkNum ++;
				}
			}
		}
		return checkNum;
	}
	#endregion
}
