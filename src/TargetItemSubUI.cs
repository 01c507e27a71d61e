/*
 * Each row is set up by one of two methods that share the same widgets. SetReward shows the reward
 * items and the claim button; SetTarget hides the items and shows the go button. Both treat a null
 * info as zero progress that is neither claimed nor done.
 */
using System;
using UnityEngine;

/// <summary>
/// 七日目标的一行：目标大奖（进度、奖励、领取）或某天的每日目标（进度、前往）
/// </summary>
public class TargetItemSubUI : MonoBehaviour
{
	public UILabel desLab;
	public UILabel numLab;
	public ItemUIContainer container;
	public GameObject getBtn;
	public GameObject goBtn;
	/// <summary>
	/// 已领取（大奖）或已完成（每日目标）
	/// </summary>
	public GameObject gotObj;

	/// <summary>
	/// 目标大奖：进度达到 valCount 且未领取时可领，_info 为空即服务器尚无进度
	/// </summary>
	public void SetReward(TargetMainRef _ref, SevenTargetInfo _info)
	{
		int num = _info == null ? 0 : _info.TargetNum;
		bool got = _info != null && _info.HasReceive;
		desLab.text = _ref.des;
		// Progress is capped for display, e.g. 12 of 10 shows 10/10.
		numLab.text = Math.Min(num, _ref.valCount) + "/" + _ref.valCount;
		container.RefreshItems(GameCenter.mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(_ref.reward));
		// Claimable only when not yet claimed and the progress reaches the required count.
		getBtn.SetActive(!got && num >= _ref.valCount);
		goBtn.SetActive(false);
		gotObj.SetActive(got);
		// Replacing onClick on each call keeps the row bound to the latest reward ID.
		UIEventListener.Get(getBtn).onClick = delegate { GameCenter.sevenTargetMng.C2S_RequestTargetReward(_ref.id); };
	}

	/// <summary>
	/// 每日目标：未完成时可前往对应功能
	/// </summary>
	public void SetTarget(TargetStepRef _step, SevenTargetInfo _info)
	{
		int num = _info == null ? 0 : _info.EveryTargetNum;
		bool done = _info != null && _info.EveryTargetState;
		desLab.text = _step.des;
		numLab.text = Math.Min(num, _step.num) + "/" + _step.num;
		container.gameObject.SetActive(false);
		getBtn.SetActive(false);
		goBtn.SetActive(!done);
		gotObj.SetActive(done);
		// Casts sysId to a function type and passes sysIdTwo along with it.
		UIEventListener.Get(goBtn).onClick = delegate { GameCenter.sevenTargetMng.ActionToUI((FunctionType)_step.sysId, _step.sysIdTwo); };
	}
}
