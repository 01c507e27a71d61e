/*
 * Top-layer, mutually exclusive window with three toggles that select the information, title and
 * peak-level sub-panels through the base class. Awake wires every present toggle to one handler
 * and hides the third. InitSubWndState checks the toggle matching the current sub-panel, and
 * clicks switch to the sub-panel of the first toggle found on.
 */
using UnityEngine;

public class StateWnd : GUIBase
{
	//-------------------------------------------------------------------------	
	//-------------------------------------------------------------------------	
	//							public
	//-------------------------------------------------------------------------
	
	//3个按钮
	public UIToggle[] toggles;

	//-------------------------------------------------------------------------	
	//-------------------------------------------------------------------------	
	//							private
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	//							Monobehaviour function
	//------------------------------------------------------------------------- 
	
	public StateWnd()
	{
		// Three slots are created up front, because Awake and InitSubWndState index slots 0 to 2
		// directly.
		toggles = new UIToggle[3];
	}
	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
		mutualExclusion = true;
		for (int i = 0; i < toggles.Length; ++i )
		{
			if (toggles[i] != null)
			{
				UIEventListener.Get(toggles[i].gameObject).onClick += OnClickToggle;
			}
		}

		// The peak-level toggle starts hidden, though it still gets the click handler and
		// InitSubWndState can still select it.
		if (toggles[2] != null)
		{
		    toggles[2].gameObject.SetActive(false);
		}
	}

	//-------------------------------------------------------------------------
	//							StateWnd function
	//------------------------------------------------------------------------- 

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void InitSubWndState()
	{
		base.InitSubWndState();
		switch (curSubGUIType)
		{
			case SubGUIType.INFORMATION:
				toggles[0].value = true;
				break;
			case SubGUIType.TITLE:
				toggles[1].value = true;
				break;
			case SubGUIType.PEAKLV:
				toggles[2].value = true;
				break;
		}
	}
	void Start()
	{

	}
	//-------------------------------------------------------------------------
	//							event handle
	//------------------------------------------------------------------------- 
	void OnClickToggle(GameObject obj)
	{
		// Toggles are checked in order, so if several read true the earliest wins; when none is
		// on, nothing switches.
		if(toggles[0].value)
		{
			SwitchToSubWnd(SubGUIType.INFORMATION);
		}
		else if(toggles[1].value)
		{
			SwitchToSubWnd(SubGUIType.TITLE);
		}
		else if(toggles[2].value)
		{
			SwitchToSubWnd(SubGUIType.PEAKLV);
		}
	}
	



	
}
