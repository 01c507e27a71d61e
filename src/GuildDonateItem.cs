/*
 * Sends the stored tier with the DONATE action when clicked.
 */
using UnityEngine;

/// <summary>
/// 公会捐献面板里的一档捐献（档次从 1 起），点了就向服务器捐这一档
/// </summary>
public class GuildDonateItem : MonoBehaviour
{
	public GameObject donateBtn;
	public UILabel typeLab;

	protected int donateType;

	void Awake()
	{
		// With no button assigned, the whole item is the click target.
		UIEventListener.Get(donateBtn != null ? donateBtn : gameObject).onClick = OnClickDonate;
	}

	public void SetData(int _type)
	{
		donateType = _type;
		if (typeLab != null) typeLab.text = "[b]" + _type;
	}

	void OnClickDonate(GameObject _go)
	{
		// donateType stays 0 until SetData runs, so earlier clicks send nothing.
		if (donateType > 0)
			GameCenter.guildMng.C2S_OneDataAsk(GuildAction.DONATE, (ulong)donateType);
	}
}
