/*
 * Window where the call owner sets the requirements for a guild dungeon call and sends it.
 * ClickSend reads gs and level from the labels, resolves the player count through a parameter
 * config, sends the call and closes the window. Cancel only closes the window.
 */
using UnityEngine;

public class GuildDungeonCallWnd : GUIBase
{
    public UILabel gsLab;
    public UILabel levLab;
    public UILabel playerLab;

    public GameObject canSendBtn;
    public GameObject cancleBtn;

    public UIPopupList propList;

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;

        if (canSendBtn != null)
            UIEventListener.Get(canSendBtn.gameObject).onClick = ClickSend;

        if (cancleBtn != null)
            UIEventListener.Get(cancleBtn.gameObject).onClick = ClickCancle;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    private void ClickSend(GameObject _obj)
    {
        int gs = 0;
        int lev = 0;
        // Four is kept when the label is missing or the config lookup finds nothing.
        int playerNum = 4;

        if (gsLab != null)
        {
            gs = int.Parse(gsLab.text);
        }
        if (levLab != null)
        {
            lev = int.Parse(levLab.text);
        }

        if (playerLab != null)
        {
            string num = playerLab.text;
            // The label text is used as the config key, and the count comes from the entry's val.
            ParaConfigRef paraConfigRef = ConfigMng.Instance.GetParaDesRef(num);

            if (paraConfigRef != null)
                playerNum = (int)paraConfigRef.val;
        }

        GameCenter.guildMng.C2S_RequestGuildDungeonCall(lev, gs, playerNum);
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDCALL);
    }

    private void ClickCancle(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDCALL);
    }

    private void Refresh()
    {
    }
}
