/*
 * Fills one skill row: icon, name and description from the rune config for the skill's current
 * rune, and the level from the SkillInfo.
 */
using UnityEngine;

public class SkillItemSingle : MonoBehaviour
{
    public UISpriteEx skillIcon;
    public UILabel skillName;
    public UILabel skillLv;
    public UILabel desLab;

    void Start()
    {
        
    }

    public void FillInfo(SkillInfo _info)
    {
        if (_info != null)
        {
            SkillRuneRef tmpSkillRuneRef = ConfigMng.Instance.GetSkillRuneRef(_info.SkillCurRune);
            // When the rune config is missing, only the level label is updated; icon, name and
            // description keep their old values.
            if (tmpSkillRuneRef != null)
            {
                if (skillIcon != null)
                    skillIcon.spriteName = tmpSkillRuneRef.runeIcon;
                if (skillName != null)
                    skillName.text = tmpSkillRuneRef.name;
                if (desLab != null)
                {
                    desLab.text = tmpSkillRuneRef.des;
                }
            }
            if (skillLv != null)
                skillLv.text = _info.SkillLv.ToString();
        }
    }
}
