/*
 * Shows one rune slot and reports clicks on it. FillInfo stores a RuneInfo and redraws the slot in
 * one of three states: owned, locked because the related skill's level is too low, or unlockable
 * with an item cost. A click first passes the rune ID to the skill manager's SelectRuinEvent and
 * then raises OnSelectRuneEvent with this component, so a container can track the selection.
 * SetChoice and toggleEff spawn copies of template effect objects for awakening and toggle
 * selection.
 */
using System;
using UnityEngine;

public class RuneUI : MonoBehaviour
{
    public UILabel runeName;//符文名称
    public UISprite runeIcon;//符文icon
    public GameObject lockicon;//上锁图标
    public GameObject canlock;//解锁
    public UILabel unlocklv;//技能等级
    public UISprite unlockNeedIcon;//解锁所需物品
    public UILabel unlockNeeds;//解锁数量
    public GameObject canLockNeed;//免费解锁
    public GameObject redPoint;//红点
    public GameObject awakeEffect;//觉醒特效
    public GameObject selectEffect;//选中特效
    public Action<RuneUI> OnSelectRuneEvent;

    /// <summary>
    /// Set only by FillInfo. Canlock and RefreshRune read it without a null check, so FillInfo must
    /// run before anything that redraws or reads Canlock.
    /// </summary>
    protected RuneInfo runeInfo;

    public RuneInfo CurRuneInfo
    {
        get
        {
            return runeInfo;
        }
    }

    public bool Canlock
    {
        get
        {
            // True only when the skill with id SkillMainId is in skillDic and its level has
            // reached UnlockSkillLv. For example, UnlockSkillLv 5 with skill level 5 gives true,
            // level 4 gives false, and a skill missing from skillDic gives false.
            if (GameCenter.skillMng.skillDic.ContainsKey(runeInfo.SkillMainId))
            {
                return runeInfo.UnlockSkillLv <= GameCenter.skillMng.skillDic[runeInfo.SkillMainId].SkillLv;
            }

            return false;
        }
    }

    /// <summary>
    /// 获取控件对象上的RuneInfo
    /// </summary>
    /// <param name="_obj"></param>
    /// <returns></returns>
    public static RuneInfo GetRuneInfo(GameObject _obj)
    {
        // Logs an error and returns null when the object has no RuneUI. Otherwise it returns the
        // stored info, which is still null until FillInfo has run.
        RuneUI ui = _obj.GetComponent<RuneUI>();
        if (ui == null)
        {
            Debug.LogError("请在控件对象上加上<RuneUI>组件!!");
            return null;
        }

        return ui.runeInfo;
    }



    #region 关联UI显示

    void Start()
    {
        // Removing before adding keeps exactly one OnSelectThis subscription on the listener.
        UIEventListener.Get(gameObject).onClick -= OnSelectThis;
        UIEventListener.Get(gameObject).onClick += OnSelectThis;
    }

    void OnSelectThis(GameObject obj)
    {
        // The skill manager is notified before the component-level listeners, so OnSelectRuneEvent
        // handlers run after it.
        Select();

        if (OnSelectRuneEvent != null)
        {
            OnSelectRuneEvent(this);
        }
    }

    void Select()
    {
        // Skipped when no handler is registered or no info has been filled.
        if (GameCenter.skillMng.SelectRuinEvent != null && CurRuneInfo != null)
            GameCenter.skillMng.SelectRuinEvent(CurRuneInfo.ID);
    }
    #endregion

    #region 参数数值设置
    public void FillInfo(RuneInfo info)
    {
        runeInfo = info;
        RefreshRune();
    }

    void RefreshRune()
    {
        if (runeIcon != null)
        {
            runeIcon.spriteName = runeInfo.RuneIcon;
        }

        // An owned rune shows only its icon; the lock icon and the unlock panel are hidden.
        if (runeInfo.HaveGot)
        {
            if (runeIcon != null)
                runeIcon.gameObject.SetActive(true);

            if (lockicon != null)
                lockicon.SetActive(false);

            if (canlock != null)
                canlock.SetActive(false);
        }
        else
        {
            if (runeIcon != null)
                runeIcon.gameObject.SetActive(false);

            // For a rune that is not owned, Canlock chooses between the locked state, which shows
            // the required skill level, and the unlockable state.
            if (!Canlock)
            {
                if (lockicon != null)
                    lockicon.SetActive(true);

                if (unlocklv != null)
                    unlocklv.text = runeInfo.UnlockSkillLv.ToString();
                if (canlock != null)
                    canlock.SetActive(false);
            }
            else
            {
                if (lockicon != null)
                    lockicon.SetActive(false);

                // On when the held count of UnlockItem is at least UnlockPrice. For example, 3
                // held against a price of 5 turns it off, and a price of 0 always turns it on.
                if (redPoint != null)
                    redPoint.SetActive(GameCenter.inventoryMng.GetNumberByID(runeInfo.UnlockItem) >= runeInfo.UnlockPrice);//红点
                if (unlockNeeds != null && canLockNeed != null)
                {
                    // A nonzero price shows the number, while a price of 0 hides it and shows the
                    // free marker instead. Both objects must be assigned, or neither is touched.
                    if (runeInfo.UnlockPrice != 0)
                    {
                        unlockNeeds.text = (runeInfo.UnlockPrice).ToString();
                        unlockNeeds.gameObject.SetActive(true);
                        canLockNeed.SetActive(false);
                    }
                    else
                    {
                        unlockNeeds.text = string.Empty;
                        unlockNeeds.gameObject.SetActive(false);
                        canLockNeed.SetActive(true);
                    }
                }
                if (unlockNeedIcon != null)
                {
                    unlockNeedIcon.spriteName = ConfigMng.Instance.GetEquipmentRef(runeInfo.UnlockItem).item_res;
                }
                if (canlock != null)
                    canlock.SetActive(true);

                // 解锁引导UI控件注册
                UIInstanceCtrl uiCtrl = gameObject.GetComponent<UIInstanceCtrl>();
                if (uiCtrl == null)
                {
                    uiCtrl = gameObject.AddComponent<UIInstanceCtrl>();
                }
                if (uiCtrl != null)
                {
                    // The unlockable slot is registered with the manager under id 90 so the unlock
                    // guide can reach it. The UIInstanceCtrl is added the first time it is needed
                    // and reused on later refreshes.
                    uiCtrl.instanceID = 90;
                    // 注册控件到管理类
                    if (uiCtrl.instanceID != 0)
                    {
                        uiCtrl.AddToMng();
                    }
                }
                else
                {
                    Debug.logger.Log("该物体上不含instanceCtrl!");
                }
            }
        }

        // The name is set in every state.
        if (runeName != null)
        {
            runeName.text = runeInfo.Name;
        }
    }

    public void SetChoice(bool _bool)
    {
        // When awakeEffect is unassigned nothing happens, and the icon color is left as it was.
        if (awakeEffect != null)
        {
            if (_bool)
            {
                runeIcon.color = new Color(1, 1, 1);
                // Each true call spawns a new, untracked copy of the template under the same
                // parent, position and scale. A false call only dims the icon to 20% gray.
                GameObject effect = Instantiate(awakeEffect);
                effect.transform.parent = awakeEffect.transform.parent;
                effect.transform.position = awakeEffect.transform.position;
                effect.transform.localScale = awakeEffect.transform.localScale;
                effect.SetActive(true);
            }
            else
            {
                runeIcon.color = new Color(0.2f, 0.2f, 0.2f);
            }
        }
    }
    #endregion

    /// <summary>
    /// Holds the most recent selection effect copy so that toggling off can destroy it.
    /// </summary>
    private GameObject InstantEffect;

    public void toggleEff()
    {
        UIToggle tog = gameObject.GetComponent<UIToggle>();
        if (!tog)
        {
            Debug.LogError("No UItoggle attach! you idiot!");
            return;
        }
        // Toggling on spawns a copy of selectEffect and reports the rune through Select, without
        // raising OnSelectRuneEvent. Toggling off destroys only the copy held in InstantEffect.
        if (tog.value)
        {
            InstantEffect = Instantiate(selectEffect);
            InstantEffect.transform.position = selectEffect.transform.position;
            InstantEffect.transform.parent = selectEffect.transform.parent;
            InstantEffect.transform.localScale = selectEffect.transform.localScale;
            InstantEffect.SetActive(true);

            Select();
        }
        else if (InstantEffect != null)
        {
            Destroy(InstantEffect);
        }

    }
}
