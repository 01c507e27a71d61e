/*
 * Rebinds both buttons on each SetData so a reused row acts on its current invite.
 */
using UnityEngine;

/// <summary>
/// 公会邀请列表的一行：邀请人、公会名；接受即申请加入该公会，拒绝则移除这条邀请
/// </summary>
public class GuildeInviteSingleUI : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel guildLab;
	public GameObject acceptBtn;
	public GameObject refuseBtn;

	public void SetData(GuildeInvitedData _data)
	{
		nameLab.text = _data.UserName;
		guildLab.text = _data.GuildeName;
		// Assigning onClick replaces the earlier handler. The closure captures this row's _data.
		UIEventListener.Get(acceptBtn).onClick = delegate
		{
			// The join request uses the invite's guild name, and the invite is then passed to
			// UpdateInvitedData just as refuse does.
			GameCenter.guildMng.C2S_RequireJoinUs(GuildAction.JoinUs, _data.GuildeName);
			GameCenter.guildMng.UpdateInvitedData(_data);
		};
		UIEventListener.Get(refuseBtn).onClick = delegate { GameCenter.guildMng.UpdateInvitedData(_data); };
	}
}
