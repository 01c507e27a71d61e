/*
 * Shows one reward row for one of three reward kinds: hero star awakening, equipment improvement,
 * or fight-value sprint. Each SetData overload stores its info and writes the description in bold.
 * It then creates the reward icons once into that kind's own dictionary and switches the claim
 * button, claimed mark, and either the waiting button or the fight-value gap label. Awake wires
 * the claim button to OnClickGetReward, which uses the inspector field type to choose which stored
 * info's ID goes into the claim request. A row is refreshed by calling SetData again, and icons
 * that already exist are neither rebuilt nor refilled.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 佣兵到达 星级  装备提升   战力冲刺 item类
/// </summary>
public class EquipHeroItem : MonoBehaviour {

    public UILabel des;
    // 领取按钮
    public GameObject receiveBtn;
    // 已领取
    public GameObject hasGot;
    // 未达到
    public GameObject waitBtn;
    // 战力冲刺--未达到
    public UILabel gsLab;
    public UIGrid grid;

    // 佣兵奖励类型      
    public RewardSystemType type;

    // 佣兵星级     
    protected HeroAwakeRewardInfo heroAwakeInfo;
    /// <summary>
    /// Icons for the hero-star reward list, keyed by index in RewardList; an index already present
    /// is never recreated or refilled, so a later, longer list only adds icons for the new tail
    /// indices.
    /// </summary>
    private Dictionary<int, ItemUI> loginItems = new Dictionary<int, ItemUI>();

    // 装备提升     
    protected EquipImpRewardInfo equipImpInfo;
    /// <summary>
    /// Same index-keyed icon cache for equipment-improvement rewards, kept apart so the same row
    /// can hold a different kind without index clashes.
    /// </summary>
    private Dictionary<int, ItemUI> growItems = new Dictionary<int, ItemUI>();

    // 战力冲刺     
    protected GSRewardInfo gsRewardInfo;     
    /// <summary>
    /// Same index-keyed icon cache for fight-value sprint rewards.
    /// </summary>
    private Dictionary<int, ItemUI> gsItems = new Dictionary<int, ItemUI>();
  

    /// <summary>
    /// Claim requests only start from this click binding, so a row whose button reference is unset
    /// logs an error and can never claim.
    /// </summary>
    private void Awake() {

        if (receiveBtn != null) {
            UIEventListener.Get(receiveBtn.gameObject).onClick = OnClickGetReward;
        } else {
            Debug.LogError("佣兵星级、装备提升、战力冲刺领取按钮预制引用丢失");
        }
    }


    // 佣兵到达 星级
    public  void SetData(HeroAwakeRewardInfo _info) {
        if (_info != null) {
            heroAwakeInfo = _info;
            // 描述
            if (des != null) {
                // The "[b]" prefix is the NGUI bold tag, so the description renders in bold.
                des.text = "[b]" + _info.Des;
            }
      
            // Icons are built before the state switches; a repeat call only adds icons for indices
            // not seen before.
            RefreshHeroAwake();

            // 状态
            if (_info.RewardState == RewardState.CanGet) {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(true);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);
                
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(false);                  
                }

            } else if (_info.RewardState == RewardState.IsGoted) {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(true);                
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(false);
                }
            } else {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(true);
                }
            }

        } else {
            Debug.LogError("佣兵星级数据为空");
        }

    }



    // 装备提升      
    public void SetData(EquipImpRewardInfo _info) {
        if (_info != null) {
            equipImpInfo = _info;
            // 描述
            if (des != null) {
                des.text = "[b]" + _info.Des;
            }

            RefreshEquipImp();

            // 中间的隐藏条目逻辑处理
            if (_info.PreID != 0) {
                this.gameObject.SetActive(false);
                EquipImpRewardInfo info = GameCenter.commonHeroEquipMng.equipImpInfoList.Find(temp => temp.ID == _info.PreID);
                if (info != null) {
                    if (info.RewardState == RewardState.IsGoted) {
                        this.gameObject.SetActive(true);
                    } else {
                        this.gameObject.SetActive(false);
                    }

                
                }
                // When this entry is itself claimed, NextID overrides the predecessor result: 0
                // hides the row and 1 shows it. Example: predecessor claimed and this entry
                // claimed with NextID 0 gives a hidden row. Other NextID values keep the earlier
                // result.
                if (_info.RewardState == RewardState.IsGoted && _info.NextID == 0) {
                    this.gameObject.SetActive(false);
                } else if (_info.RewardState == RewardState.IsGoted && _info.NextID == 1) {
                    this.gameObject.SetActive(true);
                }

            } else {
                // An entry with no predecessor is shown until it is claimed and then hidden.
                this.gameObject.SetActive(true);
                if (_info.RewardState == RewardState.IsGoted) {
                    this.gameObject.SetActive(false);
                } else {
                    this.gameObject.SetActive(true);
                }
            }



            // 状态
            if (_info.RewardState == RewardState.CanGet) {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(true);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);

                }
                if (waitBtn != null) {
                    waitBtn.SetActive(false);
                }

            } else if (_info.RewardState == RewardState.IsGoted) {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(true);
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(false);
                }
            } else {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(true);
                }
            }

        } else {
            Debug.LogError("装备提升数据为空");
        }

    }


    // 战力冲刺   
    public void SetData(GSRewardInfo _info) {
        if (_info != null) {
            gsRewardInfo = _info;
            // 描述
            if (des != null) {
                des.text = "[b]" + _info.Des;
            }

            RefreshGs();


            // 状态
            if (_info.GS <= GameCenter.mainPlayerMng.MainPlayerInfo.CurFightVal) {
                if (_info.RewardState == RewardState.IsGoted) {
                    if (receiveBtn != null) {
                        receiveBtn.SetActive(false);
                    }
                    if (hasGot != null) {
                        hasGot.SetActive(true);
                    }
                    if (gsLab != null) {
                        gsLab.gameObject.SetActive(false);
                    }
                } else {
                    if (receiveBtn != null) {
                        receiveBtn.SetActive(true);
                    }
                    if (hasGot != null) {
                        hasGot.SetActive(false);
                    }
                    if (gsLab != null) {
                        gsLab.gameObject.SetActive(false);
                    }
                }

            } else {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);
                }
                if (gsLab != null) {
                    gsLab.gameObject.SetActive(true);
                    // Example: GS 50000 with CurFightVal 42000 shows 8000, the fight value still
                    // missing.
                    gsLab.text = (_info.GS - GameCenter.mainPlayerMng.MainPlayerInfo.CurFightVal).ToString();
                }
            }

        } else {
            Debug.LogError("战力冲刺数据为空");
        }
    }

    // 佣兵数据刷新 
    public void RefreshHeroAwake() {
        if (heroAwakeInfo == null) {
            return;
        }
        RefItem(heroAwakeInfo);
    }

    // 创建条目
    private void RefItem(HeroAwakeRewardInfo _info) {
        // grid.Reposition runs once per reward inside the loop, so the layout is recomputed after
        // each icon.
        for (int i = 0; i < _info.RewardList.Count; i++) {
            EquipmentInfo e = _info.RewardList[i];
            // Only indices not yet cached get a new icon, so repeated refreshes do not duplicate
            // icons.
            if (!loginItems.ContainsKey(i)) {
                ItemUI item = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(e);
                loginItems.Add(i, item);
            }
            if (grid != null) {
                grid.Reposition();
            }
        }
    }



    // 装备提升数据刷新
    public void RefreshEquipImp() {
        if (equipImpInfo == null) {
            return;
        }
        RefItem(equipImpInfo);
    }

    // 创建条目
    private void RefItem(EquipImpRewardInfo _info) {
        for (int i = 0; i < _info.RewardList.Count; i++) {
            EquipmentInfo e = _info.RewardList[i];
            if (!growItems.ContainsKey(i)) {
                ItemUI item = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(e);
                growItems.Add(i, item);
            }
            if (grid != null) {
                grid.Reposition();
            }
        }
    }



    // 战力冲刺  
    public void RefreshGs() {
        if (gsRewardInfo == null) {
            return;
        }
        RefItem(gsRewardInfo);
    }

    // 创建条目
    private void RefItem(GSRewardInfo _info) {
        for (int i = 0; i < _info.RewardList.Count; i++) {
            EquipmentInfo e = _info.RewardList[i];
            if (!gsItems.ContainsKey(i)) {
                ItemUI item = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(e);
                gsItems.Add(i, item);
            }
            if (grid != null) {
                grid.Reposition();
            }
        }

    }




    // 点击领取奖励按钮    
    public void OnClickGetReward(GameObject _obj) {

        // type must match the SetData overload that was used, because each case reads only its own
        // stored info's ID. A value outside these three cases sends no request.
        switch (type) {

            case RewardSystemType.HeroAwake:
                GameCenter.commonHeroEquipMng.C2S_AskGetHeroStarReward(heroAwakeInfo.ID);
                break;
            case RewardSystemType.EquipImp:
                GameCenter.commonHeroEquipMng.C2S_AskGetEquipImpReward(equipImpInfo.ID);
                break;
            case RewardSystemType.Gs:
                GameCenter.commonHeroEquipMng.C2S_AskGetGsReward(gsRewardInfo.ID);
                break;
        }
    }

}
