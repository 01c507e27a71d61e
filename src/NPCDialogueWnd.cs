/*
 * Window shown while talking to an NPC. On enable it reads the main player's current NPC target,
 * passes that NPC's info to npcWnd and may move the camera onto the NPC; on disable the camera
 * returns to the player. The window releases itself when the player starts moving or when the
 * close button is clicked. On destroy it re-enables NPC dialogue in the task manager during play.
 */
using UnityEngine;


public class NPCDialogueWnd : GUIBase 
{
	public NpcWnd npcWnd;
   
	public GameObject close;

	#region 界面打开与关闭

	void Awake()
	{
		mutualExclusion = true;
		Layer = GUIZLayer.NORMALWINDOW;
	}

	
	void Start()
	{
		UIEventListener.Get(close).onClick = OnClickClose;
	}
	

	private void OnClickClose(GameObject games)
	{
		// Invoke finds the method by its string name, so renaming OnClickCloseDelay silently stops
		// the close.
		Invoke("OnClickCloseDelay", 0.1f);
	}

    private void OnClickCloseDelay()
    {
        GameCenter.uIMng.SwitchToUI();
    }

	void OnDestroy()
	{
        PlayGameStage playStage = GameCenter.curGameStage as PlayGameStage;

        if (playStage == null)
        {
            return;
        }
        GameCenter.taskMng.SetNPCDialogActive (true);
	}
	#endregion

	#region 事件处理
	protected override void HandEvent (bool _bind)
	{
		base.HandEvent (_bind);
		if(_bind){
			GameCenter.curMainPlayer.OnMoveStart += OnMainPlayerMove;
			
		}
		else{
			GameCenter.curMainPlayer.OnMoveStart -= OnMainPlayerMove;
			
		}
	}

	void Update(){
	}

	protected void OnMainPlayerMove( bool _move )
	{
		
			if( _move )
			{
				
				GameCenter.uIMng.ReleaseGUI(GUIType.NPCDIALOGUE);
				
			}
			
			
		
	}

	public NPCInfo StateNpcFuction{

		set{
			NPCInfo npcInfo=value;
			if (npcInfo.Function==22) {
				return;
			}
			npcWnd.CurTarget=npcInfo;
			npcWnd.OpenUI();
		}
	}
	#endregion

	protected override void OnOpen ()
	{
		base.OnOpen ();

		
	}

    void OnEnable()
    {
        NPC npc = GameCenter.curMainPlayer.CurTarget as NPC;

        if (npc != null)
        {
            // npcWnd is closed first so it reopens with the new target.
            npcWnd.CloseUI();
            StateNpcFuction = GameCenter.sceneMng.GetNPCInfo(npc.id);
            if (npc.FocusX != 0 || npc.FocusY != 0 || npc.FocusDistance != 0)
                GameCenter.cameraMng.FocusOn(npc, npc.FocusX, npc.FocusY, npc.FocusDistance, 0.5f);
        }
    }

    void OnDisable()
    {
        GameCenter.cameraMng.FocusOn(GameCenter.curMainPlayer, 0.5f);
    }
}
