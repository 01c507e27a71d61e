/*
 * Displays one acquisition source as a clickable row and, on click, jumps to that source's window.
 * FillSource stores the SourceRef and fills the labels and icon. TurnToGUI reads that stored
 * reference, so FillSource must run before the button is clicked. OnClick lets a container react
 * after a jump succeeds.
 */
using UnityEngine;
using System;

public class ObtainObject : MonoBehaviour
{
    public UILabel obtainName;
    public UILabel obtainSysName;
    public UISprite obtainIcon;
    public GameObject obtainBtn;

    SourceRef sourceInfo;

    public Action<GameObject> OnClick;

    void Awake()
    {
        UIEventListener.Get(obtainBtn).onClick = TurnToGUI;
    }

    public void FillSource(SourceRef source)
    {
        sourceInfo = source;
        obtainName.text = sourceInfo.sourceName;
        // The system name is looked up by the source's sysId rather than read from the SourceRef.
        obtainSysName.text = ConfigMng.Instance.GetSysOpenRefBySysID(sourceInfo.sysId).sysName;
        obtainIcon.spriteName = sourceInfo.pic;
    }

    protected void TurnToGUI(GameObject obj)
    {
        ToolTipMng.CloseAllTooltip();
        // This runs before the scene check, so the current UI is switched away even when the jump
        // is refused.
        GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
        Debug.Log(sourceInfo.guiType + ":" + sourceInfo.subWndType);
        // These branches set up state in the target system's manager before its window is opened
        // below.
        if(sourceInfo.guiType == GUIType.COMMONDREWARD)
        {
            GameCenter.commonRewardMng.RewardSystemTypeToggle = RewardSystemType.Sign;
        }
        else if(sourceInfo.guiType == GUIType.RANDCHEST)
        {
            GameCenter.randomChestMng.JacketPotOpenType = JacketPotType.RANDCHEST;
        }
        else if(sourceInfo.guiType == GUIType.ChapterDungen)
        {
            GameCenter.dungeonMng.C2S_RequestDGFreeNum();
        }
        // In these five scene types the jump is refused with client message 481, and OnClick is
        // not raised.
        if (GameCenter.curGameStage.SceneType == SceneType.ARENA
            || GameCenter.curGameStage.SceneType == SceneType.BATTLEFIELD
            || GameCenter.curGameStage.SceneType == SceneType.COUNTRYWARFIELD
            || GameCenter.curGameStage.SceneType == SceneType.DUNGEONS
            || GameCenter.curGameStage.SceneType == SceneType.SKYLADDER)
        {
            GameCenter.messageMng.AddClientMsg(481);
        }
        else
        {
            GameCenter.uIMng.SwitchToUI(sourceInfo.guiType, GUIType.NONE);
            if (OnClick != null)
            {
                OnClick(obj);
            }
        }
    }
}
