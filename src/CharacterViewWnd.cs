/*
 * Shows the main player's fight value and a rendered preview of the player model, and keeps the
 * player's costume records in step with the server. FashionMng registers a handler for message
 * 53574. That handler turns each d146 record into a FashionData/FashionInfo pair keyed by config
 * ID, or updates the existing pair, tracks which costume is worn and raises change, load and suit
 * events. FashionInfo combines the server record with config rows to work out levels, upgrade cost
 * and per-level properties. CharacterViewWnd subscribes to the manager's change and preview events
 * while bound and re-renders the preview, and FashionItem builds one list entry per config row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;




public class CharacterViewWnd : GUIBase
{
    public UILabel fightvalue;

    public UITexture dressRoom;

    PlayerBaseInfo curInfo;

    void Awake()
    {
        // Caches the main player's info once; every later refresh and preview call uses this
        // reference.
        curInfo = GameCenter.curMainPlayer.actorInfo;
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        RefreshData(ActorBaseTag.TOTAL, 0, false);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Refreshing again on open lets the label pick up fight-value changes made since Awake,
        // before the model preview is rebuilt.
        RefreshData(ActorBaseTag.TOTAL, 0, false);
        RefreshView();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Clearing the model, then detaching the preview camera's target texture and the UI
        // texture, stops the camera from rendering into a window that is no longer shown.
        GameCenter.previewManager.ClearModel();
        if (dressRoom != null)
        {
            if (GameCenter.cameraMng != null && GameCenter.cameraMng.previewCamera != null)
            {
                GameCenter.cameraMng.previewCamera.targetTexture = null;
            }
            dressRoom.mainTexture = null;
        }
    }





    /// <summary>
    /// With _bind true the two fashion handlers are added, and with false the same ones are
    /// removed; keeping the calls paired stops RefreshView and ViewFashion from running more than
    /// once per event.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind == true)
        {
            GameCenter.fashionMng.OnChangeFashionEvent += RefreshView;
            GameCenter.fashionMng.OnPreviewFashionEvent += ViewFashion;
        }
        else
        {
            GameCenter.fashionMng.OnChangeFashionEvent -= RefreshView;
            GameCenter.fashionMng.OnPreviewFashionEvent -= ViewFashion;
        }


    }

    void RefreshViewSuit()
    {
        // Called without a config ID, so the preview shows the player without a chosen costume.
        GameCenter.previewManager.TryPreviewSinglePlayer(curInfo, dressRoom);
    }
    //套装预览，此处是双重调用所有取消fashionID取消预览，
    void ViewFashionSuit(int configID)
    {
        Debug.LogWarning("当前显示套装的ID:" + configID);

        GameCenter.previewManager.TryPreviewSinglePlayer(curInfo, dressRoom, configID);
    }

    //刷新显示,
    void RefreshView()
    {
        // Both the player info and the target texture must exist. When a costume is worn, its
        // ConfigID is passed so the preview shows it; otherwise the overload without an ID is
        // used.
        if (curInfo != null && dressRoom != null)
        {
            if (GameCenter.fashionMng.CurWearCosInfo != null)
            {
                GameCenter.previewManager.TryPreviewSinglePlayer(curInfo, dressRoom, GameCenter.fashionMng.CurWearCosInfo.ConfigID);
            }
            else
            {
                GameCenter.previewManager.TryPreviewSinglePlayer(curInfo, dressRoom);
            }
        }


    }

    void ViewFashion(int configID)
    {
        // Handles OnPreviewFashionEvent and renders a costume that may not be worn; the next
        // OnChangeFashionEvent goes through RefreshView and shows the worn one again.
        GameCenter.previewManager.TryPreviewSinglePlayer(curInfo, dressRoom, configID);
    }






    void RefreshData(ActorBaseTag tag, int value, bool fromAbility)
    {
        if (this.curInfo == null)
        {
            // Logs and returns without touching the label when no player info was cached.
            Debug.LogError("curinfo==null");
            return;
        }
        if (fightvalue != null)
        {
            this.fightvalue.text = curInfo.FightValue.ToString();
        }

    }




}




/// <summary>
/// Maps one server costume record: state 0 means not active, any nonzero state means active, and
/// state 2 also means worn. For example, state 1 gives active but not worn, and state 2 gives
/// active and worn.
/// </summary>
public class FashionData : ActorData
{
    public int configID;

    public bool isActive;

    public int fashionLev;

    public bool isWear;

    public FashionData(st.net.NetBase.item_model_clothes info)
    {
        // The record's type becomes configID, which FashionMng also uses as the dictionary key.
        this.configID = (int)info.type;
        this.isActive = (info.state != 0);
        isWear = info.state == 2;
        this.fashionLev = info.lev;
    }

}


/// <summary>
/// 时装的数据
/// </summary>
public class FashionInfo : ActorInfo
{

    private DressConfigRef fashionRef;

    /// <summary>
    /// 当前时装的配置信息
    /// </summary>
    public DressConfigRef FashionRef
    {
        get
        {
            // Every read of FashionRef runs a fresh config lookup and logs an error if it is
            // missing, so a getter that reads FashionRef twice does two lookups.
            fashionRef = ConfigMng.Instance.GetCosmeticRef(serverData.configID);
            if (fashionRef == null)
            {
                Debug.LogError("找不到ID为：" + serverData.configID + "的时装数据");
            }
            return fashionRef;
        }
    }

    /// <summary>
    /// 
    /// 时装ID
    /// </summary>
    public int ConfigID
    {
        get
        {
            // Without server data the ID is 0, and the other getters below likewise fall back to
            // false or 0.
            return serverData == null ? 0 : serverData.configID;
        }
    }



    public string Des
    {
        get
        {
            return ConfigMng.Instance.GetCosmeticRef(this.ConfigID).des;
        }
    }





    /// <summary>
    /// 当前时装是否已经激活
    /// 
    /// </summary>
    public bool IsActive
    {
        get
        {
            return serverData == null ? false : serverData.isActive;
        }
    }

    /// <summary>
    /// 当前时装是否已经穿戴
    /// 
    /// </summary>
    public bool isWear
    {
        get
        {
            return serverData == null ? false : serverData.isWear;
        }
    }

    /// <summary>
    /// 
    /// 获取当前等级
    /// </summary>
    public int CurLev
    {
        get
        {
            return serverData == null ? 0 : serverData.fashionLev;
        }
    }



    /// <summary>
    /// 
    /// 时装的最大等级
    /// </summary>
    public int MaxLev
    {
        get
        {
            return FashionRef.maxLv;
        }
    }


    /// <summary>
    /// 
    /// 时装的名称
    /// </summary>
    public string FashionName
    {
        get
        {
            return FashionRef == null ? string.Empty : FashionRef.dressName;
        }
    }

    /// <summary>
    /// 时装进阶消耗的主体道具ID
    /// </summary>
    public int UpgradeCostItemID
    {
        get
        {
            return FashionRef == null ? 0 : FashionRef.upgradeItem;
        }
    }

    /// <summary>
    /// 
    /// 时装升级消耗的道具数量
    /// 当前等级为3级的时候，升级到4级，需要消耗的道具数，用CostNumber表示
    /// </summary>
    public int CostNumber
    {
        get
        {
            if (FashionRef != null)
            {
                // Cost to go from CurLev to the next level. Example: baseupgradeNum 10,
                // incUpgradeNum 5, CurLev 3 gives 10 + 2×5 = 20; at level 1 it is just the base.
                return FashionRef.baseupgradeNum + (CurLev - 1) * FashionRef.incUpgradeNum;
            }
            return 0;
        }
    }

    /// <summary>
    /// 
    /// 时装十字穿戴列表
    /// </summary>
    public List<int> EquipList
    {
        get
        {
            return FashionRef.dressEquip;
        }
    }
    /// <summary>
    /// The prop and nextProp lists are created once and refilled in place by UpdateProp, so a
    /// caller holding a list sees later updates.
    /// </summary>
    List<TitlesProp> prop = new List<TitlesProp>();
    /// <summary>
    /// 当前等级时装属性
    /// </summary>
    /// 
    public List<TitlesProp> Prop
    {
        get
        {
            return prop;
        }
    }
    List<TitlesProp> nextProp = new List<TitlesProp>();
    /// <summary>
    /// 下级时装属性
    /// </summary>
    public List<TitlesProp> NextProp
    {
        get
        {
            return nextProp;
        }
    }

    protected FashionData serverData
    {
        get
        {
            // The as-cast yields null when data holds another type, and the getters then treat the
            // costume as inactive at level 0.
            return data as FashionData;
        }
        set
        {
            this.data = value;
        }
    }

    /// <summary>
    /// Raised only by UpdateFashion, after the properties are recomputed, not during construction.
    /// </summary>
    public Action OnFashionChangeEvent;

    public FashionInfo(FashionData data)
    {
        this.serverData = data;
        // Properties are computed at construction so Prop and NextProp are filled before the first
        // read.
        UpdateProp();
    }
    /// <summary>
    /// 更新服务器推送过来的时装数据
    /// </summary>
    /// <param name="data"></param>
    public void UpdateFashion(st.net.NetBase.item_model_clothes data)
    {
        // Only state and level are updated; configID stays fixed, because the dictionary entry is
        // keyed by it.
        this.serverData.isActive = (data.state != 0);
        this.serverData.isWear = data.state == 2;
        this.serverData.fashionLev = data.lev;
        UpdateProp();
        if (OnFashionChangeEvent != null)
        {
            OnFashionChangeEvent();
        }
    }






    /// <summary>
    /// Pairs baseProp[i] with upgradeProp[i] by index, so the upgrade list needs at least as many
    /// entries as the base list.
    /// </summary>
    void UpdateProp()
    {
        prop.Clear();
        nextProp.Clear();
        if (FashionRef == null)
        {
            Debug.Log("fashionRef为空");
        }
        if (FashionRef != null)
        {
            for (int i = 0; i < FashionRef.baseProp.Count; i++)
            {
                TitlesProp tempPro = new TitlesProp();
                TitlesProp tempNextPro = new TitlesProp();
                tempPro.tag = FashionRef.baseProp[i].tag;
                // Current value is base + (CurLev−1)×step and the next-level value is base +
                // CurLev×step. Example: base 100, step 20, CurLev 3 gives 140 now and 160 next; at
                // level 1 it gives the base.
                tempPro.value = FashionRef.baseProp[i].value + (CurLev - 1) * FashionRef.upgradeProp[i].value;
                prop.Add(tempPro);
                tempNextPro.tag = FashionRef.baseProp[i].tag;
                tempNextPro.value = FashionRef.baseProp[i].value + (CurLev) * FashionRef.upgradeProp[i].value;
                nextProp.Add(tempNextPro);
            }
        }

    }
}
/// <summary>
/// 
/// 时装item
/// 
/// </summary>
public class FashionItem : MonoBehaviour
{
    public int ID;
    public UILabel fashionName;//非选中状态
    public GameObject checkMark;
    public UILabel checkName;//选中状态
    public GameObject isUse;//是否在使用中
    public int configID;
    FashionInfo info=null;

    public void SetData(DressConfigRef data,Action<DressConfigRef> callback)
    {
        this.configID = data.id;
        // The in-use mark is hidden first, so an entry built from a config row the player does not
        // own shows it off.
        this.isUse.SetActive(false);

            // The [b] prefix is NGUI bbcode that draws the label bold.
            this.fashionName.text = "[b]"+data.dressName;
            this.checkName.text = "[b]" + data.dressName;
            this.checkMark.SetActive(true);
            if (GameCenter.fashionMng.FashionDic != null)
            {
                // An owned costume shows the in-use mark when worn; a costume that is not in the
                // dictionary keeps the mark hidden.
                if (GameCenter.fashionMng.FashionDic.ContainsKey(data.id))
                {
                    info = GameCenter.fashionMng.FashionDic[data.id]as FashionInfo;
                if (info != null)
                {
                    this.isUse.SetActive(info.isWear);
                }

                }
                else
                {
                    this.isUse.SetActive(false);
                }

            }
        // Assigning onClick replaces any earlier handler, so calling SetData again leaves one
        // callback, which receives the config row.
        UIEventListener.Get(this.gameObject).onClick = (x) =>
           {
               if (callback != null)
               {
                   callback(data);
               }
           };
    }




    public static FashionItem CreateNew(Transform parent)
    {
        GameObject go = GameObject.Instantiate(exResources.GetResource(ResourceType.GUI, "Fitting_room/Single_Fation")) as GameObject;
        // Passing false keeps the prefab's local layout under the new parent; the component is
        // added when the prefab lacks one.
        go.transform.SetParent(parent, false);
        go.SetActive(true);
        FashionItem item = go.GetComponent<FashionItem>();

        if (item == null)
        {
            item = go.AddComponent<FashionItem>();
        }

        return item;
    }
}
/// <summary>
/// 
/// 时装管理器
/// </summary>
public class FashionMng
{
    /// <summary>
    /// These values are the action codes sent in the request messages below.
    /// </summary>
    public enum FashionEventActionType
    {
        ASKALLCOSMETIC=1203,
        ASKWEAR =1204,
        ASKUPGRADE=1205,
        ASKTAKEOFF=1206,
    } 


    /// <summary>
    /// Holds one FashionInfo per costume config ID.
    /// </summary>
    protected FDictionary fashionDic;

    protected FashionInfo curWearCosInfo;
    /// <summary>
    /// 当前穿戴的时装
    /// </summary>
    public FashionInfo CurWearCosInfo
    {
        get
        {
            return curWearCosInfo;
        }
    }

    FashionInfo curInfo;

    /// <summary>
    /// 
    /// 当前查看的时装
    /// </summary>
    public  FashionInfo CurInfo
    {
        get
        {
            return curInfo;
        }
    }



    /// <summary>
    /// 获取时装信息的事件
    /// </summary>
    public Action OnGetFashionEvent;
    /// <summary>
    /// 当时装发生变化的时候，会受到时装发生了变化的事件
    /// </summary>
    public Action OnChangeFashionEvent;

    /// <summary>
    /// 查看时装时候
    /// </summary>
    public Action<int> OnPreviewFashionEvent;

    public FashionMng()
    {
        fashionDic = new FDictionary();
    }

    /// <summary>
    /// 时装的字典信息
    /// </summary>
    public FDictionary FashionDic
    {
        get
        {
            return fashionDic;
        }
    }

    /// <summary>
    /// A null MainPlayerMng gives null. An existing manager is reused: its handler is removed and
    /// its data cleared, then it registers again, so handlers already attached to its events stay
    /// attached.
    /// </summary>
    public static FashionMng CreateNew(MainPlayerMng main)
    {
        if (main == null)
        {
            Debug.LogError("MainPlayerMng 为空");
            return null;
        }
        if (main.fashionMng == null)
        {
            FashionMng newMng = new FashionMng();
            newMng.Init();
            return newMng;
        }
        else
        {
            FashionMng curMng = main.fashionMng;
            curMng.UnRegist();

            curMng.Init();
            return curMng;
        }
    }

    protected void Init()
    {
        // UnRegist must pass this same message ID so the handler is removed.
        MsgHander.Regist(53574, S2C_GetCosmetic);

    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53574, S2C_GetCosmetic);
        curWearCosInfo = null;
        fashionDic.Clear();
    }

    /// <summary>
    /// 
    /// 时装的事件协议d146
    /// </summary>
    /// <param name="_pt"></param>
    protected  void S2C_GetCosmetic(st.net.NetBase.Pt _pt)
    {
        // Handles a d146 message. Each record either creates a new FashionInfo or updates the
        // existing one in place, which also raises that entry's OnFashionChangeEvent.
        pt_item_model_clothes_d146 pt146 = _pt as pt_item_model_clothes_d146;
        if (pt146 != null)
        {
            bool isContainWear = false;
            FashionInfo fashiontemp = null;
            for (int i = 0; i < pt146.item_model_clothes.Count; i++)
            {
                if (pt146.item_model_clothes[i] == null)
                {
                    Debug.LogError("时装模块,d146协议 带有空数据");
                    continue;
                }
                if (!fashionDic.ContainsKey((int)pt146.item_model_clothes[i].type))
                {
                    FashionData ta1 = new FashionData(pt146.item_model_clothes[i]);
                    fashiontemp = new FashionInfo(ta1);
                    fashionDic.Add(ta1.configID, fashiontemp);
                }
                else
                {
                    FashionInfo ti1 = fashionDic[(int)pt146.item_model_clothes[i].type] as FashionInfo;
                    ti1.UpdateFashion(pt146.item_model_clothes[i]);
                    fashiontemp = ti1;
                }

                // When a worn entry differs from the current one, it becomes current and
                // OnChangeFashionEvent fires; if the same costume is still worn, no event fires.
                // If several records are worn, each change fires and the last one wins.
                if (fashiontemp != curWearCosInfo)
                {
                    if (fashiontemp.isWear == true)
                    {
                        //有穿戴时装
                        curWearCosInfo = fashiontemp;
                        if (OnChangeFashionEvent != null)
                        {


                            OnChangeFashionEvent();
                        }
                    }
                }
                // Each worn record fires the suit manager's event and marks that this message
                // contained a worn costume.
                if (fashiontemp.isWear)
                {
                    isContainWear = true;
                    //时装系统初始之后再调用套装
                    if (GameCenter.suitMng.OnGetSuitEvent != null)
                    {
                        Debug.LogWarning("diaoyong");
                        GameCenter.suitMng.OnGetSuitEvent();
                    }
                }
            }
            // If no record in this message is worn, the current costume is cleared, and the change
            // event fires only when one was set before, even when the message lists just some
            // costumes.
            if (isContainWear == false)
            {
                if (curWearCosInfo != null)
                {
                    curWearCosInfo = null;
                    if (OnChangeFashionEvent != null)
                    {
                        OnChangeFashionEvent();
                    }
                }
                curWearCosInfo = null;
            }

            // Raised once, after the whole batch has been applied.
            if (OnGetFashionEvent != null)
            {
                OnGetFashionEvent();
            }


        }
        else
        {
            Debug.LogError("获取时装信息的协议：d146 异常");
        }
    }

    /// <summary>
    /// 
    /// 请求数据
    /// </summary>
    public void C2S_AskAllCosmetic()
    {
        pt_action_d002 pt = new pt_action_d002()
        {
            action = (uint)FashionEventActionType.ASKALLCOSMETIC,
        };
        NetMsgMng.SendMsg(pt);
    }
    /// <summary>
    /// 穿上时装
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_AskWear(int _id)
    {
        // The costume config ID goes in the data field, widened to ulong.
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            data = (ulong)_id,
            action = (uint)FashionEventActionType.ASKWEAR,
        };
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 请求进阶时装
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_AskUpgrade(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003()
        {
            data = (ulong)_id,
            action = (uint)FashionEventActionType.ASKUPGRADE,
        };
        NetMsgMng.SendMsg(pt);
    }
    /// <summary>
    /// 脱下时装
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_AskTakeOff( int _id)
    {
        Debug.Log("申请脱下时装");

        // Unlike wear and upgrade, the take-off request is a d002 action message that carries only
        // the action code.
        pt_action_d002 pt = new pt_action_d002()
        {
            action = (uint)FashionEventActionType.ASKTAKEOFF,
        };
        NetMsgMng.SendMsg(pt);
    }
}
