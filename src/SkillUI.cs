/*
 * Shows one skill slot in one of two states: unlocked, with rune icon, level bar and auto-use
 * toggle, or locked, with its unlock level. FillInfo redraws from a SkillInfo and then keeps that
 * info as the previous one, so the next fill can detect a level rise and play an effect copy.
 * Clicks on the slot raise OnSelectEvent with this component, and clicks on the toggle pass its
 * value to the skill manager.
 */
using System;
using UnityEngine;

public class SkillUI : MonoBehaviour
{
    public UISprite itemIcon;//符文icon
    public UILabel itemName;//名称
    public UILabel itemLv;//等级
    public UISlider itemLvSlider;//等级条
    public UILabel unlockLv;//解锁等级
    public UILabel unlock;//解锁条件
    public GameObject unlockobj;//解锁
    public GameObject lockobj;//未解锁
    public GameObject redPoint;//红点
    public GameObject effect;//技能升级、解锁特效
    public UIToggle autoUse;//自动使用
    public Action<SkillUI> OnSelectEvent;    

    protected SkillInfo skillinfo;
    /// <summary>
    /// Holds the info from the previous FillInfo. It is null before the first fill, so the first
    /// fill never plays the effect.
    /// </summary>
    protected SkillInfo oldSkillinfo;
    public SkillInfo CurSkillInfo
    {
        get
        {
            return skillinfo;
        }
    }

    /// <summary>
    /// 获取控件对象上的SkillInfo
    /// </summary>
    /// <param name="_obj"></param>
    /// <returns></returns>
    public static SkillInfo GetEqInfo(GameObject _obj)
    {
        SkillUI ui = _obj.GetComponent<SkillUI>();
        // Logs an error and returns null when the object has no SkillUI.
        if (ui == null)
        {
            Debug.LogError("请在控件对象上加上<SkillUI>组件!!");
            return null;
        }

        return ui.CurSkillInfo;
    }

    #region 关联UI显示

    void Start()
    {
        // Removing before adding keeps exactly one subscription for each handler.
        UIEventListener.Get(gameObject).onClick  -= OnSelectThis;
        UIEventListener.Get(gameObject).onClick  += OnSelectThis;
        if (autoUse != null)
        {
            UIEventListener.Get(autoUse.gameObject).onClick-=OnAutoUseChange;
            UIEventListener.Get(autoUse.gameObject).onClick+=OnAutoUseChange;
        }
    }

    void OnSelectThis(GameObject obj)
    {
        if (OnSelectEvent != null)
        {
            OnSelectEvent(this);
        }
    }
    void OnAutoUseChange(GameObject obj)
    {
        // Sends the toggle value as read at click time, together with the current SkillID, so
        // FillInfo must have run first.
        GameCenter.skillMng.ChangeAutoUse(skillinfo.SkillID, autoUse.value);
    }
    #endregion

    #region 参数数值设置
    public void FillInfo(SkillInfo _info)
    {
        skillinfo = _info;
        RefreshSkill();
        // Set after RefreshSkill, so the refresh compares against the earlier info rather than the
        // new one.
        oldSkillinfo = skillinfo;
    }

    void RefreshSkill()
    {
        // A level above 0 means the skill is unlocked.
        if(skillinfo.SkillLv > 0)
        {
            unlockobj.SetActive(true);
            lockobj.SetActive(false);
            // The icon and name come from the config entry of the current rune, not of the skill.
            // The [b] prefix is label markup for bold.
            itemIcon.spriteName = ConfigMng.Instance.GetSkillRuneRef(skillinfo.SkillCurRune).runeIcon;
            itemName.text = "[b]"+ConfigMng.Instance.GetSkillRuneRef(skillinfo.SkillCurRune).name;
            itemLv.text = skillinfo.SkillLv + "/" + skillinfo.SkillLevelLimit;
            // For example, level 3 of limit 10 shows "3/10" and fills the bar to 0.3.
            itemLvSlider.value = skillinfo.SkillLv / (float)skillinfo.SkillLevelLimit;


            if (GetComponent<BoxCollider>() != null)
                GetComponent<BoxCollider>().enabled = true;
            // The effect copy plays only when the new level is higher than the one from the
            // previous fill.
            if (oldSkillinfo != null && oldSkillinfo.SkillLv < skillinfo.SkillLv)
            {
                GameObject _effect = Instantiate(effect);
                _effect.transform.parent = effect.transform.parent;
                _effect.transform.position = effect.transform.position;
                _effect.transform.localScale = effect.transform.localScale;
                _effect.SetActive(true);
            }
            if(autoUse != null)
               autoUse.value = GameCenter.skillMng.GetAbilityIsAuto(skillinfo.SkillID);
            // The red point is shown when the skill can be learned or its rune can be cleared.
            if(redPoint != null)
                redPoint.SetActive(skillinfo.CanLearn || skillinfo.CanClearRune);
        }
        else
        {
            unlockobj.SetActive(false);
            lockobj.SetActive(true);
            itemName.text = "[b]"+skillinfo.SkillName;
            // For example, an UnlockLv of 20 shows "20级解锁".
            unlock.text = skillinfo.UnlockLv + "级解锁";
            // Disabling the collider stops clicks, so a locked slot cannot be selected.
            if (GetComponent<BoxCollider>() != null)
                GetComponent<BoxCollider>().enabled = false;
        }
    }
    #endregion

}
