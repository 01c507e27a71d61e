/*
 * Guild dungeon death window that greys the main camera while it is shown. It either sends a guild
 * revive request, or asks to quit the dungeon after a confirmation message. It closes itself when
 * the revive manager reports a guild-type revive.
 */
using UnityEngine;

public class GuildRebornWnd : GUIBase
{
    public UIButton rebornBtn;
    public UIButton quitBtn;

    protected bool isEnough;

    protected void Awake()
    {
        if (rebornBtn != null)
        {

            UIEventListener.Get(rebornBtn.gameObject).onClick = ClickReborn;
        }
        if (quitBtn != null)
        {
            UIEventListener.Get(quitBtn.gameObject).onClick = ClickQuit;
        }

        // The window is flagged as not mutually exclusive, unlike the red packet windows.
        mutualExclusion = false;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(true);
        }
    }

    /// <summary>
    /// Restores normal camera colour whenever the window's object is disabled, pairing with the
    /// grey set in OnOpen.
    /// </summary>
    protected void OnDisable()
    {
        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(false);
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.rebornMng.OnRebornEvent += CloseRebornWnd;
        }
        else
        {
            GameCenter.rebornMng.OnRebornEvent -= CloseRebornWnd;
        }
    }

    protected void ClickReborn(GameObject _go)
    {
            GameCenter.rebornMng.C2S_GuildDungeonAskReborn();
            ForbidContinueClick();
    }

    /// <summary>
    /// Disables the reborn button's collider and re-enables it two seconds later, which blocks
    /// repeat revive requests in the meantime.
    /// </summary>
    private void ForbidContinueClick()
    {
        BoxCollider col = rebornBtn.GetComponent<BoxCollider>();
        if (col != null)
        {
            col.enabled = false;
        }

        // Invoke finds the method by its string name, so renaming delay would stop the collider
        // from ever coming back.
        Invoke("delay", 2);
    }

    private void delay()
    {
        BoxCollider col = rebornBtn.GetComponent<BoxCollider>();
        if (col != null)
        {
            col.enabled = true;
        }
    }

    protected void ClickQuit(GameObject _go)
    {
        GameCenter.messageMng.AddClientMsg(44, (a) =>
        {
            GameCenter.dungeonMng.C2S_RequestQuitDG();
            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDDUNGEONDEAFWND);
        }, (a) =>
        {

        });
    }

    protected void CloseRebornWnd(int _rebornType)
    {
        // Other revive types leave the window open.
        if (_rebornType == (int)ERebornType.GUILDREBORN)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDDUNGEONDEAFWND);
        }
    }
}
