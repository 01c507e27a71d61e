/*
 * Shows a newly gained skill. FillSkillInfo sets the icon from a RuneInfo built from the skill's
 * base rune, sets the name, and restarts the slide-in tween. CloseTip hides the tip.
 */
using UnityEngine;

public class NewSkillTip : MonoBehaviour
{
    public UISprite curShowIcon;
    public UILabel curShowName;

    public TweenPosition posTween;
    public GameObject toPos;

    public void FillSkillInfo(SkillInfo skill)
    {
        if (curShowIcon != null)
        {
            RuneInfo rune = new RuneInfo(skill.SkillBaseRune, true);
            curShowIcon.spriteName = rune.RuneIcon;
        }

        if (curShowName != null)
        {
            curShowName.text = skill.SkillName;
        }

        if (posTween != null)
        {
            // Resetting before playing replays the slide from its start each time a skill is
            // shown.
            posTween.ResetToBeginning();
            posTween.PlayForward();
        }
    }

    public void CloseTip()
    {
        gameObject.SetActive(false);
    }
}
