/*
 * Shows the difficulty page for the trial chosen in TrialFarmMng.TrialsOpenType. It displays the
 * remaining free tries against the configured total and one row per configured difficulty step.
 * Opening the page refreshes it from current data and asks the server for the free counts; the
 * reply and any sweep update refresh it again. Both row buttons go through Ask, which sends
 * nothing when no free tries remain.
 */
using UnityEngine;

/// <summary>
/// 副本界面的试炼难度页（NewTrialMainWnd 选好 trialFarmMng.TrialsOpenType 后打开）：该试炼的名字、剩余免费次数/免费次数、
/// 各难度（trialsDiff）一行；进入与扫荡都发 C2S_RequestIntoTrials，没有剩余次数时提示
/// </summary>
public class TrialsDifficultWnd : SubWnd
{
	/// <summary>C2S_RequestIntoTrials 的方式：挑战进入、扫荡</summary>
	const int ENTER = 1, SWEEP = 2;

	public UILabel nameLab;
	public UILabel timesLab;
	public TrialsDiffItem[] items;

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
		// Refresh runs before the request, so the page first shows the cached counts and then
		// updates when the reply event fires.
		GameCenter.trialFarmMng.C2S_RequestTrialsFreeNum();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		// Both handlers are removed first, so repeated binding never adds duplicates.
		GameCenter.trialFarmMng.OnTrialFarmInfoUpdate -= Refresh;
		GameCenter.trialFarmMng.OnTrialSweepUpdate -= Refresh;
		if (_bind)
		{
			GameCenter.trialFarmMng.OnTrialFarmInfoUpdate += Refresh;
			GameCenter.trialFarmMng.OnTrialSweepUpdate += Refresh;
		}
	}

	void Refresh()
	{
		int trialId = (int)GameCenter.trialFarmMng.TrialsOpenType;
		TrialsRef trial = ConfigMng.Instance.GetTrialsGroupRef(trialId);
		TrialFarmInfo info = GameCenter.trialFarmMng.GetTrialFarmInfoById(trialId);
		nameLab.text = trial == null ? string.Empty : trial.trialName;
		// Shows remaining over total, for example 2/5. Missing server info or config shows 0 on
		// that side.
		timesLab.text = (info == null ? 0 : info.ServerFreeNum) + "/" + (trial == null ? 0 : trial.intoNum);
		TrialsDiffRef diffs = ConfigMng.Instance.GetTrialsConfigRef(trialId);
		for (int i = 0; i < items.Length; i++)
		{
			// Rows beyond the step list are hidden, and with no difficulty config every row is
			// hidden.
			TrialsDiffStepRef step = diffs != null && i < diffs.stepList.Count ? diffs.stepList[i] : null;
			items[i].gameObject.SetActive(step != null);
			// Each row gets two closures that pass the enter or sweep mode to Ask together with
			// the clicked button.
			if (step != null) items[i].SetData(step, delegate (GameObject go) { Ask(go, ENTER); }, delegate (GameObject go) { Ask(go, SWEEP); });
		}
	}

	void Ask(GameObject _btn, int _type)
	{
		// Reads back the step that TrialsDiffItem.SetData stored as the button's parameter.
		TrialsDiffStepRef step = UIEventListener.Get(_btn).parameter as TrialsDiffStepRef;
		int trialId = (int)GameCenter.trialFarmMng.TrialsOpenType;
		TrialFarmInfo info = GameCenter.trialFarmMng.GetTrialFarmInfoById(trialId);
		// With no info or zero free tries, shows client message 271 and sends no request.
		if (info == null || info.ServerFreeNum <= 0)
		{
			GameCenter.messageMng.AddClientMsg(271);
			return;
		}
		GameCenter.trialFarmMng.C2S_RequestIntoTrials(trialId, step.diff, step.dungeonId, _type);
	}
}
