/// <summary>
/// Turns recharge-reward configuration rows into RechargeRewardInfoBase objects. Each constructor
/// passes its row through a write-only RefDate setter. That setter copies id, drop content,
/// description and, where the row has them, chain links and a requirement into the shared base
/// fields, defaulting to 0 or empty on a null row. The player's profession is stored afterwards.
/// Login and growth rewards also set their reward type, and typed getters such as Day, Level and
/// Days rename the shared requirement field.
/// </summary>
public class FirstChargeInfo : RechargeRewardInfoBase
{
    protected ChargeFirstRef refDate;
    public int showEntourage;
    public int showWeaponWarrior;
    public int showWeaponKnight;
    public int showWeaponWizard;

    public FirstChargeInfo(ChargeFirstRef _refDate,int _playerProf)
    {
        RefDate = _refDate;
        PlayerProf = _playerProf;
    }

    protected ChargeFirstRef RefDate
    {
        set
        {
            // The row is kept in refDate as well as being copied into the base fields and the four
            // public display fields below.
            refDate = value;

            id = refDate == null ? 0 : refDate.id;
            dropContentId = refDate == null ? 0 : refDate.dropContentId;
            des = refDate == null ? string.Empty : refDate.des;

            showEntourage = refDate == null ? 0 : refDate.showEntourage;
            showWeaponWarrior = refDate == null ? 0 : refDate.showWeaponWarrior;
            showWeaponKnight = refDate == null ? 0 : refDate.showWeaponKnight;
            showWeaponWizard = refDate == null ? 0 : refDate.showWeaponWizard;
        }
    }

    public int ID
    {
        get { return id; }
    }
    public int Entourage
    {
        get { return showEntourage; }
    }
    public int WeaponWarrior
    {
        get { return showWeaponWarrior; }
    }
    public int WeaponKnight
    {
        get { return showWeaponKnight; }
    }
    public int WeaponWizard
    {
        get { return showWeaponWizard; }
    }
}

public class ChargeLoginRewardInfo : RechargeRewardInfoBase
{
    public ChargeLoginRewardInfo(ChargeLoginRedRewardRef _refDate, int _playerProf)
    {
        RefDate = _refDate;
        chargeRewardType = ChargeRewardType.ChargeLoginReward;
        PlayerProf = _playerProf;
    }
	

    protected ChargeLoginRedRewardRef RefDate
    {
        set
        {
            ChargeLoginRedRewardRef refDate = value;
            // preId and nextId link this reward to its neighbours in the chain, and the row's day
            // count becomes needValue, read back through Day.
            id = refDate == null ? 0 : refDate.id;
            preId = refDate == null ? 0 : refDate.preId;
            nextId = refDate == null ? 0 : refDate.nextId;
            needValue = refDate == null ? 0 : refDate.day;
            dropContentId = refDate == null ? 0 : refDate.dropContentId;
            des = refDate == null ? string.Empty : refDate.des;
        }
    }

    public int ID
    {
        get { return id; }
    }
    public int PreID
    {
        get { return preId; }
    }
    public int NextID
    {
        get { return nextId; }
    }
    public int Day
    {
        get { return needValue; }
    }


}

public class ChargeGrowInfo : RechargeRewardInfoBase
{
    public ChargeGrowInfo(ChargeGrowRewardRef _refDate, int _playerProf)
    {
        RefDate = _refDate;
        chargeRewardType = ChargeRewardType.ChargeGrowReward;
        PlayerProf = _playerProf;
    }

    protected ChargeGrowRewardRef RefDate
    {
        set
        {
            ChargeGrowRewardRef refDate = value;
            id = refDate == null ? 0 : refDate.id;
            preId = refDate == null ? 0 : refDate.preId;
            nextId = refDate == null ? 0 : refDate.nextId;
            // The required level is stored in needValue and read back through Level.
            needValue = refDate == null ? 0 : refDate.level;
            dropContentId = refDate == null ? 0 : refDate.dropContentId;
            des = refDate == null ? string.Empty : refDate.des;
        }
    }

    public int ID
    {
        get { return id; }
    }
    public int PreID
    {
        get { return preId; }
    }
    public int NextID
    {
        get { return nextId; }
    }
    public int Level
    {
        get { return needValue; }
    }
}

/// <summary>
/// ChargeWeekInfo and ChargeMonthInfo hold no data and have only a parameterless constructor.
/// </summary>
public class ChargeWeekInfo
{
    public ChargeWeekInfo()
    {

    }
}

public class ChargeMonthInfo
{
    public ChargeMonthInfo()
    {

    }
}

public class RechargeDayInfo : RechargeRewardInfoBase
{
    public RechargeDayInfo(RechargeDaysRewardRef _refDate, int _playerProf)
    {
        RefDate = _refDate;
        PlayerProf = _playerProf;
    }

    protected RechargeDaysRewardRef RefDate
    {
        set
        {
            RechargeDaysRewardRef refDate = value;
            // The recharge-day count fills needValue and the reward column fills dropContentId;
            // this setter leaves nextId untouched.
            id = refDate == null ? 0 : refDate.id;
            preId = refDate == null ? 0 : refDate.preId;
            needValue = refDate == null ? 0 : refDate.rechargeDays;
            dropContentId = refDate == null ? 0 : refDate.reward;
            des = refDate == null ? string.Empty : refDate.des;
        }
    }

    public int ID
    {
        get { return id; }
    }
    public int Days
    {
        get { return needValue; }
    }
}
