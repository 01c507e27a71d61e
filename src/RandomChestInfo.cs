/*
 * Presents one draw-chest configuration row, together with server counters, as values ready for
 * display. The constructor stores the DrawRef, and UpdataCumulativeNum records the server's
 * accumulated draw count, timestamp and single and ten-draw usage. The remaining-draw strings and
 * flags compare that usage with limits looked up through ConfigMng for the chest ID. The
 * affordability checks compare the item price with holdings read from the inventory or from the
 * main player's resources. Every DrawRef-backed property falls back to 0, null or false when no
 * DrawRef was given, as with the parameterless constructor.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomChestInfo
{
    /// <summary>
    /// Config row for this chest; it is null when the object is built with the parameterless
    /// constructor, and every getter checks for that.
    /// </summary>
    protected DrawRef drawRef;

    /// <summary>
    /// Accumulated draw count reduced to its remainder by ten, shown against StaticCumulativeNum.
    /// </summary>
    protected int cumulativeNum;

    /// <summary>
    /// Server timestamp from the last update, used as the starting point in CountTimer.
    /// </summary>
    protected int countTimer;

    /// <summary>
    /// Single and ten-draw counts already used; both stay 0 until UpdataCumulativeNum is called.
    /// </summary>
    protected int oneTimesNum;
    protected int tenTimesNum;

    public RandomChestInfo(DrawRef _drawRef)
    {
        drawRef = _drawRef;
    }
    public RandomChestInfo()
    {

    }
    public void UpdataCumulativeNum(int _cumulativeNum,int _countTime, int _oneTimesNum, int _tenTimesNum)
    {
        // Keeps only the remainder by ten, e.g. 23 becomes 3, so CumulativeNum shows progress
        // within the current cycle of ten.
        cumulativeNum = _cumulativeNum%10;
        countTimer = _countTime;
        oneTimesNum = _oneTimesNum;
        tenTimesNum = _tenTimesNum;
    }

    public string OneTimesNum
    {
        get {
            // The limit defaults to 20 and is replaced by timesOne when a switch-step row exists
            // for this ID with second argument 1. The remaining count is clamped at 0, e.g. a
            // limit of 20 with 23 used gives "0/20".
            int _totalNum = 20;
            TimeLimitSwitchStepRef _switchStepRef = ConfigMng.Instance.GetTimeLimitSwitchStepRef(ID,1);
            if (_switchStepRef != null)
            {
                _totalNum = _switchStepRef.timesOne;
            }
            int _content = _totalNum - oneTimesNum;
            if (_content <= 0) { _content = 0; }
            return (string.Format("{0}/{1}", _content,_totalNum)); }
    }
    public string TenTimesNum
    {
        get
        {
            // Works like OneTimesNum but uses timesTen as the limit and the ten-draw usage count.
            int _totalNum = 20;
            TimeLimitSwitchStepRef _switchStepRef = ConfigMng.Instance.GetTimeLimitSwitchStepRef(ID, 1);
            if (_switchStepRef != null)
            {
                _totalNum = _switchStepRef.timesTen;
            }
            int _content = _totalNum - tenTimesNum;
            if (_content <= 0) { _content = 0; }
            return (string.Format("{0}/{1}", _content, _totalNum));
        }
    }
    public bool HasOneTimes
    {
        get { int _totalNum = 20;
            TimeLimitSwitchStepRef _switchStepRef = ConfigMng.Instance.GetTimeLimitSwitchStepRef(ID, 1);
            if (_switchStepRef != null)
            {
                _totalNum = _switchStepRef.timesOne;
            }
            // True only while some single draws remain, e.g. a limit of 20 with 20 used gives
            // false.
            return (_totalNum - oneTimesNum) > 0; }
    }
    public bool HasTenTimes
    {
        get
        {
            int _totalNum = 20;
            TimeLimitSwitchStepRef _switchStepRef = ConfigMng.Instance.GetTimeLimitSwitchStepRef(ID, 1);
            if (_switchStepRef != null)
            {
                _totalNum = _switchStepRef.timesTen;
            }
            // True only while ten-draw uses remain under the timesTen limit, which defaults to 20.
            return (_totalNum - tenTimesNum) > 0;
        }
    }


    public string CumulativeNum
    {
        get {
            // Empty when the config has no positive drop-times value, otherwise e.g. "3/10" from
            // the stored remainder and dropTimes.
            return StaticCumulativeNum > 0 ? (cumulativeNum.ToString() + "/" + StaticCumulativeNum) : string.Empty;
        }
    }


    public int ServerTimer
    {
        get { return countTimer; }
    }
    public int CountTimer
    {
        get {
            // Starts from FreeInterval, subtracts the time elapsed between the server timestamp
            // and the main player's current time, then adds Unity's Time.time and
            // realtimeSinceStartup truncated to whole seconds. For example, interval 600, CurTime
            // 1000 and ServerTimer 900 give 500 plus those two clock values.
            int _result = FreeInterval - (GameCenter.mainPlayerMng.CurTime - ServerTimer) + (int)Time.time + (int)Time.realtimeSinceStartup;
            return _result; }
    }

    public int ID
    {
        get { return drawRef == null ? 0 : drawRef.id; }
    }
    public RandomChestType randomChestType
    {
        // The chest ID is cast to the enum, with 1 used when no config row is present.
        get { return (RandomChestType)(drawRef == null ? 1 : drawRef.id); }
    }

    public int NeedItem
    {
        get { return drawRef == null ? 0 : drawRef.openType; }
    }
    public List<int> BoxIdList
    {
        get { return drawRef == null ? null : drawRef.boxIdList; }
    }
    public int BoxId
    {
        get { return drawRef == null ? 0 : drawRef.boxId; }
    }
    public List<int> TenDrawBoxId
    {
        get { return drawRef == null ? null : drawRef.tenDrawBoxId; }
    }
    public int NeedItemNum
    {
        get { return drawRef == null ? 0 : drawRef.openPrice; }
    }
    public int TemNeedItemNum
    {
        get { return drawRef == null ? 0 : drawRef.tenPrice; }
    }


    public EquipmentInfo ItemInfo
    {
        // A new preview EquipmentInfo for the single-draw price is built on every access.
        get { return new EquipmentInfo(NeedItem, NeedItemNum, EquipmentBelongTo.PREVIEW); }
    }
    public EquipmentInfo TenItemInfo
    {
        get { return new EquipmentInfo(NeedItem, TemNeedItemNum, EquipmentBelongTo.PREVIEW); }
    }

    public int StaticCumulativeNum
    {
        get { return drawRef == null ? 0 : drawRef.dropTimes; }
    }

    public string NeedItemShow
    {
        get { return NeedItemNum.ToString(); }
    }
    public string TenNeedItemShow
    {
        get { return TemNeedItemNum.ToString(); }
    }
    public bool IsEnough
    {
        get
        {
            int _totalNum = 0;
            int _bindNum = 0;

            // A zero ServerResID means the cost is counted from the inventory by item type;
            // otherwise it is read as a main player resource tag. For type 5 the holdings of type
            // 2 are added, so the two together must cover NeedItemNum.
            if (ItemInfo.ServerResID == 0)
            {
                if (NeedItem == 5)
                {
                    //银币
                    _totalNum = GameCenter.inventoryMng.GetNumberByType(5);
                    _bindNum = GameCenter.inventoryMng.GetNumberByType(2);
                }
                else
                {
                    _totalNum = GameCenter.inventoryMng.GetNumberByType(NeedItem);
                }
            }
            else
            {
                if (NeedItem == 5)
                {
                    _totalNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(5).serverResId);
                    _bindNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(2).serverResId);
                }
                else
                {
                    _totalNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ItemInfo.ServerResID);
                }
            }
            return (_totalNum + _bindNum) >= NeedItemNum;
        }
    }
    public bool HalfTenIsEnough
    {
        get
        {
            int _totalNum = 0;
            int _bindNum = 0;

            // Uses the same lookup as IsEnough, but branches on the ten-draw preview item.
            if (TenItemInfo.ServerResID == 0)
            {
                if (NeedItem == 5)
                {
                    //银币
                    _totalNum = GameCenter.inventoryMng.GetNumberByType(5);
                    _bindNum = GameCenter.inventoryMng.GetNumberByType(2);
                }
                else
                {
                    _totalNum = GameCenter.inventoryMng.GetNumberByType(NeedItem);
                }
            }
            else
            {
                if (NeedItem == 5)
                {
                    _totalNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(5).serverResId);
                    _bindNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(2).serverResId);
                }
                else
                {
                    _totalNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ItemInfo.ServerResID);
                }
            }
            // Integer division halves the ten-draw price and rounds down, e.g. a tenPrice of 25
            // needs 12.
            return (_totalNum + _bindNum) >= (TemNeedItemNum/2);
        }
    }
    public bool TenIsEnough
    {
        get
        {
            int _totalNum = 0;
            int _bindNum = 0;

            if (TenItemInfo.ServerResID == 0)
            {
                if (NeedItem == 5)
                {
                    //银币
                    _totalNum = GameCenter.inventoryMng.GetNumberByType(5);
                    _bindNum = GameCenter.inventoryMng.GetNumberByType(2);
                }
                else
                {
                    _totalNum = GameCenter.inventoryMng.GetNumberByType(NeedItem);
                }
            }
            else
            {
                if (NeedItem == 5)
                {
                    _totalNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(5).serverResId);
                    _bindNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(2).serverResId);
                }
                else
                {
                    _totalNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ItemInfo.ServerResID);
                }
            }
            // Needs the full ten-draw price, with no halving.
            return (_totalNum + _bindNum) >= TemNeedItemNum;
        }
    }

    public int FreeInterval
    {
        get { return drawRef == null ? 0 : drawRef.freeInterval; }
    }
    public bool HasCanFree
    {
        get
        {
            // Any positive interval counts as having a free draw; a missing config gives 0 and so
            // false.
            return FreeInterval > 0 ? true : false;
        }
    }

    public bool CanHalfPrice
    {
        get { return drawRef == null ? false : drawRef.canHalfPrice; }
    }
}
