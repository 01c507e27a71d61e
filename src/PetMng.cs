/*
 * Tracks the main player's pets in a dictionary keyed by prof, along with the pet currently in use
 * and a separately settable chosen pet (backed by the ava field). Init sends a pet-list request,
 * registers three reply handlers, and loads the pickup and recovery flags. Those flags come from
 * PlayerPrefs only when the stored player id matches the current one; otherwise defaults are used.
 * Reply handlers update the dictionary or the collection list and then raise the matching Action
 * events. Outgoing requests are plain action messages. CreateNew reuses _main.petMng by calling
 * UnRegist, which clears pets and flags, before calling Init again.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;
using System;

public class PetMng
{
    #region << Field >>
    /// <summary>
    /// Values are PetInfo objects keyed by the prof value of the pet data.
    /// </summary>
    protected FDictionary petDictionary;                              //宠物列表
    /// <summary>
    /// Set when a listed pet reports isUsing. It is not cleared when no pet is in use.
    /// </summary>
    protected PetInfo curPetInfo;                                     //当前幻兽信息
    /// <summary>
    /// Index 0, 1 and 2 map to white, green and blue item quality, as used by IsNeedPickUp.
    /// recoveryList follows the same layout.
    /// </summary>
    protected List<bool> pickupList;                                  //拾取系数控制
    protected List<bool> recoveryList;                                //回收系数控制
    public System.Action OnGetPetEvent;                               //获取列表信息事件
    /// <summary>
    /// Receives the prof of the new pet in use, or -1 when the list reply leaves activeNum at zero.
    /// </summary>
    public System.Action<int> OnUsingPetChangeEvent;                  //切换幻兽事件

    public System.Action<PetInfo> OnBackCallImpro;                     //幻兽回炉事件
    public System.Action OnChosePet;                                   //幻兽选中切换事件
    public System.Action OnInit;                                       //初始化宠物信息回调事件

    public List<pet_coll_info> collectList = new List<pet_coll_info>();//幻兽图鉴信息
    public System.Action OnCollect;                                   //获取幻兽图鉴信息事件
    public System.Action OnReturnUse;                                 //幻兽图鉴功能书后返回
    public static readonly string P_SET_ONE = "P_SET_ONE";
    public static readonly string P_SET_TWO = "P_SET_TWO";
    public static readonly string P_SET_THREE = "P_SET_THREE";
    public static readonly string R_SET_ONE = "R_SET_ONE";
    public static readonly string R_SET_TWO = "R_SET_TWO";
    public static readonly string R_SET_THREE = "R_SET_THREE";
    public static readonly string PET_MAINPLAYER_ID = "PET_MAINPLAYER_ID";
    #endregion

    #region << Function >>
    public PetMng()
    {
        petDictionary = new FDictionary();
        pickupList = new List<bool>();
        recoveryList = new List<bool>();

    }

    public PetInfo CurChosePet { get { return ava; } set { ava = value; } }
    public FDictionary PetDic { get { return petDictionary; } }
    public PetInfo CurPetInfo { get { return curPetInfo; } }
    public List<bool> PickupList
    {
        get { return pickupList; }
        set
        {
            // The old list is cleared before the field is replaced, unless the caller passes the
            // same list back.
            if (!ReferenceEquals(pickupList, value)) pickupList.Clear();
            pickupList = value;
            // Requires at least three entries. Only the pickup setter records the owning player
            // id, which Init later compares before reloading any saved flags.
            PlayerPrefs.SetInt(P_SET_ONE, pickupList[0] ? 1 : 0);
            PlayerPrefs.SetInt(P_SET_TWO, pickupList[1] ? 1 : 0);
            PlayerPrefs.SetInt(P_SET_THREE, pickupList[2] ? 1 : 0);
            PlayerPrefs.SetString(PET_MAINPLAYER_ID, GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID.ToString());
        }
    }

    public bool IsNeedPickUp(int _quality)
    {
        switch (_quality)
        {
            case (int)AttributeRef.QUALITY.WHITE: return pickupList[0];
            case (int)AttributeRef.QUALITY.GREEN: return pickupList[1];
            case (int)AttributeRef.QUALITY.BLUE: return pickupList[2];
            // Qualities other than the three configured ones are always picked up.
            default: return true;
        }
    }

    public bool IsNeedRecovery(int _quality)
    {
        switch (_quality)
        {
            case (int)AttributeRef.QUALITY.WHITE: return recoveryList[0];
            case (int)AttributeRef.QUALITY.GREEN: return recoveryList[1];
            case (int)AttributeRef.QUALITY.BLUE: return recoveryList[2];
            // Qualities other than the three configured ones are never recovered.
            default: return false;
        }
    }

    public List<bool> RecoveryList
    {
        get { return recoveryList; }
        set
        {
            if (!ReferenceEquals(recoveryList, value)) recoveryList.Clear();
            recoveryList = value;
            PlayerPrefs.SetInt(R_SET_ONE, recoveryList[0] ? 1 : 0);
            PlayerPrefs.SetInt(R_SET_TWO, recoveryList[1] ? 1 : 0);
            PlayerPrefs.SetInt(R_SET_THREE, recoveryList[2] ? 1 : 0);
        }
    }

    /// <summary>
    /// 创建PetMng
    /// </summary>
    /// <param name="_main"></param>
    public static PetMng CreateNew(MainPlayerMng _main)
    {
        // Returns the instance without storing it in _main.petMng.
        if (_main.petMng == null)
        {
            PetMng petMng = new PetMng();
            petMng.Init(_main);
            return petMng;
        }
        else
        {
            _main.petMng.UnRegist();
            // 初始化相关
            _main.petMng.Init(_main);
            return _main.petMng;
        }
    }

    protected void Init(MainPlayerMng _main)
    {
        // The list request is sent before the handlers are registered.
        C2S_AskPetList();
        MsgHander.Regist(53761, S2C_GetPetList);
        MsgHander.Regist(53861, S2C_OnCollectReturn);
        MsgHander.Regist(53860, S2C_OnUseBookReturn);

        // Saved flags apply only to the same ServerInstanceID. A missing individual key reads as
        // false. Init appends to the lists, so they stay at three entries only because a new
        // instance starts empty and UnRegist clears them on reuse.
        if (PlayerPrefs.HasKey(PET_MAINPLAYER_ID))
        {
            if (PlayerPrefs.GetString(PET_MAINPLAYER_ID) == _main.MainPlayerInfo.ServerInstanceID.ToString())
            {
                pickupList.Add((PlayerPrefs.HasKey(P_SET_ONE)) ? PlayerPrefs.GetInt(P_SET_ONE) == 1 : false);
                pickupList.Add((PlayerPrefs.HasKey(P_SET_TWO)) ? PlayerPrefs.GetInt(P_SET_TWO) == 1 : false);
                pickupList.Add((PlayerPrefs.HasKey(P_SET_THREE)) ? PlayerPrefs.GetInt(P_SET_THREE) == 1 : false);

                recoveryList.Add((PlayerPrefs.HasKey(R_SET_ONE)) ? PlayerPrefs.GetInt(R_SET_ONE) == 1 : false);
                recoveryList.Add((PlayerPrefs.HasKey(R_SET_TWO)) ? PlayerPrefs.GetInt(R_SET_TWO) == 1 : false);
                recoveryList.Add((PlayerPrefs.HasKey(R_SET_THREE)) ? PlayerPrefs.GetInt(R_SET_THREE) == 1 : false);
                return;
            }
        }
        // Defaults used for a different or unknown player: pick up all three qualities and recover
        // none.
        pickupList.Add(true); pickupList.Add(true); pickupList.Add(true);
        recoveryList.Add(false); recoveryList.Add(false); recoveryList.Add(false);
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53761, S2C_GetPetList);
        MsgHander.UnRegist(53861, S2C_OnCollectReturn);
        MsgHander.UnRegist(53860, S2C_OnUseBookReturn);
        petDictionary.Clear();
        curPetInfo = null;
        pickupList.Clear();
        recoveryList.Clear();
    }

    /// <summary>
    /// 通过 精灵ID 取 类型ID
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public PetInfo GetPetInfoById(int _id)
    {
        // Returns null for an unknown id, or for a stored value that is not a PetInfo.
        if (petDictionary.ContainsKey(_id))
        {
            PetInfo petInfo = petDictionary[_id] as PetInfo;
            return petInfo;
        }
        return null;
    }

    /// <summary>
    /// 请求回复宠物列表
    /// </summary>
    /// <param name="pt"></param>
    protected void S2C_GetPetList(Pt pt)
    {
        PetInfo pi = null;
        int activeNum = 0;
        pt_pet_d201 msg = pt as pt_pet_d201;
        if (msg != null)
        {
            foreach (pet_info _data in msg.pets)
            {
                PetMngData data = new PetMngData(_data);
                //更新
                if (petDictionary.ContainsKey(data.prof))
                {
                    pi = petDictionary[data.prof] as PetInfo;
                    // HasChange is read before Updata, and the change event fires only when it was
                    // already true and the pet in use differs from curPetInfo. Example: curPetInfo
                    // has prof 2 and an existing pet with prof 5 reports isUsing; the event
                    // receives 5 if that pet's HasChange was set.
                    bool oldchange = pi.HasChange;
                    bool isChange = false;
                    if (data.isUsing)
                    {
                        if (curPetInfo != null)
                        {
                            isChange = curPetInfo.Prof != pi.Prof;
                        }
                        else
                        {
                            isChange = true;
                        }
                        curPetInfo = pi;
                        activeNum++;
                    }

                    pi.Updata(data);
                    if (oldchange && isChange && OnUsingPetChangeEvent != null)
                    {
                        OnUsingPetChangeEvent(pi.Prof);
                    }
                }
                else
                {
                    // Pets seen for the first time may become curPetInfo but do not increment
                    // activeNum or raise the change event. A reply made only of new pets therefore
                    // still reaches the -1 branch below.
                    petDictionary[data.prof] = new PetInfo(data);
                    pi = petDictionary[data.prof] as PetInfo;
                    if (pi.IsUsing)
                    {
                        curPetInfo = pi;
                    }
                }
            }
            if (activeNum == 0 && OnUsingPetChangeEvent != null)
            {
                OnUsingPetChangeEvent(-1);
            }

            // Passes the chosen pet if one is set, otherwise the pet in use, and is skipped when
            // both are null.
            if (OnBackCallImpro != null && (CurChosePet ?? curPetInfo) != null) OnBackCallImpro(CurChosePet ?? curPetInfo);
            if (OnGetPetEvent != null)
            {
                OnGetPetEvent();
            }
        }
    }

    /// <summary>
    /// 图鉴信息返回
    /// </summary>
    /// <param name="pt"></param>
    private void S2C_OnCollectReturn(Pt pt)
    {
        pt_pet_collect_d265 msg = pt as pt_pet_collect_d265;
        if (msg != null)
        {
            // Replaces the list reference with the one in the message, so earlier references to
            // collectList keep the old list.
            collectList = msg.pet_collect_list;
            if (OnCollect != null)
            {
                OnCollect();
            }
        }
        else
        {
            Debug.LogError("找陈晓");
        }
    }

    /// <summary>
    /// 回复图鉴书
    /// </summary>
    /// <param name="pt"></param>
    private void S2C_OnUseBookReturn(Pt pt)
    {
        pt_pet_book_d264 msg = pt as pt_pet_book_d264;
        if (msg != null)
        {
            // Applies the returned books to CurChosePet, the chosen pet, not curPetInfo.
            CurChosePet.Updata(msg.books);
            if (OnReturnUse != null)
            {
                OnReturnUse();
            }
        }
        else
        {
            Debug.LogError("找陈晓");
        }
    }

    /// <summary>
    /// 请求图鉴列表 logic:ditu
    /// </summary>
    public void C2S_AskCollect()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = 88
        });
    }

    /// <summary>
    /// 请求宠物列表
    /// </summary>
    public void C2S_AskPetList()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = 11
        });
    }

    /// <summary>
    /// 锁定目标精灵
    /// </summary>
    public void C2S_ActivePetList(int _action, int id)
    {
        // The caller supplies the action code, and id is widened to ulong as its data.
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = _action,
            data = (ulong)id
        });
    }

    /// <summary>
    /// 根据道具获取精灵
    /// </summary>
    public void C2S_UseToGetPet(int itemId)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 31,
            data = (ulong)itemId
        });
    }

    /// <summary>
    /// 天赋使用
    /// </summary>
    public void C2S_UsingMetiers(int petId, int metirsId)
    {
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = 51,
            data_One = (ulong)petId,
            data_Two = (ulong)metirsId
        });

    }
    /// <summary>
    /// 消耗幻兽回收图鉴书
    /// </summary>
    /// <param name="pet">幻兽信息</param>
    /// <param name="bookID">图鉴书ID</param>
    public void C2S_UseBooK(PetInfo pet, int bookID)
    {
        // Sends the pet's ConfigID, not its dictionary key, together with the book id.
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = 87,
            data_One = (ulong)pet.ConfigID,
            data_Two = (ulong)bookID
        });
    }
    /// <summary>
    /// Backing value rewritten on each HaveFood read.
    /// </summary>
    protected bool haveFood;
    /// <summary>
    /// 查看背包中是否有幻兽的材料 任何一个
    /// </summary>
    /// <returns></returns>
    public bool HaveFood
    {
        get
        {
            // Counts as true when any material item in the config table has a positive inventory
            // count. An empty table gives false. A null table or a null inventory manager logs an
            // error and returns false.
            haveFood = false;
            FDictionary curPetMetris = ConfigMng.Instance.GetPetMetrisRefTable();
            if (curPetMetris == null)
            {
                Debug.LogError("宠物材料配置表有问题，找赵峰");
                return false;
            }
            foreach (PetGorwItemRef g in curPetMetris.Values)
            {
                if (GameCenter.inventoryMng == null)
                {
                    Debug.LogError("背包类有问题，找孙浩");
                    return false;
                }
                if (GameCenter.inventoryMng.GetNumberByID(g.itemId) > 0)
                {
                    haveFood = true;
                }
            }
            return haveFood;
        }
    }

    public void SetRedPointStepOne()
    {
        // Reads GameCenter.petMng rather than this instance. The red point is added only when that
        // dictionary is non-empty, at least one pet is active or in use, and HaveFood is true. For
        // example, two pets where only one is active and one material is in the bag adds the
        // point; with no materials it is removed.
        bool isReplace = false;
        PetInfo infoT;
        foreach (var s in GameCenter.petMng.PetDic.Values)
        {
            infoT = (PetInfo)s;
            if (infoT.IsActive || infoT.IsUsing)
            {
                isReplace = true;
            }
        }
        if (GameCenter.petMng.PetDic.Count > 0 && GameCenter.petMng.HaveFood && isReplace)
            GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Pet);
        else
            GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Pet);
    }

    /// <summary>
    /// Backing field for CurChosePet. It is never cleared by UnRegist.
    /// </summary>
    PetInfo ava;
    #endregion
}
