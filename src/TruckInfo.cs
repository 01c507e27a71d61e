/*
 * Wraps one TruckRef entry and feeds a reward panel with two columns of icons and texts whose
 * content depends on the role. For Protect and Private, the first column shows the deposit item
 * with its cost and the second shows the rewards of the linked task. For Robber, the first column
 * shows the kill reward list and the second the assist reward list. The count properties give how
 * many entries each column has, and the icon and text methods are indexed against those counts.
 * JugeCostIsEnough checks whether the player can pay the deposit and posts a client message when
 * they cannot.
 */
using System;
using System.Collections.Generic;

public class TruckInfo
{
    public TruckRef curRef;

    public DartInfo.Type curType;

    public TruckInfo(DartInfo.Type _type, int _id)
    {
        curRef = ConfigMng.Instance.GetTruckRef(_id);
        curType = _type;
    }

    public TruckInfo(int _id)
    {
        // This overload leaves curType at None, so the Fir and Sec members return empty text and
        // zero counts.
        curRef = ConfigMng.Instance.GetTruckRef(_id);
    }

    public string Name
    {
        get { return curRef == null ? string.Empty : curRef.truckName; }
    }

    public string FirIcon(int _index)
    {
        if (curType == DartInfo.Type.Protect)
        {
            // The icon comes from a preview EquipmentInfo built for the deposit item; the matching
            // text in FirDes is the deposit amount from Cost.
            EquipmentInfo _equipInfo = new EquipmentInfo(curRef.depositItemId, 1, EquipmentBelongTo.PREVIEW);

            return _equipInfo.IconName;
        }
        if (curType == DartInfo.Type.Robber)
        {
            // An index past the end of the list gives an empty string rather than throwing.
            return _index < KillReward.Count ? KillReward[_index].IconName.ToString()
                : string.Empty;
        }

        if (curType == DartInfo.Type.Private)
        {
            EquipmentInfo _equipInfo = new EquipmentInfo(curRef.depositItemId, 1, EquipmentBelongTo.PREVIEW);

            return _equipInfo.IconName;
        }
        return string.Empty;
    }

    public string FirDes(int _index)
    {
        if (curType == DartInfo.Type.Protect)
        {
            return Cost;
        }
        if (curType == DartInfo.Type.Robber)
        {
            return _index < KillReward.Count ? KillReward[_index].StackCurCount.ToString()
                : string.Empty;
        }
        if (curType == DartInfo.Type.Private)
        {
            return Cost;
        }
        return string.Empty;
    }

    public int FirRewardCount
    {
        get
        {
            if (curType == DartInfo.Type.Protect)
            {
                // A single deposit entry is shown for Protect and Private.
                return 1;
            }
            if (curType == DartInfo.Type.Robber)
            {
                return KillReward.Count;
            }
            if (curType == DartInfo.Type.Private)
            {
                return 1;
            }
            return 0;
        }
    }

    public string SecIcon(int _index)
    {
        if (curType == DartInfo.Type.Protect)
        {
            // This indexes Reward directly, so callers must keep _index below SecRewardCount.
            EquipmentInfo _equipInfo = new EquipmentInfo(Reward[_index].eid, 1, EquipmentBelongTo.PREVIEW);

            return _equipInfo.IconName;
        }
        if (curType == DartInfo.Type.Robber)
        {
            return _index < AssistantReward.Count ? AssistantReward[_index].IconName.ToString()
                : string.Empty;
        }
        if (curType == DartInfo.Type.Private)
        {
            EquipmentInfo _equipInfo = new EquipmentInfo(Reward[_index].eid, 1, EquipmentBelongTo.PREVIEW);

            return _equipInfo.IconName;
        }
        return string.Empty;
    }

    public string SecDes(int _index)
    {
        if (curType == DartInfo.Type.Protect)
        {
            return Reward[_index].count.ToString();
        }
        if (curType == DartInfo.Type.Robber)
        {
            return _index < AssistantReward.Count ? AssistantReward[_index].StackCurCount.ToString()
                : string.Empty;
        }
        if (curType == DartInfo.Type.Private)
        {
            return Reward[_index].count.ToString();
        }
        return string.Empty;
    }

    public int SecRewardCount
    {
        get
        {
            if (curType == DartInfo.Type.Protect)
            {
                return Reward.Count;
            }
            if (curType == DartInfo.Type.Robber)
            {
                return AssistantReward.Count;
            }
            if (curType == DartInfo.Type.Private)
            {
                return Reward.Count;
            }
            return 0;
        }
    }

    public TaskInfo CurTaskInfo
    {
        get
        {
            // A new TaskInfo in the UnTake state is built on each access, and Reward reads its
            // RewardList.
            return curRef == null ? null :
                new TaskInfo(curRef.taskid, 1, TaskStateType.UnTake);
        }
    }

    protected string Cost
    {
        get { return curRef == null ? string.Empty : curRef.number.ToString(); }
    }

    protected List<ItemValue> Reward
    {
        get
        {
            // A fresh list is built on every call, so each access to Reward also creates a new
            // TaskInfo.
            List<ItemValue> temp = new List<ItemValue>();
            TaskInfo _task = CurTaskInfo;
            for (int i = 0; i < _task.RewardList.Count; i++)
            {
                temp.Add(_task.RewardList[i]);
            }
            return temp;
        }
    }

    protected List<EquipmentInfo> KillReward
    {
        // Recomputed on every access from the ref's killreward data through the main player's
        // info, so each call to FirIcon or FirDes rebuilds the list.
        get { return GameCenter.mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(curRef.killreward); }
    }

    protected List<EquipmentInfo> AssistantReward
    {
        get { return GameCenter.mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(curRef.assistsreward); }
    }

    public  bool JugeCostIsEnough()
    {
        int _curKindItemId = curRef.depositItemId;
        int _curItemCount = curRef.number;

        int _itemBindDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        int _itemDiamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int _curHasItemCount = GameCenter.inventoryMng.GetNumberByID(_curKindItemId);
        // When the deposit item is the one behind equip resource id 205, the cost is paid in that
        // item and checked against the inventory count; otherwise it is paid in diamonds.
        bool isMontage = ConfigMng.Instance.GetEquipByResIDRef(205).id == _curKindItemId;
        if (isMontage)
        {
            //不够 系统提示
            if (_curHasItemCount < _curItemCount)
            {
                GameCenter.messageMng.AddClientMsg(202);
            }
            return _curHasItemCount >= _curItemCount;

        }
        else
        {
            if (_itemDiamond + _itemBindDiamond < _curItemCount)
            {       //不够 系统提示
                GameCenter.messageMng.AddClientMsg(202);
            }
            // Diamonds and bound diamonds are pooled: a cost of 50 with 30 diamonds and 25 bound
            // diamonds gives 55, which is enough.
            return (_itemDiamond + _itemBindDiamond >= _curItemCount);
        }
    }

}
