/*
 * Wraps one DartRef configuration entry, looked up by id through ConfigMng, and exposes it for
 * display and checks: two daily time windows as text and as DateTime values, the remaining attempt
 * count, the camp, the NPC id and the truck id list for the current role. The role decides which
 * truck list is read, and the constructor replaces the requested role with Private whenever the
 * entry's type is not 1. UpdataeProcess stores the count that Times, RemainCount, IsCountBeyondMax
 * and LeftTimes read, so until it is called they work from 0. IsInTime checks the player's clock
 * against both windows through the time manager.
 */
using System;
using System.Collections.Generic;

public class DartInfo
{

    /// <summary>
    /// The getters below check this for null and fall back to an empty string, an empty list, 0 or
    /// DateTime.Now.
    /// </summary>
    public DartRef curDartRef;

    public Type curType;

    public enum Type
    {
        None = 0,
        Protect,
        Robber,
        Private,
    }

    public enum State
    {
        None = 0,
        Protect,
        Robber,
        ProAndRob,
    }

    protected int process;

    /// <summary>
    /// Upper bound on attempts; Times clamps the remaining count into 0..maxTimes.
    /// </summary>
    public int maxTimes = 3;

    protected State curState;

    protected int leftTimes;

    public DartInfo(int _id, Type _type, State _state)
    {
        curDartRef = ConfigMng.Instance.GetDartRef(_id);
        // Only entries whose type is 1 keep the requested role; any other entry becomes Private,
        // which reads the same truck list as Protect.
        curType = curDartRef.type == 1 ? _type : Type.Private;
        curState = _state;
    }

    public string Time
    {

        get
        {
            return curDartRef != null ? "[b]" + curDartRef.opentime + "-" + curDartRef.endtime + "  "
                + curDartRef.twoOpentime + "-" + curDartRef.twoEndtime : string.Empty;
        }
    }

    public bool IsInTime
    {
        get
        {
            // A result of 0 from JugeMentTimeIsInside counts as inside; the second window is
            // checked the same way, and the property is true if either window contains the current
            // time.
            var res = GameCenter.timeMng.JugeMentTimeIsInside(OpenTime, EndTime, GameCenter.mainPlayerMng.TimeDate) == 0;
            var res2 = GameCenter.timeMng.JugeMentTimeIsInside(TwoOpentime, TwoEndtime, GameCenter.mainPlayerMng.TimeDate) == 0;
            res = res2 ? res2 : res;
            return res;
        }
    }

    public string Times
    {
        get
        {
            // Example: maxTimes 3 and process 1 gives "[b]2/3"; process 5 would give -2 and is
            // clamped to "[b]0/3", whereas RemainCount returns -2 as is.
            int remain = UnityEngine.Mathf.Clamp(maxTimes - process, 0, maxTimes);
            return "[b]" + remain + "/" + maxTimes;
        }
    }

    public List<int> TruckInfoIDList
    {
        get
        {
            if (curType == Type.Protect)
            {
                return curDartRef != null ? curDartRef.uesTruckId : new List<int>();
            }

            if (curType == Type.Robber)
            {
                return curDartRef != null ? curDartRef.killtruckId : new List<int>();
            }

            if (curType == Type.Private)
            {
                return curDartRef != null ? curDartRef.uesTruckId : new List<int>();
            }

            return new List<int>();
        }
    }

    public State CurState
    {
        get
        {
            return curState;
        }
    }

    public int CurCamp
    {
        get { return curDartRef == null ? 0 : curDartRef.camp; }
    }

    public bool IsCountBeyondMax
    {
        // True while attempts remain, that is while process is below maxTimes.
        get { return process < maxTimes; }
    }

    public int RemainCount
    {
        get { return maxTimes - process; }
    }

    public int LeftTimes
    {
        get
        {
            // UpdataeProcess sets leftTimes to the same value as process, so this matches
            // RemainCount.
            return maxTimes - leftTimes;
        }
    }


    public void UpdataeProcess(int _process)
    {
        process = _process;
        leftTimes = _process;
    }

    public int NpcID
    {
        get { return curDartRef == null ? 0 : curDartRef.npcId; }
    }

    public void SetType(Type _type)
    {
        curType = _type;
    }
    public void SetState(int _state)
    {
        // 1 maps to Protect and every other value to Robber; None and ProAndRob are never set
        // here.
        curState = _state == 1 ? State.Protect : State.Robber;
    }

    public DateTime CurTime
    {
        get
        {
            DateTime _time1 = GameCenter.mainPlayerMng.TimeDate;
            // Rebuilds the time from hour, minute and second text, keeping only the time of day,
            // in the same form as OpenTime and EndTime, which are also parsed from time-only
            // strings.
            DateTime _time2 = Convert.ToDateTime(_time1.Hour + ":" + _time1.Minute + ":" + _time1.Second);
            return _time2;
        }
    }

    public DateTime OpenTime
    {
        get
        {
            DateTime _time = curDartRef != null ? Convert.ToDateTime(curDartRef.opentime + ":00") : DateTime.Now;
            return _time;
        }
    }

    public DateTime EndTime
    {
        get
        {
            DateTime _time = GameCenter.mainPlayerMng.TimeDate;

            if (curDartRef != null)
            {
                // "24:00" is not a valid time of day, so it becomes 23:59:59 to keep the window
                // ending within the same day.
                if (string.Equals("24:00", curDartRef.endtime))
                {
                    return Convert.ToDateTime("23:59:59");
                }
                else
                {
                    return Convert.ToDateTime(curDartRef.endtime + ":00");
                }
            }
            return DateTime.Now;
        }
    }

    public DateTime TwoOpentime
    {
        get
        {
            DateTime _time = curDartRef != null ? Convert.ToDateTime(curDartRef.twoOpentime + ":00") : DateTime.Now;

            return _time;
        }
    }

    public DateTime TwoEndtime
    {
        get
        {
            DateTime _time = GameCenter.mainPlayerMng.TimeDate;

            if (curDartRef != null)
            {
                if (string.Equals("24:00", curDartRef.twoEndtime))
                {
                    return Convert.ToDateTime("23:59:59");
                }

                return Convert.ToDateTime(curDartRef.twoEndtime + ":00");
            }
            return DateTime.Now;
        }
    }


}
