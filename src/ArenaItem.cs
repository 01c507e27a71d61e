/*
 * One opponent row in the arena. SetData keeps the server record and copies its name, level, fight
 * score and rank into labels, taking the head sprite from the player config for its prof. The
 * challenge button sends a challenge request with the kept record's uid.
 */
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 竞技场中的一个挑战对手
/// </summary>
public class ArenaItem : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel levelLab;
	public UILabel fightLab;
	public UILabel rankLab;
	public UISprite headIcon;
	public GameObject challengeBtn;
	protected challenge_list curData;

	void Awake()
	{
		if (challengeBtn != null) UIEventListener.Get(challengeBtn).onClick = OnClickChallenge;
	}

	/// <summary>_challengeNum 为今天已挑战的次数（次数是否足够由服务端判断）</summary>
	public void SetData(challenge_list _data, int _challengeNum)
	{
		curData = _data;
		// A null record is still kept, which makes the challenge button do nothing.
		if (_data == null) return;
		if (nameLab != null) nameLab.text = _data.name;
		if (levelLab != null) levelLab.text = _data.lev.ToString();
		if (fightLab != null) fightLab.text = _data.fight_score.ToString();
		if (rankLab != null) rankLab.text = _data.rank.ToString();
		if (headIcon != null)
		{
			PlayerConfig config = ConfigMng.Instance.GetPlayerConfig((int)_data.prof);
			// Without a config row the sprite stays as it was.
			if (config != null) headIcon.spriteName = config.res_head_Icon;
		}
	}

	void OnClickChallenge(GameObject _go)
	{
		if (curData == null) return;
		GameCenter.arenaMng.C2S_AskChallenge(curData.uid);
	}
}
