/*
 * Shows a pet skill slot either unlocked, with rim, icon, name and property visible and the rim
 * tinted by quality, or locked, with those hidden and only the lock shown.
 */
using st.net.NetBase;
using UnityEngine;

public class PetSkillRim : MonoBehaviour
{
	public UISprite petSkillIcon;
	public UISprite petSkillRim;
	public UILabel skillName;
	public UILabel skillProp;
	public GameObject skillLock;

    public void SetActive(RimColor color, bool isActive)
	{
		if (!isActive)
		{
            petSkillRim.gameObject.SetActive(false);
            petSkillIcon.gameObject.SetActive(false);
            skillName.gameObject.SetActive(isActive);
            skillProp.gameObject.SetActive(isActive);
            skillLock.SetActive(true);
		}
		else
		{
		    if (petSkillRim != null)
			{
				petSkillRim.gameObject.SetActive(isActive);
			}
		    if (petSkillIcon != null)
			{
				petSkillIcon.gameObject.SetActive(isActive);
			}
		    if (skillName != null)
			{
				skillName.gameObject.SetActive(isActive);
			}
		    if (skillProp != null)
			{
				skillProp.gameObject.SetActive(isActive);
			}
			if (skillLock != null) 
			{
                skillLock.SetActive(false);
            }
			// Runs after the parts are shown; ChangeColor also re-enables the rim on its own if it
			// is hidden.
			ChangeColor(color);
        }
	}

	/// <summary>
	/// Colours are 0–255 channel values divided by 255, so Bule gives (119, 203, 243)/255, about
	/// (0.47, 0.80, 0.95). Any enum value without a case leaves the colour unchanged.
	/// </summary>
	void ChangeColor(RimColor color)
	{
        switch (color)
        {
			case RimColor.Bule:
                if (!petSkillRim.gameObject.activeSelf)
                {
                    petSkillRim.gameObject.SetActive(true);
                }
                petSkillRim.color = new Color((float)(119.0 / 255), (float)(203.0 / 255), (float)(243.0 / 255));
				break;
			case RimColor.Purple:
                if (!petSkillRim.gameObject.activeSelf)
                {
                    petSkillRim.gameObject.SetActive(true);
                }
                petSkillRim.color = new Color((float)(199 / 255.0), (float)(119.0 / 255), (float)(243.0 / 255));
				break;
			case RimColor.Orange:
                if (!petSkillRim.gameObject.activeSelf)
                {
                    petSkillRim.gameObject.SetActive(true);
                }
                petSkillRim.color = new Color((float)(289.0 / 255), (float)(120.0 / 255), 0);
				break;
        }
    }
}
