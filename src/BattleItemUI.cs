/*
 * Displays one battlefield entry in a list. CreateNew instantiates the entry prefab under a parent
 * and calls SetData. SetData first hides every variable part through SetAllFalse, then shows the
 * parts that match the battle type, open state, player level and open schedule. Fixed-time battles
 * show weekday markers, a time slot and, before the start hour, a countdown; rolling battles show
 * a countdown to start or end. Both countdowns ask the battlefield manager for fresh use counts
 * when they expire, and the rolling one caps this at three requests through the shared passTime
 * and askInfoTimes fields.
 */
using System;
using UnityEngine;


public class BattleItemUI : MonoBehaviour
{	
	public UILabel battleName;				   
	public GameObject openTimeObj;						                   	
	/// <summary>
	/// Indices 0 to 6 are Monday to Sunday and index 7 is Everyday, matching the day switch in
	/// SetData.
	/// </summary>
	public GameObject[] weeksObj = new GameObject[8];					              	
	public UILabel timeSlotLab;				
	public UITimer openTimer;                  
	public GameObject rollTimeObj;					              	
	public GameObject timeToStartLab;					              	
	public GameObject timeToEndLab;						               
	public UITimer battleTimer;						
	public GameObject openState;						                   	
	public GameObject closeState;						               
	public GameObject matching;	
	public UILabel openLevel;	
	public UILabel playerNum;	
	public GameObject pvpPlayObj;	
	public UILabel pvpRedNum;				   
	public UILabel pvpblueNum;				   
	/// <summary>
	/// Index 0 is Brawling, 1 is Camp and 2 is Cooperation, as picked in SetData.
	/// </summary>
	public GameObject[] battleTypeObjs = new GameObject[3];	
	public GameObject grayFatherObj;	
	public UILabel freeNum;				       
	public GameObject battleObj;		
	public GameObject pvpPeopleObj;            
	public GameObject pvePeopleObj;            

	BattleFieldInfo curInfo;
	/// <summary>
	/// Remaining entries, computed as Times minus BattleUseTimes.
	/// </summary>
	protected int freetimes;	    
	/// <summary>
	/// Time.time when the rolling countdown's reference was last taken; it is set in Awake and
	/// after each timeout request, and SetData subtracts the time elapsed since then from
	/// BattleTimeLeft.
	/// </summary>
	protected int passTime;					 
	/// <summary>
	/// Counts timeout requests for the rolling countdown; it is reset only in Awake, so at most
	/// three requests are sent per instance.
	/// </summary>
	protected int askInfoTimes;    

	/// <summary>
	/// The values match the raw OpenType integers 1 and 2 that SetData checks.
	/// </summary>
	public enum BattleOpenType
	{
		FixedTime = 1,	
		RollingTime = 2
	}

	void Awake()
	{
		if(this.battleName == null)
		{
			UnityEngine.Debug.LogError("单个的战场battleName预制引用丢失");
		}
		if(this.openTimeObj == null)
		{
			UnityEngine.Debug.LogError("单个的战场openTimeObj预制引用丢失");
		}		
		if(this.rollTimeObj == null)
		{
			UnityEngine.Debug.LogError("单个的战场rollTimeObj预制引用丢失");
		}		
		if(this.matching == null)
		{
			UnityEngine.Debug.LogError("单个的战场matching预制引用丢失");
		}			
		if(this.openLevel == null)
		{
			UnityEngine.Debug.LogError("单个的战场openLevel预制引用丢失");
		}
		if(this.playerNum == null)
		{
			UnityEngine.Debug.LogError("单个的战场playerNum预制引用丢失");
		}
		if(this.freeNum == null)
		{
			UnityEngine.Debug.LogError("单个的战场freeNum预制引用丢失");
		}					
		if(this.battleObj == null)
		{
			UnityEngine.Debug.LogError("单个的战场battleObj预制引用丢失");
		}	
		this.passTime = (int)Time.time;
		this.askInfoTimes = 0;
	}
	
	public void SetData(BattleFieldInfo _info, UIEventListener.VoidDelegate _callback)
	{
		if(_info == null)
		{
			return;
		}		
		// Clears markers left by earlier data, so repeated calls on a reused item show only the
		// current battle's parts.
		this.SetAllFalse();
		if(this.battleName != null)
		{
			this.battleName.text = _info.BattleName;
		}
		// For example, Times 5 and BattleUseTimes 2 give freetimes 3, shown as a red 3 over a
		// green 5.
		this.freetimes = _info.Times - _info.BattleUseTimes;
		if(this.freeNum != null)
		{
			this.freeNum.text = "[b][ef331f]" + this.freetimes + "[-] / " + "[33ef1f]" + _info.Times;
		}
        // Reuses or adds SetGray on the gray parent and grays it whenever the battle is closed.
        SetGray setGray = this.grayFatherObj.GetComponent<SetGray>();
        if (setGray == null)
        {
            setGray = this.grayFatherObj.AddComponent<SetGray>();
        }
		setGray.SetUIGray(!_info.BattleState);
		if(this.openState != null)
		{
			this.openState.SetActive(_info.BattleState);
		}
		if(this.closeState != null)
		{
			this.closeState.SetActive(!_info.BattleState);
		}
		switch(_info.BattleType)
		{
		case BattleFieldType.Brawling:
			if(this.battleTypeObjs[0] != null)
			{
				this.battleTypeObjs[0].SetActive(true);
			}
			if(this.playerNum != null)
			{
				this.playerNum.gameObject.SetActive(true);
				this.playerNum.text = "[b]" + _info.PlayerNum + "人";
			}
			if(this.pvpPeopleObj != null)
			{
				this.pvpPeopleObj.SetActive(true);
			}	
			break;
		case BattleFieldType.Camp:
			if(this.battleTypeObjs[1] != null)
			{
				this.battleTypeObjs[1].SetActive(true);
			}
			if(this.pvpPlayObj != null)
			{
				this.pvpPlayObj.SetActive(true);
				if(this.pvpRedNum != null)
				{
					// Integer division splits the count evenly between the two sides: PlayerNum 10
					// shows 5 each, and 9 shows 4 each.
					this.pvpRedNum.text = "[EE0000]" + _info.PlayerNum/2;
				}
				if(this.pvpblueNum != null)
				{
					this.pvpblueNum.text = "[00B2EE]" + _info.PlayerNum/2;
				}
			}
			if(this.pvpPeopleObj != null)
			{
				this.pvpPeopleObj.SetActive(true);
			}						
			break;
		case BattleFieldType.Cooperation:
			if(this.battleTypeObjs[2] != null)
			{
				this.battleTypeObjs[2].SetActive(true);
			}
			if(this.playerNum != null)
			{
				this.playerNum.gameObject.SetActive(true);
				this.playerNum.text = "[b]" + _info.PlayerNum + "人";
			}
			if(this.pvePeopleObj != null)
			{
				this.pvePeopleObj.SetActive(true);
			}
			break;
		default:
			break;
		}
		//报名中
		if(this.matching != null)
		{
			// Hidden by default; it is shown again below only when this battle's ID is in the
			// match list.
			this.matching.SetActive(false);
		}
		// The schedule, countdowns and matching state appear only once the main player's level
		// reaches the requirement; otherwise only the required level is shown, in red.
		if(GameCenter.mainPlayerMng.MainPlayerInfo.Level >= _info.Level)
		{
			if(this.openLevel != null)
			{
				this.openLevel.gameObject.SetActive(false);
				this.openLevel.text = "[b][7CFC00]" + _info.Level;
			}
			if(_info.OpenType == 1)
			{
				if(this.openTimeObj != null)
				{
					this.openTimeObj.SetActive(true);
				}
				switch(_info.Days)
				{
				case BattleOpenDays.Monday:
					this.weeksObj[0].SetActive(true);
					break;
				case BattleOpenDays.Tuesday:
					this.weeksObj[1].SetActive(true);
					break;
				case BattleOpenDays.Wednesday:
					this.weeksObj[2].SetActive(true);
					break;
				case BattleOpenDays.Thursday:
					this.weeksObj[3].SetActive(true);
					break;	
				case BattleOpenDays.Friday:
					this.weeksObj[4].SetActive(true);
					break;
				case BattleOpenDays.Saturday:
					this.weeksObj[5].SetActive(true);
					break;
				case BattleOpenDays.Sunday:
					this.weeksObj[6].SetActive(true);
					break;
				case BattleOpenDays.Everyday:
					this.weeksObj[7].SetActive(true);
					break;
				default:
					break;
				
				}
				if(this.timeSlotLab != null)
				{
					this.timeSlotLab.text = "[b]" + _info.StartTime + "-" + _info.EndTime;
				}
				if(this.openTimer != null)
				{
					// Only the hour part of StartTime is used, so the countdown runs to the start
					// of that hour.
					string[] timeArr = _info.StartTime.Split(':');
					int openStartHour = int.Parse(timeArr[0]);
					int nowHour = GameCenter.mainPlayerMng.TimeDate.Hour;
					if(nowHour < openStartHour)
					{
						// Seconds until the start hour: at 13:20:15 with start 15:00 this is
						// (15-1-13)*3600 + (59-20)*60 + (60-15) = 3600 + 2340 + 45 = 5985.
						int timeLeftInSecond = (openStartHour - 1 - nowHour) * 3600 + (59 - GameCenter.mainPlayerMng.TimeDate.Minute) * 60 + (60 - GameCenter.mainPlayerMng.TimeDate.Second);
						// The value passed is that remainder plus the current
						// Time.realtimeSinceStartup and ten more seconds.
						this.openTimer.StartTimer(timeLeftInSecond + (int)Time.realtimeSinceStartup + 10);//这里-1是因为找时间比较小的整点秒数，少1，然后*3600，再加距离下一个整点的秒数的和，是离开启剩余的秒数
						this.openTimer.onTimeOut = delegate (GameObject x) 
						{
							GameCenter.battleFieldMng.C2S_RequestBattleUseNum();							
						};
					}
				}
			}
			else if(_info.OpenType == 2)
			{
				if(this.rollTimeObj != null)
				{
					this.rollTimeObj.SetActive(true);
				}
				if(this.timeToStartLab != null)
				{
					this.timeToStartLab.SetActive(!_info.BattleState);
				}
				if(this.timeToEndLab != null)
				{
					this.timeToEndLab.SetActive(_info.BattleState);
				}
				// Seconds elapsed since passTime are taken off BattleTimeLeft: with BattleTimeLeft
				// 300 and passTime 40 seconds ago, the timer starts 260 seconds out.
				int nPassTime = (int)Time.time - this.passTime;
				this.battleTimer.StartTimer(_info.BattleTimeLeft + (int)Time.realtimeSinceStartup - nPassTime);
				this.battleTimer.onTimeOut = delegate (GameObject x) 
				{
					// Each expiry requests fresh use counts and restarts the elapsed-time
					// reference, up to three times.
					if(this.askInfoTimes < 3)
					{
						GameCenter.battleFieldMng.C2S_RequestBattleUseNum();
						this.passTime = (int)Time.time;
						this.askInfoTimes++;
					}
				};
			}
			if(GameCenter.dungeonMng.MatchBattleIDList.Count != 0)
			{
				if(GameCenter.dungeonMng.MatchBattleIDList.Contains(_info.ID))
				{
					if(this.matching != null)
					{
						this.matching.SetActive(true);
					}
				}
			}
		}
		else
		{
			if(this.openLevel != null)
			{
				this.openLevel.gameObject.SetActive(true);
				this.openLevel.text = "[b][EE5B5BFF]" + _info.Level;
			}
		}
		if(this.battleObj != null)
		{			
			// Removing before adding keeps a single subscription of the callback when SetData runs
			// again on the same item; the battle info is stored as the listener's parameter for
			// the click.
			UIEventListener.Get(this.battleObj).onClick -= _callback;
			UIEventListener.Get(this.battleObj).onClick += _callback;
			UIEventListener.Get(this.battleObj).parameter = _info;
		}		
	}

	protected void SetAllFalse()
	{
		if(this.playerNum != null)
		{
			this.playerNum.gameObject.SetActive(false);
		}
		for(int i = 0; i < this.battleTypeObjs.Length; i++)
		{
			if(this.battleTypeObjs[i] != null)
			{
				this.battleTypeObjs[i].SetActive(false);
			}
		}
		for(int i = 0; i < this.weeksObj.Length; i++)
		{
			if(this.weeksObj[i] != null)
			{
				this.weeksObj[i].SetActive(false);
			}
		}
		if(this.pvpPlayObj != null)
		{
			this.pvpPlayObj.SetActive(false);
		}
		if(this.openTimeObj != null)
		{
			this.openTimeObj.SetActive(false);
		}
		if(this.rollTimeObj != null)
		{
			this.rollTimeObj.SetActive(false);
		}
		if(this.pvpPeopleObj != null)
		{
			this.pvpPeopleObj.SetActive(false);
		}
		if(this.pvePeopleObj != null)
		{
			this.pvePeopleObj.SetActive(false);
		}
	}
	
	public static BattleItemUI CreateNew(BattleFieldInfo _refData,  Transform _parent, UIEventListener.VoidDelegate _callback)
	{
		GameObject wnd = null;
		// Loads the single-battlefield prefab, places it under _parent at zero local position and
		// unit scale, and adds BattleItemUI if the prefab lacks it before filling it.
		UnityEngine.Object source = exResources.GetResource(ResourceType.GUI, "BattleField/Single_Battlefield");
		wnd = GameObject.Instantiate(source) as GameObject;
		source = null;
		wnd.transform.parent = _parent;
		wnd.SetActive(true);
		wnd.transform.localPosition = Vector3.zero;
		wnd.transform.localScale = Vector3.one;
		BattleItemUI frame = wnd.GetComponent<BattleItemUI>();
		if(frame == null)
		{
			frame = wnd.AddComponent<BattleItemUI>();
		}
		frame.SetData(_refData, _callback);
		return frame;
	}
}
