/// <summary>
/// 开心乐园中的一个活动：今天已参与的次数
/// </summary>
public class ActivityEveryDaysData
{
	protected ActivitiesRef refData;
	protected int times;

	public ActivityEveryDaysData(int _id, int _times)
	{
		// The config row is looked up once; if it is missing, ID and Name fall back to 0 and
		// empty, while Times still holds the count.
		refData = ConfigMng.Instance.GetActivitiesRef(_id);
		times = _times;
	}

	public int ID
	{
		get { return refData == null ? 0 : refData.id; }
	}

	public string Name
	{
		get { return refData == null ? string.Empty : refData.name; }
	}

	public int Times
	{
		get { return times; }
	}
}
