/*
 * Fills one red-packet row's four labels from a PasswordRedBagInfo; the list window calls SetData
 * once per row.
 */
using UnityEngine;

/// <summary>
/// 口令红包列表的一行：发红包的人、口令、状态，可领取时显示剩余时间
/// </summary>
public class PasswordRedBagItemUI : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel passwordLab;
	public UILabel stateLab;
	public UILabel timeLab;

	public void SetData(PasswordRedBagInfo _info)
	{
		nameLab.text = _info.PlayerName;
		passwordLab.text = _info.Password;
		// CanGot is checked before IsGot; when neither is set the packet is all taken.
		stateLab.text = _info.CanGot ? "可以领取" : (_info.IsGot ? "已经领过" : "已抢完");
		timeLab.gameObject.SetActive(_info.CanGot);
		// RestTime is clamped at zero, then divided by 60 for the minutes label.
		if (_info.CanGot) timeLab.text = Mathf.Max(0, _info.RestTime) / 60 + "分钟";
	}
}
