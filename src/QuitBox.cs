/*
 * Quit confirmation window. ClickQuit exits the game and then releases this window, while
 * ClickCancel only releases it.
 */
using UnityEngine;

public class QuitBox : GUIBase
{
    void Awake()
    {
        mutualExclusion = false;
    }

    public void ClickQuit()
    {
        GameCenter.instance.GameExit();
        ClickCancel();
    }

    public void ClickCancel()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.QUITWND);
    }
}
