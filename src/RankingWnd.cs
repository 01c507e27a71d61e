/*
 * Drives a ranking window: five category buttons each show a grid of toggles, and the toggle that
 * is on picks which leaderboard is requested and shown. A button click runs its category setup
 * method. That method clears every toggle, checkmark and grid, shows its own checkmark and grid,
 * relays out the table, and then simulates a click on the requested toggle through InitToggle. The
 * click reaches SetCheckChange, which sets the column headers from config, asks
 * GameCenter.rankingMng for that list and switches to the union rank sub-window. When the manager
 * raises an update event, Refresh redraws the player's own rank line. The player's camp id, read
 * once in Awake, decides whether camp lists use their Two or Three variant.
 */
using UnityEngine;

/// <summary>
/// Chooses which category button and toggle grid the window shows; SubWndState maps each value to
/// one category setup method.
/// </summary>
public enum RankingButtonType
{
    Personal,                  //个人
    Fight,                     //战力
    Honor,                     //功勋
    Arena,                     //竞技
    Admire                     //膜拜
}

/// <summary>
/// Cast to int, each value is the row id that RefRankElement looks up in the rank element config,
/// counting from Lev = 0, so Arena is 14 and Box is 16; inserting or reordering members shifts
/// every later id. The same values are sent to C2S_RequestRankDate, and each Two and Three pair
/// splits a camp list by the player's camp id 2 or 3.
/// </summary>
public enum RankingDataType
{
    Lev = 0,                    //等级
    Wealth,                     //财富
    Achievement,                //成就
    WorldFight,                 //世界战力
    CampFightTwo,               //阵营战力
    CampFightThree,             //阵营战力
    EntourageFight,             //随从战力
    Warrior,                    //战士
    Knight,                     //武僧
    Mage,                       //法师
    CampHonorTwo,               //国家功勋
    CampHonorThree,             //国家功勋
    MilitaryHonorTwo,           //军团功勋             
    MilitaryHonorThree,         //军团功勋                         
    Arena,                      //竞技
    Admired,                    //膜拜
    Box,                        //战神宝箱
}

/// <summary>
/// Ranking window. The scroll view, the table and every toggle read by InitToggle and
/// SetCheckChange must be assigned, because those paths use them without null checks, while the
/// buttons, checkmarks and grids may be left empty.
/// </summary>
public class RankingWnd : GUIBase
{
    public UILabel myRank;                    //我的排名
    public UILabel myRankNum;                 //我的排名
    public UILabel noMyRank;                  //无排名
    public UILabel rankLab;                   //排名
    public UILabel nameLab;                   //名称
    public UILabel belong;                    //所属   
    public UILabel fighting;                  //战力
    /// <summary>
    /// Used only as a gate in SetCheckChange, which does nothing while this is unassigned.
    /// </summary>
    public RankSubWnd unionWnd;               //UnionWnd预制
    public UIScrollView scrollview;           //UnionWnd中的scrollview
    public UITable table;                     //UnionWnd中scrollview中的table

    public UIButton personalBtn;               //个人按钮
    public GameObject personalCherk;           //个人选中
    public GameObject personalGrid;            //个人grid
    public UIToggle lev;                       //等级
    public UIToggle wealth;                    //财富
    public UIToggle achievement;               //成就

    public UIButton fightBtn;                  //战力
    public GameObject fightCheck;              //战力选中
    public GameObject fightGrid;               //战力grid
    public UIToggle worldFight;                //世界战力
    public UIToggle campFight;                 //阵营战力
    public UIToggle entourageFight;            //随从战力

    public UIToggle warrior;                   //战士
    public UIToggle knight;                    //武僧
    public UIToggle mage;                      //法师

    public UIButton honorBtn;                  //功勋
    public GameObject honorCheck;              //功勋选中
    public GameObject honorGrid;               //功勋grid
    public UIToggle campHonor;                 //国家功勋
    public UIToggle militaryHonor;             //军团功勋

    public UIButton arenaBtn;                  //竞技
    public GameObject arenaCheck;              //竞技选中
    public GameObject arenaGrid;               //竞技grid
    public UIToggle arena;                     //竞技
    public UIToggle box;                       //战神宝箱

    public UIButton admirdBtn;                 //膜拜
    public GameObject admirdCheck;             //膜拜选中
    public GameObject admirdGrid;              //膜拜grid
    public UIToggle admird;                    //膜拜

    /// <summary>
    /// Read once in Awake from the main player's camp. A value of 2 or 3 picks the Two or Three
    /// variant of the camp fight and honor lists, and any other value sends no request for those
    /// lists.
    /// </summary>
    protected int myCampId;                                     //我的阵营

    /// <summary>
    /// Neither field is reassigned in this class, so OnOpen always restores the Personal category
    /// with the Lev toggle.
    /// </summary>
    protected RankingButtonType rankingButtonType = RankingButtonType.Personal;                //类型
    protected RankingDataType rankingDataType = RankingDataType.Lev;                           //切页

    /// <summary>
    /// Wires each category button to its handler and every toggle to OnCheckChange, skipping any
    /// that are unassigned. Assigning onClick replaces a delegate already set on that listener
    /// instead of adding to it.
    /// </summary>
    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;

        if (personalBtn != null)
        {
            UIEventListener.Get(personalBtn.gameObject).onClick = OnClickPersonal;
        }

        if (fightBtn != null)
        {
            UIEventListener.Get(fightBtn.gameObject).onClick = OnClickFight;
        }

        if (honorBtn != null)
        {
            UIEventListener.Get(honorBtn.gameObject).onClick = OnClickHonor;
        }

        if (arenaBtn != null)
        {
            UIEventListener.Get(arenaBtn.gameObject).onClick = OnClickArena;
        }

        if (admirdBtn != null)
        {
            UIEventListener.Get(admirdBtn.gameObject).onClick = OnClickAdmire;
        }

        if (lev != null)
        {
            UIEventListener.Get(lev.gameObject).onClick = OnCheckChange;
        }
        if (wealth != null)
        {
            UIEventListener.Get(wealth.gameObject).onClick = OnCheckChange;
        }
        if (achievement != null)
        {
            UIEventListener.Get(achievement.gameObject).onClick = OnCheckChange;
        }
        if (worldFight != null)
        {
            UIEventListener.Get(worldFight.gameObject).onClick = OnCheckChange;
        }
        if (campFight != null)
        {
            UIEventListener.Get(campFight.gameObject).onClick = OnCheckChange;
        }
        if (entourageFight != null)
        {
            UIEventListener.Get(entourageFight.gameObject).onClick = OnCheckChange;
        }
        if (warrior != null)
        {
            UIEventListener.Get(warrior.gameObject).onClick = OnCheckChange;
        }
        if (knight != null)
        {
            UIEventListener.Get(knight.gameObject).onClick = OnCheckChange;
        }
        if (mage != null)
        {
            UIEventListener.Get(mage.gameObject).onClick = OnCheckChange;
        }
        if (campHonor != null)
        {
            UIEventListener.Get(campHonor.gameObject).onClick = OnCheckChange;
        }
        if (militaryHonor != null)
        {
            UIEventListener.Get(militaryHonor.gameObject).onClick = OnCheckChange;
        }
        if (arena != null)
        {
            UIEventListener.Get(arena.gameObject).onClick = OnCheckChange;
        }
        if (box != null)
        {
            UIEventListener.Get(box.gameObject).onClick = OnCheckChange;
        }
        if (admird != null)
        {
            UIEventListener.Get(admird.gameObject).onClick = OnCheckChange;
        }

        // Captured only here, so a camp change after Awake is not seen by this window.
        myCampId = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Runs the full category switch, which ends by clicking the stored toggle and so requests
        // that toggle's ranking.
        SubWndState(rankingButtonType, rankingDataType);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// Subscribes Refresh to every ranking update event when _bind is true, and removes it
    /// otherwise.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Removing before adding means a repeated bind leaves one subscription per event
            // instead of stacking Refresh twice, because removing a delegate that is not attached
            // does nothing.
            GameCenter.rankingMng.OnWorldFightUpdate -= Refresh;
            GameCenter.rankingMng.OnCampFightUpdate -= Refresh;
            GameCenter.rankingMng.OnCampFightThreeUpdate -= Refresh;
            GameCenter.rankingMng.OnLevUpdate -= Refresh;
            GameCenter.rankingMng.OnEntourageFightUpdate -= Refresh;
            GameCenter.rankingMng.OnWealthUpdate -= Refresh;
            GameCenter.rankingMng.OnAchievementUpdate -= Refresh;
            GameCenter.rankingMng.OnCampHonorUpdate -= Refresh;
            GameCenter.rankingMng.OnCampHonorThreeUpdate -= Refresh;
            GameCenter.rankingMng.OnMilitaryHonorUpdate -= Refresh;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate -= Refresh;
            GameCenter.rankingMng.OnWarriorUpdate -= Refresh;
            GameCenter.rankingMng.OnKnightUpdate -= Refresh;
            GameCenter.rankingMng.OnMageUpdate -= Refresh;
            GameCenter.rankingMng.OnArenaUpdate -= Refresh;
            GameCenter.rankingMng.OnAdmiredUpdate -= Refresh;
            GameCenter.rankingMng.OnBoxUpdate -= Refresh;

            GameCenter.rankingMng.OnWorldFightUpdate += Refresh;
            GameCenter.rankingMng.OnCampFightUpdate += Refresh;
            GameCenter.rankingMng.OnCampFightThreeUpdate += Refresh;
            GameCenter.rankingMng.OnLevUpdate += Refresh;
            GameCenter.rankingMng.OnEntourageFightUpdate += Refresh;
            GameCenter.rankingMng.OnWealthUpdate += Refresh;
            GameCenter.rankingMng.OnAchievementUpdate += Refresh;
            GameCenter.rankingMng.OnCampHonorUpdate += Refresh;
            GameCenter.rankingMng.OnCampHonorThreeUpdate += Refresh;
            GameCenter.rankingMng.OnMilitaryHonorUpdate += Refresh;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate += Refresh;
            GameCenter.rankingMng.OnWarriorUpdate += Refresh;
            GameCenter.rankingMng.OnKnightUpdate += Refresh;
            GameCenter.rankingMng.OnMageUpdate += Refresh;
            GameCenter.rankingMng.OnArenaUpdate += Refresh;
            GameCenter.rankingMng.OnAdmiredUpdate += Refresh;
            GameCenter.rankingMng.OnBoxUpdate += Refresh;
        }
        else
        {
            // Unbinding removes the same seventeen events that the bind branch adds, one for one.
            GameCenter.rankingMng.OnWorldFightUpdate -= Refresh;
            GameCenter.rankingMng.OnCampFightUpdate -= Refresh;
            GameCenter.rankingMng.OnCampFightThreeUpdate -= Refresh;
            GameCenter.rankingMng.OnLevUpdate -= Refresh;
            GameCenter.rankingMng.OnEntourageFightUpdate -= Refresh;
            GameCenter.rankingMng.OnWealthUpdate -= Refresh;
            GameCenter.rankingMng.OnAchievementUpdate -= Refresh;
            GameCenter.rankingMng.OnCampHonorUpdate -= Refresh;
            GameCenter.rankingMng.OnCampHonorThreeUpdate -= Refresh;
            GameCenter.rankingMng.OnMilitaryHonorUpdate -= Refresh;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate -= Refresh;
            GameCenter.rankingMng.OnWarriorUpdate -= Refresh;
            GameCenter.rankingMng.OnKnightUpdate -= Refresh;
            GameCenter.rankingMng.OnMageUpdate -= Refresh;
            GameCenter.rankingMng.OnArenaUpdate -= Refresh;
            GameCenter.rankingMng.OnAdmiredUpdate -= Refresh;
            GameCenter.rankingMng.OnBoxUpdate -= Refresh;
        }
    }

    /// <summary>
    /// Opens the ranking window through the UI manager and applies the requested category and
    /// toggle on top of what OnOpen chose. For example, (Fight, WorldFight) shows the fight grid
    /// and requests the world fight list.
    /// </summary>
    public static void OpenRankingWndByType(RankingButtonType _type, RankingDataType _toggle)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.RANKING, GUIType.NONE);
        // If GetGui finds no instance, the requested category is not applied and the window keeps
        // the selection that OnOpen made.
        RankingWnd wnd = GameCenter.uIMng.GetGui<RankingWnd>(string.Empty);
        if (wnd != null)
        {
            wnd.SubWndState(_type, _toggle);
        }
    }

    /// <summary>
    /// Routes a category to its setup method, which passes _toggle on to InitToggle; Fight goes to
    /// Camp and Honor goes to Military, and unknown values do nothing.
    /// </summary>
    public void SubWndState(RankingButtonType _type, RankingDataType _toggle)
    {
        switch (_type)
        {
            case RankingButtonType.Personal:
                {
                    Personal(_toggle);
                }
                break;
            case RankingButtonType.Fight:
                {
                    Camp(_toggle);
                }
                break;
            case RankingButtonType.Honor:
                {
                    Military(_toggle);
                }
                break;
            case RankingButtonType.Arena:
                {
                    Arena(_toggle);
                }
                break;
            case RankingButtonType.Admire:
                {
                    Admire(_toggle);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Simulates a click on the toggle for _type. SendMessage calls OnClick on the components of
    /// that toggle's object, including the UIEventListener wired in Awake, which is how
    /// OnCheckChange is reached. The matching toggle must be assigned because it is dereferenced
    /// directly. CampFightThree and MilitaryHonorThree have no case, so passing them clicks
    /// nothing.
    /// </summary>
    public void InitToggle(RankingDataType _type)
    {
        switch (_type)
        {
            case RankingDataType.Lev:
                {
                    lev.SendMessage("OnClick", lev, SendMessageOptions.DontRequireReceiver); 
                }
                break;
            case RankingDataType.Wealth:
                {
                    wealth.SendMessage("OnClick", wealth, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Achievement:
                {
                    achievement.SendMessage("OnClick", achievement, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.WorldFight:
                {
                    worldFight.SendMessage("OnClick", worldFight, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.CampFightTwo:
                {
                    campFight.SendMessage("OnClick", campFight, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.EntourageFight:
                {
                    entourageFight.SendMessage("OnClick", entourageFight, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Warrior:
                {
                    warrior.SendMessage("OnClick", warrior, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Knight:
                {
                    knight.SendMessage("OnClick", knight, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Mage:
                {
                    mage.SendMessage("OnClick", mage, SendMessageOptions.DontRequireReceiver);
                }
                break;
            // Both camp honor values share the single campHonor toggle; the split by camp happens
            // later, in SetCheckChange.
            case RankingDataType.CampHonorTwo:
            case RankingDataType.CampHonorThree:
                {
                    campHonor.SendMessage("OnClick", campHonor, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.MilitaryHonorTwo:
                {
                    militaryHonor.SendMessage("OnClick", militaryHonor, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Arena:
                {
                    arena.SendMessage("OnClick", arena, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Box:
                {
                    box.SendMessage("OnClick", box, SendMessageOptions.DontRequireReceiver);
                }
                break;
            case RankingDataType.Admired:
                {
                    admird.SendMessage("OnClick", admird, SendMessageOptions.DontRequireReceiver);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Ignores which object was clicked and rereads the state of every toggle.
    /// </summary>
    private void OnCheckChange(GameObject _go)
    {
        SetCheckChange();
    }

    /// <summary>
    /// Takes the first toggle that is on, in the fixed order below. It sets the column headers for
    /// that list, requests the list and shows the union rank sub-window. Each category setup clears
    /// all toggles first, so normally at most one is on; if none is, nothing happens.
    /// </summary>
    private void SetCheckChange()
    {
        if (unionWnd == null) return;

        if (worldFight.value)
        {
            RefRankElement(RankingDataType.WorldFight);
            // Single lists use the same id for the headers and the request; only the camp lists
            // below differ.
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.WorldFight); 
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (campFight.value)
        {
            // The headers always come from the Two entry's config, and only the request depends on
            // the camp. With myCampId 3 the request is CampFightThree; with any id other than 2 or
            // 3 no request is sent, but the headers and the sub-window still change.
            RefRankElement(RankingDataType.CampFightTwo);
            if (myCampId == 2)
            {
                GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.CampFightTwo);
            }
            else if (myCampId == 3)
            {
                GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.CampFightThree);
            }
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (lev.value)
        {
            RefRankElement(RankingDataType.Lev); 
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Lev); 
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (entourageFight.value)
        {
            RefRankElement(RankingDataType.EntourageFight);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.EntourageFight);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (wealth.value)
        {
            RefRankElement(RankingDataType.Wealth);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Wealth);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (achievement.value)
        {
            RefRankElement(RankingDataType.Achievement);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Achievement);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (campHonor.value)
        {
            // Same camp split as campFight: id 2 requests CampHonorTwo, id 3 requests
            // CampHonorThree, and the headers use CampHonorTwo in either case.
            RefRankElement(RankingDataType.CampHonorTwo);
            if (myCampId == 2)
            {
                GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.CampHonorTwo);
            }
            else if (myCampId == 3)
            {
                GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.CampHonorThree);
            }
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (militaryHonor.value)
        {
            // Same camp split again, with the headers taken from MilitaryHonorTwo in both camps.
            RefRankElement(RankingDataType.MilitaryHonorTwo);
            if (myCampId == 2)
            {
                GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.MilitaryHonorTwo);
            }
            else if (myCampId == 3)
            {
                GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.MilitaryHonorThree);
            }
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (warrior.value)
        {
            RefRankElement(RankingDataType.Warrior);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Warrior);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (knight.value)
        {
            RefRankElement(RankingDataType.Knight);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Knight);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (mage.value)
        {
            RefRankElement(RankingDataType.Mage);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Mage);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (arena.value)
        {
            RefRankElement(RankingDataType.Arena);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Arena);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (admird.value)
        {
            RefRankElement(RankingDataType.Admired);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Admired);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
        else if (box.value)
        {
            RefRankElement(RankingDataType.Box);
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.Box);
            SwitchToSubWnd(SubGUIType.UNION_RANK);
        }
    }

    //--------------------------------------------------------------------------按键响应事件
    private void OnClickPersonal(GameObject _obj)
    {
        // The personal button always opens on the level list.
        Personal(RankingDataType.Lev);

    }

    /// <summary>
    /// Personal category setup. Camp, Military, Arena and Admire follow the same steps with their
    /// own checkmark and grid: clear every toggle and checkmark, show this checkmark, hide every
    /// grid and show this one, relay out, then click the requested toggle.
    /// </summary>
    private void Personal(RankingDataType _toggle)
    {
        SetToggleValue();
        SetBtnCheckmark();
        if (personalCherk != null)
        {
            personalCherk.SetActive(true);
        }
        // HideBtn hides every grid, including this one, which is why the grid is shown again right
        // after.
        HideBtn();
        if (personalGrid != null)
        {
            personalGrid.SetActive(true);
        }
        // The table is repositioned after the grid becomes active so its layout matches the
        // visible children, and the scroll view is moved back to its start; both fields must be
        // assigned.
        table.Reposition();
        scrollview.ResetPosition();
        // This click comes last, after every toggle was cleared, so SetCheckChange sees only this
        // toggle on.
        InitToggle(_toggle);
    }

    private void OnClickFight(GameObject _obj)
    {
        // The fight button always opens on the world fight list.
        Camp(RankingDataType.WorldFight);
    }

    /// <summary>
    /// Fight category setup, with the same steps as Personal using the fight checkmark and grid.
    /// </summary>
    private void Camp(RankingDataType _toggle)
    {
        SetToggleValue();
        SetBtnCheckmark();
        if (fightCheck != null)
        {
            fightCheck.SetActive(true);
        }
        HideBtn();
        if (fightGrid != null)
        {
            fightGrid.SetActive(true);
        }
        table.Reposition();
        scrollview.ResetPosition();
        InitToggle(_toggle);
    }

    /// <summary>
    /// Opens the honor category on the camp honor toggle for camp 2 or 3. For any other camp id the
    /// click changes nothing at all.
    /// </summary>
    private void OnClickHonor(GameObject _obj)
    {
        if (myCampId == 2)
        {
            Military(RankingDataType.CampHonorTwo);
        }
        else if (myCampId == 3)
        {
            Military(RankingDataType.CampHonorThree);
        }
    }

    /// <summary>
    /// Honor category setup, with the same steps as Personal using the honor checkmark and grid.
    /// </summary>
    private void Military(RankingDataType _toggle)
    {
        SetToggleValue();
        SetBtnCheckmark();
        if (honorCheck != null)
        {
            honorCheck.SetActive(true);
        }
        HideBtn();
        if (honorGrid != null)
        {
            honorGrid.SetActive(true);
        }
        table.Reposition();
        scrollview.ResetPosition();
        InitToggle(_toggle);
    }


    private void OnClickArena(GameObject _obj)
    {
        // The arena button opens on the arena list rather than the box list, which shares the same
        // grid.
        Arena(RankingDataType.Arena);
    }

    /// <summary>
    /// Arena category setup, with the same steps as Personal using the arena checkmark and grid.
    /// </summary>
    private void Arena(RankingDataType _toggle)
    {
        SetToggleValue();
        SetBtnCheckmark();
        if (arenaCheck != null)
        {
            arenaCheck.SetActive(true);
        }
        HideBtn();
        if (arenaGrid != null)
        {
            arenaGrid.SetActive(true);
        }
        table.Reposition();
        scrollview.ResetPosition();
        InitToggle(_toggle);
    }

    private void OnClickAdmire(GameObject _obj)
    {
        Admire(RankingDataType.Admired);
    }

    /// <summary>
    /// Admire category setup, with the same steps as Personal using the admire checkmark and grid.
    /// </summary>
    private void Admire(RankingDataType _toggle)
    {
        SetToggleValue();
        SetBtnCheckmark();
        if (admirdCheck != null)
        {
            admirdCheck.SetActive(true);
        }
        HideBtn();
        if (admirdGrid != null)
        {
            admirdGrid.SetActive(true);
        }
        table.Reposition();
        scrollview.ResetPosition();
        InitToggle(_toggle);
    }

    /// <summary>
    /// Turns off every assigned toggle, so that only the one clicked afterwards can be on when
    /// SetCheckChange scans them.
    /// </summary>
    private void SetToggleValue()
    {
        if (worldFight != null)
        {
            worldFight.Set(false);
        }
        if (campFight != null)
        {
            campFight.Set(false);
        }
        if (lev != null)
        {
            lev.Set(false);
        }
        if (entourageFight != null)
        {
            entourageFight.Set(false);
        }
        if (wealth != null)
        {
            wealth.Set(false);
        }
        if (achievement != null)
        {
            achievement.Set(false);
        }
        if (campHonor != null)
        {
            campHonor.Set(false);
        }
        if (militaryHonor != null)
        {
            militaryHonor.Set(false);
        }
        if (warrior != null)
        {
            warrior.Set(false);
        }
        if (knight != null)
        {
            knight.Set(false);
        }
        if (mage != null)
        {
            mage.Set(false);
        }
        if (arena != null)
        {
            arena.Set(false);
        }
        if (admird != null)
        {
            admird.Set(false);
        }
        if (box != null)
        {
            box.Set(false);
        }
    }

    /// <summary>
    /// Hides every category checkmark; the calling setup method shows its own again afterwards.
    /// </summary>
    private void SetBtnCheckmark()
    {
        if (personalCherk != null)
        {
            personalCherk.SetActive(false);
        }
        if (fightCheck != null)
        {
            fightCheck.SetActive(false);
        }
        if (honorCheck != null)
        {
            honorCheck.SetActive(false);
        }
        if (arenaCheck != null)
        {
            arenaCheck.SetActive(false);
        }
        if (admirdCheck != null)
        {
            admirdCheck.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the toggle grid of every category; the calling setup method shows its own again
    /// afterwards.
    /// </summary>
    private void HideBtn()
    {
        if (personalGrid != null)
        {
            personalGrid.SetActive(false);
        }
        if (fightGrid != null)
        {
            fightGrid.SetActive(false);
        }
        if (honorGrid != null)
        {
            honorGrid.SetActive(false);
        }
        if (arenaGrid != null)
        {
            arenaGrid.SetActive(false);
        }
        if (admirdGrid != null)
        {
            admirdGrid.SetActive(false);
        }
    }

    /// <summary>
    /// Handler for all seventeen update events. Each event only refreshes the player's own rank
    /// line; this method does not redraw the list.
    /// </summary>
    private void Refresh()
    {
        RefreshMyRank();
    }

    /// <summary>
    /// A MyRanking of 0 means the player has no place in the list, so the rank label is hidden and
    /// the no-rank label is shown. Otherwise the number is shown in bold through the [b] markup,
    /// for example 15 becomes "[b]15".
    /// </summary>
    private void RefreshMyRank()
    {
        if (GameCenter.rankingMng.MyRanking == 0)
        {
            if (myRank != null)
            {
                myRank.gameObject.SetActive(false);
            }
            if (noMyRank != null)
            {
                noMyRank.gameObject.SetActive(true);
            }
        }
        else
        {
            if (myRank != null)
            {
                myRank.gameObject.SetActive(true);
            }
            if (noMyRank != null)
            {
                noMyRank.gameObject.SetActive(false);
            }
            if (myRankNum != null)
            {
                myRankNum.text = string.Empty;
                myRankNum.text = "[b]"+GameCenter.rankingMng.MyRanking.ToString();
            }
        }
    }

    /// <summary>
    /// Fills the four column header labels from the config row whose id is the enum value; for
    /// example, Warrior looks up id 7. If the row is missing, an error is logged and the labels
    /// keep the headers of the previous list.
    /// </summary>
    private void RefRankElement(RankingDataType _type)
    {
        RankElementRef refObject = ConfigMng.Instance.GetRankElementRef((int)_type);
        if (refObject != null)
        {
            if (rankLab != null)
            {
                rankLab.text = refObject.rank;
            }
            if (nameLab != null)
            {
                nameLab.text = refObject.name;
            }
            if (belong != null)
            {
                belong.text = refObject.belong;
            }
            if (fighting != null)
            {
                fighting.text = refObject.fighting;
            }
        }
        else
        {
            Debug.LogError("排行榜显示元素表中找不到id为：" + (int)_type + " 的配置");
        }
    }
}
