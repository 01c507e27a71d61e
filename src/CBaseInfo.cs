/*
 * Wraps static config rows and mail data into read-only views for the UI. ActivereMinderInfo turns
 * one activity-reminder config row into names, IDs, an opening level and time checks against the
 * main player's clock. MSuitInfo keeps only a suit id and looks up its config row on every
 * property read. MailBoxInfo holds one mail's fields and derives its icon, formatted times and a
 * sort priority. Reminder times are parsed from "HH:mm" strings, and range checks go through
 * GameCenter.timeMng.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 活动开启提醒基本信息
/// </summary>
public class ActivereMinderInfo
{
    /// <summary>
    /// Stays null when the constructor gets null, so every getter below checks it and falls back to
    /// 0, an empty string, NONE or DateTime.Now.
    /// </summary>
    protected ActivereMinderRef refDate;

    public ActivereMinderInfo(ActivereMinderRef _refDate)
    {
        // A null row is logged and the constructor returns early, leaving refDate null.
        if (_refDate == null)
        {
            Debug.LogError("找不到活动开启提醒表静态配置");
            return;
        }

        refDate = _refDate;
    }

    protected ActivereMinderRef RefDate
    {
        get { return refDate; }
    }

    /// <summary>
    /// config表里id
    /// </summary>
    public int ID
    {
        get
        {
            return RefDate == null ? 0 : RefDate.id;
        }
    }

    public string ActiveName
    {
        get
        {
            return RefDate == null ? string.Empty : RefDate.activeName;
        }
    }

    public string Pic
    {
        get
        {
            return RefDate == null ? string.Empty : RefDate.pic;
        }
    }

    public ActiveMinderType Type
    {
        get { return RefDate == null ? ActiveMinderType.NONE : (ActiveMinderType)RefDate.type; }
    }

    //玩家界面显示之后需要实现的界面功能ID1
    public int SysIdOne
    {
        get
        {
            return RefDate == null ? 0 : RefDate.sysId;
        }
    }

    //玩家界面显示之后需要实现的界面功能ID2
    public int SysIdTwo
    {
        get { return RefDate == null ? 0 : RefDate.sysIdTwo; }
    }

    /// <summary>
    /// 城战之巅对应NPCID1
    /// </summary>
    public int NpcId
    {
        get
        {
            int _npcId = 0;
            if (RefDate == null) return _npcId;

            // Camp 2 reads npcIdTwo and camp 3 reads npcId. Any other camp gives 0.
            switch (GameCenter.mainPlayerMng.MainPlayerInfo.Camp)
            {
                case 2:
                    _npcId = RefDate.npcIdTwo;
                    break;
                case 3:
                    _npcId = RefDate.npcId;
                    break;
            }

            return _npcId;
        }
    }

    //开启时间
    public DateTime OpenTime
    {
        get
        {
            // The config holds "HH:mm", so ":00" is appended before parsing. For example, "19:00"
            // becomes "19:00:00", which Convert.ToDateTime reads as 19:00 on the current date.
            DateTime _dt = RefDate != null ? Convert.ToDateTime(RefDate.opentime + ":00") : DateTime.Now;
            return _dt;
        }
    }

    //结束时间
    public DateTime EndTime
    {
        get
        {
            if (RefDate != null)
            {
                // "24:00" is mapped to 23:59:59 so the range ends at the last second of the same
                // day.
                if (RefDate.endtime.Equals("24:00"))
                    return Convert.ToDateTime("23:59:59");
                else
                    return Convert.ToDateTime(RefDate.endtime + ":00");
            }
            else
            {
                return DateTime.Now;
            }
        }
    }

    //当前时间
    public DateTime CurTime
    {
        get
        {
            return GameCenter.mainPlayerMng.TimeDate;
        }
    }

    //活动开启需要多少秒
    public int ActiveOpenSeconds
    {
        get
        {
            // Example: open 19:00:00 and current 18:30:00 give 1800. The value turns negative once
            // the opening time has passed, and the cast drops fractional seconds.
            TimeSpan _ts = OpenTime - CurTime;
            return (int)_ts.TotalSeconds;
        }
    }

    //城战结束······
    public int KingWarEndSeconds
    {
        get
        {
            // Same as ActiveOpenSeconds but measured to EndTime, for example end 20:00:00 and now
            // 19:59:00 give 60.
            TimeSpan _ts = EndTime - CurTime;
            return (int)_ts.TotalSeconds;
        }
    }

    /// <summary>
    /// 开启等级
    /// </summary>
    public int OpenLev
    {
        get { return RefDate == null ? 0 : RefDate.lv; }
    }

    /// <summary>
    /// 等级是否满足
    /// </summary>
    public bool IsLevSatisfy
    {
        get
        {
            bool _isTrue = false;

            // OpenLev is 0 when the row is missing, so any level then satisfies.
            if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= OpenLev)
                _isTrue = true;

            return _isTrue;
        }
    }

    /// <summary>
    /// 是否在指定的时间范围内=-1,时间在openTimeStr(小时:00:00，如19:00:00)前了，=0,openTimeStr<=timeNow<=closeTime ,=1,时间在closeTimeStr(小时:00:00，如20:00:00)后了（包括时间相等）
    /// </summary>
    public bool IsInTime
    {
        get
        {
            // JugeMentTimeIsInside returns -1, 0 or 1, and each of the three properties calls it
            // afresh and tests one of these values.
            bool _isTrue = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == 0;
            return _isTrue;
        }
    }

    /// <summary>
    /// 时间是否在指定的时间范围之前
    /// </summary>
    public bool IsTimeFront
    {
        get
        {
            bool _isTrue = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == -1;
            return _isTrue;
        }
    }

    /// <summary>
    /// 时间是否在指定的时间范围之后
    /// </summary>
    public bool IsTimeAfter
    {
        get
        {
            bool _isTrue = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == 1;
            return _isTrue;
        }
    }
}

#region 套装相关
/// <summary>
/// Properties read suitData with no null check, so an id with no config row fails on first access.
/// </summary>
public class MSuitInfo
{
    private int suitID;
    public MSuitInfo(int suitid)
    {
        suitID = suitid;
    }
    public DressSuitRef suitData
    {
        get { return ConfigMng.Instance.GetSuitIDData(suitID); }
    }

    /// <summary>
    /// Only the id changes; the next property read fetches the new row.
    /// </summary>
    public void Update(int newid)
    {
        suitID = newid;
    }
    //套装名
    public string SuitName { get { return suitData.dressName; } }

    //对应职业
    public int SuitProf { get { return suitData.prof; } }

    //时装ID
    public int DressID { get { return suitData.dressId; } }

    //战骑ID
    public int MountID { get { return suitData.mountid; } }

    //宠物ID
    public int PetID { get { return suitData.petId; } }

    //套装评分
    public int Gs { get { return suitData.gs; } }

    //套装属性
    public List<TitlesProp> SuitProp { get { return suitData.prop; } }
}
#endregion

#region //邮箱相关信息
public class MailBoxInfo
{
	public int mailID = 0;
	public string mailTitle;
	public int mailIconID = 0;
	public string content;
	public List<EquipmentInfo> attachmentList;
	public int sendTime = 0;
	public int endTime = 0;
	public bool isNewMail;
	public bool isReaded = false;
	public bool isContainAttachment = false;
	/// <summary>
	/// 0 is unread with attachment, 1 is read with attachment, 2 is unread without, and 3 is read
	/// without, as set by SetPriority and SetMailIsReaded.
	/// </summary>
	public int priority;
	public bool askContentSuccess = false;
	protected string defalutIcon = "i_c_001";
    /// <summary>
    /// Static, so it is shared by every mail.
    /// </summary>
    public static int maxDay = 10;

	public MailBoxInfo ()
	{
		mailTitle = string.Empty;
		content = string.Empty;
		attachmentList = new List<EquipmentInfo> ();
	}

	protected MailRef MailRefData {

		get {
			// An icon id of 0 or less skips the lookup, and MailSprite then falls back to
			// defalutIcon, as it also does when the lookup returns null.
			return mailIconID > 0 ? ConfigMng.Instance.GetMailRef(mailIconID) : null; }
	}

	public string MailSprite {

		get {
			return MailRefData == null ? defalutIcon : MailRefData.mailIcon;
		}
	}

	public string MailTitle {

		get { return mailTitle; }
	}

	public string MailContent {

		get { return content; }
	}

	public string SendTime {

		get { return TimeStamp.TimeToChineseString (sendTime); }
	}

	public string EndTime {

		get { return TimeStamp.DateStringFromNow (endTime); }
	}

	public bool IsReaded {
		
		get {return isReaded;}
	}

	public void SetMailIsReaded ()
	{
		isReaded = true;
		// Sets only the read half of the SetPriority table, keeping the current attachment flag.
		priority = isContainAttachment ? 1 : 3;
	}

	public void SetMailIsGotAttachment (List<EquipmentInfo> _infoList)
	{
		attachmentList = _infoList;
		// The flag is recomputed from the new list, so an empty list clears it and the priority
		// becomes 3. A null list throws at Count.
		isContainAttachment = _infoList.Count > 0;
		SetMailIsReaded ();
	}

	public void SetPriority ()
	{
		// The four conditions are mutually exclusive, so exactly one assignment runs.
		if (!isReaded && isContainAttachment) {
			priority = 0;
		}

		if (isReaded && isContainAttachment) {
			priority = 1;
		}

		if (!isReaded && !isContainAttachment) {
			priority = 2;
		}

		if (isReaded && !isContainAttachment) {
			priority = 3;
		}
	}

	public void UpdateMailContent (List<EquipmentInfo> _infoList,string _content)
	{
		this.attachmentList = _infoList;
		this.content = _content;

		// The attachment flag and priority are not updated here.
		this.askContentSuccess = true;
	}
}
#endregion
