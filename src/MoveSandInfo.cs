/*
 * Wraps one MoveSandRef configuration row and exposes its fields as read-only properties, each
 * returning 0 or an empty string when the row is missing. It also keeps two counters that are set
 * from outside through UpdataMoveSandNum. OneList turns the two configured item IDs and amounts
 * into preview EquipmentInfo entries, and OneCount, OneIcon and OneDes each read from a freshly
 * built copy of that list on every call.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoveSandInfo
{
    protected MoveSandRef refDate;
    //搬沙次数
    protected int hastimes;
    //当前增益次数
    protected int buffID;

    /// <summary>
    /// A null row is logged rather than thrown, so the object still constructs, and every config
    /// property then falls back to its default.
    /// </summary>
    public MoveSandInfo( MoveSandRef _refDate )
    {
        if( _refDate == null )
        {
            Debug.LogError( "找不到搬沙静态配置" );
            return;
        }

        refDate = _refDate;
    }

    //静态表信息
    public int ID
    {
        get
        {
            // With no row, ID reads 0 instead of throwing a NullReferenceException; every config
            // property below follows the same pattern.
            return refDate == null ? 0 : refDate.id;
        }
    }
    public string HandingName
    {
        get
        {
            return refDate == null ? string.Empty : refDate.handingName;
        }
    }

    public int Times
    {
        get
        {
            return refDate == null ? 0 : refDate.times;
        }
    }

    public int TaskId
    {
        get
        {
            return refDate == null ? 0 : refDate.taskid;
        }
    }
    public int TaskStep
    {
        get
        {
            return refDate == null ? 0 : refDate.taskstep;
        }
    }

    public int ItemIdOne
    {
        get
        {
            return refDate == null ? 0 : refDate.itemIdOne;
        }
    }

    public int NumOne
    {
        get
        {
            return refDate == null ? 0 : refDate.numOne;
        }
    }

    public int ItemIdTwo
    {
        get
        {
            return refDate == null ? 0 : refDate.itemIdTwo;
        }
    }

    public int NumTwo
    {
        get
        {
            return refDate == null ? 0 : refDate.numTwo;
        }
    }


    public int BuffOne
    {
        get
        {
            return refDate == null ? 0 : refDate.buffOne;
        }
    }

    public int ProbabilityOne
    {
        get
        {
            return refDate == null ? 0 : refDate.probabilityOne;
        }
    }

    public int QualityOne
    {
        get
        {
            return refDate == null ? 0 : refDate.qualityOne;
        }
    }


    public int BuffTwo
    {
        get
        {
            return refDate == null ? 0 : refDate.buffTwo;
        }
    }

    public int ProbabilityTwo
    {
        get
        {
            return refDate == null ? 0 : refDate.probabilityTwo;
        }
    }

    public int QualityTwo
    {
        get
        {
            return refDate == null ? 0 : refDate.qualityTwo;
        }
    }


    public int BuffThree
    {
        get
        {
            return refDate == null ? 0 : refDate.buffThree;
        }
    }

    public int ProbabilityThree
    {
        get
        {
            return refDate == null ? 0 : refDate.probabilityThree;
        }
    }

    public int QualityThree
    {
        get
        {
            return refDate == null ? 0 : refDate.qualityThree;
        }
    }


    public int BuffFour
    {
        get
        {
            return refDate == null ? 0 : refDate.buffFour;
        }
    }

    public int ProbabilityFour
    {
        get
        {
            return refDate == null ? 0 : refDate.probabilityFour;
        }
    }

    public int QualityFour
    {
        get
        {
            return refDate == null ? 0 : refDate.qualityFour;
        }
    }

    public int NpcID
    {
        get
        {
            return refDate == null ? 0 : refDate.npcID;
        }
    }


    protected MoveSandRef RefDate
    {
        get
        {
            return refDate;
        }
    }


    /// <summary>
    /// Builds a new list on each access with exactly two entries, item one then item two, even when
    /// an ID or amount is 0 because the row is missing.
    /// </summary>
    public List<EquipmentInfo> OneList
    {
        get
        {
            List<EquipmentInfo> list = new List<EquipmentInfo>();
            list.Add( new EquipmentInfo( ItemIdOne, NumOne, EquipmentBelongTo.PREVIEW ) );
            list.Add( new EquipmentInfo( ItemIdTwo, NumTwo, EquipmentBelongTo.PREVIEW ) );

            return list;
        }
    }

    //第一次任务
    public int OneCount
    {
        // Always 2, since OneList always adds two entries; each read also allocates that list.
        get
        {
            return OneList.Count;
        }

    }

    /// <summary>
    /// Valid indexes are 0 and 1; any other index makes the list indexer throw. A separate
    /// EquipmentInfo with count 1 is built from the entry's ID just to read its icon name.
    /// </summary>
    public string OneIcon( int _index )
    {
        EquipmentInfo info = new EquipmentInfo( OneList[_index].EID, 1, EquipmentBelongTo.PREVIEW );
        return info.IconName;
    }

    /// <summary>
    /// Reads StackCurCount of the entry at that index, which OneList built from NumOne (index 0) or
    /// NumTwo (index 1).
    /// </summary>
    public int OneDes( int _index )
    {
        return OneList[_index].StackCurCount;
    }


    /// <summary>
    /// Overwrites both counters with no checks, and the second argument is stored as buffID. Until
    /// this is first called, HasTimes and BuffID read 0.
    /// </summary>
    public void UpdataMoveSandNum( int _cumulativeNum, int _countTime )
    {
        hastimes = _cumulativeNum;
        buffID = _countTime;
    }

    public int HasTimes
    {
        get
        {
            return hastimes;
        }
    }

    public int BuffID
    {
        get
        {
            return buffID;
        }
    }
}
