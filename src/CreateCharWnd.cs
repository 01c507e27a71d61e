/// <summary>
/// Runs the character creation screen: the player picks one of three roles and one of two camps,
/// receives a random name, may edit it within a width limit, and submits a create request to the
/// login manager. Each real role change pushes the matching PlayerBaseInfo to the current
/// CharacterCreateStage and rerolls the name, while each camp change refreshes the camp text and
/// recommendation badges. After creation, the login manager's result event triggers a queue
/// request, and queue updates switch the window to its queue sub-window, whose close leads to
/// character selection.
/// </summary>
public class CreateCharWnd : GUIBase
{
    public QueueSubWnd queueSubWnd;

    public UnityEngine.GameObject createManBtn;
    public UnityEngine.GameObject createWomanBtn;
    public UnityEngine.GameObject createOtherBtn;
    public UnityEngine.GameObject campRed;
    public UnityEngine.GameObject campBlue;
    public UnityEngine.GameObject enterBtn;
    public UIInput newNameField;
    public UnityEngine.GameObject cancelBtn;
    public UILabel campDes;
    public ProgressItemUI attackPro;
    public ProgressItemUI defensePro;
    public ProgressItemUI controlPro;
    public UnityEngine.GameObject reNameBtn;
    public TweenScale[] tweenScale;
    public UILabel recomandOne;
    public UILabel recomandTwo;
    public UnityEngine.GameObject recAward;


    protected bool isStartConnect = false;
    protected float startConnectTime = 0.0f;
    /// <summary>
    /// Both selections start at -1, so the first assignment in Awake differs from the stored value
    /// and runs the setter's side effects.
    /// </summary>
    protected int curPlayID = -1; //选中角色
    protected int curCampID = -1; //选中阵营
    protected int CurPlayID
    {
        get { return curPlayID; }
        set
        {
            // Assigning the role that is already selected does nothing, so reselecting it neither
            // updates the stage nor rerolls the name.
            if (curPlayID != value)
            {
                curPlayID = value;

                // The role table is filled lazily on first use; a role ID missing from it still
                // updates curPlayID and rerolls the name but leaves the stage's role unchanged.
                if (GameCenter.loginMng.createPlayerInfoDic.Count == 0)
                {
                    GameCenter.loginMng.InitCreatePlayerInfo();
                }
                if (GameCenter.loginMng.createPlayerInfoDic.ContainsKey(curPlayID))
                {
                    PlayerBaseInfo tempInfo = GameCenter.loginMng.createPlayerInfoDic[curPlayID];
                    if (tempInfo != null)
                    {
                        CharacterCreateStage tempStage = GameCenter.curGameStage as CharacterCreateStage;
                        if (tempStage != null)
                        {
                            tempStage.CurSelectRole = tempInfo;
                        }
                    }
                }

                // Every real role change overwrites the name field with a fresh random name,
                // because OnClickReNameBtn picks the male or female name column from CurPlayID.
                OnClickReNameBtn(reNameBtn);
            }
        }
    }

    protected int CurCampID
    {
        get { return curCampID; }
        set
        {
            // Only a changed camp refreshes the description, so clicking the camp that is already
            // selected has no effect.
            if (curCampID != value)
            {
                curCampID = value;

                RefreshDes();
            }
        }
    }

    #region MonoBehaviour	  
    void Awake()
    {
        mutualExclusion = false;
        Layer = GUIZLayer.BASE;
        // Each handler is bound only when its object is assigned; createManBtn, newNameField and
        // the default camp's toggle must be assigned, because they are used below without a null
        // check.
        if (createManBtn != null)
        {
            UIEventListener.Get(createManBtn.gameObject).onClick = OnClickCreateManBtn;
        }
        if (createWomanBtn != null)
        {
            UIEventListener.Get(createWomanBtn.gameObject).onClick = OnClickCreateWomanBtn;
        }
        if (createOtherBtn != null)
        {
            UIEventListener.Get(createOtherBtn.gameObject).onClick = OnClickCreateOtherBtn;
        }
        if (enterBtn != null)
        {
            UIEventListener.Get(enterBtn.gameObject).onClick = OnClickEnterBtn;
        }
        if (cancelBtn != null)
        {
            UIEventListener.Get(cancelBtn.gameObject).onClick = OnClickCancelBtn;
        }
        if (reNameBtn != null)
        {
            UIEventListener.Get(reNameBtn.gameObject).onClick = OnClickReNameBtn;
        }
        if (campRed != null)
        {
            UIEventListener.Get(campRed.gameObject).onClick = OnClickCampRed;
        }
        if (campBlue != null)
        {
            UIEventListener.Get(campBlue.gameObject).onClick = OnClickCampBlue;
        }
        if (queueSubWnd != null)
        {
            // Closing the queue sub-window leads to character selection rather than back to this
            // screen.
            queueSubWnd.OnClickClose = GotoSelectChar;
        }
        // 默认设置
        UIToggle toggle = createManBtn.GetComponent<UIToggle>();
        if (toggle != null)
        {
            toggle.value = true;
            // The male toggle starts checked and its role ID is applied, which also fills the name
            // field through the CurPlayID setter.
            CurPlayID = 3;
        }
        // The login manager's default camp is preselected; only camp IDs 2 and 3 have toggles, so
        // any other value still sets CurCampID but leaves both toggles unchecked.
        CurCampID = GameCenter.loginMng.DefaultCamp;
        switch (CurCampID)
        {
            case 2:
                campBlue.GetComponent<UIToggle>().value = true;
                break;
            case 3:
                campRed.GetComponent<UIToggle>().value = true;
                break;
            default:
                break;
        }
        // Width trimming runs when the input is submitted, not on each keystroke.
        EventDelegate.Set(newNameField.onSubmit, NewNameFieldInputChange);
    }


    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    #endregion

    #region Event

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.loginMng.OnQueueChange += RefreshQueue;
            // OnReCreateCharResult delivers the new character's ID, which AskQueue forwards as a
            // queue request.
            GameCenter.loginMng.OnReCreateCharResult += AskQueue;
        }
        else
        {
            GameCenter.loginMng.OnQueueChange -= RefreshQueue;
            GameCenter.loginMng.OnReCreateCharResult -= AskQueue;
        }
    }

    #endregion
    #region 询问排队

    protected void AskQueue(ulong creatCharID)
    {
        GameCenter.loginMng.C2S_AskQueue(creatCharID);
    }

    #endregion
    #region 跳转

    /// <summary>
    /// 创建界面点击取消直接回到选人界面
    /// </summary>
    protected void GotoSelectChar()
    {
        GameCenter.instance.GoSelectChar();
    }

    #endregion

    #region Refresh

    protected void Refresh()
    {
    }

    /// <summary>
    /// 刷新排队
    /// </summary>
    /// <param name="queueIndex"></param>
    protected void RefreshQueue(int queueIndex)
    {
        // Switches to the queue sub-window and stores it in curSubGUIType first, then shows the
        // position passed by the login manager.
        curSubGUIType = SwitchToSubWnd(SubGUIType.QUEUE);
        if (queueSubWnd != null)
        {
            queueSubWnd.RefreshQueuePos(queueIndex);
        }
    }

    /// <summary>
    /// 刷新阵营描述
    /// </summary>
    protected void RefreshDes()
    {
        // 阵营描述
        CampRef campRef = ConfigMng.Instance.GetCampRef(curCampID);
        // A camp with no config entry keeps whatever description text was already shown.
        if (campRef != null && campDes != null)
        {
            campDes.text = campRef.campDes;
        }

        // 推荐

        if (CurCampID == GameCenter.loginMng.DefaultCamp)
        {
            // Badges appear only for the default camp: a default of 3 shows recomandOne, any other
            // default shows recomandTwo, and recAward is shown; picking the other camp hides
            // recAward but leaves the two label badges as they were.
            if (CurCampID == 3)
            {
                recomandOne.gameObject.SetActive(true);
                recomandTwo.gameObject.SetActive(false);
            }
            else
            {
                recomandOne.gameObject.SetActive(false);
                recomandTwo.gameObject.SetActive(true);
            }
            recAward.SetActive(true);
        }
        else
        {
            recAward.SetActive(false);
        }
    }

    #endregion

    #region Click

    /// <summary>
    /// 创建男角色
    /// </summary>
    protected void OnClickCreateManBtn(UnityEngine.GameObject _btn)
    {
        CurPlayID = 3;
    }

    /// <summary>
    /// 创建女角色
    /// </summary>
    protected void OnClickCreateWomanBtn(UnityEngine.GameObject _btn)
    {
        CurPlayID = 6;
    }
    
    /// <summary>
    /// The third role uses ID 9, the only ID that draws from the female name column in
    /// OnClickReNameBtn.
    /// </summary>
    protected void OnClickCreateOtherBtn(UnityEngine.GameObject _btn)
    {
        CurPlayID = 9;
    }

    /// <summary>
    /// 选择红方阵营
    /// </summary>
    /// <param name="_obj"></param>
    protected void OnClickCampRed(UnityEngine.GameObject _obj)
    {
        CurCampID = 3;
    }

    /// <summary>
    /// 选择蓝方阵营
    /// </summary>
    /// <param name="_obj"></param>
    protected void OnClickCampBlue(UnityEngine.GameObject _obj)
    {
        CurCampID = 2;
    }

    public void NewNameFieldInputChange()
    {
        string oldValue = newNameField.value;
        string temp = string.Empty;
        float strLen = 0f;
        int index = 0;

        // Cuts the name by rendered width: it writes growing prefixes into the field, measures the
        // label bounds, and stops at the first character that makes the width exceed 140; the
        // field is blanked after each prefix that fits.
        for (int i = 0; i < oldValue.Length; i++)
        {
            temp = temp + oldValue[i];
            newNameField.value = temp;
            UnityEngine.Bounds b = NGUIMath.CalculateRelativeWidgetBounds(newNameField.label.gameObject.transform);

            strLen = b.size.x;

            if (strLen > 140)
            {
                index = i;
                break;
            }
            newNameField.value = string.Empty;
        }
        index = UnityEngine.Mathf.Min(index, oldValue.Length);
        // For example, if "abcdef" first exceeds the width at "abcde", index is 4 and Remove keeps
        // "abcd"; if no prefix exceeds it, index stays 0 and nothing is cut.
        if (index > 0)
        {
            oldValue = oldValue.Remove(index);
        }
        newNameField.value = oldValue;
        // The width-trimmed text then goes through BadWordChecker.CheckWordLenth with a limit of
        // 12.
        newNameField.value = BadWordChecker.CheckWordLenth(newNameField.value, 12);
    }
    protected void OnClickEnterBtn(UnityEngine.GameObject _btn)
    {
        string name = newNameField.value;
        // Checks run in a fixed order: a name with both square brackets, one that BadWordChecker
        // flags, or one that ActorNameChecker rejects shows client message 268, an empty name
        // shows message 11, and only a name that passes all of them is sent with the current role
        // and camp.
        if (name.Contains("[") && name.Contains("]"))
        {
            GameCenter.messageMng.AddClientMsg(268);
        }
        else
        {
            // checkBadWord reports a problem by returning a non-null string; null means the name
            // passed.
            string newStr = BadWordChecker.checkBadWord(name);
            if (newStr != null)
            {
                GameCenter.messageMng.AddClientMsg(268);
            }
            else
            {
                if (name != string.Empty)
                {
                    if (ActorNameChecker.CheckActorName(name))
                    {
                        GameCenter.loginMng.C2S_ReqCreateChar(CurPlayID, name, curCampID);
                    }
                    else
                    {
                        GameCenter.messageMng.AddClientMsg(268);
                    }
                }
                else
                {
                    GameCenter.messageMng.AddClientMsg(11);
                }
            }
        }
    }

    protected void OnClickCancelBtn(UnityEngine.GameObject _btn)
    {
        // Cancel goes to the password screen, whereas closing the queue goes to character
        // selection.
        GameCenter.instance.GoPassWord();
    }

    protected void OnClickReNameBtn(UnityEngine.GameObject _btn)
    {
        string name = string.Empty;
        // Random.Range with int bounds excludes the upper bound, so rows 0 to NameNumb - 2 are
        // drawn.
        int numb = ConfigMng.Instance.NameNumb - 1;
        // 名字（取 prefix 在取男、女名字）
        while (true)
        {
            // The prefix and the given name come from separately drawn rows; the loop keeps
            // drawing until the chosen male or female column is non-empty, so it ends only once a
            // drawn row has one.
            System.Text.StringBuilder nameBuilder = new System.Text.StringBuilder(ConfigMng.Instance.GetNameRef(UnityEngine.Random.Range(0, numb)).prefix);
            string nickName = string.Empty;
            if (CurPlayID == 9)
            {
                nickName = ConfigMng.Instance.GetNameRef(UnityEngine.Random.Range(0, numb)).female;
            }
            else
            {
                nickName = ConfigMng.Instance.GetNameRef(UnityEngine.Random.Range(0, numb)).male;
            }
            if (nickName != string.Empty)
            {
                name = nameBuilder.Append(nickName).ToString();
                break;
            }
        }
        newNameField.value = name;
    }

    public void OnClickRefrshScale(UIToggle _toggle, TweenScale _TweenScale)
    {
        for (int i = 0; i < tweenScale.Length; i++)
        {
            // The tween on the same object as _TweenScale is toggled, and every other tween whose
            // x scale is exactly 1 is toggled as well, so other full-size entries change together
            // with the picked one.
            if (!object.Equals(_TweenScale.gameObject, tweenScale[i].gameObject))
            {
                if (tweenScale[i].transform.localScale.x == 1)
                {
                    tweenScale[i].Toggle();
                }
            }
            else
            {
                _TweenScale.Toggle();
            }
        }
    }

    #endregion
}
