/*
 * One row of the achievement list. CreatNew clones the prefab under a parent and names it by its
 * index. Refresh copies an AchieveSingleInfo into the labels, slider and buttons. The get button
 * asks achievementMng for the reward only while the stored info is claimable.
 */
using UnityEngine;

/// <summary>
/// 成就列表中的一行：名称、描述、进度与领奖按钮
/// </summary>
public class AchieveSingleUI : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel desLab;
	public UILabel processLab;
	public UISlider processSlider;
	public GameObject getBtn;
	public GameObject gotObj;
	protected AchieveSingleInfo curInfo;

	public static AchieveSingleUI CreatNew(GameObject _parent, int _index)
	{
		GameObject go = Instantiate(exResources.GetPrefab(typeof(AchieveSingleUI)));
		// Passing false keeps the prefab's local position, rotation and scale under the new
		// parent.
		go.transform.SetParent(_parent.transform, false);
		go.name = "AchieveSingleUI" + _index;
		go.SetActive(true);
		return go.GetComponent<AchieveSingleUI>();
	}

	void Awake()
	{
		if (getBtn != null) UIEventListener.Get(getBtn).onClick = OnClickGet;
	}

	public void Refresh(AchieveSingleInfo _info)
	{
		curInfo = _info;
		// The info is kept even when it or its config is null, but the widgets then keep their
		// previous contents.
		if (_info == null || _info.achievementRef == null) return;
		if (nameLab != null) nameLab.text = _info.achievementRef.name;
		if (desLab != null) desLab.text = _info.achievementRef.des;
		// Shown progress is capped at the target; for example, 7 of 5 reads "5/5".
		if (processLab != null) processLab.text = Mathf.Min(_info.Process, _info.achievementRef.targetNum) + "/" + _info.achievementRef.targetNum;
		if (processSlider != null) processSlider.value = _info.ProcessRate;
		if (getBtn != null) getBtn.SetActive(_info.CurState == AchieveSingleInfo.State.FinishCanGetReward);
		if (gotObj != null) gotObj.SetActive(_info.CurState == AchieveSingleInfo.State.FinishGotReward);
	}

	void OnClickGet(GameObject _go)
	{
		if (curInfo != null && curInfo.CurState == AchieveSingleInfo.State.FinishCanGetReward)
			GameCenter.achievementMng.C2S_GetAchieveReward((ulong)curInfo.achievementRef.id);
	}
}
