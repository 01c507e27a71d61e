/*
 * Checks a text input on button click: exactly 20 characters switches the UI, and any other length
 * queues client message 33. The input is cleared on each enable.
 */
using UnityEngine;

public class DialoboxUI : MonoBehaviour 
{
	public UIInput input;
	public UITexture actorModel;
	protected NPCInfo curTarget;

public NPCInfo CurTarget {
		set {
            if (value != null)
            {
                curTarget = value;
            }
		}
		get {
			return curTarget;
		}
	}

    void OnEnable()
    {
        input.value = string.Empty;
    }

	void OnclickButton()
	{
		if (input.value.Length == 20)
		{
			GameCenter.uIMng.SwitchToUI();
		}
		else
		{
			MessageST ms = new MessageST();
			ms.messID = 33;

			GameCenter.messageMng.AddClientMsg(ms);
		}
	

	}
}
