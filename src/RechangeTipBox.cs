/*
 * Prompt with two buttons that both hide it first. The close button only hides it, while the other
 * also opens the RECHARGE sub-tab of the CHARGEVIP window.
 */
using UnityEngine;

public class RechangeTipBox : MonoBehaviour {

    public GameObject closeBtn;
    public GameObject rechangeBtn;

	void Awake () 
    {
        UIEventListener.Get(closeBtn).onClick += CloseThis;
        UIEventListener.Get(rechangeBtn).onClick += TrunToRechange;
	}

    protected void TrunToRechange(GameObject obj)
    {
        this.gameObject.SetActive(false);
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
    }

    protected void CloseThis(GameObject obj)
    {
        this.gameObject.SetActive(false);
    }
}
