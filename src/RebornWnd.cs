/*
 * Runs the death screen: it offers up to three revival buttons, each sending its own code through
 * rebornMng.C2S_AskReborn, and hides them according to the scene type. Opening grays the main
 * camera and runs OpenWnd, which shows every option, hides the ones the scene does not allow,
 * starts the in-place cooldown and the diamond cost where needed, and may start an auto-revive
 * countdown. Revival count replies recompute the diamond cost, and a successful revival calls
 * Refresh, which restores the camera, asks for the new count, may resume travel and closes the
 * window. Both event handlers are bound and unbound together in HandEvent.
 */
using UnityEngine;

public class RebornWnd : GUIBase 
{
    //三种复活按钮
    //GameObject[0] = 随机复活的GameObject
    //GameObject[1] = 回城复活的GameObject
    public GameObject[] rebornType = new GameObject[3];

    public UIButton rebornToCity;   // 回城复活按钮
    public UIButton rebornCurMap; // 原地复活按钮
    public UIButton rebornCurPoint; // 钻石复活按钮

    public UILabel rebornBtnLab;
    public UILabel costNum; // 动态显示钻石花费
    public GameObject costObj;
    public UILabel rebornTimesLab;// 显示剩余复活次数

    public UITimer CDTime;// 原地复活cd

    public GameObject hasMethod;
    public GameObject noMethod;

    //当复活时候，可能需要的钻石数量是变化的，这个时候复活cost会有
    //前后不一致的情况，所以里面额isEnough变量来控制，打开这个界面
    //的时候，如果钻石是不足的情况下，这个时候关闭复活按钮，提示钻
    //石不足；如果钻石是足够的情况下，这个时候打开复活按钮，点击发
    //送请求。

    protected bool isEnough = false;
	
	// 选择复活方式后是否自动跑路
	protected bool goAutoFight = true;

    protected void Awake()
    {
        if (rebornToCity == null)
        {
            Debug.LogError("rebornToCity 预制为空");
        }
        if (rebornCurMap == null)
        {
            Debug.LogError("rebornCurMap 预制为空");
        }
        if (rebornCurPoint == null)
        {
            Debug.LogError("rebornCurPoint 预制为空");
        }
        if (rebornBtnLab == null)
        {
            Debug.LogError("rebornBtnLab 预制为空");
        }
        if (costNum == null)
        {
            Debug.LogError("costNum 预制为空");
        }
        if (costObj == null)
        {
            Debug.LogError("costObj 预制为空");
        }
        if (rebornTimesLab == null)
        {
            Debug.LogError("rebornTimesLab 预制为空");
        }
        if (CDTime == null)
        {
            Debug.LogError("CDTime 预制为空");
        }
        if (hasMethod == null)
        {
            Debug.LogError("hasMethod 预制为空");
        }
        if (noMethod == null)
        {
            Debug.LogError("noMethod 预制为空");
        }

        // The revival count is requested once, when the component wakes; CostForReborn handles the
        // reply once HandEvent has bound it, and Refresh asks again after each revival.
        GameCenter.rebornMng.C2S_GetRebornTimes();
        if (rebornToCity != null)
        {
            UIEventListener.Get(rebornToCity.gameObject).onClick = new UIEventListener.VoidDelegate(ClickRebornToCity);
        }
        if (rebornCurMap != null)
        {
            UIEventListener.Get(rebornCurMap.gameObject).onClick = new UIEventListener.VoidDelegate(ClickRebornCurMap);
        }
        if (rebornCurPoint != null)
        {
            UIEventListener.Get(rebornCurPoint.gameObject).onClick = new UIEventListener.VoidDelegate(ClickRebornCurPoint);
        }

        mutualExclusion = false;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Graying is turned off again both in OnClose and in Refresh.
        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(true);
        }

		// goAutoFight is reset on every opening and cleared by any button click, so Refresh
		// resumes travel only when the revival did not come from a click on this screen.
		goAutoFight = true;

        // 玩家处于复活界面的情况下，飘落提示信息处于显示状态，此时需要将、
        // 飘字提示界面关闭
        GameCenter.uIMng.ReleaseGUI(GUIType.GROWCANONGUIDE);
        GameCenter.uIMng.ReleaseGUI(GUIType.FIRSTCHARGETIP);

        OpenWnd();
	}

    protected override void OnClose()
    {
        base.OnClose();

        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(false);
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            //接受服务器返回的某种复活方式消息后，是否要刷新界面
            // 刷新分几个步骤
            // （1）2个按钮显示关了，隐藏按钮打开；（2）刷新复活次数。
            GameCenter.rebornMng.OnRebornEvent += Refresh;

            // 接到此消息后计算当前钻石复活花费
            GameCenter.rebornMng.OnGetRebornTimesEvent += CostForReborn;
        }
        else
        {
            GameCenter.rebornMng.OnRebornEvent -= Refresh;
            GameCenter.rebornMng.OnGetRebornTimesEvent -= CostForReborn;
        }
    }

    // 1秒内连续复活时，发送两次协议，服务器会发2次复活信息，造成开始玩
    // 的状态，此时将存活后关闭复活界面
    private void Update()
    {
        // This check runs every frame, so the window closes itself as soon as the main player is
        // alive again, whichever path revived them.
        if (!GameCenter.curMainPlayer.isDead)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.DEADWND);
        }
    }

    #region 辅助函数

    /// <summary>
    /// 打开界面函数，在onopen的最后面调用
    /// </summary>
    protected void OpenWnd()
    {
        //默认显示3个复活按钮
		bool isCity = true;
		// isCity stays true unless the scene is CITY or SCUFFLEFIELD, and it decides whether the
		// diamond cost is computed; isCD marks the scenes that start the in-place cooldown.
		bool isCD = false;

        // 玩家重新打开这个界面的时候，默认关闭自动选择复活
        GameCenter.rebornMng.AutoRelive = false;

        // 根据场景类型隐藏复活选项
        SetAllTrue();

        // If the scene config is missing, the method returns with every option showing and with no
        // cost, cooldown or auto-revive set up.
        SceneRef scene = ConfigMng.Instance.GetSceneRef(GameCenter.mainPlayerMng.MainPlayerInfo.SceneID);
        if (scene == null)
        {
            Debug.LogError("找不到ID为：" + GameCenter.mainPlayerMng.MainPlayerInfo.SceneID + "的场景配置，场景表，策划：李明");
            return;
        }

        // Example: in a DUNGEONS scene only rebornType[1] is hidden and neither flag changes, so
        // the cost is computed and no cooldown or auto-revive starts; PEACEFIELD and CAMPFIELD
        // keep all options, turn on auto-revive and run the cooldown.
        switch (scene.sort)
        {
            case SceneType.CITY:
                if (rebornType[0] != null)
                    rebornType[0].SetActive(false);
                if (rebornType[1] != null)
                    rebornType[1].SetActive(false);
                isCity = false;
                break;
            case SceneType.PEACEFIELD:
			    GameCenter.rebornMng.AutoRelive = true;
                isCD = true;
                break;
            case SceneType.CAMPFIELD:
			    GameCenter.rebornMng.AutoRelive = true;
                isCD = true;
                break;
            case SceneType.SCUFFLEFIELD:
                if (rebornType[0] != null)
                    rebornType[0].SetActive(false);
                if (rebornType[1] != null)
                    rebornType[1].SetActive(false);
                isCity = false;
                isCD = true;
				GameCenter.rebornMng.AutoRelive = false;
				break;
            case SceneType.DUNGEONS:
                if (rebornType[1] != null)
                    rebornType[1].SetActive(false);
                break;
            // BATTLEFIELD and COUNTRYWARFIELD hide all three options and switch hasMethod off and
            // noMethod on; the cost is still computed because isCity stays true.
            case SceneType.BATTLEFIELD:
                if (rebornType[0] != null)
                    rebornType[0].SetActive(false);
                if (rebornType[1] != null)
                    rebornType[1].SetActive(false);
                if (rebornType[2] != null)
                    rebornType[2].SetActive(false);

                if (noMethod != null)
                    noMethod.SetActive(true);
                if (hasMethod != null)
                    hasMethod.SetActive(false);
                break;
            case SceneType.COUNTRYWARFIELD:
                if (rebornType[0] != null)
                    rebornType[0].SetActive(false);
                if (rebornType[1] != null)
                    rebornType[1].SetActive(false);
                if (rebornType[2] != null)
                    rebornType[2].SetActive(false);

                if (noMethod != null)
                    noMethod.SetActive(true);
                if (hasMethod != null)
                    hasMethod.SetActive(false);
                break;
			default:
				break;
        }

        if (isCD)
            CountDown();

        if (isCity)
            CostForReborn();

        // 处于野外的情况下，如果该场景设置了自动复活，则显示倒计时
        if (GameCenter.rebornMng.AutoRelive)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.TIMER, GUIType.NONE);
            if (GameCenter.countDownMng.OnCountDownEvent != null)
            {
                GameCenter.countDownMng.OnCountDownEvent(30);
            }
        }
    }

    /// <summary>
    /// 原地复活倒计时
    /// </summary>
    protected void CountDown()
    {
        // The val of parameter 503 serves as the in-place cooldown length and is compared against
        // whole seconds of Time.time.
        ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(503);
        if (paraRef == null)
        {
            Debug.LogError("找不到id为：503的常量配置，常量表，李明");
            return;
        }

        int curTime = (int)Time.time;

        int curDetTime = curTime - GameCenter.rebornMng.SuccessTime;
        // A SuccessTime of 0 skips the cooldown. Example: with SuccessTime 100, the time now 105
        // and val 30, curDetTime is 5, so the button is disabled and the timer is started for 105
        // + 30 - 5 = 130, which is SuccessTime + val.
        if (GameCenter.rebornMng.SuccessTime != 0 && curDetTime < paraRef.val)
        {
            if (rebornCurMap != null)
            {
                rebornCurMap.isEnabled = false;
            }
            if (CDTime != null)
            {
                CDTime.gameObject.SetActive(true);
                CDTime.StartTimer(curTime + (int)paraRef.val - curDetTime);
                CDTime.onTimeOut = delegate(GameObject x)
                {
                    rebornCurMap.isEnabled = true;
                    CDTime.gameObject.SetActive(false);
                };
            }
        }
        else
        {
            if (CDTime != null)
            {
                CDTime.gameObject.SetActive(false);
            }
            if (rebornCurMap != null)
            {
                rebornCurMap.isEnabled = true;
            }
        }
    }

    /// <summary>
    /// 计算钻石复活花费
    /// </summary>
    protected void CostForReborn()
    {
        // Per the log text, -1 means the day's revival count has not arrived yet; nothing is shown
        // until the OnGetRebornTimesEvent reply calls this method again.
        if (GameCenter.rebornMng.RebornTimes == -1)
        {
            Debug.Log("RebornTimes 为 -1，请确认是否收到当日复活次数");
            return;
        }

        ParaConfigRef paraRef0 = ConfigMng.Instance.GetParaRef(501);
        ParaConfigRef paraRef1 = ConfigMng.Instance.GetParaRef(502);
        if (paraRef0 == null || paraRef1 == null)
        {
            Debug.LogError("找不到id为：501或502的常量配置，策划：李明");
            return;
        }

        // The cost is the val of 501 plus the val of 502 times RebornTimes; e.g. with vals 10 and
        // 5 and RebornTimes 2, num is 20.
        int num = (int)(paraRef0.val + paraRef1.val * GameCenter.rebornMng.RebornTimes);

        if (costObj != null)
        {
            costObj.gameObject.SetActive(true);
        }
        if (costNum != null)
        {
            costNum.text = "[b]" + num.ToString();
        }
        if (rebornTimesLab != null)
        {
            rebornTimesLab.text = "[b]" + GameCenter.rebornMng.RebornTimes;
        }

        int bindMoney = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource(ActorBaseTag.BindDiamond);
        int money = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource(ActorBaseTag.Diamond);

        // Bound and normal diamonds are counted together: with 5 bound and 10 normal against a
        // cost of 20, isEnough becomes false and the diamond button is disabled with its label
        // gradient off.
        if (bindMoney + money < num)
        {
            isEnough = false;
			
			if (rebornCurPoint != null)
        	{
            	rebornCurPoint.isEnabled = false;
        	}
        	if (rebornBtnLab != null)
        	{
            	rebornBtnLab.applyGradient = false;
        	}
        }
        else
        {
            isEnough = true;

			if (rebornCurPoint != null)
	        {
	            rebornCurPoint.isEnabled = true;
	        }
	        if (rebornBtnLab != null)
	        {
	            rebornBtnLab.applyGradient = true;
	        }
        }
    }

    /// <summary>
    /// 打开所有复活选项，之后再根据场景类型隐藏不可用的选项。
    /// </summary>
    protected void SetAllTrue()
    {
        // This restores the full layout that OpenWnd then trims, so options and the noMethod state
        // hidden for an earlier scene are shown or cleared again on the next opening.
        if (rebornType[0] != null)
            rebornType[0].SetActive(true);

        if (rebornType[1] != null)
            rebornType[1].SetActive(true);

        if (rebornType[2] != null)
            rebornType[2].SetActive(true);

        if (noMethod != null)
            noMethod.SetActive(false);
        if (hasMethod != null)
            hasMethod.SetActive(true);
    }
    #endregion

    #region 按钮响应
    protected void ClickRebornToCity(GameObject go)
    {
		goAutoFight = false;
        // The codes 1, 2 and 3 sent by the three buttons go to the server as they are; the reply
        // comes back later through OnRebornEvent into Refresh.
        GameCenter.rebornMng.C2S_AskReborn(1);
    }
    protected void ClickRebornCurMap(GameObject go)
    {
		goAutoFight = false;
        GameCenter.rebornMng.C2S_AskReborn(2);
    }
    protected void ClickRebornCurPoint(GameObject go)
    {
        // The diamond option uses isEnough from the last cost computation; without enough diamonds
        // it shows a client message and sends nothing.
        if (!isEnough)
        {
            GameCenter.messageMng.AddClientMsg(12, 209, false);
            return;
        }
		goAutoFight = false;
        GameCenter.rebornMng.C2S_AskReborn(3);
    }
	#endregion

    /// <summary>
    /// 刷新，在某种复活方式成功时
    /// 刷新分几个步骤
    /// （1）2个按钮显示关了，隐藏按钮打开；（2）刷新复活次数。
    /// </summary>
    /// <param name="_rebornType"></param>
    protected void Refresh(int _rebornType)
    {
        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(false);
        }

        // Asking for the count again lets the next opening compute the cost from the updated
        // revival count.
        if (GameCenter.rebornMng != null)
            GameCenter.rebornMng.C2S_GetRebornTimes();

        GameCenter.settlementMng.NeedStongWnd = true;

        // Travel resumes only for a CurBornPoint revival while goAutoFight is still true, tracing
        // back to CurPlayerPos in the current scene.
        if (_rebornType == (int)LuaEnumHelper.RebornType.CurBornPoint && goAutoFight)
        {
            PathFindUtility.TraceToScene(GameCenter.curGameStage.SceneID, GameCenter.rebornMng.CurPlayerPos);
            GameCenter.curMainPlayer.GoTrace();
        }

        // The TIMER window and this window are closed, and the AutoRelive flag that OpenWnd may
        // have set is cleared.
        GameCenter.uIMng.ReleaseGUI(GUIType.TIMER);
        GameCenter.uIMng.ReleaseGUI(GUIType.DEADWND);
        GameCenter.rebornMng.AutoRelive = false;

        // In these four scene types a follow-up prompt is shown: FIRSTCHARGETIP when ChargeTimes
        // is 0, otherwise GROWCANONGUIDE; OnOpen releases both of these windows.
        if (GameCenter.curGameStage.SceneType == SceneType.CAMPFIELD 
            || GameCenter.curGameStage.SceneType == SceneType.CITY 
            || GameCenter.curGameStage.SceneType == SceneType.PEACEFIELD 
            || GameCenter.curGameStage.SceneType == SceneType.SCUFFLEFIELD)
        {
            if (GameCenter.rechargeRewardMng.ChargeTimes == 0)
            {
                GameCenter.uIMng.SwitchToUI(GUIType.FIRSTCHARGETIP, GUIType.NONE);
            }
            else
            {
                GameCenter.uIMng.SwitchToUI(GUIType.GROWCANONGUIDE, GUIType.NONE);
            }
        }
    }
}
