/*
 * Shows the deployed companion's head icon, level and HP bar on the battle HUD, together with a
 * death cooldown countdown and a prompt to deploy a companion. On open, the widget's visibility
 * follows whether the Entourage function is unlocked, and RefreshBase attaches Refresh to the
 * current companion's attribute updates. HandEvent subscribes to the manager's events for
 * companion death, companion change, function unlock and scene state change. A death starts a
 * coroutine that ticks the label once a second while a TweenFill drives the cd sprite. When the
 * countdown ends, ShowFightTip decides whether the deploy prompt is shown.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 伙伴战斗界面
/// </summary>
public class EntourageFightWnd : GUIBase
{
    public GameObject all;

    public GameObject entourageBtn;//设置

    public UILabel lvLab; //伙伴血条Lbl

    public UISprite hpSpr; //血条

    public UISpriteEx headIcon;//伙伴头像

    public UISprite cdSpr;

    public UILabel cdLab;//伙伴Cd

    public GameObject clickFightIcon;//点击出战图标

    public GameObject tipFightObj;

    /// <summary>
    /// Added to the cd sprite in Awake and disabled when the countdown finishes.
    /// </summary>
    protected TweenFill tweenFill;

    /// <summary>
    /// The companion whose OnBaseUpdate currently has Refresh attached; null when no companion is
    /// deployed.
    /// </summary>
    EntourageInfo curInfo;

    protected int hp;//上次伙伴血量

    //------------------------------------ 方法 ---------------------------------------------
    void Awake()
    {
        if (entourageBtn != null)
        {
            UIEventListener.Get(entourageBtn).onClick = OpenEntourageWnd;
        }
        // The cooldown visuals start hidden; EntourageDead shows them only while cooldown time
        // remains.
        cdLab.gameObject.SetActive(false);
        cdSpr.gameObject.SetActive(false);
        if (cdSpr != null)
        {
            tweenFill = cdSpr.gameObject.AddComponent<TweenFill>();
        }
    }

    /// <summary>
    /// 打开UI
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        SetSysOpenFun();
        RefreshBase();
    }
    /// <summary>
    /// 关闭UI
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
    }
    /// <summary>
    /// 绑定事件
    /// </summary>
    /// <param name="_bind"></param>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            //绑定出战伙伴的属性信息事件
            curInfo = GameCenter.entourageMng.CurUsingEntourageInfo;
            if (curInfo != null)
            {
                // Refresh is also attached in RefreshBase, which removes it first, so the same
                // companion never ends up with two subscriptions.
                curInfo.OnBaseUpdate += Refresh;
            }
            GameCenter.entourageMng.OnEntourageDeadEvent += EntourageDead;
            GameCenter.entourageMng.OnUsingEntourageChangeEvent += RefreshBase;
            GameCenter.mainPlayerMng.UpdateOpenFun += SysFunOpen;
            GameCenter.sceneMng.SceneStateChange += ChangeScene;
        }
        else
        {
            if (curInfo != null)
            {
                curInfo.OnBaseUpdate -= Refresh;
            }
            GameCenter.entourageMng.OnEntourageDeadEvent -= EntourageDead;
            GameCenter.entourageMng.OnUsingEntourageChangeEvent -= RefreshBase;
            GameCenter.mainPlayerMng.UpdateOpenFun -= SysFunOpen;
            GameCenter.sceneMng.SceneStateChange -= ChangeScene;
        }
    }

    /// <summary>
    /// EntourageCD is compared with Time.time truncated to whole seconds, so it acts as the
    /// absolute second at which the cooldown ends.
    /// </summary>
    void OnEnable()
    {
        //从其他页面打开判断cd中则刷新
        if (GameCenter.entourageMng.EntourageCD > (int)Time.time)
        {
            EntourageDead();
        }
    }
    /// <summary>
    /// 刷新界面等级、图标、hp
    /// </summary>
    void RefreshBase()
    {
        //绑定出战伙伴的属性信息事件
        if (curInfo != null)
        {
            // Detaches from the previous companion so its later updates no longer redraw this
            // window.
            curInfo.OnBaseUpdate -= Refresh;
        }
        curInfo = GameCenter.entourageMng.CurUsingEntourageInfo;
        if (curInfo != null)
        {
            // Removing before adding keeps exactly one subscription even if HandEvent already
            // bound this same object.
            curInfo.OnBaseUpdate -= Refresh;
            curInfo.OnBaseUpdate += Refresh;
        }      
        //刷新等级、图标、hp
        if (curInfo == null && GameCenter.entourageMng.EntourageDic.Count == 0)
        {
            lvLab.text = "[b]0";
            hpSpr.fillAmount = 0f;
            clickFightIcon.SetActive(true);
            headIcon.spriteName = "i_h_016c";//伙伴默认出战图标           
        }
        if (curInfo != null)
        {
            headIcon.IsGray = UISpriteEx.ColorGray.normal;
            headIcon.spriteName = curInfo.HeadIcon;
            clickFightIcon.SetActive(false);
            lvLab.text = "[b]" + curInfo.CurLevel.ToString();
            // For example, 300 HP of 1200 gives a bar fill of 0.25.
            hpSpr.fillAmount = curInfo.CurHP / (float)curInfo.MaxHP;
        }
        else
        {
            headIcon.IsGray = UISpriteEx.ColorGray.Gray;
            lvLab.text = "[b]0";
            hpSpr.fillAmount = 0f;
        }
        ShowFightTip();
    }
    /// <summary>
    /// 刷新伙伴属性UI显示
    /// </summary>
    /// <param name="_tag">属性类型</param>
    /// <param name="_value">属性值</param>
    /// <param name="_state">是否有效</param>
    void Refresh(ActorBaseTag _tag, int _value, bool _state)
    {
        // Only Level and CurHP change the display; every other tag is ignored.
        switch (_tag)
        {
            case ActorBaseTag.Level:
                lvLab.text = "[b]" + _value.ToString();
                break;
            case ActorBaseTag.CurHP://伙伴HP
                hpSpr.fillAmount = _value / (float)curInfo.MaxHP;
                //0血则死亡
                if (_value == 0)
                {
                    headIcon.IsGray = UISpriteEx.ColorGray.Gray;
                }
                else
                {
                    headIcon.IsGray = UISpriteEx.ColorGray.normal;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 出战伙伴死亡
    /// </summary>
    void EntourageDead()
    {
        // Remaining whole seconds, for example EntourageCD 130 at Time.time 100.7 gives 130 - 100
        // = 30.
        int tmp = GameCenter.entourageMng.EntourageCD - (int)Time.time;
        if (tmp <= 0)//可能在别的界面收到死亡事件，造成cd混乱，提前判断
        {
            cdLab.gameObject.SetActive(false);
            cdSpr.gameObject.SetActive(false);
            this.ShowFightTip();
        }
        else
        {
            cdLab.gameObject.SetActive(true);
            cdSpr.gameObject.SetActive(true);
            // The deploy prompt stays hidden while the cooldown runs.
            tipFightObj.SetActive(false);
            StartCountDown(tmp);
        }

    }

    void StartCountDown(int _time)
    {
        // The coroutine updates the text, while the tween animates the cd sprite's fill in
        // parallel.
        StartCoroutine(CountDown(_time));
        TweenFill.Begin(this.cdSpr.gameObject, _time, 1, 0);
    }

    /// <summary>
    /// 死亡CD  文字读秒
    /// </summary>
    /// <returns></returns>
    IEnumerator CountDown(int time)
    {
        // Each run shows the value, waits one second, then starts a new run with the value minus
        // one. For example, starting at 3 shows 3, 2, 1 and 0, and the display hides when the run
        // that reaches -1 finishes, about four seconds in.
        cdLab.text = "[b]" + time.ToString();
        time--;
        yield return new WaitForSeconds(1f);
        if (time < 0)
        {
            StopCoroutine("CountDown");
            this.cdLab.gameObject.SetActive(false);
            this.cdSpr.gameObject.SetActive(false);
            // Stops the fill tween so the hidden sprite no longer animates.
            this.tweenFill.enabled = false;
            ShowFightTip();
        }
        else
        {
            StartCoroutine(CountDown(time));
        }
    }
    /// <summary>
    /// 打开伙伴主界面
    /// </summary> 
    void OpenEntourageWnd(GameObject go)
    {
        int _heroKillID = GameCenter.heroKillerMng.heroKillMapID;
        // Inside the hero-killer map, the window shows client message 135 instead of opening.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.SceneID == _heroKillID)
        {
            GameCenter.messageMng.AddClientMsg(135);
            return;
        }
        //副本内不能开伙伴界面
        SceneType sceneType = GameCenter.curGameStage.SceneType;
        // In these scene types the click is ignored and no message is shown.
        if (sceneType == SceneType.DUNGEONS || sceneType == SceneType.ARENA || sceneType == SceneType.BATTLEFIELD || sceneType == SceneType.COUNTRYWARFIELD || sceneType == SceneType.SKYLADDER)
        {
            return;
        }
        GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE_MAIN, GUIType.NONE);
    }


    protected void SetSysOpenFun()
    {
        // The whole widget is visible only when the Entourage function is unlocked.
        this.all.gameObject.SetActive(GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Entourage));
    }

    protected void SysFunOpen(int ID)
    {
        SYS_FUNCTION_OPEN_GRID_INFO _sysOpen;
        // Looks up the unlock config for ID. Only an Entourage unlock shows the widget, and other
        // unlocks leave it unchanged.
        _sysOpen = ConfigMng.Instance.GetSysOpenRef(ID);
        FunctionType _func = (FunctionType)_sysOpen.sysId;
        if (_func == FunctionType.Entourage)
        {
            this.all.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 切换场景后，cd已结束则刷新出战提示
    /// </summary>
    /// <param name="_state"></param>
    void ChangeScene(bool _state)
    {
        // The prompt is refreshed only when _state is true and the cooldown second is already in
        // the past.
        if (_state)
        {
            if (GameCenter.entourageMng.EntourageCD < (int)Time.time)
            {
                ShowFightTip();
            }
        }
    }
    void ShowFightTip()
    {
        if (GameCenter.curGameStage.SceneType == SceneType.CITY ||
            GameCenter.curGameStage.SceneType == SceneType.CAMPFIELD ||
            GameCenter.curGameStage.SceneType == SceneType.NONE ||
            GameCenter.curGameStage.SceneType == SceneType.SCUFFLEFIELD)
        {
            // The prompt appears in these scene types only when nothing is deployed and
            // CurActiveEntourageNum is nonzero.
            if (curInfo == null && GameCenter.entourageMng.CurActiveEntourageNum != 0)
            {
                tipFightObj.SetActive(true);
            }
            else
            {
                tipFightObj.SetActive(false);
            }
        }
        else
        {
            tipFightObj.SetActive(false);
        }
    }

}
