/*
 * Drives one row of a recharge reward list, for either the login bonus or the growth fund, showing
 * its text, its reward items and one of three button states. SetData stores the info, builds the
 * item icons, and then compares the row's day or level and its ID with the manager's reached and
 * claimed counters. Based on that it shows receive, already-got or wait, or hides all three
 * buttons. A click on receive sends the claim request chosen by the type field.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChargeGetRewardItem : MonoBehaviour {
    /// <summary>
    /// 描述
    /// </summary>
    public UILabel des;
    /// <summary>
    /// 领取按钮
    /// </summary>
    public GameObject receiveBtn;
    /// <summary>
    /// 已领取
    /// </summary>
    public GameObject hasGot;
    /// <summary>
    /// 等待领取
    /// </summary>
    public GameObject waitBtn;
    public UIGrid grid;
    /// <summary>
    /// 类型（成长/登录）
    /// </summary>
    public ChargeRewardType type;
    /// <summary>
    /// Set by the login overload of SetData; OnClickGetReward sends it for login-type rows.
    /// </summary>
    protected ChargeLoginRewardInfo loginRewardInfo;
    /// <summary>
    /// Login reward icons keyed by reward index; an entry is created once and never replaced.
    /// </summary>
    private Dictionary<int, ItemUI> loginItems;
    protected ChargeGrowInfo chargeGrowInfo;
    /// <summary>
    /// Growth reward icons, kept apart from loginItems so that each SetData overload fills its own
    /// set.
    /// </summary>
    private Dictionary<int, ItemUI> growItems;

    public ChargeGetRewardItem() {
        loginItems = new Dictionary<int, ItemUI>();
        growItems = new Dictionary<int, ItemUI>();
    }

    private void Awake() {
        if (receiveBtn != null) {
            // receiveBtn is the only clickable part; hasGot and waitBtn get no handlers.
            UIEventListener.Get(receiveBtn.gameObject).onClick = OnClickGetReward;
        }
    }

    /// <summary>
    /// The row state depends on LoginRedSort, LoginRedReach and LoginRedReward from the manager. A
    /// null _info leaves the row unchanged.
    /// </summary>
    public void SetData(ChargeLoginRewardInfo _info) {
        if (_info != null) {
            loginRewardInfo = _info;
            if (des != null) {
                // The [b] prefix is NGUI markup that renders the description in bold.
                des.text = "[b]" + _info.Des;
            }
            // Items are built before the button state is chosen, so they appear even when all
            // buttons end up hidden.
            RefreshLoginRed();
            // When LoginRedSort is 0, the row falls to the final else and hides all three buttons.
            if (GameCenter.rechargeRewardMng.LoginRedSort != 0) {
                // For example, with LoginRedReach 3 and LoginRedReward 2: ID 2 on day 2 shows
                // hasGot. ID 3 on day 3 with preId 2 shows receive. ID 4 on day 3 with preId 3
                // shows wait. Any day-4 row hides every button.
                if (loginRewardInfo.Day <= GameCenter.rechargeRewardMng.LoginRedReach) {
                    if (loginRewardInfo.ID <= GameCenter.rechargeRewardMng.LoginRedReward) {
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
                        if (loginRewardInfo.ID > GameCenter.rechargeRewardMng.LoginRedReward) {
                            // The config preId links the rows in a chain, so a row can be claimed
                            // only once its predecessor ID is within the claimed counter.
                            ChargeLoginRedRewardRef _ref = ConfigMng.Instance.GetChargeLoginRef(loginRewardInfo.ID);
                            if (_ref != null) {
                                if (_ref.preId <= GameCenter.rechargeRewardMng.LoginRedReward) {
                                    if (receiveBtn != null) {
                                        receiveBtn.SetActive(true);
                                    }
                                    if (hasGot != null) {
                                        hasGot.SetActive(false);
                                    }
                                    if (waitBtn != null) {
                                        waitBtn.SetActive(false);
                                    }
                                } else {
                                    if (_ref.preId > GameCenter.rechargeRewardMng.LoginRedReward) {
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
                                }
                            } else {
                                // If the config entry is missing, the error is logged and the
                                // buttons keep their previous active states.
                                Debug.LogError("登录红利表中找不到id为：" + loginRewardInfo.ID + " 的配置");
                            }
                        }
                    }
                } else {
                    // A day past LoginRedReach is not yet reached, so no button is shown.
                    if (receiveBtn != null) {
                        receiveBtn.SetActive(false);
                    }
                    if (hasGot != null) {
                        hasGot.SetActive(false);
                    }
                    if (waitBtn != null) {
                        waitBtn.SetActive(false);
                    }
                }

            } else {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(false);
                }
            }
        }
        
    }

    /// <summary>
    /// Same decision as the login overload, with Level compared against GrowReach and ID against
    /// GrowReward, gated by GrowSort.
    /// </summary>
    public void SetData(ChargeGrowInfo _info) {
        if (_info != null) {
            chargeGrowInfo = _info;
            if (des != null) {
                des.text = "[b]" + _info.Des;
            }
            RefreshGrow();
            if (GameCenter.rechargeRewardMng.GrowSort != 0) {
                // For example, with GrowReach 30 and GrowReward 5, a level-30 row with ID 6 and
                // preId 5 shows receive, while ID 7 with preId 6 shows wait.
                if (chargeGrowInfo.Level <= GameCenter.rechargeRewardMng.GrowReach) {
                    if (chargeGrowInfo.ID <= GameCenter.rechargeRewardMng.GrowReward) {
                        if (receiveBtn != null) {
                            receiveBtn.SetActive(false);
                        }
                        if (hasGot != null) {
                            hasGot.SetActive(true);
                        }
                        if (waitBtn != null) {
                            waitBtn.SetActive(false);
                        }
                    } else if (chargeGrowInfo.ID > GameCenter.rechargeRewardMng.GrowReward) {
                        ChargeGrowRewardRef _ref = ConfigMng.Instance.GetChargeGrowRef(chargeGrowInfo.ID);
                        if (_ref != null) {
                            if (_ref.preId <= GameCenter.rechargeRewardMng.GrowReward) {
                                if (receiveBtn != null) {
                                    receiveBtn.SetActive(true);
                                }
                                if (hasGot != null) {
                                    hasGot.SetActive(false);
                                }
                                if (waitBtn != null) {
                                    waitBtn.SetActive(false);
                                }
                            } else if (_ref.preId > GameCenter.rechargeRewardMng.GrowReward) {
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
                            // If the config entry is missing, the error is logged and the buttons
                            // stay as they were.
                            Debug.LogError("成长基金表中找不到id为：" + chargeGrowInfo.ID + " 的配置");
                        }
                    }
                } else {
                    if (receiveBtn != null) {
                        receiveBtn.SetActive(false);
                    }
                    if (hasGot != null) {
                        hasGot.SetActive(false);
                    }
                    if (waitBtn != null) {
                        waitBtn.SetActive(false);
                    }
                }
            } else {
                if (receiveBtn != null) {
                    receiveBtn.SetActive(false);
                }
                if (hasGot != null) {
                    hasGot.SetActive(false);
                }
                if (waitBtn != null) {
                    waitBtn.SetActive(false);
                }
            }

        }

    }

    public void RefreshLoginRed() {
        if (loginRewardInfo == null) {
            return;
        }
        RefItem(loginRewardInfo);
    }

    /// <summary>
    /// Creates an ItemUI only for indices that are not yet in loginItems; an index that already has
    /// an item is left untouched on later calls.
    /// </summary>
    private void RefItem(ChargeLoginRewardInfo _info) {
        for (int i = 0; i < _info.rewardList.Count; i++) {
            EquipmentInfo info = _info.rewardList[i];
            if (!loginItems.ContainsKey(i)) {
                // grid.transform is read with no null check, even though the Reposition below does
                // check it.
                ItemUI item = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(info);
                loginItems.Add(i, item);
            }
            if (grid != null) {
                grid.Reposition();
            }
        }
    }

    public void RefreshGrow() {
        if (chargeGrowInfo == null) {
            return;
        }
        RefItem(chargeGrowInfo);
    }

    /// <summary>
    /// Growth counterpart of the login RefItem, with the same create-once-per-index rule applied to
    /// growItems.
    /// </summary>
    private void RefItem(ChargeGrowInfo _info) {
        for (int i = 0; i < _info.rewardList.Count; i++) {
            EquipmentInfo info = _info.rewardList[i];
            if (!growItems.ContainsKey(i)) {
                ItemUI item = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(info);
                growItems.Add(i, item);
            }
            if (grid != null) {
                grid.Reposition();
            }
        }
    }

    /// <summary>
    /// The inspector-set type picks the request, so the row must have been filled through the
    /// matching SetData overload; otherwise a null info is sent. Other type values do nothing.
    /// </summary>
    public void OnClickGetReward(GameObject _obj) {
        switch (type) {
            case ChargeRewardType.ChargeLoginReward:
                GameCenter.rechargeRewardMng.C2S_AskGetRedReward(loginRewardInfo);
                break;
            case ChargeRewardType.ChargeGrowReward:
                GameCenter.rechargeRewardMng.C2S_AskGetGrowReward(chargeGrowInfo);
                break;
        }
    }
}
