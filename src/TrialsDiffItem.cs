/*
 * Fills one difficulty row from a step config. It shows the dungeon name, the required level
 * colored by whether the player meets it, and the sweep rewards, and it sets up the enter and
 * sweep buttons.
 */
using UnityEngine;

/// <summary>
/// 试炼难度页的一行：副本名、需要等级、扫荡可得的金币与经验（通关后服务器给出），进入与扫荡按钮
/// </summary>
public class TrialsDiffItem : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel levLab;
	public UILabel goldLab;
	public UILabel expLab;
	public GameObject enterBtn;
	public GameObject sweepBtn;

	public void SetData(TrialsDiffStepRef _step, UIEventListener.VoidDelegate _onEnter, UIEventListener.VoidDelegate _onSweep)
	{
		DungeonRef dg = ConfigMng.Instance.GetDungeonRef(_step.dungeonId);
		// A missing dungeon config counts as level 0, so the level check always passes for it.
		int lev = dg == null ? 0 : dg.dungeonLvl;
		bool levOk = GameCenter.mainPlayerMng.MainPlayerInfo.Level >= lev;
		nameLab.text = dg == null ? string.Empty : dg.dungenName;
		// NGUI color tags wrap the level: one color when the level is met, another when it is not,
		// and [-] ends the color.
		levLab.text = (levOk ? "[6EF574FF]" : "[FF5656FF]") + lev + "[-]";
		TrialFarmInfo sweep = GameCenter.trialFarmMng.GetTrialDungeonByID(_step.dungeonId);
		goldLab.text = sweep == null ? string.Empty : sweep.TrialSweepGold.ToString();
		expLab.text = sweep == null ? string.Empty : sweep.TrialSweepExp.ToString();
		// Enter is shown only when the player meets the required level.
		enterBtn.SetActive(levOk);
		// Sweep is shown only when the trial manager has sweep data for this dungeon; the reward
		// labels stay empty otherwise.
		sweepBtn.SetActive(sweep != null);
		UIEventListener.Get(enterBtn).onClick = _onEnter;
		// The step is stored as the button's parameter, so one shared click handler can tell which
		// row was clicked.
		UIEventListener.Get(enterBtn).parameter = _step;
		UIEventListener.Get(sweepBtn).onClick = _onSweep;
		UIEventListener.Get(sweepBtn).parameter = _step;
	}
}
