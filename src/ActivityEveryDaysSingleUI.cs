using UnityEngine;

/// <summary>
/// 开心乐园的一行：活动名与今天已参与的次数
/// </summary>
public class ActivityEveryDaysSingleUI : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel timesLab;

	/// <summary>
	/// Writes the activity's name and today's count into the two labels, so both labels must be
	/// assigned.
	/// </summary>
	public void SetData(ActivityEveryDaysData _data)
	{
		nameLab.text = _data.Name;
		timesLab.text = _data.Times.ToString();
	}
}
