/*
 * Shows the guild dungeon window: a list of dungeons, and for the selected one its bosses, the
 * reward previews that fit the player's profession, and the buttons to call, call again or
 * disband. Awake binds the buttons and asks the guild manager for dungeon info. Each
 * OnGetNewDungeonEvent then runs Refresh, which builds or reuses one list item per configured
 * dungeon and sends a click to the selected one. That click reaches RefreshDungeonItem, which sets
 * refData and data and redraws the boss and reward panels. The click handlers later read refData,
 * so they do nothing until a dungeon has been selected.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class GuildNewDungeonWnd : GUIBase {
    /// <summary>
    /// Dungeon list items keyed by dungeon id, so later refreshes reuse them instead of making new
    /// ones.
    /// </summary>
    private Dictionary<int, GuildNewDungeonUI> allItems = new Dictionary<int, GuildNewDungeonUI>();
    public UIGrid grid;
    public GuildNewDungeonUI dungeonPrefab;
    public UIGrid littleBossGrid;
    public GuildBossUI littleBoss;
    public GuildBossUI lastBoss;
    /// <summary>
    /// Leader boss items keyed by position 0..n-1. They are pooled: hidden on each redraw and
    /// reactivated by index.
    /// </summary>
    private Dictionary<int, GuildBossUI> littleBossItems = new Dictionary<int, GuildBossUI>();
    public UIGrid bossItemGrid;
    public UIGrid guildItemGrid;
    public GameObject callBtn;
    public GameObject callAgainBtn;
    public GameObject diabandBtn;
    public GameObject closeBtn;
    /// <summary>
    /// Reward item pools keyed by position. Each list holds the item ids kept after the profession
    /// filter for the current dungeon.
    /// </summary>
    private Dictionary<int, ItemUI> bossRewardItems = new Dictionary<int, ItemUI>();
    private List<int> bossRewardList = new List<int>();
    private Dictionary<int, ItemUI> guildRewardItems = new Dictionary<int, ItemUI>();
    private List<int> guildRewardList = new List<int>();
    /// <summary>
    /// The dungeon last selected through RefreshDungeonItem. It stays null until the first
    /// selection, which blocks both call handlers.
    /// </summary>
    private GuildDungeonRef refData;
    private GuildNewDungeonData data;

    private void Awake() {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        if (callBtn != null) {
            UIEventListener.Get(callBtn.gameObject).onClick = ClickCall;
        }
        if (callAgainBtn != null) {
            UIEventListener.Get(callAgainBtn.gameObject).onClick = ClickCallAgain;
        }
        if (diabandBtn != null) {
            UIEventListener.Get(diabandBtn.gameObject).onClick = ClickDisband;
        }
        if (closeBtn != null) {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseWnd;
        }
        // The request goes out at creation. The window redraws only when the reply raises
        // OnGetNewDungeonEvent and Refresh is subscribed.
        GameCenter.guildMng.C2S_RequestGuildDungeonInfo();
    }

    protected override void OnOpen() {
        base.OnOpen();
    }

    protected override void OnClose() {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        // Subscribe on true and unsubscribe on false, so Refresh runs only while the base class
        // has events bound.
        if (_bind) {
            GameCenter.guildMng.OnGetNewDungeonEvent += Refresh;
        } else {
            GameCenter.guildMng.OnGetNewDungeonEvent -= Refresh;
        }
    }

    /// <summary>
    /// Only a chairman or vice chairman may open the call window. The dungeon shown now
    /// (refData.id) becomes the selected call target. Other members get client message 55.
    /// </summary>
    private void ClickCall(GameObject _obj) {
        if (refData != null) {
            if (GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.CHAIRMAN || GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.VICECHAIRMAN) {
                GameCenter.guildMng.SelectDungeonIndexID = refData.id;
                GameCenter.uIMng.GenGUI(GUIType.GUILDCALL, true, SubGUIType.NONE, GUIType.NONE, null);
            } else {
                GameCenter.messageMng.AddClientMsg(55);
            }
        }
    }

    /// <summary>
    /// Reopens the call window for the dungeon already held in SelectIndexID, not the one being
    /// viewed. Outside a dungeon scene only the officer rank is checked. Inside one, an officer
    /// must also be in the shown dungeon's scene, or message 421 is shown. Non-officers get message
    /// 55 in both cases.
    /// </summary>
    private void ClickCallAgain(GameObject _obj) {
        if (refData != null) {
            if (GameCenter.curGameStage.SceneType != SceneType.DUNGEONS) {
                if (GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.CHAIRMAN || GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.VICECHAIRMAN) {
                    GameCenter.guildMng.SelectDungeonIndexID = GameCenter.guildMng.SelectIndexID;
                    GameCenter.uIMng.GenGUI(GUIType.GUILDCALL, true, SubGUIType.NONE, GUIType.NONE, null);
                } else {
                    GameCenter.messageMng.AddClientMsg(55);
                }
            } else if (GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.CHAIRMAN || GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.VICECHAIRMAN) {
                if (GameCenter.mainPlayerMng.MainPlayerInfo.SceneID == refData.sceneID) {
                    GameCenter.guildMng.SelectDungeonIndexID = GameCenter.guildMng.SelectIndexID;
                    GameCenter.uIMng.GenGUI(GUIType.GUILDCALL, true, SubGUIType.NONE, GUIType.NONE, null);
                } else {
                    GameCenter.messageMng.AddClientMsg(421);
                }
            } else {
                GameCenter.messageMng.AddClientMsg(55);
            }
        }
    }

    private void ClickDisband(GameObject _obj) {
        // Only the player whose ServerInstanceID matches the guild's CallPlayerID may send the
        // disband request. Anyone else gets message 435.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == GameCenter.guildMng.CallPlayerID) {
            GameCenter.guildMng.C2S_RequestDisbandGuildCall();
        } else {
            GameCenter.messageMng.AddClientMsg(435);
        }
    }

    private void CloseWnd(GameObject _obj) {
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDNEWDUNGEON);
        GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN, SubGUIType.GUILDEDAILY, GUIType.NONE);
    }

    /// <summary>
    /// Builds or updates one item per dungeon table entry, then sends OnClick to the selected
    /// dungeon's item, or to id 1 if SelectIndexID is 0. The chosen id must be a key in the table,
    /// because dictionary indexing throws for a missing key. DontRequireReceiver keeps the send
    /// from failing when no component handles OnClick.
    /// </summary>
    private void Refresh() {
        FDictionary dungeonTable = ConfigMng.Instance.GetGuildDungeonTeamRefTable();
        foreach (GuildDungeonRef dungeonRef in dungeonTable.Values) {
            if (!allItems.ContainsKey(dungeonRef.id)) {
                // New items get their data and click callback from SetData, because CreateNew only
                // instantiates and places the prefab.
                GuildNewDungeonUI dungeonItem = CreateNew(dungeonTable[dungeonRef.id] as GuildDungeonRef, grid.transform, RefreshDungeonItem);
                dungeonItem.SetData(dungeonTable[dungeonRef.id] as GuildDungeonRef, RefreshDungeonItem);
                allItems.Add(dungeonRef.id, dungeonItem);
            } else {
                allItems[dungeonRef.id].SetData(dungeonTable[dungeonRef.id] as GuildDungeonRef, RefreshDungeonItem);
                allItems[dungeonRef.id].gameObject.SetActive(true);
            }
        }
        if (GameCenter.guildMng.SelectIndexID != 0) {
            allItems[GameCenter.guildMng.SelectIndexID].SendMessage("OnClick", allItems[GameCenter.guildMng.SelectIndexID].dungeonObj, SendMessageOptions.DontRequireReceiver);
        } else {
            allItems[1].SendMessage("OnClick", allItems[1].dungeonObj, SendMessageOptions.DontRequireReceiver);
        }
        if (grid != null) {
            grid.Reposition();
        }
        // A nonzero SelectIndexID shows call again and disband and hides call. A zero value shows
        // only call.
        if (GameCenter.guildMng.SelectIndexID != 0) {
            if (callBtn != null) {
                callBtn.SetActive(false);
            }
            if (callAgainBtn != null) {
                callAgainBtn.SetActive(true);
            }
            if (diabandBtn != null) {
                diabandBtn.SetActive(true);
            }
        } else {
            if (callBtn != null) {
                callBtn.SetActive(true);
            }
            if (callAgainBtn != null) {
                callAgainBtn.SetActive(false);
            }
            if (diabandBtn != null) {
                diabandBtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reads the GuildDungeonRef stored as the clicked object's listener parameter, then redraws
    /// the bosses and both reward grids. killNum stays 0 when the guild has no data for the
    /// dungeon. It is passed to every boss item.
    /// </summary>
    public void RefreshDungeonItem(GameObject go) {
        refData = UIEventListener.Get(go).parameter as GuildDungeonRef;
        int killNum = 0;
        if (refData != null) {
            data = GameCenter.guildMng.MyGuildInfo.GetGuildNewDungeonDic(refData.id);
            if (data != null) {
                killNum = data.killNum;
            }
            // All pooled boss items are hidden first. A dungeon with fewer leader bosses than the
            // last one then leaves the extra items hidden.
            HideLittleBossItems();
            for (int i = 0; i < refData.leaderBossId.Count; i++) {
                if (!littleBossItems.ContainsKey(i)) {
                    GuildBossUI bossItem = CreateBossNew(refData.leaderBossId[i], littleBossGrid.transform);
                    bossItem.SetData(refData.leaderBossId[i], i + 1, killNum);
                    littleBossItems.Add(i, bossItem);
                } else {
                    littleBossItems[i].SetData(refData.leaderBossId[i], i + 1, killNum);
                    littleBossItems[i].gameObject.SetActive(true);
                }
            }
            if (littleBossGrid != null) {
                littleBossGrid.Reposition();
            }
            lastBoss.SetData(refData.theLastBoss, refData.leaderBossId.Count + 1, killNum);
            bossRewardList.Clear();
            guildRewardList.Clear();
            HideBossRewardItems();
            HideGuildRewardItems();
            // An item is kept when its req_prof equals the player's Prof or is 0. Ids missing from
            // the equipment table are logged and skipped, so the list can be shorter than
            // bossReward.
            for (int i = 0; i < refData.bossReward.Count; i++) {
                int prof = -1;
                EquipmentRef equipRef = ConfigMng.Instance.GetEquipmentRef(refData.bossReward[i]);
                if (equipRef != null) {
                    prof = equipRef.req_prof;
                    if (prof == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || prof == 0) {
                        bossRewardList.Add(refData.bossReward[i]);
                    }
                } else {
                    Debug.LogError("物品表中找不到id为：" + refData.bossReward[i] + " 的配置");
                }
            }
            // Reuses pool slot i or creates it. If the last dungeon showed 5 rewards and this one
            // keeps 3, slots 3 and 4 stay hidden from HideBossRewardItems.
            for (int i = 0; i < bossRewardList.Count; i++) {
                EquipmentInfo info = new EquipmentInfo(bossRewardList[i], EquipmentBelongTo.PREVIEW);
                if (!bossRewardItems.ContainsKey(i)) {
                    ItemUI itemUI = ItemUI.CreatNew(bossItemGrid.transform, Vector3.zero, Vector3.one, true);
                    itemUI.FillInfo(info);
                    bossRewardItems.Add(i, itemUI);
                } else {
                    bossRewardItems[i].FillInfo(info);
                    bossRewardItems[i].gameObject.SetActive(true);
                }
                if (bossItemGrid != null) {
                    bossItemGrid.Reposition();
                }
            }
            // The allLook list goes through the same profession filter to make the guild reward
            // preview.
            for (int i = 0; i < refData.allLook.Count; i++) {
                int prof = -1;
                EquipmentRef equipRef = ConfigMng.Instance.GetEquipmentRef(refData.allLook[i]);
                if (equipRef != null) {
                    prof = equipRef.req_prof;
                    if (prof == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || prof == 0) {
                        guildRewardList.Add(refData.allLook[i]);
                    }
                } else {
                    Debug.LogError("物品表中找不到id为：" + refData.allLook[i] + " 的配置");
                }
            }
            for (int i = 0; i < guildRewardList.Count; i++) {
                EquipmentInfo info = new EquipmentInfo(guildRewardList[i], EquipmentBelongTo.PREVIEW);
                if (!guildRewardItems.ContainsKey(i)) {
                    ItemUI itemUI = ItemUI.CreatNew(guildItemGrid.transform, Vector3.zero, Vector3.one, true);
                    itemUI.FillInfo(info);
                    guildRewardItems.Add(i, itemUI);
                } else {
                    guildRewardItems[i].FillInfo(info);
                    guildRewardItems[i].gameObject.SetActive(true);
                }
                if (guildItemGrid != null) {
                    guildItemGrid.Reposition();
                }
            }
        }
    }

    /// <summary>
    /// Only instantiates the prefab, parents it with zero position and unit scale, and activates
    /// it. The data and callback are applied later by the caller through SetData.
    /// </summary>
    public GuildNewDungeonUI CreateNew(GuildDungeonRef _info, Transform _parent, UIEventListener.VoidDelegate _callback) {
        GuildNewDungeonUI dungeonItem = UnityEngine.Object.Instantiate<GuildNewDungeonUI>(dungeonPrefab);
        dungeonItem.transform.parent = _parent;
        dungeonItem.transform.localPosition = Vector3.zero;
        dungeonItem.transform.localScale = Vector3.one;
        dungeonItem.gameObject.SetActive(true);
        return dungeonItem;
    }

    /// <summary>
    /// Clones the littleBoss template under the given parent. The boss id and number are applied
    /// later by the caller through SetData.
    /// </summary>
    public GuildBossUI CreateBossNew(int _bossID, Transform _parent) {
        GuildBossUI bossItem = UnityEngine.Object.Instantiate<GuildBossUI>(littleBoss);
        bossItem.transform.parent = _parent;
        bossItem.transform.localPosition = Vector3.zero;
        bossItem.transform.localScale = Vector3.one;
        bossItem.gameObject.SetActive(true);
        return bossItem;
    }

    /// <summary>
    /// The loop indexes by 0..Count-1. This relies on the keys being added in order from 0, as
    /// RefreshDungeonItem does.
    /// </summary>
    private void HideLittleBossItems() {
        for (int i = 0; i < littleBossItems.Count; i++) {
            littleBossItems[i].gameObject.SetActive(false);
        }
    }

    private void HideBossRewardItems() {
        for (int i = 0; i < bossRewardItems.Count; i++) {
            if (bossRewardItems[i] != null) {
                bossRewardItems[i].gameObject.SetActive(false);
            }
        }
    }

    private void HideGuildRewardItems() {
        for (int i = 0; i < guildRewardItems.Count; i++) {
            if (guildRewardItems[i] != null) {
                guildRewardItems[i].gameObject.SetActive(false);
            }
        }
    }
}
