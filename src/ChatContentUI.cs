/*
 * One chat row that lays out its labels from left to right: channel type, an optional VIP badge,
 * an optional camp, an optional military level, the message text and an operator label.
 * ShowContent fills each piece in turn and uses ComponentPosition to find the right edge of the
 * last piece shown, which becomes the x position of the next. It also wraps long text to the panel
 * width, places a voice button for voice messages, and makes the text clickable for equipment
 * links or team messages. An equipment click asks the server for item details, and the reply comes
 * back through the inventory manager's event, which the row listens to only while enabled.
 */
using UnityEngine;
using System;

public class ChatContentUI : MonoBehaviour
{
    public UILabel chatType;
    public GameObject vipObj;
    public UILabel vipLv;
    public UILabel militaryLv;
    public UILabel chatContent;
    public UIPanel panel;
    public UILabel operatorLabel;
    public UILabel camp;
    public UIButton voiceBtn;
    

    protected ChatInfo curInfo;

    private void Awake()
    {
        
    }

    /// <summary>
    /// Paired with OnDisable, so a disabled row gets no detail replies.
    /// </summary>
    private void OnEnable()
    {
        GameCenter.inventoryMng.OnUpdateDetailItem += GetItemDetail;
    }
    private void OnDisable()
    {
        GameCenter.inventoryMng.OnUpdateDetailItem -= GetItemDetail;
    }
    private void OnDestroy()
    {
       
    }

    /// <summary>
    /// 聊天信息内容展示
    /// </summary>
    public void ShowContent(ChatInfo _info)
    {
        if (_info == null)
        {
            return;
        }
        // Stored first because Equipment, ReleaseTeam, Operator and FigureChatWiget all read
        // curInfo.
        curInfo = _info;
        chatType.text = string.Empty;
        vipLv.text = string.Empty;
        militaryLv.text = string.Empty;
        chatContent.text = string.Empty;
        operatorLabel.text = string.Empty;
        float curX = 0f;
        
        float vipLvPos = 0f;
        float campLvPos = 0f;
        float militaryLvPos = 0f;
        float chatContentPos = 0f;
        float operatorPos = 0f;

        chatType.text = _info.ChatType;
        //pos0
        curX = ComponentPosition(chatType.gameObject.transform);
        vipLvPos = curX;

        int vipLvText = _info.sendVipLv;
        vipLv.text = _info.SendVipLv;
       
        // A VIP level of zero or less hides the badge and leaves curX at the channel label's right
        // edge.
        vipObj.SetActive(vipLvText > 0);
        if (vipLvText > 0)
        {
            campLvPos = vipLvPos;
            vipObj.transform.localPosition = new Vector3(campLvPos,0,0);
            //pos1
            curX = ComponentPosition(vipObj.gameObject.transform);
        }


        camp.text = _info.CurCampName;
        // Only a camp equal to the empty string hides the camp label; any other value, null
        // included, shows it.
        camp.gameObject.SetActive(!object.Equals(_info.camp, string.Empty));
        if (!object.Equals(_info.camp, string.Empty))
        {
            militaryLvPos = curX;
            camp.gameObject.transform.localPosition = new Vector3(militaryLvPos, 12, 0);
            //pos1
            curX = ComponentPosition(camp.gameObject.transform);
        }
        int militaryLvLvText = _info.sendMilitaryLv;
        militaryLv.text = _info.SendMilitaryLevel;
        militaryLv.gameObject.SetActive(militaryLvLvText > 0);
        if (militaryLvLvText > 0)
        {
            chatContentPos = curX;
            militaryLv.gameObject.transform.localPosition = new Vector3(chatContentPos, 2, 0);
            //pos1
            curX = ComponentPosition(militaryLv.gameObject.transform);
        }


        chatContent.overflowMethod = UILabel.Overflow.ResizeFreely;
        operatorPos = curX;
        // The text is placed at the current right edge before wrapping is decided, and
        // FigureChatWiget receives that x as the width already used.
        chatContent.gameObject.transform.localPosition = new Vector3(operatorPos, 12, 0);
        chatContent.text = _info.ChatContent;

        FigureChatWiget(curX);

        // Measured after FigureChatWiget, so wrapped text counts with its fixed width rather than
        // its one-line length.
        curX = ComponentPosition(chatContent.gameObject.transform);

        
        Equipment(_info);


        // Runs after Equipment. A message that is both an equipment link and a team message
        // therefore ends up with the team click handler, because onClick is replaced.
        this.ReleaseTeam(_info);

        operatorPos = curX;
        operatorLabel.transform.localPosition = new Vector3(operatorPos, 12, 0);

        if (ConfigMng.Instance.GetTextReplaceConfigRef(29) != null)
        {
            operatorLabel.text = ConfigMng.Instance.GetTextReplaceConfigRef(29).textReplace;
        }
        Operator();
    }
    
    protected float ComponentPosition(Transform _transform)
    {
        // Returns a widget's right edge in its parent's space: local x plus the width of its
        // bounds. For example, a label at x 40 that is 60 wide returns 100.
        float widget = _transform.localPosition.x;

        Bounds widgetBouns = NGUIMath.CalculateRelativeWidgetBounds(_transform);
        return widget + widgetBouns.size.x;
    }
    //装备
    protected void Equipment(ChatInfo _info)
    {
        if (_info.isContinEquipment)
        {
            chatContent.overflowMethod = UILabel.Overflow.ResizeFreely;
            curInfo.curTextOverFlow = chatContent.overflowMethod;

            //为了响应点击事件必须添加一个Box或者Widget
            NGUITools.AddWidgetCollider(chatContent.gameObject);

            BoxCollider chatUiBoxColider = chatContent.gameObject.GetComponent<BoxCollider>();
            if (chatUiBoxColider != null)
            {
                chatUiBoxColider.enabled = true;
            }

            // The detail arrives later through OnUpdateDetailItem and is displayed by
            // GetItemDetail.
            UIEventListener.Get(chatContent.gameObject).onClick = (GameObject go) =>
            {
                GameCenter.inventoryMng.C2S_AskDetail(_info.EquipInfo.InstanceID);
            };
        }
        else
        {
            BoxCollider chatUiBoxColider = chatContent.gameObject.GetComponent<BoxCollider>();
            if (chatUiBoxColider != null)
            {
                chatUiBoxColider.enabled = false;
            }
        }
    }
    protected void GetItemDetail(EquipmentInfo _info)
    {
        // Shows the tooltip, anchored on the text, only when this row's message holds equipment.
        if (curInfo != null && curInfo.isContinEquipment)
        {
            ToolTipMng.ShowEquipmentTooltip( _info, ItemActionType.None, ItemActionType.None, ItemActionType.None, chatContent.gameObject);
        }
    }
    //组队
    protected void ReleaseTeam(ChatInfo _info)
    {
        if (_info.isContinTeamMessage)
        {
            chatContent.overflowMethod = UILabel.Overflow.ResizeFreely;
            curInfo.curTextOverFlow = chatContent.overflowMethod;

            //为了响应点击事件必须添加一个Box或者Widget
            NGUITools.AddWidgetCollider(chatContent.gameObject);

            BoxCollider chatUiBoxColider = chatContent.gameObject.GetComponent<BoxCollider>();
            if (chatUiBoxColider != null)
            {
                chatUiBoxColider.enabled = true;
            }
            //chatcontent添加team信息发送
            UIEventListener.Get(chatContent.gameObject).onClick = (GameObject go) =>
            {
                GameCenter.teamMng.C2S_AskReleaseTeam(curInfo);
            };
        }
        
    }
    //操作
    protected void Operator()
    {
        // When Operater is anything other than NONE, the operator label gets a collider, a scale
        // component (added only if none exists) and a click handler; otherwise its collider is
        // disabled.
        operatorLabel.gameObject.SetActive(false);

        if (curInfo.Operater != OperaterState.NONE)
        {
            NGUITools.AddWidgetCollider(operatorLabel.gameObject);
            UIButtonScale btbScale = null;
            if ( operatorLabel.gameObject.GetComponent<UIButtonScale>() == null)
            {
                btbScale = operatorLabel.gameObject.AddComponent<UIButtonScale>();
                btbScale.hover = new Vector3(1f, 1f, 0f);
            }

            BoxCollider operatorBoxColider = operatorLabel.gameObject.GetComponent<BoxCollider>();
            if (operatorBoxColider != null)
            {
                operatorBoxColider.enabled = true;
            }

            UIEventListener.Get(operatorLabel.gameObject).onClick = (GameObject go) =>
            {
                Debug.Log("continue");
            };
        }
        else
        {
            BoxCollider operatorBoxColider = operatorLabel.gameObject.GetComponent<BoxCollider>();
            if (operatorBoxColider != null)
            {
                operatorBoxColider.enabled = false;
            }
            
        }
    }
    /// <summary>
    /// 兼容ipad(屏幕越界修正)，多行断句
    /// </summary>
    protected void FigureChatWiget(float _remainWiget)
    {
        //屏幕长度
        float panelWight = 0f;
        // The available width is the panel view width minus the width already used minus 80. For
        // example, 800 - 200 - 80 = 520.
        panelWight = panel.GetViewSize().x;
        //可用长度
        float chatUiDis = panelWight - _remainWiget - 80;
        //文字长度
        float chatConteWidget = NGUIMath.CalculateRelativeWidgetBounds(chatContent.gameObject.transform).size.x;
        if (curInfo != null)
        {
            voiceBtn.gameObject.SetActive(curInfo.isContinVoice);
            if (curInfo.isContinVoice)
            {
                // Estimates where the text ends. With 1200 units of text and 520 available,
                // lineNum is 2 and the last line holds 1200 - 1040 = 160. The button then goes to
                // x 160 + 13 + 200 = 373, two line heights down. lineNum is clamped to one less
                // than the label's maxLineCount.
                int lineNum = Mathf.FloorToInt(chatConteWidget / chatUiDis);
                lineNum = Mathf.Clamp(lineNum, 0, chatContent.maxLineCount - 1);
                float parm = chatConteWidget - chatUiDis * lineNum;
                float newLineParm = lineNum * chatContent.height;
                voiceBtn.gameObject.SetActive(true);
                voiceBtn.gameObject.transform.localPosition = new Vector3(parm + 13 + _remainWiget, -newLineParm + 12);
            }
        }
        //1.长度小于可用长度，一行展示
        if (chatConteWidget < chatUiDis)
        {
            chatContent.overflowMethod = UILabel.Overflow.ResizeFreely;
        }
        else
        {
            //长度大于可用长度，换行展示
            chatContent.overflowMethod = UILabel.Overflow.ResizeHeight;
            // Text that does not fit gets a fixed width equal to the available space, and
            // ResizeHeight lets the label grow downward.
            chatContent.width = (int)chatUiDis;
        }
    }

    /// <summary>
    /// 播放语音
    /// </summary>
    public void PlayVoice()
    {
        if (curInfo == null)
        {
            return;
        }
        //服务器上存在的文件路径
        string voicePath = curInfo.VoiceUrlPath;

        //静音--其他语音--背景音乐---语音识别引擎
        GameCenter.soundMng.SetCurAllVoiceValue(0f, false);

        // Other audio is muted and this flag is set before playback starts; the callback passed to
        // the SDK clears the flag.
        GameCenter.chatMng.InterruptVoiceSelfPlaying = true;

        YvVoiceSdk.YvVoicePlayVoiceCallBack(voicePath, () =>
        {
            GameCenter.chatMng.InterruptVoiceSelfPlaying = false;
        });
    }
}
