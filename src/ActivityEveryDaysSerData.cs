/// <summary>
/// 每日一修 
/// </summary>
public class ActivityEveryDaysSerData
{
    protected int curActivityDot = 0;//根据提交的物品数量活动点
	public ActivityEveryDaysSerData()
	{
	}

    public int CurActivityDot
    {
        get { return curActivityDot; }
    }

    /// <summary>
    /// Overwrites the stored value instead of adding to it, and CurActivityDot returns it; the
    /// value is zero until the first call.
    /// </summary>
    public void UpdateCurActivityDot(int _curActivityDot)
    {
        curActivityDot = _curActivityDot;
    }
}
