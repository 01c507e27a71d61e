/*
 * Shows the current hero challenge stage, lets the player pick linked bosses and see their drops,
 * and sends the challenge from a confirm panel. Opening asks heroKillerMng for hero data. Its
 * OnNewHeroChanllengeEvent calls Refresh, which reads the manager's stage and HeroDekaronRef and
 * fills the boss and linked-boss views. Each linked-boss view calls AddFetterBoss or
 * CancelFetterBoss, which update fetterBossList, its uint copy and fetterItemList and redraw the
 * drop icons. IntoChallenge copies the selection into the confirm panel, and SureChallenge sends
 * the uint list with the stage's scene id.
 */
using UnityEngine;
using System.Collections.Generic;

public class NHeroChanllengeWnd : GUIBase
{
    #region 变量
    public GameObject hasHeroObj;
    public UISpriteEx bossIcon;//Boss头像
    public UILabel bossName;//Boss名
    public UILabel bossGs;//Boss战斗力
    public UILabel curCheckpoint = null;//当前关数
    public ItemUI bossItem = null;//Boss掉落
    public UIGrid itemGrid = null;//羁绊的boss掉落Obj
    public GameObject intoBtn = null;//进入挑战按钮
    public GameObject storeBtn = null;//进入商店按钮
    public UIGrid bossGrid = null;//羁绊的boss也Obj
    /// <summary>
    /// Views are taken from this array by index rather than created, so how many linked bosses
    /// Refresh can fill depends on its length.
    /// </summary>
    public NHeroFetterBossUI[] fetterPrefab = new NHeroFetterBossUI[4];//羁绊的Boss
    /// <summary>
    /// Linked-boss views already bound, keyed by their index in fettersList.
    /// </summary>
    protected Dictionary<int, NHeroFetterBossUI> allItems = new Dictionary<int, NHeroFetterBossUI>();//羁绊Boss的Item字典
    //确认界面
    public GameObject sureObj = null;//确认界面的
    public UISprite sureBossIcon = null;
    public UILabel sureBossName = null;
    public UILabel sureBossGs = null;
    public UIGrid sureBossGrid = null;
    public NHeroFetterBossUI[] sureFetterPrefab;
    public GameObject sureChallengeBtn = null;//确认挑战
    public GameObject cancelBtn = null;//确认界面的关闭按钮
    public GameObject blackBtn = null;//暗色背景
    /// <summary>
    /// Confirm-panel views already bound, keyed by their index in fetterBossList.
    /// </summary>
    protected Dictionary<int, NHeroFetterBossUI> sureAllItems = new Dictionary<int, NHeroFetterBossUI>();//确认界面羁绊Boss的Item字典
    //没有英雄界面
    public GameObject noHeroObj = null;
    //相关数据
    protected HeroDekaronRef refData;//关卡数据
    /// <summary>
    /// Selected boss ids kept in two lists: the int list feeds the confirm panel and the uint list
    /// feeds the challenge request.
    /// </summary>
    protected List<int> fetterBossList = new List<int>();//选中的羁绊Boss
    protected List<uint> uintfetterBossList = new List<uint>();//选中的羁绊Boss(uint)
    /// <summary>
    /// Award ids of the selected bosses; AddFetterBoss appends without checking, so an id may
    /// appear more than once.
    /// </summary>
    protected List<int> fetterItemList = new List<int>();//选中的羁绊掉落数据集合
    /// <summary>
    /// Drop icons keyed by position in fetterItemList and reused on each redraw.
    /// </summary>
    private Dictionary<int, ItemUI> fetterItems = new Dictionary<int, ItemUI>();//羁绊掉落的ItemUI对象
    protected MonsterRef monsterRefData;
    #endregion

    /// <summary>
    /// The cancel button and the dark background both use ClickCencel, so either one closes the
    /// confirm panel.
    /// </summary>
    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        if (intoBtn != null)
            UIEventListener.Get(intoBtn.gameObject).onClick = IntoChallenge;
        if (storeBtn != null)
            UIEventListener.Get(storeBtn.gameObject).onClick = ClickStoreBtn;
        if (sureChallengeBtn != null)
            UIEventListener.Get(sureChallengeBtn.gameObject).onClick = SureChallenge;
        if (cancelBtn != null)
            UIEventListener.Get(cancelBtn.gameObject).onClick = ClickCencel;
        if (blackBtn != null)
            UIEventListener.Get(blackBtn.gameObject).onClick = ClickCencel;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // The data arrives later through OnNewHeroChanllengeEvent, which calls Refresh.
        GameCenter.heroKillerMng.C2S_RequestHeroData();

        if (sureObj != null)
        {
            // The confirm panel starts hidden on every open.
            sureObj.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.heroKillerMng.OnNewHeroChanllengeEvent += Refresh;
        }
        else
        {
            GameCenter.heroKillerMng.OnNewHeroChanllengeEvent -= Refresh;
        }
    }

    #region 绑定相关委托区域
    /// <summary>
    /// 进入挑战界面
    /// </summary>
    /// <param name="obj"></param>
    private void IntoChallenge(GameObject obj)
    {
        // The confirm panel is refilled before it is shown so it matches the current selection.
        RefSureObj();
        if (sureObj != null)
        {
            sureObj.SetActive(true);
        }
    }
    /// <summary>
    /// 进入飞向商店界面
    /// </summary>
    /// <param name="obj"></param>
    private void ClickStoreBtn(GameObject obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.HEROMALL, GUIType.NONE);
    }
    /// <summary>
    /// 确认进入挑战 
    /// </summary>
    /// <param name="obj"></param>
    private void SureChallenge(GameObject obj)
    {
        // Uses the refData stored by the last Refresh together with the uint selection list.
        GameCenter.heroKillerMng.C2S_RequestChanllenge(uintfetterBossList, refData.sceneId);
    }
    /// <summary>
    /// 取消进入挑战
    /// </summary>
    /// <param name="obj"></param>
    private void ClickCencel(GameObject obj)
    {
        if (sureObj != null)
        {
            sureObj.SetActive(false);
        }
    }

    #endregion

    //刷新界面数值
    private void Refresh()
    {
        // A CurCheckpoint of 0 shows the no-hero view and returns, leaving the other fields as
        // they were.
        if (GameCenter.heroKillerMng.CurCheckpoint == 0)
        {
            if (hasHeroObj != null)
            {
                hasHeroObj.SetActive(false);
            }
            if (noHeroObj != null)
            {
                noHeroObj.SetActive(true);
            }
            return;
        }
        else
        {
            if (hasHeroObj != null)
            {
                hasHeroObj.SetActive(true);
            }
            if (noHeroObj != null)
            {
                noHeroObj.SetActive(false);
            }
        }
        if (curCheckpoint != null)
        {
            // Progress reads as CurLevDiff over the maximum level for the current checkpoint, for
            // example 3/10.
            curCheckpoint.text = GameCenter.heroKillerMng.CurLevDiff + "/" + ConfigMng.Instance.GetHeroDekaronMaxLevel(GameCenter.heroKillerMng.CurCheckpoint);
        }

        if (GameCenter.heroKillerMng.HeroDekaronRef != null)
        {
            refData = GameCenter.heroKillerMng.HeroDekaronRef;
            // Only the first hero entry supplies the boss that is shown and its drop.
            monsterRefData = ConfigMng.Instance.GetMonsterRef(refData.heroList[0].monsterid);
            if (monsterRefData != null)
            {
                if (bossIcon != null)
                {
                    bossIcon.spriteName = monsterRefData.res;
                }
                if (bossName != null)
                {
                    bossName.text = monsterRefData.name;
                }
                if (bossGs != null)
                {
                    bossGs.text = monsterRefData.gs.ToString();
                }
            }
            if(bossItem != null)
            {
                EquipmentInfo item = new EquipmentInfo(refData.heroList[0].awardid, EquipmentBelongTo.PREVIEW);
                if(item != null)
                {
                    bossItem.FillInfo(item);
                }
            }
            // Hides every bound view first, so views beyond the new count stay hidden; keys run
            // from 0 because they are added in index order.
            for (int i = 0; i < allItems.Count; i++)
            {
                allItems[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < refData.fettersList.Count; i++)
            {
                if (!allItems.ContainsKey(i))
                {
                    if (i < fetterPrefab.Length && fetterPrefab[i] != null)
                    {
                        // Each view gets its monster id, index, the stage data and the select and
                        // cancel callbacks.
                        fetterPrefab[i].SetData(refData.fettersList[i].monsterid, i, refData, AddFetterBoss, CancelFetterBoss);
                        allItems.Add(i, fetterPrefab[i]);
                    }
                }
                else
                {
                    allItems[i].SetData(refData.fettersList[i].monsterid, i, refData, AddFetterBoss, CancelFetterBoss);
                }
                allItems[i].gameObject.SetActive(true);
            }
            if (bossGrid != null)
            {
                bossGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// 选中关联Boss
    /// </summary>
    /// <param name="data"></param>
    private void AddFetterBoss(HeroDekaronProp data)
    {
        // Boss ids are added only once even if selected again, but the award id is appended each
        // time.
        if(data != null)
        {
            if (!fetterBossList.Contains(data.monsterid))
            {
                fetterBossList.Add(data.monsterid);
            }
            if (!uintfetterBossList.Contains((uint)data.monsterid))
            {
                uintfetterBossList.Add((uint)data.monsterid);
            }
            fetterItemList.Add(data.awardid);
            // All drop icons are hidden before the redraw, so icons beyond the new list length
            // stay hidden.
            for (int i = 0; i < fetterItems.Count; i++)
            {
                fetterItems[i].gameObject.SetActive(false);
            }
            RefFetterItems();
        }
    }

    /// <summary>
    /// 取消选中羁绊Boss
    /// </summary>
    /// <param name="data"></param>
    private void CancelFetterBoss(HeroDekaronProp data)
    {
        if(data != null)
        {
            if (fetterBossList.Contains(data.monsterid))
            {
                fetterBossList.Remove(data.monsterid);
            }
            if (uintfetterBossList.Contains((uint)data.monsterid))
            {
                uintfetterBossList.Remove((uint)data.monsterid);
            }
            // List.Remove drops only the first match, so each cancel removes one award id.
            if (fetterItemList.Contains(data.awardid))
            {
                fetterItemList.Remove(data.awardid);
            }
            for (int i = 0; i < fetterItems.Count; i++)
            {
                fetterItems[i].gameObject.SetActive(false);
            }
            RefFetterItems();
        }
    }

    /// <summary>
    /// Redraws drop icons from fetterItemList by position, creating an icon under itemGrid only for
    /// positions seen for the first time.
    /// </summary>
    void RefFetterItems()
    {
        for (int i = 0; i < fetterItemList.Count; i++)
        {
            EquipmentInfo equipment = new EquipmentInfo(fetterItemList[i], EquipmentBelongTo.PREVIEW);
            if(equipment != null)
            {
                if (!fetterItems.ContainsKey(i))
                {
                    ItemUI item = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
                    item.FillInfo(equipment);
                    fetterItems.Add(i, item);
                }
                else
                {
                    fetterItems[i].FillInfo(equipment);
                }
                fetterItems[i].gameObject.SetActive(true);
            }
        }
        if (itemGrid != null)
        {
            itemGrid.Reposition();
        }
    }

    /// <summary>
    /// 更新确认界面
    /// </summary>
    void RefSureObj()
    {
        // Reuses monsterRefData from the last Refresh, so the panel shows the same main boss as
        // the window.
        if (monsterRefData != null)
        {
            if(sureBossIcon != null)
            {
                sureBossIcon.spriteName = monsterRefData.res;
            }
            if(sureBossName != null)
            {
                sureBossName.text = monsterRefData.name;
            }
            if (sureBossGs != null)
            {
                sureBossGs.text = monsterRefData.gs.ToString();
            }
        }
        // Hides every bound confirm view first, so a smaller selection leaves no extra views
        // showing.
        for (int i = 0; i < sureAllItems.Count; i++)
        {
            sureAllItems[i].gameObject.SetActive(false);
        }
        // One view per selected boss id, in selection order; stage data and callbacks are passed
        // as null.
        for (int i = 0; i < fetterBossList.Count; i++)
        {
            if (!sureAllItems.ContainsKey(i))
            {
                if (i < sureFetterPrefab.Length && sureFetterPrefab[i] != null)
                {
                    sureFetterPrefab[i].SetData(fetterBossList[i], i, null, null, null);
                    sureAllItems.Add(i, sureFetterPrefab[i]);
                }
            }
            else
            {
                sureAllItems[i].SetData(fetterBossList[i], i, null, null, null);
            }
            sureAllItems[i].gameObject.SetActive(true);
        }
        if (sureBossGrid != null)
        {
            sureBossGrid.Reposition();
        }

    }
}
