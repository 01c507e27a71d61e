/*
 * Drives a skill button's icon and its cooldown overlay. FillInfo reads the cooldown length from
 * config by rune and level, and it resumes a remaining cooldown that the server has confirmed.
 * Setting IsDown, or calling EnterCooling, starts a countdown that Update runs each frame,
 * emptying the mask fill and counting the label down to zero. Equipment and military-skill events
 * choose the icon from the badge, the rune or the skill.
 */
using System.Collections.Generic;
using UnityEngine;

public class TreatmentItem : MonoBehaviour
{
    public UISpriteEx SkillIcon;
    public UISprite CoolingMask;
    public UILabel TimeLable;
    public float CoolingTime = 10f;
    public float CurTime;
    private bool isdown;
    private bool isCool;
    private string iconName = string.Empty;
    protected bool isMilitaryIcon;
    private SkillInfo skillInfo;
    private AbilityInstance ability;

    public bool IsDown
    {
        get { return isdown; }
        set { isdown = value; }
    }

    public bool IsMilitaryIcon
    {
        get { return isMilitaryIcon; }
        set { isMilitaryIcon = value; }
    }

    public void FillInfo(SkillInfo _info, AbilityInstance _ability)
    {
        skillInfo = _info;
        ability = _ability;
        if (skillInfo == null)
        {
            return;
        }
        if (skillInfo.SkillLv > 0)
        {
            // The cooldown comes from level data keyed by the rune's performance ID and the skill
            // level. At level 0 the earlier value, 10 by default, is kept.
            CoolingTime = ConfigMng.Instance.GetSkillLvDataRef(ConfigMng.Instance.GetSkillRuneRef(_info.SkillCurRune).performanceID, _info.SkillLv).cd;
            if (ability.HasServerConfirm)
            {
                // A cooldown the server has confirmed resumes at its remaining time and starts
                // counting down at once.
                CurTime = ability.RestCD;
                isdown = true;
            }
            else
            {
                CurTime = CoolingTime;
            }
        }
        if (SkillIcon != null)
        {
            iconName = ConfigMng.Instance.GetSkillRuneRef(skillInfo.SkillCurRune).runeIcon;
            SkillIcon.spriteName = iconName;
        }
        ReplaceIcon();
    }

    private void Start()
    {
        // Removing each handler before adding it keeps at most one subscription of ReplaceIcon on
        // each event.
        GameCenter.inventoryMng.OnEquipUpdate -= ReplaceIcon;
        GameCenter.inventoryMng.OnEquipUpdate += ReplaceIcon;
        GameCenter.skillMng.OnMilitarySkillEvent -= ReplaceIcon;
        GameCenter.skillMng.OnMilitarySkillEvent += ReplaceIcon;
    }

    private void Update()
    {
        if (isdown && CoolingMask != null && TimeLable != null)
        {
            // On the first frame of a countdown the mask and label are shown, with the label at
            // the full cooldown.
            if (!isCool)
            {
                CoolingMask.gameObject.SetActive(true);
                TimeLable.gameObject.SetActive(true);
                TimeLable.text = Mathf.Round(CoolingTime).ToString();
                CoolingMask.fillAmount = 1f;
                isCool = true;
            }
            if (isCool)
            {
                // The fill is remaining time over total time, read before this frame's time is
                // taken off. For example, 5 of 10 gives 0.5.
                CoolingMask.fillAmount = CurTime / CoolingTime;
                CurTime -= Time.deltaTime;
                TimeLable.text = Mathf.Round(CurTime).ToString();
                // Ending at 0.01 and resetting CurTime to the full cooldown means the next press
                // starts from the top.
                if (CurTime <= 0.01f)
                {
                    isCool = false;
                    isdown = false;
                    CoolingMask.fillAmount = 0f;
                    CoolingMask.gameObject.SetActive(false);
                    TimeLable.gameObject.SetActive(false);
                    CurTime = CoolingTime;
                }
            }
        }
    }

    public void EnterCooling()
    {
        IsDown = true;
    }

    private void ReplaceIcon()
    {
        if (SkillIcon == null)
        {
            return;
        }
        // A normal icon shows the equipped badge if the badge slot is filled, and falls back to
        // the rune icon otherwise.
        if (!IsMilitaryIcon)
        {
            Dictionary<EquipSlot, EquipmentInfo> equipDic = GameCenter.inventoryMng.EquipDictionary;
            if (equipDic.ContainsKey(EquipSlot.badge))
            {
                SkillIcon.spriteName = equipDic[EquipSlot.badge].IconName;
            }
            else
            {
                SkillIcon.spriteName = iconName;
            }
        }
        else
        {
            // A military icon uses the skill's own icon, so FillInfo must have set skillInfo
            // first.
            SkillIcon.spriteName = skillInfo.SkillIcon;
        }
    }

    public void DoSetSilent(bool isSilent)
    {
        if (SkillIcon != null)
        {
            if (isSilent)
            {
                SkillIcon.IsGray = UISpriteEx.ColorGray.Gray;
            }
            else
            {
                SkillIcon.IsGray = UISpriteEx.ColorGray.normal;
            }
        }
    }
}
