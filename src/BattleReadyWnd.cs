/*
 * Confirmation popup on the tip layer for a ready battle match. The player confirms or quits,
 * which sends 1 or 0 to the battlefield manager. Meanwhile a coroutine counts down from 15 and
 * closes the window when the count reaches 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class BattleReadyWnd : GUIBase
{
	public GameObject sureBtn;			
	public GameObject quitBtn;			
	public UILabel waitTime;			
	
	/// <summary>
	/// Seconds left on the countdown label.
	/// </summary>
	private int tmp = 15;					
	
	
	
	
	void Awake()
	{
		mutualExclusion = true;
		layer = GUIZLayer.TIP;
		if(sureBtn != null)
		{
			UIEventListener.Get(sureBtn.gameObject).onClick = OnClickSure;
		}
		else
		{
			Debug.LogError("战场确认界面确定按钮预制引用丢失");
		}
		if(quitBtn != null)
		{
			UIEventListener.Get(quitBtn.gameObject).onClick = OnClickCancel;
		}
		else
		{
			Debug.LogError("战场确认界面退出按钮预制引用丢失");
		}
		if(waitTime == null)
		{
			Debug.LogError("战场确认界面倒计时Label预制引用丢失");
		}
	}
	
	
	void Start () 
	{
		StartCoroutine(changeTime ());
	}
	

	protected override void OnOpen()
	{
		base.OnOpen ();
		// Clears the dungeon manager's flag requesting this window once it has opened.
		GameCenter.dungeonMng.IsNeedOpenBattleReady = false;
	}
	
	protected override void OnClose()
	{
		base.OnClose ();
	}
	
	
	protected override void HandEvent (bool _bind)
	{
		base.HandEvent (_bind);
		if (_bind) 
		{
			// Both events are bound and unbound with the same handler, so each open and close pair
			// leaves no extra subscription.
			GameCenter.dungeonMng.OnDGMatchPlayerUpdate += Refresh;
			GameCenter.dungeonMng.OnMatchReadySuccUpdate += Refresh;
		} 
		else 
		{
			GameCenter.dungeonMng.OnDGMatchPlayerUpdate -= Refresh;
			GameCenter.dungeonMng.OnMatchReadySuccUpdate -= Refresh;
		}
	}
		
	
	void OnClickSure(GameObject _obj)
	{
		// Confirming leaves the window open; only cancelling or the countdown closes it.
		GameCenter.battleFieldMng.C2S_BattleSureOrCancel(1);
	}
	
	void OnClickCancel(GameObject _obj)
	{
		GameCenter.battleFieldMng.C2S_BattleSureOrCancel(0);
		this.CloseUI ();
	}
	
	
	IEnumerator changeTime()
	{
		while(tmp > -1)
		{
			if(waitTime != null)
			{
				waitTime.text = "[b]" + tmp.ToString();
			}
			
			yield return new WaitForSeconds(1.0f);
			tmp = tmp - 1;
			// The window closes after fifteen one-second waits, when tmp first reaches 0.
			if(tmp == 0)
			{
				
				this.CloseUI ();
			}
		}
	}
	
	
	public void Refresh()
	{
		
	}
}
