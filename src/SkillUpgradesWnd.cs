/*
 * Holds the skill tabs: three toggles choose the sub-window, each toggle appears only if its skill
 * function is open, and red dots mark the skill and mastery tabs. Awake wires the toggles, sets
 * visibility and red dots, and makes the window a top-layer window with mutual exclusion.
 * HandEvent keeps the red dots in sync with the player manager while bound, and SetRedPoint can
 * also start the rune guide.
 */
using UnityEngine;


public class SkillUpgradesWnd : GUIBase {
    public UIToggle skillToggle;
    public UIToggle masteryToggle;
    public UIToggle vaillantToggle;

    public GameObject skillRedPoint;
    public GameObject masteryRedPoint;

    /// <summary>
    /// The skillInscription and skillRuin objects are shown alternately: the skill tab uses
    /// skillRuin and the vaillant tab uses skillInscription.
    /// </summary>
    public SkillInscription skillInscription;
    public GameObject skillRuin;

    void Awake()
    {
        if (skillToggle != null)
        {
            UIEventListener.Get(skillToggle.gameObject).onClick = OnCheckChange;
        }
        if (masteryToggle != null)
        {
            UIEventListener.Get(masteryToggle.gameObject).onClick = OnCheckChange;
        }
        if (vaillantToggle != null)
        {
            UIEventListener.Get(vaillantToggle.gameObject).onClick = OnCheckChange;
        }
        SetSysOpenFun();
        SetRedPoint();
        layer = GUIZLayer.TOPWINDOW;//层级设定为顶级
        mutualExclusion = true;//开启互斥模式
    }

    /// <summary>
    /// Each time the window is enabled it goes back to the rune view.
    /// </summary>
    private void OnEnable()
    {
        skillInscription.gameObject.SetActive(false);
        skillRuin.SetActive(true);
    }

    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        // Only the skill and mastery sub-types turn on a toggle; any other sub-type leaves the
        // toggles as they are.
        switch (curSubGUIType)
        {
            case SubGUIType.SKILLUPGRUADE:
                if (skillToggle != null) { skillToggle.value = true; }
                break;
            case SubGUIType.MASTERY:
                if (masteryToggle != null) { masteryToggle.value = true; }
                break;
        }
    }
    /// <summary>
    /// With _bind true, SetRedPoint is subscribed to the player manager's red-dot updates; with
    /// false, it is removed.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if(_bind)
        {
            GameCenter.mainPlayerMng.UpdateRedPointFun += SetRedPoint;
        }
        else
        {
            GameCenter.mainPlayerMng.UpdateRedPointFun -= SetRedPoint;
        }
    }


    protected void SetSysOpenFun()
    {
        if (skillToggle != null)
        {
            // Each toggle is shown only when its index under FunctionType.Skill is open.
            skillToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Skill, (int)SKillOpenFunIndex.SKILL));
        }
        if (masteryToggle != null)
        {
            masteryToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Skill, (int)SKillOpenFunIndex.MASTERY));
        }
        if (vaillantToggle != null)
        {
            vaillantToggle.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Skill, (int)SKillOpenFunIndex.VAILLAN));
        }
       
    }
    protected void SetRedPoint()
    {
        if (skillRedPoint != null)
        {
            skillRedPoint.SetActive(GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Skill));
        }
        if (masteryRedPoint != null)
        {
            masteryRedPoint.SetActive(GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Mastery));
        }

        int tempInt = GameCenter.mainPlayerMng.MainPlayerInfo.GuideStep;
        // Shifting right by 8 and taking the remainder of 2 reads bit 8 of GuideStep: 256 gives 1
        // and skips the guide, 0 gives 0 and lets it run.
        tempInt = (tempInt >> 8) % 2;
        if (tempInt == 0 && GameCenter.skillMng.CanGetNewRune())
        {
            // Sets the current guide instance and marks the rune guide done when a new rune can be
            // obtained.
            GameCenter.newbieGuideMng.CurGuildInstanceID = 164;
            GameCenter.skillMng.DoneRuneGuide();
        }
    }

   
    /// <summary>
    /// The first toggle that is on wins. The vaillant tab opens the same sub-window as the skill
    /// tab but ends with the inscription shown and the rune view hidden.
    /// </summary>
    private void OnCheckChange(GameObject obj)
    {
        if (skillToggle.value)
        {
            SwitchToSubWnd(SubGUIType.SKILLUPGRUADE);
            skillInscription.gameObject.SetActive(false);
            skillRuin.SetActive(true);
        }
        else if (masteryToggle.value)
        {
            SwitchToSubWnd(SubGUIType.MASTERY);
        }
        else if (vaillantToggle.value)
        {
            SwitchToSubWnd(SubGUIType.SKILLUPGRUADE);
            skillInscription.gameObject.SetActive(false);
            skillRuin.SetActive(true);
            skillInscription.gameObject.SetActive(true);
            skillRuin.SetActive(false);
        }
    }

    

}
