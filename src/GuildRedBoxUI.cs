/*
 * Builds one red packet option row. SetData shows the packet count and diamond cost and wires the
 * send button. CreateNew builds a row from a GUI resource and binds it.
 */
using UnityEngine;

public class GuildRedBoxUI : MonoBehaviour
{
    public UILabel redBoxName;
    public UILabel diamondNum;

    public GameObject sendBtn;

    public void SetData(GuildRedBoxRef _refData)
    {
        if (_refData != null)
        {
            if (redBoxName != null)
            {
                redBoxName.text = "[b]" + _refData.giveNumVal;
            }

            if (diamondNum != null)
            {
                diamondNum.text = "[b]" + _refData.spend;
            }

            if (sendBtn != null)
            {
                // The handler is assigned rather than added, so calling SetData again replaces it.
                // The lambda keeps the _refData passed in that call.
                UIEventListener.Get(sendBtn.gameObject).onClick = (x) =>
                {
                    // Rechecks the countdown at click time, since the button's visibility was only
                    // decided when SetData ran.
                    if (GameCenter.guildMng.RedBoxTimes <= 0)
                    {
                        // Sends only when diamonds cover the cost: 100 owned against a spend of
                        // 100 passes. It then closes the red packet window; otherwise it shows the
                        // recharge prompt.
                        if (GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount >= _refData.spend)
                        {
                            GameCenter.guildMng.C2S_RequestSendRedBox(_refData.id);
                            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDREDBOX);
                        }
                        else
                        {
                            GameCenter.rechargeMng.TipRechargeDiamond();
                        }
                    }
                };

                if (GameCenter.guildMng.RedBoxTimes > 0)
                {
                    sendBtn.SetActive(false);
                }
                else
                {
                    sendBtn.SetActive(true);
                }
            }
        }
    }

    public static GuildRedBoxUI CreateNew(GuildRedBoxRef _refData, Transform _parent)
    {
        GameObject cloneObj = null;

        Object resource = exResources.GetResource(ResourceType.GUI, "Dungeon/Single_Dungen");
        cloneObj = Instantiate(resource) as GameObject;
        cloneObj.transform.parent = _parent;
        cloneObj.SetActive(true);
        cloneObj.transform.localPosition = Vector3.zero;
        cloneObj.transform.localScale = Vector3.one;

        GuildRedBoxUI redUI = cloneObj.GetComponent<GuildRedBoxUI>();
        // Adds the component if the loaded resource lacks one, so the returned row always has it.
        if (redUI == null)
        {
            redUI = cloneObj.AddComponent<GuildRedBoxUI>();
        }

        redUI.SetData(_refData);
        resource = null;
        return redUI;
    }
}
