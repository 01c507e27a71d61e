/*
 * Fills one skill cell from the skill config entry for the given ID, then routes a click on the
 * cell to the caller's callback with that entry.
 */
using UnityEngine;
using System;

public class MilitarySkill : MonoBehaviour 
{
	public UILabel nameLab;
	public UILabel levLab;
    public UISprite skillIcon;
	public GameObject selectObj;

    public void SetData(int _skillID, int _skillLv, Action<SkillMainConfigRef> _callback)
    {
		SkillMainConfigRef mainSkill = ConfigMng.Instance.GetSkillMainConfigRef(_skillID);
		skillIcon.spriteName = mainSkill.skillIcon; 
		levLab.text = "[b]" + "LV." + _skillLv;
        nameLab.text =  "[b]" + mainSkill.skillName;
		// The selection mark shows only when this skill ID equals the camp manager's current
		// choice.
		selectObj.SetActive(GameCenter.campMng.curChooseId == _skillID);
 		
		// Assigning onClick replaces the earlier handler, so calling SetData or SetNextData again
		// rebinds the cell instead of stacking callbacks.
		UIEventListener.Get(this.gameObject).onClick = (x) =>
		{
			if(_callback != null)
            {
                _callback(mainSkill);
			}
		};
    }
	 
    /// <summary>
    /// Only rebinds the click to the next skill's config entry; icon, labels and selection mark
    /// keep what SetData last set.
    /// </summary>
    public void SetNextData(int _nextSkillId, Action<SkillMainConfigRef> _callback)
    { 
		SkillMainConfigRef nextMainSkill = ConfigMng.Instance.GetSkillMainConfigRef(_nextSkillId);
		UIEventListener.Get(this.gameObject).onClick = (x) =>
		{
			if(_callback != null)
			{
				_callback(nextMainSkill);
			}
		}; 
    }
}
