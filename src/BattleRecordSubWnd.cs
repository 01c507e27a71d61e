/*
 * Sub-window holding a battle record label that closes itself when its close button is clicked.
 */
using UnityEngine;


public class BattleRecordSubWnd : SubWnd
{
	public UIButton closeBtn;						
	public UILabel recordLabel;						

	void Awake()
	{
		// closeBtn must be assigned in the prefab, since it is used here without a null check.
		UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
	}

	protected override void OnOpen()
	{
		base.OnOpen ();
	}
	
	protected override void OnClose()
	{
		base.OnClose ();
	}
	
	
	protected override void HandEvent (bool _bind)
	{
		base.HandEvent (_bind);
	}
	
	
	void OnClickClose(GameObject _obj)
	{
		this.CloseUI ();
	}
	
	
	void Refresh()
	{
		this.recordLabel.text = "[F26354]";
		this.recordLabel.text = "[A4E66F]";
	}
}
