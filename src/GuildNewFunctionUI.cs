/*
 * Drives one row of the guild function list. SetData fills the icon, name and description from a
 * GuildFunctionRef. It hides every state widget, then shows the one that fits the function type,
 * the player's guild membership, rank, position and level. Clicking the whole row calls the
 * owner's callback with the ref stored as the listener parameter. The open and receive buttons
 * call OnClickOpenWnd and OnClickReceive, which both need SetData to have set refData first.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class GuildNewFunctionUI : MonoBehaviour {
    public UISprite icon;
    public UILabel functionName;
    public UILabel desLab;
    public GameObject wholeObj;
    public GameObject openBtn;
    public GameObject receiveBtn;
    public GameObject chairmanOpenObj;
    public GameObject systemNoOpenObj;
    public GameObject canNotReceiveObj;
    public GameObject hasReceive;
    public GameObject noRankObj;
    public UILabel dungeonOpenLev;
    protected GuildFunctionRef refData;

    private void Awake() {
        if (openBtn != null) {
            UIEventListener.Get(openBtn.gameObject).onClick = OnClickOpenWnd;
        }
        if (receiveBtn != null) {
            UIEventListener.Get(receiveBtn.gameObject).onClick = OnClickReceive;
        }
    }

    /// <summary>
    /// Can be called again on the same row: Hide resets every state widget before the new state is
    /// applied.
    /// </summary>
    public void SetData(GuildFunctionRef _refData, UIEventListener.VoidDelegate _callback) {
        refData = _refData;
        if (refData != null) {
            if (icon != null) {
                icon.spriteName = refData.pic;
            }
            if (functionName != null) {
                functionName.text = refData.functionName;
            }
            Hide();
            // For Receive rows, the description replaces "#0#" with the guild ranking, so a
            // ranking of 3 reads as "3". A ranking of 0 hides the description and shows noRankObj
            // instead.
            if (refData.type == GuildFunctionType.Receive) {
                if (desLab != null) {
                    if (GameCenter.guildMng.GuildRanking == 0) {
                        desLab.gameObject.SetActive(false);
                        if (noRankObj != null) {
                            noRankObj.SetActive(true);
                        }
                    } else {
                        desLab.gameObject.SetActive(true);
                        desLab.text = refData.text.Replace("#0#", GameCenter.guildMng.GuildRanking.ToString());
                        if (noRankObj != null) {
                            noRankObj.SetActive(false);
                        }
                    }
                }
            } else if (desLab != null) {
                desLab.text = refData.text;
            }
            // A player outside any guild sees only systemNoOpenObj, whatever the function type.
            if (GameCenter.mainPlayerMng.MainPlayerInfo.IsJoinedGuild) {
                // Chairman rows: the chairman sees hasReceive once HasSendWages is set, and the
                // open button before that. Everyone else sees chairmanOpenObj.
                if (refData.type == GuildFunctionType.Chairman) {
                    if (GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.CHAIRMAN) {
                        if (GameCenter.guildMng.HasSendWages) {
                            if (hasReceive != null) {
                                hasReceive.SetActive(true);
                            }
                        } else if (openBtn != null) {
                            openBtn.SetActive(true);
                        }
                    } else if (chairmanOpenObj != null) {
                        chairmanOpenObj.SetActive(true);
                    }
                }
                if (refData.type == GuildFunctionType.OpenWnd && openBtn != null) {
                    openBtn.SetActive(true);
                }
                // Receive rows go from unranked (canNotReceiveObj) to already claimed (hasReceive)
                // to claimable (receiveBtn), checked in that order.
                if (refData.type == GuildFunctionType.Receive) {
                    if (GameCenter.guildMng.GuildRanking == 0) {
                        if (canNotReceiveObj != null) {
                            canNotReceiveObj.SetActive(true);
                        }
                    } else if (GameCenter.guildMng.HasGuildRankReward) {
                        if (hasReceive != null) {
                            hasReceive.SetActive(true);
                        }
                    } else if (receiveBtn != null) {
                        receiveBtn.SetActive(true);
                    }
                }
                if (refData.type == GuildFunctionType.OpenDungeon) {
                    // Dungeon rows open once the guild level reaches the value of config parameter
                    // 920. With a value of 5 and guild level 3, the label shows "5" and the button
                    // stays hidden. Nothing is shown if the parameter is missing.
                    ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(920);
                    if (paraRef != null) {
                        if (paraRef.val <= GameCenter.guildMng.MyGuildInfo.GuildLv) {
                            if (openBtn != null) {
                                openBtn.SetActive(true);
                            }
                        } else if (dungeonOpenLev != null) {
                            dungeonOpenLev.gameObject.SetActive(true);
                            dungeonOpenLev.text = paraRef.val.ToString();
                        }
                    }
                }
                if (refData.type == GuildFunctionType.OpenHero) {
                    if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.HeroExpedition, 1)) {
                        if (openBtn != null) {
                            openBtn.SetActive(true);
                        }
                        if (systemNoOpenObj != null) {
                            systemNoOpenObj.SetActive(false);
                        }
                    } else {
                        if (openBtn != null) {
                            openBtn.SetActive(false);
                        }
                        if (systemNoOpenObj != null) {
                            systemNoOpenObj.SetActive(true);
                        }
                    }
                }
                if (refData.type == GuildFunctionType.OpenTask) {
                    // Task rows need player level 31 or more. Below that, systemNoOpenObj is shown
                    // in place of the button.
                    if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= 31) {
                        if (openBtn != null) {
                            openBtn.SetActive(true);
                        }
                        if (systemNoOpenObj != null) {
                            systemNoOpenObj.SetActive(false);
                        }
                    } else {
                        if (openBtn != null) {
                            openBtn.SetActive(false);
                        }
                        if (systemNoOpenObj != null) {
                            systemNoOpenObj.SetActive(true);
                        }
                    }
                }
            } else if (systemNoOpenObj != null) {
                systemNoOpenObj.SetActive(true);
            }
            // Removing the callback before adding it keeps a repeated SetData from registering it
            // twice. The parameter holds the ref so the callback can read which row was clicked.
            UIEventListener.Get(wholeObj).onClick -= _callback;
            UIEventListener.Get(wholeObj).onClick += _callback;
            UIEventListener.Get(wholeObj).parameter = _refData;
        }
    }

    public void OnClickOpenWnd(GameObject _obj) {
        if (refData == null) {
            return;
        }
        // sysId is cast to FunctionType and passed with sysIdTwo to the seven-target manager,
        // which opens the matching UI.
        GameCenter.sevenTargetMng.ActionToUI((FunctionType)refData.sysId, refData.sysIdTwo);
    }

    public void OnClickReceive(GameObject _obj) {
        if (refData == null) {
            return;
        }
        GameCenter.guildMng.C2S_RequestGotRankReward();
    }

    /// <summary>
    /// Turns off every state widget so SetData can switch on only the ones the current row needs.
    /// </summary>
    private void Hide() {
        if (openBtn != null) {
            openBtn.SetActive(false);
        }
        if (receiveBtn != null) {
            receiveBtn.SetActive(false);
        }
        if (chairmanOpenObj != null) {
            chairmanOpenObj.SetActive(false);
        }
        if (systemNoOpenObj != null) {
            systemNoOpenObj.SetActive(false);
        }
        if (canNotReceiveObj != null) {
            canNotReceiveObj.SetActive(false);
        }
        if (hasReceive != null) {
            hasReceive.SetActive(false);
        }
        if (noRankObj != null) {
            noRankObj.SetActive(false);
        }
        if (dungeonOpenLev != null) {
            dungeonOpenLev.gameObject.SetActive(false);
        }
    }
}
