/*
 * Top-layer, mutually exclusive window that hosts two sub-panels, recycling and synthesis, and
 * lets a pair of toggles choose between them. Awake wires both toggles to one click handler and
 * sets recycling as the initial sub-panel. InitSubWndState later syncs the toggles to whichever
 * sub-panel is current, and clicks switch sub-panels through the base class.
 */
using UnityEngine;

public class RecycleWnd : GUIBase
{
    //-------------------------------------------------------------------------	
    //-------------------------------------------------------------------------	
    //							public
    //-------------------------------------------------------------------------
    
    public UIToggle recycleTog;
    public UIToggle synthesisTog;

	//-------------------------------------------------------------------------	
	//-------------------------------------------------------------------------	
	//							private
	//-------------------------------------------------------------------------

    //-------------------------------------------------------------------------
    //							Monobehaviour function
    //------------------------------------------------------------------------- 
    
    void Awake()
    {
        if (recycleTog != null)
        {
            UIEventListener.Get(recycleTog.gameObject).onClick += OnClickTog;
        }
        if (synthesisTog != null)
        {
            UIEventListener.Get(synthesisTog.gameObject).onClick += OnClickTog;
        }
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        InitSubGUIType = SubGUIType.RECYCLE;
    }

    //-------------------------------------------------------------------------
    //							RecyclWnd function
    //------------------------------------------------------------------------- 

    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        if (curSubGUIType == SubGUIType.RECYCLE)
        {
            // Setting the toggle here mirrors the chosen sub-panel on screen; if curSubGUIType is
            // neither value, no toggle is changed.
            recycleTog.value = true;
        }
        else if (curSubGUIType == SubGUIType.SYNTHESIS)
        {
            synthesisTog.value = true;
        }
    }

    protected void OnClickTog(GameObject obj)
    {
        // Both toggles share this handler, so it reads toggle state rather than obj. The switch is
        // skipped when the requested sub-panel is already current, and curSubGUIType takes
        // whatever SwitchToSubWnd returns.
        if (recycleTog.value)
        {
            if (curSubGUIType != SubGUIType.RECYCLE)
            {
                curSubGUIType = SwitchToSubWnd(SubGUIType.RECYCLE);
            }
        }
        else if (synthesisTog.value)
        {
            if (curSubGUIType != SubGUIType.SYNTHESIS)
            {
                curSubGUIType = SwitchToSubWnd(SubGUIType.SYNTHESIS);
            }
        }
    }





}
