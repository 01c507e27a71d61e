/*
 * Wraps a KingSquareRef config row for a timed event and answers when it opens and closes today.
 * OpenTime and EndTime turn the config's hour:minute strings into DateTime values. IsInTime,
 * IsTimeFront and IsTimeAfter compare that window with GameCenter.mainPlayerMng.TimeDate through
 * GameCenter.timeMng. UseNextTime counts seconds until the configured next opening. With a null
 * config the constructor logs an error and every accessor returns a default.
 */
using UnityEngine;

public class KingSquareInfo{
    /// <summary>
    /// 静态配置表数据
    /// </summary>
    protected KingSquareRef refDate;

    public KingSquareInfo(KingSquareRef _refDate)
    {
        if (_refDate == null)
        {
            // Logs and leaves refDate null; every accessor below then returns 0 or the current
            // time instead of throwing.
            UnityEngine.Debug.LogError("找不到国王广场争夺战静态配置");
            return;
        }
        refDate = _refDate;
    }
    #region 对外访问属性
    /// <summary>
    /// 静态配置表数据
    /// </summary>
    protected KingSquareRef RefDate
    {
        get
        {
            return refDate;
        }
    }
    /// <summary>
    /// ID
    /// </summary>
    public int ID
    {
        get
        {
            return RefDate == null ? 0 : RefDate.id;
        }
    }
    /// <summary>
    ///地图场景
    /// </summary>
    public int SceneId
    {
        get
        {
            return RefDate == null ? 0 : RefDate.scene;
        }
    }

    /// <summary>
    /// 开放等级
    /// </summary>
    public int Level
    {
        get
        {
            return RefDate == null ? 0 : RefDate.level;
        }
    }
    /// <summary>
    /// 开放时间
    /// </summary>
    public System.DateTime OpenTime
    {
        get
        {
            // Appending seconds lets the hour:minute text parse, and a time-only string parses
            // onto the current date. With no config the current time is returned.
            System.DateTime openTime = RefDate != null ? System.Convert.ToDateTime(RefDate.openTime + ":00") : System.DateTime.Now;
            return openTime;
        }
    }
    /// <summary>
    /// 结束时间
    /// </summary>
    public System.DateTime EndTime
    {
        get
        {
            if (RefDate != null)
            {
                // 24:00 is not a valid time of day, so it maps to the last second of the same day.
                if (string.Equals("24:00",RefDate.endTime))
                {
                    return System.Convert.ToDateTime("23:59:59");
                }
                return System.Convert.ToDateTime(RefDate.endTime+":00");
            }

            return System.DateTime.Now;
        }
    }
    /// <summary>
    /// 当前时间.
    /// </summary>
    public System.DateTime CurTime {
        get
        {
            return GameCenter.mainPlayerMng.TimeDate;
        }
    }
    /// <summary>
    /// 处理结束后下次开放时间
    /// </summary>
    protected int NextTime
    {
        get
        {
            int openTime = RefDate != null ? RefDate.nextTime : 0;
            return openTime;
        }
    }
    /// <summary>
    /// 剩余开放时间
    /// </summary>
    public int UseNextTime
    {
        get {
            // nextTime is stored as HHMM: 1930 gives 19 * 3600 + 30 * 60 = 70200 seconds after
            // midnight.
            int nextTime = NextTime/100 * 3600 + NextTime%100 *60;
            int curharTimeToStringWholeHour = TimeStamp.TimeToStringWholeHour(GameCenter.mainPlayerMng.CurTime) * 3600 + TimeStamp.TimeToStringMinute(GameCenter.mainPlayerMng.CurTime) * 60;
            // Time left until nextTime on the next day, at minute precision. With next 1930
            // (70200) and the helpers giving 20 and 0 (72000), the result is 86400 - 1800 = 84600.
            // If now is earlier than nextTime, the result exceeds a full day.
            return  3600 * 24 - (curharTimeToStringWholeHour - nextTime);
        }
    }
    #endregion
    /// <summary>
    /// 当前时间段是否开启.
    /// </summary>
    public bool IsInTime{
    
        get{
            // These three checks make the same comparison call and differ only in the result they
            // accept: 0 here, -1 for before and 1 for after. Each one rebuilds OpenTime and
            // EndTime.
            bool isInTime = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == 0;
            return isInTime;
        }
    }

    /// <summary>
    /// 现在时间是否是开启时间之前
    /// </summary>
    public bool IsTimeFront
    {
        get {
            bool isTimeFront = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == -1;

            return isTimeFront;
        }
    }

    /// <summary>
    /// 现在时间是否是开启时间之后
    /// </summary>
    public bool IsTimeAfter
    {
        get {
            bool isTimeAfter = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == 1;

            return isTimeAfter;
        }
    }
}
