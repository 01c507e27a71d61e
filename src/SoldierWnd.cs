/*
 * Shows a window whose close button returns to the main menu; it sits on the top layer with mutual
 * exclusion on.
 */
using UnityEngine;


public class SoldierWnd : GUIBase
{
    public GameObject CloseButton;


    void Awake()
    {
        if (CloseButton != null)
        {
            UIEventListener.Get(CloseButton.gameObject).onClick += OnClickCloseBtn;
        }
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;

    }
    protected override void OnOpen()
    {
        base.OnOpen();
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnClickCloseBtn(GameObject obj)
    {
        // Leaves this window by switching the UI back to the menu.
        GameCenter.uIMng.SwitchToUI(GUIType.MENU, GUIType.NONE);
    }

    
}
