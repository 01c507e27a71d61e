/*
 * Shows the main player's current target in a header panel with name, icon, level, HP bar and
 * buffs, plus action buttons for other players. Refresh runs when the window opens and whenever
 * the main player's target changes. It detaches HP handlers from the previous actorInfo, looks up
 * the new target's info by object type, stores it in actorInfo and fills the widgets. HP changes
 * reach RefreshLable through the two RefreshHp overloads, and buff changes reach RefreshBuff. The
 * button handlers read actorInfo to send friend, team, preview and guild requests.
 */
using UnityEngine;

public class MonsterHeadWnd : GUIBase
{
    public HpTweenUI CurTargetHp;
    public UILabel HpLable;
    public UISprite CurTargetIcon;
    public UILabel CurTargetName;
    public UILabel CurTargetLv;
    public UILabel CurTargetPeakLv;
    public GameObject Creamobj;
    public GameObject playerParent;
    public UIButton addFriendBtn;
    public UIButton teamBtn;
    public UIButton checkBtn;
    public GameObject closeBtn;
    public BuffGroup buffGroup;
    public UIButton guildeInvite;
    /// <summary>
    /// Info of the target being shown. Refresh replaces it and moves the HP subscriptions onto it,
    /// and every button handler reads it. It is null after Refresh finds no target or a type it
    /// does not handle.
    /// </summary>
    protected ActorInfo actorInfo;

    /// <summary>
    /// Click handlers are wired once per instance. The guild button uses += and so adds to any
    /// existing handler, while the other buttons replace theirs with =.
    /// </summary>
    void Awake()
    {
        if (addFriendBtn != null)
            UIEventListener.Get(addFriendBtn.gameObject).onClick = OnClickAddFriendBtn;
        if (teamBtn != null)
            UIEventListener.Get(teamBtn.gameObject).onClick = OnClickTeamBtn;
        if (checkBtn != null)
            UIEventListener.Get(checkBtn.gameObject).onClick = OnClickCheckBtn;
        if (closeBtn != null)
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickCloseBtn;
        if (guildeInvite != null)
            UIEventListener.Get(guildeInvite.gameObject).onClick += ApplicationGuild;
    }

    void Start()
    {
    }

    protected override void OnOpen()
    {
        Refresh();
        // Order matters. HideBtns runs after HideGuildeButton and keeps the guild button only where
        // HideGuildeButton showed it.
        HideGuildeButton();

        // The friend, team and preview buttons are hidden on battlefield scenes and shown in every
        // other scene type.
        bool isBattleField = GameCenter.curGameStage.SceneType == SceneType.BATTLEFIELD;
        HideBtns(!isBattleField);

        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// While bound, Refresh follows the main player's target changes. OnDestroy and OnDisable also
    /// unsubscribe, and removing a handler that is not attached does nothing for C# events.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.curMainPlayer.OnTargetChange += Refresh;
        }
        else
        {
            GameCenter.curMainPlayer.OnTargetChange -= Refresh;
        }
    }

    void OnDestroy()
    {
        GameCenter.curMainPlayer.OnTargetChange -= Refresh;
    }

    void OnDisable()
    {
        GameCenter.curMainPlayer.OnTargetChange -= Refresh;
    }

    protected void OnClickAddFriendBtn(GameObject _obj)
    {
        OtherPlayerInfo _info = actorInfo as OtherPlayerInfo;
        if (_info == null)
            return;
        // If the target is already a friend, client message 41 is shown with the name and no
        // request is sent.
        if (GameCenter.newMyFriendMng.CheckPlayerIsMyFriends(_info.Name))
        {
            GameCenter.messageMng.AddClientMsg(41, _info.Name);
        }
        else
        {
            GameCenter.myFriendMng.C2S_RequestAddFriend(_info.ServerInstanceID);
        }
    }

    protected void OnClickTeamBtn(GameObject _obj)
    {
        // A team member who is not the leader can neither invite nor join, so message 24 is shown
        // and nothing is sent.
        if (GameCenter.teamMng.isInTeam && !GameCenter.teamMng.isLeader)
        {
            GameCenter.messageMng.AddClientMsg(24);
            return;
        }

        OtherPlayerInfo _info = actorInfo as OtherPlayerInfo;
        // This reads _info.Camp only when _info is not null. A non-player target skips this check
        // and is ignored by the null branch below.
        if (_info != null && _info.Camp != GameCenter.curMainPlayer.Camp)
        {
            GameCenter.messageMng.AddClientMsg(263);
            return;
        }

        // With matching camps, a target that is already in a team gets a join request only when
        // the local player has no team. A target without a team gets an invite.
        if (_info != null)
        {
            if (_info.Camp != GameCenter.mainPlayerMng.MainPlayerInfo.Camp)
            {
                GameCenter.messageMng.AddClientMsg(263);
            }
            else
            {
                if (_info.IsInTeam)
                {
                    if (GameCenter.teamMng.isInTeam)
                    {
                        GameCenter.messageMng.AddClientMsg(24);
                    }
                    else
                    {
                        GameCenter.teamMng.C2S_TeamJoin(actorInfo.ServerInstanceID);
                    }
                }
                else
                {
                    GameCenter.teamMng.C2S_TeamInvite(actorInfo.ServerInstanceID);
                }
            }
        }
    }

    protected void OnClickCheckBtn(GameObject _obj)
    {
        // The preview window opens first, then the server is asked for the target's data. This
        // needs actorInfo to have been set by Refresh.
        GameCenter.uIMng.SwitchToUI(GUIType.PREVIEWOTHERS, GUIType.NONE);
        GameCenter.previewManager.C2S_AskOPCPreview(actorInfo.ServerInstanceID);
    }

    /// <summary>
    /// Rebuilds the panel for the current target. It first hides the player-only section and
    /// detaches RefreshHp from the previous actorInfo, so that the old target's HP events stop
    /// redrawing the labels. It then attaches RefreshHp to the new target.
    /// </summary>
    protected void Refresh()
    {
        if (playerParent != null)
            playerParent.SetActive(false);

        if (actorInfo != null)
            actorInfo.OnBaseUpdate -= RefreshHp;

		if(actorInfo != null)
			actorInfo.OnPropertyUpdate -= RefreshHp;

        // For example, selecting a MOB sets actorInfo to its MonsterInfo and subscribes only
        // OnBaseUpdate, so HP limit changes are not followed for monsters. RefreshMonster also
        // shows Creamobj for non-Normal types.
        if (GameCenter.curMainPlayer.CurTarget != null)
        {
            switch (GameCenter.curMainPlayer.CurTarget.typeID)
            {
                case ObjectType.Player:

                    OtherPlayerInfo opInfo = GameCenter.sceneMng.GetOPCInfo(GameCenter.curMainPlayer.CurTarget.id);
                    if (opInfo != null)
                    {
                        actorInfo = opInfo;
                        playerParent.SetActive(true);
                        RefreshPlayer(opInfo);
                        actorInfo.OnBaseUpdate += RefreshHp;
                        actorInfo.OnPropertyUpdate += RefreshHp;
                        RefreshLable();
                    }
                    break;
                case ObjectType.MOB:
                    MonsterInfo monInfo = GameCenter.sceneMng.GetMobInfo(GameCenter.curMainPlayer.CurTarget.id);
                    if (monInfo != null)
                    {
                        actorInfo = monInfo;

                        if (playerParent != null)
                            playerParent.SetActive(false);

                        RefreshMonster(monInfo);
                        actorInfo.OnBaseUpdate += RefreshHp;
                        RefreshLable();
                    }
                    
                    break;
                case ObjectType.NPC:
                    NPCInfo npcInfo = GameCenter.sceneMng.GetNPCInfo(GameCenter.curMainPlayer.CurTarget.id);
                    if (npcInfo != null)
                    {
                        actorInfo = npcInfo;
                        playerParent.SetActive(false);
                        RefreshNPC(npcInfo);

                        // NPCs get no HP tracking: the bar is set full, the label is fixed at
                        // 100/100 and no update events are subscribed.
                        if (CurTargetHp != null)
                            CurTargetHp.SetValue(1f);
                        if (HpLable != null)
                            HpLable.text = "100" + "/" + "100";
                    }
                    break;
                // Any other object type clears actorInfo and closes the window.
                default:
                    actorInfo = null;
                    CloseUI();
                    break;
            }
            // Buffs are filled once per refresh; later changes arrive through RefreshBuff.
            if (buffGroup != null && actorInfo != null)
                buffGroup.FillBuffList(actorInfo.BuffList);
        }
        else
        {
            // With no target selected, actorInfo is cleared and the window closes.
            actorInfo = null;
            CloseUI();
        }
        
        
    }

    /// <summary>
    /// Fills the header for another player. The name colour and outline come from ConfigMng using
    /// the local camp, the target camp and the current scene type.
    /// </summary>
    protected void RefreshPlayer(OtherPlayerInfo _info)
    {
        if (CurTargetName != null)
        {
            CurTargetName.text = "[b]" + _info.Name;

            int myCamp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
            int targetCamp = _info.Camp;
            CurTargetName.color = ConfigMng.Instance.GetRelationColor(myCamp, targetCamp, GameCenter.curGameStage.SceneType);
            CurTargetName.effectColor = ConfigMng.Instance.GetRelationStrokeColor(myCamp, targetCamp, GameCenter.curGameStage.SceneType);
        }

        if (CurTargetIcon != null)
        {
            CurTargetIcon.spriteName = _info.IconName;
        }

        if (CurTargetLv != null)
        {
            CurTargetLv.text = _info.Level.ToString();
        }

        if (CurTargetPeakLv != null)
        {
            // A peak level of 0 or below hides the label. For example, PeakLv 3 shows "3" and
            // makes the label active.
            if (_info.PeakLv > 0)
            {
                CurTargetPeakLv.text = _info.PeakLv.ToString();
                CurTargetPeakLv.gameObject.SetActive(true);
            }
            else
            {
                CurTargetPeakLv.text = string.Empty;
                CurTargetPeakLv.gameObject.SetActive(false);
            }
        }

        if (Creamobj != null)
        {
            Creamobj.SetActive(false);
        }

        // Removing before adding keeps repeated calls for the same info from stacking handlers on
        // these events.
        _info.OnBaseUpdate -= RefreshHp;
        _info.OnBaseUpdate += RefreshHp;

        _info.OnPropertyUpdate -= RefreshHp;
        _info.OnPropertyUpdate += RefreshHp;

        _info.OnBuffUpdate -= RefreshBuff;
        _info.OnBuffUpdate += RefreshBuff;
    }

    /// <summary>
    /// Same header fill as for players, but the peak level is always hidden. Only base and buff
    /// updates are subscribed, not property updates.
    /// </summary>
    protected void RefreshMonster(MonsterInfo _info)
    {
        if (CurTargetName != null)
        {
            CurTargetName.text = "[b]" + _info.Name;

            int myCamp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
            int targetCamp = _info.Camp;
            CurTargetName.color = ConfigMng.Instance.GetRelationColor(myCamp, targetCamp, GameCenter.curGameStage.SceneType);
            CurTargetName.effectColor = ConfigMng.Instance.GetRelationStrokeColor(myCamp, targetCamp, GameCenter.curGameStage.SceneType);
        }

        if (CurTargetIcon != null)
        {
            CurTargetIcon.spriteName = _info.IconName;
        }

        if (CurTargetLv != null)
        {
            CurTargetLv.text = _info.Level.ToString();
        }

        if (CurTargetPeakLv != null)
        {
            CurTargetPeakLv.text = string.Empty;
            CurTargetPeakLv.gameObject.SetActive(false);
        }

        if (Creamobj != null)
        {
            // Creamobj shows for every MonsterType except Normal.
            Creamobj.SetActive(_info.MonsterType != Games.GlobeDefine.MonsterType.Normal);
        }

        _info.OnBaseUpdate -= RefreshHp;
        _info.OnBaseUpdate += RefreshHp;

        _info.OnBuffUpdate -= RefreshBuff;
        _info.OnBuffUpdate += RefreshBuff;
    }

    /// <summary>
    /// NPCs show a fixed level "1" with no peak level and no Creamobj. No events are subscribed, so
    /// the header stays as set until the next Refresh.
    /// </summary>
    protected void RefreshNPC(NPCInfo _info)
    {
        if (CurTargetName != null)
        {
            CurTargetName.text = "[b]" + _info.Name;

            int myCamp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
            int targetCamp = _info.Camp;
            CurTargetName.color = ConfigMng.Instance.GetRelationColor(myCamp, targetCamp, GameCenter.curGameStage.SceneType);
            CurTargetName.effectColor = ConfigMng.Instance.GetRelationStrokeColor(myCamp, targetCamp, GameCenter.curGameStage.SceneType);
        }

        if (CurTargetIcon != null)
        {
            CurTargetIcon.spriteName = _info.IconName;
        }

        if (CurTargetLv != null)
        {
            CurTargetLv.text = "1";
        }

        if (CurTargetPeakLv != null)
        {
            CurTargetPeakLv.text = string.Empty;
            CurTargetPeakLv.gameObject.SetActive(false);
        }

        if (Creamobj != null)
        {
            Creamobj.SetActive(false);
        }
    }

    /// <summary>
    /// Only current-HP changes from OnBaseUpdate redraw; every other base tag is ignored.
    /// </summary>
    private void RefreshHp(ActorBaseTag tag, int value, bool _bool)
    {
        switch (tag)
        {
            case ActorBaseTag.CurHP:
                RefreshLable();
                break;
        }
    }


	/// <summary>
	/// Only HP limit changes from OnPropertyUpdate redraw, since MaxHP is the divisor of the bar
	/// value.
	/// </summary>
	private void RefreshHp(ActorPropertyTag tag, int value, bool _bool)
	{
		switch (tag) {
		case ActorPropertyTag.HPLIMIT:
			RefreshLable();
			break;
		}
	}

    /// <summary>
    /// The bar value is CurHP divided by MaxHP as a float. For example, 750 of 1000 gives 0.75 and
    /// the label "750/1000". With MaxHP 0 the float division yields infinity or NaN rather than
    /// throwing.
    /// </summary>
    private void RefreshLable()
    {
        if (actorInfo != null)
        {
            if (CurTargetHp != null)
                CurTargetHp.SetValue(actorInfo.CurHP / (float)actorInfo.MaxHP);

            if (HpLable != null)
                HpLable.text = actorInfo.CurHP + "/" + actorInfo.MaxHP;
        }
    }

    private void OnClickCloseBtn(GameObject obj)
    {
        // This only clears the main player's target; it does not close the window itself.
        GameCenter.curMainPlayer.CurTarget = null;
    }

    protected void ApplicationGuild(GameObject _obj)
    {
        // Sends the JoinUs guild action with the target's ServerInstanceID.
        GameCenter.guildMng.C2S_JoinUs(GuildAction.JoinUs, actorInfo.ServerInstanceID);
    }

    protected void HideGuildeButton()
    {
        bool isJoinMt = false;
        isJoinMt = GameCenter.mainPlayerMng.MainPlayerInfo.JoinOurGuilde;
        // The guild button shows only when the local player's JoinOurGuilde flag is true.
        guildeInvite.gameObject.SetActive(isJoinMt);
    }

    protected void HideBtns(bool _state)
    {
        if (addFriendBtn != null)
            addFriendBtn.gameObject.SetActive(_state);

        if (teamBtn != null)
            teamBtn.gameObject.SetActive(_state);

        if (checkBtn != null)
            checkBtn.gameObject.SetActive(_state);

        if (guildeInvite != null)
            guildeInvite.gameObject.SetActive(_state && guildeInvite.gameObject.activeSelf);
    }

    /// <summary>
    /// On an add, the whole list is redrawn from BuffList. On a removal, the shown list leaves out
    /// ID whether or not BuffList has already dropped it.
    /// </summary>
    private void RefreshBuff(int ID, bool add)
    {
        if (add)
        {
            // This add branch checks actorInfo for null, like the removal branch.
            if (buffGroup != null && actorInfo != null)
                buffGroup.FillBuffList(actorInfo.BuffList);
        }
        else
        {
            // A copy is used so that removing ID does not change actorInfo.BuffList.
            FDictionary tempDic = new FDictionary();
            if (actorInfo != null)
            {
                foreach (int key in actorInfo.BuffList.Keys)
                {
                    tempDic[key] = actorInfo.BuffList[key];
                }
                if (tempDic.ContainsKey(ID))
                    tempDic.Remove(ID);
                if (buffGroup != null)
                    buffGroup.FillBuffList(tempDic);
            }
        }
    }
}
