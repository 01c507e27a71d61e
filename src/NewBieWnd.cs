/*
 * Draws the newbie-guide overlay over a target widget. NewBieWnd subscribes to guide, skip,
 * scene-change and task-team events on open. ShowGuide loads the manager's current step into
 * curGuideRef and calls SetStyle, which moves the click target onto the widget, sizes its
 * collider, places a tip through its FillInfo and, for islock 1 steps, sets a clipped highlight
 * that SetSelayShow reveals after the step's delay. A step ends through Finish on clickObj,
 * through any mouse press or a 2-second fallback on islock 2 steps, or through a skip. Each path
 * hides the visuals and writes the next id, or 0, to CurGuildInstanceID.
 */
using UnityEngine;
using System.Collections;

/// 新手指向框
public class NewBieArrowTip : MonoBehaviour
{
	public UISprite showSprite;
	public GameObject up;		//向上箭头
	public GameObject down;		//向下箭头
	public GameObject left;		//向左箭头
	public GameObject right;	//向右箭头
	/// <summary>
	/// 显示的字体
	/// </summary>
	public UILabel showText;

	public float offsetX = 20.0f;
	public float offsetY = 40.0f;

	/// <summary>
	/// Puts the tip diagonally off the target, moving each axis by half the target size plus half
	/// the sprite size plus an offset. E.g. DOWN with range (100,50), sprite (200,80) and offsets
	/// 20/40 moves x by +170 and y by -105. The arrow enabled points back at the target, so DOWN
	/// shows the up arrow; an unknown direction leaves the tip on the target with no arrow.
	/// </summary>
	public void FillInfo (NewGuideRef curGuideRef, Vector3 sonPos, Vector3 range)
	{
		Vector3 toPos = sonPos;
		up.SetActive (false);
		down.SetActive (false);
		left.SetActive (false);
		right.SetActive (false);
		switch ((GuideDirection)curGuideRef.direction) {
		case GuideDirection.DOWN:
			toPos.x += (range.x + showSprite.localSize.x)/2 + offsetX;
			toPos.y -= (range.y + showSprite.localSize.y)/2 + offsetY;
			up.SetActive (true);//上指朝下
			break;
		case GuideDirection.UP:
			toPos.x -= (range.x + showSprite.localSize.x) / 2 + offsetX;
			toPos.y += (range.y + showSprite.localSize.y)/2 + offsetY;
			down.SetActive (true);//下指朝上
			break;
		case GuideDirection.RIGHT:
			toPos.x += (range.x + showSprite.localSize.x)/2 + offsetX;
			toPos.y += (range.y + showSprite.localSize.y)/2 + offsetY;
			left.SetActive (true);//左指朝右
			break;
		case GuideDirection.LEFT:
			toPos.x -= (range.x + showSprite.localSize.x) / 2 + offsetX;
			toPos.y -= (range.y + showSprite.localSize.y)/2 + offsetY;
			right.SetActive (true);//右指朝左
			break;
		default:
			break;
		}
		this.gameObject.transform.localPosition = toPos;
		if (showText != null) {
			showText.text = curGuideRef.text;
		}
	}
}



/// 新手提示框
public class NewBieTip : MonoBehaviour
{
	public UISprite horizontal;
	public UISprite vertical;
	/// <summary>
	/// 显示的字体
	/// </summary>
	public UILabel showText;
	
	public float offsetX = 80;
	public float offsetY = 20; 
	
	/// <summary>
	/// Puts the tip flush against one edge of the target on the guide's axis, then shifts it
	/// sideways by a fixed offset; Flip.Both and Flip.Nothing mirror one sprite for opposite sides.
	/// E.g. UP with range.y 60 and a sprite 40 high raises it by 50 and moves it left by offsetX.
	/// </summary>
	public void FillInfo (NewGuideRef curGuideRef, Vector3 sonPos, Vector3 range)
	{
		Vector3 toPos = sonPos;
		horizontal.gameObject.SetActive (false);
		vertical.gameObject.SetActive (false);
		switch ((GuideDirection)curGuideRef.direction) {
		case GuideDirection.DOWN:
			toPos.y -= (range.y + vertical.localSize.y) / 2;
			toPos.x += offsetX;
			vertical.flip = UIBasicSprite.Flip.Both;
			vertical.gameObject.SetActive (true);//竖状
			break;
		case GuideDirection.UP:
			toPos.y += (range.y + vertical.localSize.y) / 2;
			toPos.x -= offsetX;
			vertical.flip = UIBasicSprite.Flip.Nothing;
			vertical.gameObject.SetActive (true);//竖状
			break;
		case GuideDirection.RIGHT:
			toPos.x += (range.x + horizontal.localSize.x)/2;
			toPos.y += offsetY;
			horizontal.flip = UIBasicSprite.Flip.Both;
			horizontal.gameObject.SetActive (true);//横状
			break;
		case GuideDirection.LEFT:
			toPos.x -= (range.x + horizontal.localSize.x) / 2;
			toPos.y -= offsetY;
			horizontal.flip = UIBasicSprite.Flip.Nothing;
			horizontal.gameObject.SetActive (true);//横状
			break;
		default:
			break;
		}
		this.gameObject.transform.localPosition = toPos;
		if (showText != null) {
			showText.text = curGuideRef.text;
		}
	}
}

public class NewBieWnd : GUIBase
{
    /// <summary>
    /// Click target moved onto the guided widget; its onClick runs Finish.
    /// </summary>
    public GameObject clickObj;
	/// <summary>
	/// Shown for islock 1 steps; hidden when the chain ends or is skipped.
	/// </summary>
	public GameObject lockObj;
	public NewBieArrowTip arrowAndText;
	public NewBieTip onlyText;
	public NewBieTip onlyArrow;
	//圆形提示
	public UIPanelEx circularPanel;
	//矩形提示
	public UIPanelEx rectPanel;
	//卡牌提示
	public UIPanelEx cardPanel;

	public UISprite circular;
	public UISprite rect;

	public GameObject skipObj;

	/// <summary>
	/// Click and skip handlers are wired once here, while the manager and scene subscriptions
	/// follow the window's open and close.
	/// </summary>
	private void Awake ()
	{
		mutualExclusion = false;
		Layer = GUIZLayer.GUIGUIDE_WND;
		transform.localPosition = Vector3.zero;
		if (clickObj != null) {
			UIEventListener.Get (clickObj).onClick = Finish;
		}
		if(skipObj != null)
		{
			UIEventListener.Get(skipObj).onClick = SkipAll;
		}
	}

	protected override void OnOpen ()
	{
		base.OnOpen ();
		GameCenter.newbieGuideMng.DoGuide += ShowGuide;
		GameCenter.newbieGuideMng.SkipGuideEvent += SkipAllEvent;
		GameCenter.sceneMng.SceneStateChange += SkipAllEvent;
		GameCenter.newbieGuideMng.SetTaskTeamToggle += SetStyle;
	}

	protected override void OnClose ()
	{
		base.OnClose ();
		GameCenter.newbieGuideMng.DoGuide -= ShowGuide;
		GameCenter.newbieGuideMng.SetTaskTeamToggle -= SetStyle;
		GameCenter.sceneMng.SceneStateChange -= SkipAllEvent;
		GameCenter.newbieGuideMng.SkipGuideEvent -= SkipAllEvent;
	}

    /// <summary>
    /// Null means no active step; Update, SetStyle and both coroutines check it before acting.
    /// </summary>
    private NewGuideRef curGuideRef;
    /// <summary>
    /// Copied from the step in ShowGuide; 0 ends the chain.
    /// </summary>
    private int nextID;

    /// 开始指引
    protected void ShowGuide(int ID)
    {
        // Hides all visuals when arriving from an idle state.
        if (curGuideRef == null)
        {
            DisPlayAll();
        }

        // Ends the guide and hides everything when no guide is active, its id has no config row
        // or its widget is not registered. Each case leaves curGuideRef null, so SetStyle does nothing.
        if (GameCenter.newbieGuideMng.CurGuildInstanceID == 0 || GameCenter.newbieGuideMng.CurGuide == null || !GameCenter.newbieGuideMng.NewGuideWidget.ContainsKey(GameCenter.newbieGuideMng.CurGuide.widgetID))
        {
            curGuideRef = null;
            DisPlayAll();
            return;
        }

        curGuideRef = GameCenter.newbieGuideMng.CurGuide;
        if (curGuideRef == null)
        {
            return;
        }
        //第一步等待服务器发奖励
        if (curGuideRef.guildstep == 1)
        {
            // On step 1, releases the BOXREWARD window.
            GameCenter.uIMng.ReleaseGUI(GUIType.BOXREWARD);
        }
        nextID = curGuideRef.nextId;

        GameCenter.curMainPlayer.StopMovingTowards();
        if (GameCenter.newbieGuideMng.OpenLittleMap != null)
        {
            GameCenter.newbieGuideMng.OpenLittleMap();
        }
        // SetStyle is unsubscribed before raising SetTaskTeamToggle, so the other handlers run
        // without a second SetStyle; it is then resubscribed and called directly once.
        GameCenter.newbieGuideMng.SetTaskTeamToggle -= SetStyle;
        if (GameCenter.newbieGuideMng.SetTaskTeamToggle != null)
        {

            GameCenter.newbieGuideMng.SetTaskTeamToggle();
        }
        GameCenter.newbieGuideMng.SetTaskTeamToggle += SetStyle;

        SetStyle();
    }

    /// 设置引导样式
    protected void SetStyle()
    {
        Vector3 sonPos = new Vector3();
        if (curGuideRef == null)
        {
            return;
        }
        Vector3 range = GameCenter.newbieGuideMng.GetSizeByWidgetID(curGuideRef.widgetID);        
        // Takes the widget's world position, then adds its collider offset in local space; the
        // result, sonPos, is the centre used by every tip and clip region.
        clickObj.transform.position = GameCenter.newbieGuideMng.GetPosByWidgetID(curGuideRef.widgetID);
        Vector3 tmpPos = clickObj.transform.localPosition;
        Vector3 tmpOffset = GameCenter.newbieGuideMng.GetBoxColliderByWidgetID(curGuideRef.widgetID);
        clickObj.transform.localPosition = new Vector3(tmpPos.x + tmpOffset.x, tmpPos.y + tmpOffset.y, tmpPos.z);
        sonPos = clickObj.transform.localPosition;
        // islock 1 shows lockObj and clickObj at once. Other values start the fallback by name, so
        // Update can stop it by that name.
        if (curGuideRef.islock == 1)
        {
            lockObj.SetActive(true);
            clickObj.SetActive(true);
        }
        else
        {
            lockObj.SetActive(false);
            //2秒后保证不会卡住
            StartCoroutine("SetSelayDisplay");
        }

        BoxCollider box = clickObj.GetComponent<BoxCollider>();
        if (box != null)
        {
            // The collider takes the widget's size, so only that area catches the click.
            box.size = range;
        }

        if (curGuideRef != null)
        {
            // FillInfo only positions the chosen tip; SetSelayShow shows it later. SLIDE has no
            // tip.
            switch ((GuideTipType)curGuideRef.expression)
            {
                case GuideTipType.ARROW:
                    onlyArrow.FillInfo(curGuideRef, sonPos, range);
                    break;
                case GuideTipType.TEXT:
                    onlyText.FillInfo(curGuideRef, sonPos, range);
                    break;
                case GuideTipType.ARROWANDTEXT:
                    arrowAndText.FillInfo(curGuideRef, sonPos, range);
                    break;
                case GuideTipType.SLIDE:
                    break;
            }
            // The clip region is only computed for locked steps, matching the reveal in
            // SetSelayShow.
            if (curGuideRef.islock == 1)
            {
                SetBackShadow(sonPos, range);
            }
        }
        StartCoroutine(SetSelayShow(sonPos, range));
    }

    private IEnumerator SetSelayShow(Vector3 sonPos,Vector3 range)
    {
        // Waits the step's times seconds before revealing anything.
        yield return new WaitForSeconds(curGuideRef.times);
        if (curGuideRef != null)
        {
            switch ((GuideTipType)curGuideRef.expression)
            {
                case GuideTipType.ARROW:
                    onlyArrow.gameObject.SetActive(true);
                    break;
                case GuideTipType.TEXT:
                    onlyText.gameObject.SetActive(true);
                    break;
                case GuideTipType.ARROWANDTEXT:
                    arrowAndText.gameObject.SetActive(true);
                    break;
                case GuideTipType.SLIDE:
                    break;
            }
            if (curGuideRef.islock == 1)
            {
                GameObject ob = null;
                switch ((GuideEffectType)curGuideRef.eType)
                {
                    // RECT and CARD both size and show the rect sprite, differing only in panel.
                    case GuideEffectType.RECT:
                        ob = rectPanel.gameObject;
                        rect.gameObject.SetActive(true);
                        break;
                    case GuideEffectType.CARD:
                        ob = cardPanel.gameObject;
                        rect.gameObject.SetActive(true);
                        break;
                    case GuideEffectType.CIRCULAR:
                        ob = circularPanel.gameObject;
                        circular.gameObject.SetActive(true);
                        break;
                }
                ob.gameObject.SetActive(true);
                // Restarting the alpha tween replays the fade-in on each reveal.
                TweenAlpha tAlpha = ob.GetComponent<TweenAlpha>();
                if (tAlpha != null)
                {
                    tAlpha.ResetToBeginning();
                    tAlpha.PlayForward();
                }
            }
        }

        StopCoroutine("SetSelayShow");
    }

    /// 判断是否需要设置氛围
    private void SetBackShadow(Vector3 sonPos,Vector3 range)
    {
        if (curGuideRef != null)
        {
            switch ((GuideEffectType)curGuideRef.eType)
            {
                case GuideEffectType.RECT:
                    // The clip region is centre x, centre y, width, height; sprite sizes are
                    // truncated to whole pixels.
                    rectPanel.baseClipRegion = new Vector4(sonPos.x, sonPos.y, range.x, range.y);
                    rect.width = (int)range.x;
                    rect.height = (int)range.y;
                    break;
                case GuideEffectType.CARD:
                    cardPanel.baseClipRegion = new Vector4(sonPos.x, sonPos.y, range.x, range.y);
                    rect.width = (int)range.x;
                    rect.height = (int)range.y;
                    break;
                case GuideEffectType.CIRCULAR:
                    circularPanel.baseClipRegion = new Vector4(sonPos.x, sonPos.y, range.x, range.y);
                    circular.width = (int)range.x;
                    circular.height = (int)range.y;
                    break;
            }
        }
    }

    private void Update()
    {

        // On islock 2 steps, any left mouse press anywhere ends the step. The fallback is stopped
        // so the step does not advance twice.
        if (curGuideRef != null && Input.GetMouseButtonDown(0))
        {
            if (curGuideRef.islock == 2)
            {
                DisPlayAll();
                StopCoroutine("SetSelayDisplay");
                if (nextID != 0)
                {
                    GameCenter.newbieGuideMng.CurGuildInstanceID = curGuideRef.nextId;
                }
                else
                {
                    lockObj.SetActive(false);
                    GameCenter.newbieGuideMng.CurGuildInstanceID = 0;
                }
            }
        } 
    }

    /// 点击
	protected void Finish(GameObject obj)
	{
		// Does the guided action first: with no sub window it forwards a click to the widget when
		// widgetID is nonzero and tureClick is set; otherwise it opens that sub window when
		// tureClick is set.
		DisPlayAll();
		if(curGuideRef.subWndType == (int)GUIType.NONE)
		{
			if(curGuideRef.widgetID != 0 && curGuideRef.tureClick)
			{
				GameCenter.newbieGuideMng.OnClickWidget(curGuideRef.widgetID);
			}
		}
		else if(curGuideRef.tureClick)
		{
			GameCenter.uIMng.SwitchToSubUI((GUIType)curGuideRef.subWndType, GUIType.NONE);
		}
        // Writing CurGuildInstanceID moves the chain on; 0 ends it and releases lockObj.
        if (nextID != 0)
        {
            GameCenter.newbieGuideMng.CurGuildInstanceID = nextID;
        }
        else
        {
            lockObj.SetActive(false);
            GameCenter.newbieGuideMng.CurGuildInstanceID = 0;
        }
		
		
	}

	/// <summary>
	/// 这个协成是为了保证2秒内一定能引导
	/// </summary>
	/// <returns>The selay display.</returns>
	private IEnumerator SetSelayDisplay ()
	{
		// The fallback fires 2 seconds after the reveal delay and only acts if an islock 2 step is
		// still current.
		yield return new WaitForSeconds (2 + curGuideRef.times);
		if (curGuideRef != null && curGuideRef.islock == 2) {
			DisPlayAll ();
			if (nextID != 0) {
				GameCenter.newbieGuideMng.CurGuildInstanceID = curGuideRef.nextId;
			} else {
				lockObj.SetActive (false);
				GameCenter.newbieGuideMng.CurGuildInstanceID = 0;
			}
		}
	}

	/// <summary>
	/// Hides tips, highlight panels, sprites and click target but leaves lockObj, so callers that
	/// end the chain hide it separately.
	/// </summary>
	protected void DisPlayAll ()
	{
		arrowAndText.gameObject.SetActive (false);
		onlyText.gameObject.SetActive (false);
		onlyArrow.gameObject.SetActive (false);


		circularPanel.gameObject.SetActive (false);
		cardPanel.gameObject.SetActive (false);
		rectPanel.gameObject.SetActive (false);

		clickObj.SetActive (false);


		circular.gameObject.SetActive (false);
		rect.gameObject.SetActive (false);
		
	}

	/// <summary>
	/// Overload for an event that passes a flag; it skips only on true.
	/// </summary>
	protected void SkipAllEvent(bool _flag)
	{
		if( _flag )
		{
			SkipAll(gameObject);
		}
	}
	/// <summary>
	/// Parameterless overload, so the skip can also hang on an event without a flag.
	/// </summary>
	protected void SkipAllEvent()
	{
		SkipAll (gameObject);
	}

	/// <summary>
	/// Ends the whole chain regardless of nextID; obj is ignored, which lets the event overloads
	/// pass gameObject.
	/// </summary>
	protected void SkipAll (GameObject obj)
	{
		DisPlayAll ();
		lockObj.SetActive (false);
		GameCenter.newbieGuideMng.CurGuildInstanceID = 0;
	}

}
